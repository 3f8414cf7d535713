// Stand-in for Mono.Android (Android.Views.LayoutInflater): no Android device or Java VM here.
// Builds views from the app's layout XML files.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    /// <summary>
    /// Inflates layout/NAME.axml|xml (NAME = the Resource.Layout constant's name, any case):
    /// Android views by short name, other views by full type name (any case) through their
    /// (Context, IAttributeSet) constructor. Each element's view is offered first to the
    /// activity's OnCreateView / this inflater's factories; after creation the static
    /// ViewCreated event sees (view, attributes) so a binding layer can read e.g. local:MvxBind.
    /// </summary>
    [Register("android/view/LayoutInflater", DoNotGenerateAcw = true)]
    public class LayoutInflater : Java.Lang.Object
    {
        [Register("android/view/LayoutInflater$Factory", DoNotGenerateAcw = true)]
        public interface IFactory : IJavaObject
        {
            View OnCreateView(string name, Context context, IAttributeSet attrs);
        }

        [Register("android/view/LayoutInflater$Factory2", DoNotGenerateAcw = true)]
        public interface IFactory2 : IFactory
        {
            View OnCreateView(View parent, string name, Context context, IAttributeSet attrs);
        }

        /// <summary>Raised for every view the inflater creates, with the element's attributes (before its children are added).</summary>
        public static event Action<View, IAttributeSet> ViewCreated;

        static readonly ConcurrentDictionary<string, Type> typeCache = new ConcurrentDictionary<string, Type>(StringComparer.Ordinal);
        static readonly string[] androidNamespaces = { "Android.Widget.", "Android.Views.", "Android.Webkit.", "Android.App." };

        readonly Context context;

        public LayoutInflater(Context context)
        {
            this.context = context;
        }

        protected LayoutInflater(LayoutInflater original, Context newContext)
        {
            context = newContext;
            if (original != null)
            {
                Factory = original.Factory;
                Factory2 = original.Factory2;
            }
        }

        protected LayoutInflater(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public static LayoutInflater From(Context context)
        {
            // A fresh inflater is built on every call, so factories set on one are not seen
            // through another; Android returns the context's own inflater service, the same object
            // each time for a given context.
            return new LayoutInflater(context);
        }

        public static LayoutInflater FromContext(Context context)
        {
            return From(context);
        }

        public virtual Context Context
        {
            get { return context; }
        }

        public IFactory Factory { get; set; }
        public IFactory2 Factory2 { get; set; }

        public void SetFactory(IFactory factory)
        {
            // Replaces any factory already set, where Android throws IllegalStateException on a
            // second set.
            Factory = factory;
        }

        public void SetFactory2(IFactory2 factory)
        {
            // This also overwrites silently where Android throws. Factory is pointed at the same
            // object, so CreateViewFromElement can ask that object twice for one element.
            Factory2 = factory;
            Factory = factory;
        }

        public virtual LayoutInflater CloneInContext(Context newContext)
        {
            return new LayoutInflater(this, newContext);
        }

        public View Inflate(int resource, ViewGroup root)
        {
            return Inflate(resource, root, root != null);
        }

        public virtual View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var framework = FrameworkLayout(resource);
            if (framework != null)
            {
                return Attach(framework, root, attachToRoot, null);
            }
            var table = ResourceTable.Current;
            var path = table.FindFile(resource);
            if (path == null)
            {
                // A layout id with no file is reported as InflateException; on Android an unknown
                // layout id makes Resources throw Resources.NotFoundException instead.
                var name = table.NameOf(resource);
                throw new InflateException(string.Format(CultureInfo.InvariantCulture, "Layout resource #0x{0:x} ({1}) has no file under {2}", resource, name ?? "unknown id", AppEnvironment.ResourceRoot ?? "(no resource root set)"));
            }
            XDocument document;
            try
            {
                document = XDocument.Load(path, LoadOptions.SetLineInfo);
            }
            catch (XmlException e)
            {
                throw new InflateException("Cannot read layout " + path + ": " + e.Message);
            }
            return Inflate(document.Root, root, attachToRoot, path);
        }

        /// <summary>Inflates a parsed layout element (the file path is only for messages).</summary>
        public View Inflate(XElement element, ViewGroup root, bool attachToRoot, string sourcePath)
        {
            if (element.Name.LocalName == "merge")
            {
                if (root == null || !attachToRoot)
                {
                    throw new InflateException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                }
                InflateChildren(element, root, sourcePath);
                return root;
            }
            var attrs = new XmlAttributeSet(element, sourcePath);
            var view = CreateViewFromElement(root, element, attrs);
            ViewGroup.LayoutParams lp = null;
            if (root != null)
            {
                lp = root.GenerateLayoutParams(attrs);
                if (!attachToRoot)
                {
                    view.SetLayoutParametersQuietly(lp);
                }
            }
            else if (HasAttribute(attrs, "layout_width") || HasAttribute(attrs, "layout_height"))
            {
                view.SetLayoutParametersQuietly(new ViewGroup.LayoutParams(context, attrs));
            }
            OnViewCreated(view, attrs);
            if (view is ViewGroup group)
            {
                InflateChildren(element, group, sourcePath);
            }
            view.FinishInflate();
            return Attach(view, root, attachToRoot, lp);
        }

        static View Attach(View view, ViewGroup root, bool attachToRoot, ViewGroup.LayoutParams lp)
        {
            if (root != null && attachToRoot)
            {
                if (lp != null)
                {
                    root.AddView(view, lp);
                }
                else
                {
                    root.AddView(view);
                }
                return root;
            }
            return view;
        }

        static bool HasAttribute(IAttributeSet attrs, string name)
        {
            return attrs != null && attrs.GetAttributeValue(ResourceTable.AndroidNamespace, name) != null;
        }

        void InflateChildren(XElement parentElement, ViewGroup parent, string sourcePath)
        {
            foreach (var child in parentElement.Elements())
            {
                var name = child.Name.LocalName;
                // requestFocus and tag elements are skipped here, whereas Android uses them to
                // request focus for the parent and to set a keyed tag on it.
                if (name == "requestFocus" || name == "tag")
                {
                    continue;
                }
                if (name == "include")
                {
                    InflateInclude(child, parent, sourcePath);
                    continue;
                }
                if (name == "merge")
                {
                    throw new InflateException("<merge /> must be the root element");
                }
                var attrs = new XmlAttributeSet(child, sourcePath);
                View view;
                if (name == "fragment")
                {
                    view = Fragment.InflateFragment(context, attrs, parent);
                    if (view == null)
                    {
                        continue;
                    }
                }
                else
                {
                    view = CreateViewFromElement(parent, child, attrs);
                }
                var lp = parent.GenerateLayoutParams(attrs);
                view.SetLayoutParametersQuietly(lp);
                OnViewCreated(view, attrs);
                if (view is ViewGroup group && name != "fragment")
                {
                    InflateChildren(child, group, sourcePath);
                }
                view.FinishInflate();
                parent.AddView(view, lp);
            }
        }

        void InflateInclude(XElement include, ViewGroup parent, string sourcePath)
        {
            var layout = (string)include.Attribute("layout");
            var layoutId = layout == null ? 0 : ResourceTable.Current.IdOfReference(layout);
            if (layoutId == 0)
            {
                throw new InflateException("You must specify a valid layout reference in <include> (" + layout + ") in " + sourcePath);
            }
            var path = ResourceTable.Current.FindFile(layoutId);
            if (path == null)
            {
                throw new InflateException("No file for included layout " + layout);
            }
            var element = XDocument.Load(path, LoadOptions.SetLineInfo).Root;
            if (element.Name.LocalName == "merge")
            {
                InflateChildren(element, parent, path);
                return;
            }
            var attrs = new XmlAttributeSet(element, path);
            var includeAttrs = new XmlAttributeSet(include, sourcePath);
            var view = CreateViewFromElement(parent, element, attrs);
            ViewGroup.LayoutParams lp;
            try
            {
                lp = parent.GenerateLayoutParams(HasAttribute(includeAttrs, "layout_width") ? (IAttributeSet)includeAttrs : attrs);
            }
            catch (Exception)
            {
                lp = parent.GenerateLayoutParams(attrs);
            }
            var includeId = (string)include.Attribute(XName.Get("id", ResourceTable.AndroidNamespace));
            if (includeId != null)
            {
                view.Id = ResolveId(includeId);
            }
            var includeVisibility = (string)include.Attribute(XName.Get("visibility", ResourceTable.AndroidNamespace));
            if (includeVisibility != null)
            {
                view.Visibility = ParseVisibility(includeVisibility);
            }
            view.SetLayoutParametersQuietly(lp);
            OnViewCreated(view, attrs);
            if (view is ViewGroup group)
            {
                InflateChildren(element, group, path);
            }
            view.FinishInflate();
            parent.AddView(view, lp);
        }

        static void OnViewCreated(View view, IAttributeSet attrs)
        {
            var handler = ViewCreated;
            if (handler != null)
            {
                handler(view, attrs);
            }
        }

        View CreateViewFromElement(ViewGroup parent, XElement element, IAttributeSet attrs)
        {
            var name = element.Name.LocalName;
            if (name == "view")
            {
                name = (string)element.Attribute("class") ?? name;
            }
            View view = null;
            var activity = FindActivity(context);
            if (Factory2 != null)
            {
                view = Factory2.OnCreateView(parent, name, context, attrs);
            }
            // Factory is asked whenever Factory2 returned null, and the activity after both;
            // Android asks Factory only when no Factory2 is set.
            if (view == null && Factory != null)
            {
                view = Factory.OnCreateView(name, context, attrs);
            }
            if (view == null && activity != null)
            {
                view = activity.OnCreateView(parent, name, context, attrs);
            }
            if (view == null)
            {
                view = name.Contains(".") ? CreateView(name, null, attrs) : OnCreateView(name, attrs);
            }
            var id = attrs.GetAttributeValue(ResourceTable.AndroidNamespace, "id");
            if (id != null)
            {
                view.Id = ResolveId(id);
            }
            return view;
        }

        static Activity FindActivity(Context context)
        {
            while (context != null)
            {
                if (context is Activity activity)
                {
                    return activity;
                }
                var wrapper = context as ContextWrapper;
                context = wrapper == null ? null : wrapper.BaseContext;
            }
            return null;
        }

        protected virtual View OnCreateView(string name, IAttributeSet attrs)
        {
            foreach (var prefix in androidNamespaces)
            {
                var type = typeof(LayoutInflater).Assembly.GetType(prefix + name);
                if (type != null && typeof(View).IsAssignableFrom(type))
                {
                    return Construct(type, context, attrs);
                }
            }
            return CreateView(name, null, attrs);
        }

        public View CreateView(string name, string prefix, IAttributeSet attrs)
        {
            var type = FindType((prefix ?? string.Empty) + name);
            if (type == null || !typeof(View).IsAssignableFrom(type))
            {
                throw new InflateException("Binary XML file: Error inflating class " + name + " (no such view type)" + (attrs == null ? string.Empty : " at " + attrs.PositionDescription));
            }
            return Construct(type, context, attrs);
        }

        /// <summary>Short prefixes layouts may use for namespaces, e.g. "Mvx" -> "Cirrious.MvvmCross.Binding.Droid.Views" (set by a binding layer).</summary>
        public static readonly ConcurrentDictionary<string, string> NamespaceAbbreviations = new ConcurrentDictionary<string, string>(StringComparer.Ordinal);

        /// <summary>
        /// A view type by name: its [Register] Java name (e.g. "evtevel.droid.controls.BorderedTextView"),
        /// its full managed name (exact, then ignoring case), an abbreviated namespace, or an Android short name.
        /// </summary>
        public static Type FindType(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            Type found;
            if (typeCache.TryGetValue(name, out found))
            {
                return found;
            }
            found = Search(name);
            if (found == null && LoadReferencedAssemblies())
            {
                found = Search(name);
            }
            if (found != null)
            {
                typeCache[name] = found;
            }
            return found;
        }

        static bool referencesLoaded;

        /// <summary>Loads every assembly the loaded ones reference (views may live in one no code has touched yet).</summary>
        static bool LoadReferencedAssemblies()
        {
            if (referencesLoaded)
            {
                return false;
            }
            referencesLoaded = true;
            var seen = new HashSet<string>(AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetName().Name));
            var work = new Queue<Assembly>(AppDomain.CurrentDomain.GetAssemblies());
            while (work.Count > 0)
            {
                Assembly assembly = work.Dequeue();
                AssemblyName[] references;
                try
                {
                    references = assembly.GetReferencedAssemblies();
                }
                catch (Exception)
                {
                    continue;
                }
                foreach (var reference in references)
                {
                    if (!seen.Add(reference.Name))
                    {
                        continue;
                    }
                    try
                    {
                        work.Enqueue(Assembly.Load(reference));
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return true;
        }

        static Type Search(string key)
        {
            var managed = key.Replace('$', '+');
            var dot = managed.IndexOf('.');
            string expanded;
            if (dot > 0 && NamespaceAbbreviations.TryGetValue(managed.Substring(0, dot), out expanded))
            {
                managed = expanded + managed.Substring(dot);
            }
            var assemblies = AppDomain.CurrentDomain.GetAssemblies();
            foreach (var assembly in assemblies)
            {
                var exact = assembly.GetType(managed, false, false);
                if (exact != null)
                {
                    return exact;
                }
            }
            if (!managed.Contains("."))
            {
                foreach (var prefix in androidNamespaces)
                {
                    var type = typeof(LayoutInflater).Assembly.GetType(prefix + managed, false, true);
                    if (type != null)
                    {
                        return type;
                    }
                }
            }
            var javaName = key.Replace('/', '.').Replace('$', '.');
            Type loose = null;
            foreach (var assembly in assemblies)
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types.Where(t => t != null).ToArray();
                }
                foreach (var type in types)
                {
                    var registered = RegisteredName(type);
                    if (registered != null && string.Equals(registered.Replace('/', '.').Replace('$', '.'), javaName, StringComparison.Ordinal))
                    {
                        return type;
                    }
                    if (loose == null && type.FullName != null && string.Equals(type.FullName.Replace('+', '.'), managed.Replace('+', '.'), StringComparison.OrdinalIgnoreCase))
                    {
                        loose = type;
                    }
                }
            }
            return loose;
        }

        static string RegisteredName(Type type)
        {
            try
            {
                var register = type.GetCustomAttribute<RegisterAttribute>(false);
                return register == null ? null : register.Name;
            }
            catch (Exception)
            {
                return null;
            }
        }

        static View Construct(Type type, Context context, IAttributeSet attrs)
        {
            try
            {
                // Android's createView accepts only the (Context, IAttributeSet) constructor. This
                // stub also takes a (Context, IAttributeSet, int) constructor with style 0, or a
                // (Context) constructor, after which ApplyViewAttributes copies the common
                // attributes onto the view.
                var withAttrs = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(Context), typeof(IAttributeSet) }, null);
                if (withAttrs != null)
                {
                    return (View)withAttrs.Invoke(new object[] { context, attrs });
                }
                var withStyle = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(Context), typeof(IAttributeSet), typeof(int) }, null);
                if (withStyle != null)
                {
                    return (View)withStyle.Invoke(new object[] { context, attrs, 0 });
                }
                var plain = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(Context) }, null);
                if (plain != null)
                {
                    var view = (View)plain.Invoke(new object[] { context });
                    ApplyViewAttributes(view, attrs);
                    return view;
                }
            }
            catch (TargetInvocationException e)
            {
                throw new InflateException("Binary XML file: Error inflating class " + type.FullName + (attrs == null ? string.Empty : " at " + attrs.PositionDescription) + ": " + e.InnerException.Message, e.InnerException);
            }
            throw new InflateException("Error inflating class " + type.FullName + ": no (Context, IAttributeSet) constructor");
        }

        static View FrameworkLayout(int resource)
        {
            // These built-in layouts are made in code rather than inflated from Android's own
            // layout files, and they use Application.Context rather than this inflater's context.
            switch (resource)
            {
                case Android.Resource.Layout.SimpleListItem1:
                case Android.Resource.Layout.SimpleSpinnerItem:
                case Android.Resource.Layout.SimpleSpinnerDropDownItem:
                case Android.Resource.Layout.SimpleDropDownItem1Line:
                    return new Android.Widget.TextView(Application.Context) { Id = Android.Resource.Id.Text1 };
                case Android.Resource.Layout.SimpleListItem2:
                    var twoLine = new Android.Widget.LinearLayout(Application.Context) { Orientation = Android.Widget.Orientation.Vertical };
                    twoLine.AddView(new Android.Widget.TextView(Application.Context) { Id = Android.Resource.Id.Text1 });
                    twoLine.AddView(new Android.Widget.TextView(Application.Context) { Id = Android.Resource.Id.Text2 });
                    return twoLine;
                default:
                    return null;
            }
        }

        // ---- attribute helpers shared by the view classes

        internal static int ResolveId(string text)
        {
            string kind, name;
            if (ResourceTable.ParseReference(text, out kind, out name))
            {
                var id = ResourceTable.Current.IdOf(kind == "+id" ? "id" : kind, name);
                return id != 0 ? id : ResourceTable.Current.NewId(name);
            }
            int number;
            return int.TryParse(text, out number) ? number : View.NoId;
        }

        internal static string Attr(IAttributeSet attrs, string name)
        {
            return attrs == null ? null : attrs.GetAttributeValue(ResourceTable.AndroidNamespace, name);
        }

        internal static string AttrValue(IAttributeSet attrs, string name)
        {
            return ResourceTable.Current.ResolveText(Attr(attrs, name));
        }

        internal static float Dimension(string text)
        {
            return Resources.ParseDimension(ResourceTable.Current.ResolveText(text), Resources.System.DisplayMetrics);
        }

        /// <summary>An android: layout dimension: match_parent/fill_parent = -1, wrap_content = -2, else pixels.</summary>
        public static int LayoutDimension(IAttributeSet attrs, string name, int defaultValue)
        {
            var text = AttrValue(attrs, name);
            if (text == null)
            {
                return defaultValue;
            }
            switch (text)
            {
                case "match_parent":
                case "fill_parent":
                    return -1;
                case "wrap_content":
                    return -2;
            }
            var value = Dimension(text);
            return (int)(value + (value >= 0 ? 0.5f : -0.5f));
        }

        internal static bool? Bool(IAttributeSet attrs, string name)
        {
            var text = AttrValue(attrs, name);
            return text == null ? (bool?)null : string.Equals(text, "true", StringComparison.OrdinalIgnoreCase);
        }

        internal static ViewStates ParseVisibility(string text)
        {
            switch (ResourceTable.Current.ResolveText(text))
            {
                case "invisible": return ViewStates.Invisible;
                case "gone": return ViewStates.Gone;
                default: return ViewStates.Visible;
            }
        }

        internal static GravityFlags ParseGravity(string text)
        {
            var gravity = GravityFlags.NoGravity;
            if (text == null)
            {
                return gravity;
            }
            foreach (var part in text.Split('|'))
            {
                switch (part.Trim())
                {
                    case "top": gravity |= GravityFlags.Top; break;
                    case "bottom": gravity |= GravityFlags.Bottom; break;
                    case "left": gravity |= GravityFlags.Left; break;
                    case "right": gravity |= GravityFlags.Right; break;
                    case "start": gravity |= GravityFlags.Start; break;
                    case "end": gravity |= GravityFlags.End; break;
                    case "center": gravity |= GravityFlags.Center; break;
                    case "center_vertical": gravity |= GravityFlags.CenterVertical; break;
                    case "center_horizontal": gravity |= GravityFlags.CenterHorizontal; break;
                    case "fill": gravity |= GravityFlags.Fill; break;
                    case "fill_vertical": gravity |= GravityFlags.FillVertical; break;
                    case "fill_horizontal": gravity |= GravityFlags.FillHorizontal; break;
                }
            }
            return gravity;
        }

        /// <summary>Applies the common android: view attributes (id, visibility, padding, background, alpha, tag, clickable, enabled, ...).</summary>
        public static void ApplyViewAttributes(View view, IAttributeSet attrs)
        {
            if (attrs == null || view == null)
            {
                return;
            }
            var id = Attr(attrs, "id");
            if (id != null)
            {
                view.Id = ResolveId(id);
            }
            var visibility = Attr(attrs, "visibility");
            if (visibility != null)
            {
                view.Visibility = ParseVisibility(visibility);
            }
            var padding = Attr(attrs, "padding");
            var all = padding == null ? 0 : (int)Dimension(padding);
            var left = Attr(attrs, "paddingLeft") ?? Attr(attrs, "paddingStart");
            var top = Attr(attrs, "paddingTop");
            var right = Attr(attrs, "paddingRight") ?? Attr(attrs, "paddingEnd");
            var bottom = Attr(attrs, "paddingBottom");
            if (padding != null || left != null || top != null || right != null || bottom != null)
            {
                view.SetPadding(
                    left == null ? all : (int)Dimension(left),
                    top == null ? all : (int)Dimension(top),
                    right == null ? all : (int)Dimension(right),
                    bottom == null ? all : (int)Dimension(bottom));
            }
            var background = Attr(attrs, "background");
            if (background != null)
            {
                view.Background = DrawableOf(background);
            }
            var alpha = AttrValue(attrs, "alpha");
            float alphaValue;
            if (alpha != null && float.TryParse(alpha, NumberStyles.Float, CultureInfo.InvariantCulture, out alphaValue))
            {
                view.Alpha = alphaValue;
            }
            var tag = AttrValue(attrs, "tag");
            if (tag != null)
            {
                view.Tag = new Java.Lang.String(tag);
            }
            var clickable = Bool(attrs, "clickable");
            if (clickable.HasValue)
            {
                view.Clickable = clickable.Value;
            }
            var enabled = Bool(attrs, "enabled");
            if (enabled.HasValue)
            {
                view.Enabled = enabled.Value;
            }
            var focusable = Bool(attrs, "focusable");
            if (focusable.HasValue)
            {
                view.Focusable = focusable.Value;
            }
            var minHeight = Attr(attrs, "minHeight");
            if (minHeight != null)
            {
                view.SetMinimumHeight((int)Dimension(minHeight));
            }
            var minWidth = Attr(attrs, "minWidth");
            if (minWidth != null)
            {
                view.SetMinimumWidth((int)Dimension(minWidth));
            }
            var description = AttrValue(attrs, "contentDescription");
            if (description != null)
            {
                view.ContentDescription = description;
            }
            var keepScreenOn = Bool(attrs, "keepScreenOn");
            if (keepScreenOn.HasValue)
            {
                view.KeepScreenOn = keepScreenOn.Value;
            }
        }

        internal static Android.Graphics.Drawables.Drawable DrawableOf(string value)
        {
            if (value == null || value == "@null")
            {
                return null;
            }
            var resolved = ResourceTable.Current.ResolveText(value);
            if (resolved != null && resolved.StartsWith("#", StringComparison.Ordinal))
            {
                return new Android.Graphics.Drawables.ColorDrawable(Resources.ParseColorValue(resolved));
            }
            var id = ResourceTable.Current.IdOfReference(value);
            if (id == 0)
            {
                return null;
            }
            return Resources.System.GetDrawable(id);
        }

        internal static Color? ColorOf(string value)
        {
            var resolved = ResourceTable.Current.ResolveText(value);
            if (resolved == null || !resolved.StartsWith("#", StringComparison.Ordinal))
            {
                if (value != null)
                {
                    var id = ResourceTable.Current.IdOfReference(value);
                    if (id != 0)
                    {
                        return Resources.System.GetColor(id);
                    }
                }
                return null;
            }
            return Resources.ParseColorValue(resolved);
        }
    }

    /// <summary>The attributes of one layout element.</summary>
    public sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
    {
        readonly XElement element;
        readonly XAttribute[] attributes;
        readonly string source;

        public XmlAttributeSet(XElement element, string source)
        {
            this.element = element;
            this.source = source;
            attributes = element.Attributes().Where(a => !a.IsNamespaceDeclaration).ToArray();
        }

        /// <summary>The layout element itself.</summary>
        public XElement Element
        {
            get { return element; }
        }

        public int AttributeCount
        {
            get { return attributes.Length; }
        }

        public string GetAttributeName(int index)
        {
            return attributes[index].Name.LocalName;
        }

        public string GetAttributeNamespace(int index)
        {
            return attributes[index].Name.NamespaceName;
        }

        public string GetAttributeValue(int index)
        {
            return attributes[index].Value;
        }

        /// <summary>
        /// The raw value of namespace:name. A null namespace, or an app namespace (res-auto or
        /// res/PACKAGE) that has no such attribute, matches the name in any non-android namespace.
        /// </summary>
        public string GetAttributeValue(string namespaceURI, string name)
        {
            if (name == null)
            {
                return null;
            }
            if (!string.IsNullOrEmpty(namespaceURI))
            {
                var exact = attributes.FirstOrDefault(a => a.Name.LocalName == name && a.Name.NamespaceName == namespaceURI);
                if (exact != null || namespaceURI == ResourceTable.AndroidNamespace)
                {
                    return exact == null ? null : exact.Value;
                }
            }
            var plain = attributes.FirstOrDefault(a => a.Name.LocalName == name && a.Name.Namespace == XNamespace.None)
                ?? attributes.FirstOrDefault(a => a.Name.LocalName == name && a.Name.NamespaceName != ResourceTable.AndroidNamespace);
            return plain == null ? null : plain.Value;
        }

        public bool GetAttributeBooleanValue(string namespaceURI, string attribute, bool defaultValue)
        {
            var text = ResourceTable.Current.ResolveText(GetAttributeValue(namespaceURI, attribute));
            return text == null ? defaultValue : string.Equals(text, "true", StringComparison.OrdinalIgnoreCase);
        }

        public int GetAttributeIntValue(string namespaceURI, string attribute, int defaultValue)
        {
            var text = ResourceTable.Current.ResolveText(GetAttributeValue(namespaceURI, attribute));
            int value;
            return text != null && int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public float GetAttributeFloatValue(string namespaceURI, string attribute, float defaultValue)
        {
            var text = ResourceTable.Current.ResolveText(GetAttributeValue(namespaceURI, attribute));
            float value;
            return text != null && float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public int GetAttributeResourceValue(string namespaceURI, string attribute, int defaultValue)
        {
            var text = GetAttributeValue(namespaceURI, attribute);
            var id = text == null ? 0 : ResourceTable.Current.IdOfReference(text);
            return id == 0 ? defaultValue : id;
        }

        public int GetAttributeResourceValue(int index, int defaultValue)
        {
            var id = ResourceTable.Current.IdOfReference(attributes[index].Value);
            return id == 0 ? defaultValue : id;
        }

        public string IdAttribute
        {
            get { return GetAttributeValue(ResourceTable.AndroidNamespace, "id"); }
        }

        public string ClassAttribute
        {
            get { return (string)element.Attribute("class"); }
        }

        public int StyleAttribute
        {
            get
            {
                var style = (string)element.Attribute("style");
                return style == null ? 0 : ResourceTable.Current.IdOfReference(style);
            }
        }

        public string PositionDescription
        {
            get
            {
                var info = (IXmlLineInfo)element;
                return (source ?? "layout") + (info.HasLineInfo() ? ":" + info.LineNumber : string.Empty) + " <" + element.Name.LocalName + ">";
            }
        }

        public override string ToString()
        {
            return PositionDescription;
        }
    }

    [Register("android/view/InflateException", DoNotGenerateAcw = true)]
    public class InflateException : Java.Lang.RuntimeException
    {
        public InflateException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// inner is not passed on, so the cause is lost, unlike Android's InflateException(String,
        /// Throwable), which keeps it.
        /// </summary>
        public InflateException(string message, Exception inner)
            : base(message)
        {
        }
    }
}
