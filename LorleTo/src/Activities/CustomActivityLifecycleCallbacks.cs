/*
 * Forces a refresh or restart when the app returns after a long stay in the background. It counts
 * activity resumes and pauses. When an activity stops while the two counts are equal, it writes
 * the current time to a private shared-preferences file. On the next resume it reads and deletes
 * that timestamp. If at least MAX_BACKGROUND_APP_TIME milliseconds have passed and no activity was
 * just created, ColdRestart runs. ColdRestart only sets a force-refresh setting when the resumed
 * activity is a MainCanvasView; for any other activity it sets "forceReload" and restarts through
 * IMvxAppStart.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using Cirrious.CrossCore;
using Java.Lang;
using Synolor.Core.Attributes;
using LorleTo.Views;
using Cirrious.MvvmCross.ViewModels;

namespace LorleTo.Activities
{
    class CustomActivityLifecycleCallbacks : Java.Lang.Object, Android.App.Application.IActivityLifecycleCallbacks
    {
        /// <summary>
        /// Incremented on every resume and never reset; OnActivityStopped compares it with
        /// _stoppedAvtivities.
        /// </summary>
        private int _startedActivities;
        /// <summary>
        /// Despite its name, this counts pauses, because OnActivityPaused increments it. It is
        /// never reset.
        /// </summary>
        private int _stoppedAvtivities;
        private const string PREF_FILENAME = "restart_preff";
        private const string PREF_KEY = "last_foreground_time";
        private const long MAX_BACKGROUND_APP_TIME = 600000; // 10 minuets = 600000;

        /// <summary>
        /// Set by OnActivityCreated and cleared at the end of OnActivityResumed. While it is true,
        /// ClearCounter still removes the timestamp but skips the restart.
        /// </summary>
        private bool _isColdStart = false;


        public CustomActivityLifecycleCallbacks()
        {
            
        }

        public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
        {
            _isColdStart = true;
        }

        public void OnActivityDestroyed(Activity activity)
        {
        }

        public void OnActivityPaused(Activity activity)
        {
            _stoppedAvtivities++;
        }

        public void OnActivityResumed(Activity activity)
        {
            _startedActivities++;
            // ClearCounter must run before _isColdStart is cleared, so that a freshly created
            // activity does not trigger a restart.
            ClearCounter(activity);
            _isColdStart = false;
        }

        public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
        {
        }

        public void OnActivityStarted(Activity activity)
        {
        }

        public void OnActivityStopped(Activity activity)
        {
            // Equal counts mean every resume has been matched by a pause, so no activity is in the
            // foreground. For example, after 3 resumes and 3 pauses, this stop records the time.
            if (_startedActivities == _stoppedAvtivities)
            {
                StartCounter(activity);
            }
        }

        private void ClearCounter(Activity ctx)
        {
            // GetLong returns 0 when the key is absent, meaning no background timestamp was
            // recorded.
            long beginningTimeMilli = ctx.GetSharedPreferences(PREF_FILENAME, FileCreationMode.Private).GetLong(PREF_KEY, 0);
            if (beginningTimeMilli == 0)
            {
                // We're just returning from the app, not much to do. 
                return;
            }

            ISharedPreferences prefs = ctx.GetSharedPreferences(PREF_FILENAME, FileCreationMode.Private);
            ISharedPreferencesEditor editor = prefs.Edit();
            // Removing the key before the time check ensures a later resume never compares against
            // the same timestamp again.
            editor.Remove(PREF_KEY);
            editor.Commit();

            // For example, a stored 1,000,000 gives a limit of 1,600,000, and a restart happens
            // once CurrentTime is 1,600,000 or more.
            long backgroundTimeLimit = beginningTimeMilli + MAX_BACKGROUND_APP_TIME;
            if (backgroundTimeLimit <= CurrentTime && !_isColdStart)
            {
                ColdRestart(ctx);
            }
        }

        private void ColdRestart(Activity ctx)
        {
            // A main canvas only gets a refresh flag. Any other activity triggers a full restart.
            var droidCanvasView = ctx as MainCanvasView;
            if (droidCanvasView != null)
            {
                ISettings settings = Mvx.Resolve<ISettings>();
                Android.Util.Log.Debug("AppRestart", "ForceStarting force refreshing main canvas");
                settings.AddOrUpdateValue(AttributesStrings.FORCE_REFRESH, true);
            }
            else
            {
                try
                {
                    

                    ISettings settings = Mvx.Resolve<ISettings>();
                    settings.AddOrUpdateValue("forceReload", true);

                    // bring back home
                    Android.Util.Log.Debug("AppRestart", "ForceStarting full app restart {0}", ctx.LocalClassName);
                    // Any exception while resolving or starting is logged and swallowed.
                    var auxVm = Mvx.Resolve<IMvxAppStart>();
                    auxVm.Start();
                }
                catch (System.Exception Ex)
                {
                    Android.Util.Log.Error("AppRestart", "Failed initiating Cold Restart");
                }
            }
        }

        private void StartCounter(Context ctx)
        {
            ISharedPreferences prefs = ctx.GetSharedPreferences(PREF_FILENAME, FileCreationMode.Private);
            ISharedPreferencesEditor editor = prefs.Edit();
            editor.PutLong(PREF_KEY, CurrentTime);
            editor.Commit();
        }

        /// <summary>
        /// Wall-clock milliseconds, the same clock used both to store and to compare the timestamp.
        /// </summary>
        private long CurrentTime
        {
            get { return JavaSystem.CurrentTimeMillis(); }
        }
    }
}
