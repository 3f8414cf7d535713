/*
 * Base class for main canvas activities that must wait until App.Current reports it is
 * initialized. On resume, if the app is not initialized, one of two things happens. The activity
 * either returns to SplashScreen via RestartApp, or it subscribes a one-shot handler to
 * App.Current.Initialized. That handler runs FinishedInitializing on the UI thread, dismisses the
 * progress dialog and re-arms RestartMainActivityOnCrash. On resume after initialization,
 * analytics starts and any handler still pending runs. OnPause stops analytics, unsubscribes the
 * handler and dismisses the dialog.
 */
using System;
using Android.Content;
using Android.OS;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.Plugins.Messenger;
using Evtevel.Core.Messages;
using LorleTo.AppLayer;
using Evtevel.Plugin.Logger;
using Android.App;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using Synolor.Core.Attributes;
using Evtevel.Plugins.Analytics;

namespace LorleTo.Activities
{
    public abstract class MainCanvasViewBase : MvxActivity
    {
        private const string LOG_TAG = "!!!!!! MainCanvasViewBase";
        private static readonly ILog Logger = LogManager.GetLogger("MainCanvasViewBase");

        private ProgressDialog _progress;
        /// <summary>
        /// Subclass hook, run on the UI thread once initialization has completed.
        /// </summary>
        protected abstract void FinishedInitializing();

        /// <summary>
        /// Non-null only while waiting for initialization; the handler sets it to null after
        /// running, so it fires once.
        /// </summary>
        protected EventHandler<EventArgs> InitializedEventHandler;

        protected IAnalyticsTrackingService _analyticsService;

        protected override void OnResume()
        {
            base.OnResume();

            Logger.Debug("MainCanvasViewBase.OnCreate.", "OnResume");

            if (!App.Current.IsInitialized)
            {
                Logger.Debug("MainCanvasViewBase.App is NOT initialized", "OnResume");

                // SplashScreen itself never restarts. The flag is cleared right after restarting
                // so the next resume does not restart again.
                if (App.Current.RestartMainActivityOnCrash && GetType() != typeof(SplashScreen))
                {
                    Logger.Debug("MainCanvasViewBase.Not MainActivity, heading home", "OnResume");
                    RestartApp();
                    App.Current.RestartMainActivityOnCrash = false;
                    return;
                }

                InitializedEventHandler = (s, e) => RunOnUiThread(() =>
                {
                    Logger.Error("Running InitializedEventHandler", "OnResume");
                    // Unsubscribing inside the handler makes it one-shot even when the event fires
                    // several times.
                    App.Current.Initialized -= InitializedEventHandler;
                    InitializedEventHandler = null;
                    FinishedInitializing();

                    if (_progress != null)
                    {
                        _progress.Dismiss();
                    }
                    // Re-arms the restart-on-resume path for later resumes that find the app
                    // uninitialized.
                    App.Current.RestartMainActivityOnCrash = true;
                });
                App.Current.Initialized += InitializedEventHandler;

            }
            else
            {
                if (Mvx.TryResolve<IAnalyticsTrackingService>(out _analyticsService))
                {
                    _analyticsService.OnStart();
                }

                Logger.Debug("MainCanvasViewBase.App is initialized", "OnResume");
                // Initialization finished while paused: run the pending handler now.
                if (InitializedEventHandler != null)
                    InitializedEventHandler(this, EventArgs.Empty);
            }
        }

        protected override void OnPause()
        {
            base.OnPause();

            if (_analyticsService != null)
            {
                _analyticsService.OnStop();
            }

            // Only unsubscribes and keeps the reference, so a later OnResume in the initialized
            // branch can still invoke it.
            if (InitializedEventHandler != null)
            {
                App.Current.Initialized -= InitializedEventHandler;
            }

            if (_progress != null)
            {
                _progress.Dismiss();
            }
        }

        public void RestartApp()
        {
            // Stored in the field so OnPause can call OnStop on it.
            _analyticsService = Mvx.Resolve<IAnalyticsTrackingService>();
            Logger.Debug("MainCanvasViewBase.RestartApp", "RestartApp");

            Intent restartApp = new Intent(this, typeof(SplashScreen));
            // ClearTop makes an existing SplashScreen instance come to the top, with the
            // activities above it removed.
            restartApp.SetFlags(ActivityFlags.ClearTop);

            var messenger = Mvx.Resolve<IMvxMessenger>();
            // Published before the splash is started, so subscribers are told before navigation
            // begins.
            messenger.Publish(new RestartAppMessage(this));

            StartActivity(restartApp);

            try
            {
                ISettings settings = Mvx.Resolve<ISettings>();
                settings.AddOrUpdateValue(AttributesStrings.FORCE_REFRESH, true);
            }
            catch (Exception Ex)
            {
                Logger.ErrorFormat("Failed saving refresh data to SharedPreffrences ", Ex.StackTrace);
            }

            // Finishes this activity after the splash is launched, so the user cannot navigate
            // back to it.
            Finish();
        }
    }
}
