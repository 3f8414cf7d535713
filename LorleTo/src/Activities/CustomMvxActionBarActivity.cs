/*
 * Base action-bar activity that holds its screen until the shared App instance reports it is
 * initialized. On resume it either restarts the app, when the crash-restart flag is set and this
 * is not the splash screen, or shows a progress dialog and subscribes a one-shot handler to
 * App.Current.Initialized. That handler, kept in InitializedEventHandler, runs the subclass's
 * FinishedInitializing on the UI thread. OnPause detaches it from the event but keeps the field,
 * so the next OnResume can run it directly if initialization completed in the meantime.
 */
using System;
using Android.Content;
using Android.Runtime;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using Android.App;
using Android.OS;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using Chance.MvvmCross.Plugins.UserInteraction;
using Cirrious.CrossCore;
using Evtevel.Core;
using Evtevel.Core.Infratsructure;
using Evtevel.Plugin.FontsManager;
using Evtevel.Plugin.Logger;
using Synolor.Core.Attributes;
using Synolor.Core.Helpers;
using Synolor.Droid;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore.Droid.Views;
using Object = Java.Lang.Object;
using LorleTo.AppLayer;
using LorleTo.Views;
using Evtevel.Plugin.Device;
using Evtevel.Plugins.Ads.Droid;
using Evtevel.Plugins.Analytics;
using LorleTo.Activities;
using LorleTo.Adapters;
using LorleTo.Controls;
using LorleTo.Controls.SideBar;
using Evtevel.Core.ViewModels;
using LorleTo.Fragments;
using LorleTo.Utilities;
using Synolor.Core;


namespace LorleTo.Activities
{
    public abstract class CustomMvxActionBarActivity : BaseActionBarActivity
    {
        private const string LOG_TAG = "!!!!!! CustomMvxActionBarActivity";
        private static readonly ILog Logger = LogManager.GetLogger("CustomMvxActionBarActivity");
        private ProgressDialog _progress;
        /// <summary>
        /// Pending one-shot subscription; non-null means FinishedInitializing has not yet run for
        /// the current wait. OnPause detaches it from the event without clearing it.
        /// </summary>
        protected EventHandler<EventArgs> InitializedEventHandler;

        #region Constructors

	    protected CustomMvxActionBarActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        protected CustomMvxActionBarActivity() { }

        #endregion

        #region Override methods

        protected override void OnResume()
        {
            base.OnResume();
            if (!App.Current.IsInitialized)
            {
                //Handle crash and make restart
                if (App.Current.RestartMainActivityOnCrash && GetType() != typeof(SplashScreen))
                {
                    Logger.Debug("CustomMvxActionBarActivity.Not MainActivity, heading home");
                    // The flag is cleared after restarting, so a later resume that still finds the
                    // app uninitialized takes the waiting branch instead of restarting again.
                    RestartApp();
                    App.Current.RestartMainActivityOnCrash = false;
                }
                else
                {
                    _progress = ProgressDialog.Show(this, "Loading", "Please Wait...", true);
                    // Each resume in this state builds a new handler and a new dialog, replacing
                    // whatever the fields held before.
                    InitializedEventHandler = (s, e) =>
                    {
                        // The event may be raised off the UI thread, so all view work is
                        // marshalled here. The handler unsubscribes and clears itself first so it
                        // runs only once, then re-arms the crash-restart flag now that the app is
                        // known to be initialized.
                        RunOnUiThread(() =>
                        {
                            App.Current.Initialized -= InitializedEventHandler;
                            InitializedEventHandler = null;
                            FinishedInitializing();
                            if (_progress != null)
                                _progress.Dismiss();
                            App.Current.RestartMainActivityOnCrash = true;
                            // A ReadingPaneView that had to wait for initialization is closed
                            // after setup instead of staying open.
                            if (GetType() == typeof(ReadingPaneView))
                                Finish();
                        });
                    };
                    App.Current.Initialized += InitializedEventHandler;
                }
            }
            else
            {
                Logger.Debug("CustomMvxActionBarActivity.App is initialized");
                // Initialization finished while paused: run the pending handler now.
                if (InitializedEventHandler != null)
                    InitializedEventHandler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Called on the UI thread only after this activity waited for initialization; it is not
        /// called when the app was already initialized on resume and no handler was pending.
        /// </summary>
        protected abstract void FinishedInitializing();

        protected override void OnPause()
        {
            base.OnPause();
            // Only the event subscription is removed here; the field stays set so the initialized
            // branch of OnResume can invoke the handler directly.
            if (InitializedEventHandler != null)
                App.Current.Initialized -= InitializedEventHandler;
            if (_progress != null) 
                _progress.Dismiss();
        }

        protected void RestartApp()
        {
            Logger.Debug("CustomMvxActionBarActivity.RestartApp");
			// The forceReload flag is stored before the app-start object is started with a null
			// hint, and this activity then finishes.
			Mvx.Resolve<ISettings> ().AddOrUpdateValue ("forceReload", true);
			Mvx.Resolve<IMvxAppStart> ().Start (null);
            Finish();
        }
        #endregion

    }
}
