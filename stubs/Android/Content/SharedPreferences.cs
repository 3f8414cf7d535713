// Stand-in for Mono.Android (Android.Content.ISharedPreferences): no Android device or Java VM here.
// Kept in JSON files under the data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Android.App;
using Android.Runtime;

namespace Android.Content
{
    [Register("android/content/SharedPreferences", DoNotGenerateAcw = true)]
    public interface ISharedPreferences : IJavaObject
    {
        IDictionary<string, object> All { get; }
        bool Contains(string key);
        ISharedPreferencesEditor Edit();
        bool GetBoolean(string key, bool defValue);
        float GetFloat(string key, float defValue);
        int GetInt(string key, int defValue);
        long GetLong(string key, long defValue);
        string GetString(string key, string defValue);
        ICollection<string> GetStringSet(string key, ICollection<string> defValues);
        void RegisterOnSharedPreferenceChangeListener(ISharedPreferencesOnSharedPreferenceChangeListener listener);
        void UnregisterOnSharedPreferenceChangeListener(ISharedPreferencesOnSharedPreferenceChangeListener listener);
    }

    [Register("android/content/SharedPreferences$Editor", DoNotGenerateAcw = true)]
    public interface ISharedPreferencesEditor : IJavaObject
    {
        void Apply();
        ISharedPreferencesEditor Clear();
        bool Commit();
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutFloat(string key, float value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutStringSet(string key, ICollection<string> values);
        ISharedPreferencesEditor Remove(string key);
    }

    [Register("android/content/SharedPreferences$OnSharedPreferenceChangeListener", DoNotGenerateAcw = true)]
    public interface ISharedPreferencesOnSharedPreferenceChangeListener : IJavaObject
    {
        void OnSharedPreferenceChanged(ISharedPreferences sharedPreferences, string key);
    }

    /// <summary>One preferences file: DataFolder/shared_prefs/NAME.json, read on first use and written on Commit/Apply.</summary>
    [Register("android/content/SharedPreferences", DoNotGenerateAcw = true)]
    public sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        static readonly Dictionary<string, SharedPreferences> open = new Dictionary<string, SharedPreferences>();

        readonly string path;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        readonly List<ISharedPreferencesOnSharedPreferenceChangeListener> listeners = new List<ISharedPreferencesOnSharedPreferenceChangeListener>();

        SharedPreferences(string path)
        {
            this.path = path;
            Load();
        }

        /// <summary>The preferences file of that name (one instance per name and data folder).</summary>
        public static SharedPreferences Open(string name)
        {
            var file = Path.Combine(AppEnvironment.DataFolder, "shared_prefs", (name ?? "default") + ".json");
            lock (open)
            {
                SharedPreferences prefs;
                if (!open.TryGetValue(file, out prefs))
                {
                    prefs = new SharedPreferences(file);
                    open[file] = prefs;
                }
                return prefs;
            }
        }

        /// <summary>Default preferences (PreferenceManager.GetDefaultSharedPreferences).</summary>
        public static SharedPreferences Default
        {
            get { return Open(AppEnvironment.PackageName + "_preferences"); }
        }

        /// <summary>Forgets the open files (the next Open reads them again).</summary>
        public static void ResetAll()
        {
            lock (open)
            {
                open.Clear();
            }
        }

        public string FilePath
        {
            get { return path; }
        }

        void Load()
        {
            if (!File.Exists(path))
            {
                return;
            }
            try
            {
                using (var document = JsonDocument.Parse(File.ReadAllText(path)))
                {
                    foreach (var property in document.RootElement.EnumerateObject())
                    {
                        var entry = property.Value;
                        var type = entry.GetProperty("type").GetString();
                        var value = entry.GetProperty("value");
                        switch (type)
                        {
                            case "boolean": values[property.Name] = value.GetBoolean(); break;
                            case "int": values[property.Name] = value.GetInt32(); break;
                            case "long": values[property.Name] = value.GetInt64(); break;
                            case "float": values[property.Name] = value.GetSingle(); break;
                            case "set": values[property.Name] = value.EnumerateArray().Select(v => v.GetString()).ToList(); break;
                            default: values[property.Name] = value.GetString(); break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Android.Util.Log.Warn("SharedPreferences", "Cannot read " + path + ": " + e.Message);
            }
        }

        void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var stream = new MemoryStream())
            {
                using (var writer = new Utf8JsonWriter(stream, new JsonWriterOptions { Indented = true }))
                {
                    writer.WriteStartObject();
                    lock (values)
                    {
                        foreach (var pair in values.OrderBy(p => p.Key, StringComparer.Ordinal))
                        {
                            writer.WritePropertyName(pair.Key);
                            writer.WriteStartObject();
                            switch (pair.Value)
                            {
                                case bool b: writer.WriteString("type", "boolean"); writer.WriteBoolean("value", b); break;
                                case int i: writer.WriteString("type", "int"); writer.WriteNumber("value", i); break;
                                case long l: writer.WriteString("type", "long"); writer.WriteNumber("value", l); break;
                                case float f: writer.WriteString("type", "float"); writer.WriteNumber("value", f); break;
                                case ICollection<string> set:
                                    writer.WriteString("type", "set");
                                    writer.WriteStartArray("value");
                                    foreach (var item in set)
                                    {
                                        writer.WriteStringValue(item);
                                    }
                                    writer.WriteEndArray();
                                    break;
                                default: writer.WriteString("type", "string"); writer.WriteString("value", pair.Value as string); break;
                            }
                            writer.WriteEndObject();
                        }
                    }
                    writer.WriteEndObject();
                }
                File.WriteAllBytes(path, stream.ToArray());
            }
        }

        T Get<T>(string key, T defValue)
        {
            lock (values)
            {
                object value;
                if (key == null || !values.TryGetValue(key, out value))
                {
                    return defValue;
                }
                if (value is T typed)
                {
                    return typed;
                }
                throw new Java.Lang.ClassCastException(string.Format("{0} cannot be cast to {1}", value.GetType().Name, typeof(T).Name));
            }
        }

        public IDictionary<string, object> All
        {
            get
            {
                lock (values)
                {
                    return new Dictionary<string, object>(values);
                }
            }
        }

        public bool Contains(string key)
        {
            lock (values)
            {
                return key != null && values.ContainsKey(key);
            }
        }

        public ISharedPreferencesEditor Edit()
        {
            return new Editor(this);
        }

        public bool GetBoolean(string key, bool defValue) { return Get(key, defValue); }
        public float GetFloat(string key, float defValue) { return Get(key, defValue); }
        public int GetInt(string key, int defValue) { return Get(key, defValue); }
        public string GetString(string key, string defValue) { return Get(key, defValue); }

        public long GetLong(string key, long defValue)
        {
            return Get(key, defValue);
        }

        public ICollection<string> GetStringSet(string key, ICollection<string> defValues)
        {
            var set = Get<ICollection<string>>(key, null);
            // Hands back a copy, whereas Android returns the stored set itself, which callers must
            // not modify.
            return set == null ? defValues : new List<string>(set);
        }

        public void RegisterOnSharedPreferenceChangeListener(ISharedPreferencesOnSharedPreferenceChangeListener listener)
        {
            if (listener != null && !listeners.Contains(listener))
            {
                // Listeners are held by strong reference in this list, so a listener stays alive
                // until it is unregistered; Android keeps them only weakly.
                listeners.Add(listener);
            }
        }

        public void UnregisterOnSharedPreferenceChangeListener(ISharedPreferencesOnSharedPreferenceChangeListener listener)
        {
            listeners.Remove(listener);
        }

        void Apply(Dictionary<string, object> changes, HashSet<string> removals, bool clear)
        {
            var changed = new List<string>();
            lock (values)
            {
                if (clear)
                {
                    changed.AddRange(values.Keys);
                    values.Clear();
                }
                foreach (var key in removals)
                {
                    if (values.Remove(key))
                    {
                        changed.Add(key);
                    }
                }
                foreach (var pair in changes)
                {
                    if (pair.Value == null)
                    {
                        values.Remove(pair.Key);
                    }
                    else
                    {
                        values[pair.Key] = pair.Value;
                    }
                    // Every put key is reported to listeners, even when its value did not change,
                    // whereas Android skips unchanged values.
                    changed.Add(pair.Key);
                }
            }
            Save();
            foreach (var key in changed.Distinct())
            {
                foreach (var listener in listeners.ToArray())
                {
                    // Listeners run on the calling thread right after the write; Android delivers
                    // these callbacks on the main thread.
                    listener.OnSharedPreferenceChanged(this, key);
                }
            }
        }

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferences owner;
            readonly Dictionary<string, object> changes = new Dictionary<string, object>();
            readonly HashSet<string> removals = new HashSet<string>();
            bool clear;

            public Editor(SharedPreferences owner)
            {
                this.owner = owner;
            }

            ISharedPreferencesEditor Put(string key, object value)
            {
                if (key != null)
                {
                    changes[key] = value;
                    removals.Remove(key);
                }
                return this;
            }

            /// <summary>
            /// Writes to disk synchronously through Commit, unlike Android's apply, which updates
            /// memory at once and writes the file in the background.
            /// </summary>
            public void Apply()
            {
                Commit();
            }

            public ISharedPreferencesEditor Clear()
            {
                clear = true;
                return this;
            }

            public bool Commit()
            {
                owner.Apply(new Dictionary<string, object>(changes), new HashSet<string>(removals), clear);
                changes.Clear();
                removals.Clear();
                clear = false;
                // Always true here, with a failed write throwing from Save instead; Android's
                // commit returns false when the write fails.
                return true;
            }

            public ISharedPreferencesEditor PutBoolean(string key, bool value) { return Put(key, value); }
            public ISharedPreferencesEditor PutFloat(string key, float value) { return Put(key, value); }
            public ISharedPreferencesEditor PutInt(string key, int value) { return Put(key, value); }
            public ISharedPreferencesEditor PutLong(string key, long value) { return Put(key, value); }
            public ISharedPreferencesEditor PutString(string key, string value) { return Put(key, value); }
            /// <summary>
            /// The values are copied into a List, so duplicates are kept, unlike Android, which
            /// stores a Set.
            /// </summary>
            public ISharedPreferencesEditor PutStringSet(string key, ICollection<string> values) { return Put(key, values == null ? null : new List<string>(values)); }

            public ISharedPreferencesEditor Remove(string key)
            {
                if (key != null)
                {
                    removals.Add(key);
                    changes.Remove(key);
                }
                return this;
            }
        }
    }

    /// <summary>Preferences handed out by a binding (a Java object with no file): kept in memory.</summary>
    [Register("android/content/SharedPreferences", DoNotGenerateAcw = true)]
    internal sealed class ISharedPreferencesInvoker : Java.Lang.Object, ISharedPreferences
    {
        readonly ISharedPreferences store;

        public ISharedPreferencesInvoker(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
            // Calls go to a file-backed store named after the handle, whereas the Mono.Android
            // invoker forwards each call to the Java object through JNI.
            store = SharedPreferences.Open("jni_" + handle.ToInt64().ToString("x"));
        }

        public IDictionary<string, object> All { get { return store.All; } }
        public bool Contains(string key) { return store.Contains(key); }
        public ISharedPreferencesEditor Edit() { return store.Edit(); }
        public bool GetBoolean(string key, bool defValue) { return store.GetBoolean(key, defValue); }
        public float GetFloat(string key, float defValue) { return store.GetFloat(key, defValue); }
        public int GetInt(string key, int defValue) { return store.GetInt(key, defValue); }
        public long GetLong(string key, long defValue) { return store.GetLong(key, defValue); }
        public string GetString(string key, string defValue) { return store.GetString(key, defValue); }
        public ICollection<string> GetStringSet(string key, ICollection<string> defValues) { return store.GetStringSet(key, defValues); }
        public void RegisterOnSharedPreferenceChangeListener(ISharedPreferencesOnSharedPreferenceChangeListener listener) { store.RegisterOnSharedPreferenceChangeListener(listener); }
        public void UnregisterOnSharedPreferenceChangeListener(ISharedPreferencesOnSharedPreferenceChangeListener listener) { store.UnregisterOnSharedPreferenceChangeListener(listener); }
    }
}

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        public static Android.Content.ISharedPreferences GetDefaultSharedPreferences(Android.Content.Context context)
        {
            // The context is ignored and the name comes from AppEnvironment.PackageName; Android
            // takes the package name from the context.
            return Android.Content.SharedPreferences.Default;
        }
    }
}

namespace Java.Lang
{
    [Register("java/lang/ClassCastException", DoNotGenerateAcw = true)]
    public class ClassCastException : RuntimeException
    {
        public ClassCastException(string message)
            : base(message)
        {
        }
    }
}
