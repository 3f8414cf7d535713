// Stand-in for Mono.Android (Android.Content.Intent, Android.Net.Uri): no Android device or Java VM here.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
    /// <summary>
    /// Imitates Android's Intent and Uri so that code can build intents, attach extras and parse
    /// URIs without a device. Intent keeps its fields as plain properties and puts its extras in a
    /// Bundle that is created on first use. Uri.Parse splits a string once into scheme, authority,
    /// path, query and fragment.
    /// </summary>
    [Flags]
    public enum ActivityFlags
    {
        NoHistory = 1073741824,
        SingleTop = 536870912,
        NewTask = 268435456,
        MultipleTask = 134217728,
        ClearTop = 67108864,
        ForwardResult = 33554432,
        PreviousIsTop = 16777216,
        ExcludeFromRecents = 8388608,
        BroughtToFront = 4194304,
        ResetTaskIfNeeded = 2097152,
        LaunchedFromHistory = 1048576,
        ClearWhenTaskReset = 524288,
        NoUserAction = 262144,
        ReorderToFront = 131072,
        NoAnimation = 65536,
        ClearTask = 32768,
        TaskOnHome = 16384,
    }

    /// <summary>A request to start a component: action, data, MIME type, target type, flags and extras.</summary>
    [Register("android/content/Intent", DoNotGenerateAcw = true)]
    public class Intent : Java.Lang.Object, IParcelable
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionSendto = "android.intent.action.SENDTO";
        public const string ActionSendMultiple = "android.intent.action.SEND_MULTIPLE";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionCall = "android.intent.action.CALL";
        public const string ActionEdit = "android.intent.action.EDIT";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ActionWebSearch = "android.intent.action.WEB_SEARCH";
        public const string ActionBootCompleted = "android.intent.action.BOOT_COMPLETED";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string CategoryLauncher = "android.intent.category.LAUNCHER";
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
        public const string CategoryHome = "android.intent.category.HOME";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraCc = "android.intent.extra.CC";
        public const string ExtraBcc = "android.intent.extra.BCC";
        public const string ExtraStream = "android.intent.extra.STREAM";
        public const string ExtraTitle = "android.intent.extra.TITLE";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraHtmlText = "android.intent.extra.HTML_TEXT";

        Bundle extras;
        readonly List<string> categories = new List<string>();

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public Intent(Context packageContext, Type type)
        {
            SetClass(packageContext, type);
        }

        public Intent(string action, Android.Net.Uri uri, Context packageContext, Type type)
            : this(packageContext, type)
        {
            Action = action;
            Data = uri;
        }

        public Intent(Intent o)
        {
            // A null source leaves an empty intent here, whereas the Android copy constructor
            // dereferences it and throws NullPointerException.
            if (o != null)
            {
                Action = o.Action;
                Data = o.Data;
                Type = o.Type;
                Component = o.Component;
                Flags = o.Flags;
                Package = o.Package;
                categories.AddRange(o.categories);
                if (o.extras != null)
                {
                    extras = new Bundle(o.extras);
                }
            }
        }

        public Intent(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string Type { get; set; }
        public ComponentName Component { get; set; }
        public ActivityFlags Flags { get; set; }
        public string Package { get; set; }

        public ICollection<string> Categories
        {
            get { return categories.Count == 0 ? null : categories.ToList(); }
        }

        /// <summary>The activity/service type to start when the intent names one.</summary>
        public Type ComponentType
        {
            get { return Component == null ? null : Component.Type; }
        }

        public string DataString
        {
            get { return Data == null ? null : Data.ToString(); }
        }

        public string Scheme
        {
            get { return Data == null ? null : Data.Scheme; }
        }

        /// <summary>A copy of the extras, or null when there are none.</summary>
        public Bundle Extras
        {
            get { return extras == null ? null : new Bundle(extras); }
        }

        Bundle Bag
        {
            get { return extras ?? (extras = new Bundle()); }
        }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent SetData(Android.Net.Uri data)
        {
            Data = data;
            Type = null;
            return this;
        }

        public Intent SetType(string type)
        {
            Type = type;
            Data = null;
            return this;
        }

        public Intent SetDataAndType(Android.Net.Uri data, string type)
        {
            Data = data;
            Type = type;
            return this;
        }

        public Intent SetPackage(string packageName)
        {
            Package = packageName;
            return this;
        }

        public Intent SetClass(Context packageContext, Type type)
        {
            Component = new ComponentName(packageContext, type);
            return this;
        }

        public Intent SetClassName(Context packageContext, string className)
        {
            Component = new ComponentName(packageContext, className);
            return this;
        }

        public Intent SetClassName(string packageName, string className)
        {
            Component = new ComponentName(packageName, className);
            return this;
        }

        public Intent SetComponent(ComponentName component)
        {
            Component = component;
            return this;
        }

        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent AddCategory(string category)
        {
            if (category != null && !categories.Contains(category))
            {
                categories.Add(category);
            }
            return this;
        }

        public bool HasCategory(string category)
        {
            return categories.Contains(category);
        }

        public bool HasExtra(string name)
        {
            return extras != null && extras.ContainsKey(name);
        }

        public Intent PutExtra(string name, string value) { Bag.Put(name, value); return this; }
        public Intent PutExtra(string name, bool value) { Bag.Put(name, value); return this; }
        public Intent PutExtra(string name, int value) { Bag.Put(name, value); return this; }
        public Intent PutExtra(string name, long value) { Bag.Put(name, value); return this; }
        public Intent PutExtra(string name, float value) { Bag.Put(name, value); return this; }
        public Intent PutExtra(string name, double value) { Bag.Put(name, value); return this; }
        public Intent PutExtra(string name, string[] value) { Bag.Put(name, value); return this; }
        public Intent PutExtra(string name, int[] value) { Bag.Put(name, value); return this; }
        public Intent PutExtra(string name, Bundle value) { Bag.Put(name, value); return this; }
        public Intent PutExtra(string name, IParcelable value) { Bag.Put(name, value); return this; }
        public Intent PutExtra(string name, Java.IO.ISerializable value) { Bag.Put(name, value); return this; }
        /// <summary>
        /// Stores the text as a plain string, so any styling on the CharSequence is lost, unlike
        /// Android, which keeps the CharSequence itself.
        /// </summary>
        public Intent PutExtra(string name, Java.Lang.ICharSequence value) { Bag.Put(name, value == null ? null : value.ToString()); return this; }

        public Intent PutExtras(Bundle values)
        {
            if (values != null)
            {
                Bag.PutAll(values);
            }
            return this;
        }

        public Intent PutExtras(Intent src)
        {
            if (src != null && src.extras != null)
            {
                Bag.PutAll(src.extras);
            }
            return this;
        }

        public Intent PutStringArrayListExtra(string name, IList<string> value) { Bag.Put(name, value); return this; }

        public void RemoveExtra(string name)
        {
            if (extras != null)
            {
                // Android drops the whole extras bundle once it becomes empty, so Extras returns
                // null there; here an empty bundle remains and ToString still reports "(has
                // extras)".
                extras.Remove(name);
            }
        }

        public string GetStringExtra(string name) { return extras == null ? null : extras.GetString(name); }
        public bool GetBooleanExtra(string name, bool defaultValue) { return extras == null ? defaultValue : extras.GetBoolean(name, defaultValue); }
        public int GetIntExtra(string name, int defaultValue) { return extras == null ? defaultValue : extras.GetInt(name, defaultValue); }
        public long GetLongExtra(string name, long defaultValue) { return extras == null ? defaultValue : extras.GetLong(name, defaultValue); }
        public double GetDoubleExtra(string name, double defaultValue) { return extras != null && extras.ContainsKey(name) ? extras.GetDouble(name) : defaultValue; }
        public float GetFloatExtra(string name, float defaultValue) { return extras != null && extras.ContainsKey(name) ? extras.GetFloat(name) : defaultValue; }
        public string[] GetStringArrayExtra(string name) { return extras == null ? null : extras.GetStringArray(name); }
        public IList<string> GetStringArrayListExtra(string name) { return extras == null ? null : extras.GetStringArrayList(name); }
        public Bundle GetBundleExtra(string name) { return extras == null ? null : extras.GetBundle(name); }
        public Java.Lang.Object GetParcelableExtra(string name) { return extras == null ? null : extras.GetParcelable(name); }
        public Java.IO.ISerializable GetSerializableExtra(string name) { return extras == null ? null : extras.GetSerializable(name); }
        public Java.Lang.ICharSequence GetCharSequenceExtra(string name) { return extras == null ? null : extras.GetCharSequence(name); }

        public static Intent CreateChooser(Intent target, string title)
        {
            var chooser = new Intent(ActionChooser);
            chooser.PutExtra(ExtraIntent, target);
            chooser.PutExtra(ExtraTitle, title);
            return chooser;
        }

        public static Intent CreateChooser(Intent target, Java.Lang.ICharSequence title)
        {
            return CreateChooser(target, title == null ? null : title.ToString());
        }

        public Intent CloneFilter()
        {
            // Copies flags and extras as well, unlike Android's cloneFilter, which keeps only the
            // fields used for intent matching: action, data, type, package, component and
            // categories.
            return new Intent(this);
        }

        public override string ToString()
        {
            var parts = new List<string>();
            if (Action != null)
            {
                parts.Add("act=" + Action);
            }
            if (Data != null)
            {
                parts.Add("dat=" + Data);
            }
            if (Type != null)
            {
                parts.Add("typ=" + Type);
            }
            if (Flags != 0)
            {
                parts.Add("flg=0x" + ((int)Flags).ToString("x"));
            }
            if (Component != null)
            {
                parts.Add("cmp=" + Component.FlattenToString());
            }
            if (extras != null)
            {
                parts.Add("(has extras)");
            }
            return "Intent { " + string.Join(" ", parts) + " }";
        }
    }
}

namespace Android.Net
{
    /// <summary>An immutable URI reference (scheme:scheme-specific-part#fragment), parsed like android.net.Uri.</summary>
    [Register("android/net/Uri", DoNotGenerateAcw = true)]
    public abstract class Uri : Java.Lang.Object, IParcelable
    {
        public static readonly Uri Empty = new StringUri(string.Empty);

        protected Uri()
        {
        }

        protected Uri(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public static Uri Parse(string uriString)
        {
            if (uriString == null)
            {
                throw new Java.Lang.NullPointerException("uriString");
            }
            return new StringUri(uriString);
        }

        public static Uri FromFile(Java.IO.File file)
        {
            // Appends the absolute path unencoded, so a space stays a space where Android would
            // write %20. A null file gives NullReferenceException here instead of Android's
            // NullPointerException.
            return new StringUri("file://" + file.AbsolutePath);
        }

        public static Uri WithAppendedPath(Uri baseUri, string pathSegment)
        {
            // Encodes the segment, so "a/b" becomes "a%2Fb", whereas Android appends it as already
            // encoded. The segment also goes at the end of the whole string, after any query or
            // fragment, rather than onto the path.
            var text = baseUri.ToString().TrimEnd('/') + "/" + Encode(pathSegment);
            return new StringUri(text);
        }

        public static string Encode(string s)
        {
            return s == null ? null : System.Uri.EscapeDataString(s);
        }

        public static string Decode(string s)
        {
            // Turns '+' into a space before unescaping, unlike Android's Uri.decode, which leaves
            // '+' alone. Every decoded getter here calls this, so "/a+b" gives Path "/a b" where
            // Android gives "/a+b".
            return s == null ? null : System.Uri.UnescapeDataString(s.Replace('+', ' '));
        }

        public abstract string Scheme { get; }
        public abstract string SchemeSpecificPart { get; }
        public abstract string Authority { get; }
        public abstract string Host { get; }
        public abstract int Port { get; }
        public abstract string Path { get; }
        public abstract string EncodedPath { get; }
        public abstract string Query { get; }
        public abstract string EncodedQuery { get; }
        public abstract string Fragment { get; }
        public abstract IList<string> PathSegments { get; }

        public string LastPathSegment
        {
            get
            {
                var segments = PathSegments;
                return segments.Count == 0 ? null : segments[segments.Count - 1];
            }
        }

        public bool IsAbsolute
        {
            get { return Scheme != null; }
        }

        public bool IsRelative
        {
            get { return Scheme == null; }
        }

        public bool IsHierarchical
        {
            get { return SchemeSpecificPart != null && (Scheme == null || SchemeSpecificPart.StartsWith("/", StringComparison.Ordinal)); }
        }

        /// <summary>The first value of the query parameter, decoded; null when absent.</summary>
        public string GetQueryParameter(string key)
        {
            var values = GetQueryParameters(key);
            return values.Count == 0 ? null : values[0];
        }

        public IList<string> GetQueryParameters(string key)
        {
            var result = new List<string>();
            var query = EncodedQuery;
            // A null key yields an empty list, and an opaque URI such as "mailto:x?subject=y"
            // still yields its query values. Android throws NullPointerException and
            // UnsupportedOperationException in those cases.
            if (query == null || key == null)
            {
                return result;
            }
            foreach (var pair in query.Split('&'))
            {
                var eq = pair.IndexOf('=');
                var name = Decode(eq < 0 ? pair : pair.Substring(0, eq));
                if (name == key)
                {
                    result.Add(eq < 0 ? string.Empty : Decode(pair.Substring(eq + 1)));
                }
            }
            return result;
        }

        public ICollection<string> QueryParameterNames
        {
            get
            {
                var query = EncodedQuery;
                if (query == null)
                {
                    return new List<string>();
                }
                return query.Split('&').Where(p => p.Length > 0).Select(p => Decode(p.Split('=')[0])).Distinct().ToList();
            }
        }

        public override bool Equals(Java.Lang.Object obj)
        {
            return obj is Uri other && other.ToString() == ToString();
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        sealed class StringUri : Uri
        {
            readonly string text;
            readonly string scheme;
            readonly string ssp;
            readonly string fragment;
            readonly string authority;
            readonly string path;
            readonly string query;

            public StringUri(string text)
            {
                this.text = text;
                var hash = text.IndexOf('#');
                fragment = hash < 0 ? null : text.Substring(hash + 1);
                var rest = hash < 0 ? text : text.Substring(0, hash);
                var colon = rest.IndexOf(':');
                var slash = rest.IndexOf('/');
                var questionMark = rest.IndexOf('?');
                if (colon > 0 && (slash < 0 || colon < slash) && (questionMark < 0 || colon < questionMark))
                {
                    scheme = rest.Substring(0, colon);
                    ssp = rest.Substring(colon + 1);
                }
                else
                {
                    ssp = rest;
                }
                var hierarchical = ssp;
                var q = hierarchical.IndexOf('?');
                if (q >= 0)
                {
                    query = hierarchical.Substring(q + 1);
                    hierarchical = hierarchical.Substring(0, q);
                }
                if (hierarchical.StartsWith("//", StringComparison.Ordinal))
                {
                    var end = hierarchical.IndexOf('/', 2);
                    authority = end < 0 ? hierarchical.Substring(2) : hierarchical.Substring(2, end - 2);
                    path = end < 0 ? string.Empty : hierarchical.Substring(end);
                }
                else if (scheme == null || hierarchical.StartsWith("/", StringComparison.Ordinal))
                {
                    path = hierarchical;
                }
            }

            public override string Scheme { get { return scheme; } }
            public override string SchemeSpecificPart { get { return Decode(ssp); } }
            public override string Authority { get { return Decode(authority); } }

            public override string Host
            {
                get
                {
                    if (authority == null)
                    {
                        return null;
                    }
                    var host = authority;
                    var at = host.LastIndexOf('@');
                    if (at >= 0)
                    {
                        host = host.Substring(at + 1);
                    }
                    var colon = host.LastIndexOf(':');
                    if (colon >= 0 && !host.EndsWith("]", StringComparison.Ordinal))
                    {
                        host = host.Substring(0, colon);
                    }
                    return Decode(host);
                }
            }

            public override int Port
            {
                get
                {
                    if (authority == null)
                    {
                        return -1;
                    }
                    var colon = authority.LastIndexOf(':');
                    int port;
                    return colon >= 0 && int.TryParse(authority.Substring(colon + 1), out port) ? port : -1;
                }
            }

            public override string Path { get { return Decode(path); } }
            public override string EncodedPath { get { return path; } }
            public override string Query { get { return Decode(query); } }
            public override string EncodedQuery { get { return query; } }
            public override string Fragment { get { return Decode(fragment); } }

            public override IList<string> PathSegments
            {
                get
                {
                    return path == null ? new List<string>() : path.Split('/').Where(s => s.Length > 0).Select(Decode).ToList();
                }
            }

            public override string ToString()
            {
                return text;
            }
        }
    }
}

namespace Java.Lang
{
    [Register("java/lang/NullPointerException", DoNotGenerateAcw = true)]
    public class NullPointerException : RuntimeException
    {
        public NullPointerException()
        {
        }

        public NullPointerException(string message)
            : base(message)
        {
        }
    }
}
