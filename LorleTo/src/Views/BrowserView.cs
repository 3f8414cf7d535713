/*
 * Hosts a web page inside an activity whose action bar (and, on phones, a bottom navigation bar)
 * slides out of the way as the user scrolls. OnCreate loads the view model's UrlLink into a
 * JavaScript-enabled WebView, builds a custom action bar and schedules both bars to hide after a
 * few seconds. Touches on the web view move a shared delta counter, which sets how far the bars
 * are hidden, and lifting the finger snaps them fully shown or fully hidden. View model property
 * changes reload the page, update the section label or restyle the bar. The nested web client
 * reports finished pages and turns deep-link URLs into messenger messages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Views.Animations;
using Android.Webkit;
using Android.Widget;
using Evtevel.Core.Messages;
using Evtevel.Core.ViewModels;
using Evtevel.Plugin.FontsManager;
using Evtevel.Plugin.Logger;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Plugins.Messenger;
using LorleTo.Utils;
using Toast = Android.Widget.Toast;
using View = Android.Views.View;
using Synolor.Core.Helpers;
using Synolor.Droid;
using Android.Content.PM;

namespace LorleTo.Views
{
    /// <summary>
    /// A single instance that handles orientation and screen-size changes itself, so rotating keeps
    /// this activity, its WebView and the loaded page instead of recreating them.
    /// </summary>
    [Activity(Label = "Browser", Theme = "@style/EvtevelOverlayActionBarTheme", LaunchMode = LaunchMode.SingleInstance,
        ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    internal class BrowserView : BaseActionBarActivity, View.IOnTouchListener
    {

        private WebView _webView;
        private WebViewClient _webViewClient;
        private IFontManager<Android.Graphics.Typeface> _fontManager;
        private ImageView _menuHomeButton;
        private TextView _menuSectionView;
        private ImageView _goBackButton, _goForwardButton, _refreshButton;
        private RelativeLayout _containernavigationLayout;
        private View shadowView;
        /// <summary>
        /// How far the bars are pushed out of view, from 0 (fully shown) to heightNavigationLayout
        /// (fully hidden); reset to fully hidden at the end of each gesture.
        /// </summary>
        private int delta;
        /// <summary>
        /// Taken from the action bar height on the first touch where it is non-zero; it is the
        /// distance both bars travel.
        /// </summary>
        private int heightNavigationLayout;
        /// <summary>
        /// True unless the device info reports a tablet; only phones get the bottom navigation bar
        /// and have it moved by touches.
        /// </summary>
        private bool _isPhone = false;


        /// <summary>
        /// Y of the previous touch event, used to measure finger movement between frames.
        /// </summary>
        private float _mLastMotionY = -1;
        private readonly static ILog logger = LogManager.GetLogger("BrowserView");
        private bool _actionBarInited = false;
        private RelativeLayout _actionBarLayout;
        /// <summary>
        /// Created on first use; it posts the delayed hide callbacks and is disposed in Dispose.
        /// </summary>
        private Handler _handler;
        private Animation _hideActionBarAnim;
        /// <summary>
        /// Loaded once and reused for every slide-out.
        /// </summary>
        private Animation _hideNavigationBarAnim;

        public BrowserView()
            : base()
        {
        }


        /// <summary>
        /// Casts the base view model to BrowserViewModel, so reading it throws if any other type
        /// was assigned.
        /// </summary>
        public new BrowserViewModel ViewModel
        {
            get { return (BrowserViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.BrowserView);


            _webView = (WebView)FindViewById(Resource.Id.ContentWebView);

            var settings = _webView.Settings;

            settings.JavaScriptEnabled = true;
            settings.BuiltInZoomControls = true;

            _webView.RequestFocusFromTouch();
            // The client gets the view model so it can report finished loads back and intercept
            // deep links.
            _webViewClient = new BrowserWebClient(this, ViewModel);
            _webView.SetWebViewClient(_webViewClient);

            _webView.SetWebChromeClient(new WebChromeClient());

            _webView.Settings.LoadWithOverviewMode = true;
            _webView.Settings.UseWideViewPort = true;

            // Subscribed here and removed in OnDestroy; later UrlLink changes reload the page
            // through this handler.
            ViewModel.PropertyChanged += ViewModelOnPropertyChanged;

            // A null UrlLink leaves the view blank until the view model raises a UrlLink change.
            if (ViewModel.UrlLink != null)
            {
                _webView.LoadUrl(ViewModel.UrlLink);
                logger.Info("About to load : " + ViewModel.UrlLink);
            }

            // Must be set before BuildActionBar, because BindActionBar uses it to choose the
            // tablet or the phone button layout.
            _isPhone = !Mvx.Resolve<Evtevel.Plugin.Device.IDeviceInfo>().IsTablet;
            // Routes every touch on the page to OnTouch, which moves the bars.
            _webView.SetOnTouchListener(this);
            settings.BuiltInZoomControls = false;
            // A failure while building the custom bar is logged, and the page still works without
            // it.
            try
            {
                BuildActionBar();
            }
            catch (Exception ex)
            {
                logger.Error(new object[] { ex.StackTrace });
            }

            // Starts the first countdown so the bars hide shortly after the page opens.
            HideActionBarWithDelay();

		}

        /// <summary>
        /// Used by the delayed callbacks; the IsShowing check makes it do nothing when the bar is
        /// already hidden.
        /// </summary>
        private void HideActionBar()
        {
            if (ActionBar.IsShowing)
                ActionBar.Hide();
        }

        /// <summary>
        /// On phones this plays the slide-out on the bottom container. The container is only set
        /// once OnTouch or MoveNaviagtionToButtom has looked it up, so before that only the action
        /// bar is hidden.
        /// </summary>
        private void HideActionNavigaionBarWithAnim()
        {
            if (_isPhone)
            {
                if (_hideNavigationBarAnim == null)
                {
                    _hideNavigationBarAnim = AnimationUtils.LoadAnimation(this, Resource.Animation.slide_out_bottom);
                }
                if (_containernavigationLayout != null)
                {
                    _containernavigationLayout.StartAnimation(_hideNavigationBarAnim);
                }
            }
           
            if (ActionBar.IsShowing)
                ActionBar.Hide();
        }

        private void HideNavigationBar()
        {
            if (_containernavigationLayout != null)
            {
                // Scrolling the container's content by minus its own height pushes the bar content
                // fully out of its bounds. This is the same position ScrollBarsY uses when delta
                // equals heightNavigationLayout.
                _containernavigationLayout.ScrollTo(0, -_containernavigationLayout.Height);
            }
        }

        /// <summary>
        /// The animated hide runs at 3000 ms. 250 ms later come the plain action bar hide and, on
        /// phones, the final HideNavigationBar offset, so the slide-out plays before the bar is
        /// parked out of view. Pending callbacks are removed first, so a new call restarts the
        /// countdown instead of adding another.
        /// </summary>
        private void HideActionBarWithDelay()
        {
            if (_handler == null)
            {
                _handler = new Handler();
            }
            _handler.RemoveCallbacks(HideActionBar);
            _handler.RemoveCallbacks(HideActionNavigaionBarWithAnim);

            _handler.PostDelayed(HideActionBar, 3250);
            _handler.PostDelayed(HideActionNavigaionBarWithAnim, 3000);
            if (_isPhone)
            {
                _handler.RemoveCallbacks(HideNavigationBar);
                _handler.PostDelayed(HideNavigationBar, 3250);
            }
        }

        /// <summary>
        /// Tracks how far the bars are hidden rather than how far the page has scrolled. Moving the
        /// finger up hides the bars and moving it down reveals them, each in step with the distance
        /// moved.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {
            // Looked up here because on tablets MoveNaviagtionToButtom never stores it.
            _containernavigationLayout = _containernavigationLayout ?? FindViewById<RelativeLayout>(Resource.Id.navigationLayout);
            // Stays 0 until the action bar reports a height, so the lookup is retried on later
            // touches.
            if (heightNavigationLayout == 0)
            {
                heightNavigationLayout = this.ActionBar.Height;
                // Starting delta at the full height treats the bars as hidden.
                delta = heightNavigationLayout;
            }

            switch (e.Action)
            {
                case MotionEventActions.Down:
                    {

                        _mLastMotionY = e.GetY();
                        break;
                    }

                case MotionEventActions.Move:
                    {

                        float y = e.GetY();
                        // Positive when the finger moved up since the last event. Example with
                        // height 100 and delta 100: moving the finger down 30 px gives -30 and
                        // delta becomes 70. ScrollBarsY(70, true) then shows the action bar and,
                        // on phones, leaves the bottom bar 70 px out of view.
                        float deltaDuringFrame = _mLastMotionY - y;

                        if (deltaDuringFrame > 0)
                        {
                            delta = delta + (int)deltaDuringFrame;


                            // Clamped to the full height, so overshooting keeps the bars exactly
                            // hidden instead of scrolling further.
                            if (delta < heightNavigationLayout)
                            {
                                ScrollBarsY(delta, false);
                            }
                            else
                            {
                                ScrollBarsY(heightNavigationLayout, false);
                                delta = heightNavigationLayout;
                            }
                        }
                        else if(deltaDuringFrame < 0)
                        {
                            delta = delta + (int)deltaDuringFrame;
                            // Clamped at 0 so the bar never scrolls past its resting position.
                            if (delta > 0)
                            {
                                ScrollBarsY(delta, true);
                            }
                            else
                            {
                                ScrollBarsY(0, true);
                                delta = 0;
                            }
                        }

                        // Updated on every move so the next difference covers one frame only.
                        _mLastMotionY = y;

                        break;
                    }

                case MotionEventActions.Up:
                    {
						// Snaps the bar on release. With height 100, delta 40 gives 80, which is
						// below 100, so the bar settles fully shown; delta 60 gives 120, so it is
						// hidden.
						if (_isPhone)
						{
							_containernavigationLayout.ScrollTo(0, delta * 2 < heightNavigationLayout ? 0 : -heightNavigationLayout);
						}

                        // The auto-hide countdown is restarted only when the bars ended mostly
                        // shown.
                        if (delta * 2 < heightNavigationLayout)
                        {
                            HideActionBarWithDelay();
                        }
                            
                        _mLastMotionY = e.GetY();
                        // Resetting to the full height makes the next gesture start from the
                        // hidden state.
                        delta = heightNavigationLayout;

                        break;
                    }

                case MotionEventActions.Cancel:
                    {
                        // A cancelled gesture returns true with no snapping or delta reset. Every
                        // other action returns false, so the WebView still handles the event
                        // itself.
                        return true;
                    }
            }

            return false;
        }

		/// <summary>
		/// y is the hidden distance in pixels, and the bottom bar is scrolled by -y. The action bar
		/// is not moved by y; it is just shown or hidden according to the direction flag.
		/// </summary>
		private void ScrollBarsY(int y, bool show)
        {
			if (_isPhone)
			{
				_containernavigationLayout.ScrollTo(0, -y);
			}
            if (show)
            {

                if (!ActionBar.IsShowing)
                {
                    ActionBar.Show();
                }

            }
            else
            {
                if (ActionBar.IsShowing)
                {
                    ActionBar.Hide();

                }
            }
        }

        /// <summary>
        /// Does nothing without header attributes; otherwise it styles the header shadow view from
        /// them.
        /// </summary>
        private void AddHeaderShadow()
        {
            if (ViewModel.ApplicationAttributes == null || ViewModel.ApplicationAttributes.Header == null)
                return;
            shadowView = FindViewById(Resource.Id.DescriptionHeaderViewS);
            AttributesUtils.BuildHeaderShadow(shadowView, ViewModel.ApplicationAttributes.Header.Attributes);
        }

        protected override void OnDestroy()
        {
            // Unsubscribes first so no property change reaches a WebView that Dispose is about to
            // clear.
            ViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
            Dispose(true);
            base.OnDestroy();
        }

        protected override void OnPause()
        {
            base.OnPause();
            PublishEvent(new SystemPauseEventMessage(this));
        }

        protected override void OnResume()
        {
            base.OnResume();
            PublishEvent(new SystemResumeEventMessage(this));
        }

        /// <summary>
        /// TryResolve skips publishing when no messenger is registered. Any exception while
        /// publishing is logged with the event name instead of escaping the lifecycle callback.
        /// </summary>
        private void PublishEvent(SystemEventMessage eventMessage)
        {
            try
            {
                IMvxMessenger messenger;
                if (Mvx.TryResolve(out messenger))
                {
                    messenger.Publish(eventMessage);
                }
            }
            catch (Exception ex)
            {
                logger.ErrorFormat("MvxMessenger could not be reached, EventNames: {0}, {1}", eventMessage.Event, ex.Message);
            }
        }

        /// <summary>
        /// Neither calls the base handler nor steps back through the page history; it clears the
        /// WebView and leaves navigation to the view model's GoBackCommand.
        /// </summary>
        public override void OnBackPressed()
        {
            ClearWebView();

            ViewModel.GoBackCommand.Execute(null);
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("UrlLink"))
            {
                _webView.LoadUrl(ViewModel.UrlLink);
            }
            if (e.PropertyName.Equals("CurrentSection"))
            {
                UpdateSectionName();
            }
            if (e.PropertyName.Equals("ApplicationAttributes"))
            {
                // Rebinding covers attributes that arrive after OnCreate, when BindActionBar
                // returned early because they were missing.
                BindActionBar();
            }
        }

        /// <summary>
        /// Does nothing until BuildActionBar has found the label. An empty or null section removes
        /// the label from the layout instead of showing blank text.
        /// </summary>
        private void UpdateSectionName()
        {
            if (_menuSectionView != null)
            {
                if (string.IsNullOrEmpty(ViewModel.CurrentSection))
                {
                    _menuSectionView.Visibility = ViewStates.Gone;
                }
                else
                {
                    _menuSectionView.Text = ViewModel.CurrentSection;
                    _menuSectionView.Visibility = ViewStates.Visible;
                }
            }
        }

        /// <summary>
        /// Turns off every standard action bar element, shows only the inflated custom layout
        /// stretched across the bar, then styles it.
        /// </summary>
        private void BuildActionBar()
        {
            var actionBar = this.ActionBar;

            actionBar.SetDisplayHomeAsUpEnabled(false);
            actionBar.SetHomeButtonEnabled(false);
            actionBar.SetDisplayShowTitleEnabled(false);
            actionBar.SetDisplayShowHomeEnabled(false);
            actionBar.SetDisplayUseLogoEnabled(false);
            actionBar.SetDisplayShowCustomEnabled(true);

            _actionBarLayout = (RelativeLayout)LayoutInflater.Inflate(Resource.Layout.ActionBarCustomMenu, null);
            _menuHomeButton = (ImageView)_actionBarLayout.FindViewById(Resource.Id.BtnMenu);
            // Tinting waits for attributes; without them the menu button keeps its untinted
            // drawable.
            if(ViewModel.ApplicationAttributes !=null )
            {
                var menuIconAttributes = new IconAttributes(ViewModel.ApplicationAttributes.Header.Attributes.MenuIconAttributes);
                _menuHomeButton.SetColorFilter(Android.Graphics.Color.ParseColor(menuIconAttributes.Color));
            }
            _menuSectionView = (TextView)_actionBarLayout.FindViewById(Resource.Id.SectionNameLabel);
            actionBar.SetCustomView(_actionBarLayout, new ActionBar.LayoutParams(new Android.Support.V7.App.ActionBar.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent)));
            BindActionBar();


        }

        /// <summary>
        /// Returns early until application attributes exist, and runs again from
        /// ViewModelOnPropertyChanged when they change.
        /// </summary>
        private void BindActionBar()
        {
            try
            {
                if (ViewModel == null || ViewModel.ApplicationAttributes == null)
                    return;
                // Tablets reuse the back, forward and refresh buttons inside the action bar
                // layout. Phones hide that right-hand group and get new buttons in the bottom bar
                // instead.
                if (!_isPhone)
                {
                    _goBackButton = (ImageView)_actionBarLayout.FindViewById(Resource.Id.BackButton);
                    _goForwardButton = (ImageView)_actionBarLayout.FindViewById(Resource.Id.GoForwardButton);
                    _refreshButton = (ImageView)_actionBarLayout.FindViewById(Resource.Id.RefreshButton);
                }
                else
                {
                    _actionBarLayout.FindViewById(Resource.Id.RightMenuBrowserView).Visibility = ViewStates.Gone;
                    MoveNaviagtionToButtom();
                }
                if (ViewModel.ApplicationAttributes != null && ViewModel.ApplicationAttributes.Header.Attributes != null)
                {
                    ActionBar.SetBackgroundDrawable(ViewModel.ApplicationAttributes.Header.Attributes.BuildHeaderDrawable());
                }

                if (ViewModel.ApplicationAttributes != null && ViewModel.ApplicationAttributes.Header.Attributes != null)
                {
                    // All three navigation buttons and the section label share the menu icon
                    // colour parsed from the attributes.
                    var menuIconAttributes = new IconAttributes(ViewModel.ApplicationAttributes.Header.Attributes.MenuIconAttributes);
                    _fontManager = Mvx.Resolve<IFontManager<Android.Graphics.Typeface>>();
                    var iconTypeface = _fontManager.GetTypeFace(DroidAttributes.TORVEDOR_TYPEFACE_URI);

                    _menuHomeButton.Click += MenuHomeOnClick();
                    _goBackButton.SetColorFilter(Android.Graphics.Color.ParseColor(menuIconAttributes.Color));
                    _goBackButton.Click += GoBackButtonOnClick();

                    _goForwardButton.SetColorFilter(Android.Graphics.Color.ParseColor(menuIconAttributes.Color));
                    _goForwardButton.Click += GoForwardOnClick();

                    _refreshButton.SetColorFilter(Android.Graphics.Color.ParseColor(menuIconAttributes.Color));
                    _refreshButton.Click += RefreshOnClick();

                    // The section label font comes from the general font type, resolved through
                    // the font manager.
                    var sectionTypeface = Mvx.Resolve<IFontManager<Android.Graphics.Typeface>>().GetTypeFace(ViewModel.ApplicationAttributes.General.GeneralAttrs.FontType, string.Empty);

                    var sectionColor = Android.Graphics.Color.ParseColor(menuIconAttributes.Color);

                    _menuSectionView.SetTypeface(sectionTypeface, TypefaceStyle.Normal);
                    _menuSectionView.SetTextColor(sectionColor);
                }

                // Refreshed last so the label's text and visibility match the current section
                // after styling.
                UpdateSectionName();
            }
            catch (Exception ex)
            {
                logger.Error(new object[] { ex.StackTrace });
            }
        }

        /// <summary>
        /// Stores the navigation container used by OnTouch and the hide callbacks, shows the bottom
        /// bar with the header background, and creates the three buttons in code.
        /// </summary>
        private void MoveNaviagtionToButtom()
        {
            _containernavigationLayout = FindViewById<RelativeLayout>(Resource.Id.navigationLayout);
            var bottomNavigationBar = FindViewById<RelativeLayout>(Resource.Id.bottomNavigationBar);
            bottomNavigationBar.SetBackgroundDrawable(ViewModel.ApplicationAttributes.Header.Attributes.BuildHeaderDrawable());
            bottomNavigationBar.Visibility = ViewStates.Visible;
            // Refresh sits at the right edge, vertically centred; the padding values are in dp
            // converted to pixels.
            var lp = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

            lp.AddRule(LayoutRules.AlignParentRight);
            lp.AddRule(LayoutRules.CenterVertical);

            _refreshButton = new ImageView(this);

            _refreshButton.SetImageDrawable(this.Resources.GetDrawable(Resource.Drawable.icon_refresh_inverted));
            _refreshButton.SetPadding(0, 0, DroidUtils.ConvertDpToPixel(20), 0);
            bottomNavigationBar.AddView(_refreshButton, lp);

            lp = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

            lp.AddRule(LayoutRules.AlignParentLeft);
            lp.AddRule(LayoutRules.CenterVertical);

            _goBackButton = new ImageView(this);
            _goBackButton.SetPadding(DroidUtils.ConvertDpToPixel(20), 0, DroidUtils.ConvertDpToPixel(20), 0);
            _goBackButton.SetImageDrawable(this.Resources.GetDrawable(Resource.Drawable.icon_back_browser));
            bottomNavigationBar.AddView(_goBackButton, lp);

            lp = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

            // Forward is placed to the right of back, with a 60 dp left margin.
            lp.AddRule(LayoutRules.RightOf, _goBackButton.Id);
            lp.AddRule(LayoutRules.CenterVertical);
            lp.LeftMargin = DroidUtils.ConvertDpToPixel(60);
            _goForwardButton = new ImageView(this);
            _goForwardButton.SetPadding(DroidUtils.ConvertDpToPixel(20), 0, DroidUtils.ConvertDpToPixel(20), 0);
            _goForwardButton.SetImageDrawable(this.Resources.GetDrawable(Resource.Drawable.icon_forward));
            bottomNavigationBar.AddView(_goForwardButton, lp);

        }

        protected override void Dispose(bool disposing)
        {
            // Teardown runs only for an explicit dispose. Pending hide callbacks are removed
            // before the handler is disposed.
            if (!disposing)
                return;
            if (_menuHomeButton != null)
                _menuHomeButton.Click -= MenuHomeOnClick();

            if (_goBackButton != null)
                _goBackButton.Click -= GoBackButtonOnClick();
            
            if (_refreshButton != null)
                _refreshButton.Click -= RefreshOnClick();
            
            if (_goForwardButton != null)
                _goForwardButton.Click -= GoForwardOnClick();

            if (_handler != null)
            {
                _handler.RemoveCallbacks(HideActionBar);
                _handler.RemoveCallbacks(HideNavigationBar);
                _handler.RemoveCallbacks(HideActionNavigaionBarWithAnim);
                _handler.Dispose();
            }
            ClearWebView();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Shared by back handling, the menu button and Dispose. ClearCache(true) also removes disk
        /// files, and detaching the listener and both clients stops further callbacks into this
        /// activity and its view model.
        /// </summary>
        private void ClearWebView()
        {
            if (_webView != null)
            {
                if (_webView.Settings != null)
                {
                    _webView.ClearCache(true);
                    _webView.ClearHistory();
                }
                _webView.SetOnTouchListener(null);
                _webView.LoadUrl(string.Empty);
                _webView.SetWebChromeClient(null);
                _webView.SetWebViewClient(null);
            }
        }

        /// <summary>
        /// Each of these factories returns a new delegate on every call. The menu button clears the
        /// page and leaves through GoBackCommand, the same way as the system back key.
        /// </summary>
        private EventHandler MenuHomeOnClick()
        {
            return (e, sender) =>
            {
                ClearWebView();
                ViewModel.GoBackCommand.Execute(null);
            };
        }

        private EventHandler GoForwardOnClick()
        {
            return (sender, e) => _webView.GoForward();
        }

        private EventHandler RefreshOnClick()
        {
            return (sender, e) => _webView.Reload();
        }

        private EventHandler GoBackButtonOnClick()
        {
            return (sender, e) => _webView.GoBack();
        }

        /// <summary>
        /// Reports each finished page to the view model and intercepts links that start with the
        /// deep-link prefix from the string resources.
        /// </summary>
        public class BrowserWebClient : WebViewClient
        {
            private BrowserViewModel ViewModel;
            private Context Context;

            public BrowserWebClient(Context ctx, BrowserViewModel ViewModel)
            {
                this.ViewModel = ViewModel;
                Context = ctx;
            }

            public override void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view, url);
                // Passes the URL of each finished load to ReportUrlChangeCommand.
                ViewModel.ReportUrlChangeCommand.Execute(url);
            }

            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
                // Returning true for a deep link stops the WebView from loading it; every other
                // URL falls through to the base behaviour.
                if (url.StartsWith(Context.Resources.GetString(Resource.String.deeplink_manual)))
                {
                    SendDeeplinkMessage(url);
                    return true;
                }
                else
                {
                    return base.ShouldOverrideUrlLoading(view, url);
                }
            }

            private readonly static ILog Logger = LogManager.GetLogger("BrowserView");

            /// <summary>
            /// Splits the query by hand. For the query ?id=5&amp;x=a=b the parts are ?id=5 and
            /// x=a=b, which give keys id and x (the leading ? is stripped) with values 5 and a=b,
            /// because everything after the first = is joined back. A repeated key makes Add throw,
            /// so the whole message is dropped and the error logged.
            /// </summary>
            private void SendDeeplinkMessage(string url)
            {
                try
                {
                    var uri = new Uri(url);

                    IMvxMessenger messenger = Mvx.Resolve<IMvxMessenger>();
                    var queryParameters = new Dictionary<string, string>();
                    var querylines = uri.Query.Split('&');
                    foreach (var line in querylines)
                    {
                        var keyvalue = line.Split('=');
                        queryParameters.Add(keyvalue[0].Replace("?", string.Empty),
                            string.Join("=", keyvalue.Skip(1)));
                    }
                    // The message carries the platform tag, the URI scheme and host, and the
                    // parsed parameters.
                    var message = new DeepLinkMessage("android", uri.Scheme, uri.Host, queryParameters);
                    messenger.Publish(message);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
            }
        }
    }
}
