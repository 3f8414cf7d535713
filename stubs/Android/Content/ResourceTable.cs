// Stand-in for Mono.Android (resource lookup behind Android.Content.Res): no Android device or Java VM here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using Android.App;

namespace Android.Content.Res
{
    /// <summary>
    /// Maps resource ids to (kind, name) through the app's Resource designer class and Android.Resource,
    /// and reads the resource folder: values/*.xml and the files of layout/, drawable/, anim/, menu/...
    /// </summary>
    public sealed class ResourceTable
    {
        public const string AndroidNamespace = "http://schemas.android.com/apk/res/android";

        static ResourceTable current;
        static readonly object sync = new object();

        readonly Dictionary<int, KeyValuePair<string, string>> byId = new Dictionary<int, KeyValuePair<string, string>>();
        readonly Dictionary<string, int> byName = new Dictionary<string, int>();
        readonly Dictionary<string, int> byNameIgnoreCase = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, XElement> values = new Dictionary<string, XElement>();
        readonly Dictionary<string, XElement> valuesIgnoreCase = new Dictionary<string, XElement>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Type> styleableOwner = new Dictionary<string, Type>();
        readonly HashSet<string> warned = new HashSet<string>();
        readonly Type resourceType;

        static readonly Dictionary<string, string> kinds = new Dictionary<string, string>
        {
            { "Animation", "anim" }, { "Animator", "animator" }, { "Array", "array" }, { "Attribute", "attr" },
            { "Boolean", "bool" }, { "Color", "color" }, { "Dimension", "dimen" }, { "Drawable", "drawable" },
            { "Id", "id" }, { "Integer", "integer" }, { "Layout", "layout" }, { "Menu", "menu" }, { "String", "string" },
            { "Style", "style" }, { "Xml", "xml" }, { "Raw", "raw" }, { "Mipmap", "mipmap" }, { "Plurals", "plurals" },
            { "Interpolator", "interpolator" }, { "Fraction", "fraction" }, { "Font", "font" }, { "Transition", "transition" },
        };

        static ResourceTable()
        {
            AppEnvironment.Changed += () =>
            {
                lock (sync)
                {
                    current = null;
                }
            };
        }

        public static ResourceTable Current
        {
            get
            {
                lock (sync)
                {
                    if (current == null)
                    {
                        current = new ResourceTable(AppEnvironment.ResourceType, AppEnvironment.ResourceRoot);
                    }
                    return current;
                }
            }
        }

        /// <summary>Forgets ids and values read so far (after Resource ids or files change).</summary>
        public static void Reset()
        {
            lock (sync)
            {
                current = null;
            }
        }

        ResourceTable(Type resourceType, string root)
        {
            this.resourceType = resourceType;
            AddDesigner(typeof(Android.Resource), "android:");
            if (resourceType != null)
            {
                AddDesigner(resourceType, string.Empty);
            }
            if (root != null && Directory.Exists(root))
            {
                LoadValues(root);
            }
        }

        void AddDesigner(Type designer, string prefix)
        {
            foreach (var nested in designer.GetNestedTypes(BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (nested.Name == "Styleable")
                {
                    styleableOwner[prefix] = nested;
                    continue;
                }
                string kind;
                if (!kinds.TryGetValue(nested.Name, out kind))
                {
                    kind = nested.Name.ToLowerInvariant();
                }
                foreach (var field in nested.GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    if (field.FieldType != typeof(int))
                    {
                        continue;
                    }
                    var id = (int)field.GetValue(null);
                    var name = prefix + field.Name;
                    if (!byId.ContainsKey(id) || prefix.Length == 0)
                    {
                        byId[id] = new KeyValuePair<string, string>(kind, name);
                    }
                    byName[kind + "/" + name] = id;
                    if (!byNameIgnoreCase.ContainsKey(kind + "/" + name))
                    {
                        byNameIgnoreCase[kind + "/" + name] = id;
                    }
                }
            }
        }

        // ---- ids and names

        public bool TryGetName(int id, out string kind, out string name)
        {
            KeyValuePair<string, string> entry;
            if (byId.TryGetValue(id, out entry))
            {
                kind = entry.Key;
                name = entry.Value;
                return true;
            }
            kind = name = null;
            return false;
        }

        public string NameOf(int id)
        {
            string kind, name;
            return TryGetName(id, out kind, out name) ? name : null;
        }

        public string KindOf(int id)
        {
            string kind, name;
            return TryGetName(id, out kind, out name) ? kind : null;
        }

        /// <summary>The id of kind/name (exact name first, then ignoring case); 0 when unknown.</summary>
        public int IdOf(string kind, string name)
        {
            if (name == null)
            {
                return 0;
            }
            var key = kind + "/" + name;
            int id;
            // After the exact key, a case-insensitive match is tried, so a lookup of
            // "string/App_Name" finds string/app_name, whereas Android's getIdentifier matches
            // resource names exactly.
            if (byName.TryGetValue(key, out id) || byNameIgnoreCase.TryGetValue(key, out id))
            {
                return id;
            }
            return 0;
        }

        /// <summary>Resolves "@+id/x", "@id/x", "@string/x", "@android:color/x"; 0 when unknown.</summary>
        public int IdOfReference(string reference)
        {
            string kind, name;
            if (!ParseReference(reference, out kind, out name))
            {
                return 0;
            }
            return IdOf(kind, name);
        }

        public static bool ParseReference(string reference, out string kind, out string name)
        {
            kind = name = null;
            if (string.IsNullOrEmpty(reference) || (reference[0] != '@' && reference[0] != '?'))
            {
                return false;
            }
            var body = reference.Substring(1).TrimStart('+');
            var android = false;
            if (body.StartsWith("android:", StringComparison.Ordinal))
            {
                android = true;
                body = body.Substring(8);
            }
            var slash = body.IndexOf('/');
            if (slash < 0)
            {
                kind = reference[0] == '?' ? "attr" : null;
                name = body;
            }
            else
            {
                kind = body.Substring(0, slash);
                name = body.Substring(slash + 1);
            }
            if (kind == null)
            {
                return false;
            }
            if (android)
            {
                name = "android:" + ToPascal(name);
            }
            return true;
        }

        /// <summary>"holo_blue_dark" -> "HoloBlueDark" (how Mono.Android names framework resources).</summary>
        public static string ToPascal(string name)
        {
            var text = new StringBuilder();
            foreach (var part in name.Split('_', '.'))
            {
                if (part.Length > 0)
                {
                    text.Append(char.ToUpperInvariant(part[0])).Append(part.Substring(1));
                }
            }
            return text.ToString();
        }

        /// <summary>A new id for "@+id/x" with no Resource.Id constant (stable within the run).</summary>
        public int NewId(string name)
        {
            lock (byName)
            {
                var existing = IdOf("id", name);
                if (existing != 0)
                {
                    return existing;
                }
                // An "@+id/" name with no designer constant gets an id made up at run time and
                // kept only in this table, while Android assigns every such id at build time.
                var id = 0x7f0f0000 + byId.Count;
                while (byId.ContainsKey(id))
                {
                    id++;
                }
                byId[id] = new KeyValuePair<string, string>("id", name);
                byName["id/" + name] = id;
                byNameIgnoreCase["id/" + name] = id;
                return id;
            }
        }

        internal void Warn(string what)
        {
            lock (warned)
            {
                if (!warned.Add(what))
                {
                    return;
                }
            }
            Android.Util.Log.Warn("Resources", what);
        }

        // ---- values/*.xml

        void LoadValues(string root)
        {
            foreach (var folder in MatchingFolders(root, "values"))
            {
                foreach (var file in Directory.GetFiles(folder, "*.xml").OrderBy(f => f, StringComparer.Ordinal))
                {
                    XDocument document;
                    try
                    {
                        document = XDocument.Load(file);
                    }
                    catch (Exception e)
                    {
                        // A file that fails to parse is logged once and skipped while the
                        // remaining files still load, where an Android build stops on a malformed
                        // values file.
                        Warn("Cannot read " + file + ": " + e.Message);
                        continue;
                    }
                    if (document.Root == null)
                    {
                        continue;
                    }
                    foreach (var element in document.Root.Elements())
                    {
                        var name = (string)element.Attribute("name");
                        if (name == null)
                        {
                            continue;
                        }
                        var kind = ValueKind(element);
                        if (kind == null)
                        {
                            continue;
                        }
                        values[kind + "/" + name] = element;
                        valuesIgnoreCase[kind + "/" + name] = element;
                    }
                }
            }
        }

        static string ValueKind(XElement element)
        {
            switch (element.Name.LocalName)
            {
                case "string": return "string";
                case "color": return "color";
                case "dimen": return "dimen";
                case "bool": return "bool";
                case "integer": return "integer";
                case "fraction": return "fraction";
                case "drawable": return "drawable";
                case "style": return "style";
                case "plurals": return "plurals";
                case "string-array":
                case "integer-array":
                case "array": return "array";
                case "item": return (string)element.Attribute("type");
                default: return null;
            }
        }

        /// <summary>Folders named kind or kind-qualifiers whose qualifiers the device matches, least specific first.</summary>
        internal static IEnumerable<string> MatchingFolders(string root, string kind)
        {
            if (root == null || !Directory.Exists(root))
            {
                yield break;
            }
            var candidates = new List<KeyValuePair<int, string>>();
            foreach (var folder in Directory.GetDirectories(root))
            {
                var name = System.IO.Path.GetFileName(folder);
                if (string.Equals(name, kind, StringComparison.OrdinalIgnoreCase))
                {
                    candidates.Add(new KeyValuePair<int, string>(0, folder));
                    continue;
                }
                if (!name.StartsWith(kind + "-", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                var qualifiers = name.Substring(kind.Length + 1).Split('-');
                if (qualifiers.All(QualifierMatches))
                {
                    // Android keeps one best folder, chosen by fixed qualifier precedence; here
                    // every matching folder is kept and ranked by summed weight, each non-density
                    // qualifier counting 100, so values-en-v21 (200) outranks values-land (100)
                    // whatever the qualifiers are.
                    candidates.Add(new KeyValuePair<int, string>(qualifiers.Sum(QualifierWeight), folder));
                }
            }
            foreach (var candidate in candidates.OrderBy(c => c.Key).ThenBy(c => c.Value, StringComparer.Ordinal))
            {
                yield return candidate.Value;
            }
        }

        static readonly string[] densities = { "ldpi", "mdpi", "tvdpi", "hdpi", "xhdpi", "xxhdpi", "xxxhdpi", "nodpi", "anydpi" };

        static bool QualifierMatches(string qualifier)
        {
            if (densities.Contains(qualifier, StringComparer.OrdinalIgnoreCase))
            {
                return true;
            }
            if (qualifier.Length > 1 && qualifier[0] == 'v' && qualifier.Skip(1).All(char.IsDigit))
            {
                return int.Parse(qualifier.Substring(1), CultureInfo.InvariantCulture) <= (int)Android.OS.Build.VERSION.SdkInt;
            }
            return AppEnvironment.ResourceQualifiers.Contains(qualifier);
        }

        static int QualifierWeight(string qualifier)
        {
            var density = Array.FindIndex(densities, d => string.Equals(d, qualifier, StringComparison.OrdinalIgnoreCase));
            if (density >= 0)
            {
                // Closer to the device's density (xxhdpi at 3x) ranks higher.
                var wanted = Android.Util.DisplayMetrics.DefaultDensity >= 3 ? 5 : Android.Util.DisplayMetrics.DefaultDensity >= 2 ? 4 : 3;
                return density > 6 ? 1 : 10 - Math.Abs(density - wanted);
            }
            return 100;
        }

        public XElement FindValue(string kind, string name)
        {
            XElement element;
            if (name == null)
            {
                return null;
            }
            if (values.TryGetValue(kind + "/" + name, out element) || valuesIgnoreCase.TryGetValue(kind + "/" + name, out element))
            {
                return element;
            }
            return null;
        }

        public XElement FindValue(int id, string expectedKind)
        {
            string kind, name;
            if (!TryGetName(id, out kind, out name))
            {
                return null;
            }
            return FindValue(expectedKind ?? kind, name) ?? (expectedKind != null && expectedKind != kind ? FindValue(kind, name) : null);
        }

        /// <summary>The text of a value, with references followed (depth-limited).</summary>
        public string ResolveText(string text, int depth = 0)
        {
            if (text == null || depth > 10)
            {
                return text;
            }
            if (text.StartsWith("@", StringComparison.Ordinal) && !text.StartsWith("@null", StringComparison.Ordinal))
            {
                string kind, name;
                if (ParseReference(text, out kind, out name))
                {
                    if (name.StartsWith("android:", StringComparison.Ordinal))
                    {
                        var framework = FrameworkValue(kind, name.Substring(8));
                        // A framework reference resolves only for colors listed in
                        // Android.Resource.Color.Values; any other comes back as the unchanged
                        // reference text, while Android resolves every framework resource.
                        return framework ?? text;
                    }
                    var element = FindValue(kind, name);
                    if (element != null)
                    {
                        return ResolveText(ElementText(element), depth + 1);
                    }
                }
            }
            return text;
        }

        static string FrameworkValue(string kind, string name)
        {
            if (kind == "color")
            {
                int argb;
                if (Android.Resource.Color.Values.TryGetValue(name, out argb))
                {
                    return "#" + argb.ToString("X8", CultureInfo.InvariantCulture);
                }
            }
            return null;
        }

        /// <summary>Element text as Android reads it: surrounding quotes dropped, \n \t \' \" \@ unescaped.</summary>
        public static string ElementText(XElement element)
        {
            // Child elements such as b or i are flattened to their plain text, so styling is lost,
            // whereas Android's getText keeps it as spans.
            var raw = element.HasElements ? string.Concat(element.Nodes().Select(n => n is XText t ? t.Value : n is XElement e ? e.Value : string.Empty)) : element.Value;
            return Unescape(raw);
        }

        public static string Unescape(string raw)
        {
            if (raw == null)
            {
                return null;
            }
            var text = new StringBuilder();
            var quoted = false;
            var trimmed = raw;
            for (int i = 0; i < trimmed.Length; i++)
            {
                var c = trimmed[i];
                if (c == '\\' && i + 1 < trimmed.Length)
                {
                    var n = trimmed[++i];
                    switch (n)
                    {
                        case 'n': text.Append('\n'); break;
                        case 't': text.Append('\t'); break;
                        case 'u':
                            if (i + 4 < trimmed.Length && int.TryParse(trimmed.Substring(i + 1, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var code))
                            {
                                text.Append((char)code);
                                i += 4;
                            }
                            break;
                        default: text.Append(n); break;
                    }
                    continue;
                }
                if (c == '"')
                {
                    quoted = !quoted;
                    continue;
                }
                if (!quoted && char.IsWhiteSpace(c))
                {
                    if (text.Length > 0 && text[text.Length - 1] != ' ')
                    {
                        text.Append(' ');
                    }
                    continue;
                }
                text.Append(c);
            }
            return text.ToString().Trim();
        }

        // ---- files

        /// <summary>The file for a layout/drawable/anim/menu/xml/raw resource id, or null.</summary>
        public string FindFile(int id)
        {
            string kind, name;
            if (!TryGetName(id, out kind, out name))
            {
                return null;
            }
            return FindFile(kind, name);
        }

        public string FindFile(string kind, string name)
        {
            var root = AppEnvironment.ResourceRoot;
            if (root == null || name == null)
            {
                return null;
            }
            string found = null;
            foreach (var folder in MatchingFolders(root, kind))
            {
                foreach (var file in Directory.GetFiles(folder))
                {
                    var fileName = System.IO.Path.GetFileName(file);
                    var dot = fileName.IndexOf('.');
                    var bare = dot < 0 ? fileName : fileName.Substring(0, dot);
                    if (string.Equals(bare, name, StringComparison.Ordinal))
                    {
                        found = file;
                        break;
                    }
                    // A file whose name differs only in case is taken when no exact match has been
                    // found yet, which Android's exact, lowercase file resource names never need.
                    if (found == null && string.Equals(bare, name, StringComparison.OrdinalIgnoreCase))
                    {
                        found = file;
                    }
                }
            }
            return found;
        }

        public string FindDrawableFile(int id)
        {
            string kind, name;
            if (!TryGetName(id, out kind, out name))
            {
                return null;
            }
            return FindFile(kind, name) ?? (kind == "drawable" ? FindFile("mipmap", name) : null);
        }

        // ---- styleables

        /// <summary>The attribute names (android ones as "android:x") of a Resource.Styleable array, by index.</summary>
        public string[] StyleableAttributes(int[] styleable)
        {
            if (styleable == null)
            {
                return new string[0];
            }
            foreach (var owner in styleableOwner.Values)
            {
                foreach (var field in owner.GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    if (field.FieldType != typeof(int[]) || !ReferenceEquals(field.GetValue(null), styleable))
                    {
                        continue;
                    }
                    var names = new string[styleable.Length];
                    var prefix = field.Name + "_";
                    foreach (var index in owner.GetFields(BindingFlags.Public | BindingFlags.Static))
                    {
                        if (index.FieldType != typeof(int) || !index.Name.StartsWith(prefix, StringComparison.Ordinal))
                        {
                            continue;
                        }
                        var position = (int)index.GetValue(null);
                        var attribute = index.Name.Substring(prefix.Length);
                        if (attribute.StartsWith("android_", StringComparison.Ordinal))
                        {
                            attribute = "android:" + attribute.Substring(8);
                        }
                        if (position >= 0 && position < names.Length && (names[position] == null || !attribute.Contains("_")))
                        {
                            names[position] = attribute;
                        }
                    }
                    return names;
                }
            }
            // Not a Resource.Styleable array: name each attribute id through Resource.Attribute.
            return styleable.Select(id =>
            {
                var name = NameOf(id);
                if (name != null && name.StartsWith("android:", StringComparison.Ordinal))
                {
                    var bare = name.Substring(8);
                    return "android:" + char.ToLowerInvariant(bare[0]) + bare.Substring(1);
                }
                return name;
            }).ToArray();
        }
    }
}
