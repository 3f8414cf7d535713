// Stand-in for MvvmCross 3 (Cirrious.MvvmCross.Plugins.File, .ResourceLoader, .Json): file store over a root folder, resource loader, JSON converter.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Platform;
using Cirrious.CrossCore.Plugins;
using Newtonsoft.Json;

namespace Cirrious.MvvmCross.Plugins.File
{
    public interface IMvxFileStore
    {
        bool TryReadTextFile(string path, out string contents);
        bool TryReadBinaryFile(string path, out byte[] contents);
        bool TryReadBinaryFile(string path, Func<Stream, bool> readMethod);
        void WriteFile(string path, string contents);
        void WriteFile(string path, IEnumerable<byte> contents);
        void WriteFile(string path, Action<Stream> writeMethod);
        bool TryMove(string from, string to, bool deleteExistingTo);
        bool Exists(string path);
        bool FolderExists(string folderPath);
        string PathCombine(string items0, string items1);
        string NativePath(string path);
        void EnsureFolderExists(string folderPath);
        IEnumerable<string> GetFilesIn(string folderPath);
        IEnumerable<string> GetFoldersIn(string folderPath);
        void DeleteFile(string path);
        void DeleteFolder(string folderPath, bool recursive);
        Stream OpenRead(string path);
        Stream OpenWrite(string path);
    }

    /// <summary>
    /// Files under RootFolder (relative paths; rooted paths are used as they are). Writes replace the file.
    /// </summary>
    public class MvxFileStore : IMvxFileStore
    {
        private static string _defaultRootFolder;

        public MvxFileStore()
            : this(null)
        {
        }

        public MvxFileStore(string rootFolder)
        {
            RootFolder = rootFolder;
        }

        /// <summary>
        /// The root of stores created without one (default: MvxDataFolder.Root).
        /// </summary>
        public static string DefaultRootFolder
        {
            get { return _defaultRootFolder ?? MvxDataFolder.Root; }
            set { _defaultRootFolder = value; }
        }

        public string RootFolder { get; set; }

        public bool TryReadTextFile(string path, out string contents)
        {
            var fullPath = NativePath(path);
            if (!System.IO.File.Exists(fullPath))
            {
                contents = null;
                return false;
            }

            try
            {
                contents = System.IO.File.ReadAllText(fullPath);
                return true;
            }
            catch (IOException exception)
            {
                Mvx.Warning("Failed to read {0}: {1}", path, exception.Message);
                contents = null;
                return false;
            }
        }

        public bool TryReadBinaryFile(string path, out byte[] contents)
        {
            var fullPath = NativePath(path);
            if (!System.IO.File.Exists(fullPath))
            {
                contents = null;
                return false;
            }

            try
            {
                contents = System.IO.File.ReadAllBytes(fullPath);
                return true;
            }
            catch (IOException exception)
            {
                Mvx.Warning("Failed to read {0}: {1}", path, exception.Message);
                contents = null;
                return false;
            }
        }

        public bool TryReadBinaryFile(string path, Func<Stream, bool> readMethod)
        {
            var fullPath = NativePath(path);
            if (!System.IO.File.Exists(fullPath))
            {
                return false;
            }

            using (var stream = System.IO.File.OpenRead(fullPath))
            {
                return readMethod(stream);
            }
        }

        public void WriteFile(string path, string contents)
        {
            var fullPath = PrepareWrite(path);
            System.IO.File.WriteAllText(fullPath, contents ?? string.Empty);
        }

        public void WriteFile(string path, IEnumerable<byte> contents)
        {
            var fullPath = PrepareWrite(path);
            System.IO.File.WriteAllBytes(fullPath, contents as byte[] ?? contents.ToArray());
        }

        public void WriteFile(string path, Action<Stream> writeMethod)
        {
            var fullPath = PrepareWrite(path);
            using (var stream = new FileStream(fullPath, FileMode.Create, FileAccess.Write))
            {
                writeMethod(stream);
            }
        }

        public bool TryMove(string from, string to, bool deleteExistingTo)
        {
            var fullFrom = NativePath(from);
            var fullTo = NativePath(to);
            if (!System.IO.File.Exists(fullFrom))
            {
                return false;
            }

            if (System.IO.File.Exists(fullTo))
            {
                if (!deleteExistingTo)
                {
                    return false;
                }

                System.IO.File.Delete(fullTo);
            }

            EnsureParent(fullTo);
            System.IO.File.Move(fullFrom, fullTo);
            return true;
        }

        public bool Exists(string path)
        {
            return System.IO.File.Exists(NativePath(path));
        }

        public bool FolderExists(string folderPath)
        {
            return Directory.Exists(NativePath(folderPath));
        }

        public string PathCombine(string items0, string items1)
        {
            return Path.Combine(items0 ?? string.Empty, items1 ?? string.Empty);
        }

        public string NativePath(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return Root;
            }

            return Path.IsPathRooted(path) ? path : Path.Combine(Root, path);
        }

        public void EnsureFolderExists(string folderPath)
        {
            Directory.CreateDirectory(NativePath(folderPath));
        }

        public IEnumerable<string> GetFilesIn(string folderPath)
        {
            var fullPath = NativePath(folderPath);
            return Directory.Exists(fullPath) ? Directory.GetFiles(fullPath) : new string[0];
        }

        public IEnumerable<string> GetFoldersIn(string folderPath)
        {
            var fullPath = NativePath(folderPath);
            return Directory.Exists(fullPath) ? Directory.GetDirectories(fullPath) : new string[0];
        }

        public void DeleteFile(string path)
        {
            var fullPath = NativePath(path);
            if (System.IO.File.Exists(fullPath))
            {
                System.IO.File.Delete(fullPath);
            }
        }

        public void DeleteFolder(string folderPath, bool recursive)
        {
            var fullPath = NativePath(folderPath);
            if (Directory.Exists(fullPath))
            {
                Directory.Delete(fullPath, recursive);
            }
        }

        public Stream OpenRead(string path)
        {
            var fullPath = NativePath(path);
            return System.IO.File.Exists(fullPath) ? System.IO.File.OpenRead(fullPath) : null;
        }

        public Stream OpenWrite(string path)
        {
            return new FileStream(PrepareWrite(path), FileMode.OpenOrCreate, FileAccess.Write);
        }

        private string Root
        {
            get { return RootFolder ?? DefaultRootFolder; }
        }

        private string PrepareWrite(string path)
        {
            var fullPath = NativePath(path);
            EnsureParent(fullPath);
            return fullPath;
        }

        private static void EnsureParent(string fullPath)
        {
            var folder = Path.GetDirectoryName(fullPath);
            if (!string.IsNullOrEmpty(folder))
            {
                Directory.CreateDirectory(folder);
            }
        }
    }

    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded()
        {
            MvxPluginLoaderHelper.EnsurePlatformThenDefault<PluginLoader, IMvxFileStore>(() => new MvxFileStore());
        }
    }
}

namespace Cirrious.MvvmCross.Plugins.ResourceLoader
{
    /// <summary>
    /// Reads the app's bundled resources (Android assets) from RootFolder; '/' and '\' both separate
    /// folders in resource paths.
    /// </summary>
    public class MvxResourceLoader : IMvxResourceLoader
    {
        private static string _defaultRootFolder;

        public MvxResourceLoader()
            : this(null)
        {
        }

        public MvxResourceLoader(string rootFolder)
        {
            RootFolder = rootFolder;
        }

        /// <summary>
        /// Where loaders without a folder of their own read (default: "Assets" beside the program).
        /// </summary>
        public static string DefaultRootFolder
        {
            get { return _defaultRootFolder ?? Path.Combine(AppContext.BaseDirectory, "Assets"); }
            set { _defaultRootFolder = value; }
        }

        public string RootFolder { get; set; }

        public bool ResourceExists(string resourcePath)
        {
            return System.IO.File.Exists(FullPath(resourcePath));
        }

        public string GetTextResource(string resourcePath)
        {
            string text = null;
            GetResourceStream(resourcePath, stream =>
            {
                using (var reader = new StreamReader(stream))
                {
                    text = reader.ReadToEnd();
                }
            });
            return text;
        }

        public void GetResourceStream(string resourcePath, Action<Stream> streamAction)
        {
            using (var stream = System.IO.File.OpenRead(FullPath(resourcePath)))
            {
                streamAction(stream);
            }
        }

        private string FullPath(string resourcePath)
        {
            var relative = (resourcePath ?? string.Empty).Replace('\\', '/').TrimStart('/')
                .Replace('/', Path.DirectorySeparatorChar);
            return Path.Combine(RootFolder ?? DefaultRootFolder, relative);
        }
    }

    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded()
        {
            MvxPluginLoaderHelper.EnsurePlatformThenDefault<PluginLoader, IMvxResourceLoader>(() => new MvxResourceLoader());
        }
    }
}

namespace Cirrious.MvvmCross.Plugins.Json
{
    /// <summary>
    /// IMvxJsonConverter on Newtonsoft.Json with default settings.
    /// </summary>
    public class MvxJsonConverter : IMvxJsonConverter
    {
        public T DeserializeObject<T>(string inputText)
        {
            return JsonConvert.DeserializeObject<T>(inputText);
        }

        public string SerializeObject(object toSerialise)
        {
            return JsonConvert.SerializeObject(toSerialise);
        }

        public object DeserializeObject(Type type, string inputText)
        {
            return JsonConvert.DeserializeObject(inputText, type);
        }
    }

    /// <summary>
    /// Registers MvxJsonConverter as IMvxJsonConverter and IMvxTextSerializer unless the app already
    /// registered its own.
    /// </summary>
    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded()
        {
            IMvxJsonConverter converter;
            if (!Mvx.TryResolve(out converter))
            {
                converter = new MvxJsonConverter();
                Mvx.RegisterSingleton<IMvxJsonConverter>(converter);
            }

            if (!Mvx.CanResolve<IMvxTextSerializer>())
            {
                Mvx.RegisterSingleton<IMvxTextSerializer>(converter);
            }
        }
    }
}
