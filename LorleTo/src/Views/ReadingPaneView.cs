/*
 * Shows a swipeable pager of article pages and keeps the action bar, share dialog, font size,
 * bookmark tooltip and ad banners in step with the view model's current article. OnCreate builds
 * the pager. Once the app is initialized (at once, or later in FinishedInitializing), it
 * subscribes to view model property changes and builds the action bar. Selecting a page runs
 * ArticleChangedCommand, and a CurrentArticle change then updates the section title and the static
 * ActiveArticle that the share, comment and like handlers read. The options menu is chosen by
 * screen width in dp and by which of like, comments and bookmarks are enabled. Lifecycle calls are
 * forwarded to the shake listener, banner control, Facebook manager and messenger.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Android.OS;
using Android.Graphics;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Media;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.ViewModels;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using Evtevel.Core;
using Evtevel.Core.Messages;
using Evtevel.Core.ViewModels;
using Evtevel.Core.Models;
using Evtevel.Core.Services;
using LorleTo.Social;
using LorleTo.Activities;
using LorleTo.ActionProviders;
using LorleTo.AppLayer;
using LorleTo.Controls;
using LorleTo.Controls.CustomAnimations;
using LorleTo.Fragments;
using LorleTo.Adapters;
using LorleTo.Utilities;
using LorleTo.Utils;
using Evtevel.Plugin.Device;
using Evtevel.Plugin.FontsManager;
using Evtevel.Plugin.Logger;
using LorleTo;
using Synolor.Core.Attributes;
using Synolor.Core.Helpers;
using Synolor.Droid;

namespace LorleTo.Views
{
    [Activity(Label = "", Theme = "@style/EvtevelOverlayActionBarTheme", ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.Orientation | ConfigChanges.ScreenSize, LaunchMode = Android.Content.PM.LaunchMode.Standard, HardwareAccelerated = true)]
    class ReadingPaneView : CustomMvxActionBarActivity, IFacebookActionListener, AdapterView.IOnItemClickListener
    {
        private static readonly ILog Logger = LogManager.GetLogger("ReadingPaneView");
        /// <summary>
        /// Paused in OnPause and resumed in OnResume together with the banner control.
        /// </summary>
        private ShakeListener _shakeListener;
        /// <summary>
        /// Receives OnCreate, OnResume, OnPause, OnSaveInstanceState, OnActivityResult and
        /// OnDestroy from this activity, and reports results back through the
        /// IFacebookActionListener methods below.
        /// </summary>
        public ManagerFacebook FacebookManager;

        private ViewPager _viewPager;
        private MvxReadingPaneViewPagerFragmentAdapter _pagerAdapter;
        private IFontManager<Typeface> _fontManager;
        /// <summary>
        /// Orientation saved when a video enters fullscreen and put back when it leaves.
        /// </summary>
        private ScreenOrientation _rollbackScreenOrientation;
        private FrameLayout _fullScreenVideoViewContainer;
        private AdsBannerControl _bannerControl;
        /// <summary>
        /// Article id read from the saved "LastArticleId" entry; it only reaches the view model
        /// through ViewModel.Init in FinishedInitializing.
        /// </summary>
        private string _intentArticleId;
        /// <summary>
        /// Static, so every instance of this activity shares one value and it outlives any single
        /// instance; share, comment and Facebook like handlers all act on it.
        /// </summary>
        private static ActiveArticle _activeArticle;

        public List<SyndicationUnit> SyndicationUnits = new List<SyndicationUnit>();
        private ReadingPaneFragmentPage _previousReadingPaneFragmentPage;
        private int _currentSizeIndex = 1;
        private TextView _menuSectionView;
        private ImageView _fontSizeTextView;
        /// <summary>
        /// Set when a video goes fullscreen. While it is set, SetOrientation leaves orientation
        /// alone, OnConfigurationChanged skips rebuilding the action bar, and the next back press
        /// only clears it.
        /// </summary>
        private bool _exitFullScreenAndReturn;
        private CustomBubbleToolTip _toolTipbookmark;
        private ImageView _shareView;
        /// <summary>
        /// Share targets for the send intent, queried once; its order matches _appNames, _appIcons
        /// and the grid positions that OnItemClick receives.
        /// </summary>
        IList<ResolveInfo> _activities;
        Intent _sendIntent;
        Intent _emailIntent;
        /// <summary>
        /// Filled together with _appIcons in _activities order, and only while _appIcons is empty.
        /// </summary>
        List<Java.Lang.String> _appNames;
        List<Drawable> _appIcons;
        Intent _twitterIntent;
        /// <summary>
        /// Built on the first share click and reused afterwards.
        /// </summary>
        AlertDialog _shareDialog;

        /// <summary>
        /// Spacer view whose height is animated along with showing and hiding the action bar.
        /// </summary>
        private View _bannerGap;
        private Animation _showGap;
        private Animation _hideGap;
        /// <summary>
        /// True from the start of a gap animation until its AnimationEnd. While it is true,
        /// ChangeActionBarVisibility ignores requests, so a show or hide asked for mid-animation is
        /// dropped.
        /// </summary>
        private bool _isAnimatingGap;



        EventHandler ActionbarHandler;

        public ReadingPaneView()
        {
        }

        public ReadingPaneView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        private int Margin { get; set; }

        private ReadingPaneAttributes ReadingPaneAttributes { get; set; }


        private ArticleItemAttributes HeadlineAttributes { get; set; }

        /// <summary>
        /// Casts the base view model, so the cast throws if the base holds any other view model
        /// type.
        /// </summary>
        public new ReadingPaneViewModel ViewModel
        {
            get { return (ReadingPaneViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override void OnCreate(Bundle bundle)
        {
            // Passing null keeps the base from recreating fragments saved in the bundle; only the
            // article id is read from the bundle below.
            base.OnCreate(null);

            // The restored id matters only when initialization is still pending, because only
            // FinishedInitializing passes it to ViewModel.Init.
            if (bundle != null && bundle.ContainsKey("LastArticleId"))
            {
                _intentArticleId = bundle.GetString("LastArticleId");
            }

            SetContentView(Resource.Layout.view_reading_pane);

            _shakeListener = new ShakeListener(this);

            FacebookManager = new ManagerFacebook(this, this);
            FacebookManager.OnCreate(bundle);

            _fontManager = Mvx.Resolve<IFontManager<Typeface>>();

            _bannerControl = FindViewById<AdsBannerControl>(Resource.Id.adsBanner);
            _fullScreenVideoViewContainer = FindViewById<FrameLayout>(Resource.Id.fullscreen_custom_content);

            var vwClickGuard = FindViewById<LinearLayout>(Resource.Id.TouchGuardView);

            // The adapter receives the fullscreen container, the ToggledFullscreen callback and
            // the touch guard view so its pages can move a video to fullscreen and back.
            _pagerAdapter = new MvxReadingPaneViewPagerFragmentAdapter(this, FragmentManager, BindingContext, _fullScreenVideoViewContainer,
                ToggledFullscreen, vwClickGuard);

            _viewPager = FindViewById<ViewPager>(Resource.Id.pager);

            _viewPager.PageSelected += ViewPagerOnPageSelected;
            _viewPager.PageScrollStateChanged += ViewPagerOnScrollStateChanged;

            _viewPager.Adapter = _pagerAdapter;

            // Replaces the empty list from the field initializer with the view model's list.
            SyndicationUnits = ViewModel.SyndicationUnits;

            // Until the app is initialized the action bar stays hidden and the view model wiring
            // waits for FinishedInitializing.
            if (!App.Current.IsInitialized)
            {
                this.ActionBar.Hide();
            } 
            else
            {
                InitViewModelStuff();
                BuildActionBar();
            }
            try
            {
                // An index the adapter cannot hold throws ArgumentException. The activity then
                // shows an error toast and finishes, returning before the banner colors and
                // _bannerGap are set.
                _viewPager.SetCurrentItem(ViewModel.InitialArticleIndex, false);
            }
            catch (ArgumentException ex) //ignore _viewPager.SetCurrentItem(index MvxList.Count)
            {
                Toast.MakeText(this, GetString(Resource.String.Application_Error), ToastLength.Short).Show();
                Finish();
                Logger.Error(ex, "OnCreate - could not set current item to view pager");
                return;

            }

            SetAdsBannersBackgroundColors();

            // Selecting page 0 while the pager is already on page 0 raises no PageSelected event,
            // so the handler is called directly to run ArticleChangedCommand for the first
            // article.
            if (ViewModel.InitialArticleIndex == 0)
            {
                ViewPagerOnPageSelected(this, new ViewPager.PageSelectedEventArgs(0));
            }

            // ChangeActionBarVisibility reads this view, so it has to be assigned before the first
            // settling scroll arrives.
            _bannerGap = FindViewById<View>(Resource.Id.bannerGap);
        }

        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            // Passing an empty bundle keeps the base from restoring view hierarchy state, matching
            // the null given to base.OnCreate; the pager is rebuilt from the view model instead.
            base.OnRestoreInstanceState(new Bundle());
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The handler was attached in InitViewModelStuff and is detached here so the view
                // model no longer holds this activity.
                if (ViewModel != null)
                {
                    ((INotifyPropertyChanged)ViewModel).PropertyChanged -= ViewModelOnPropertyChanged;
                }

                if (_shareView != null)
                {
                    // Only the share view from the most recent menu build is detached; each menu
                    // build attaches to a new one.
                    _shareView.Click -= ShareViewOnClick;
                }

                // These three are used without null checks, so this relies on OnCreate having
                // assigned them.
                _bannerControl.Dispose();
                FacebookManager.OnDestroy();
                _viewPager.Dispose();
                if (_hideGap != null)
                {
                    // Both animations use the same AnimationEnd handler, so it is removed from
                    // each.
                    _hideGap.AnimationEnd -= _showGap_AnimationEnd;
                }
                if (_showGap != null)
                {
                    _showGap.AnimationEnd -= _showGap_AnimationEnd;
                }



                GC.Collect();

            }
            // The base runs whether or not disposing is true.
            base.Dispose(disposing);
           
        }

        protected override void FinishedInitializing()
        {
            // The view model is initialized with the id restored in OnCreate (null when none was
            // saved), followed by the wiring OnCreate skipped before initialization.
            ViewModel.Init(_intentArticleId, false, false, string.Empty);
            InitViewModelStuff();
            BuildActionBar();
            
            // The adapter gets the initialized view model and is reassigned to the pager so the
            // pages are rebuilt before the initial index is selected.
            _pagerAdapter.ViewModel = ViewModel;
            _pagerAdapter.NotifyDataSetChanged();

            try
            {
                _viewPager.Adapter = _pagerAdapter;
                _viewPager.SetCurrentItem(ViewModel.InitialArticleIndex, false);
            }
            catch (ArgumentException ex) //ignore _viewPager.SetCurrentItem(index MvxList.Count)
            {
                // Unlike OnCreate, this failure path only logs and finishes, with no toast.
                Logger.Error(ex, "FinishedInitializing() - could not set current item to view pager");
                Finish();
                return;
            }

            if (ViewModel.InitialArticleIndex == 0)
            {
                // Same direct call as in OnCreate, because reselecting the current page 0 raises
                // no event.
                ViewPagerOnPageSelected(this, new ViewPager.PageSelectedEventArgs(0));
            }
        }

        private void InitViewModelStuff()
        {
            // The subscription comes before the null check, so it stays attached even when the
            // activity finishes below; Dispose removes it.
            ViewModel.PropertyChanged += ViewModelOnPropertyChanged;
            // With no current article there is nothing to show, so the main canvas is started and
            // this activity finishes. Both callers still call BuildActionBar afterwards.
            if (ViewModel.CurrentArticle == null)
            {
                Android.Util.Log.Error("ReadingPaneView", "ViewModel.CurrentArticle is null in InitViewModelStuff");
                var intent = new Intent(this, typeof(MainCanvasView));
                StartActivity(intent);
                Finish();
                return;
            }
            // Publishes the article to the static property used by the share, comment and Facebook
            // handlers.
            ActiveArticle = ViewModel.CurrentArticle;
        }

        void AddHeaderShadow()
        {
            var rlHeader = FindViewById(Resource.Id.rlHeader);
            // The shadow is built only when application attributes exist; otherwise the header is
            // left as inflated.
            if (ViewModel.ApplicationAttributes != null)
            {
                AttributesUtils.BuildHeaderShadow(rlHeader,
                    ViewModel.ApplicationAttributes.Header.Attributes);
            }
        }

        /// <summary>
        /// The activity's inflater calls this for each inflated view, so SetOrientation runs
        /// repeatedly while layouts inflate.
        /// </summary>
        public override View OnCreateView(View parent, string name, Context context, Android.Util.IAttributeSet attrs)
        {
            SetOrientation();

            return base.OnCreateView(parent, name, context, attrs);
        }


        private void SetOrientation()
        {
            IDeviceInfo deviceInfo;
            try
            {
                // A resolver failure is logged and treated like an unresolved device info, falling
                // back to the resource flag.
                Mvx.TryResolve(out deviceInfo);
            }
            catch (Exception exception)
            {
                deviceInfo = null;
                Logger.Error("failed initing Mvx " + exception.StackTrace, "SetOrientation");
            }

            // When device info resolves, isTablet holds the negation of IsTablet; otherwise it
            // takes the isTablet resource as is. For example, IsTablet false gives isTablet true,
            // and the orientation is then locked below. When the value is false, or a video is
            // fullscreen, orientation is left unchanged.
            var isTablet = deviceInfo != null ? !deviceInfo.IsTablet : Resources.GetBoolean(Resource.Boolean.isTablet);
            if (!isTablet || _exitFullScreenAndReturn)
                return;

            // Lower API levels get fixed Portrait; from that level on, SensorPortrait lets the
            // sensor choose between the two portrait directions.
            RequestedOrientation = (int)Build.VERSION.SdkInt < 18 // JellyBean 4.3 (api 18)
                                       ? ScreenOrientation.Portrait
                                       : ScreenOrientation.SensorPortrait;
        }

        private void ViewPagerOnScrollStateChanged(object sender, ViewPager.PageScrollStateChangedEventArgs pageSelectedEventArgs)
        {

            // Settling means a swipe was released, so the action bar is shown again; false here
            // means show.
            if (pageSelectedEventArgs.State == ViewPager.ScrollStateSettling)
            {
                ChangeActionBarVisibility(false);
            }

            try
            {
                // Every scroll state change records the current page, so when PageSelected fires
                // next it can stop that page's video. Lookup failures are only logged.
                var fragmentPage = _pagerAdapter.GetCurrentItem();
                if (fragmentPage != null)
                {
                    PreviousReadingPaneFragmentPage = fragmentPage;
                }
            }
            catch (Exception e)
            {
                Logger.ErrorFormat("Failed to retrieve Previous fragment", e, null, null, null, "ViewPagerOnScrollStateChanged");
            }
        }

        private void ViewPagerOnPageSelected(object sender, ViewPager.PageSelectedEventArgs pageSelectedEventArgs)
        {
            // The command moves the view model to the article at the selected position, and its
            // CurrentArticle change reaches ViewModelOnPropertyChanged, which updates
            // ActiveArticle.
            ViewModel.ArticleChangedCommand.Execute(pageSelectedEventArgs.Position);
            // The remembered page's video is stopped only when that page holds a different article
            // from ActiveArticle, so settling back on the same page keeps it playing.
            if (PreviousReadingPaneFragmentPage != null && ActiveArticle != PreviousReadingPaneFragmentPage.ActiveArticle)
            {
                PreviousReadingPaneFragmentPage.StopVideo();
            }
        }

        public override void OnBackPressed()
        {
            // Back is handled in order: a web view in the current page that can go back, then
            // leaving the fullscreen flag, then the view model's GoBackCommand. The base handler
            // is never called, so leaving the activity depends on that command.
            if (_pagerAdapter != null)
            {
                var fragmentPage = _pagerAdapter.GetCurrentItem();
                if (fragmentPage != null && fragmentPage.ReadingPaneWebViews != null)
                {
                    foreach (var readingPaneWebView in fragmentPage.ReadingPaneWebViews)
                    {
                        // A web view goes back only when it has a VideoWebClient, that client's
                        // own OnBackPressed returns false, and the view has history. The first
                        // such view consumes the press.
                        if (readingPaneWebView != null && readingPaneWebView.VideoWebClient != null && !readingPaneWebView.VideoWebClient.OnBackPressed() && readingPaneWebView.CanGoBack())
                        {
                            readingPaneWebView.GoBack();
                            return;
                        }
                    }
                }
            }

            if (_exitFullScreenAndReturn)
            {
                // Clears the flag and consumes the press without changing windows or orientation.
                _exitFullScreenAndReturn = false;
                return;
            }


            if (ViewModel != null)
            {
                ViewModel.GoBackCommand.Execute();
            }
        }

        public static ActiveArticle ActiveArticle
        {
            get { return _activeArticle; }

            set { _activeArticle = value; }
        }

        /// <summary>
        /// The screen width in dp; the overflow menu chooses its items by it.
        /// </summary>
        public float GetDPScreenWidth()
        {
            return DroidUtils.GetDPScreenWidth(this);
        }

        private ReadingPaneFragmentPage PreviousReadingPaneFragmentPage
        {
            get { return _previousReadingPaneFragmentPage; }
            set
            {
                // Assigns only when the page differs, so setting the same page again has no
                // effect.
                if (_previousReadingPaneFragmentPage != value)
                {
                    _previousReadingPaneFragmentPage = value;
                }
            }
        }


        void InitGapAnimation()
        {
            // Two 300 ms animations on the gap: one expands it to the fixed action bar height, the
            // other collapses it to 0. FillAfter keeps the end state once each animation finishes.
            int actionBarHeight = this.Resources.GetDimensionPixelSize(Resource.Dimension.actionbar_height_fixed);
            _showGap = new SlideAttachToViewAnimation(_bannerGap, 300, AnimationType.Expand, actionBarHeight) { FillAfter = true };
            _showGap.AnimationEnd += _showGap_AnimationEnd;
            _hideGap = new SlideAttachToViewAnimation(_bannerGap, 300, AnimationType.Collapse, 0) { FillAfter = true };
            _hideGap.AnimationEnd += _showGap_AnimationEnd;
        }

        private void _showGap_AnimationEnd(object sender, Animation.AnimationEndEventArgs e)
        {
            // Shared by both gap animations; clearing the flag lets ChangeActionBarVisibility act
            // again.
            _isAnimatingGap = false;
        }

        public void ChangeActionBarVisibility(bool shouldHide)
        {
            // The animations are created lazily and only while the gap is visible. With a hidden
            // gap they stay null, and only the action bar itself is toggled.
            if (_bannerGap.Visibility == ViewStates.Visible)
            {
                if (_hideGap == null || _showGap == null)
                {
                    InitGapAnimation();
                }
            }

            if (shouldHide)
            {
                // Acts only when the bar is showing and no gap animation is running. A hide
                // request during the expand animation leaves the bar shown.
                if (ActionBar.IsShowing && _isAnimatingGap == false)
                {
                    if (_bannerGap.Visibility == ViewStates.Visible)
                    {
                        _bannerGap.StartAnimation(_hideGap);
                        _isAnimatingGap = true;
                    }


                    ActionBar.Hide();
                }
            }
            else
            {
                // Mirrors the hide path: it shows only a hidden bar and only when no gap animation
                // is running.
                if ((ActionBar.IsShowing == false) && _isAnimatingGap == false)
                {
                    if (_bannerGap.Visibility == ViewStates.Visible)
                    {
                        _bannerGap.StartAnimation(_showGap);
                        _isAnimatingGap = true;
                    }
                    ActionBar.Show();
                }
            }
        }

        public override bool OnCreateOptionsMenu(Android.Views.IMenu menu)
        {
            // The dp width is sorted by three integer resources into small, normal, large or XL
            // menus. For example, with cutoffs 400, 600 and 800, a 500 dp screen gets the normal
            // menu and an 800 dp screen gets XL.
            var dpWidth = DroidUtils.GetDPScreenWidth(this);
            var smallToNormalCutoff = Resources.GetInteger(Resource.Integer.smallBreakPointScree);
            var normalToLargeCutoff = Resources.GetInteger(Resource.Integer.mediumBreakPointScree);
            var largeTOXSmallCutoff = Resources.GetInteger(Resource.Integer.largeBreakPointScree);

            if (dpWidth < smallToNormalCutoff)
            {
                BuildOptionSmallMenuOverflow(menu);
            }
            else if (dpWidth >= smallToNormalCutoff && dpWidth < normalToLargeCutoff)
            {
                BuildOptionNormalMenuOverflow(menu);
            }
            else if (dpWidth >= normalToLargeCutoff && dpWidth < largeTOXSmallCutoff)
            {
                BuildLargeOptionMenu(menu);
            }
            else
            {
                BuildXLOptionMenu(menu);
            }

            return base.OnCreateOptionsMenu(menu);
        }

        void BuildXLOptionMenu(IMenu menu)
        {
            // Every item is inflated. Each Init call hides its own item when its feature is off,
            // the font item stays visible, and More is always hidden.
            MenuInflater.Inflate(Resource.Menu.reading_pane_options_menu, menu);
            InitShareActionItem(menu);
            InitBookmarkActionItem(menu);
            InitLikeActionItem(menu);
            InitCommentsActionItem(menu);
            InitFontSizeActionItem(menu);

            var moreAction = menu.FindItem(Resource.Id.ReadingPaneOptionMenuMore);
            moreAction.SetVisible(false);

        }

        void BuildLargeOptionMenu(IMenu menu)
        {
            // Any one of like, comments or bookmarks being off falls back to the XL menu. With all
            // three on, the comments and font items are hidden and share, bookmark and like are
            // shown.
            if (!ViewModel.ShowLike || !ViewModel.UseComment || !ViewModel.EnableBookmarks)
            {
                BuildXLOptionMenu(menu);
                return;
            }

            MenuInflater.Inflate(Resource.Menu.reading_pane_options_menu, menu);

            var commentsAction = menu.FindItem(Resource.Id.ReadingPaneOptionMenuComments);
            var fontsAction = menu.FindItem(Resource.Id.ReadingPaneOptionMenuFont);

            commentsAction.SetVisible(false);
            fontsAction.SetVisible(false);

            InitShareActionItem(menu);
            InitBookmarkActionItem(menu);
            InitLikeActionItem(menu);

        }

        void BuildOptionNormalMenuOverflow(IMenu menu)
        {
            // Together, these two checks fall back to the XL menu when at least two of like,
            // comments and bookmarks are off. For example, like off alone goes on below, while
            // like and comments both off use XL.
            if (!ViewModel.ShowLike)
            {
                if (!ViewModel.UseComment || !ViewModel.EnableBookmarks)
                {
                    BuildXLOptionMenu(menu);
                    return;
                }

            }
            if (!ViewModel.UseComment)
            {
                if (!ViewModel.ShowLike || !ViewModel.EnableBookmarks)
                {
                    BuildXLOptionMenu(menu);
                    return;
                }
            }

            MenuInflater.Inflate(Resource.Menu.reading_pane_options_menu, menu);

            var likeAction = menu.FindItem(Resource.Id.ReadingPaneOptionMenuLike);
            var commentsAction = menu.FindItem(Resource.Id.ReadingPaneOptionMenuComments);
            var fontsAction = menu.FindItem(Resource.Id.ReadingPaneOptionMenuFont);
            var bookmarkAction = menu.FindItem(Resource.Id.ReadingPaneOptionMenuBookmark);

            InitShareActionItem(menu);

            // Next to share, one feature item is kept: bookmark when enabled, otherwise like, with
            // the other feature items hidden.
            if (ViewModel.EnableBookmarks)
            {
                InitBookmarkActionItem(menu);
                likeAction.SetVisible(false);
                commentsAction.SetVisible(false);
                fontsAction.SetVisible(false);
            }
            else if (ViewModel.ShowLike)
            {
                InitLikeActionItem(menu);
                bookmarkAction.SetVisible(false);
                commentsAction.SetVisible(false);
                fontsAction.SetVisible(false);
            }
            else
            {
                InitCommentsActionItem(menu);
                fontsAction.SetVisible(false);
                bookmarkAction.SetVisible(false);
                commentsAction.SetVisible(false);

            }

        }

        void BuildOptionSmallMenuOverflow(IMenu menu)
        {
            // Only when all three features are off is the XL menu used; otherwise share is the
            // only feature item left visible.
            if (!ViewModel.UseComment && !ViewModel.EnableBookmarks && !ViewModel.ShowLike)
            {
                BuildXLOptionMenu(menu);
                return;
            }

            MenuInflater.Inflate(Resource.Menu.reading_pane_options_menu, menu);
            InitShareActionItem(menu);
            var bookmarkAction = menu.FindItem(Resource.Id.ReadingPaneOptionMenuBookmark);
            bookmarkAction.SetVisible(false);

            var likeAction = menu.FindItem(Resource.Id.ReadingPaneOptionMenuLike);
            likeAction.SetVisible(false);

            var commentsAction = menu.FindItem(Resource.Id.ReadingPaneOptionMenuComments);
            commentsAction.SetVisible(false);

            var fontsAction = menu.FindItem(Resource.Id.ReadingPaneOptionMenuFont);
            fontsAction.SetVisible(false);
        }

        private void InitShareActionItem(IMenu menu)
        {
            try
            {
                // A missing item or action view throws here. The error is logged and share stays
                // unwired for this menu.
                var shareMenuItem = menu.FindItem(Resource.Id.ReadingPaneOptionShare);
                _shareView = shareMenuItem.ActionView.FindViewById<ImageView>(Resource.Id.shareReadingPanelButton);

                _shareView.Click += ShareViewOnClick;

            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Could not initialize Share action item. Error - {0}", ex.Message, null, null,
                                   null, "InitShareActionItem");
            }
        }

        private void ShareViewOnClick(object sender, EventArgs e)
        {

            // The send intent is rebuilt on every click so it carries the current article.
            CreateIntent();
            if (_activities == null)
            {
                // Share targets are queried on the first click only and reused for the life of the
                // activity.
                _activities = this.PackageManager.QueryIntentActivities(_sendIntent, 0);
            }
            if (_appNames == null)
            {
                _appNames = new List<Java.Lang.String>();
            }

            if (_appIcons == null)
            {
                _appIcons = new List<Drawable>();
            }

            // The name and icon lists are built once; later clicks reuse them with the same order
            // as _activities.
            if (_appIcons.Count == 0)
            {
                // Removes the first target whose label equals that fixed name. The loop stops at
                // once because the list was just changed.
                foreach (var info in _activities)
                {
                    var label = info.LoadLabel(PackageManager);
                    if (label.Equals("Flipboard"))
                    {
                        _activities.Remove(info);
                        break;
                    }
                }

                foreach (var info in _activities)
                {
                    var label = info.LoadLabel(PackageManager);
                    _appNames.Add(new Java.Lang.String(label));
                    _appIcons.Add(info.LoadIcon(PackageManager));

                }
            }

            var shareAdapter = new ShareAdapter(_appNames, _appIcons);
            var grid = new GridView(this);
            grid.Adapter = shareAdapter;

            // Large and xlarge screens get 3 columns, normal and small get 2, and any other size
            // keeps the GridView default.
            switch (Resources.System.Configuration.ScreenLayout & ScreenLayout.SizeMask)
            {
                case ScreenLayout.SizeLarge:
                    grid.SetNumColumns(3);
                    break;
                case ScreenLayout.SizeXlarge:
                    grid.SetNumColumns(3);
                    break;
                case ScreenLayout.SizeNormal:
                    grid.SetNumColumns(2);
                    break;
                case ScreenLayout.SizeSmall:
                    grid.SetNumColumns(2);
                    break;
            }

            // Taps reach OnItemClick, which maps the grid position back into _activities.
            grid.OnItemClickListener = this;

            if (_shareDialog == null)
            {
                var builder = new AlertDialog.Builder(new ContextThemeWrapper(this, Resource.Style.DialogTheme));
                builder.SetView(grid);
                builder.SetTitle("Share");
                _shareDialog = builder.Create();
                _shareDialog.SetCanceledOnTouchOutside(true);
                _shareDialog.SetCancelable(true);
            }

            _shareDialog.Show();
        }

        private void CreateIntent()
        {

            _sendIntent = new Intent();
            _sendIntent.SetAction(Intent.ActionSend);

            // Reads the static article, so a share click needs ActiveArticle to have been set by
            // InitViewModelStuff or a CurrentArticle change.
            var urlRealtion = _activeArticle.ArticleRealUrl;
            var subjectRelation = _activeArticle.GetSubjectForShare();

            _sendIntent.SetType("text/plain");
            _sendIntent.PutExtra(Intent.ExtraText, urlRealtion);
            _sendIntent.PutExtra(Intent.ExtraSubject, subjectRelation);
        }

        public void OnItemClick(AdapterView parent, View view, int position, long id)
        {
            // The position indexes _activities directly, which relies on the grid having been
            // built from the lists in the same order.
            var info = _activities.ElementAt(position);
            var label = info.LoadLabel(PackageManager);
            var targetArg = new SocialNetworkEventArgs(label, false);
            // The share event is sent with the target's label before any app is started.
            _activeArticle.SendShareEventCommand.Execute(targetArg);
            // Mail targets get the HTML mail text rendered through Html.FromHtml, Twitter gets its
            // own text, and any other target gets the plain send intent. Each intent is limited to
            // the chosen target's package.
            if (label.Equals("Email") || label.Equals("Gmail"))
            {
                _emailIntent = new Android.Content.Intent();
                _emailIntent.SetAction(Android.Content.Intent.ActionSend);
                _emailIntent.SetType("text/plain");

                var HTMLText = _activeArticle.GetShareMailText();
                var subjectvar = _activeArticle.GetSubjectForShare();
                _emailIntent.PutExtra(Android.Content.Intent.ExtraText, Android.Text.Html.FromHtml(HTMLText));

                _emailIntent.PutExtra(Android.Content.Intent.ExtraSubject, subjectvar);
                _emailIntent.SetPackage(info.ActivityInfo.PackageName);

                StartActivity(_emailIntent);

            }
            else if (label.Equals("Twitter"))
            {
                _twitterIntent = new Android.Content.Intent();
                _twitterIntent.SetAction(Android.Content.Intent.ActionSend);

                _twitterIntent.SetType("text/plain");
                var twitterText = _activeArticle.GetShareTwitterText();
                _twitterIntent.PutExtra(Android.Content.Intent.ExtraText, twitterText);
                _twitterIntent.SetPackage(info.ActivityInfo.PackageName);
                StartActivity(_twitterIntent);

            }
            else
            {
                _sendIntent.SetPackage(info.ActivityInfo.PackageName);
                StartActivity(_sendIntent);
            }
            // The dialog is dismissed after the target app has been started.
            if (_shareDialog != null)
            {
                _shareDialog.Dismiss();
            }
        }

        private void InitBookmarkActionItem(IMenu menu)
        {
            var bookmarkMenuItem = menu.FindItem(Resource.Id.ReadingPaneOptionMenuBookmark);

            // When bookmarks are off the item is hidden but stays in the menu.
            if (!ViewModel.EnableBookmarks)
            {
                bookmarkMenuItem.SetVisible(false);
            }
        }

        private void InitLikeActionItem(IMenu menu)
        {
            var likeMenuItem = menu.FindItem(Resource.Id.ReadingPaneOptionMenuLike);

            if (!ViewModel.ShowLike)
            {
                likeMenuItem.SetVisible(false);
            }
        }

        private void InitFontSizeActionItem(IMenu menu)
        {
            var fontSizeMenuItem = menu.FindItem(Resource.Id.ReadingPaneOptionMenuFont);

            // A missing item or action view throws here; unlike share, this is not caught.
            _fontSizeTextView =
                fontSizeMenuItem.ActionView.FindViewById<ImageView>(Resource.Id.fontFactorReadingPanelButton);

            _fontSizeTextView.Click += FontSizeTextViewOnClick;
        }

        public void FontSizeTextViewOnClick(object sender, EventArgs eventArgs)
        {

            var settings = Mvx.Resolve<ISettings>();
            //Get current size
            int currentSizeIndex = settings.GetValue<int>(AttributesStrings.TEXT_SIZE_KEY, 0);

            //Get new size to change to
            int newSizeIndex = (currentSizeIndex + 1) % AttributesStrings.SizeOfTextSizeArray;
            //Send Analytic

            var targetArg = new FontSizeChangedArgs(AttributesStrings.TEXT_SIZE_ARRAY[currentSizeIndex],
                                                    AttributesStrings.TEXT_SIZE_ARRAY[newSizeIndex]);
            // The view model gets the old and new sizes before the new index is saved.
            ViewModel.FontSizeChangedCommand.Execute(targetArg);

            currentSizeIndex = newSizeIndex;
            settings.AddOrUpdateValue(AttributesStrings.TEXT_SIZE_KEY, currentSizeIndex);

            // The setting is saved even when no pages exist; later pages can only pick it up from
            // settings.
            if (_pagerAdapter == null || _pagerAdapter._currentFragmentPages == null)
                return;

            // Every live page is resized to the new index at once.
            foreach (var readingPaneFragmentPage in _pagerAdapter._currentFragmentPages)
            {
                readingPaneFragmentPage.ChangeFontSize(currentSizeIndex);
            }
        }

        private void InitCommentsActionItem(IMenu menu)
        {
            var commentMenuItem = menu.FindItem(Resource.Id.ReadingPaneOptionMenuComments);

            // The cast assumes the comments item uses CommentReadingPaneActionProvider; any other
            // provider throws.
            var commentProvider = (CommentReadingPaneActionProvider)commentMenuItem.ActionProvider;
            commentProvider.ItemSelected += CommentOnItemSelected;

            if (!ViewModel.UseComment)
            {
                commentMenuItem.SetVisible(false);
            }
        }

        public void CommentOnItemSelected(object sender, EventArgs e)
        {

            // Opens comments for the static article, and does nothing when none is set.
            if (ActiveArticle != null)
            {
                ActiveArticle.OpenCommentsCommand.Execute();
            }

        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Every activity result is passed on to the Facebook manager, with the result code as
            // an int.
            FacebookManager.OnActivityResult(requestCode, (int)resultCode, data);
        }

        protected override void OnResume()
        {
            // Resumes the shake listener, banner control and Facebook manager, then publishes a
            // resume message.
            base.OnResume();
            ResumeShakeListener();
            ResumeBannerControl();
            FacebookManager.OnResume();
            PublishEvent(new SystemResumeEventMessage(this));

        }

        private void ResumeShakeListener()
        {
            if (_shakeListener != null)
            {
                _shakeListener.Resume();
            }
        }

        protected void ResumeBannerControl()
        {
            if (_bannerControl != null)
            {
                _bannerControl.OnResume();
            }
        }

        static void PublishEvent(SystemEventMessage eventMessage)
        {
            // A missing messenger is skipped silently, and a failing publish is only logged.
            try
            {
                IMvxMessenger messenger;
                if (Mvx.TryResolve(out messenger))
                {
                    messenger.Publish(eventMessage);
                }
            }
            catch (Exception e)
            {
                Logger.ErrorFormat("MvxMessenger could not be reached, EventNames: {0}, {1}", eventMessage.Event, e.Message, null, null, "PublishEvent");
            }
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            if (ViewModel.CurrentArticle != null)
            {
                // Stores the id that OnCreate reads back under the same key.
                outState.PutString("LastArticleId", ViewModel.CurrentArticle.TheItem.Id);
            }

            base.OnSaveInstanceState(outState);
            FacebookManager.OnSaveInstanceState(outState);
        }

        protected override void OnPause()
        {
            // Mirrors OnResume: pauses the same parts, then publishes a pause message.
            base.OnPause();

            if (_shakeListener != null)
            {
                _shakeListener.Pause();
            }

            if (_bannerControl != null)
            {
                _bannerControl.OnPause();
            }
             
            FacebookManager.OnPause();
            PublishEvent(new SystemPauseEventMessage(this));
        }

        protected override void OnDestroy()
        {
            // Releases handlers and views before the base tears down the activity.
            Dispose(true);

            base.OnDestroy();
        }

        #region IFacebookActionListener

        public void OnFacebookActionSuccess(FacebookActionEventArgs eventArgs)
        {
            switch (eventArgs.ActionType)
            {
                case ActionType.Share:
                    Toast.MakeText(this, Resource.String.Application_Facebook_Share_Success, ToastLength.Short).Show();
                    break;

                case ActionType.Like:
                    // A successful like marks the static article as liked before the toast. Any
                    // action type not listed throws.
                    _activeArticle.ArticleLiked.Execute();
                    Toast.MakeText(this, Resource.String.Application_Facebook_Like_Success, ToastLength.Short).Show();
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public void OnFacebookActionFailure(ActionErrorCodes errorCode, string message = "")
        {
            // Cancellations and Other pass silently, general errors and an existing like show a
            // toast, and any unlisted code throws.
            switch (errorCode)
            {
                case ActionErrorCodes.Other:
                    break;
                case ActionErrorCodes.ShareGeneralError:
                    Toast.MakeText(this, Resource.String.Application_Facebook_Share_Failure, ToastLength.Short).Show();
                    break;
                case ActionErrorCodes.ShareCanceledByUser:
                    break;
                case ActionErrorCodes.LikeGeneralError:
                    Toast.MakeText(this, Resource.String.Application_Facebook_Like_Failure, ToastLength.Short).Show();
                    break;
                case ActionErrorCodes.LikeCanceledByUser:
                    break;
                case ActionErrorCodes.UserAlreadyLiked:
                    Toast.MakeText(this, Resource.String.Application_Facebook_Like_Already_Liked, ToastLength.Short).Show();
                    break;
                default:
                    throw new ArgumentOutOfRangeException("errorCode");
            }
        }
        #endregion

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("CurrentArticle"))
            {
                // _menuSectionView is assigned only by BuildActionBar when application attributes
                // exist, so this branch relies on that having happened.
                if (ViewModel.CurrentArticle.IsFromBookmarksSection)
                {
                    _menuSectionView.Text = Resources.GetString(Resource.String.ReadingPanel_Bookmarks);
                }
                else
                {
                    _menuSectionView.Text = ViewModel.CurrentArticle.Channel.Name;
                }
                ActiveArticle = ViewModel.CurrentArticle;
            }
            else if (e.PropertyName.Equals("ApplicationAttributes") && ViewModel.ApplicationAttributes.Header != null)
            {
                // Header background and banner colors follow new application attributes, but only
                // when they carry a header.
                ActionBar.SetBackgroundDrawable(DroidUtils.BuildHeaderDrawable(ViewModel.ApplicationAttributes.Header.Attributes, false));

                SetAdsBannersBackgroundColors();
            }

            // Bookmark tooltips show only when bookmarks are enabled; other tip types are ignored
            // here.
            if (e.PropertyName.Equals("ToolTip"))
            {
                if ((ViewModel.ToolTip.TipsType == ToolTipsTypes.BookmarkToolTip || ViewModel.ToolTip.TipsType == ToolTipsTypes.HowToBookMark) && ViewModel.EnableBookmarks)
                    BookmarkToolTip();
            }
        }

        //when menu is configurationChanged we recreate bookmark popover (if it was showing) with the new position
        private void BookmarkToolTip()
        {
            // The tooltip is anchored above the bookmark button, whose place depends on screen
            // size and on which other action items are shown.
            ScreenLayout layout = (Resources.System.Configuration.ScreenLayout & ScreenLayout.SizeMask);

            if (_toolTipbookmark == null)
            {
                _toolTipbookmark = new CustomBubbleToolTip(this, ViewModel);

            }
            DisplayMetrics display = Resources.DisplayMetrics;
            int width = display.WidthPixels;
            int actionBarHeight = Resources.GetDimensionPixelSize(Resource.Dimension.actionbar_height_fixed);
            int actionButtonWidth = Resources.GetDimensionPixelSize(Resource.Dimension.actionbar_action_width);

            if (layout == ScreenLayout.SizeLarge || layout == ScreenLayout.SizeXlarge)
            {

                // Counts back from the right edge by half a button and then the share button. For
                // example, width 1280 and button 64 give 1280 - 32 - 64 = 1184, and 1056 once the
                // comment and like buttons are also shown.
                int offsetX = width - (actionButtonWidth / 2) - actionButtonWidth; //1--Half ActionbuttonWidth 2-- sahre button offset from left

                if (ViewModel.UseComment)
                {
                    offsetX -= actionButtonWidth;
                }
                if (ViewModel.ShowLike)
                {
                    offsetX -= actionButtonWidth;
                }


                _toolTipbookmark.BuildBookmarkReadingPaneToolTip(offsetX, actionBarHeight);
            }
            else if (layout == ScreenLayout.SizeNormal)
            {


                // Normal screens show only share and bookmark, so no other buttons are subtracted.
                int bookMarkOffset = width - (actionButtonWidth / 2) - actionButtonWidth; //1--Half ActionbuttonWidth 2-- sahre button offset from left

                _toolTipbookmark.BuildBookmarkReadingPaneToolTip(bookMarkOffset, actionBarHeight);

            }
            else
            {
                // Small screens keep bookmark in the overflow, so the tip points at the overflow
                // button instead. Integer division halves the button width, for example 65 / 2 =
                // 32.
                int bookMarkOffset = width - (actionButtonWidth) / 2 - Resources.GetDimensionPixelSize(Resource.Dimension.menu_option_overflow_width); //1--Half ActionbuttonWidth 2-- sahre button offset from left

                _toolTipbookmark.BuildBookmarkReadingOverflowPaneToolTip(bookMarkOffset, actionBarHeight);
            }
            _toolTipbookmark.Show();


        }


        public override bool OnNavigateUp()
        {
            // Finishes directly without GoBackCommand, unlike the back key and the action bar
            // arrow.
            this.Finish();
            return true;
        }

        public void OnClickComment()
        {
            // Same action as CommentOnItemSelected for callers outside the menu.
            if (ActiveArticle != null)
            {
                ActiveArticle.OpenCommentsCommand.Execute();
            }
        }


        public override void OnConfigurationChanged(Configuration newConfig)
        {

            base.OnConfigurationChanged(newConfig);
            // Orientation and size changes are declared in ConfigChanges, so the activity is not
            // recreated. A showing tooltip is dismissed without telling the view model and rebuilt
            // at the new position.
            if (_toolTipbookmark != null && _toolTipbookmark.IsShowing)
            {
                _toolTipbookmark.DismissNoCommandToViewModel();
                BookmarkToolTip();
            }

            if (!_exitFullScreenAndReturn)
            {                
                // The action bar is not rebuilt while a video is fullscreen.
                BuildActionBar();
            }
        }

        void BuildActionBar()
        {

            var action = ActionBar;
            action.SetDisplayHomeAsUpEnabled(false);
            action.SetHomeButtonEnabled(false);
            action.SetDisplayShowTitleEnabled(false);
            action.SetDisplayShowHomeEnabled(false);
            action.SetDisplayUseLogoEnabled(false);

            // Header.Attributes is read without checking Header for null, which
            // ViewModelOnPropertyChanged does check.
            if (ViewModel.ApplicationAttributes != null && ViewModel.ApplicationAttributes.Header.Attributes != null)
            {
                action.SetBackgroundDrawable(DroidUtils.BuildHeaderDrawable(ViewModel.ApplicationAttributes.Header.Attributes, false));
            }

            action.SetDisplayShowCustomEnabled(true);

            // A new custom view is inflated on every call and replaces the old one, so the back
            // handler below is attached once per view.
            var back = (RelativeLayout)LayoutInflater.Inflate(Resource.Layout.view_reading_pane_actionbar, null);

            var iconImageView = (ImageView)back.FindViewById(Resource.Id.ivReadingPanelArrowIcon);
            if (ViewModel.ApplicationAttributes != null)
            {
                var headerIconAttributes = new IconAttributes(ViewModel.ApplicationAttributes.Header.Attributes.MenuIconAttributes);
                // ParseColor throws on a color string it cannot parse.
                var headerIconColor = Color.ParseColor(headerIconAttributes.Color);

                var typeFace = Mvx.Resolve<IFontManager<Typeface>>().GetTypeFace(ViewModel.ApplicationAttributes.General.GeneralAttrs.FontType, string.Empty);

                _menuSectionView = back.FindViewById<TextView>(Resource.Id.tvSectionName);
                _menuSectionView.SetTypeface(typeFace, TypefaceStyle.Normal);
                _menuSectionView.SetTextColor(headerIconColor);
                iconImageView.SetColorFilter(Color.ParseColor(headerIconAttributes.Color));

                // The bookmarks title wins over the channel name; with neither, the inflated text
                // is kept.
                if (ViewModel.IsBookmarksReadingPane)
                {
                    _menuSectionView.Text = Resources.GetString(Resource.String.ReadingPanel_Bookmarks);
                }
                else if (ViewModel.CurrentArticle != null && ViewModel.CurrentArticle.Channel != null)
                {
                    _menuSectionView.Text = ViewModel.CurrentArticle.Channel.Name;
                }
            }
            action.SetCustomView(back, new ActionBar.LayoutParams(ActionBar.LayoutParams.MatchParent, ActionBar.LayoutParams.MatchParent));
            action.Show();

            // The back arrow goes through the view model, like the back key's last step.
            iconImageView.Click += (object sender, System.EventArgs e) =>
                {
                    ViewModel.GoBackCommand.Execute();
                };
        }

        void DrawActionBackground()
        {
            if (ViewModel.ApplicationAttributes == null ||
                ViewModel.ApplicationAttributes.Header.Attributes == null)
                return;
        }

        public void ToggledFullscreen(bool fullscreen)
        {
            if (fullscreen)
            {
                ActionBar.Hide();
                // The current orientation is saved and then unlocked so the video can rotate
                // freely; the window goes fullscreen and keeps the screen on.
                _rollbackScreenOrientation = RequestedOrientation;
                RequestedOrientation = ScreenOrientation.Unspecified;
                Window.AddFlags(WindowManagerFlags.Fullscreen);
                Window.AddFlags(WindowManagerFlags.KeepScreenOn);

                if ((int)Build.VERSION.SdkInt >= 14)
                {
                    Window.DecorView.SystemUiVisibility = StatusBarVisibility.Hidden; // 'bugfix' for ICS, toggles ActionBarOverlay
                }
                // Only OnBackPressed clears this flag; leaving fullscreen below does not.
                _exitFullScreenAndReturn = true;
            }
            else
            {
                ActionBar.Show();
                // Restores the orientation saved on entry, clears both window flags and shows the
                // status bar again on API 14 and above.
                RequestedOrientation = _rollbackScreenOrientation;
                Window.ClearFlags(WindowManagerFlags.Fullscreen | WindowManagerFlags.KeepScreenOn);

                if ((int)Build.VERSION.SdkInt >= 14)
                {
                    Window.DecorView.SystemUiVisibility = StatusBarVisibility.Visible;
                }
            }
        }

        void UpdateFontSizes()
        {
            if (_pagerAdapter == null || _pagerAdapter._currentFragmentPages == null)
                return;

            foreach (var readingPaneFragmentPage in _pagerAdapter._currentFragmentPages)
            {
                // Applies size index 2 to every live page, whatever the saved setting is.
                readingPaneFragmentPage.ChangeFontSize(2);
            }
        }

        private void SetAdsBannersBackgroundColors()
        {
            Color color;
            try
            {
                // Any failure, such as missing attributes or an unparsable string, falls back to
                // the main_background color resource.
                color = Color.ParseColor(ViewModel.ApplicationAttributes.General.GeneralAttrs.BackgroundColor);
            }
            catch (Exception)
            {
                color = Resources.GetColor(Resource.Color.main_background);
            }
            // The same color is applied to both the banner layout and the banner control.
            DroidViewUtilities.SetBannerBackgroundColor(FindViewById(Resource.Id.bannerLinearLayout), color);
            DroidViewUtilities.SetBannerBackgroundColor(FindViewById(Resource.Id.adsBanner), color);
        }
    }
}
