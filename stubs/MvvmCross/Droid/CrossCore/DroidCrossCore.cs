// Stand-in for MvvmCross 3 (Cirrious.CrossCore.Droid, .Droid.Platform, .Droid.Views): Android trace, globals, top activity, main-thread dispatcher and event-source activities.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.Platform;

namespace Cirrious.CrossCore.Droid
{
    /// <summary>
    /// Trace to the Android log (Android.Util.Log), tagged like MvvmCross ("mvx" by default).
    /// </summary>
    public class MvxAndroidTrace : IMvxTrace
    {
        public void Trace(MvxTraceLevel level, string tag, Func<string> message)
        {
            Trace(level, tag, message == null ? string.Empty : message());
        }

        public void Trace(MvxTraceLevel level, string tag, string message)
        {
            switch (level)
            {
                case MvxTraceLevel.Error:
                    Android.Util.Log.Error(tag, message);
                    break;
                case MvxTraceLevel.Warning:
                    Android.Util.Log.Warn(tag, message);
                    break;
                default:
                    Android.Util.Log.Debug(tag, message);
                    break;
            }
        }

        public void Trace(MvxTraceLevel level, string tag, string message, params object[] args)
        {
            Trace(level, tag, args == null || args.Length == 0 ? message : string.Format(message, args));
        }
    }
}

namespace Cirrious.CrossCore.Droid.Platform
{
    public interface IMvxAndroidGlobals
    {
        string ExecutableNamespace { get; }
        Assembly ExecutableAssembly { get; }
        Context ApplicationContext { get; }
    }

    public interface IMvxAndroidCurrentTopActivity
    {
        Activity Activity { get; }
    }

    public interface IMvxAndroidActivityLifetimeListener
    {
        void OnCreate(Activity activity);
        void OnStart(Activity activity);
        void OnRestart(Activity activity);
        void OnResume(Activity activity);
        void OnPause(Activity activity);
        void OnStop(Activity activity);
        void OnDestroy(Activity activity);
    }

    /// <summary>
    /// Follows the MvvmCross activities' lifecycles: the top activity is the last one created,
    /// started or resumed that is not destroyed (a destroyed top activity hands over to the one
    /// below it). One process-wide instance, so activities created before setup (the splash)
    /// are known too.
    /// </summary>
    public class MvxAndroidLifetimeMonitor : IMvxAndroidActivityLifetimeListener, IMvxAndroidCurrentTopActivity
    {
        private static readonly MvxAndroidLifetimeMonitor TheInstance = new MvxAndroidLifetimeMonitor();

        private readonly List<Activity> _activities = new List<Activity>();

        public static MvxAndroidLifetimeMonitor Instance
        {
            get { return TheInstance; }
        }

        public Activity Activity
        {
            get
            {
                lock (_activities)
                {
                    return _activities.Count == 0 ? null : _activities[_activities.Count - 1];
                }
            }
        }

        public void OnCreate(Activity activity)
        {
            MoveToTop(activity);
        }

        public void OnStart(Activity activity)
        {
            MoveToTop(activity);
        }

        public void OnRestart(Activity activity)
        {
            MoveToTop(activity);
        }

        public void OnResume(Activity activity)
        {
            MoveToTop(activity);
        }

        public void OnPause(Activity activity)
        {
        }

        public void OnStop(Activity activity)
        {
        }

        /// <summary>
        /// Only takes the activity out of the list, so the one below it becomes the top. When the
        /// top activity is destroyed, MvvmCross's monitor sets it to null. MvvmCross also counts
        /// created activities to raise lifetime events, and this stub raises none.
        /// </summary>
        public void OnDestroy(Activity activity)
        {
            lock (_activities)
            {
                _activities.Remove(activity);
            }
        }

        private void MoveToTop(Activity activity)
        {
            if (activity == null)
            {
                return;
            }

            lock (_activities)
            {
                _activities.Remove(activity);
                _activities.Add(activity);
            }
        }
    }

    /// <summary>
    /// Runs actions on the Android main loop: at once when called on the main thread, else posted.
    /// </summary>
    public class MvxAndroidMainThreadDispatcher : MvxMainThreadDispatcher, IMvxMainThreadDispatcher
    {
        public bool RequestMainThreadAction(Action action)
        {
            if (action == null)
            {
                return false;
            }

            if (Looper.IsMainThread)
            {
                ExceptionMaskedAction(action);
                return true;
            }

            return new Handler(Looper.MainLooper).Post(() => ExceptionMaskedAction(action));
        }
    }
}

namespace Cirrious.CrossCore.Droid.Views
{
    /// <summary>
    /// Has no new-intent or activity-result events, which MvvmCross's event-source activity also
    /// raises.
    /// </summary>
    public interface IMvxEventSourceActivity
    {
        event EventHandler<MvxValueEventArgs<Bundle>> CreateWillBeCalled;
        event EventHandler<MvxValueEventArgs<Bundle>> CreateCalled;
        event EventHandler DestroyCalled;
        event EventHandler ResumeCalled;
        event EventHandler PauseCalled;
        event EventHandler StartCalled;
        event EventHandler RestartCalled;
        event EventHandler StopCalled;
        event EventHandler<MvxValueEventArgs<Bundle>> SaveInstanceStateCalled;
        event EventHandler DisposeCalled;
    }

    /// <summary>
    /// An activity that raises an event around each lifecycle call (the MvvmCross view adapters
    /// listen to them).
    /// </summary>
    public abstract class MvxEventSourceActivity : Activity, IMvxEventSourceActivity
    {
        protected MvxEventSourceActivity()
        {
        }

        protected MvxEventSourceActivity(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public event EventHandler<MvxValueEventArgs<Bundle>> CreateWillBeCalled;
        public event EventHandler<MvxValueEventArgs<Bundle>> CreateCalled;
        public event EventHandler DestroyCalled;
        public event EventHandler ResumeCalled;
        public event EventHandler PauseCalled;
        public event EventHandler StartCalled;
        public event EventHandler RestartCalled;
        public event EventHandler StopCalled;
        public event EventHandler<MvxValueEventArgs<Bundle>> SaveInstanceStateCalled;
        public event EventHandler DisposeCalled;

        protected override void OnCreate(Bundle bundle)
        {
            Raise(CreateWillBeCalled, bundle);
            base.OnCreate(bundle);
            Raise(CreateCalled, bundle);
        }

        protected override void OnDestroy()
        {
            Raise(DestroyCalled);
            base.OnDestroy();
        }

        protected override void OnResume()
        {
            base.OnResume();
            Raise(ResumeCalled);
        }

        protected override void OnPause()
        {
            Raise(PauseCalled);
            base.OnPause();
        }

        protected override void OnStart()
        {
            base.OnStart();
            Raise(StartCalled);
        }

        protected override void OnRestart()
        {
            base.OnRestart();
            Raise(RestartCalled);
        }

        protected override void OnStop()
        {
            Raise(StopCalled);
            base.OnStop();
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            Raise(SaveInstanceStateCalled, outState);
            base.OnSaveInstanceState(outState);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Raise(DisposeCalled);
            }

            base.Dispose(disposing);
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void Raise<T>(EventHandler<MvxValueEventArgs<T>> handler, T value)
        {
            if (handler != null)
            {
                handler(this, new MvxValueEventArgs<T>(value));
            }
        }
    }
}
