// Stand-in for Mono.Android (Android.App.Application, component attributes, Service, notifications): no Android device or Java VM here.
using System;
using System.Collections.Generic;
using System.Threading;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    /// <summary>The app process object: the host creates the app's subclass and calls OnCreate (else a plain one is made on first use).</summary>
    [Register("android/app/Application", DoNotGenerateAcw = true)]
    public class Application : ContextWrapper
    {
        [Register("android/app/Application$ActivityLifecycleCallbacks", DoNotGenerateAcw = true)]
        public interface IActivityLifecycleCallbacks : IJavaObject
        {
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);
            void OnActivityDestroyed(Activity activity);
            void OnActivityPaused(Activity activity);
            void OnActivityResumed(Activity activity);
            void OnActivitySaveInstanceState(Activity activity, Bundle outState);
            void OnActivityStarted(Activity activity);
            void OnActivityStopped(Activity activity);
        }

        static Application current;
        static readonly object sync = new object();
        readonly List<IActivityLifecycleCallbacks> callbacks = new List<IActivityLifecycleCallbacks>();

        public Application()
            : base(null)
        {
            Register(this);
        }

        protected Application(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            Register(this);
        }

        static void Register(Application application)
        {
            lock (sync)
            {
                // A subclass instance replaces a plain Application that was created earlier. A
                // second subclass instance does not replace the first one, unless it is passed to
                // SetCurrent. Android has only one Application per process.
                if (current == null || current.GetType() == typeof(Application))
                {
                    current = application;
                }
            }
        }

        /// <summary>The application context (the app's Application instance).</summary>
        public static Context Context
        {
            get
            {
                lock (sync)
                {
                    // When nothing has registered yet, this stub creates a plain Application on
                    // the first read and keeps it. On a device, the runtime supplies the app's own
                    // instance and this getter never constructs one.
                    return current ?? (current = new Application());
                }
            }
        }

        /// <summary>Makes this the application instance (the host does this for the app's [Application] class).</summary>
        public static void SetCurrent(Application application)
        {
            lock (sync)
            {
                current = application;
            }
        }

        public static SynchronizationContext SynchronizationContext
        {
            get { return Looper.MainLooper.SynchronizationContext; }
        }

        public override Context ApplicationContext
        {
            get { return this; }
        }

        public virtual void OnCreate()
        {
        }

        public virtual void OnTerminate()
        {
        }

        public virtual void OnLowMemory()
        {
        }

        public virtual void OnTrimMemory(TrimMemory level)
        {
        }

        public virtual void OnConfigurationChanged(Configuration newConfig)
        {
        }

        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback)
        {
            if (callback != null)
            {
                callbacks.Add(callback);
            }
        }

        public void UnregisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback)
        {
            callbacks.Remove(callback);
        }

        internal static void Dispatch(Action<IActivityLifecycleCallbacks> call)
        {
            Application app;
            lock (sync)
            {
                app = current;
            }
            if (app == null)
            {
                return;
            }
            foreach (var callback in app.callbacks.ToArray())
            {
                call(callback);
            }
        }
    }

    public enum TrimMemory
    {
        Complete = 80,
        Moderate = 60,
        Background = 40,
        UiHidden = 20,
        RunningCritical = 15,
        RunningLow = 10,
        RunningModerate = 5,
    }

    public enum Result
    {
        Canceled = 0,
        FirstUser = 1,
        Ok = -1,
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class ActivityAttribute : Attribute
    {
        public bool AllowTaskReparenting { get; set; }
        public bool AlwaysRetainTaskState { get; set; }
        public bool ClearTaskOnLaunch { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public bool Enabled { get; set; } = true;
        public bool ExcludeFromRecents { get; set; }
        public bool Exported { get; set; }
        public bool FinishOnTaskLaunch { get; set; }
        public bool HardwareAccelerated { get; set; }
        public string Icon { get; set; }
        public string Label { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public bool MainLauncher { get; set; }
        public string Name { get; set; }
        public bool NoHistory { get; set; }
        public Type ParentActivity { get; set; }
        public string Permission { get; set; }
        public string Process { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; } = ScreenOrientation.Unspecified;
        public string TaskAffinity { get; set; }
        public string Theme { get; set; }
        public SoftInput WindowSoftInputMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly, AllowMultiple = false)]
    public sealed class ApplicationAttribute : Attribute
    {
        public bool AllowBackup { get; set; }
        public bool Debuggable { get; set; }
        public bool Enabled { get; set; } = true;
        public bool HardwareAccelerated { get; set; }
        public string Icon { get; set; }
        public string Label { get; set; }
        public bool LargeHeap { get; set; }
        public string Logo { get; set; }
        public string Name { get; set; }
        public bool Persistent { get; set; }
        public string Theme { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
            Actions = actions;
        }

        public string[] Actions { get; private set; }
        public string[] Categories { get; set; }
        public string DataHost { get; set; }
        public string DataMimeType { get; set; }
        public string DataPath { get; set; }
        public string DataPathPattern { get; set; }
        public string DataPathPrefix { get; set; }
        public string DataPort { get; set; }
        public string DataScheme { get; set; }
        public string[] DataSchemes { get; set; }
        public string[] DataHosts { get; set; }
        public string Icon { get; set; }
        public string Label { get; set; }
        public int Priority { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class MetaDataAttribute : Attribute
    {
        public MetaDataAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
        public string Resource { get; set; }
        public string Value { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class ServiceAttribute : Attribute
    {
        public bool Enabled { get; set; } = true;
        public bool Exported { get; set; }
        public string Icon { get; set; }
        public string Label { get; set; }
        public string Name { get; set; }
        public string Permission { get; set; }
        public string Process { get; set; }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class UsesPermissionAttribute : Attribute
    {
        public UsesPermissionAttribute()
        {
        }

        public UsesPermissionAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class PermissionAttribute : Attribute
    {
        public string Name { get; set; }
        public string ProtectionLevel { get; set; }
    }

    public enum StartCommandResult
    {
        StickyCompatibility = 0,
        Sticky = 1,
        NotSticky = 2,
        RedeliverIntent = 3,
    }

    [Flags]
    public enum StartCommandFlags
    {
        Redelivery = 1,
        Retry = 2,
    }

    /// <summary>A background component: started services get OnCreate then OnStartCommand on the main loop.</summary>
    [Register("android/app/Service", DoNotGenerateAcw = true)]
    public abstract class Service : ContextWrapper
    {
        protected Service()
            : base(null)
        {
        }

        protected Service(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public Application Application
        {
            get { return (Application)Application.Context; }
        }

        public abstract IBinder OnBind(Intent intent);

        public virtual void OnCreate()
        {
        }

        public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            return StartCommandResult.Sticky;
        }

        public virtual void OnDestroy()
        {
        }

        public void StopSelf()
        {
            ActivityHost.StopService(this);
        }

        /// <summary>
        /// This stub ignores startId, so every call stops the service at once. Android stops the
        /// service only when startId matches its most recent start request.
        /// </summary>
        public void StopSelf(int startId)
        {
            StopSelf();
        }
    }

    [Register("android/app/IntentService", DoNotGenerateAcw = true)]
    public abstract class IntentService : Service
    {
        protected IntentService()
        {
        }

        /// <summary>
        /// This stub drops the name. Android's IntentService uses it to name its worker thread.
        /// </summary>
        protected IntentService(string name)
        {
        }

        protected IntentService(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        protected abstract void OnHandleIntent(Intent intent);

        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        /// <summary>Handles the intent on the thread pool, then stops.</summary>
        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            // This stub runs each start on its own thread-pool task. Intents can therefore be
            // handled at the same time, and whichever finishes first stops the service. Android's
            // IntentService handles intents one at a time on a single worker thread and stops only
            // after the last one.
            System.Threading.Tasks.Task.Run(() =>
            {
                OnHandleIntent(intent);
                new Handler().Post(StopSelf);
            });
            return StartCommandResult.NotSticky;
        }
    }

    /// <summary>A posted notification: what its builder set (the host's `screen` reads the texts).</summary>
    [Register("android/app/Notification", DoNotGenerateAcw = true)]
    public class Notification : Java.Lang.Object
    {
        public PendingIntent ContentIntent { get; set; }
        public NotificationFlags Flags { get; set; }
        public string ContentTitle { get; set; }
        public string ContentText { get; set; }
    }

    [Flags]
    public enum NotificationFlags
    {
        AutoCancel = 16,
    }

    /// <summary>Keeps the posted notifications (the status bar); the host lists them and taps one.</summary>
    [Register("android/app/NotificationManager", DoNotGenerateAcw = true)]
    public class NotificationManager : Java.Lang.Object
    {
        static readonly List<KeyValuePair<int, Notification>> posted = new List<KeyValuePair<int, Notification>>();

        /// <summary>The notifications shown, oldest first.</summary>
        public static IList<Notification> Posted
        {
            get
            {
                lock (posted)
                {
                    return posted.ConvertAll(p => p.Value);
                }
            }
        }

        /// <summary>A notification with the id of a shown one replaces it in place.</summary>
        public void Notify(int id, Notification notification)
        {
            lock (posted)
            {
                var index = posted.FindIndex(p => p.Key == id);
                if (index < 0)
                {
                    posted.Add(new KeyValuePair<int, Notification>(id, notification));
                }
                else
                {
                    posted[index] = new KeyValuePair<int, Notification>(id, notification);
                }
            }
        }

        public void Cancel(int id)
        {
            lock (posted)
            {
                posted.RemoveAll(p => p.Key == id);
            }
        }

        public void CancelAll()
        {
            lock (posted)
            {
                posted.Clear();
            }
        }

        /// <summary>The user's tap: sends the content intent; an AutoCancel notification goes away.</summary>
        public static void Tap(Notification notification)
        {
            if ((notification.Flags & NotificationFlags.AutoCancel) != 0)
            {
                lock (posted)
                {
                    posted.RemoveAll(p => p.Value == notification);
                }
            }
            if (notification.ContentIntent != null)
            {
                notification.ContentIntent.Send();
            }
        }
    }

    [Register("android/app/PendingIntent", DoNotGenerateAcw = true)]
    public sealed class PendingIntent : Java.Lang.Object
    {
        readonly Context context;
        readonly Action<Context, Intent> send;

        PendingIntent(Context context, Intent intent, Action<Context, Intent> send)
        {
            this.context = context;
            Intent = intent;
            this.send = send;
        }

        public Intent Intent { get; private set; }

        /// <summary>
        /// In all three factories of this stub, requestCode and flags are ignored and every call
        /// wraps a new PendingIntent. NoCreate therefore never yields null, and UpdateCurrent and
        /// CancelCurrent leave earlier ones untouched. On Android, these flags act on a matching
        /// existing PendingIntent.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            return new PendingIntent(context, intent, (from, what) => from.StartActivity(what));
        }

        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            return new PendingIntent(context, intent, (from, what) => from.SendBroadcast(what));
        }

        public static PendingIntent GetService(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            return new PendingIntent(context, intent, (from, what) => from.StartService(what));
        }

        /// <summary>Performs the operation, as the system does for its creator.</summary>
        public void Send()
        {
            send(context, Intent);
        }
    }

    [Flags]
    public enum PendingIntentFlags
    {
        OneShot = 1073741824,
        NoCreate = 536870912,
        CancelCurrent = 268435456,
        UpdateCurrent = 134217728,
    }
}

namespace Android.Content
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
        public bool Enabled { get; set; } = true;
        public bool Exported { get; set; }
        public string Icon { get; set; }
        public string Label { get; set; }
        public string Name { get; set; }
        public string Permission { get; set; }
        public string Process { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class ContentProviderAttribute : Attribute
    {
        public ContentProviderAttribute(string[] authorities)
        {
            Authorities = authorities;
        }

        public string[] Authorities { get; private set; }
        public bool Exported { get; set; }
        public string Name { get; set; }
    }
}
