// Stand-in for Mono.Android (Android.OS values: Bundle, Build, Environment, IParcelable): no Android device or Java VM here.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;

namespace Android.OS
{
    public interface IParcelable : IJavaObject
    {
    }

    /// <summary>A string-keyed bag of values (intent extras, saved state, fragment arguments).</summary>
    [Register("android/os/Bundle", DoNotGenerateAcw = true)]
    public sealed class Bundle : Java.Lang.Object, IParcelable
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public Bundle()
        {
        }

        public Bundle(int capacity)
        {
        }

        public Bundle(Bundle b)
        {
            if (b != null)
            {
                PutAll(b);
            }
        }

        public Bundle(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public int Size()
        {
            return values.Count;
        }

        public bool IsEmpty
        {
            get { return values.Count == 0; }
        }

        public bool ContainsKey(string key)
        {
            return key != null && values.ContainsKey(key);
        }

        public void Clear()
        {
            values.Clear();
        }

        public void Remove(string key)
        {
            if (key != null)
            {
                values.Remove(key);
            }
        }

        public ICollection<string> KeySet()
        {
            return values.Keys.ToList();
        }

        public void PutAll(Bundle bundle)
        {
            foreach (var pair in bundle.values)
            {
                values[pair.Key] = pair.Value;
            }
        }

        /// <summary>The raw stored value (managed value or Java object) or null.</summary>
        public Java.Lang.Object Get(string key)
        {
            var value = Raw(key);
            if (value == null)
            {
                return null;
            }
            if (value is Java.Lang.Object javaObject)
            {
                return javaObject;
            }
            if (value is string s)
            {
                return new Java.Lang.String(s);
            }
            if (value is bool b)
            {
                return new Java.Lang.Boolean(b);
            }
            if (value is int i)
            {
                return new Java.Lang.Integer(i);
            }
            if (value is long l)
            {
                return new Java.Lang.Long(l);
            }
            if (value is float f)
            {
                return new Java.Lang.Float(f);
            }
            if (value is double d)
            {
                return new Java.Lang.Double(d);
            }
            return new Java.Lang.String(value.ToString());
        }

        internal object Raw(string key)
        {
            object value;
            return key != null && values.TryGetValue(key, out value) ? value : null;
        }

        internal void Put(string key, object value)
        {
            if (key != null)
            {
                values[key] = value;
            }
        }

        /// <summary>
        /// A stored value of another convertible type is converted here. So PutInt then GetLong
        /// returns that int, and PutBoolean(true) then GetInt returns 1, where Android returns the
        /// default on such a type mismatch. Strings are never converted, and a failed conversion
        /// gives the default.
        /// </summary>
        T Value<T>(string key, T defaultValue)
        {
            var value = Raw(key);
            if (value is T typed)
            {
                return typed;
            }
            if (value != null && !(value is string) && value is IConvertible)
            {
                try
                {
                    return (T)Convert.ChangeType(value, typeof(T));
                }
                catch (Exception)
                {
                }
            }
            return defaultValue;
        }

        public void PutString(string key, string value) { Put(key, value); }
        public void PutInt(string key, int value) { Put(key, value); }
        public void PutLong(string key, long value) { Put(key, value); }
        public void PutBoolean(string key, bool value) { Put(key, value); }
        public void PutFloat(string key, float value) { Put(key, value); }
        public void PutDouble(string key, double value) { Put(key, value); }
        public void PutStringArray(string key, string[] value) { Put(key, value); }
        public void PutIntArray(string key, int[] value) { Put(key, value); }
        public void PutStringArrayList(string key, IList<string> value) { Put(key, value); }
        public void PutParcelable(string key, IParcelable value) { Put(key, value); }
        public void PutSerializable(string key, Java.IO.ISerializable value) { Put(key, value); }
        public void PutBundle(string key, Bundle value) { Put(key, value); }
        /// <summary>
        /// Only the text is kept, so any styling spans are lost and GetCharSequence hands back a
        /// plain Java.Lang.String; Android keeps the sequence object itself.
        /// </summary>
        public void PutCharSequence(string key, Java.Lang.ICharSequence value) { Put(key, value == null ? null : value.ToString()); }

        /// <summary>
        /// A value that is not a string comes back as its ToString() text, so a key set with
        /// PutInt(5) reads as "5"; Android's getString returns null for a value of another type.
        /// </summary>
        public string GetString(string key)
        {
            var value = Raw(key);
            return value == null ? null : value as string ?? value.ToString();
        }

        public string GetString(string key, string defaultValue)
        {
            return GetString(key) ?? defaultValue;
        }

        public int GetInt(string key) { return Value(key, 0); }
        public int GetInt(string key, int defaultValue) { return Value(key, defaultValue); }
        public long GetLong(string key) { return Value(key, 0L); }
        public long GetLong(string key, long defaultValue) { return Value(key, defaultValue); }
        public bool GetBoolean(string key) { return Value(key, false); }
        public bool GetBoolean(string key, bool defaultValue) { return Value(key, defaultValue); }
        public float GetFloat(string key) { return Value(key, 0f); }
        public double GetDouble(string key) { return Value(key, 0d); }
        public string[] GetStringArray(string key) { return Raw(key) as string[]; }
        public int[] GetIntArray(string key) { return Raw(key) as int[]; }
        public IList<string> GetStringArrayList(string key) { return Raw(key) as IList<string>; }
        public Bundle GetBundle(string key) { return Raw(key) as Bundle; }
        public Java.Lang.Object GetParcelable(string key) { return Raw(key) as Java.Lang.Object; }
        public Java.IO.ISerializable GetSerializable(string key) { return Raw(key) as Java.IO.ISerializable; }

        public Java.Lang.ICharSequence GetCharSequence(string key)
        {
            var text = GetString(key);
            return text == null ? null : new Java.Lang.String(text);
        }

        public override string ToString()
        {
            return "Bundle[{" + string.Join(", ", values.Select(p => p.Key + "=" + p.Value)) + "}]";
        }
    }

    public enum BuildVersionCodes
    {
        Base = 1,
        Donut = 4,
        Eclair = 5,
        Froyo = 8,
        Gingerbread = 9,
        GingerbreadMr1 = 10,
        Honeycomb = 11,
        HoneycombMr1 = 12,
        HoneycombMr2 = 13,
        IceCreamSandwich = 14,
        IceCreamSandwichMr1 = 15,
        JellyBean = 16,
        JellyBeanMr1 = 17,
        JellyBeanMr2 = 18,
        Kitkat = 19,
        KitkatWatch = 20,
        Lollipop = 21,
        LollipopMr1 = 22,
        M = 23,
        CurDevelopment = 10000,
    }

    /// <summary>The simulated device (values settable by the host).</summary>
    public static class Build
    {
        public static string Board = "stand-in";
        public static string Bootloader = "unknown";
        public static string Brand = "generic";
        public static string CpuAbi = "x86_64";
        public static string CpuAbi2 = string.Empty;
        public static string Device = "generic_x86_64";
        public static string Display = "stand-in";
        public static string Fingerprint = "generic/stand-in";
        public static string Hardware = "stand-in";
        public static string Host = "localhost";
        public static string Id = "STANDIN";
        public static string Manufacturer = "Generic";
        public static string Model = "Android Stand-in";
        public static string Product = "stand_in";
        public static string Radio = "unknown";
        public static string Serial = "unknown";
        public static string Tags = "release-keys";
        public static long Time = 0;
        public static string Type = "user";
        public static string User = "android";

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt = BuildVersionCodes.Kitkat;
            public static string Release = "4.4.4";
            public static string Codename = "REL";
            public static string Incremental = "1";
            public static string Sdk = "19";
        }
    }

    public static class Environment
    {
        public static string MediaMounted = "mounted";

        /// <summary>The external storage folder (under the app environment's data folder).</summary>
        public static Java.IO.File ExternalStorageDirectory
        {
            get { return new Java.IO.File(System.IO.Path.Combine(Android.App.AppEnvironment.DataFolder, "sdcard")); }
        }

        public static Java.IO.File DataDirectory
        {
            get { return new Java.IO.File(Android.App.AppEnvironment.DataFolder); }
        }

        /// <summary>
        /// This always reports mounted, whatever the folder's actual state; Android reports the
        /// current state of the shared storage.
        /// </summary>
        public static string ExternalStorageState
        {
            get { return MediaMounted; }
        }

        public static string DirectoryPictures = "Pictures";
        public static string DirectoryDownloads = "Download";

        public static Java.IO.File GetExternalStoragePublicDirectory(string type)
        {
            return new Java.IO.File(System.IO.Path.Combine(ExternalStorageDirectory.Path, type ?? string.Empty));
        }
    }

    [Register("android/os/Vibrator", DoNotGenerateAcw = true)]
    public class Vibrator : Java.Lang.Object
    {
        /// <summary>
        /// This does nothing, and HasVibrator is always false, where Android drives the device's
        /// vibrator.
        /// </summary>
        public virtual void Vibrate(long milliseconds)
        {
        }

        public virtual bool HasVibrator
        {
            get { return false; }
        }
    }

    public static class Process
    {
        public static int MyPid()
        {
            return System.Environment.ProcessId;
        }

        /// <summary>
        /// The pid is ignored and nothing is killed, while Android sends the kill signal to that
        /// process.
        /// </summary>
        public static void KillProcess(int pid)
        {
        }
    }
}
