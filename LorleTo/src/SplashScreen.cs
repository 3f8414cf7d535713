/*
 * Splash activity that starts the MvvmCross app and turns the launching intent into start
 * parameters. Deep-link host, scheme and article id, and push-notification extras, are passed on
 * or saved to settings. On a first load, a two-second timer swaps the splash image for an
 * initialization message. That swap is replayed after a configuration change. Analytics are set up
 * once after navigation starts. OnNewIntent keeps the previous intent so TriggerFirstNavigate can
 * read the new one and then restore it.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.ViewModels;
using Evtevel.Core;
using Evtevel.Plugin;
using Evtevel.Plugin.Device;
using Evtevel.Plugin.Logger;
using LorleTo;
using Xamarin;

namespace LorleTo
{
    /// <summary>
    /// ConfigurationChanges keeps the activity alive on rotation, so OnConfigurationChanged has to
    /// refresh the splash image itself; SingleTask lets later launches arrive through OnNewIntent.
    /// </summary>
    [Activity(Theme = "@android:style/Theme.NoTitleBar", MainLauncher = true, NoHistory = true, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, LaunchMode = LaunchMode.SingleTask)]
    public class SplashScreen : MvxSplashScreenActivity
    {
        private static readonly ILog Logger = LogManager.GetLogger("SplashScreen");

        private Intent _originalIntent;
        private CountDownTimer _timer;
        /// <summary>
        /// Set when the first-load timer starts; together with _isTimerFinish it tells
        /// OnConfigurationChanged to show the initialization message again.
        /// </summary>
        private bool _isInitialize;
        private bool _isTimerFinish;
        private ImageView _splashImage;

        public SplashScreen() : base(Resource.Layout.SplashScreen)
        {
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            _isTimerFinish = false;
            _isInitialize = false;
            SetOrientation();

            _timer = new SplashCountDownTimer(SplashAnimationFinished);
        }

        /// <summary>
        /// Locks to portrait on phones. If IDeviceInfo cannot be resolved, the is_device_tablet
        /// resource value itself decides whether to lock. Before SDK 18, plain Portrait is used
        /// instead of SensorPortrait.
        /// </summary>
        private void SetOrientation()
        {
            _splashImage = FindViewById<ImageView>(Resource.Id.SplashImage);
            IDeviceInfo deviceInfo;
            try
            {
                Mvx.TryResolve(out deviceInfo);
            }
            catch (System.Exception ex)
            {
                deviceInfo = null;
                Logger.Error("failed initing Mvx " + ex.StackTrace, "SetOrientation");
            }

            var lockToPortrait = deviceInfo != null ? !deviceInfo.IsTablet : Resources.GetBoolean(Resource.Boolean.is_device_tablet);

            if (!lockToPortrait)
            {
                return;
            }

            RequestedOrientation = (int)Build.VERSION.SdkInt < 18 ? ScreenOrientation.Portrait : ScreenOrientation.SensorPortrait;

            try
            {
                _splashImage.SetImageDrawable(Resources.GetDrawable(Resource.Drawable.splash));
            }
            catch (System.Exception ex)
            {
                Logger.Error(ex, GetType().Name);
            }
        }

        public override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            try
            {
                if (_splashImage == null)
                {
                    _splashImage = FindViewById<ImageView>(Resource.Id.SplashImage);
                }

                _splashImage.SetImageDrawable(Resources.GetDrawable(Resource.Drawable.splash));
            }
            catch (System.Exception)
            {
                Log.Error("failed to set content on onConfigurationChanged", "splashScreen");
            }

            // The image was just reset, so if the timer has already swapped in the initialization
            // message, it is shown again.
            if (_isInitialize && _isTimerFinish)
            {
                SplashAnimationFinished();
            }
        }

        /// <summary>
        /// Builds the start parameters. A deep link with the app's scheme gives method and scheme,
        /// e.g. a link whose host is "article" with aid=5 gives method=article and aid=5. A "file"
        /// extra adds IsPushNotification and is saved as pushFile.
        /// </summary>
        protected override void TriggerFirstNavigate()
        {
            Dictionary<string, string> loadParams = null;
            if ((Intent != null) && (Intent.Data != null))
            {
                if (IsDeepLink(Intent))
                {
                    var data = Intent.Data;
                    var host = data.Host;
                    var scheme = Intent.Scheme;

                    if (host != string.Empty)
                    {
                        loadParams = new Dictionary<string, string> { { "method", host }, { "scheme", scheme } };
                        var articleId = data.GetQueryParameter("aid");
                        if (articleId != string.Empty)
                        {
                            loadParams.Add("aid", articleId);
                        }
                    }
                }
            }

            if (Intent != null)
            {
                Intent intent = Intent;

                // push notification
                if (intent.GetStringExtra("file") != null)
                {
                    loadParams = loadParams ?? new Dictionary<string, string>();
                    loadParams.Add("IsPushNotification", "true");
                    Mvx.Resolve<ISettings>().AddOrUpdateValue("pushFile", intent.GetStringExtra("file"));
                }

                if (intent.GetStringExtra("aid") != null)
                {
                    Mvx.Resolve<ISettings>().AddOrUpdateValue("pushArticleId", intent.GetStringExtra("aid"));
                }
            }

            // The intent from OnNewIntent has been read above; the one it replaced is restored as
            // the activity's Intent.
            if (_originalIntent != null)
            {
                Intent = _originalIntent;
            }

            var settings = Mvx.Resolve<ISettings>();

            // The initialization message is only scheduled while the firstLoad setting is false,
            // and the app is started right after either way.
            if (!settings.GetValue("firstLoad", false))
            {
                _isInitialize = true;
                _timer.Start();
            }

            var start = Mvx.Resolve<IMvxAppStart>();
            Logger.Debug("Starting app from SplashScreen", "TriggerFirstNavigate");
            start.Start(loadParams);

            if (!Insights.IsInitialized)
            {
                RegisterXamarinComponents();
            }
        }

        /// <summary>
        /// Insights is set up only when XamarinInsightsOn is true. An empty stored id falls back to
        /// the helper dictionary keyed by the app name plus "p", e.g. "MyApp" looks up "MyApp" +
        /// "p". The device model then identifies the user.
        /// </summary>
        private void RegisterXamarinComponents()
        {
            var appName = ApplicationContext.GetString(Resource.String.appName);
 
            string insightsAppId = null;

            bool isXamarinInsightsEnabled;

            ISettings appSettings = Mvx.Resolve<ISettings>();

            insightsAppId = appSettings.GetValue<string>("XamarinInsightsAppId", null);
            isXamarinInsightsEnabled = appSettings.GetValue("XamarinInsightsOn", false);

            
            if (isXamarinInsightsEnabled)
            {
                if (string.IsNullOrEmpty(insightsAppId))
                {
                    Dictionary<string, string> xamarinInsightsDictionary = XamarinInsightsHelper.GetXamarinInsightsDictionary();
                    xamarinInsightsDictionary.TryGetValue(appName + "p", out insightsAppId);
                }

                if (!string.IsNullOrEmpty(insightsAppId))
                {
                    Insights.Initialize(insightsAppId, ApplicationContext);
                }
            }

            if (Insights.IsInitialized)
            {
                var insightsParams = new Dictionary<string, string>
                {
                    { "name", Build.Model }
                };

                Insights.Identify(Build.Model, insightsParams);
            }
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            _originalIntent = Intent;
            Intent = intent;
        }

        protected override void Dispose(bool disposing)
        {
            if (_timer != null)
            {
                _timer.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Only an intent whose scheme equals the deepLinkingProtocol string resource counts as a
        /// deep link; a missing scheme never does.
        /// </summary>
        private bool IsDeepLink(Intent intent)
        {
            if (string.IsNullOrEmpty(intent.Scheme)) return false;
            var protocol = Application.ApplicationContext.Resources.GetString(Resource.String.deepLinkingProtocol);
            return intent.Scheme.Equals(protocol);
        }

        public override bool OnKeyUp(Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back)
            {
                return base.OnKeyUp(keyCode, e);
            }
            else
            {
                return base.OnKeyUp(keyCode, e);
            }
        }

        #region spalsh timer

        /// <summary>
        /// Counts down 2000 ms once, with a tick interval equal to the total, so only OnFinish does
        /// any work.
        /// </summary>
        public class SplashCountDownTimer : CountDownTimer
        {
            private readonly System.Action _finished;

            public SplashCountDownTimer(System.Action finished)
                : base(2000, 2000)
            {
                _finished = finished;
            }

            public override void OnFinish()
            {
                _finished();
            }

            public override void OnTick(long millisUntilFinished)
            {
            }
        }

        /// <summary>
        /// The timer callback is posted to the UI thread before views are changed. _isTimerFinish
        /// is set only there, after the message is shown.
        /// </summary>
        private void SplashAnimationFinished()
        {
            Application.SynchronizationContext.Post((_) =>
            {
                var layout = FindViewById<FrameLayout>(Resource.Id.initializationLayout);
                var splash = FindViewById<ImageView>(Resource.Id.SplashImage);
                var message = "We are initializing the app on your device for the first time.\nThis may take a few seconds, thank you for your patience.";
                layout.Visibility = ViewStates.Visible;

                var tv = FindViewById<TextView>(Resource.Id.LoadingMsg);
                tv.SetText(message, TextView.BufferType.Normal);
                splash.Visibility = ViewStates.Gone;
                _isTimerFinish = true;
            }, null);
        }

        #endregion
    }
}
