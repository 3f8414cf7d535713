// Stand-in for MvvmCross 3 (Cirrious.MvvmCross.Plugins.DownloadCache): HTTP file downloader, file download cache, image cache and dynamic image helper.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.Platform;
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Plugins.File;

namespace Cirrious.MvvmCross.Plugins.DownloadCache
{
    public abstract class MvxImage<T>
    {
        protected MvxImage(T rawImage)
        {
            RawImage = rawImage;
        }

        public T RawImage { get; private set; }

        public abstract int GetSizeInBytes();
    }

    public interface IMvxLocalFileImageLoader<T>
    {
        MvxImage<T> Load(string localPath, bool shouldCache);
    }

    public interface IMvxHttpFileDownloader
    {
        void RequestDownload(string url, string downloadPath, Action success, Action<Exception> error);
    }

    public interface IMvxFileDownloadCache
    {
        void RequestLocalFilePath(string httpSource, Action<string> success, Action<Exception> error);
    }

    public interface IMvxImageCache<T>
    {
        void RequestImage(string url, Action<T> success, Action<Exception> error);
    }

    public class MvxDownloadCacheConfiguration
    {
        public static readonly MvxDownloadCacheConfiguration Default = new MvxDownloadCacheConfiguration
        {
            CacheName = "Pictures.MvvmCross",
            CacheFolderPath = "Pictures.MvvmCross",
            MaxFileAge = TimeSpan.FromDays(7),
            MaxFiles = 500,
            MaxInMemoryBytes = 4000000,
            MaxInMemoryFiles = 30
        };

        public string CacheName { get; set; }
        public string CacheFolderPath { get; set; }
        public int MaxFiles { get; set; }
        public TimeSpan MaxFileAge { get; set; }
        public int MaxInMemoryFiles { get; set; }
        public int MaxInMemoryBytes { get; set; }
    }

    /// <summary>
    /// Downloads with HttpClient (local "file://" and plain paths are copied) and writes the body
    /// to the path (relative paths through the IMvxFileStore). Callbacks run on a pool thread.
    /// </summary>
    public class MvxHttpFileDownloader : IMvxHttpFileDownloader
    {
        private static readonly HttpClient Client = new HttpClient();
        private readonly SemaphoreSlim _slots;

        public MvxHttpFileDownloader()
            : this(4)
        {
        }

        public MvxHttpFileDownloader(int maxConcurrentDownloads)
        {
            _slots = new SemaphoreSlim(Math.Max(1, maxConcurrentDownloads));
        }

        public void RequestDownload(string url, string downloadPath, Action success, Action<Exception> error)
        {
            Task.Run(async () =>
            {
                await _slots.WaitAsync().ConfigureAwait(false);
                try
                {
                    byte[] bytes;
                    Uri uri;
                    if (Uri.TryCreate(url, UriKind.Absolute, out uri) && (uri.Scheme == "http" || uri.Scheme == "https"))
                    {
                        bytes = await Client.GetByteArrayAsync(uri).ConfigureAwait(false);
                    }
                    else
                    {
                        bytes = System.IO.File.ReadAllBytes(uri != null && uri.IsFile ? uri.LocalPath : url);
                    }

                    Store(downloadPath, bytes);
                }
                catch (Exception exception)
                {
                    if (error != null)
                    {
                        error(exception);
                    }

                    return;
                }
                finally
                {
                    _slots.Release();
                }

                if (success != null)
                {
                    success();
                }
            });
        }

        private static void Store(string downloadPath, byte[] bytes)
        {
            IMvxFileStore fileStore;
            if (!Path.IsPathRooted(downloadPath) && Mvx.TryResolve(out fileStore))
            {
                fileStore.WriteFile(downloadPath, bytes);
                return;
            }

            var folder = Path.GetDirectoryName(downloadPath);
            if (!string.IsNullOrEmpty(folder))
            {
                Directory.CreateDirectory(folder);
            }

            System.IO.File.WriteAllBytes(downloadPath, bytes);
        }
    }

    /// <summary>
    /// The downloader with a limit on parallel downloads.
    /// </summary>
    public class MvxFastHttpFileDownloader : MvxHttpFileDownloader
    {
        public MvxFastHttpFileDownloader()
        {
        }

        public MvxFastHttpFileDownloader(int maxConcurrentDownloads)
            : base(maxConcurrentDownloads)
        {
        }
    }

    /// <summary>
    /// Keeps downloaded files in a cache folder (through the IMvxFileStore), at most maxFiles files not
    /// older than maxFileAge; requests for the same URL while downloading share one download.
    /// </summary>
    public class MvxFileDownloadCache : IMvxFileDownloadCache
    {
        private sealed class Entry
        {
            public string HttpSource;
            public string FileName;
            public DateTime DownloadedUtc;
        }

        private readonly string _cacheName;
        private readonly string _cacheFolder;
        private readonly int _maxFiles;
        private readonly TimeSpan _maxFileAge;
        /// <summary>
        /// Entries live only in memory, so cached files are forgotten when the process restarts,
        /// unlike MvvmCross, whose download cache also writes an index file in the cache folder and
        /// reloads it on start.
        /// </summary>
        private readonly Dictionary<string, Entry> _entries = new Dictionary<string, Entry>();
        private readonly Dictionary<string, List<KeyValuePair<Action<string>, Action<Exception>>>> _pending =
            new Dictionary<string, List<KeyValuePair<Action<string>, Action<Exception>>>>();

        public MvxFileDownloadCache(string cacheName, string cacheFolder, int maxFiles, TimeSpan maxFileAge)
        {
            _cacheName = cacheName;
            _cacheFolder = cacheFolder;
            _maxFiles = maxFiles;
            _maxFileAge = maxFileAge;
        }

        public string CacheName
        {
            get { return _cacheName; }
        }

        public void RequestLocalFilePath(string httpSource, Action<string> success, Action<Exception> error)
        {
            var fileStore = FileStore;
            lock (_entries)
            {
                Entry entry;
                if (_entries.TryGetValue(httpSource, out entry))
                {
                    if (DateTime.UtcNow - entry.DownloadedUtc <= _maxFileAge && fileStore.Exists(entry.FileName))
                    {
                        success(fileStore.NativePath(entry.FileName));
                        return;
                    }

                    _entries.Remove(httpSource);
                    fileStore.DeleteFile(entry.FileName);
                }

                List<KeyValuePair<Action<string>, Action<Exception>>> waiting;
                var first = !_pending.TryGetValue(httpSource, out waiting);
                if (first)
                {
                    waiting = new List<KeyValuePair<Action<string>, Action<Exception>>>();
                    _pending[httpSource] = waiting;
                }

                waiting.Add(new KeyValuePair<Action<string>, Action<Exception>>(success, error));
                if (!first)
                {
                    return;
                }
            }

            fileStore.EnsureFolderExists(_cacheFolder);
            var fileName = fileStore.PathCombine(_cacheFolder, Guid.NewGuid().ToString("N"));
            Mvx.Resolve<IMvxHttpFileDownloader>().RequestDownload(
                httpSource,
                fileName,
                () => Complete(httpSource, fileName, null),
                exception => Complete(httpSource, fileName, exception ?? new IOException("download failed")));
        }

        private static IMvxFileStore FileStore
        {
            get
            {
                IMvxFileStore fileStore;
                return Mvx.TryResolve(out fileStore) ? fileStore : new MvxFileStore();
            }
        }

        private void Complete(string httpSource, string fileName, Exception exception)
        {
            List<KeyValuePair<Action<string>, Action<Exception>>> waiting;
            var fileStore = FileStore;
            lock (_entries)
            {
                _pending.TryGetValue(httpSource, out waiting);
                _pending.Remove(httpSource);
                if (exception == null)
                {
                    _entries[httpSource] = new Entry { HttpSource = httpSource, FileName = fileName, DownloadedUtc = DateTime.UtcNow };
                    while (_entries.Count > _maxFiles)
                    {
                        var oldest = _entries.Values.OrderBy(e => e.DownloadedUtc).First();
                        _entries.Remove(oldest.HttpSource);
                        fileStore.DeleteFile(oldest.FileName);
                    }
                }
            }

            foreach (var callbacks in waiting ?? new List<KeyValuePair<Action<string>, Action<Exception>>>())
            {
                try
                {
                    if (exception == null)
                    {
                        callbacks.Key(fileStore.NativePath(fileName));
                    }
                    else if (callbacks.Value != null)
                    {
                        callbacks.Value(exception);
                    }
                }
                catch (Exception callbackException)
                {
                    Mvx.Warning("Download cache callback failed: {0}", callbackException);
                }
            }
        }
    }

    /// <summary>
    /// Images by URL: the file comes from the download cache, the image from the IMvxLocalFileImageLoader;
    /// at most maxInMemoryFiles images and maxInMemoryBytes bytes stay in memory (oldest use dropped first).
    /// </summary>
    public class MvxImageCache<T> : IMvxImageCache<T>
    {
        private sealed class Entry
        {
            public MvxImage<T> Image;
            public DateTime LastUsedUtc;
        }

        private readonly IMvxFileDownloadCache _fileDownloadCache;
        private readonly int _maxInMemoryFiles;
        private readonly int _maxInMemoryBytes;
        private readonly Dictionary<string, Entry> _entries = new Dictionary<string, Entry>();

        public MvxImageCache(IMvxFileDownloadCache fileDownloadCache, int maxInMemoryFiles, int maxInMemoryBytes)
        {
            _fileDownloadCache = fileDownloadCache;
            _maxInMemoryFiles = maxInMemoryFiles;
            _maxInMemoryBytes = maxInMemoryBytes;
        }

        public void RequestImage(string url, Action<T> success, Action<Exception> error)
        {
            lock (_entries)
            {
                Entry entry;
                if (_entries.TryGetValue(url, out entry))
                {
                    entry.LastUsedUtc = DateTime.UtcNow;
                    success(entry.Image.RawImage);
                    return;
                }
            }

            _fileDownloadCache.RequestLocalFilePath(
                url,
                localPath =>
                {
                    MvxImage<T> image;
                    try
                    {
                        image = Mvx.Resolve<IMvxLocalFileImageLoader<T>>().Load(localPath, true);
                    }
                    catch (Exception exception)
                    {
                        if (error != null)
                        {
                            error(exception);
                        }

                        return;
                    }

                    Add(url, image);
                    success(image.RawImage);
                },
                error);
        }

        private void Add(string url, MvxImage<T> image)
        {
            lock (_entries)
            {
                _entries[url] = new Entry { Image = image, LastUsedUtc = DateTime.UtcNow };
                while (_entries.Count > 1 && (_entries.Count > _maxInMemoryFiles
                                              || _entries.Values.Sum(e => (long)e.Image.GetSizeInBytes()) > _maxInMemoryBytes))
                {
                    var oldest = _entries.OrderBy(e => e.Value.LastUsedUtc).First();
                    _entries.Remove(oldest.Key);
                    oldest.Value.Image.RawImage.DisposeIfDisposable();
                }
            }
        }
    }

    /// <summary>
    /// Setting ImageUrl shows DefaultImagePath's image at once (a local file), then the downloaded image
    /// (or ErrorImagePath's on failure), each through ImageChanged. Results of an older URL are dropped.
    /// </summary>
    public class MvxDynamicImageHelper<T> : IMvxImageHelper<T> where T : class
    {
        private string _imageUrl;
        private int _generation;
        private bool _disposed;

        public string DefaultImagePath { get; set; }
        public string ErrorImagePath { get; set; }

        public event EventHandler<MvxValueEventArgs<T>> ImageChanged;

        public string ImageUrl
        {
            get { return _imageUrl; }
            set
            {
                if (_imageUrl == value)
                {
                    return;
                }

                _imageUrl = value;
                RequestImage(value);
            }
        }

        public void Dispose()
        {
            _disposed = true;
            ImageChanged = null;
        }

        private void RequestImage(string url)
        {
            var generation = Interlocked.Increment(ref _generation);
            if (string.IsNullOrEmpty(url))
            {
                ShowLocal(DefaultImagePath, generation);
                return;
            }

            ShowLocal(DefaultImagePath, generation);
            IMvxImageCache<T> cache;
            if (!Mvx.TryResolve(out cache))
            {
                ShowLocal(ErrorImagePath, generation);
                return;
            }

            cache.RequestImage(url, image => Raise(image, generation), exception => ShowLocal(ErrorImagePath, generation));
        }

        private void ShowLocal(string path, int generation)
        {
            IMvxLocalFileImageLoader<T> loader;
            if (string.IsNullOrEmpty(path) || !Mvx.TryResolve(out loader))
            {
                return;
            }

            try
            {
                var image = loader.Load(path, false);
                if (image != null)
                {
                    Raise(image.RawImage, generation);
                }
            }
            catch (Exception exception)
            {
                Mvx.Warning("Failed to load local image {0}: {1}", path, exception.Message);
            }
        }

        private void Raise(T image, int generation)
        {
            if (_disposed || generation != _generation)
            {
                return;
            }

            var handler = ImageChanged;
            if (handler == null)
            {
                return;
            }

            var dispatcher = MvxSingleton<IMvxMainThreadDispatcher>.Instance;
            if (dispatcher != null)
            {
                dispatcher.RequestMainThreadAction(() => handler(this, new MvxValueEventArgs<T>(image)));
            }
            else
            {
                handler(this, new MvxValueEventArgs<T>(image));
            }
        }
    }

    /// <summary>
    /// Registers the downloader and the file download cache (the image cache and image helper are
    /// typed by the platform's image class, so the platform part registers them).
    /// </summary>
    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded()
        {
            File.PluginLoader.Instance.EnsureLoaded();
            if (!Mvx.CanResolve<IMvxHttpFileDownloader>())
            {
                Mvx.RegisterSingleton<IMvxHttpFileDownloader>(() => new MvxHttpFileDownloader());
            }

            if (!Mvx.CanResolve<IMvxFileDownloadCache>())
            {
                // The settings are always the defaults here, unlike MvvmCross, whose plugin loader
                // can take a MvxDownloadCacheConfiguration passed in as plugin configuration.
                var configuration = MvxDownloadCacheConfiguration.Default;
                Mvx.RegisterSingleton<IMvxFileDownloadCache>(() => new MvxFileDownloadCache(
                    configuration.CacheName, configuration.CacheFolderPath, configuration.MaxFiles, configuration.MaxFileAge));
            }

            IMvxPluginManager manager;
            if (Mvx.TryResolve(out manager))
            {
                manager.TryEnsurePlatformAdaptionLoaded<PluginLoader>();
            }
        }
    }
}
