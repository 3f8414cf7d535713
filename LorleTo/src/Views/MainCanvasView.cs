/*
 * Hosts the main news canvas as an Android activity. It builds either a tablet layout (a paged
 * grid of template items with a dot indicator) or a phone layout (a swipeable pager of channels),
 * each inside a drawer whose side menu swaps between top-level, sub-section and settings
 * fragments. Building is gated: OnCreate may first show a mock placeholder, and BuildCanvas only
 * builds after FirstInit has set _firstInitialized, which happens right away, after the mock list
 * reports ready, or when FinishedInitializing runs. After that, one dispatcher handles
 * PropertyChanged from both the view model and the menu view model, rebuilding the canvas, moving
 * pagers, updating the header title or logo, and driving the connectivity, new-articles and
 * breaking-news animations. Lifecycle callbacks pause and resume ads, the shake listener and
 * layout listeners, publish system events, and turn push data and deep links from new intents into
 * messages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Cirrious.MvvmCross.Droid.FullFragging.Fragments;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.ViewModels;
using Gcm.Client;
using Net.Hockeyapp.Android;
using Evtevel.Core;
using Evtevel.Core.Converters;
using Evtevel.Core.Events;
using Evtevel.Core.Infratsructure;
using Evtevel.Core.Messages;
using Evtevel.Core.Models;
using Evtevel.Core.Services;
using Evtevel.Core.ViewModels;
using LorleTo.AppLayer;
using LorleTo.Activities;
using LorleTo.Adapters;
using LorleTo.Controls;
using LorleTo.Controls.MainCanvas;
using LorleTo.Controls.Mobile;
using LorleTo.Controls.ViewPageIndicator;
using LorleTo.Fragments;
using LorleTo.Utils;
using LorleTo.Utilities;
using Evtevel.Plugin.Device;
using Evtevel.Plugin.FontsManager;
using Evtevel.Plugin.Logger;
using Evtevel.Plugins.Analytics;
using Synolor.Core.Attributes;
using Synolor.Core.Helpers;
using Synolor.Core.Templates;
using Synolor.Droid;
using Environment = System.Environment;
using IService = Evtevel.Core.IService;
using Object = Java.Lang.Object;
using Uri = Android.Net.Uri;

namespace LorleTo.Views
{
    /// <summary>
    /// Listing orientation and screen-size changes keeps the activity alive on rotation, so
    /// OnConfigurationChanged runs instead of a restart. SingleTask sends a launch into the
    /// existing instance to OnNewIntent rather than creating a second canvas.
    /// </summary>
    [Activity(ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation, Label = "",
        Theme = "@style/EvtevelActionBarTheme", LaunchMode = LaunchMode.SingleTask)]
    public class MainCanvasView : MainCanvasViewBase
    {
        /// <summary>
        /// Created in FirstInit and paused or resumed with the activity; it stays null until
        /// FirstInit runs, which is why OnPause and OnResume check it first.
        /// </summary>
        ShakeListener _shakeListener;
        static readonly ILog Logger = LogManager.GetLogger("MainCanvasView");
        /// <summary>
        /// When true, the next new-articles message recomputes its text color and top margin. It is
        /// set again when breaking-news or top-banner visibility changes, because both shift the
        /// space above the button.
        /// </summary>
        bool _recalculateNewArticlesButtonMargin = true;
        /// <summary>
        /// Gates NotifyDataSetChanged in the global-layout handlers. OnPause clears it and
        /// OnConfigurationChanged sets it, so size changes seen after a pause do not rebind pager
        /// pages until a configuration change.
        /// </summary>
        bool _notifyAdapter = true;

        /// <summary>
        /// Tag under which SlidingMenuClosed commits the menu list, so FindFragmentByTag can
        /// recover that fragment when the cached field is null.
        /// </summary>
        const string MENU_LIST_TAG = "MenuList";

        ViewPager _viewPager;
        CirclePageIndicator _pageIndicator;
        /// <summary>
        /// Last width and height seen by the tablet pager's layout listener. A global layout only
        /// notifies the adapter when either value differs, so repeated layout passes at the same
        /// size do nothing.
        /// </summary>
        int _viewPagerFinalHeight;
        int _viewPagerFinalWidth;

        /// <summary>
        /// Same size cache for the phone channel pager, used by
        /// ChannelViewPagerTreeObserverOnGlobalLayout.
        /// </summary>
        int _channelViewPagerFinalHeight;
        int _channelViewPagerFinalWidth;

        /// <summary>
        /// Page shown on the tablet pager, updated on page selection and used to keep the reader's
        /// place across rotation.
        /// </summary>
        int _viewPagerCurrentPage;
        /// <summary>
        /// Index into BreakingNewsArticleList of the headline the ticker shows; it advances after
        /// each slide-out and wraps to 0.
        /// </summary>
        int _breakingNewsCounter;
        /// <summary>
        /// Back presses counted in the current exit-confirmation window; a background task resets
        /// it to 0 five seconds after the first press.
        /// </summary>
        int _backButtonCount;

        public MainCanvasView()
        {
        }

        /// <summary>
        /// Hides the base ViewModel with a typed version that casts in both directions, so the rest
        /// of the class can use the canvas view model members directly.
        /// </summary>
        public new MainCanvasViewModel ViewModel
        {
            get { return (MainCanvasViewModel)base.ViewModel; }
            set { base.ViewModel = (IMvxViewModel)value; }
        }

        /// <summary>
        /// Read through the canvas view model on every access, so it follows whatever menu view
        /// model the current ViewModel holds; callers assume ViewModel is set.
        /// </summary>
        public MenuViewModel MenuViewModel
        {
            get { return ViewModel.MenuViewModel; }
        }

        CustomMenuLayout _sidebarContainer;
        MenuListFragment _menuList;
        TextView _sectionName;
        ImageView _searchIcon;
        ImageView _brandLogo;
        TextView _pullRefreshTitle;
        TextView _noConnectionsMessage;
        TextView _connectionsRestoredNoMessage;
        RelativeLayout _newArticlesMessageButton;
        TextView _newArticlesMessageText;
        TextView _breakingNewsTextView;
        RelativeLayout _breakingNewsLayout;
        FrameLayout _breakingNewsLabel;
        ImageView _menuHomeView;
        SubSectionFragment _firstSubLevelFragment;
        SubSectionFragment _secondSubLevelFragment;
        /// <summary>
        /// Section item last applied to the header. ViewModelOnPropertyChanged compares it with the
        /// menu's selected item to skip redundant title updates.
        /// </summary>
        ISectionItem _selectedItem;
        Animation _connectionMessageSlideInAnimation;
        Animation _connectionMessageSlideOutAnimation;
        Animation _breakingNewTicketSlideInAnimation;
        Animation _breakingNewTicketSlideOutAnimation;
        /// <summary>
        /// Set after the first full BuildCanvas. It stops a second build when IsInitComplete is
        /// raised, while an ApplicationAttributes change still rebuilds.
        /// </summary>
        bool _buildCanvasComplete;

        MvxGridView _gridView;
        MainCanvasViewPager _channelViewPager;
        MainCanvasChannelFragmentAdapter _channelPagerAdapter;
        AdsBannerControl _bottomBannerControl;
        AdsBannerControl _topBannerControl;
        /// <summary>
        /// True once FirstInit has either hidden the action bar before app initialization or
        /// subscribed to the view models; BuildCanvas returns at once while it is false.
        /// </summary>
        bool _firstInitialized;
        /// <summary>
        /// Records that FinishedInitializing arrived while the mock placeholder was still up, so
        /// HandleMockListDrawn can replay it once the mock is gone.
        /// </summary>
        bool _needToFinishInit;
        /// <summary>
        /// Set by InitInternalViews; InitBreakingNewsTicker does nothing until the ticker views
        /// have been looked up.
        /// </summary>
        bool _initInternalViewsFinished;
        MockFrameLayout _mockListView;
        DrawerLayout _drawerLayout;
        SideBarAttributes _attributes;
        RelativeLayout _header;

        bool _isPhone;
        /// <summary>
        /// Set by TabletOnResume when the tablet pager does not exist yet, so BuildTabletLayout
        /// attaches the global-layout listener once it creates the pager.
        /// </summary>
        bool _addGlobalLayoutListener;
        /// <summary>
        /// Raised when the breaking-news list changes, so the next slide-out restarts the ticker at
        /// index 0 instead of continuing from the old position.
        /// </summary>
        bool _restartBreakingNewsTicker;

        /// <summary>
        /// Chooses between two start paths. With a mock UI on the view model, a placeholder layout
        /// is shown, the action bar is tinted, and the real build waits for the MockReady event;
        /// otherwise FirstInit and BuildCanvas run right away. On phones the orientation is locked
        /// to portrait before any layout is set.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(null);
            // Android requires window features to be requested before content is added, so this
            // comes before every SetContentView call below.
            RequestWindowFeature(WindowFeatures.ActionBar);

            _isPhone = DroidSettingsUtils.Inctance.IsPhone;
            if (_isPhone)
            {
                RequestedOrientation = ScreenOrientation.Portrait;
            }

            if (ViewModel != null && ViewModel.MockUI != null)
            {
                _mockListView = new MockFrameLayout(this, ViewModel.MockUI);
                _mockListView.BuildLayout(false);
                BindMockActionBar();
                _mockListView.Mocklist.MockReady += HandleMockListDrawn;
                SetContentView(_mockListView);
            }

            // _mockListView is still null here whenever no mock UI was available, so this is the
            // immediate build path.
            if (_mockListView == null)
            {
                FirstInit();
                BuildCanvas();
            }

            // The play services error message is shown after the content view is in place; the
            // flag comes from the shared settings utility.
            if (DroidSettingsUtils.Inctance.GooglePlayServiceException)
            {
                DroidSettingsUtils.Inctance.ShowGooglePlayServiceErrorMessage(this);
            }
        }

        View _overlayLayout;
        Android.Graphics.Color _sectionTextColor;
        /// <summary>
        /// Milliseconds the new-articles button stays visible before it slides out on its own.
        /// </summary>
        const int AUTOHIDE_NEW_ARTICLES_MESSAGE_DELAY = 7000; // 7 Seconds

        /// <summary>
        /// Fired once the mock list is drawn. It detaches itself and clears _mockListView first,
        /// because FinishedInitializing treats a non-null mock as still waiting. The real build
        /// then runs on the UI thread. A repeated call returns at the first check, and errors on
        /// either thread are only logged.
        /// </summary>
        void HandleMockListDrawn(object sender, EventArgs e)
        {
            try
            {
                if (_mockListView == null) { return; }

                if (_mockListView.Mocklist != null)
                {
                    _mockListView.Mocklist.MockReady -= HandleMockListDrawn;
                }

                _mockListView = null;


                RunOnUiThread(() =>
                {
                    try
                    {

                        // Replays a FinishedInitializing call deferred while the mock was showing.
                        // That path calls FirstInit and BuildCanvas itself, and the next check
                        // only builds again while _firstInitialized is still false.
                        if (_needToFinishInit)
                        {
                            FinishedInitializing();
                        }

                        if (!_firstInitialized && LorleTo.AppLayer.App.Current.IsInitialized)
                        {
                            FirstInit();
                            BuildCanvas();
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex.Message, "HandleMockListDrawn");
                    }
                });
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, "HandleMockListDrawn");
            }
        }


        FrameLayout _emptyChannelView;
        IAnalyticsTrackingService _analyticsService;
        MvxFragment _currFrag;
        bool _initFlyMenuComplete;
        bool _shouldAnimateOnSwipe;
        MenuInfoFragment _menuSettings;

        /// <summary>
        /// Built from the menu view model on first use and reused afterwards, so ListViewOnStart
        /// and DisplayNoEmptyChannel move the same view object between layouts.
        /// </summary>
        FrameLayout EmptyChannelView
        {
            get
            {
                if (_emptyChannelView == null)
                {
                    _emptyChannelView = DroidViewUtilities.BuildEmptyChannelView(this, ViewModel.MenuViewModel);
                }

                return _emptyChannelView;
            }
        }

        /// <summary>
        /// Releases pagers, handlers and ads through Dispose(true) before the base destroy step
        /// runs.
        /// </summary>
        protected override void OnDestroy()
        {
            Dispose(true);
            base.OnDestroy();
        }

        /// <summary>
        /// Detaches the handlers this class attached to the pagers, drawer, view models, ticker
        /// views, menu icon and animations. It disposes the pager adapters, the pagers and the ads,
        /// and nulls the pager fields so later checks treat them as absent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_viewPager != null)
                {
                    _viewPager.PageSelected -= ViewPagerOnPageSelected;
                    Logger.Info("Disposing _viewPager.PageSelected -= ViewPagerOnPageSelected", "Dispose");

                    if (_viewPager.Adapter != null)
                    {
                        _viewPager.Adapter.DisposeIfDisposable();
                    }


                    _viewPager.Dispose();
                    _viewPager = null;
                }

                if (_channelViewPager != null)
                {
                    _channelViewPager.PageSelected -= OnChannelViewPagerPageSelected;
                    _channelViewPager.PageScrollStateChanged -= OnPageScrollStateChanged;

                    if (_channelViewPager.Adapter != null)
                    {
                        _channelViewPager.Adapter.DisposeIfDisposable();
                    }

                    _channelViewPager.Dispose();
                    _channelViewPager = null;
                }

                if (_drawerLayout != null)
                {
                    _drawerLayout.DrawerOpened -= SlidingMenuOpened;
                    Logger.Info("Disposing DrawerLayout.DrawerOpened  -= SlidingMenuOpend", "Dispose");

                    _drawerLayout.DrawerClosed -= SlidingMenuClosed;
                    Logger.Info("Disposing DrawerLayout.DrawerClosed -= SlidingMenuClosed", "Dispose");
                }

                if (ViewModel != null)
                {
                    ViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
                    // MenuViewModel is read through ViewModel, so it is only touched inside this
                    // null check.
                    MenuViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
                    Logger.Info("Disposing ViewModel.PropertyChanged -= ViewModelOnPropertyChanged", "Dispose");
                }

                if (_breakingNewsTextView != null)
                {
                    _breakingNewsTextView.Click -= BreakingNewsTickerClick;
                }

                if (_breakingNewsLabel != null)
                {
                    _breakingNewsLabel.Click -= OnNewsTickerLabelClick;
                }

                if (_menuHomeView != null)
                {
                    _menuHomeView.Click -= SlidingMenuOpen;
                }

                DestroyAds();

                if (_hidePullRefreshTextAnim != null)
                {
                    _hidePullRefreshTextAnim.AnimationEnd -= ShowActionBarContent;
                }

                if (_connectionMessageSlideOutAnimation != null)
                {
                    _connectionMessageSlideOutAnimation.AnimationEnd -= NewArticleSlideOutUpAnimationEnd;
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Calls to this method take effect only in builds that define QA_REPORT. Update checks are
        /// registered only when the hockeyappId string resource is non-empty.
        /// </summary>
        [Conditional("QA_REPORT")]
        void CheckForUpdates()
        {
            var appId = Resources.GetString(Resource.String.hockeyappId);
            if (string.IsNullOrEmpty(appId))
            {
                return;
            }

            UpdateManager.Register(this, appId);
        }

        /// <summary>
        /// Stops layout listening, the shake listener and the ads, and publishes a pause event.
        /// _notifyAdapter is cleared so the layout handlers skip adapter notification.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            _notifyAdapter = false;

            if (_viewPager != null && _viewPager.ViewTreeObserver != null)
            {
                // Listeners are removed through the support compat wrapper around each pager's
                // current observer.
                var viewTreeObserverCompat = ViewTreeObserverCompat.From(_viewPager.ViewTreeObserver);
                viewTreeObserverCompat.GlobalLayoutCompat -= ViewPagerTreeObserverOnGlobalLayout;
            }

            if (_channelViewPager != null && _channelViewPager.ViewTreeObserver != null)
            {
                var viewTreeObserverCompat = ViewTreeObserverCompat.From(_channelViewPager.ViewTreeObserver);
                viewTreeObserverCompat.GlobalLayoutCompat -= ChannelViewPagerTreeObserverOnGlobalLayout;
            }

            if (_shakeListener != null)
            {
                _shakeListener.Pause();
            }

            PublishEvent(new SystemPauseEventMessage(this));
            PauseAds();
        }

        protected override void OnResume()
        {
            base.OnResume();
            Logger.DebugFormat("_viewPager : {0} ViewTreeObserver : {1}", _viewPager != null ,
                _viewPager != null && _viewPager.ViewTreeObserver != null);

            // Tablet detection must work here before Mvx is set up, which is why
            // CheckIsTabletPreInit has a resource fallback.
            if (CheckIsTabletPreInit())
            {
                TabletOnResume();
            }
            else if (_channelViewPager != null && _channelViewPager.ViewTreeObserver != null)
            {
                _channelViewPager.ViewTreeObserver.GlobalLayout += ChannelViewPagerTreeObserverOnGlobalLayout;
            }

            if (_shakeListener != null)
            {
                _shakeListener.Resume();
            }

            PublishEvent(new SystemResumeEventMessage(this));
            ResumeAds();
            // Shows the no-connection banner again if the problem lasted through the pause, then
            // handles any pending forced refresh.
            CheckForConnectivityMessage();
            CheckForceRefresh();

            // Removing before adding keeps exactly one subscription, although FirstInit,
            // FinishedInitializing and every resume subscribe the same handler to both view
            // models.
            ViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
            ViewModel.PropertyChanged += ViewModelOnPropertyChanged;

            MenuViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
            MenuViewModel.PropertyChanged += ViewModelOnPropertyChanged;
            ViewModel.GetToolTipCommand.Execute();
        }

        /// <summary>
        /// Consumes a one-shot FORCE_REFRESH setting. The flag is written back to false before the
        /// commands run, so a failing refresh is not repeated on the next resume. Any exception,
        /// including an unresolved settings service, is logged and ignored.
        /// </summary>
        void CheckForceRefresh()
        {
            try
            {
                var settings = Mvx.Resolve<ISettings>();
                var forceRefresh = settings.GetValue<bool>(AttributesStrings.FORCE_REFRESH, false);
                Logger.DebugFormat("Checking forced refresh.... forceRefresh : {0}", forceRefresh);

                if (!forceRefresh || ViewModel == null)
                {
                    return;
                }

                settings.AddOrUpdateValue(AttributesStrings.FORCE_REFRESH, false);

                ViewModel.RequestInterStttialOnAppReturnCommand.Execute();
                ViewModel.RefreshCommand.Execute();
                Logger.Debug("Force refreshing content...", "CheckForceRefresh");
            }
            catch (Exception ex)
            {
                Logger.Error("Failed checking refresh status... " + ex.StackTrace,"CheckForceRefresh");
            }
        }

        /// <summary>
        /// If the tablet pager does not exist yet, attaching the listener is left to
        /// BuildTabletLayout through _addGlobalLayoutListener.
        /// </summary>
        void TabletOnResume()
        {
            if (_viewPager == null)
            {
                _addGlobalLayoutListener = true;
            }
            else if (_viewPager != null && _viewPager.ViewTreeObserver != null)
            {
                _viewPager.ViewTreeObserver.GlobalLayout += ViewPagerTreeObserverOnGlobalLayout;
            }
        }

        /// <summary>
        /// Mvx.Resolve throws when the container has no IDeviceInfo yet, as during app start-up; in
        /// that case the isTablet boolean resource decides.
        /// </summary>
        bool CheckIsTabletPreInit()
        {
            try
            {
                var isTablet = Mvx.Resolve<IDeviceInfo>().IsTablet;
                return isTablet;
            }
            catch (Exception)
            {
                Logger.Debug("App not initialized, checking IsTablet from Resource folder","CheckIsTabletPreInit");
            }

            return Resources.GetBoolean(Resource.Boolean.isTablet);
        }

        void CheckForConnectivityMessage()
        {
            if (ViewModel != null && ViewModel.HasConnectivityProblems)
            {
                LoadAnimationsForConnectivityProblems();
            }
        }

        /// <summary>
        /// Tablets refresh the like counters in the pager cells; phones only take the grid path in
        /// the two-column layout.
        /// </summary>
        void UpdateLikes()
        {
            var isTablet = ApplicationContext.Resources.GetBoolean(Resource.Boolean.isTablet);
            if (isTablet)
            {
                UpdateLikesTablets();
            }
            else if (ViewModel.ApplicationAttributes != null &&
                ViewModel.ApplicationAttributes.MobileLayout.MobileLayoutAttributes.Columns == 2)
            {
                UpdateLikesGrid();
            }
        }

        /// <summary>
        /// Walks every page view in the pager, treats its first child as the cell container, and
        /// asks each ImageBrowseArticleCell in it to redraw its like text; other cell types are
        /// skipped.
        /// </summary>
        void UpdateLikesTablets()
        {
            if (_viewPager != null && _viewPager.ChildCount > 0)
            {
                for (var i = 0; i < _viewPager.ChildCount; i++)
                {
                    var viewGroup = _viewPager.GetChildAt(i) as ViewGroup;
                    var viewChild = viewGroup.GetChildAt(0) as ViewGroup;

                    for (var j = 0; j < viewChild.ChildCount; j++)
                    {
                        var child = viewChild.GetChildAt(j);
                        if (child is ImageBrowseArticleCell)
                        {
                            ((ImageBrowseArticleCell) child).UpdateLikesText();
                        }
                    }
                }
            }
        }

        void UpdateLikesGrid()
        {
        }

        /// <summary>
        /// Runs its set-up until _firstInitialized is set. Before app initialization it hides the
        /// action bar and sets the flag, so a placeholder canvas can be built. With a ViewModel it
        /// subscribes both view models. Without one it retries once on a background task after 200
        /// ms and leaves the flag false if the model is still missing. Analytics start, the shake
        /// listener, push registration and the row height run on each call that passes the first
        /// check.
        /// </summary>
        void FirstInit()
        {
            if (_firstInitialized) { return; }

            if (Mvx.TryResolve(out _analyticsService))
            {
                _analyticsService.OnStart();
            }

            _shakeListener = new ShakeListener(this);
            RegisterPushNotification();
            // Publishes the row_height_full dimension, in pixels, through the static
            // DroidAttributes.SIDEBAR_ROW_HEIGHT.
            DroidAttributes.SIDEBAR_ROW_HEIGHT = Resources.GetDimensionPixelSize(Resource.Dimension.row_height_full);

            if (!App.Current.IsInitialized)
            {
                ActionBar.Hide();
                _firstInitialized = true;
            }
            else if (ViewModel != null)
            {

                ViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
                ViewModel.PropertyChanged += ViewModelOnPropertyChanged;

                MenuViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
                MenuViewModel.PropertyChanged += ViewModelOnPropertyChanged;
                _firstInitialized = true;
            }
            else
            {
                Task.Run(async () =>
                {
                    await Task.Delay(200);
                    if (ViewModel != null)
                    {
                        ViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
                        ViewModel.PropertyChanged += ViewModelOnPropertyChanged;

                        MenuViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
                        MenuViewModel.PropertyChanged += ViewModelOnPropertyChanged;
                        _firstInitialized = true;
                    }
                }).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// While the mock placeholder is up, the call is only recorded. Otherwise it runs
        /// FirstInit, initializes the view model, resubscribes both models and builds the canvas.
        /// </summary>
        protected override void FinishedInitializing()
        {
            if (_mockListView != null)//Waiting for for MockList gallery images to download
            {
                _needToFinishInit = true;
                return;
            }

            _needToFinishInit = false;
            FirstInit();

            ViewModel.Init();
            ViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
            ViewModel.PropertyChanged += ViewModelOnPropertyChanged;

            MenuViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
            MenuViewModel.PropertyChanged += ViewModelOnPropertyChanged;

            BuildCanvas();
        }

        /// <summary>
        /// Saves the header text under "channel". When the header shows the brand logo
        /// (DisplayLogoOnHeader "Always", or "DefaultChannel" with the default channel selected),
        /// an empty string is saved. Otherwise it saves the shown section name, or the selected
        /// channel's name if the header view was never bound.
        /// </summary>
        protected override void OnSaveInstanceState(Bundle outState)
        {
            var isDefaultChannel = ViewModel.ApplicationAttributes != null
                                   && (ViewModel.ApplicationAttributes.Header.Attributes.DisplayLogoOnHeader == "Always"
                                   || (MenuViewModel.IsSelectedChannelDefault 
                                       && ViewModel.ApplicationAttributes.Header.Attributes.DisplayLogoOnHeader == "DefaultChannel"));

            if (_sectionName != null)
            {
                outState.PutString("channel", isDefaultChannel ? string.Empty : _sectionName.Text);
            }
            else
            {
                try
                {
                    outState.PutString("channel", isDefaultChannel ? string.Empty : ViewModel.MenuViewModel.SelectedChannel.Name);
                }
                catch (Exception)
                {
                    Logger.Debug("Coud not save current channel state.","OnSaveInstanceState");
                }
            }
            base.OnSaveInstanceState(outState);
        }

        /// <summary>
        /// A null saved name falls back to the selected section item's name, while an empty one is
        /// applied as is, leaving the title blank for logo mode. Any failure, such as an unbound
        /// header view, is logged and the base restore still runs.
        /// </summary>
        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            try
            {
                var channelName = savedInstanceState.GetString("channel");
                _sectionName.Text = channelName ?? MenuViewModel.SelectedSectionItem.Name;
            }
            catch (Exception)
            {
                Logger.Error("Failed retrieving channel name", "OnRestoreInstanceState");
            }

            base.OnRestoreInstanceState(savedInstanceState);
        }

        /// <summary>
        /// Looks up the status banners, ad banners and ticker views, and loads the four slide
        /// animations. Both connection animations run for 250 ms and are shared with the
        /// new-articles button.
        /// </summary>
        void InitInternalViews()
        {
            _noConnectionsMessage = FindViewById<TextView>(Resource.Id.canvasStatusNoConnectionMessage);
            _connectionsRestoredNoMessage = FindViewById<TextView>(Resource.Id.canvasStatusNoConnectionMessageStatusRestored);
            _newArticlesMessageButton = FindViewById<RelativeLayout>(Resource.Id.canvasStatusNewArticlesMessageButtonRootLayout);
            _newArticlesMessageText = FindViewById<TextView>(Resource.Id.canvasStatusNewArticlesMessageTextView);

            _connectionMessageSlideInAnimation = AnimationUtils.LoadAnimation(this, Resource.Animation.new_articles_message_slide_in);
            _connectionMessageSlideInAnimation.Duration = 250;

            _connectionMessageSlideOutAnimation = AnimationUtils.LoadAnimation(this, Resource.Animation.new_articles_message_slide_out);
            _connectionMessageSlideOutAnimation.Duration = 250;

            _breakingNewTicketSlideInAnimation = AnimationUtils.LoadAnimation(this, Resource.Animation.breaking_news_slide_in);
            _breakingNewTicketSlideOutAnimation = AnimationUtils.LoadAnimation(this, Resource.Animation.breaking_news_slide_out);

            _bottomBannerControl = FindViewById<AdsBannerControl>(Resource.Id.bottomBannerControl);
            _topBannerControl = FindViewById<AdsBannerControl>(Resource.Id.topBannerControl);
            _breakingNewsLayout = FindViewById<RelativeLayout>(Resource.Id.channelBreakingNewsTickerRelativeLayout);
            _breakingNewsTextView = FindViewById<TextView>(Resource.Id.channelBreakingNewsTextView);
            _breakingNewsLabel = FindViewById<FrameLayout>(Resource.Id.channelBreakingNewsLabel);

            _initInternalViewsFinished = true;
        }

        /// <summary>
        /// Styles the ticker and starts its loop. On a bright header background the text uses the
        /// menu icon color; otherwise it uses the header background color itself. The text view
        /// shows a separator background only while pressed. The label click is wired only when a
        /// breaking-news channel exists. On any exception, such as an unparsable color, the error
        /// is logged and the remaining steps are skipped.
        /// </summary>
        void InitBreakingNewsTicker()
        {
            try
            {
                if (!_initInternalViewsFinished)
                {
                    return;
                }

                Logger.InfoFormat("Initing breaking news channel, HasBreakingNews : {0}",ViewModel.HasBreakingNewsChannel);
                var logoDrawable = new StateListDrawable();
                logoDrawable.AddState(new[] {Android.Resource.Attribute.StatePressed}, Resources.GetDrawable(Resource.Drawable.breaking_news_ticker_separator));
                logoDrawable.AddState(new[] {-Android.Resource.Attribute.StatePressed}, new ColorDrawable(Color.Transparent));

                var bgColor = Color.ParseColor(ViewModel.ApplicationAttributes.Header.Attributes.BackgroundColor);
                var isBrightColor = DroidUtils.IsBrightColor(bgColor);
                var breakingNewsTextColor = isBrightColor
                    ? Color.ParseColor(new IconAttributes(ViewModel.ApplicationAttributes.Header.Attributes.MenuIconAttributes).Color)
                    : bgColor;

                _breakingNewsTextView.SetTextColor(breakingNewsTextColor);
                _breakingNewsTextView.SetBackgroundDrawable(logoDrawable);

                // Remove-then-add, because this method runs again on each BuildTabletLayout and
                // each HasBreakingNewsChannel change.
                _breakingNewsTextView.Click -= BreakingNewsTickerClick;
                _breakingNewsTextView.Click += BreakingNewsTickerClick;

                _breakingNewsLayout.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.breaking_news_bottom_separator));

                if (ViewModel.HasBreakingNewsChannel)
                {
                    _breakingNewsLabel.Click -= OnNewsTickerLabelClick;
                    _breakingNewsLabel.Click += OnNewsTickerLabelClick;
                }

                SetBreakingNewsTicker();

            }
            catch (Exception e)
            {
                Logger.ErrorFormat("Error while trying to init breaking news ticker. Message - {0}, InnerException - {1}, Stack Trace - {2}, Data - {3}"
                  , e.Message, e.InnerException, e.StackTrace, e.Data);

            }
          }

        void OnNewsTickerLabelClick(object sender, EventArgs e)
        {
            ViewModel.ChooseBreakingNewsCommand.Execute();
        }

        /// <summary>
        /// Colors the new-articles text with the category font color: from the first article
        /// section of the first main view on tablets, or from the mobile column attributes on
        /// phones. Any lookup or parse failure falls back to black.
        /// </summary>
        void SetNewArticlesMessageTextColor()
        {
            if (_newArticlesMessageText == null)
            {
                _newArticlesMessageText = FindViewById<TextView>(Resource.Id.canvasStatusNewArticlesMessageTextView);
            }

            try
            {
                ArticleItemAttributes attributes = null;
                if (Mvx.Resolve<IDeviceInfo>().IsTablet)
                {
                    attributes = ((ArticleSection)ViewModel.ApplicationAttributes.MainViews[0].Sections[0]).Attributes;
                }
                else
                {
                    attributes = ViewModel.ApplicationAttributes.MobileLayout.ColumnAttributes;
                }

                var categoryFontAttributes = new FontAttributes(attributes.CategoryFontAttributes);
                _newArticlesMessageText.SetTextColor(Color.ParseColor(categoryFontAttributes.Color));
            }
            catch (Exception)
            {
                Logger.Debug(  "Failed setting text color to breaking news ticker, setting default...","SetNewArticlesMessageTextColor");
                if (_newArticlesMessageText != null)
                {
                    _newArticlesMessageText.SetTextColor(Color.Black);
                }
            }
        }

        /// <summary>
        /// Opens the headline currently on the ticker. The bounds check covers a list that shrank
        /// after the counter was set.
        /// </summary>
        void BreakingNewsTickerClick(object sender, EventArgs e)
        {
            if (ViewModel != null && ViewModel.BreakingNewsArticleList != null &&  ViewModel.BreakingNewsArticleList.Count > _breakingNewsCounter
                && ViewModel.BreakingNewsArticleList[_breakingNewsCounter] != null)
            {
                ViewModel.BreakingNewsArticleList[_breakingNewsCounter].ClickCommand.Execute();
            }
        }

        /// <summary>
        /// One ticker cycle: set the text, mark the view selected and slide it in.
        /// SlideInAnimationEnd then starts the slide-out, and SlideoutAnimationEnd advances the
        /// counter and calls back here, so the cycle repeats indefinitely.
        /// </summary>
        void SetBreakingNewsTicker()
        {
            if (_breakingNewsTextView != null)
            {
                _breakingNewsTextView.TextFormatted = SetBreakingNewsText();
                _breakingNewsTextView.Selected = true;
                _breakingNewsTextView.StartAnimation(_breakingNewTicketSlideInAnimation);
                _breakingNewsTextView.Animation.AnimationEnd -= SlideInAnimationEnd;
                _breakingNewsTextView.Animation.AnimationEnd += SlideInAnimationEnd;
            }
        }

        /// <summary>
        /// Each end handler removes itself before the next animation starts, so the running
        /// animation carries only the handler for its own step.
        /// </summary>
        void SlideInAnimationEnd(object sender, Animation.AnimationEndEventArgs e)
        {
            _breakingNewsTextView.Animation.AnimationEnd -= SlideInAnimationEnd;
            _breakingNewsTextView.StartAnimation(_breakingNewTicketSlideOutAnimation);
            _breakingNewsTextView.Animation.AnimationEnd += SlideoutAnimationEnd;
        }

        /// <summary>
        /// Advances to the next headline. Example: with three headlines and the counter at 2, it
        /// becomes 3, reaches the count and wraps to 0. A pending restart also forces 0 and is then
        /// cleared, so a new list starts from its first item.
        /// </summary>
        void SlideoutAnimationEnd(object sender, Animation.AnimationEndEventArgs e)
        {
            _breakingNewsTextView.Animation.AnimationEnd -= SlideoutAnimationEnd;
            _breakingNewsCounter++;
            if (_breakingNewsCounter >= ViewModel.BreakingNewsArticleList.Count || _restartBreakingNewsTicker)
            {
                _breakingNewsCounter = 0;
            }

            if (_restartBreakingNewsTicker)
            {
                _restartBreakingNewsTicker = false;
            }

            SetBreakingNewsTicker();
        }

        /// <summary>
        /// Builds the ticker text. While the list is empty it shows a loading message, naming the
        /// channel title when one is known. Otherwise it joins three spaces, a "Semi Abbreviated"
        /// timestamp, two spaces and the title, and bolds the time.
        /// </summary>
        SpannableString SetBreakingNewsText()
        {
            if (ViewModel.BreakingNewsArticleList.Count == 0)
            {
                var text = ViewModel.BreakingNewsChannelTitle == null ? "  Loading ..." : "  Loading " + ViewModel.BreakingNewsChannelTitle + "...";
                return new SpannableString(text);
            }

            var time = TimeConverter.GetTimestampByType(ViewModel.BreakingNewsArticleList[_breakingNewsCounter].TheItem.DataPublished,
                "Semi Abbreviated");
            var message = "   " + time + "  " + ViewModel.BreakingNewsArticleList[_breakingNewsCounter].TheItem.Title + "   ";
            // Bold ends two characters past the first "AM", or else past the first "PM". Example:
            // "   10:30 AM  Title   " finds "AM" at 9, so the end is 11 and characters 0 to 10 are
            // bold. With neither marker IndexOf gives -1, the end becomes 1, and only the first
            // space is bold.
            var endTimeIndex = message.IndexOf("AM", StringComparison.Ordinal);
            endTimeIndex = endTimeIndex == -1 ? message.IndexOf("PM", StringComparison.Ordinal) + 2 : endTimeIndex + 2;
            var ss = new SpannableString(message);
            ss.SetSpan(new StyleSpan(TypefaceStyle.Bold), 0, endTimeIndex, SpanTypes.ExclusiveExclusive);

            return ss;
        }

        /// <summary>
        /// Publishes only when the messenger resolves; a missing messenger or a publish failure is
        /// logged and does not reach the caller.
        /// </summary>
        void PublishEvent(SystemEventMessage eventMessage)
        {
            try
            {
                IMvxMessenger messenger;
                Mvx.TryResolve(out messenger);
                if (messenger != null)
                {
                    messenger.Publish(eventMessage);
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("MvxMessenger could not be reached, EventNames: {0}, {1}", eventMessage.Event,ex.Message);
            }
        }

        /// <summary>
        /// Same QA_REPORT condition as CheckForUpdates; crash reporting is registered with the
        /// app's crash manager only when the hockeyappId resource is non-empty.
        /// </summary>
        [Conditional("QA_REPORT")]
        void CheckForCrashes()
        {
            var appId = Resources.GetString(Resource.String.hockeyappId);
            if (string.IsNullOrEmpty(appId))
            {
                return;
            }

            CrashManager.Register(this, appId, new LorleToCrashManager());
        }

        /// <summary>
        /// Builds the canvas once FirstInit has run. It resets orientation and cached menu
        /// fragments, builds the tablet or phone layout, hooks the page listener and adds the
        /// header shadow. Once _buildCanvasComplete is set, it shows the connectivity banner, syncs
        /// the menu level, and finally runs the ready and tooltip commands.
        /// </summary>
        void BuildCanvas()
        {
            if (!_firstInitialized) { return; }
            
            SetOrientation();
            ResetMenuFragments();

            // Device type comes from the isTablet resource here, not from IDeviceInfo.
            var isTablet = ApplicationContext.Resources.GetBoolean(Resource.Boolean.isTablet);
            if (isTablet)
            {
                BuildTabletLayout();
            }
            else
            {
                ShowMobileLayout();
            }

            InitCanvas();
            AddHeaderShadow();
            
            _buildCanvasComplete = true;

            CheckForConnectivityMessage();
            SetCurrentSubSection();
            ViewModel.SetViewFlagToReadyStateCommand.Execute();
            ViewModel.GetToolTipCommand.Execute();
        }

        /// <summary>
        /// Cached menu fragments are dropped so that OpenTopLevel and the sub-section openers
        /// create new ones for the layout being built.
        /// </summary>
        void ResetMenuFragments()
        {
            _firstSubLevelFragment = null;
            _secondSubLevelFragment = null;
            _menuList = null;
            _menuSettings = null;
        }

        void AddHeaderShadow()
        {
            var viewById = FindViewById(Resource.Id.canvasHeader);
            if (ViewModel.ApplicationAttributes != null)
            {
                AttributesUtils.BuildHeaderShadow(viewById, ViewModel.ApplicationAttributes.Header.Attributes);
            }
        }

        void DestroyAds()
        {
            if (_bottomBannerControl != null)
            {
                _bottomBannerControl.Dispose();
            }

            if (_topBannerControl != null)
            {
                _topBannerControl.Dispose();
            }
        }

        void PauseAds()
        {
            if (_bottomBannerControl != null)
            {
                _bottomBannerControl.OnPause();
            }

            if (_topBannerControl != null)
            {
                _topBannerControl.OnPause();
            }
        }

        void ResumeAds()
        {
            if (_bottomBannerControl != null)
            {
                _bottomBannerControl.OnResume();
            }

            if (_topBannerControl != null)
            {
                _topBannerControl.OnResume();
            }
        }

        /// <summary>
        /// Checks device and manifest support before registering for push messages. Any exception
        /// is logged, and the activity carries on without registration.
        /// </summary>
        void RegisterPushNotification()
        {
            try
            {

                GcmClient.CheckDevice(this);
                GcmClient.CheckManifest(this);
                GcmClient.Register(this, new[] { "YOUR_GCM_SENDER_ID", Resources.GetString(Resource.String.serverGcmKey) });
            }
            catch (Exception ex)
            {
                Logger.Error("RegisterPushNotification Exception: " + ex,"RegisterPushNotification");
            }
        }

        /// <summary>
        /// Re-launches arrive here because of SingleTask. Stored push data is published first. Then
        /// a serialized MvvmCross request under "MvxLaunchData" becomes a deep-link message; a
        /// request without parameter values is ignored.
        /// </summary>
        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            GetPushIfRecieved();
            if (intent.Extras != null && intent.Extras.ContainsKey("MvxLaunchData"))
            {
                var navigationSerializer = Mvx.Resolve<IMvxNavigationSerializer>();
                var request = navigationSerializer.Serializer.DeserializeObject<MvxViewModelRequest>(intent.Extras.GetString("MvxLaunchData"));
                if (request.ParameterValues == null)
                {
                    return;
                }

                var messenger = Mvx.Resolve<IMvxMessenger>();
                messenger.Publish(CreateDeepLinkMessage(request.ParameterValues));
            }
        }

        /// <summary>
        /// Splits the request parameters. The exact, case-sensitive keys "scheme" and "method"
        /// become the message's scheme and method, and all other pairs are copied as parameters.
        /// Example: {scheme: a, method: b, id: 7} gives scheme a, method b and parameters {id: 7}.
        /// A missing key leaves its value as an empty string.
        /// </summary>
        MvxMessage CreateDeepLinkMessage(IDictionary<string, string> parameterValues)
        {
            var scheme = string.Empty;
            var method = string.Empty;
            var parameters = new Dictionary<string, string>();

            foreach (var parameterValue in parameterValues)
            {
                if (parameterValue.Key.Equals("scheme"))
                {
                    scheme = parameterValue.Value;
                    continue;
                }
                if (parameterValue.Key.Equals("method"))
                {
                    method = parameterValue.Value;
                    continue;
                }

                parameters.Add(parameterValue.Key, parameterValue.Value);
            }

            return new DeepLinkMessage(this, scheme, method, parameters);
        }

        /// <summary>
        /// Sets _notifyAdapter again, then returns early on phones. On tablets it keeps the reading
        /// position across rotation: it records the anchor item's id on the current page, lets the
        /// view model relay out for the new orientation, shows the page that now holds that id, and
        /// recenters the logo for the new width.
        /// </summary>
        public override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            _notifyAdapter = true;
            var isTablet = Mvx.Resolve<IDeviceInfo>().IsTablet;
            if (!isTablet)
            {
                return;
            }

            try
            {
                _viewPagerCurrentPage = _viewPager.CurrentItem;
                var firstId = CalculateFirstItemPos(_viewPagerCurrentPage);
                Logger.DebugFormat("ChangeOrientationCommand called, TemplateItems Count = {0}",_viewPager.Adapter.Count);
                ViewModel.ChangeOrientationCommand.Execute();
                _viewPagerCurrentPage = GetPagePosAfterRotation(firstId);
                _viewPager.CurrentItem = _viewPagerCurrentPage;
            }
            catch (Exception)
            {
                Logger.ErrorFormat("Failed to change orientation, items status: ViewModel = {0}, _viewPager = {1}, CurrentItem {2}, ChangeOrientationCommand = {3}",
                                    ViewModel == null, _viewPager == null, (_viewPager != null ? "true" : "false"), 
                                    ViewModel.ChangeOrientationCommand != null);
            }

            PositionActionBarLogo();
        }

        /// <summary>
        /// Finds the page whose sections contain itemId, checking the articles, then the galleries,
        /// then the videos of each page in page order. An empty id gives 0, and an id found nowhere
        /// gives TemplateItems.Count.
        /// </summary>
        int GetPagePosAfterRotation(string itemId)
        {
            if (string.IsNullOrEmpty(itemId))
            {
                return 0;
            }

            // The loop bound is the length of TemplateItemsCount, while pages are read from
            // TemplateItems by the same index.
            var arr = ViewModel.TemplateItems.TemplateItemsCount.ToArray();
            for (var i = 0; i < arr.Length; i++)
            {
                var sections = ViewModel.TemplateItems.TemplateItems[i].Sections;
                foreach (var section in sections)
                {
                    var objItem = section.Item as ActiveArticle;
                    if (objItem != null && objItem.TheItem.Id.Equals(itemId))
                    {
                        return i;
                    }
                }

                foreach (var section in sections)
                {
                    var objItem = section.Item as ActiveGallery;
                    if (objItem != null && objItem.TheItem.Info.Id.ToString().Equals(itemId))
                    {
                        return i;
                    }
                }

                foreach (var section in sections)
                {
                    var objItem = section.Item as ActiveVideo;
                    if (objItem != null && objItem.TheItem.Info.Id.ToString().Equals(itemId))
                    {
                        return i;
                    }
                }
            }
            return ViewModel.TemplateItems.Count;
        }

        /// <summary>
        /// Picks the id that anchors a page: the first article section at least 2 by 2, else the
        /// first article, gallery or video section, in that order. Returns an empty string when
        /// there are no template items or no matching section.
        /// </summary>
        string CalculateFirstItemPos(int _viewPagerCurrentPage)
        {
            List<Section> sections = null;
            if (ViewModel.TemplateItems.Count == 0) { return string.Empty; }
            sections = ViewModel.TemplateItems.TemplateItems[_viewPagerCurrentPage].Sections;

            foreach (var section in sections)
            {
                if (section is ArticleSection)
                {
                    var mainSection = section as ArticleSection;
                    if (mainSection.H >= 2 && mainSection.W >= 2)
                    {
                        return ((ActiveArticle) section.Item).TheItem.Id;
                    }
                }
            }

            foreach (var section in sections)
            {
                if (section is ArticleSection)
                {
                    return ((ActiveArticle) section.Item).TheItem.Id;
                }
            }
            foreach (var section in sections)
            {
                if (section is GallerySection)
                {
                    return ((ActiveGallery)section.Item).TheItem.Info.Id.ToString();
                }
            }
            foreach (var section in sections)
            {
                if (section is VideoSection)
                {
                    return ((ActiveVideo)section.Item).TheItem.Info.Id.ToString();
                }
            }

            return string.Empty;
        }

        public override View OnCreateView(View parent, string name, Context context, IAttributeSet attrs)
        {
            return base.OnCreateView(parent, name, context, attrs);
        }

        /// <summary>
        /// Phones are limited to portrait: plain Portrait below SDK 18, and SensorPortrait from 18
        /// up, which allows either portrait direction.
        /// </summary>
        void SetOrientation()
        {
            if (!_isPhone)
            {
                return;
            }

            RequestedOrientation = ((int)Build.VERSION.SdkInt < 18) ? ScreenOrientation.Portrait : ScreenOrientation.SensorPortrait;
        }

        /// <summary>
        /// Prefers the Mvx device info and falls back to the isTablet resource when it cannot be
        /// resolved.
        /// </summary>
        void SetIsPhone()
        {
            IDeviceInfo deviceInfo;
            try
            {
                Mvx.TryResolve(out deviceInfo);
            }
            catch (Exception ex)
            {
                deviceInfo = null;
                Logger.Error("failed initing Mvx " + ex.StackTrace,"SetIsPhone");
            }

            if (deviceInfo != null)
            {
                _isPhone = !deviceInfo.IsTablet;
            }
            else
            {
                _isPhone = !Resources.GetBoolean(Resource.Boolean.isTablet);
            }
        }

        /// <summary>
        /// A single dispatcher for both view models, matched by property name, with each name
        /// checked in turn. The SelectedChannel branch can return early, which also skips the
        /// checks below it.
        /// </summary>
        void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            var isPhone = !Mvx.Resolve<IDeviceInfo>().IsTablet;

            // IsInitComplete builds only once, while ApplicationAttributes rebuilds on every
            // change.
            if (propertyChangedEventArgs.PropertyName == "IsInitComplete" 
                && !_buildCanvasComplete)
            {
                BuildCanvas();
            }
            if (propertyChangedEventArgs.PropertyName.Equals("ApplicationAttributes"))
            {
                BuildCanvas();
            }

            if (propertyChangedEventArgs.PropertyName.Equals("TemplateItems"))
            {
                // On tablets the pager's pages are rebound and reset to the first page; on phones
                // only the indicator and the edit item are refreshed.
                if (!isPhone && _viewPager != null &&
                    _viewPager.Adapter != null)
                {
                    _viewPager.Adapter.NotifyDataSetChanged();
                    ViewPagerOnStart();
                }
                CheckPageIndicatorDraw();
            }
            if (propertyChangedEventArgs.PropertyName.Equals("IndexOfSelectedChannelInFlatList"))
            {
                if (_channelViewPager != null)
                {
                    // Pager pages are offset by one from the flat channel index, so index 0 is
                    // page 1; passing false switches without a scroll animation.
                    _channelViewPager.SetCurrentItem(MenuViewModel.IndexOfSelectedChannelInFlatList + 1, false);
                }
            }

            if (propertyChangedEventArgs.PropertyName.Equals("SelectedChannel"))
            {
                // When the same item is still selected, a title whose text already matches it ends
                // the handler here.
                if (_selectedItem == MenuViewModel.SelectedSectionItem)
                {
                    if (_sectionName != null && _sectionName.Text != _selectedItem.Name)
                    {
                        UpdateSectionName();
                    }
                    else
                    {
                        return;
                    }
                }

                UpdateSectionName();

                _selectedItem = MenuViewModel.SelectedSectionItem;
                if (isPhone)
                {
                    ListViewOnStart();
                }
            }
            if (propertyChangedEventArgs.PropertyName == "HasConnectivityProblems")
            {
                LoadAnimationsForConnectivityProblems();
            }
            if (propertyChangedEventArgs.PropertyName == "ShowNewArticlesMessage")
            {
                LoadAnimationsForNewArticles();
            }
            // The running ticker loop picks this flag up on its next slide-out.
            if (propertyChangedEventArgs.PropertyName == "BreakingNewsArticleList")
            {
                _restartBreakingNewsTicker = true;
            }
            if (propertyChangedEventArgs.PropertyName.Equals("CloseSideBar"))
            {
                _drawerLayout.CloseDrawers();
            }
            if (propertyChangedEventArgs.PropertyName == "CurrentSubSection")
            {
                SetCurrentSubSection();
            }
            if (propertyChangedEventArgs.PropertyName == "OoyalaVideoLink")
            {
                OpenOoyala(ViewModel.OoyalaVideoLink);
            }
            // Marketplace items marked for the external browser are opened outside the app.
            if (propertyChangedEventArgs.PropertyName == "SelectedMarketPlace"
                && MenuViewModel.SelectedMarketPlace.TheItem.IsExternelBrowser)
            {
                OpenUrl(MenuViewModel.SelectedMarketPlace);
            }
            // Entering bookmarks swaps the title to the bookmarks name and stops channel swiping;
            // leaving restores the title and swiping. Tablets also return to the first page.
            if (propertyChangedEventArgs.PropertyName == "IsBookmarksChannelChosen")
            {
                if (MenuViewModel.IsBookmarksChannelChosen)
                {
                    UpdateBookmarksWithAnimation();
                    if (_channelViewPager != null)
                    {
                        _channelViewPager.SetSwipable(false);
                    }
                }
                else
                {
                    UpdateBookmarksExitWithAnimation();
                    if (_channelViewPager != null)
                    {
                        _channelViewPager.SetSwipable(true);
                    }
                }

                if (!isPhone)
                {
                    ViewPagerOnStart();
                }
            }

            if (propertyChangedEventArgs.PropertyName.Equals("ToolTip"))
            {
                ShowToolTips();
            }

            // Showing menu info replaces the menu with the settings panel. Hiding it while the
            // drawer is open brings the menu list back.
            if (propertyChangedEventArgs.PropertyName.Equals("IsShownMenuInfo"))
            {
                if (ViewModel.MenuViewModel.IsShownMenuInfo)
                {
                    ShowSettingsMenu();
                }
                else if (_drawerLayout.IsDrawerOpen(_header))
                {
                    OnSettingsMenuBack();
                }
            }

            // While bookmarks are being edited, the drawer is locked shut and the menu icon is
            // hidden, so the side menu cannot be opened.
            if (propertyChangedEventArgs.PropertyName.Equals("IsBookmarksChannelEditMode"))
            {
                if (ViewModel.IsBookmarksChannelEditMode)
                {
                    _drawerLayout.SetDrawerLockMode(DrawerLayout.LockModeLockedClosed);
                    _menuHomeView.Visibility = ViewStates.Invisible;
                }
                else
                {
                    _drawerLayout.SetDrawerLockMode(DrawerLayout.LockModeUnlocked);
                    _menuHomeView.Visibility = ViewStates.Visible;
                }
            }
            if (propertyChangedEventArgs.PropertyName == "HasBreakingNewsChannel")
            {
                InitBreakingNewsTicker();
            }
            // Both change the space above the new-articles button, so its margin is recomputed the
            // next time it is shown.
            if (propertyChangedEventArgs.PropertyName.Equals("ShouldShowBreakingNews")
                || propertyChangedEventArgs.PropertyName.Equals("TopBanner"))
            {
                _recalculateNewArticlesButtonMargin = true;
            }
        }

        /// <summary>
        /// Each pair of case labels shares one tooltip: bubble tips for bookmarks and
        /// notifications, and full-screen tips for channel swiping and bookmark swiping. Any other
        /// type shows nothing.
        /// </summary>
        void ShowToolTips()
        {
            switch (ViewModel.ToolTip.TipsType)
            {
                case ToolTipsTypes.BOOKMARKS:
                case ToolTipsTypes.HowToReadBookMarked:
                    var tipsView = new CustomBubbleToolTip(this, ViewModel);
                    var size = Resources.GetDimensionPixelSize(Resource.Dimension.manual_popup_text_size_small);
                    var padding = Resources.GetDimensionPixelSize(Resource.Dimension.manual_popup_padding);
                    tipsView.BuildBookmarksMainCanvasToolTip(size, padding);
                    tipsView.Show();
                    break;

                case ToolTipsTypes.NOTIFICATIONS_CENTER:
                case ToolTipsTypes.HowToReadPushNotification:
                    var notificationsTipsView = new CustomBubbleToolTip(this, ViewModel);
                    var notificationSize = Resources.GetDimensionPixelSize(Resource.Dimension.manual_popup_text_size_small);
                    var notificationPadding = Resources.GetDimensionPixelSize(Resource.Dimension.manual_popup_padding);
                    notificationsTipsView.BuildNotificationToolTip(notificationSize, notificationPadding);
                    notificationsTipsView.Show();
                    break;

                case ToolTipsTypes.SHOW_CHANNELS:
                case ToolTipsTypes.HowToSwipe:
                    var fullScreenTips = new CustomFullScreenToolTip(this, ViewModel);
                    fullScreenTips.BuildSwipeToolTip();
                    fullScreenTips.Show();
                    break;

                case ToolTipsTypes.EXIT_BOOKMARKS:
                case ToolTipsTypes.HowToSwipeBookmarkChannel:
                    var swipeInBookmarksTips = new CustomFullScreenToolTip(this, ViewModel);
                    swipeInBookmarksTips.BuildSwipeInBookmarksToolTip();
                    swipeInBookmarksTips.Show();
                    break;
            }
        }

        /// <summary>
        /// Forces one indicator redraw by clearing its ShouldDraw flag. With the bookmarks channel
        /// chosen, the edit item is hidden when there are no template items and shown otherwise;
        /// other channels leave it unchanged.
        /// </summary>
        void CheckPageIndicatorDraw()
        {
            if (ViewModel.TemplateItems != null && _pageIndicator != null && _pageIndicator.ShouldDraw)
            {
                _pageIndicator.ShouldDraw = false;
                _pageIndicator.RequestLayout();
            }

            if (ViewModel.TemplateItems.Count == 0 && MenuViewModel.IsBookmarksChannelChosen)
            {
                if (_bookmarkseditItem != null)
                {
                    _bookmarkseditItem.SetVisible(false);
                }
            }
            else if (MenuViewModel.IsBookmarksChannelChosen)
            {
                if (_bookmarkseditItem != null)
                {
                    _bookmarkseditItem.SetVisible(true);
                }
            }
        }

        /// <summary>
        /// Any parse or launch failure, such as no app able to handle the link, is logged.
        /// </summary>
        void OpenUrl(ActiveMarketplaceItem selectedMarketPlace)
        {
            var url = selectedMarketPlace.TheItem.WebLinkUrl;
            try
            {
                var uri = Uri.Parse(url);
                StartActivity(new Intent(Intent.ActionView, uri));
            }
            catch (Exception ex)
            {
                Logger.Error(string.Format("Failed parsing the URL: {0} ", url), ex, "OpenUrl");
            }
        }

        /// <summary>
        /// Brings the menu panel in line with CurrentSubSectionLevel. Levels 1 and 2 open the
        /// sub-section fragments when a current sub-section exists, and level 0 returns to the top
        /// list once the sidebar is built. Without a drawer nothing happens; the logging block only
        /// records state.
        /// </summary>
        void SetCurrentSubSection()
        {
            if (_drawerLayout == null) { return; }

            try
            {
                if (MenuViewModel.GroupedMenuSections != null)
                {
                    Logger.InfoFormat("CurrentSubsectionLevel = {0}, GrupedMenuSections Count = {1}",
                    MenuViewModel.CurrentSubSectionLevel, MenuViewModel.GroupedMenuSections.Count, "SetCurrentSubSection");
                }
                else
                {
                    Logger.ErrorFormat("ViewModel CurrentSubSection null = {0}, GroupedMenuSections null = {1}",
                    MenuViewModel.CurrentSubSection == null, MenuViewModel.GroupedMenuSections == null, "SetCurrentSubSection");
                }
            }
            catch (Exception)
            {
                Logger.ErrorFormat("ViewModel CurrentSubSection null = {0}, GroupedMenuSections null = {1}",
                    MenuViewModel.CurrentSubSection == null, MenuViewModel.GroupedMenuSections == null, "SetCurrentSubSection");
            }

            if (MenuViewModel.CurrentSubSection != null)
            {
                if (MenuViewModel.CurrentSubSectionLevel == 1 || MenuViewModel.CurrentSubSectionLevel == 2)
                {
                    OpenSubSection();
                }
            }

            if (MenuViewModel.CurrentSubSectionLevel == 0 && _initFlyMenuComplete)
            {
                OpenTopLevel();
            }
        }

        /// <summary>
        /// Shows the cached or newly created menu list unless it is already current. The first
        /// display has no current fragment, so it commits without animation and allows state loss;
        /// later returns slide in from the right.
        /// </summary>
        void OpenTopLevel()
        {
            if (_currFrag != null && _currFrag == _menuList)
            {
                return;
            }

            if (MenuViewModel.GroupedMenuSections == null)
            {
                return;
            }

            if (_menuList == null)
            {
                _menuList = new MenuListFragment
                {
                    ViewModel = MenuViewModel
                };
            }

            var transaction = FragmentManager.BeginTransaction();
            if (_currFrag != null)
            {
                transaction.SetCustomAnimations(Resource.Animation.menu_slide_in_from_right, Resource.Animation.menu_slide_out_to_right);
                transaction.Replace(Resource.Id.menufragment, _menuList).Commit();
            }
            else
            {
                transaction.Replace(Resource.Id.menufragment, _menuList).CommitAllowingStateLoss();
            }
            _currFrag = _menuList;
        }

        void OpenSubSection()
        {
            if (MenuViewModel.CurrentSubSectionLevel == 1)
            {
                OpenFirstSubSection();
            }
            else
            {
                OpenSeconSubSection();
            }
        }

        /// <summary>
        /// The second-level panel is created once with SubSectionLevel 2 and slides in with the
        /// forward animation pair.
        /// </summary>
        void OpenSeconSubSection()
        {
            if (_currFrag != null && _currFrag == _secondSubLevelFragment)
            {
                return;
            }

            if (_secondSubLevelFragment == null)
            {
                _secondSubLevelFragment = new SubSectionFragment
                {
                    ViewModel = MenuViewModel,
                    SubSectionLevel = 2
                };
            }

            var transaction = FragmentManager.BeginTransaction();
            transaction.SetCustomAnimations(Resource.Animation.menu_slide_out_to_left, Resource.Animation.menu_slide_in_from_left);
            transaction.Replace(Resource.Id.menufragment, _secondSubLevelFragment).Commit();
            _currFrag = _secondSubLevelFragment;
        }

        /// <summary>
        /// The first-level panel is created once with SubSectionLevel 1. Arriving from another
        /// sub-section fragment uses the backward animation pair; otherwise the forward pair is
        /// used.
        /// </summary>
        void OpenFirstSubSection()
        {
            if (_currFrag != null && _currFrag == _firstSubLevelFragment)
            {
                return;
            }

            if (_firstSubLevelFragment == null)
            {
                _firstSubLevelFragment = new SubSectionFragment
                {
                    ViewModel = MenuViewModel,
                    SubSectionLevel = 1
                };
            }

            var transaction = FragmentManager.BeginTransaction();
            if (_currFrag is SubSectionFragment && MenuViewModel.CurrentSubSectionLevel == 1)
            {
                transaction.SetCustomAnimations(Resource.Animation.menu_slide_in_from_right, Resource.Animation.menu_slide_out_to_right);
            }
            else
            {
                transaction.SetCustomAnimations(Resource.Animation.menu_slide_out_to_left, Resource.Animation.menu_slide_in_from_left);
            }
            transaction.Replace(Resource.Id.menufragment, _firstSubLevelFragment).Commit();
            _currFrag = _firstSubLevelFragment;
        }

        /// <summary>
        /// Returns from the settings panel to the menu list with the backward animation, whatever
        /// fragment is current.
        /// </summary>
        public void OnSettingsMenuBack()
        {
            if (_menuList == null)
            {
                _menuList = new MenuListFragment
                {
                    ViewModel = MenuViewModel
                };
            }

            var transaction = FragmentManager.BeginTransaction();
            transaction.SetCustomAnimations(Resource.Animation.menu_slide_in_from_right, Resource.Animation.menu_slide_out_to_right);
            transaction.Replace(Resource.Id.menufragment, _menuList).Commit();
            _currFrag = _menuList;
        }

        public void OpenMarket(string url)
        {
            try
            {
                StartActivity(new Intent(Intent.ActionView, Uri.Parse(url)));
            }
            catch (ActivityNotFoundException ex)
            {
                StartActivity(
                    new Intent(Intent.ActionView,
                               Uri.Parse(url.Replace("market://",
                                                     "http://play.google.com/store/apps/"))));
            }
        }

        /// <summary>
        /// Opens the video link in the full-screen player activity; any failure sends the user to a
        /// store page instead.
        /// </summary>
        public void OpenOoyala(string url)
        {
            try
            {
                var intent = new Intent(this, typeof(OoyalaFullScreenActivity));
                intent.PutExtra("url", url);
                StartActivity(intent);
            }
            catch (Exception ex)
            {
                OpenMarket("market://details?id=com.example.videoplayer");
            }
        }

        /// <summary>
        /// Color and margin work runs only while flagged, and the flag is then cleared.
        /// </summary>
        void InitSetNewArticlesMessageView()
        {
            if (!_recalculateNewArticlesButtonMargin)
            {
                return;    
            }
            
            SetNewArticlesMessageTextColor();
            SetNewArticleMessageMargins();
            _recalculateNewArticlesButtonMargin = false;
        }

        /// <summary>
        /// Top margin is header_height plus the breaking-news bar height plus the top banner
        /// height, in pixels, so the button sits below all three. Example: 56 + 40 + 50 gives 146.
        /// The button is also centered horizontally.
        /// </summary>
        void SetNewArticleMessageMargins()
        {
            if (_newArticlesMessageButton == null)
            {
                return;
            }

            var newArticlesTopMargin = Resources.GetDimensionPixelSize(Resource.Dimension.header_height);

            if (_breakingNewsLayout != null)
            {
                newArticlesTopMargin = newArticlesTopMargin + _breakingNewsLayout.Height;
            }

            if (_topBannerControl != null)
            {
                newArticlesTopMargin = newArticlesTopMargin + _topBannerControl.Height;
            }

            var layoutParams = new FrameLayout.LayoutParams(FrameLayout.LayoutParams.WrapContent,
                                                            FrameLayout.LayoutParams.WrapContent)
            {
                TopMargin = newArticlesTopMargin,
                Gravity = GravityFlags.CenterHorizontal
            };
            _newArticlesMessageButton.LayoutParameters = layoutParams;
        }

        /// <summary>
        /// Shows or hides the new-articles button. Showing restarts the 7-second auto-hide: any
        /// pending hide is removed before a new one is posted, so a repeated message does not hide
        /// the button early.
        /// </summary>
        void LoadAnimationsForNewArticles()
        {
            InitSetNewArticlesMessageView();
            if (_newArticlesMessageButton == null)
            {
                return;
            }
            if (ViewModel.ShowNewArticlesMessage)
            {
                _newArticlesMessageButton.Visibility = ViewStates.Visible;
                _newArticlesMessageButton.StartAnimation(_connectionMessageSlideInAnimation);
                _newArticlesMessageButton.RemoveCallbacks(HideNewArticlesMessageButton);
                _newArticlesMessageButton.PostDelayed(HideNewArticlesMessageButton, AUTOHIDE_NEW_ARTICLES_MESSAGE_DELAY);
            }
            else
            {
                HideNewArticlesMessageButton();
            }
        }

        /// <summary>
        /// The end handler is removed and re-added, so it stays attached once however many times
        /// the button is hidden.
        /// </summary>
        void HideNewArticlesMessageButton()
        {
            _connectionMessageSlideOutAnimation.AnimationEnd -= NewArticleSlideOutUpAnimationEnd;
            _connectionMessageSlideOutAnimation.AnimationEnd += NewArticleSlideOutUpAnimationEnd;
            _newArticlesMessageButton.StartAnimation(_connectionMessageSlideOutAnimation);
        }

        void NewArticleSlideOutUpAnimationEnd(object sender, Animation.AnimationEndEventArgs e)
        {
            _newArticlesMessageButton.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Shows the no-connection banner and leaves it alone if it is already visible. On recovery
        /// it starts a chain: slide the banner out, show the restored message, hold it, then slide
        /// it out.
        /// </summary>
        void LoadAnimationsForConnectivityProblems()
        {
            if (_noConnectionsMessage == null) { return; }

            if (ViewModel.HasConnectivityProblems)
            {
                if (_noConnectionsMessage.Visibility == ViewStates.Visible)
                {
                    return;
                }

                _noConnectionsMessage.Visibility = ViewStates.Visible;
                _noConnectionsMessage.StartAnimation(_connectionMessageSlideInAnimation);
            }
            else
            {
                _connectionMessageSlideOutAnimation.AnimationEnd += NoConnectionSlideOutUpAnimationEnd;
                _noConnectionsMessage.StartAnimation(_connectionMessageSlideOutAnimation);
            }
        }

        /// <summary>
        /// Each step of the chain unsubscribes itself from the shared animation before the next
        /// starts, since the same two animation objects also drive the new-articles button.
        /// </summary>
        void NoConnectionSlideOutUpAnimationEnd(object sender, Animation.AnimationEndEventArgs e)
        {
            _connectionMessageSlideOutAnimation.AnimationEnd -= NoConnectionSlideOutUpAnimationEnd;
            _noConnectionsMessage.Visibility = ViewStates.Gone;
            _connectionsRestoredNoMessage.Visibility = ViewStates.Visible;
            _connectionMessageSlideInAnimation.AnimationEnd += NoMessageInAnimationEnd;
            _connectionsRestoredNoMessage.StartAnimation(_connectionMessageSlideInAnimation);
        }

        void NoMessageInAnimationEnd(object sender, Animation.AnimationEndEventArgs e)
        {
            _connectionMessageSlideInAnimation.AnimationEnd -= NoMessageInAnimationEnd;
            // A 1000 ms start offset keeps the restored message on screen for a second.
            // NoMessageInAnimationEnded resets it to 0, so other users of the shared slide-out
            // start at once.
            _connectionMessageSlideOutAnimation.StartOffset = 1000;
            _connectionMessageSlideOutAnimation.AnimationEnd += NoMessageInAnimationEnded;
            _connectionsRestoredNoMessage.StartAnimation(_connectionMessageSlideOutAnimation);
        }

        void NoMessageInAnimationEnded(object sender, Animation.AnimationEndEventArgs e)
        {
            _connectionMessageSlideOutAnimation.AnimationEnd -= NoMessageInAnimationEnded;
            _connectionMessageSlideOutAnimation.StartOffset = 0;
            _connectionsRestoredNoMessage.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Chooses the logo or the section name from DisplayLogoOnHeader. "Always" shows the logo.
        /// "DefaultChannel" shows the logo and clears the name for the default channel, and the
        /// name otherwise. Any other value shows the name. After a swipe the name fades in, unless
        /// the logo was showing, in which case the name is set directly.
        /// </summary>
        void SetHeaderLogoState()
        {
            switch (ViewModel.ApplicationAttributes.Header.Attributes.DisplayLogoOnHeader)
            {
                case "Always" :
                    _sectionName.Visibility = ViewStates.Gone;
                    _brandLogo.Visibility = ViewStates.Visible;
                    break;
                case "DefaultChannel":
                    try
                    {
                        if (MenuViewModel.IsSelectedChannelDefault)
                        {
                            _sectionName.Visibility = ViewStates.Gone;
                            _sectionName.Text = string.Empty;
                            _brandLogo.Visibility = ViewStates.Visible;
                        }
                        else
                        {
                            if (_shouldAnimateOnSwipe)
                            {
                                if (_brandLogo.Visibility == ViewStates.Visible)
                                {
                                    SetSectionName(MenuViewModel.SelectedSectionItem.Name);
                                }
                                else
                                {
                                    UpdateSectionNameWithAnimation();
                                }
                            }
                            else
                            {
                                SetSectionName(MenuViewModel.SelectedSectionItem.Name);
                            }
                          
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure in the default-channel branch falls back to showing the
                        // logo.
                        Logger.ErrorFormat("Failed setting header state.... Setting logo as default : {0}", ex.StackTrace);
                        _sectionName.Visibility = ViewStates.Gone;
                        _brandLogo.Visibility = ViewStates.Visible;
                    }
                    break;
                default :
                    if (_shouldAnimateOnSwipe)
                    {
                        UpdateSectionNameWithAnimation();
                    }
                    else
                    {
                        SetSectionName(MenuViewModel.SelectedSectionItem.Name);
                    }
                    break;
            }
        }

        void SetSectionName(string text)
        {
            _brandLogo.Visibility = ViewStates.Gone;
            _sectionName.Visibility = ViewStates.Visible;
            _sectionName.Text = text;
        }

        void UpdateSectionName()
        {
            if (_sectionName == null || _brandLogo == null)
            {
                return;
            }

            SetHeaderLogoState();
        }

        /// <summary>
        /// Fades the title out over 100 ms. The end handler swaps in the new text, clears the swipe
        /// flag and fades the title in over 250 ms. FillAfter holds each faded state until the next
        /// animation starts.
        /// </summary>
        void UpdateSectionNameWithAnimation()
        {
            Animation fadeoutAnim = new AlphaAnimation(1.0f, 0.0f) { StartOffset = 0 };
            fadeoutAnim.FillAfter = true;
            fadeoutAnim.Duration = 100;

            fadeoutAnim.AnimationEnd += OnFadeOutAnimationAnimationEnd;
            _sectionName.StartAnimation(fadeoutAnim);
        }

        void OnFadeOutAnimationAnimationEnd(object sender, Animation.AnimationEndEventArgs e)
        {
            _sectionName.Text = MenuViewModel.SelectedSectionItem.Name;
            _shouldAnimateOnSwipe = false;

            Animation fadeinAnim = new AlphaAnimation(0.0f, 1.0f);
            fadeinAnim.FillAfter = true;
            fadeinAnim.Duration = 250;

            _sectionName.StartAnimation(fadeinAnim);
        }

        /// <summary>
        /// Only the tablet layout creates _viewPager, so phones get no page listener here.
        /// </summary>
        void InitCanvas()
        {
            if (_viewPager != null)
            {
                _viewPager.PageSelected += ViewPagerOnPageSelected;
            }
        }

        /// <summary>
        /// Keeps the indicator and the view model's swipe command in step with the tablet page
        /// being shown.
        /// </summary>
        void ViewPagerOnPageSelected(object sender, ViewPager.PageSelectedEventArgs e)
        {
            _viewPagerCurrentPage = e.Position;
            var viewPageIndicator = FindViewById<CirclePageIndicator>(Resource.Id.sectionPageIndicator);
            viewPageIndicator.SetCurrentItem(_viewPagerCurrentPage);

            ViewModel.SwipedPageCommand.Execute(_viewPagerCurrentPage);
        }

        /// <summary>
        /// Styles the drawer header from the sidebar attributes when present, builds the settings
        /// button and the separator, and hooks drawer open and close. _initFlyMenuComplete then
        /// lets SetCurrentSubSection return to the top level.
        /// </summary>
        void BuildSidebar()
        {
            if (ViewModel.ApplicationAttributes != null && ViewModel.ApplicationAttributes.SideBar != null)
            {
                _attributes = ViewModel.ApplicationAttributes.SideBar.Attributes;
                _header.SetBackgroundDrawable(
                    new ColorDrawable(Color.ParseColor(_attributes.ItemBackgroundColor)));
            }

            BuildLogo();

            BarSeparator(_attributes);

            _drawerLayout.DrawerOpened -= SlidingMenuOpened;
            _drawerLayout.DrawerOpened += SlidingMenuOpened;

            _drawerLayout.DrawerClosed -= SlidingMenuClosed;
            _drawerLayout.DrawerClosed += SlidingMenuClosed;

            _initFlyMenuComplete = true;
        }

        /// <summary>
        /// Sets the settings button's image, scaling and background, and the sidebar icon; nothing
        /// happens without a drawer.
        /// </summary>
        void BuildLogo()
        {
            if (_drawerLayout == null) { return; }

            var settingsBtn = FindViewById<ImageView>(Resource.Id.settingsButn);

            settingsBtn.SetImageResource(Resource.Drawable.settings);
            settingsBtn.SetScaleType(ImageView.ScaleType.CenterInside);
            if (_attributes != null)
            {
                settingsBtn.SetBackgroundColor(
                    Color.ParseColor(_attributes.ItemBackgroundColor));
            }
            settingsBtn.Click += OnLogoClicked;

            var sidebarIcon = FindViewById<ImageView>(Resource.Id.appIcon);
            sidebarIcon.SetBackgroundDrawable(
                Resources.GetDrawable(Resource.Drawable.icon_sidebar));
        }

        private void OnLogoClicked(object sender, EventArgs e) {
        }

        /// <summary>
        /// Creates a new settings panel on each call, publishes the viewed event and slides the
        /// panel in; _currFrag is left unchanged.
        /// </summary>
        void ShowSettingsMenu()
        {
            PublishEvent(new SystemEventMessage(this, EventNames.MENUIFO_VIEWED));

            var transaction = FragmentManager.BeginTransaction();
            _menuSettings = new MenuInfoFragment
            {
                ViewModel = MenuViewModel
            };
            transaction.SetCustomAnimations(Resource.Animation.menu_slide_out_to_left, Resource.Animation.menu_slide_in_from_left);
            transaction.Replace(Resource.Id.menufragment, _menuSettings).Commit();
        }

        /// <summary>
        /// Draws a 1-pixel top border on the menu container in the configured separator color, but
        /// only when that color is set.
        /// </summary>
        void BarSeparator(SideBarAttributes attributes)
        {
            var sidebarContainer = FindViewById<ConfigurableBorderFrameLayout>(Resource.Id.menufragment);
            if (attributes != null && sidebarContainer != null && !string.IsNullOrWhiteSpace(attributes.SeparatorColor))
            {
                sidebarContainer.TopColor = Color.ParseColor(attributes.SeparatorColor);
                sidebarContainer.TopBorderSize = 1f;
            }
        }

        /// <summary>
        /// With the pager already built, only the styling, sidebar and ticker are refreshed.
        /// Otherwise it inflates the tablet content, finds the drawer and internal views, clears
        /// the window backgrounds, and gives the pager its fragment adapter and dot indicator.
        /// InitInternalViews must run before InitBreakingNewsTicker, which is skipped until those
        /// views exist.
        /// </summary>
        void BuildTabletLayout()
        {
            if (_viewPager != null)
            {
                SetupActionBar();
                SetDotsSelectionColor();
                SetAdsBannersBackgroundColors();
                BuildSidebar();
                InitBreakingNewsTicker();
                return;
            }

            SetContentView(Resource.Layout.main_canvas);
            _drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            _header = FindViewById<RelativeLayout>(Resource.Id.header);

            BuildSidebar();
            InitInternalViews();

            // Clearing the window and decor backgrounds leaves all drawing to the canvas views.
            Window.SetBackgroundDrawable(null);
            Window.DecorView.SetBackgroundDrawable(null);

            var canvasLayoutBackground = FindViewById<LinearLayout>(Resource.Id.mainCanvasLayout);
            canvasLayoutBackground.SetBackgroundDrawable(null);

            var fragmentAdapter = new MvxMainCanvasViewPagerFragmentAdapter(this, FragmentManager, BindingContext);
            _viewPager = FindViewById<ViewPager>(Resource.Id.viewPager);
            _viewPager.Adapter = fragmentAdapter;

            Logger.InfoFormat("Should add GlobalLayoutListener : {0} Has ViewTreeObserver : {1}",_addGlobalLayoutListener
                , _viewPager.ViewTreeObserver != null);

            if (_viewPager.ViewTreeObserver != null && _addGlobalLayoutListener)
            {
                _viewPager.ViewTreeObserver.GlobalLayout += ViewPagerTreeObserverOnGlobalLayout;
            }

            _pageIndicator = FindViewById<CirclePageIndicator>(Resource.Id.sectionPageIndicator);
            _pageIndicator.SetViewPager(_viewPager);
            _pageIndicator.SetCurrentItem(0);
            SetDotsSelectionColor();
            _viewPager.SetBackgroundDrawable(null);

            SetupActionBar();
            SetAdsBannersBackgroundColors();
            InitBreakingNewsTicker();
        }

        /// <summary>
        /// Both banners get the general background color, or light_gray when that color is missing
        /// or does not parse.
        /// </summary>
        void SetAdsBannersBackgroundColors()
        {
            Color bgColor;
            try
            {
                bgColor = Color.ParseColor(ViewModel.ApplicationAttributes.General.GeneralAttrs.BackgroundColor);
            }
            catch
            {
                bgColor = Resources.GetColor(Resource.Color.light_gray);
            }

            DroidViewUtilities.SetBannerBackgroundColor(FindViewById(Resource.Id.topBannerControl), bgColor);
            DroidViewUtilities.SetBannerBackgroundColor(FindViewById(Resource.Id.bottomBannerControl), bgColor);
        }

        /// <summary>
        /// If any of the three colors is missing or unparsable, all three switch to defaults
        /// together: dots_bg, black for selected and white for unselected.
        /// </summary>
        void SetDotsSelectionColor()
        {

            Color dotBgColor;
            Color dotsSelectedColor;
            Color dotsUnSelectedColor;
            try
            {
                dotBgColor = Color.ParseColor(ViewModel.ApplicationAttributes.General.GeneralAttrs.BackgroundColor);
                dotsSelectedColor = Color.ParseColor(ViewModel.ApplicationAttributes.General.GeneralAttrs.PagerDotsSelectedColor);
                dotsUnSelectedColor = Color.ParseColor(ViewModel.ApplicationAttributes.General.GeneralAttrs.PagerDotsUnSelectedColor);
            }
                //Expected format in Parse color "#FF0033"
            catch (Exception ex)
            {
                dotBgColor = Resources.GetColor(Resource.Color.dots_bg);
                dotsSelectedColor = Color.Black;
                dotsUnSelectedColor = Color.White;
            }
            _pageIndicator.SetBackgroundColor(dotBgColor);
            _pageIndicator.SetFillColor(dotsSelectedColor);
            _pageIndicator.SetPageColor(dotsUnSelectedColor);
        }

        /// <summary>
        /// Reacts only to real size changes. Example: a pager going from 720×1184 to 1280×656
        /// updates the cache and rebinds its pages, and later passes at 1280×656 do nothing.
        /// </summary>
        void ChannelViewPagerTreeObserverOnGlobalLayout(object sender, EventArgs e)
        {
            if (_channelViewPager.Width != _channelViewPagerFinalWidth || _channelViewPager.Height != _channelViewPagerFinalHeight)
            {
                _channelViewPagerFinalWidth = _channelViewPager.Width;
                _channelViewPagerFinalHeight = _channelViewPager.Height;

                if (_notifyAdapter)
                {
                    _channelViewPager.Adapter.NotifyDataSetChanged();
                }
               
                Logger.InfoFormat("NotifyDataSetChanged() called, TemplateItems Count = {0}", _channelViewPager.Adapter.Count);
            }
        }

        void ViewPagerTreeObserverOnGlobalLayout(object sender, EventArgs eventArgs)
        {
            if (_viewPager.Width != _viewPagerFinalWidth || _viewPager.Height != _viewPagerFinalHeight)
            {
                _viewPagerFinalWidth = _viewPager.Width;
                _viewPagerFinalHeight = _viewPager.Height;

                if (_notifyAdapter)
                {
                    _viewPager.Adapter.NotifyDataSetChanged();
                }

                Logger.DebugFormat("NotifyDataSetChanged() called, TemplateItems Count = {0}", _viewPager.Adapter.Count);
            }
        }

        /// <summary>
        /// Returns the tablet indicator to the first page and refreshes the header title.
        /// </summary>
        public void ViewPagerOnStart()
        {
            var viewPageIndicator = FindViewById<CirclePageIndicator>(Resource.Id.sectionPageIndicator);
            if (viewPageIndicator != null)
            {
                viewPageIndicator.SetCurrentItem(0);
            }
            UpdateSectionName();
        }

        /// <summary>
        /// Handles only the two-column phone layout. An empty channel hides the grid and shows the
        /// shared empty view, adding it to main_layout if it is not there yet; otherwise the grid
        /// is shown and moved to its first item.
        /// </summary>
        void ListViewOnStart()
        {
            if (ViewModel.ApplicationAttributes.MobileLayout.MobileLayoutAttributes.Columns == 2)
            {
                _gridView = FindViewById<MvxGridView>(Resource.Id.mainListView);
                if (ViewModel.Items.Count == 0)
                {
                    var mainLayout = FindViewById<LinearLayout>(Resource.Id.main_layout);
                    _gridView.Visibility = ViewStates.Gone;
                    EmptyChannelView.Visibility = ViewStates.Visible;

                    if (mainLayout.IndexOfChild(EmptyChannelView) == -1)
                    {
                        mainLayout.AddView(EmptyChannelView);
                    }

                    return;
                }

                _gridView.Visibility = ViewStates.Visible;
                EmptyChannelView.Visibility = ViewStates.Gone;
                _gridView.RequestFocusFromTouch();
                _gridView.SetSelection(0);
            }
        }

        /// <summary>
        /// Places the empty-channel view at listView's position in mainCanvasLayout. A view can
        /// have only one parent, so it is detached from any previous parent before AddView.
        /// </summary>
        void DisplayNoEmptyChannel(View listView)
        {
            var mainLayout = FindViewById<LinearLayout>(Resource.Id.mainCanvasLayout);
            listView.Visibility = ViewStates.Gone;
            EmptyChannelView.Visibility = ViewStates.Visible;

            var indexOfListView = mainLayout.IndexOfChild(listView);

            if (mainLayout.IndexOfChild(EmptyChannelView) == -1)
            {
                if (EmptyChannelView.Parent != null)
                {
                    var groupParent = (ViewGroup)EmptyChannelView.Parent;
                    groupParent.RemoveView(EmptyChannelView);
                }

                mainLayout.AddView(EmptyChannelView, indexOfListView);
            }
        }

        /// <summary>
        /// Colors the action bar with the mock header color while the placeholder is showing.
        /// </summary>
        public void BindMockActionBar()
        {
            ActionBar actionBar = ActionBar;
            Drawable drawable = new ColorDrawable(Color.ParseColor(ViewModel.MockUI.HeaderBackgroundColor));

            actionBar.SetBackgroundDrawable(drawable);
        }

        /// <summary>
        /// Inflates the custom header into the action bar, tints the menu icon with the header icon
        /// color, and makes the icon toggle the drawer. BindActionBar looks up views inside this
        /// header, so it runs after SetCustomView.
        /// </summary>
        void SetupActionBar()
        {
            InitActionBar();

            var actionBar = ActionBar;
            var customLabel = (RelativeLayout)LayoutInflater.Inflate(Resource.Layout.canvas_base_header, null);
            _menuHomeView = customLabel.FindViewById<ImageView>(Resource.Id.homeImageView);

            if (ViewModel.ApplicationAttributes != null)
            {
                var iconAttrs = new IconAttributes(ViewModel.ApplicationAttributes.Header.Attributes.MenuIconAttributes);
                _menuHomeView.SetColorFilter(Color.ParseColor(iconAttrs.Color));
            }

            actionBar.SetCustomView(customLabel, new ActionBar.LayoutParams(ActionBar.LayoutParams.MatchParent, ActionBar.LayoutParams.MatchParent));
            _menuHomeView.Click += SlidingMenuOpen;
            actionBar.Show();

            BindActionBar();
        }

        /// <summary>
        /// Toggles the drawer that holds _header.
        /// </summary>
        void SlidingMenuOpen(object sender, EventArgs e)
        {
            if (_drawerLayout.IsDrawerOpen(_header))
            {
                _drawerLayout.CloseDrawer(_header);
            }
            else
            {
                _drawerLayout.OpenDrawer(_header);
            }
        }

        /// <summary>
        /// Finds the menu list from the cache, from the fragment manager by tag, or as a new
        /// instance. If the settings panel was showing, it publishes the closed event, clears
        /// IsShownMenuInfo and puts the menu list back under its tag, allowing state loss.
        /// Otherwise it syncs the panel with the current sub-section level.
        /// </summary>
        void SlidingMenuClosed(object sender, EventArgs args)
        {
            if (_menuList == null)
            {
                var fragment = FragmentManager.FindFragmentByTag(MENU_LIST_TAG);
                if (fragment == null)
                {
                    _menuList = new MenuListFragment
                    {
                        ViewModel = MenuViewModel
                    };
                }
                else
                {
                    _menuList = (MenuListFragment) fragment;
                }
            }

            if (ViewModel.MenuViewModel.IsShownMenuInfo)
            {
                PublishEvent(new SystemEventMessage(sender, EventNames.MENUIFO_CLOSED));
                ViewModel.MenuViewModel.IsShownMenuInfo = false;
                _currFrag = _menuList;

                FragmentManager.BeginTransaction()
                               .Replace(Resource.Id.menufragment, _menuList, MENU_LIST_TAG)
                               .CommitAllowingStateLoss();
            }

            else
            {
                SetCurrentSubSection();
            }
        }

        /// <summary>
        /// Gives focus to the panel for the current menu level, then publishes the menu-open event.
        /// </summary>
        void SlidingMenuOpened(object sender, EventArgs args)
        {
            if (MenuViewModel.CurrentSubSectionLevel == 1)
            {
                if (_firstSubLevelFragment != null)
                {
                    _firstSubLevelFragment.SetFocus();
                }
            }
            else if (MenuViewModel.CurrentSubSectionLevel == 2)
            {
                if (_secondSubLevelFragment != null)
                {
                    _secondSubLevelFragment.SetFocus();
                }
            }
            else if (_menuList != null)
            {
                _menuList.SetFocus();
            }

            PublishEvent(new SystemEventMessage(sender, EventNames.MENU_OPEN));
        }

        /// <summary>
        /// Returns early without header attributes. Otherwise it applies the header background,
        /// font and text color to the title and pull-refresh text, centers the logo, and shows the
        /// search icon when search is enabled.
        /// </summary>
        void BindActionBar()
        {
            if (ViewModel.ApplicationAttributes == null || ViewModel.ApplicationAttributes.Header.Attributes == null)
            {
                return;
            }

            var actionBar = ActionBar;
            var hAtt = ViewModel.ApplicationAttributes.Header.Attributes;

            actionBar.SetBackgroundDrawable(DroidUtils.BuildHeaderDrawable(hAtt, true));

            _sectionName = FindViewById<TextView>(Resource.Id.sectionName);
            _brandLogo = FindViewById<ImageView>(Resource.Id.brandLogo);
            _searchIcon = FindViewById<ImageView>(Resource.Id.searchIcon);
            _pullRefreshTitle = FindViewById<TextView>(Resource.Id.pullRefreshTitle);

            var headerIconAttrs = new IconAttributes(ViewModel.ApplicationAttributes.Header.Attributes.MenuIconAttributes);
            _sectionTextColor = Color.ParseColor(headerIconAttrs.Color);
            var typeFace = Mvx.Resolve<IFontManager<Typeface>>().GetTypeFace(ViewModel.ApplicationAttributes.General.GeneralAttrs.FontType);
            _sectionName.SetTypeface(typeFace, TypefaceStyle.Normal);
            _sectionName.SetTextColor(_sectionTextColor);

            _pullRefreshTitle.SetTypeface(typeFace, TypefaceStyle.Normal);
            _pullRefreshTitle.SetTextColor(_sectionTextColor);
            
            PositionActionBarLogo();

            // A selected section item goes through the logo rules; when only a channel is
            // selected, its name is shown directly.
            if (MenuViewModel.SelectedSectionItem != null)
            {
                UpdateSectionName();
                
            }
            else if (MenuViewModel.SelectedChannel != null)
            {
                _sectionName.Text = MenuViewModel.SelectedChannel.Name;
            }

            if (ViewModel.EnableSearch)
            {
                _searchIcon.Visibility = ViewStates.Visible;
                _searchIcon.Click += (sender, e) => { ViewModel.OpenSearchCommand.Execute(); };
            }
        }

        /// <summary>
        /// The left margin centers the logo: half the screen width minus half the brand image
        /// width. Example: 1080 and 200 give 540 − 100 = 440 pixels. Integer division drops any odd
        /// half pixel.
        /// </summary>
        void PositionActionBarLogo()
        {
            var screenWidth = Resources.DisplayMetrics.WidthPixels;
            var brandImageWidth = Resources.GetDimensionPixelSize(Resource.Dimension.brand_image_width);
            var margin = screenWidth / 2 - brandImageWidth / 2;
            var logoLayoutParams = new RelativeLayout.LayoutParams(_brandLogo.LayoutParameters.Width, _brandLogo.LayoutParameters.Height);
            logoLayoutParams.AddRule(LayoutRules.CenterVertical);
            logoLayoutParams.SetMargins(margin, 0, 0, 0);
            _brandLogo.LayoutParameters = logoLayoutParams;
        }

        /// <summary>
        /// Turns off the default logo, title and home parts so that only the custom view shows.
        /// </summary>
        void InitActionBar()
        {
            var actionBar = ActionBar;
            actionBar.SetDisplayUseLogoEnabled(false);
            actionBar.SetDisplayHomeAsUpEnabled(false);
            actionBar.SetHomeButtonEnabled(false);
            actionBar.SetDisplayUseLogoEnabled(false);
            actionBar.SetDisplayShowTitleEnabled(false);
            actionBar.SetDisplayShowHomeEnabled(false);
            actionBar.SetDisplayShowCustomEnabled(true);
        }

        /// <summary>
        /// Builds nothing unless app attributes or a mock UI are available.
        /// </summary>
        void ShowMobileLayout()
        {
            if (ViewModel.ApplicationAttributes == null && ViewModel.MockUI == null)
            {
                return;
            }

            SetupActionBar();
            BuildMobileLayout();
        }

        /// <summary>
        /// Without app or mobile layout attributes, a mock UI forces the channel pager layout.
        /// Otherwise two columns choose the grid and any other count the channel pager. Views and
        /// the ticker are initialized after either.
        /// </summary>
        void BuildMobileLayout()
        {
            bool isMockUi = false;

            if (ViewModel.ApplicationAttributes == null || ViewModel.ApplicationAttributes.MobileLayout == null)
            {
                if (ViewModel.MockUI == null)
                {
                    return;
                }
                
                isMockUi = true;
            }

            if (!isMockUi && ViewModel.ApplicationAttributes.MobileLayout.MobileLayoutAttributes.Columns == 2)
            {
                BuildMobileGrideView();
            }
            else
            {
                BuildMobileListView();
            }

            InitInternalViews();
            InitBreakingNewsTicker();
        }

        /// <summary>
        /// Each column is half the screen width in pixels, e.g. 540 on a 1080-pixel screen, with no
        /// stretching and the shared grid margin as spacing.
        /// </summary>
        void BuildMobileGrideView()
        {
            SetContentView(Resource.Layout.main_list_canvas_single_column);

            Window.SetBackgroundDrawable(null);
            Window.DecorView.SetBackgroundDrawable(null);

            var gridView = (MvxGridView)FindViewById(Resource.Id.mainListView);
            var gridAdapter = new MainCanvasGridAdapter(this, BindingContext);

            gridView.Adapter = gridAdapter;
            gridView.VerticalFadingEdgeEnabled = false;
            gridView.CacheColorHint = Color.Transparent;

            gridView.SetColumnWidth(Resources.DisplayMetrics.WidthPixels / 2);
            gridView.SetNumColumns(2);
            gridView.SetVerticalSpacing(DroidAttributes.MOBILLE_GRID_VIEW_MARGIN);
            gridView.SetHorizontalSpacing(DroidAttributes.MOBILLE_GRID_VIEW_MARGIN);
            gridView.StretchMode = StretchMode.NoStretch;
            gridView.SetGravity(GravityFlags.Center);

            gridView.SetBackgroundColor(Color.White);
        }

        /// <summary>
        /// The channel pager starts on the selected channel's page (flat index plus one) and then
        /// follows page and scroll-state changes.
        /// </summary>
        void BuildMobileListView()
        {
            SetContentView(Resource.Layout.main_canvas_mobile_channel);
            _drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            _header = FindViewById<RelativeLayout>(Resource.Id.header);

            BuildSidebar();

            Window.SetBackgroundDrawable(null);
            Window.DecorView.SetBackgroundDrawable(null);

            _channelPagerAdapter = new MainCanvasChannelFragmentAdapter(FragmentManager, BindingContext);
            _channelViewPager = FindViewById<MainCanvasViewPager>(Resource.Id.channelListViewPager);
            _channelViewPager.Adapter = _channelPagerAdapter;

            _channelViewPager.SetCurrentItem(MenuViewModel.IndexOfSelectedChannelInFlatList + 1, false);
            _channelViewPager.PageSelected += OnChannelViewPagerPageSelected;
            _channelViewPager.PageScrollStateChanged += OnPageScrollStateChanged;
            SetAdsBannersBackgroundColors();
        }

        /// <summary>
        /// Marks the adapter as swiping while the user drags and clears the mark at rest, so page
        /// changes made in code are not treated as swipes.
        /// </summary>
        void OnPageScrollStateChanged(object sender, ViewPager.PageScrollStateChangedEventArgs e)
        {
            if (e.State == ViewPager.ScrollStateDragging)
            {
                ((MainCanvasChannelFragmentAdapter)_channelViewPager.Adapter).IsSwipe = true;
            }
            else if (e.State == ViewPager.ScrollStateIdle)
            {
                ((MainCanvasChannelFragmentAdapter)_channelViewPager.Adapter).IsSwipe = false;
            }
        }

        /// <summary>
        /// A page chosen during a drag is flagged as swipe-driven and makes the title fade. Pages 0
        /// and Count−1 act as wrap-around ends: with 7 pages, landing on 0 jumps to 5 and landing
        /// on 6 jumps to 1, without animation.
        /// </summary>
        void OnChannelViewPagerPageSelected(object sender, ViewPager.PageSelectedEventArgs e)
        {
            if (((MainCanvasChannelFragmentAdapter)_channelViewPager.Adapter).IsSwipe)
            {
                ((MainCanvasChannelFragmentAdapter) _channelViewPager.Adapter).DidSwipeChange = true;
                _shouldAnimateOnSwipe = true;
            }

            if (e.Position == 0)
            {
                _channelViewPager.SetCurrentItem(_channelViewPager.Adapter.Count - 2, false);
            }
            else if (e.Position == _channelViewPager.Adapter.Count - 1)
            {
                _channelViewPager.SetCurrentItem(1, false);
            }
        }

        /// <summary>
        /// Back first closes an open drawer, then leaves bookmark edit mode. Otherwise the first
        /// press shows a confirmation toast, and a second press within 5 seconds opens the home
        /// screen and finishes the activity. Each handled press returns false.
        /// </summary>
        public override bool OnKeyUp(Keycode keycode, KeyEvent keyEvent)
        {
            if (_drawerLayout != null && keycode == Keycode.Back && _drawerLayout.IsDrawerOpen(_header))
            {
                _drawerLayout.CloseDrawer(_header);
                return false;
            }

            if (keycode == Keycode.Back)
            {
                if (_backButtonCount >= 1)
                {
                    var intent = new Intent("android.intent.action.MAIN");
                    intent.AddCategory("android.intent.category.HOME");
                    intent.AddFlags(ActivityFlags.NewTask);
                    StartActivity(intent);
                    Finish();
                }
                else
                {
                    if (MenuViewModel.IsBookmarksChannelChosen && ViewModel.IsBookmarksChannelEditMode)
                    {
                        ViewModel.IsBookmarksChannelEditMode = false;
                        ViewModel.BookmarksChannelEditCompleteCommand.Execute();
                        if (!_isPhone)
                        {
                            ViewPagerOnStart();
                        }
                        return false;
                    }
                    Toast.MakeText(this, Resources.GetString(Resource.String.close_confirmation), ToastLength.Short).Show();
                    _backButtonCount++;

                    // Resets the counter after 5000 ms, so a later single press asks for
                    // confirmation again.
                    Task.Run(async () =>
                    {
                        await Task.Delay(5000);
                        _backButtonCount = 0;
                    });
                }

                return false;
            }

            return base.OnKeyUp(keycode, keyEvent);
        }

        public override bool OnNavigateUp()
        {
            return base.OnNavigateUp();
        }

        /// <summary>
        /// Logs a screen-view event on each finger-down before normal touch dispatch.
        /// </summary>
        public override bool DispatchTouchEvent(MotionEvent ev)
        {
            if (ev.Action == MotionEventActions.Down)
            {
                LogScreenEvent();
            }
            return base.DispatchTouchEvent(ev);
        }

        /// <summary>
        /// Logging waits until the service resolves and reports IsInit; errors are swallowed so
        /// touch dispatch continues.
        /// </summary>
        void LogScreenEvent()
        {
            try
            {
                IEventCollectionService eventCollectionService = null;
                if (!Mvx.TryResolve(out eventCollectionService) || !eventCollectionService.IsInit)
                {
                    return;
                }

                eventCollectionService.LogEvent(EventNames.SCREENVIEW, null);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads pending push data from settings. With neither "pushFile" nor "pushArticleId",
        /// nothing is published; stored values go out as "file" and "aid" in one open-push message.
        /// </summary>
        void GetPushIfRecieved()
        {
            var settings = Mvx.Resolve<ISettings>();
            var pushFile = settings.GetValue<string>("pushFile", null);
            var pushArticleID = settings.GetValue<string>("pushArticleId", null);

            if (string.IsNullOrEmpty(pushArticleID) && string.IsNullOrEmpty(pushFile))
            {
                return;
            }

            var messenger = Mvx.Resolve<IMvxMessenger>();
            var data = new Dictionary<string, string>();

            if (settings.Contains("pushFile"))
            {
                data.Add("file", settings.GetValue("pushFile", string.Empty));
            }

            if (settings.Contains("pushArticleId"))
            {
                data.Add("aid", settings.GetValue("pushArticleId", string.Empty));
            }

            messenger.Publish(new SystemOpenPushMessage(this, data));
        }

        /// <summary>
        /// Fades the title out over 300 ms, swaps in the bookmarks title, and fades it back in over
        /// 800 ms.
        /// </summary>
        public void UpdateBookmarksWithAnimation()
        {
            Animation fadeoutAnim = new AlphaAnimation(1.0f, 0.0f) { StartOffset = 0 };
            fadeoutAnim.FillAfter = true;
            fadeoutAnim.Duration = 300;

            fadeoutAnim.AnimationEnd += BookmarksOnFadeOutAnimationAnimationEnd;
            _sectionName.StartAnimation(fadeoutAnim);
        }

        public void BookmarksOnFadeOutAnimationAnimationEnd(object sender, Animation.AnimationEndEventArgs e)
        {
            _sectionName.Text = Resources.GetString(Resource.String.bookmarksTitle);
            Animation fadeinAnim = new AlphaAnimation(0.0f, 1.0f);
            fadeinAnim.FillAfter = true;
            fadeinAnim.Duration = 800;

            _sectionName.StartAnimation(fadeinAnim);
        }

        public void UpdateBookmarksExitWithAnimation()
        {
            Animation fadeoutAnim = new AlphaAnimation(1.0f, 0.0f) { StartOffset = 0 };
            fadeoutAnim.FillAfter = true;
            fadeoutAnim.Duration = 300;

            fadeoutAnim.AnimationEnd += BookmarksExitOnFadeOutAnimationAnimationEnd;
            _sectionName.StartAnimation(fadeoutAnim);
        }

        /// <summary>
        /// On leaving bookmarks, the header logo rules run again when a section item is selected,
        /// and then the title fades in.
        /// </summary>
        public void BookmarksExitOnFadeOutAnimationAnimationEnd(object sender, Animation.AnimationEndEventArgs e)
        {
            var item = MenuViewModel.SelectedSectionItem;
            if (item != null)
            {
                SetHeaderLogoState();
            }
            Animation fadeinAnim = new AlphaAnimation(0.0f, 1.0f);
            fadeinAnim.FillAfter = true;
            fadeinAnim.Duration = 800;

            _sectionName.StartAnimation(fadeinAnim);
        }

        /// <summary>
        /// Hides the title and menu icon and slides the pull-refresh title in over 180 ms. The
        /// title color stays transparent until ShowActionBarContent restores it.
        /// </summary>
        public void ShowPullRefreshTitle()
        {
            _sectionName.Visibility = ViewStates.Gone;
            _sectionName.SetTextColor(Color.Transparent);
            _menuHomeView.Visibility = ViewStates.Gone;
            var fadeoutAnim = AnimationUtils.LoadAnimation(this, Resource.Animation.pullrefresh_title_slide_in);
            fadeoutAnim.Duration = 180;
            _pullRefreshTitle.StartAnimation(fadeoutAnim);
            _pullRefreshTitle.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Runs at the end of the hide animation: restores the title color, the menu icon and the
        /// header title.
        /// </summary>
        void ShowActionBarContent(object sender, Animation.AnimationEndEventArgs e)
        {
            _sectionName.SetTextColor(_sectionTextColor);
            _menuHomeView.Visibility = ViewStates.Visible;
            _pullRefreshTitle.Visibility = ViewStates.Gone;
            UpdateSectionName();
        }

        Animation _hidePullRefreshTextAnim;

        /// <summary>
        /// The slide-out animation is created on first use and its end handler attached only then,
        /// so repeated hides reuse one subscription.
        /// </summary>
        public void HidePullRefreshTitle()
        {
            if (_hidePullRefreshTextAnim == null)
            {
                _hidePullRefreshTextAnim = AnimationUtils.LoadAnimation(this, Resource.Animation.pullrefresh_title_slide_out);
                _hidePullRefreshTextAnim.Duration = 180;
                _hidePullRefreshTextAnim.AnimationEnd += ShowActionBarContent;
            }
            _pullRefreshTitle.StartAnimation(_hidePullRefreshTextAnim);
        }

        /// <summary>
        /// Kept so CheckPageIndicatorDraw can show or hide it; it stays null on phones.
        /// </summary>
        IMenuItem _bookmarkseditItem;

        /// <summary>
        /// Phones get no options menu. Tablets inflate it and show the bookmarks edit item only
        /// while the bookmarks channel is chosen.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            if (_isPhone)
            {
                return false;
            }
            MenuInflater.Inflate(Resource.Menu.menufragment_bookmate_option, menu);
            _bookmarkseditItem = menu.FindItem(Resource.Id.menuBookmaksEdit);
            _bookmarkseditItem.SetVisible(MenuViewModel.IsBookmarksChannelChosen);
            return true;
        }
    }
}
