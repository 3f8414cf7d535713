// Stand-in for Mono.Android (the Android system's activity manager): no Android device or Java VM here.
// A simple back stack on the main loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.OS;

namespace Android.App
{
    /// <summary>What the system does for StartActivity / Finish / StartService. A host program may replace ActivityHost.Current.</summary>
    public interface IActivityHost
    {
        void StartActivity(Context from, Intent intent, int requestCode, Bundle options);
        void Finish(Activity activity);
        void StartService(Context from, Intent intent);
        void StopService(Service service);
    }

    /// <summary>Static entry points the framework classes call; they go to Current (a SimpleActivityHost unless replaced).</summary>
    public static class ActivityHost
    {
        static IActivityHost current;

        public static IActivityHost Current
        {
            get { return current ?? (current = new SimpleActivityHost()); }
            set { current = value; }
        }

        /// <summary>Current as a SimpleActivityHost (null when the host installed another kind).</summary>
        public static SimpleActivityHost Simple
        {
            get { return Current as SimpleActivityHost; }
        }

        public static void StartActivity(Context from, Intent intent, int requestCode, Bundle options)
        {
            if (intent == null)
            {
                throw new Java.Lang.NullPointerException("intent");
            }
            Current.StartActivity(from, intent, requestCode, options);
        }

        public static void Finish(Activity activity)
        {
            Current.Finish(activity);
        }

        public static void StartService(Context from, Intent intent)
        {
            Current.StartService(from, intent);
        }

        public static void StopService(Service service)
        {
            Current.StopService(service);
        }

        /// <summary>The app's [Application] class in the assembly (null when it has none).</summary>
        public static Type FindApplicationType(Assembly assembly)
        {
            return SafeTypes(assembly).FirstOrDefault(t => typeof(Application).IsAssignableFrom(t) && !t.IsAbstract && t.GetCustomAttributes(typeof(ApplicationAttribute), false).Length > 0);
        }

        /// <summary>The activity marked [Activity(MainLauncher = true)] in the assembly (null when none).</summary>
        public static Type FindMainLauncher(Assembly assembly)
        {
            return SafeTypes(assembly).FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && !t.IsAbstract
                && t.GetCustomAttributes(typeof(ActivityAttribute), false).OfType<ActivityAttribute>().Any(a => a.MainLauncher));
        }

        /// <summary>Creates the app's Application (its [Application] class, or a plain one), makes it current and calls OnCreate.</summary>
        public static Application CreateApplication(Assembly assembly)
        {
            var type = assembly == null ? null : FindApplicationType(assembly);
            Application app;
            if (type == null)
            {
                app = new Application();
            }
            else
            {
                var ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), typeof(Android.Runtime.JniHandleOwnership) }, null);
                app = ctor != null
                    ? (Application)ctor.Invoke(new object[] { Android.Runtime.JNIEnv.NewHandle(), Android.Runtime.JniHandleOwnership.DoNotTransfer })
                    : (Application)Activator.CreateInstance(type, true);
            }
            Application.SetCurrent(app);
            app.OnCreate();
            return app;
        }

        static IEnumerable<Type> SafeTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }
    }

    /// <summary>
    /// A back stack of activities. Starting one (posted on the main loop) pauses the top,
    /// creates/starts/resumes the new one (its options menu too), then stops the old one; Finish
    /// pauses/stops/destroys and resumes the one below (delivering OnActivityResult to a caller
    /// that asked for one). Honours ClearTop, NewTask|ClearTask, SingleTop and single-task/instance
    /// launch modes and NoHistory. Intents with no activity type of this app are recorded in
    /// ExternalIntents (as handed to another app).
    /// </summary>
    public class SimpleActivityHost : IActivityHost
    {
        readonly List<Activity> stack = new List<Activity>();
        readonly List<Intent> external = new List<Intent>();
        readonly List<Service> services = new List<Service>();
        readonly Handler handler = new Handler();

        /// <summary>Raised for intents no activity of this app handles (e.g. ACTION_VIEW of a web page, ACTION_SEND).</summary>
        public event Action<Context, Intent> ExternalIntentStarted;

        /// <summary>Raised after an activity was created and resumed.</summary>
        public event Action<Activity> ActivityStarted;

        /// <summary>Raised when the last activity finished (the app left the screen).</summary>
        public event Action AllFinished;

        /// <summary>Activities, bottom first.</summary>
        public IList<Activity> Activities
        {
            get { return stack.ToList(); }
        }

        public Activity Top
        {
            get { return stack.Count == 0 ? null : stack[stack.Count - 1]; }
        }

        public IList<Intent> ExternalIntents
        {
            get { return external.ToList(); }
        }

        public IList<Service> Services
        {
            get { return services.ToList(); }
        }

        /// <summary>Starts an activity of the given type (the host's launch of the main activity).</summary>
        public void Launch(Type activityType, Intent intent = null)
        {
            intent = intent ?? new Intent(Intent.ActionMain).AddCategory(Intent.CategoryLauncher);
            intent.SetClass(Application.Context, activityType);
            StartActivity(Application.Context, intent, -1, null);
        }

        public virtual void StartActivity(Context from, Intent intent, int requestCode, Bundle options)
        {
            var type = intent.ComponentType ?? ResolveByName(intent.Component);
            // Any intent whose target is not an activity type of this app is only recorded and
            // reported, even an implicit one that an intent-filter in this app's manifest would
            // match. Android instead resolves implicit intents against the installed apps, this
            // one included, and throws ActivityNotFoundException when nothing matches.
            if (type == null || !typeof(Activity).IsAssignableFrom(type))
            {
                external.Add(intent);
                Android.Util.Log.Info("ActivityHost", "Handed to another app: " + intent);
                var handler = ExternalIntentStarted;
                if (handler != null)
                {
                    handler(from, intent);
                }
                return;
            }
            var caller = FindActivity(from);
            this.handler.Post(() => Start(type, intent, requestCode, caller));
        }

        static Type ResolveByName(ComponentName component)
        {
            if (component == null || component.ClassName == null)
            {
                return null;
            }
            return Android.Views.LayoutInflater.FindType(component.ClassName);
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

        void Start(Type type, Intent intent, int requestCode, Activity caller)
        {
            var attribute = type.GetCustomAttributes(typeof(ActivityAttribute), true).OfType<ActivityAttribute>().FirstOrDefault();
            var launchMode = attribute == null ? LaunchMode.Standard : attribute.LaunchMode;
            var top = Top;
            var existing = stack.LastOrDefault(a => a.GetType() == type && !a.IsFinishing);

            if ((intent.Flags & ActivityFlags.ClearTask) != 0 && (intent.Flags & ActivityFlags.NewTask) != 0)
            {
                foreach (var activity in stack.ToArray().Reverse())
                {
                    activity.MarkFinishing();
                    Teardown(activity);
                }
                existing = null;
                top = null;
            }
            // SingleInstance is handled like SingleTask inside this one stack, so reuse tears down
            // the activities above it. Android keeps a singleInstance activity alone in its own
            // task.
            var reuse = existing != null && (
                launchMode == LaunchMode.SingleTask || launchMode == LaunchMode.SingleInstance
                || ((intent.Flags & ActivityFlags.ClearTop) != 0 && launchMode != LaunchMode.Standard)
                || ((intent.Flags & ActivityFlags.ClearTop) != 0 && (intent.Flags & ActivityFlags.SingleTop) != 0)
                || ((launchMode == LaunchMode.SingleTop || (intent.Flags & ActivityFlags.SingleTop) != 0) && existing == top));
            if (existing != null && (intent.Flags & ActivityFlags.ClearTop) != 0 && !reuse)
            {
                foreach (var activity in stack.Skip(stack.IndexOf(existing)).ToArray().Reverse())
                {
                    activity.MarkFinishing();
                    Teardown(activity);
                }
                top = Top;
                existing = null;
            }
            if (reuse)
            {
                foreach (var above in stack.Skip(stack.IndexOf(existing) + 1).ToArray().Reverse())
                {
                    above.MarkFinishing();
                    Teardown(above);
                }
                if (existing.State == ActivityState.Resumed)
                {
                    existing.PerformPause();
                }
                existing.PerformNewIntent(intent);
                if (existing.State == ActivityState.Stopped)
                {
                    existing.PerformRestart();
                }
                else if (existing.State != ActivityState.Started)
                {
                    existing.PerformStart();
                }
                existing.PerformResume();
                return;
            }

            if (top != null)
            {
                top.PerformUserLeaving();
                top.PerformPause();
            }
            var created = (Activity)Create(type);
            created.Intent = intent;
            created.RequestCode = requestCode;
            created.Caller = caller;
            stack.Add(created);
            created.PerformCreate(null);
            if (created.IsFinishing)
            {
                Remove(created);
                Resume(top);
                return;
            }
            created.PerformStart();
            created.PerformResume();
            created.PerformCreateOptionsMenu();
            if (top != null && !top.IsFinishing)
            {
                top.PerformSaveInstanceState(new Bundle());
                top.PerformStop();
                var topAttribute = top.ActivityAttribute;
                if (topAttribute != null && topAttribute.NoHistory)
                {
                    top.MarkFinishing();
                    Teardown(top);
                }
            }
            var started = ActivityStarted;
            if (started != null)
            {
                started(created);
            }
        }

        /// <summary>A component by its parameterless constructor, else its (IntPtr, JniHandleOwnership) one.</summary>
        static object Create(Type type)
        {
            var plain = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (plain != null)
            {
                return plain.Invoke(null);
            }
            var jni = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), typeof(Android.Runtime.JniHandleOwnership) }, null);
            if (jni != null)
            {
                return jni.Invoke(new object[] { Android.Runtime.JNIEnv.NewHandle(), Android.Runtime.JniHandleOwnership.DoNotTransfer });
            }
            throw new Java.Lang.RuntimeException("Unable to instantiate " + type.FullName + ": no usable constructor");
        }

        void Resume(Activity activity)
        {
            if (activity == null || activity.IsFinishing)
            {
                return;
            }
            if (activity.State == ActivityState.Stopped)
            {
                activity.PerformRestart();
            }
            activity.PerformResume();
        }

        void Teardown(Activity activity)
        {
            activity.PerformPause();
            activity.PerformStop();
            activity.PerformDestroy();
            Remove(activity);
        }

        void Remove(Activity activity)
        {
            stack.Remove(activity);
            if (stack.Count == 0)
            {
                var handler = AllFinished;
                if (handler != null)
                {
                    handler();
                }
            }
        }

        public virtual void Finish(Activity activity)
        {
            handler.Post(() =>
            {
                if (!stack.Contains(activity))
                {
                    activity.PerformPause();
                    activity.PerformStop();
                    activity.PerformDestroy();
                    return;
                }
                var wasTop = activity == Top;
                activity.PerformPause();
                if (wasTop)
                {
                    var below = stack.Count > 1 ? stack[stack.Count - 2] : null;
                    if (below != null && activity.RequestCode >= 0 && activity.Caller == below)
                    {
                        below.PerformActivityResult(activity.RequestCode, activity.ResultCode, activity.ResultData);
                    }
                    else if (activity.Caller != null && activity.RequestCode >= 0 && stack.Contains(activity.Caller))
                    {
                        activity.Caller.PerformActivityResult(activity.RequestCode, activity.ResultCode, activity.ResultData);
                    }
                    stack.Remove(activity);
                    Resume(below);
                    stack.Add(activity);
                }
                activity.PerformStop();
                activity.PerformDestroy();
                Remove(activity);
            });
        }

        /// <summary>The back key: the top activity's OnKeyDown/OnKeyUp (OnBackPressed by default).</summary>
        public bool Back()
        {
            var top = Top;
            if (top == null)
            {
                return false;
            }
            if (Dialog.TopShowing != null)
            {
                Dialog.TopShowing.OnBackPressed();
                return true;
            }
            var down = new Android.Views.KeyEvent(Android.Views.KeyEventActions.Down, Android.Views.Keycode.Back);
            if (!top.DispatchKeyEvent(down))
            {
                return false;
            }
            top.DispatchKeyEvent(new Android.Views.KeyEvent(Android.Views.KeyEventActions.Up, Android.Views.Keycode.Back));
            return true;
        }

        public virtual void StartService(Context from, Intent intent)
        {
            var type = intent.ComponentType ?? ResolveByName(intent.Component);
            // A service intent that names no service type of this app is only recorded, with no
            // exception and no ExternalIntentStarted event. From API level 21, Android throws
            // IllegalArgumentException for an implicit service intent.
            if (type == null || !typeof(Service).IsAssignableFrom(type))
            {
                external.Add(intent);
                return;
            }
            handler.Post(() =>
            {
                var service = services.FirstOrDefault(s => s.GetType() == type);
                if (service == null)
                {
                    service = (Service)Create(type);
                    services.Add(service);
                    service.OnCreate();
                }
                // The third argument is the number of running services, not a per-request id.
                // Android passes a startId that grows with each start request, and StopSelf(int)
                // compares against that id.
                service.OnStartCommand(intent, 0, services.Count);
            });
        }

        public virtual void StopService(Service service)
        {
            handler.Post(() =>
            {
                if (services.Remove(service))
                {
                    service.OnDestroy();
                }
            });
        }
    }
}
