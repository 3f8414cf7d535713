// Stand-in for Mono.Android (Android.Content: Context, ContextWrapper, BroadcastReceiver, ContentResolver): no Android device or Java VM here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;

namespace Android.Content
{
    [Flags]
    public enum FileCreationMode
    {
        Private = 0,
        WorldReadable = 1,
        WorldWriteable = 2,
        Append = 32768,
        MultiProcess = 4,
    }

    /// <summary>
    /// The app's environment as seen from one component. Members work on the shared app state
    /// (resources, assets, preferences, files under AppEnvironment.DataFolder); starting activities goes
    /// through ActivityHost.
    /// </summary>
    [Register("android/content/Context", DoNotGenerateAcw = true)]
    public abstract class Context : Java.Lang.Object
    {
        public const string ActivityService = "activity";
        public const string AlarmService = "alarm";
        public const string AudioService = "audio";
        public const string ClipboardService = "clipboard";
        public const string ConnectivityService = "connectivity";
        public const string InputMethodService = "input_method";
        public const string LayoutInflaterService = "layout_inflater";
        public const string LocationService = "location";
        public const string NotificationService = "notification";
        public const string PowerService = "power";
        public const string SensorService = "sensor";
        public const string TelephonyService = "phone";
        public const string VibratorService = "vibrator";
        public const string WifiService = "wifi";
        public const string WindowService = "window";

        static readonly List<KeyValuePair<BroadcastReceiver, IntentFilter>> receivers = new List<KeyValuePair<BroadcastReceiver, IntentFilter>>();
        static readonly Dictionary<string, Java.Lang.Object> services = new Dictionary<string, Java.Lang.Object>();

        protected Context()
        {
        }

        protected Context(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public virtual Resources Resources
        {
            get { return Resources.System; }
        }

        public virtual AssetManager Assets
        {
            get { return Resources.Assets; }
        }

        public virtual string PackageName
        {
            get { return AppEnvironment.PackageName; }
        }

        public virtual Context ApplicationContext
        {
            get { return (Context)Application.Context ?? this; }
        }

        public virtual PackageManager PackageManager
        {
            get { return PackageManager.Instance; }
        }

        public virtual ContentResolver ContentResolver
        {
            get { return ContentResolver.Instance; }
        }

        public virtual Android.OS.Looper MainLooper
        {
            get { return Android.OS.Looper.MainLooper; }
        }

        public virtual Resources.Theme Theme
        {
            // Builds a new theme on every get and SetTheme does nothing, unlike Android, which
            // keeps one theme per context and applies the given style to it.
            get { return Resources.NewTheme(); }
        }

        public virtual void SetTheme(int resid)
        {
        }

        public virtual ApplicationInfo ApplicationInfo
        {
            get { return PackageManager.GetApplicationInfo(PackageName, 0); }
        }

        public string GetString(int resId)
        {
            return Resources.GetString(resId);
        }

        public string GetString(int resId, params Java.Lang.Object[] formatArgs)
        {
            return Resources.GetString(resId, formatArgs);
        }

        public string GetText(int resId)
        {
            return Resources.GetText(resId);
        }

        public Java.Lang.ICharSequence GetTextFormatted(int resId)
        {
            return Resources.GetTextFormatted(resId);
        }

        public Android.Graphics.Color GetColor(int id)
        {
            return Resources.GetColor(id);
        }

        public Android.Graphics.Drawables.Drawable GetDrawable(int id)
        {
            return Resources.GetDrawable(id);
        }

        public TypedArray ObtainStyledAttributes(IAttributeSet set, int[] attrs)
        {
            return new TypedArray(Resources, ResourceTable.Current.StyleableAttributes(attrs), set);
        }

        /// <summary>
        /// defStyleAttr, defStyleRes and resid are ignored in these overloads, unlike Android,
        /// which applies those default styles to the attributes.
        /// </summary>
        public TypedArray ObtainStyledAttributes(IAttributeSet set, int[] attrs, int defStyleAttr, int defStyleRes)
        {
            return ObtainStyledAttributes(set, attrs);
        }

        public TypedArray ObtainStyledAttributes(int[] attrs)
        {
            return ObtainStyledAttributes(null, attrs);
        }

        public TypedArray ObtainStyledAttributes(int resid, int[] attrs)
        {
            return ObtainStyledAttributes(null, attrs);
        }

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            return SharedPreferences.Open(name);
        }

        // ---- files

        public virtual Java.IO.File FilesDir
        {
            get { return Folder("files"); }
        }

        public virtual Java.IO.File CacheDir
        {
            get { return Folder("cache"); }
        }

        public virtual Java.IO.File ExternalCacheDir
        {
            get { return Folder(Path.Combine("external", "cache")); }
        }

        public virtual Java.IO.File GetExternalFilesDir(string type)
        {
            return Folder(Path.Combine("external", "files", type ?? string.Empty));
        }

        public virtual Java.IO.File GetDir(string name, FileCreationMode mode)
        {
            return Folder("app_" + name);
        }

        public virtual Java.IO.File GetDatabasePath(string name)
        {
            return new Java.IO.File(Path.Combine(Folder("databases").Path, name));
        }

        static Java.IO.File Folder(string relative)
        {
            var path = Path.Combine(AppEnvironment.DataFolder, relative);
            Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }

        public virtual Stream OpenFileInput(string name)
        {
            // The name is joined to FilesDir as given, unlike Android, which throws
            // IllegalArgumentException when the name contains a path separator.
            return File.OpenRead(Path.Combine(FilesDir.Path, name));
        }

        public virtual Stream OpenFileOutput(string name, FileCreationMode mode)
        {
            var path = Path.Combine(FilesDir.Path, name);
            return (mode & FileCreationMode.Append) != 0 ? new FileStream(path, FileMode.Append) : File.Create(path);
        }

        public virtual bool DeleteFile(string name)
        {
            var path = Path.Combine(FilesDir.Path, name);
            if (!File.Exists(path))
            {
                return false;
            }
            File.Delete(path);
            return true;
        }

        public virtual string[] FileList()
        {
            return Directory.GetFiles(FilesDir.Path).Select(Path.GetFileName).ToArray();
        }

        // ---- services

        /// <summary>The system service of that name (sensor, phone, wifi, connectivity, window, layout_inflater, ...), or null.</summary>
        public virtual Java.Lang.Object GetSystemService(string name)
        {
            if (name == LayoutInflaterService)
            {
                return Android.Views.LayoutInflater.From(this);
            }
            lock (services)
            {
                Java.Lang.Object service;
                if (!services.TryGetValue(name ?? string.Empty, out service))
                {
                    service = CreateService(name);
                    if (service != null)
                    {
                        services[name] = service;
                    }
                }
                return service;
            }
        }

        /// <summary>
        /// Names without a case here, such as alarm, power, clipboard and activity, give null in
        /// this stub, unlike Android, which returns a manager for each of them.
        /// </summary>
        static Java.Lang.Object CreateService(string name)
        {
            switch (name)
            {
                case SensorService: return new Android.Hardware.SensorManager();
                case TelephonyService: return new Android.Telephony.TelephonyManager();
                case WifiService: return new Android.Net.Wifi.WifiManager();
                case ConnectivityService: return new Android.Net.ConnectivityManager();
                case WindowService: return new Android.Views.WindowManagerImpl();
                case VibratorService: return new Android.OS.Vibrator();
                case InputMethodService: return new Android.Views.InputMethods.InputMethodManager();
                case LocationService: return new Android.Locations.LocationManager();
                case AudioService: return new Android.Media.AudioManager();
                case NotificationService: return new Android.App.NotificationManager();
                default: return null;
            }
        }

        // ---- components

        public virtual void StartActivity(Intent intent)
        {
            ActivityHost.StartActivity(this, intent, -1, null);
        }

        public virtual void StartActivity(Intent intent, Android.OS.Bundle options)
        {
            ActivityHost.StartActivity(this, intent, -1, options);
        }

        public void StartActivity(Type type)
        {
            StartActivity(new Intent(this, type));
        }

        public virtual ComponentName StartService(Intent service)
        {
            ActivityHost.StartService(this, service);
            return service == null ? null : service.Component;
        }

        public virtual bool StopService(Intent name)
        {
            // Always true and stops nothing, unlike Android, which returns true only when a
            // running service was stopped.
            return true;
        }

        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            if (receiver != null)
            {
                lock (receivers)
                {
                    receivers.Add(new KeyValuePair<BroadcastReceiver, IntentFilter>(receiver, filter));
                }
            }
            return null;
        }

        public virtual void UnregisterReceiver(BroadcastReceiver receiver)
        {
            lock (receivers)
            {
                // A receiver that was never registered is ignored here, unlike Android, which
                // throws IllegalArgumentException.
                receivers.RemoveAll(r => r.Key == receiver);
            }
        }

        /// <summary>Delivers the intent on the main loop to every registered receiver whose filter matches, and to a new
        /// instance of each receiver the manifest declares with an intent-filter of the intent's action.</summary>
        public virtual void SendBroadcast(Intent intent)
        {
            List<BroadcastReceiver> targets;
            lock (receivers)
            {
                targets = receivers.Where(r => r.Value == null || r.Value.Matches(intent)).Select(r => r.Key).ToList();
            }
            targets.AddRange(AppEnvironment.ManifestComponents("receiver", intent.Action).Select(Android.Views.LayoutInflater.FindType)
                .Where(t => t != null).Select(t => (BroadcastReceiver)Activator.CreateInstance(t)));
            var context = this;
            foreach (var receiver in targets)
            {
                var target = receiver;
                new Android.OS.Handler().Post(() => target.OnReceive(context, intent));
            }
        }

        public virtual int CheckCallingOrSelfPermission(string permission)
        {
            // Every permission is reported as granted, unlike Android, which checks the
            // permissions actually granted to the app.
            return (int)Permission.Granted;
        }

        public virtual int CheckSelfPermission(string permission)
        {
            return (int)Permission.Granted;
        }
    }

    [Register("android/content/ContextWrapper", DoNotGenerateAcw = true)]
    public class ContextWrapper : Context
    {
        Context baseContext;

        public ContextWrapper(Context @base)
        {
            baseContext = @base;
        }

        protected ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public Context BaseContext
        {
            get { return baseContext; }
        }

        protected virtual void AttachBaseContext(Context @base)
        {
            baseContext = @base;
        }

        /// <summary>
        /// Only Resources is forwarded to the base context; the other members fall back to
        /// Context's shared defaults, unlike Android, where ContextWrapper delegates every call.
        /// </summary>
        public override Resources Resources
        {
            get { return baseContext != null ? baseContext.Resources : base.Resources; }
        }
    }

    [Register("android/content/BroadcastReceiver", DoNotGenerateAcw = true)]
    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        protected BroadcastReceiver()
        {
        }

        protected BroadcastReceiver(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public abstract void OnReceive(Context context, Intent intent);

        public bool IsOrderedBroadcast
        {
            get { return false; }
        }

        public void AbortBroadcast()
        {
        }
    }

    [Register("android/content/IntentFilter", DoNotGenerateAcw = true)]
    public class IntentFilter : Java.Lang.Object
    {
        readonly List<string> actions = new List<string>();
        readonly List<string> categories = new List<string>();

        public IntentFilter()
        {
        }

        public IntentFilter(string action)
        {
            AddAction(action);
        }

        public int Priority { get; set; }

        public void AddAction(string action)
        {
            if (action != null)
            {
                actions.Add(action);
            }
        }

        public void AddCategory(string category)
        {
            if (category != null)
            {
                categories.Add(category);
            }
        }

        public bool HasAction(string action)
        {
            return actions.Contains(action);
        }

        internal bool Matches(Intent intent)
        {
            // A filter with no actions matches every intent here, and categories and data are not
            // checked, unlike Android, where a filter without actions matches nothing.
            return intent != null && (actions.Count == 0 || actions.Contains(intent.Action));
        }
    }

    [Register("android/content/ComponentName", DoNotGenerateAcw = true)]
    public sealed class ComponentName : Java.Lang.Object
    {
        public ComponentName(string pkg, string cls)
        {
            PackageName = pkg;
            ClassName = cls;
        }

        public ComponentName(Context pkg, Type cls)
        {
            PackageName = pkg == null ? AppEnvironment.PackageName : pkg.PackageName;
            ClassName = cls == null ? null : cls.FullName;
            Type = cls;
        }

        public ComponentName(Context pkg, string cls)
        {
            PackageName = pkg == null ? AppEnvironment.PackageName : pkg.PackageName;
            ClassName = cls;
        }

        public string PackageName { get; private set; }
        public string ClassName { get; private set; }

        /// <summary>The managed component type when it is known.</summary>
        public Type Type { get; private set; }

        public string ShortClassName
        {
            // Returns the full class name, unlike Android, which drops the package prefix when the
            // class name starts with it.
            get { return ClassName; }
        }

        public string FlattenToString()
        {
            return PackageName + "/" + ClassName;
        }

        public override string ToString()
        {
            return "ComponentInfo{" + FlattenToString() + "}";
        }
    }

    [Register("android/content/ContentResolver", DoNotGenerateAcw = true)]
    public class ContentResolver : Java.Lang.Object
    {
        internal static readonly ContentResolver Instance = new ContentResolver();

        internal ContentResolver()
        {
        }
    }

    [Register("android/content/ActivityNotFoundException", DoNotGenerateAcw = true)]
    public class ActivityNotFoundException : Java.Lang.RuntimeException
    {
        public ActivityNotFoundException()
        {
        }

        public ActivityNotFoundException(string message)
            : base(message)
        {
        }
    }

    [Register("android/content/DialogInterface", DoNotGenerateAcw = true)]
    public interface IDialogInterface : IJavaObject
    {
        void Cancel();
        void Dismiss();
    }

    [Register("android/content/DialogInterface$OnClickListener", DoNotGenerateAcw = true)]
    public interface IDialogInterfaceOnClickListener : IJavaObject
    {
        void OnClick(IDialogInterface dialog, int which);
    }

    [Register("android/content/DialogInterface$OnCancelListener", DoNotGenerateAcw = true)]
    public interface IDialogInterfaceOnCancelListener : IJavaObject
    {
        void OnCancel(IDialogInterface dialog);
    }

    [Register("android/content/DialogInterface$OnDismissListener", DoNotGenerateAcw = true)]
    public interface IDialogInterfaceOnDismissListener : IJavaObject
    {
        void OnDismiss(IDialogInterface dialog);
    }

    public enum DialogButtonType
    {
        Positive = -1,
        Negative = -2,
        Neutral = -3,
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; private set; }
    }
}
