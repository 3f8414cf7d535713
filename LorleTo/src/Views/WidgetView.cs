/*
 * Activity that shows a configured widget's web page, for phone or tablet, in a WebView under a
 * custom action bar. OnCreate sets up the WebView from the view model's Widget, using a
 * geolocation-capable chrome client when the widget asks for one. It then loads the
 * device-specific link and builds the action bar. WidgetWebViewClient lays a spinner over the page
 * while it loads and runs the widget's JavaScript command after each page finishes. Back presses
 * and the home button both run the view model's GoBackCommand, and pause and resume are published
 * as system messages.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Messenger;
using Evtevel.Core.Messages;
using Evtevel.Core.Models;
using Evtevel.Core.ViewModels;
using LorleTo.Adapters;
using LorleTo.Utils;
using LorleTo.Utilities;
using Evtevel.Plugin.Device;
using Evtevel.Plugin.FontsManager;
using Evtevel.Plugin.Logger;
using Synolor.Core.Attributes;
using Synolor.Core.Helpers;
using Synolor.Droid;
using System;

namespace LorleTo.Views
{
    /// <summary>
    /// SingleTask keeps a single instance in its task, and orientation and size changes are handled
    /// without recreating the activity, so the page isn't reloaded on rotation.
    /// </summary>
    [Activity(Label = "Widget",
        Theme = "@style/EvtevelActionBarTheme",
        LaunchMode = LaunchMode.SingleTask,
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    internal class WidgetView : BaseActionBarActivity
    {
        private static readonly ILog Logger = LogManager.GetLogger("WidgetView");
        private WebView _webView;
        private WebViewClient _webViewClient;
        private IFontManager<Typeface> _fontManager;
        private ImageView _menuHomeButton;
        private TextView _menuSectionView;
        private TextView _goBackButton;
        private TextView _goForwardButton;
        private TextView _refreshButton;

        public new WidgetViewModel ViewModel
        {
            get { return (WidgetViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(LorleTo.Resource.Layout.WidgetView);
            
            var widget = ViewModel.Widget;
            _fontManager = Mvx.Resolve<IFontManager<Typeface>>();
            _webView = FindViewById<WebView>(LorleTo.Resource.Id.widgetWebView);

            var webViewSettings = _webView.Settings;
            webViewSettings.JavaScriptEnabled = true;
            webViewSettings.BuiltInZoomControls = false;
            _webView.RequestFocusFromTouch();

            // The widget's JavaScript command goes to the client, which injects it after every
            // page load.
            _webViewClient = new WidgetWebViewClient(widget.JScommand);
            _webView.SetWebViewClient(_webViewClient);

            if (!widget.IsGeolocation) {
                _webView.SetWebChromeClient(new Android.Webkit.WebChromeClient());
            } else {
                _webView.SetWebChromeClient(new WeatherGeoChromeClient(widget.TabletLink, widget.PhoneLink));
               
                // Geolocation widgets also get app cache, database and DOM storage, with the
                // geolocation database kept in the app's private data directory.
                _webView.Settings.SetAppCacheEnabled(true);
                _webView.Settings.DatabaseEnabled = true;
                _webView.Settings.DomStorageEnabled = true;
                _webView.Settings.SetGeolocationEnabled(true);
                _webView.Settings.SetGeolocationDatabasePath("/data/data/" + PackageName);
            }

            var isTablet = Mvx.Resolve<IDeviceInfo>().IsTablet;
            // The link is chosen strictly by device type: if the matching link is empty nothing is
            // loaded, even when the other link is set.
            if (isTablet && !string.IsNullOrEmpty(ViewModel.Widget.TabletLink))
            {
                _webView.LoadUrl(ViewModel.Widget.TabletLink);
            }
            else if (!isTablet && !string.IsNullOrEmpty(ViewModel.Widget.PhoneLink))
            {
                _webView.LoadUrl(ViewModel.Widget.PhoneLink);
            }

            BuildActionBar();
        }
        
        private void AddHeaderShadow()
        {
            var logoBorderView = FindViewById<View>(LorleTo.Resource.Id.logoBorderView);
            if (ViewModel.ApplicationAttributes != null)
                AttributesUtils.BuildHeaderShadow(logoBorderView, ViewModel.ApplicationAttributes.Header.Attributes);
        }

        protected override void OnPause()
        {
            base.OnPause();
            // base.OnPause runs first, so the analytics stop happens before the pause message goes
            // out.
            PublishEvent(new SystemPauseEventMessage(this));
        }

        protected override void OnResume()
        {
            base.OnResume();
            PublishEvent(new SystemResumeEventMessage(this));
        }

        private void PublishEvent(SystemEventMessage eventMessage)
        {
            try
            {
                IMvxMessenger messenger = null;
                // TryResolve leaves the messenger null when none is registered, and then nothing
                // is published. Any failure while publishing is logged with the event name instead
                // of being thrown.
                Mvx.TryResolve(out messenger);

                if (messenger != null)
                {
                    messenger.Publish(eventMessage);
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("MvxMessenger could not be reached, EventNames: {0}, {1}", eventMessage.Event, ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // During finalization (disposing false) handlers are left alone; only an explicit
            // Dispose detaches the home button click handler.
            if (!disposing)
            {
                return;
            }

            if (_menuHomeButton != null)
                _menuHomeButton.Click -= OnMenuHomeButtonOnClick;
        }

        public override void OnBackPressed()
        {
            // Replaces the default finish, so the view model decides what going back does.
            ViewModel.GoBackCommand.Execute();
        }

        public override View OnCreateView(View parent, string name, Context context, IAttributeSet attrs)
        {
            var isTablet = Mvx.Resolve<IDeviceInfo>().IsTablet;
            if (isTablet)
            {
                return base.OnCreateView(parent, name, context, attrs);
            }

            // This runs for each inflated view, and on phones it locks the screen to portrait.
            // Below JellyBeanMr2 it uses fixed Portrait; from then on it uses SensorPortrait,
            // which lets the sensor choose either portrait direction. Tablets keep the default
            // orientation.
            RequestedOrientation = Build.VERSION.SdkInt < BuildVersionCodes.JellyBeanMr2
                ? ScreenOrientation.Portrait
                : ScreenOrientation.SensorPortrait;
            
            return base.OnCreateView(parent, name, context, attrs);
        }

        #region ActionBar Handling
        private void BuildActionBar()
        {
            // The Action Bar is a window feature that identifies the user's location and provides user actions and navigation modes
            var actionBar = ActionBar;

            // Home, up, title and logo are all hidden, so the custom view set below is the only
            // content of the bar.
            actionBar.SetDisplayHomeAsUpEnabled(false);
            actionBar.SetHomeButtonEnabled(false);

            actionBar.SetDisplayShowTitleEnabled(false);
            actionBar.SetDisplayShowHomeEnabled(false);
            actionBar.SetDisplayUseLogoEnabled(false);

            // Header styling is optional: without application or header attributes the bar keeps
            // its theme background, and the menu keeps its default colors and font.
            if (ViewModel.ApplicationAttributes != null && ViewModel.ApplicationAttributes.Header.Attributes != null)
            {
                actionBar.SetBackgroundDrawable(
                    DroidUtils.BuildHeaderDrawable(ViewModel.ApplicationAttributes.Header.Attributes));
            }

            actionBar.SetDisplayShowCustomEnabled(true);

            _fontManager = Mvx.Resolve<IFontManager<Typeface>>();

            var customView = (RelativeLayout)LayoutInflater.Inflate(LorleTo.Resource.Layout.WidgetActionbarIcon, null);

            _menuHomeButton = customView.FindViewById<ImageView>(LorleTo.Resource.Id.menuHomeButton);
            _menuSectionView = customView.FindViewById<TextView>(LorleTo.Resource.Id.menuSectionView);

            if (ViewModel.ApplicationAttributes != null && ViewModel.ApplicationAttributes.Header.Attributes != null)
            {
                var menuIconAttributes = new IconAttributes(ViewModel.ApplicationAttributes.Header.Attributes.MenuIconAttributes);
                // Color.ParseColor throws on a string that isn't a valid color, so a malformed
                // menu icon color stops the action bar from being built.
                var color = Color.ParseColor(menuIconAttributes.Color);

                var typeFace = Mvx.Resolve<IFontManager<Typeface>>()
                    .GetTypeFace(ViewModel.ApplicationAttributes.General.GeneralAttrs.FontType, string.Empty);

                _menuSectionView.SetTypeface(typeFace, TypefaceStyle.Normal);
                _menuSectionView.SetTextColor(color);
                _menuHomeButton.SetColorFilter(Color.ParseColor(menuIconAttributes.Color));
            }

            _menuSectionView.Text = ViewModel.Widget.Title;
            _menuHomeButton.Click += OnMenuHomeButtonOnClick;
            // The custom view is stretched to the full width and height of the bar.
            actionBar.SetCustomView(customView, new ActionBar.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
        }

        private void OnMenuHomeButtonOnClick(object sender, EventArgs e)
        {
            ViewModel.GoBackCommand.Execute();
        }
        #endregion

        #region Inner classes

        public class WidgetWebViewClient : WebViewClient
        {
            private readonly string _javaScript;
            /// <summary>
            /// Created once, on the first OnPageStarted, and reused for every later page load.
            /// </summary>
            private RelativeLayout _progressLayout;

            public WidgetWebViewClient(string jsCommands)
            {
                _javaScript = jsCommands;
            }

            public override void OnPageStarted(WebView view, string url, Bitmap favicon)
            {
                if (_progressLayout == null)
                {
                    _progressLayout = new RelativeLayout(view.Context);

                    var progressBar = new ProgressBar(view.Context, null, Android.Resource.Attribute.ProgressBarStyleLarge);
                    var layoutParams = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.WrapContent, RelativeLayout.LayoutParams.WrapContent);

                    layoutParams.AddRule(LayoutRules.CenterHorizontal);
                    layoutParams.AddRule(LayoutRules.CenterVertical);
                    _progressLayout.AddView(progressBar, layoutParams);
                    // Black at alpha 34 of 255, a light dim over the page behind the spinner.
                    _progressLayout.SetBackgroundColor(new Color(0, 0, 0, 34));
                }

                if (_progressLayout.Parent == null)
                {
                    // The overlay is added to the WebView's parent, which must be a FrameLayout,
                    // so it covers the WebView at full size.
                    var mainFrame = (FrameLayout) view.Parent;
                    var layoutParams = new FrameLayout.LayoutParams(FrameLayout.LayoutParams.MatchParent, FrameLayout.LayoutParams.MatchParent);
                    mainFrame.AddView(_progressLayout, layoutParams);
                }
                else
                {
                    // A page start that comes before the previous finish finds the overlay still
                    // attached. A view can have only one parent, so adding it again would fail;
                    // the case is only logged.
                    Logger.Info("OnPageStarted called before OnPageFinshed after reloading the URL");
                }

                base.OnPageStarted(view, url, favicon);
            }

            public override void OnPageFinished(WebView view, string url)
            {
                if (!string.IsNullOrEmpty(_javaScript))
                {
                    // Runs the widget's script in the loaded page through a javascript: URL, on
                    // every finished page, including later navigations.
                    view.LoadUrl("javascript:" + _javaScript);
                }

                base.OnPageFinished(view, url);

                var parent = (ViewGroup)view.Parent;
                // Removing the overlay detaches it, so the next OnPageStarted attaches it again.
                parent.RemoveView(_progressLayout);
            }
        }
        #endregion
    }
}
