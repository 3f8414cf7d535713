// Stand-in for Mono.Android (Android.Content.PM): no Android device or Java VM here.
// The app's own package comes from its manifest.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Android.App;
using Android.Graphics.Drawables;
using Android.Runtime;

namespace Android.Content.PM
{
    [Flags]
    public enum PackageInfoFlags
    {
        Activities = 1,
        Receivers = 2,
        Services = 4,
        Providers = 8,
        Instrumentation = 16,
        Intent = 32,
        Signatures = 64,
        MetaData = 128,
        Gids = 256,
        DisabledComponents = 512,
        SharedLibraryFiles = 1024,
        UriPermissionPatterns = 2048,
        Permissions = 4096,
        MatchDefaultOnly = 65536,
    }

    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }

    [Flags]
    public enum ConfigChanges
    {
        Mcc = 1,
        Mnc = 2,
        Locale = 4,
        Touchscreen = 8,
        Keyboard = 16,
        KeyboardHidden = 32,
        Navigation = 64,
        Orientation = 128,
        ScreenLayout = 256,
        UiMode = 512,
        ScreenSize = 1024,
        SmallestScreenSize = 2048,
        LayoutDirection = 8192,
        FontScale = 1073741824,
    }

    public enum LaunchMode
    {
        Multiple = 0,
        Standard = 0,
        SingleTop = 1,
        SingleTask = 2,
        SingleInstance = 3,
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1,
        User = 2,
        Behind = 3,
        Sensor = 4,
        Nosensor = 5,
        SensorLandscape = 6,
        SensorPortrait = 7,
        ReverseLandscape = 8,
        ReversePortrait = 9,
        FullSensor = 10,
        UserLandscape = 11,
        UserPortrait = 12,
        FullUser = 13,
        Locked = 14,
    }

    [Register("android/content/pm/PackageItemInfo", DoNotGenerateAcw = true)]
    public class PackageItemInfo : Java.Lang.Object
    {
        public string Name { get; set; }
        public string PackageName { get; set; }
        public int Icon { get; set; }
        public int LabelRes { get; set; }
        public Android.OS.Bundle MetaData { get; set; }

        internal string Label { get; set; }

        public string LoadLabel(PackageManager pm)
        {
            // The pm argument and LabelRes are ignored; the label is the internal Label, else
            // Name, else PackageName, while Android's loadLabel also loads the label resource.
            return Label ?? Name ?? PackageName;
        }

        public Java.Lang.ICharSequence LoadLabelFormatted(PackageManager pm)
        {
            return new Java.Lang.String(LoadLabel(pm));
        }

        public Drawable LoadIcon(PackageManager pm)
        {
            // No icon is loaded: the drawable only carries Name as ResourceName, whereas Android's
            // loadIcon reads the package's icon or falls back to a default one.
            return new BitmapDrawable { ResourceName = Name };
        }
    }

    [Register("android/content/pm/ApplicationInfo", DoNotGenerateAcw = true)]
    public class ApplicationInfo : PackageItemInfo
    {
        public string DataDir { get; set; }
        public string SourceDir { get; set; }
        public int TargetSdkVersion { get; set; }
        public int Flags { get; set; }
    }

    [Register("android/content/pm/ComponentInfo", DoNotGenerateAcw = true)]
    public class ComponentInfo : PackageItemInfo
    {
        public ApplicationInfo ApplicationInfo { get; set; }
        public bool Enabled { get; set; }
        public bool Exported { get; set; }
    }

    [Register("android/content/pm/ActivityInfo", DoNotGenerateAcw = true)]
    public class ActivityInfo : ComponentInfo
    {
        public LaunchMode LaunchMode { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public ConfigChanges ConfigChanges { get; set; }
        public int Theme { get; set; }
    }

    [Register("android/content/pm/ResolveInfo", DoNotGenerateAcw = true)]
    public class ResolveInfo : Java.Lang.Object
    {
        public ActivityInfo ActivityInfo { get; set; }
        public int Priority { get; set; }
        public bool IsDefault { get; set; }

        internal string[] Actions { get; set; }
        internal string[] MimeTypes { get; set; }

        public string LoadLabel(PackageManager pm)
        {
            return ActivityInfo == null ? null : ActivityInfo.LoadLabel(pm);
        }

        public Java.Lang.ICharSequence LoadLabelFormatted(PackageManager pm)
        {
            return new Java.Lang.String(LoadLabel(pm));
        }

        public Drawable LoadIcon(PackageManager pm)
        {
            return ActivityInfo == null ? new BitmapDrawable() : ActivityInfo.LoadIcon(pm);
        }
    }

    [Register("android/content/pm/PackageInfo", DoNotGenerateAcw = true)]
    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }
        public string VersionName { get; set; }
        public int VersionCode { get; set; }
        public long FirstInstallTime { get; set; }
        public long LastUpdateTime { get; set; }
        public ApplicationInfo ApplicationInfo { get; set; }
        public ActivityInfo[] Activities { get; set; }
    }

    /// <summary>
    /// Answers for the app's own package from its manifest (versionName/versionCode; "1.0"/1 when
    /// there is none). Other installed activities: an e-mail app and a notes app taking ACTION_SEND
    /// of text, as a device has, and whatever the host registers with RegisterActivity.
    /// </summary>
    [Register("android/content/pm/PackageManager", DoNotGenerateAcw = true)]
    public class PackageManager : Java.Lang.Object
    {
        [Register("android/content/pm/PackageManager$NameNotFoundException", DoNotGenerateAcw = true)]
        public class NameNotFoundException : Android.Util.AndroidException
        {
            public NameNotFoundException()
            {
            }

            public NameNotFoundException(string name)
                : base(name)
            {
            }
        }

        internal static readonly PackageManager Instance = new PackageManager();
        static readonly List<ResolveInfo> installed = new List<ResolveInfo>();

        static PackageManager()
        {
            RegisterActivity("Email", "com.example.email", "com.example.email.ComposeActivity", new[] { Intent.ActionSend }, new[] { "text/plain", "message/rfc822" });
            RegisterActivity("Notes", "com.example.notes", "com.example.notes.SendActivity", new[] { Intent.ActionSend }, new[] { "text/plain" });
        }

        protected PackageManager()
        {
        }

        /// <summary>Makes an activity of another app visible to QueryIntentActivities (for actions and MIME types given; none = any).</summary>
        public static void RegisterActivity(string label, string packageName, string className, string[] actions, string[] mimeTypes)
        {
            lock (installed)
            {
                installed.Add(new ResolveInfo
                {
                    ActivityInfo = new ActivityInfo { Name = className, PackageName = packageName, Label = label },
                    Actions = actions,
                    MimeTypes = mimeTypes,
                });
            }
        }

        public static void ClearRegisteredActivities()
        {
            lock (installed)
            {
                installed.Clear();
            }
        }

        public virtual PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            if (packageName != AppEnvironment.PackageName)
            {
                throw new NameNotFoundException(packageName);
            }
            var versionName = AppEnvironment.ManifestAttribute("versionName") ?? "1.0";
            int versionCode;
            if (!int.TryParse(AppEnvironment.ManifestAttribute("versionCode"), NumberStyles.Integer, CultureInfo.InvariantCulture, out versionCode))
            {
                versionCode = 1;
            }
            var installTime = AppEnvironment.ManifestPath != null && File.Exists(AppEnvironment.ManifestPath)
                ? new DateTimeOffset(File.GetLastWriteTimeUtc(AppEnvironment.ManifestPath)).ToUnixTimeMilliseconds()
                : 0;
            // The flags are ignored, so Activities stays null even when asked for, and both
            // install times are the manifest file's last write time (0 without one), not install
            // times.
            return new PackageInfo
            {
                PackageName = packageName,
                VersionName = versionName,
                VersionCode = versionCode,
                FirstInstallTime = installTime,
                LastUpdateTime = installTime,
                ApplicationInfo = GetApplicationInfo(packageName, 0),
            };
        }

        public virtual ApplicationInfo GetApplicationInfo(string packageName, PackageInfoFlags flags)
        {
            // Any package name yields an ApplicationInfo here; Android's getApplicationInfo throws
            // NameNotFoundException for a package that is not installed.
            return new ApplicationInfo
            {
                PackageName = packageName,
                Name = packageName,
                DataDir = AppEnvironment.DataFolder,
                TargetSdkVersion = (int)Android.OS.Build.VERSION.SdkInt,
            };
        }

        public virtual IList<ResolveInfo> QueryIntentActivities(Intent intent, PackageInfoFlags flags)
        {
            lock (installed)
            {
                return installed.Where(r => Accepts(r, intent)).ToList();
            }
        }

        public virtual ResolveInfo ResolveActivity(Intent intent, PackageInfoFlags flags)
        {
            return QueryIntentActivities(intent, flags).FirstOrDefault();
        }

        static bool Accepts(ResolveInfo info, Intent intent)
        {
            if (intent == null)
            {
                return false;
            }
            if (intent.Package != null && info.ActivityInfo.PackageName != intent.Package)
            {
                return false;
            }
            if (info.Actions != null && info.Actions.Length > 0 && !info.Actions.Contains(intent.Action))
            {
                return false;
            }
            // An intent with no type passes even when the entry lists MIME types, and categories,
            // data URIs and flags are never checked, unlike Android's intent filter matching.
            if (info.MimeTypes != null && info.MimeTypes.Length > 0 && intent.Type != null
                && !info.MimeTypes.Any(m => m == intent.Type || (m.EndsWith("/*", StringComparison.Ordinal) && intent.Type.StartsWith(m.Substring(0, m.Length - 1), StringComparison.Ordinal))))
            {
                return false;
            }
            return true;
        }

        public virtual Intent GetLaunchIntentForPackage(string packageName)
        {
            // Always null here; Android returns the launch intent of an installed package that has
            // one.
            return null;
        }

        public virtual bool HasSystemFeature(string name)
        {
            // Every feature is reported missing, unlike a device, which reports its own.
            return false;
        }

        public virtual Permission CheckPermission(string permName, string pkgName)
        {
            // Every permission is reported granted for every package; Android returns Denied for
            // those not granted.
            return Permission.Granted;
        }
    }
}

namespace Android.Util
{
    [Register("android/util/AndroidException", DoNotGenerateAcw = true)]
    public class AndroidException : Java.Lang.Exception
    {
        public AndroidException()
        {
        }

        public AndroidException(string name)
            : base(name)
        {
        }
    }
}
