// Stand-in for Cheesebaron.MvxPlugins.Settings: ISettings backed by a JSON file in a settable folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Platform;
using Cirrious.CrossCore.Plugins;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Cheesebaron.MvxPlugins.Settings.Interfaces
{
    public interface ISettings
    {
        T GetValue<T>(string key, T defaultValue = default(T));
        bool AddOrUpdateValue<T>(string key, T value = default(T));
        bool DeleteValue(string key);
        bool Contains(string key);
        bool ClearAllValues();
    }
}

namespace Cheesebaron.MvxPlugins.Settings
{
    using Cheesebaron.MvxPlugins.Settings.Interfaces;

    /// <summary>
    /// Key/value settings kept in a JSON object file (written after every change). Values come back
    /// converted to the requested type (bool, numbers, string, DateTime, ...); a value that doesn't
    /// convert gives the default. Thread-safe.
    /// </summary>
    public class FileSettings : ISettings
    {
        private static string _defaultFolder;

        private readonly object _lock = new object();
        private readonly string _filePath;
        private JObject _values;

        public FileSettings()
            : this(null)
        {
        }

        public FileSettings(string filePath)
        {
            _filePath = filePath;
        }

        /// <summary>
        /// Folder of the settings file of instances made without a path (default: MvxDataFolder.Root).
        /// </summary>
        public static string DefaultFolder
        {
            get { return _defaultFolder ?? MvxDataFolder.Root; }
            set { _defaultFolder = value; }
        }

        public const string DefaultFileName = "settings.json";

        public string FilePath
        {
            get { return _filePath ?? Path.Combine(DefaultFolder, DefaultFileName); }
        }

        public T GetValue<T>(string key, T defaultValue = default(T))
        {
            lock (_lock)
            {
                JToken token;
                if (!Values.TryGetValue(key, out token) || token.Type == JTokenType.Null)
                {
                    return defaultValue;
                }

                try
                {
                    var target = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
                    if (target == typeof(DateTime) && token.Type == JTokenType.String)
                    {
                        return (T)(object)DateTime.Parse((string)token, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
                    }

                    if (target == typeof(string) && token.Type != JTokenType.String)
                    {
                        return (T)(object)token.ToString(Formatting.None).Trim('"');
                    }

                    return token.ToObject<T>();
                }
                catch (Exception)
                {
                    Mvx.Trace("Settings: value of {0} is not a {1}", key, typeof(T).Name);
                    return defaultValue;
                }
            }
        }

        public bool AddOrUpdateValue<T>(string key, T value = default(T))
        {
            lock (_lock)
            {
                var token = value == null ? JValue.CreateNull() : JToken.FromObject(value);
                JToken existing;
                if (Values.TryGetValue(key, out existing) && JToken.DeepEquals(existing, token))
                {
                    return false;
                }

                Values[key] = token;
                Save();
                return true;
            }
        }

        public bool DeleteValue(string key)
        {
            lock (_lock)
            {
                if (!Values.Remove(key))
                {
                    return false;
                }

                Save();
                return true;
            }
        }

        public bool Contains(string key)
        {
            lock (_lock)
            {
                return Values.ContainsKey(key);
            }
        }

        public bool ClearAllValues()
        {
            lock (_lock)
            {
                Values.RemoveAll();
                Save();
                return true;
            }
        }

        private JObject Values
        {
            get
            {
                if (_values == null)
                {
                    _values = Load();
                }

                return _values;
            }
        }

        private JObject Load()
        {
            var path = FilePath;
            if (!File.Exists(path))
            {
                return new JObject();
            }

            try
            {
                return JObject.Parse(File.ReadAllText(path));
            }
            catch (Exception exception)
            {
                Mvx.Warning("Settings file {0} unreadable, starting empty: {1}", path, exception.Message);
                return new JObject();
            }
        }

        /// <summary>
        /// Each change rewrites the whole file through a temporary copy. The real Android plugin
        /// keeps these values in SharedPreferences instead of a JSON file, so values saved by one
        /// are not seen by the other.
        /// </summary>
        private void Save()
        {
            var path = FilePath;
            var folder = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(folder))
            {
                Directory.CreateDirectory(folder);
            }

            var temp = path + ".tmp";
            File.WriteAllText(temp, _values.ToString(Formatting.Indented));
            File.Move(temp, path, true);
        }
    }

    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded()
        {
            MvxPluginLoaderHelper.EnsurePlatformThenDefault<PluginLoader, ISettings>(() => new FileSettings());
        }
    }
}

namespace Cheesebaron.MvxPlugins.Settings.Droid
{
    /// <summary>
    /// Designer resource ids of the Android library (written by the app's Resource.UpdateIdValues).
    /// </summary>
    public partial class Resource
    {
        public partial class String
        {
            public static int ApplicationName = 0;
            public static int Hello = 0;
        }
    }
}
