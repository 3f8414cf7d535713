// Stand-in for Mono.Android (Android.Util): no Android device or Java VM here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Android.Runtime;

namespace Android.Util
{
    public enum LogPriority
    {
        Verbose = 2,
        Debug = 3,
        Info = 4,
        Warn = 5,
        Error = 6,
        Assert = 7,
    }

    /// <summary>Writes to stderr (when Echo is on) and keeps a buffer that "logcat -d" reads back.</summary>
    public static class Log
    {
        static readonly List<KeyValuePair<string, string>> buffer = new List<KeyValuePair<string, string>>();
        const int MaxLines = 5000;

        /// <summary>When true (default) each line is written to stderr as well.</summary>
        public static bool Echo = true;

        /// <summary>
        /// Write drops any message below this level and returns 0, whereas Android's Log methods
        /// write every priority and leave filtering to whoever reads the log.
        /// </summary>
        public static LogPriority MinimumPriority = LogPriority.Verbose;

        static int Write(LogPriority priority, string tag, string msg)
        {
            if (priority < MinimumPriority)
            {
                return 0;
            }
            var letter = priority.ToString().Substring(0, 1);
            var line = string.Format(CultureInfo.InvariantCulture, "{0:MM-dd HH:mm:ss.fff} {1}/{2}: {3}", DateTime.Now, letter, tag, msg);
            lock (buffer)
            {
                buffer.Add(new KeyValuePair<string, string>(tag ?? string.Empty, line));
                if (buffer.Count > MaxLines)
                {
                    buffer.RemoveRange(0, buffer.Count - MaxLines);
                }
            }
            if (Echo)
            {
                Console.Error.WriteLine(line);
            }
            return line.Length;
        }

        static string Format(string format, object[] args)
        {
            if (args == null || args.Length == 0)
            {
                return format;
            }
            try
            {
                // If the format does not match its arguments, the unformatted string is logged
                // here; Mono.Android's format overloads pass it straight to string.Format and so
                // throw FormatException.
                return string.Format(format, args);
            }
            catch (FormatException)
            {
                return format;
            }
        }

        internal static string Dump(string tag)
        {
            var text = new StringBuilder();
            lock (buffer)
            {
                foreach (var entry in buffer)
                {
                    if (tag == null || entry.Key == tag)
                    {
                        text.AppendLine(entry.Value);
                    }
                }
            }
            return text.ToString();
        }

        public static int Debug(string tag, string msg) { return Write(LogPriority.Debug, tag, msg); }
        public static int Debug(string tag, string format, params object[] args) { return Write(LogPriority.Debug, tag, Format(format, args)); }
        public static int Debug(string tag, string msg, Exception tr) { return Write(LogPriority.Debug, tag, msg + "\n" + tr); }
        public static int Error(string tag, string msg) { return Write(LogPriority.Error, tag, msg); }
        public static int Error(string tag, string format, params object[] args) { return Write(LogPriority.Error, tag, Format(format, args)); }
        public static int Error(string tag, string msg, Exception tr) { return Write(LogPriority.Error, tag, msg + "\n" + tr); }
        public static int Info(string tag, string msg) { return Write(LogPriority.Info, tag, msg); }
        public static int Info(string tag, string format, params object[] args) { return Write(LogPriority.Info, tag, Format(format, args)); }
        public static int Info(string tag, string msg, Exception tr) { return Write(LogPriority.Info, tag, msg + "\n" + tr); }
        public static int Verbose(string tag, string msg) { return Write(LogPriority.Verbose, tag, msg); }
        public static int Verbose(string tag, string format, params object[] args) { return Write(LogPriority.Verbose, tag, Format(format, args)); }
        public static int Warn(string tag, string msg) { return Write(LogPriority.Warn, tag, msg); }
        public static int Warn(string tag, string format, params object[] args) { return Write(LogPriority.Warn, tag, Format(format, args)); }
        public static int Warn(string tag, string msg, Exception tr) { return Write(LogPriority.Warn, tag, msg + "\n" + tr); }
        public static int Wtf(string tag, string msg) { return Write(LogPriority.Assert, tag, msg); }
        public static int Wtf(string tag, string format, params object[] args) { return Write(LogPriority.Assert, tag, Format(format, args)); }
        public static int Wtf(string tag, string msg, Exception tr) { return Write(LogPriority.Assert, tag, msg + "\n" + tr); }

        public static bool IsLoggable(string tag, LogPriority level)
        {
            // The tag is ignored and only MinimumPriority counts, so with the Verbose default
            // every level is loggable; Android checks a per-tag system property and by default
            // reports only Info and above.
            return level >= MinimumPriority;
        }
    }

    public enum ComplexUnitType
    {
        Px = 0,
        Dip = 1,
        Sp = 2,
        Pt = 3,
        In = 4,
        Mm = 5,
    }

    [Flags]
    public enum DisplayMetricsDensity
    {
        Low = 120,
        Medium = 160,
        Tv = 213,
        High = 240,
        Xhigh = 320,
        Xxhigh = 480,
        Default = 160,
    }

    /// <summary>The simulated screen: a 1080x1920 phone at 3x (xxhdpi) unless the host sets another.</summary>
    [Register("android/util/DisplayMetrics", DoNotGenerateAcw = true)]
    public class DisplayMetrics : Java.Lang.Object
    {
        public static int DefaultWidthPixels = 1080;
        public static int DefaultHeightPixels = 1920;
        public static float DefaultDensity = 3f;

        public DisplayMetrics()
        {
            SetToDefaults();
        }

        public int WidthPixels { get; set; }
        public int HeightPixels { get; set; }
        public float Density { get; set; }
        public DisplayMetricsDensity DensityDpi { get; set; }
        public float ScaledDensity { get; set; }
        public float Xdpi { get; set; }
        public float Ydpi { get; set; }

        public void SetToDefaults()
        {
            WidthPixels = DefaultWidthPixels;
            HeightPixels = DefaultHeightPixels;
            Density = DefaultDensity;
            ScaledDensity = DefaultDensity;
            DensityDpi = (DisplayMetricsDensity)(int)(DefaultDensity * 160);
            Xdpi = Ydpi = DefaultDensity * 160;
        }

        public void SetTo(DisplayMetrics o)
        {
            WidthPixels = o.WidthPixels;
            HeightPixels = o.HeightPixels;
            Density = o.Density;
            ScaledDensity = o.ScaledDensity;
            DensityDpi = o.DensityDpi;
            Xdpi = o.Xdpi;
            Ydpi = o.Ydpi;
        }
    }

    public enum DataType
    {
        Null = 0,
        Reference = 1,
        Attribute = 2,
        String = 3,
        Float = 4,
        Dimension = 5,
        Fraction = 6,
        IntDec = 16,
        IntHex = 17,
        IntBoolean = 18,
        IntColorArgb8 = 28,
    }

    [Register("android/util/TypedValue", DoNotGenerateAcw = true)]
    public class TypedValue : Java.Lang.Object
    {
        public TypedValue()
        {
        }

        public DataType Type { get; set; }
        public int Data { get; set; }
        public int ResourceId { get; set; }
        public Java.Lang.ICharSequence String { get; set; }

        /// <summary>The value as a float (dimensions and floats keep their parsed number here).</summary>
        public float Float
        {
            get { return FloatValue; }
        }

        internal float FloatValue { get; set; }

        public float GetFloat()
        {
            return FloatValue;
        }

        public float GetDimension(DisplayMetrics metrics)
        {
            // Returns the stored number and ignores both metrics and any unit; Android decodes the
            // complex Data value and scales it to pixels.
            return FloatValue;
        }

        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics)
        {
            // A null metrics falls back to the default 1080x1920 screen at density 3, while
            // Android dereferences metrics for every unit except px and so throws.
            metrics = metrics ?? new DisplayMetrics();
            switch (unit)
            {
                case ComplexUnitType.Dip:
                    return value * metrics.Density;
                case ComplexUnitType.Sp:
                    return value * metrics.ScaledDensity;
                case ComplexUnitType.Pt:
                    return value * metrics.Xdpi / 72f;
                case ComplexUnitType.In:
                    return value * metrics.Xdpi;
                case ComplexUnitType.Mm:
                    return value * metrics.Xdpi / 25.4f;
                default:
                    return value;
            }
        }

        public static int ComplexToDimensionPixelSize(int data, DisplayMetrics metrics)
        {
            // Returns data unchanged, where Android reads it as a packed complex dimension and
            // converts it to whole pixels.
            return data;
        }
    }

    /// <summary>The attributes of one layout element, as written in the layout file.</summary>
    public interface IAttributeSet : IJavaObject
    {
        int AttributeCount { get; }
        string GetAttributeName(int index);
        string GetAttributeValue(int index);
        string GetAttributeValue(string namespaceURI, string name);
        string GetAttributeNamespace(int index);
        bool GetAttributeBooleanValue(string namespaceURI, string attribute, bool defaultValue);
        int GetAttributeIntValue(string namespaceURI, string attribute, int defaultValue);
        float GetAttributeFloatValue(string namespaceURI, string attribute, float defaultValue);
        int GetAttributeResourceValue(string namespaceURI, string attribute, int defaultValue);
        int GetAttributeResourceValue(int index, int defaultValue);
        string IdAttribute { get; }
        string ClassAttribute { get; }
        string PositionDescription { get; }
        int StyleAttribute { get; }
    }

    [Register("android/util/SparseArray", DoNotGenerateAcw = true)]
    public class SparseArray : Java.Lang.Object
    {
        readonly SortedDictionary<int, Java.Lang.Object> items = new SortedDictionary<int, Java.Lang.Object>();

        public virtual Java.Lang.Object Get(int key)
        {
            Java.Lang.Object value;
            return items.TryGetValue(key, out value) ? value : null;
        }

        public virtual void Put(int key, Java.Lang.Object value)
        {
            items[key] = value;
        }

        public virtual int Size()
        {
            return items.Count;
        }
    }
}
