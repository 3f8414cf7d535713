// Stand-in for Mono.Android (Android.Content.Res): no Android device or Java VM here.
// Values come from the app's resource files.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Content.Res
{
    [Flags]
    public enum ScreenLayout
    {
        SizeUndefined = 0,
        SizeSmall = 1,
        SizeNormal = 2,
        SizeLarge = 3,
        SizeXlarge = 4,
        SizeMask = 15,
        LongNo = 16,
        LongYes = 32,
        LongMask = 48,
    }

    public enum Orientation
    {
        Undefined = 0,
        Portrait = 1,
        Landscape = 2,
        Square = 3,
    }

    /// <summary>The simulated device configuration (a normal-size portrait phone unless the host changes the defaults).</summary>
    [Register("android/content/res/Configuration", DoNotGenerateAcw = true)]
    public sealed class Configuration : Java.Lang.Object
    {
        public static ScreenLayout DefaultScreenLayout = ScreenLayout.SizeNormal | ScreenLayout.LongYes;
        public static Orientation DefaultOrientation = Orientation.Portrait;

        public Configuration()
        {
            var metrics = new DisplayMetrics();
            ScreenLayout = DefaultScreenLayout;
            Orientation = DefaultOrientation;
            FontScale = 1f;
            ScreenWidthDp = (int)(metrics.WidthPixels / metrics.Density);
            ScreenHeightDp = (int)(metrics.HeightPixels / metrics.Density);
            SmallestScreenWidthDp = Math.Min(ScreenWidthDp, ScreenHeightDp);
            DensityDpi = (int)(metrics.Density * 160);
            Locale = Java.Util.Locale.Default;
        }

        public Configuration(Configuration o)
            : this()
        {
            if (o != null)
            {
                ScreenLayout = o.ScreenLayout;
                Orientation = o.Orientation;
                FontScale = o.FontScale;
                ScreenWidthDp = o.ScreenWidthDp;
                ScreenHeightDp = o.ScreenHeightDp;
                SmallestScreenWidthDp = o.SmallestScreenWidthDp;
                DensityDpi = o.DensityDpi;
                Locale = o.Locale;
            }
        }

        public ScreenLayout ScreenLayout { get; set; }
        public Orientation Orientation { get; set; }
        public float FontScale { get; set; }
        public int ScreenWidthDp { get; set; }
        public int ScreenHeightDp { get; set; }
        public int SmallestScreenWidthDp { get; set; }
        public int DensityDpi { get; set; }
        public Java.Util.Locale Locale { get; set; }

        public bool IsLayoutSizeAtLeast(ScreenLayout size)
        {
            // An undefined size (0) counts as at least SizeUndefined here, so the result is true,
            // while Android returns false whenever the size bits are undefined.
            return (ScreenLayout & ScreenLayout.SizeMask) >= size;
        }
    }

    /// <summary>
    /// Reads the app's resources by the name of the Resource constant: values/*.xml for strings,
    /// colours, dimensions (dp/sp/px...), bools, integers and arrays; files for drawables.
    /// A missing value logs a warning and answers the empty value of its kind.
    /// </summary>
    [Register("android/content/res/Resources", DoNotGenerateAcw = true)]
    public class Resources : Java.Lang.Object
    {
        [Register("android/content/res/Resources$NotFoundException", DoNotGenerateAcw = true)]
        public class NotFoundException : Java.Lang.RuntimeException
        {
            public NotFoundException()
            {
            }

            public NotFoundException(string name)
                : base(name)
            {
            }
        }

        [Register("android/content/res/Resources$Theme", DoNotGenerateAcw = true)]
        public sealed class Theme : Java.Lang.Object
        {
            public TypedArray ObtainStyledAttributes(int[] attrs)
            {
                // Passing no attribute set leaves every index without a value, so all getters
                // return their defaults, unlike Android, which returns the theme's styled values.
                return new TypedArray(null, ResourceTable.Current.StyleableAttributes(attrs), null);
            }

            public bool ResolveAttribute(int resid, TypedValue outValue, bool resolveRefs)
            {
                // Always reports the attribute as unresolved and never fills outValue, unlike
                // Android, which looks the attribute up in the theme.
                return false;
            }

            /// <summary>
            /// Ignores the style, so a theme from NewTheme never gains any attributes.
            /// </summary>
            public void ApplyStyle(int resId, bool force)
            {
            }
        }

        static Resources system;

        /// <summary>When true, a missing resource throws Resources.NotFoundException as on Android.</summary>
        public static bool Strict = false;

        readonly DisplayMetrics metrics;
        readonly Configuration configuration;

        public Resources(AssetManager assets, DisplayMetrics metrics, Configuration config)
        {
            Assets = assets ?? new AssetManager();
            this.metrics = metrics ?? new DisplayMetrics();
            configuration = config ?? new Configuration();
        }

        internal Resources()
            : this(null, null, null)
        {
        }

        /// <summary>The shared resources (framework and app).</summary>
        public static Resources System
        {
            get { return system ?? (system = new Resources()); }
        }

        internal static Resources App
        {
            get { return System; }
        }

        public AssetManager Assets { get; private set; }

        public DisplayMetrics DisplayMetrics
        {
            get { return metrics; }
        }

        public Configuration Configuration
        {
            get { return configuration; }
        }

        public void UpdateConfiguration(Configuration config, DisplayMetrics newMetrics)
        {
            // Only the metrics are applied and the config argument is dropped, so Configuration
            // keeps its old values, unlike Android, which updates the configuration as well.
            if (newMetrics != null)
            {
                metrics.SetTo(newMetrics);
            }
        }

        public Theme NewTheme()
        {
            return new Theme();
        }

        ResourceTable Table
        {
            get { return ResourceTable.Current; }
        }

        Exception Missing(int id, string kind)
        {
            var name = Table.NameOf(id);
            var what = string.Format(CultureInfo.InvariantCulture, "Resource ID #0x{0:x} ({1}/{2}) has no value", id, kind, name ?? "?");
            if (Strict || name == null && Strict)
            {
                return new NotFoundException(what);
            }
            Table.Warn(what);
            return null;
        }

        string ValueText(int id, string kind)
        {
            string k, name;
            if (Table.TryGetName(id, out k, out name) && name.StartsWith("android:", StringComparison.Ordinal))
            {
                var framework = FrameworkText(kind ?? k, name.Substring(8));
                if (framework != null)
                {
                    return framework;
                }
            }
            var element = Table.FindValue(id, kind);
            if (element == null)
            {
                return null;
            }
            return Table.ResolveText(ResourceTable.ElementText(element));
        }

        static string FrameworkText(string kind, string name)
        {
            if (kind == "color")
            {
                int argb;
                if (Android.Resource.Color.Values.TryGetValue(name, out argb))
                {
                    return "#" + argb.ToString("X8", CultureInfo.InvariantCulture);
                }
            }
            if (kind == "string")
            {
                switch (name)
                {
                    case "Ok": return "OK";
                    case "Cancel": return "Cancel";
                    case "Yes": return "Yes";
                    case "No": return "No";
                }
            }
            return null;
        }

        // ---- strings

        public string GetString(int id)
        {
            var text = ValueText(id, "string");
            if (text == null)
            {
                var error = Missing(id, "string");
                if (error != null)
                {
                    throw error;
                }
                return string.Empty;
            }
            return text;
        }

        public string GetString(int id, params Java.Lang.Object[] formatArgs)
        {
            return JavaFormat(GetString(id), formatArgs);
        }

        public Java.Lang.ICharSequence GetTextFormatted(int id)
        {
            return new Java.Lang.String(GetString(id));
        }

        public string GetText(int id)
        {
            return GetString(id);
        }

        public string GetQuantityString(int id, int quantity, params Java.Lang.Object[] formatArgs)
        {
            var element = Table.FindValue(id, "plurals");
            if (element == null)
            {
                return JavaFormat(GetString(id), formatArgs);
            }
            // A quantity of 0 picks a "zero" item here for any locale, while Android follows the
            // locale's plural rules, and English never selects "zero": 0 falls to "other".
            var wanted = quantity == 0 ? "zero" : quantity == 1 ? "one" : "other";
            var item = element.Elements("item").FirstOrDefault(e => (string)e.Attribute("quantity") == wanted)
                ?? element.Elements("item").FirstOrDefault(e => (string)e.Attribute("quantity") == "other")
                ?? element.Elements("item").FirstOrDefault();
            var text = item == null ? string.Empty : Table.ResolveText(ResourceTable.ElementText(item));
            return JavaFormat(text, formatArgs);
        }

        public string[] GetStringArray(int id)
        {
            var element = Table.FindValue(id, "array");
            if (element == null)
            {
                var error = Missing(id, "array");
                if (error != null)
                {
                    throw error;
                }
                return new string[0];
            }
            return element.Elements("item").Select(e => Table.ResolveText(ResourceTable.ElementText(e))).ToArray();
        }

        public Java.Lang.ICharSequence[] GetTextArrayFormatted(int id)
        {
            return GetStringArray(id).Select(s => (Java.Lang.ICharSequence)new Java.Lang.String(s)).ToArray();
        }

        public int[] GetIntArray(int id)
        {
            return GetStringArray(id).Select(s => ParseInt(s)).ToArray();
        }

        /// <summary>Java-style format: %s, %d, %f, %1$s, %% (mapped onto .NET formatting).</summary>
        internal static string JavaFormat(string format, object[] args)
        {
            // With no arguments the format is returned untouched, so "%%" stays "%%" and "%s"
            // stays as is, while Java's String.format still turns "%%" into "%" and throws for a
            // missing argument.
            if (format == null || args == null || args.Length == 0)
            {
                return format;
            }
            var next = 0;
            return Regex.Replace(format, @"%(?:(\d+)\$)?([-#+ 0,(]*)(\d+)?(?:\.(\d+))?([sSdfxXc%])", m =>
            {
                var conversion = m.Groups[5].Value;
                if (conversion == "%")
                {
                    return "%";
                }
                var index = m.Groups[1].Success ? int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture) - 1 : next++;
                // A positional index with no matching argument leaves the specifier in the text,
                // where Java throws a MissingFormatArgumentException; for example "%3$s" with two
                // arguments stays "%3$s".
                if (index < 0 || index >= args.Length)
                {
                    return m.Value;
                }
                var arg = args[index];
                switch (conversion)
                {
                    case "d":
                        return Convert.ToInt64(ManagedValue(arg), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                    case "f":
                        var decimals = m.Groups[4].Success ? int.Parse(m.Groups[4].Value, CultureInfo.InvariantCulture) : 6;
                        return Convert.ToDouble(ManagedValue(arg), CultureInfo.InvariantCulture).ToString("F" + decimals, CultureInfo.InvariantCulture);
                    case "x":
                        return Convert.ToInt64(ManagedValue(arg), CultureInfo.InvariantCulture).ToString("x", CultureInfo.InvariantCulture);
                    case "X":
                        return Convert.ToInt64(ManagedValue(arg), CultureInfo.InvariantCulture).ToString("X", CultureInfo.InvariantCulture);
                    case "S":
                        return (arg == null ? "null" : arg.ToString()).ToUpperInvariant();
                    default:
                        return arg == null ? "null" : arg.ToString();
                }
            });
        }

        static object ManagedValue(object arg)
        {
            if (arg is Java.Lang.Number number)
            {
                return number.DoubleValue();
            }
            if (arg is Java.Lang.Object javaObject)
            {
                return javaObject.ToString();
            }
            return arg ?? 0;
        }

        // ---- numbers

        static int ParseInt(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return 0;
            }
            text = text.Trim();
            if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                return int.Parse(text.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            int value;
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        public bool GetBoolean(int id)
        {
            var text = ValueText(id, "bool");
            if (text == null)
            {
                var error = Missing(id, "bool");
                if (error != null)
                {
                    throw error;
                }
                return false;
            }
            return string.Equals(text.Trim(), "true", StringComparison.OrdinalIgnoreCase);
        }

        public int GetInteger(int id)
        {
            var text = ValueText(id, "integer");
            if (text == null)
            {
                var error = Missing(id, "integer");
                if (error != null)
                {
                    throw error;
                }
                return 0;
            }
            return ParseInt(text);
        }

        /// <summary>"12dp" / "12dip" / "14sp" / "3px" / "1pt" / "1in" / "1mm" in pixels (a bare number is pixels).</summary>
        public static float ParseDimension(string text, DisplayMetrics metrics)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return 0;
            }
            var match = Regex.Match(text.Trim(), @"^(-?[0-9]*\.?[0-9]+)\s*([a-zA-Z%]*)$");
            if (!match.Success)
            {
                return 0;
            }
            var number = float.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
            switch (match.Groups[2].Value.ToLowerInvariant())
            {
                case "dp":
                case "dip":
                    return TypedValue.ApplyDimension(ComplexUnitType.Dip, number, metrics);
                case "sp":
                    return TypedValue.ApplyDimension(ComplexUnitType.Sp, number, metrics);
                case "pt":
                    return TypedValue.ApplyDimension(ComplexUnitType.Pt, number, metrics);
                case "in":
                    return TypedValue.ApplyDimension(ComplexUnitType.In, number, metrics);
                case "mm":
                    return TypedValue.ApplyDimension(ComplexUnitType.Mm, number, metrics);
                default:
                    return number;
            }
        }

        public float GetDimension(int id)
        {
            var text = ValueText(id, "dimen");
            if (text == null)
            {
                var error = Missing(id, "dimen");
                if (error != null)
                {
                    throw error;
                }
                return 0;
            }
            return ParseDimension(text, metrics);
        }

        public int GetDimensionPixelSize(int id)
        {
            var value = GetDimension(id);
            var size = (int)(value + (value >= 0 ? 0.5f : -0.5f));
            if (size != 0)
            {
                return size;
            }
            return value == 0 ? 0 : value > 0 ? 1 : -1;
        }

        public int GetDimensionPixelOffset(int id)
        {
            return (int)GetDimension(id);
        }

        public float GetFraction(int id, int @base, int pbase)
        {
            var text = ValueText(id, "fraction") ?? "0";
            var percent = text.EndsWith("%p", StringComparison.Ordinal) ? pbase : @base;
            var number = float.Parse(text.TrimEnd('%', 'p'), CultureInfo.InvariantCulture);
            return text.Contains("%") ? number / 100f * percent : number;
        }

        /// <summary>Fills a TypedValue: the number of a float/dimension/integer value (Float holds it unconverted).</summary>
        public void GetValue(int id, TypedValue outValue, bool resolveRefs)
        {
            string kind, name;
            if (!Table.TryGetName(id, out kind, out name))
            {
                throw new NotFoundException(string.Format(CultureInfo.InvariantCulture, "Resource ID #0x{0:x}", id));
            }
            var text = ValueText(id, null);
            outValue.ResourceId = id;
            if (text == null)
            {
                var error = Missing(id, kind);
                if (error != null)
                {
                    throw error;
                }
                outValue.Type = DataType.Null;
                return;
            }
            var match = Regex.Match(text.Trim(), @"^(-?[0-9]*\.?[0-9]+)\s*([a-zA-Z%]*)$");
            if (match.Success)
            {
                outValue.FloatValue = float.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
                outValue.Type = match.Groups[2].Value.Length == 0 ? (text.Contains(".") ? DataType.Float : DataType.IntDec) : DataType.Dimension;
                outValue.Data = (int)outValue.FloatValue;
                return;
            }
            outValue.Type = DataType.String;
            outValue.String = new Java.Lang.String(text);
        }

        public void GetValue(string name, TypedValue outValue, bool resolveRefs)
        {
            GetValue(GetIdentifier(name, null, null), outValue, resolveRefs);
        }

        // ---- colours

        internal static Color ParseColorValue(string text)
        {
            try
            {
                return Color.ParseColor(text);
            }
            catch (ArgumentException)
            {
                return Color.Transparent;
            }
        }

        public Color GetColor(int id)
        {
            var text = ValueText(id, "color");
            if (text == null)
            {
                var list = GetColorStateList(id);
                if (list != null)
                {
                    return new Color(list.DefaultColor);
                }
                var error = Missing(id, "color");
                if (error != null)
                {
                    throw error;
                }
                return Color.Black;
            }
            return ParseColorValue(text);
        }

        public Color GetColor(int id, Theme theme)
        {
            return GetColor(id);
        }

        /// <summary>A color/ selector file (its default item), or a plain colour value as a one-colour list.</summary>
        public ColorStateList GetColorStateList(int id)
        {
            var path = Table.FindFile("color", Table.NameOf(id));
            if (path != null && path.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
            {
                try
                {
                    var root = XDocument.Load(path).Root;
                    XNamespace android = ResourceTable.AndroidNamespace;
                    var states = new List<int[]>();
                    var colors = new List<int>();
                    foreach (var item in root.Elements("item"))
                    {
                        var stateList = new List<int>();
                        foreach (var attribute in item.Attributes().Where(a => a.Name.Namespace == android && a.Name.LocalName.StartsWith("state_", StringComparison.Ordinal)))
                        {
                            var stateId = Table.IdOf("attr", "android:" + ResourceTable.ToPascal(attribute.Name.LocalName));
                            stateList.Add(string.Equals(attribute.Value, "true", StringComparison.OrdinalIgnoreCase) ? stateId : -stateId);
                        }
                        states.Add(stateList.ToArray());
                        colors.Add(ParseColorValue(Table.ResolveText((string)item.Attribute(android + "color"))).ToArgb());
                    }
                    return new ColorStateList(states.ToArray(), colors.ToArray());
                }
                catch (Exception e)
                {
                    Table.Warn("Cannot read colour list " + path + ": " + e.Message);
                }
            }
            var text = ValueText(id, "color");
            return text == null ? null : ColorStateList.ValueOf(ParseColorValue(text));
        }

        // ---- drawables

        public Drawable GetDrawable(int id)
        {
            string kind, name;
            if (!Table.TryGetName(id, out kind, out name))
            {
                var error = Missing(id, "drawable");
                if (error != null)
                {
                    throw error;
                }
                return new BitmapDrawable { ResourceId = id };
            }
            var drawable = LoadDrawable(kind, name);
            drawable.ResourceId = id;
            drawable.ResourceName = name;
            return drawable;
        }

        public Drawable GetDrawable(int id, Theme theme)
        {
            return GetDrawable(id);
        }

        Drawable LoadDrawable(string kind, string name)
        {
            if (kind == "color" || name.StartsWith("android:", StringComparison.Ordinal))
            {
                var text = kind == "color" ? ValueText(Table.IdOf(kind, name), "color") : null;
                if (text != null)
                {
                    return new ColorDrawable(ParseColorValue(text));
                }
            }
            var element = Table.FindValue("drawable", name);
            if (element != null)
            {
                return new ColorDrawable(ParseColorValue(Table.ResolveText(ResourceTable.ElementText(element))));
            }
            var path = Table.FindFile(kind, name) ?? Table.FindFile("mipmap", name);
            if (path == null)
            {
                // No exception is thrown for a drawable with no file, even when Strict is true;
                // Android throws Resources.NotFoundException.
                Table.Warn("No file for drawable " + name);
                return new BitmapDrawable();
            }
            if (path.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
            {
                try
                {
                    return DrawableFromXml(XDocument.Load(path).Root);
                }
                catch (Exception e)
                {
                    Table.Warn("Cannot read drawable " + path + ": " + e.Message);
                    return new BitmapDrawable();
                }
            }
            return new BitmapDrawable(this, BitmapFactory.DecodeFile(path));
        }

        Drawable DrawableFromXml(XElement root)
        {
            XNamespace android = ResourceTable.AndroidNamespace;
            switch (root.Name.LocalName)
            {
                case "shape":
                    var shape = new GradientDrawable();
                    var solid = root.Element("solid");
                    if (solid != null)
                    {
                        shape.SetColor(ParseColorValue(Table.ResolveText((string)solid.Attribute(android + "color"))).ToArgb());
                    }
                    var gradient = root.Element("gradient");
                    if (gradient != null)
                    {
                        var colors = new[] { "startColor", "centerColor", "endColor" }
                            .Select(a => (string)gradient.Attribute(android + a))
                            .Where(v => v != null)
                            .Select(v => ParseColorValue(Table.ResolveText(v)).ToArgb())
                            .ToArray();
                        shape.SetColors(colors);
                    }
                    var corners = root.Element("corners");
                    if (corners != null)
                    {
                        shape.SetCornerRadius(ParseDimension(Table.ResolveText((string)corners.Attribute(android + "radius")), metrics));
                    }
                    return shape;
                case "selector":
                    var list = new StateListDrawable();
                    foreach (var item in root.Elements("item"))
                    {
                        var states = item.Attributes()
                            .Where(a => a.Name.Namespace == android && a.Name.LocalName.StartsWith("state_", StringComparison.Ordinal))
                            .Select(a =>
                            {
                                var stateId = Table.IdOf("attr", "android:" + ResourceTable.ToPascal(a.Name.LocalName));
                                return string.Equals(a.Value, "true", StringComparison.OrdinalIgnoreCase) ? stateId : -stateId;
                            })
                            .ToArray();
                        list.AddState(states, ItemDrawable(item));
                    }
                    return list;
                case "layer-list":
                    return new LayerDrawable(root.Elements("item").Select(ItemDrawable).Where(d => d != null).ToArray());
                case "color":
                    return new ColorDrawable(ParseColorValue(Table.ResolveText((string)root.Attribute(android + "color"))));
                case "inset":
                    // Insets are ignored and the inner drawable is wrapped with an inset of 0,
                    // unlike Android, which reads the android:inset attributes.
                    return new InsetDrawable(ItemDrawable(root), 0);
                default:
                    // Any other root element, such as vector or ripple, gives an empty bitmap,
                    // while Android inflates those types.
                    return new BitmapDrawable();
            }
        }

        Drawable ItemDrawable(XElement item)
        {
            XNamespace android = ResourceTable.AndroidNamespace;
            var reference = (string)item.Attribute(android + "drawable");
            if (reference != null)
            {
                if (reference.StartsWith("#", StringComparison.Ordinal))
                {
                    return new ColorDrawable(ParseColorValue(reference));
                }
                string kind, name;
                if (ResourceTable.ParseReference(reference, out kind, out name))
                {
                    var drawable = LoadDrawable(kind, name);
                    drawable.ResourceName = name;
                    drawable.ResourceId = Table.IdOf(kind, name);
                    return drawable;
                }
            }
            var child = item.Elements().FirstOrDefault();
            return child == null ? null : DrawableFromXml(child);
        }

        // ---- identifiers

        public int GetIdentifier(string name, string defType, string defPackage)
        {
            if (string.IsNullOrEmpty(name))
            {
                return 0;
            }
            var kind = defType;
            var entry = name;
            var colon = entry.IndexOf(':');
            if (colon >= 0)
            {
                entry = entry.Substring(colon + 1);
            }
            var slash = entry.IndexOf('/');
            if (slash >= 0)
            {
                kind = entry.Substring(0, slash);
                entry = entry.Substring(slash + 1);
            }
            if (kind == null)
            {
                return 0;
            }
            if (defPackage == "android" || (colon >= 0 && name.StartsWith("android:", StringComparison.Ordinal)))
            {
                return Table.IdOf(kind, "android:" + ResourceTable.ToPascal(entry));
            }
            return Table.IdOf(kind, entry);
        }

        public string GetResourceName(int resid)
        {
            string kind, name;
            if (!Table.TryGetName(resid, out kind, out name))
            {
                throw new NotFoundException(string.Format(CultureInfo.InvariantCulture, "Unable to find resource ID #0x{0:x}", resid));
            }
            return name.StartsWith("android:", StringComparison.Ordinal) ? "android:" + kind + "/" + name.Substring(8) : AppEnvironment.PackageName + ":" + kind + "/" + name;
        }

        public string GetResourceEntryName(int resid)
        {
            var name = Table.NameOf(resid);
            if (name == null)
            {
                throw new NotFoundException(string.Format(CultureInfo.InvariantCulture, "Unable to find resource ID #0x{0:x}", resid));
            }
            return name.StartsWith("android:", StringComparison.Ordinal) ? name.Substring(8) : name;
        }

        public string GetResourceTypeName(int resid)
        {
            return Table.KindOf(resid);
        }

        public Stream OpenRawResource(int id)
        {
            var path = Table.FindFile(id);
            if (path == null)
            {
                throw new NotFoundException(string.Format(CultureInfo.InvariantCulture, "Resource ID #0x{0:x}", id));
            }
            return File.OpenRead(path);
        }

        public TypedArray ObtainAttributes(IAttributeSet set, int[] attrs)
        {
            return new TypedArray(this, ResourceTable.Current.StyleableAttributes(attrs), set);
        }
    }

    /// <summary>Attribute values of one element (or none) for the attributes of a styleable.</summary>
    [Register("android/content/res/TypedArray", DoNotGenerateAcw = true)]
    public class TypedArray : Java.Lang.Object
    {
        readonly Resources resources;
        readonly string[] names;
        readonly IAttributeSet attributes;

        internal TypedArray(Resources resources, string[] names, IAttributeSet attributes)
        {
            this.resources = resources ?? Resources.System;
            this.names = names ?? new string[0];
            this.attributes = attributes;
        }

        public int Length()
        {
            return names.Length;
        }

        public int IndexCount
        {
            get { return Enumerable.Range(0, names.Length).Count(HasValue); }
        }

        string Raw(int index)
        {
            if (attributes == null || index < 0 || index >= names.Length || names[index] == null)
            {
                return null;
            }
            var name = names[index];
            if (name.StartsWith("android:", StringComparison.Ordinal))
            {
                return attributes.GetAttributeValue(ResourceTable.AndroidNamespace, name.Substring(8));
            }
            return attributes.GetAttributeValue(null, name);
        }

        string Value(int index)
        {
            return ResourceTable.Current.ResolveText(Raw(index));
        }

        public bool HasValue(int index)
        {
            return Raw(index) != null;
        }

        public string GetString(int index)
        {
            return Value(index);
        }

        public Java.Lang.ICharSequence GetTextFormatted(int index)
        {
            var text = Value(index);
            return text == null ? null : new Java.Lang.String(text);
        }

        public string GetText(int index)
        {
            return Value(index);
        }

        public bool GetBoolean(int index, bool defValue)
        {
            var text = Value(index);
            return text == null ? defValue : string.Equals(text, "true", StringComparison.OrdinalIgnoreCase);
        }

        public int GetInt(int index, int defValue)
        {
            var text = Value(index);
            int value;
            return text != null && int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defValue;
        }

        public int GetInteger(int index, int defValue)
        {
            return GetInt(index, defValue);
        }

        public float GetFloat(int index, float defValue)
        {
            var text = Value(index);
            float value;
            return text != null && float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defValue;
        }

        public Color GetColor(int index, int defValue)
        {
            var text = Value(index);
            return text == null ? new Color(defValue) : Resources.ParseColorValue(text);
        }

        public float GetDimension(int index, float defValue)
        {
            var text = Value(index);
            return text == null ? defValue : Resources.ParseDimension(text, resources.DisplayMetrics);
        }

        public int GetDimensionPixelSize(int index, int defValue)
        {
            var text = Value(index);
            if (text == null)
            {
                return defValue;
            }
            var value = Resources.ParseDimension(text, resources.DisplayMetrics);
            // The value is rounded by adding 0.5 only, with no 1-pixel minimum and no separate
            // rounding for negatives, unlike Resources.GetDimensionPixelSize above and Android's
            // TypedArray. For example, 0.3 gives 0 here but 1 on Android, and -1.7 gives -1 here
            // but -2 on Android.
            return (int)(value + 0.5f);
        }

        public int GetDimensionPixelOffset(int index, int defValue)
        {
            var text = Value(index);
            return text == null ? defValue : (int)Resources.ParseDimension(text, resources.DisplayMetrics);
        }

        public int GetLayoutDimension(int index, int defValue)
        {
            var text = Value(index);
            if (text == null)
            {
                return defValue;
            }
            if (text == "match_parent" || text == "fill_parent")
            {
                return -1;
            }
            if (text == "wrap_content")
            {
                return -2;
            }
            return (int)Resources.ParseDimension(text, resources.DisplayMetrics);
        }

        public int GetResourceId(int index, int defValue)
        {
            var raw = Raw(index);
            var id = raw == null ? 0 : ResourceTable.Current.IdOfReference(raw);
            return id == 0 ? defValue : id;
        }

        public Drawable GetDrawable(int index)
        {
            var raw = Raw(index);
            if (raw == null)
            {
                return null;
            }
            if (raw.StartsWith("#", StringComparison.Ordinal))
            {
                return new ColorDrawable(Resources.ParseColorValue(raw));
            }
            var id = ResourceTable.Current.IdOfReference(raw);
            return id == 0 ? null : resources.GetDrawable(id);
        }

        /// <summary>
        /// Does nothing, so the array still works after recycling, unlike Android, which throws
        /// when a recycled TypedArray is used.
        /// </summary>
        public void Recycle()
        {
        }
    }

    [Register("android/content/res/ColorStateList", DoNotGenerateAcw = true)]
    public class ColorStateList : Java.Lang.Object
    {
        readonly int[][] states;
        readonly int[] colors;

        public ColorStateList(int[][] states, int[] colors)
        {
            this.states = states ?? new int[0][];
            this.colors = colors ?? new int[0];
        }

        public static ColorStateList ValueOf(Color color)
        {
            return new ColorStateList(new[] { new int[0] }, new[] { color.ToArgb() });
        }

        public int DefaultColor
        {
            get
            {
                for (int i = 0; i < states.Length && i < colors.Length; i++)
                {
                    if (states[i].Length == 0)
                    {
                        return colors[i];
                    }
                }
                return colors.Length > 0 ? colors[colors.Length - 1] : unchecked((int)0xff000000);
            }
        }

        public int GetColorForState(int[] stateSet, int defaultColor)
        {
            stateSet = stateSet ?? new int[0];
            for (int i = 0; i < states.Length && i < colors.Length; i++)
            {
                if (states[i].All(s => s < 0 ? !stateSet.Contains(-s) : stateSet.Contains(s)))
                {
                    return colors[i];
                }
            }
            return defaultColor;
        }

        public bool IsStateful
        {
            get { return states.Length > 1; }
        }
    }

    /// <summary>Reads the app's assets folder.</summary>
    [Register("android/content/res/AssetManager", DoNotGenerateAcw = true)]
    public sealed class AssetManager : Java.Lang.Object
    {
        internal AssetManager()
        {
        }

        static string PathOf(string fileName)
        {
            var root = AppEnvironment.AssetsFolder ?? string.Empty;
            var relative = (fileName ?? string.Empty).Replace('\\', '/').TrimStart('/');
            return System.IO.Path.Combine(root, relative.Replace('/', System.IO.Path.DirectorySeparatorChar));
        }

        internal bool Exists(string fileName)
        {
            return AppEnvironment.AssetsFolder != null && File.Exists(PathOf(fileName));
        }

        public Stream Open(string fileName)
        {
            var path = PathOf(fileName);
            if (AppEnvironment.AssetsFolder == null || !File.Exists(path))
            {
                throw new Java.IO.FileNotFoundException(fileName);
            }
            return File.OpenRead(path);
        }

        public Stream Open(string fileName, Access accessMode)
        {
            return Open(fileName);
        }

        public string[] List(string path)
        {
            var folder = PathOf(path);
            if (AppEnvironment.AssetsFolder == null || !Directory.Exists(folder))
            {
                return new string[0];
            }
            return Directory.GetFileSystemEntries(folder).Select(System.IO.Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();
        }

        public string[] GetLocales()
        {
            // Fixed list, unlike Android, which reports the locales found in the app's resources.
            return new[] { "en-US" };
        }

        public void Close()
        {
        }
    }

    public enum Access
    {
        Unknown = 0,
        Random = 1,
        Streaming = 2,
        Buffer = 3,
    }
}

namespace Java.IO
{
    [Register("java/io/FileNotFoundException", DoNotGenerateAcw = true)]
    public class FileNotFoundException : IOException
    {
        public FileNotFoundException()
        {
        }

        public FileNotFoundException(string message)
            : base(message)
        {
        }
    }
}
