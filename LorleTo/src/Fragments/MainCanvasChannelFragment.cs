/*
 * Shows one channel of the main canvas as a swipeable, pull-to-refresh list bound to a
 * MainCanvasViewModel, with a placeholder layout standing in while the fragment is off screen.
 * OnCreateView resolves the view model, inflates the layout and wires the list, adapter, empty
 * view and refresh control through SetList, then listens for property changes on both the canvas
 * and menu view models. Those changes update the list, stop the refresh spinner, and switch
 * between the normal and Bookmarks behaviour, where refresh is blocked and rows can be swiped to
 * remove bookmarks. Visibility changes from the pager swap the real list for the placeholder, and
 * OnDestroyView detaches every handler and cancels the empty-channel timer. The two helper classes
 * delay the empty-channel message and decide swipe mode and dismissal for rows.
 */
using System;
using System.ComponentModel;
using Android;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.ExtensionMethods;
using Cirrious.MvvmCross.Droid.FullFragging.Fragments;
using Cirrious.MvvmCross.ViewModels;
using FortySevenDeg.SwipeListView;
using Evtevel.Core.Messages;
using Evtevel.Core.Models;
using Evtevel.Core.ViewModels;
using LorleTo.Adapters;
using LorleTo.AppLayer;
using LorleTo.Controls;
using LorleTo.Controls.MainCanvas;
using LorleTo.Controls.Mobile;
using LorleTo.Utilities;
using LorleTo.ViewHolders;
using LorleTo.Views;
using Evtevel.Plugin.Device;
using Evtevel.Plugin.Logger;

namespace LorleTo.Fragments
{
    public class MainCanvasChannelFragment : MvxFragment, SwipeRefreshLayout.IOnRefreshListener
    {
        /// <summary>
        /// Shared by all instances of this fragment.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger("MainCanvasChannelFragment");
        private MainCanvasViewModel _viewModel;
        private LinearLayout _listLayout;
        private SwipeListView _listView;
        private ActiveChannel _fragmentChannel;
        private IMvxAndroidBindingContext _bindingContext;
        /// <summary>
        /// Last visibility applied through SetVisibility; the UserVisibleHint setter compares
        /// against it so repeated hints with the same value do nothing.
        /// </summary>
        private bool _isFragmentVisible;
        /// <summary>
        /// Set on the first Move of a pull gesture and cleared on Up or Cancel, so the activity's
        /// refresh title is shown once per gesture instead of on every move event.
        /// </summary>
        private bool _isRefreshTitleShowing;
        private ScrollState _currentState;
        private MockFrameLayout _mockChannelList;
        private bool _userVisibleHint;
        private CustomSwipeRefreshLayout _pullToRefresh;
        private FrameLayout _emptyChannel;
        private TextView _emptyChannelMessege;
        private ImageView _emptyChannelIcon;
        private MainCanvasListAdapter _listAdapter;
        private MockFrameLayout _mockEmptyChannelList;
        /// <summary>
        /// Created on the first empty Items update and reused after that; cancelled in
        /// OnDestroyView.
        /// </summary>
        private EmptyChannelCountDownTimer _countDownCounter;

        /// <summary>
        /// Android needs a public parameterless constructor to recreate fragments; an instance
        /// built this way keeps FragmentChannel null.
        /// </summary>
        public MainCanvasChannelFragment()
        {
        }
        public MainCanvasChannelFragment(ActiveChannel fragmentChannel)
        {
            FragmentChannel = fragmentChannel;

        }

        /// <summary>
        /// Only valid after OnCreateView has assigned _viewModel; before that any access throws.
        /// </summary>
        private MenuViewModel MenuViewModel
        {
            get { return _viewModel.MenuViewModel; }
        }

        public ActiveChannel FragmentChannel
        {
            get { return _fragmentChannel; }
            private set
            {
                if (value != _fragmentChannel)
                {
                    _fragmentChannel = value;
                }
            }
        }

        public MockFrameLayout MockChanneLayout
        {
            get
            {
                // Built on first access and cached, so later calls return the same view; needs
                // Activity to be attached when first read.
                if (_mockChannelList == null)
                {
                    _mockChannelList = new MockFrameLayout(Activity);
                    _mockChannelList.BuildLayout(false);
                }
                return _mockChannelList;
            }
        }

        public override bool UserVisibleHint
        {
            get
            {
                return base.UserVisibleHint;
            }
            set
            {
                // The base value is always updated, even when the local visibility state does not
                // change.
                base.UserVisibleHint = value;

                if (value == _isFragmentVisible)
                    return;

                // Only a visible-to-hidden change clears the shared bitmap cache, releasing images
                // held for this channel once it leaves the screen.
                if (_isFragmentVisible && !value)
                {
                    var cache = Mvx.Resolve<ILruCache<string, Bitmap>>();

                    if (cache != null) cache.ClearAll();
                }

                _isFragmentVisible = value;
                
                SetVisibility(_isFragmentVisible);
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // Null is returned only when the app is neither initialized nor still loading; a
            // loading app goes on to build the view.
            if (!App.Current.IsInitialized && !App.Current.IsLoading)
            {
                Log.Error("MainCanvasChannelFragment", "App.Current.IsInitialized is false in onCreateView");
                return null;
            }

            _viewModel = ViewModel as MainCanvasViewModel;
            // Falls back to loading a fresh MainCanvasViewModel when the binding did not supply
            // one.
            if (_viewModel == null)
                _viewModel = (MainCanvasViewModel)Mvx.Resolve<IMvxViewModelLoader>().LoadViewModel(new MvxViewModelRequest(typeof(MainCanvasViewModel), null, null, null), null);

                

            _listLayout = (LinearLayout)this.BindingInflate(LorleTo.Resource.Layout.in_main_page_canvas_list_layout, null);
            if (_listLayout == null || _viewModel == null)
            {
                // An empty layout is returned instead of null, so the fragment still shows a view
                // even though no list or handlers are set up.
                return new LinearLayout(Activity);
            }
            
            SetList();

            // A fragment that is already the visible page gets the real list shown at once rather
            // than waiting for the next hint change.
            if (UserVisibleHint)
            {
                SetVisibility(true);
            }

            _viewModel.PropertyChanged += ViewModelOnPropertyChanged;
            // The same handler serves both view models; it tells them apart only by property name.
            MenuViewModel.PropertyChanged += ViewModelOnPropertyChanged;

            return _listLayout;
        }

        private void SetList()
        {
            // The adapter must exist before the views are wired, since the list, swipe listener
            // and LoadImages all use it.
            _listAdapter = new MainCanvasListAdapter(Activity, (IMvxAndroidBindingContext)BindingContext, _viewModel.Items);
            
            _emptyChannel = _listLayout.FindViewById<FrameLayout>(LorleTo.Resource.Id.empty_channel);
            _emptyChannelMessege = _listLayout.FindViewById<TextView>(LorleTo.Resource.Id.empty_channel_messege);
            _emptyChannelIcon = _listLayout.FindViewById<ImageView>(LorleTo.Resource.Id.empty_channel_icon);
            // The empty-channel message and icon start hidden; InitEmptyChannel shows them again
            // only for the Bookmarks channel.
            _emptyChannelMessege.Visibility = ViewStates.Gone;
            _emptyChannelIcon.Visibility = ViewStates.Gone;
            _mockEmptyChannelList = _listLayout.FindViewById<MockFrameLayout>(LorleTo.Resource.Id.mock_empty_channel);
            _listView = _listLayout.FindViewById<SwipeListView>(LorleTo.Resource.Id.main_canvas_list_view);

            // Runs after the FindViewById calls above, because it reads the fields they fill.
            InitEmptyChannel();
            
            _listView.EmptyView = _emptyChannel;
            _listView.SetAnimationTime(20);
            _listView.Adapter = _listAdapter;
            _listView.ScrollStateChanged += ListViewOnScrollStateChanged;

            // The listener reads the adapter and view model on each swipe, so swipe rules follow
            // the current channel choice without re-registering.
            _listView.SetSwipeListViewListener(new SwipeListviewListner(_listAdapter, _viewModel));
            
            _pullToRefresh = _listLayout.FindViewById<CustomSwipeRefreshLayout>(LorleTo.Resource.Id.pull_to_refresh);
            _pullToRefresh.SetView(_listView);
            _pullToRefresh.SetOnRefreshListener(this);
            _pullToRefresh.Touch += OnPullRefreshTouch;

            _pullToRefresh.SetColorScheme(Android.Resource.Color.HoloBlueDark, Android.Resource.Color.HoloOrangeLight, Android.Resource.Color.HoloGreenDark, Android.Resource.Color.HoloRedLight);
            // Uses the app's configured background colour when attributes exist, otherwise the
            // mock UI colour; Color.ParseColor throws if the string is not a valid colour.
            string mcBackgroundColor = _viewModel.ApplicationAttributes != null ? _viewModel.ApplicationAttributes.General.GeneralAttrs.BackgroundColor : _viewModel.MockUI.McBackgroundColor;
            var colorQFortest = Color.ParseColor(mcBackgroundColor);
            _pullToRefresh.SetBackgroundColor(colorQFortest);
            // A view that already has a parent cannot be added again, so the placeholder is added
            // only when it is not yet a child; SetVisibility repeats the same check.
            if (_listLayout.IndexOfChild(MockChanneLayout) == -1)
            {
                _listLayout.AddView(MockChanneLayout);
            }
        }

        /// <summary>
        /// Shows the empty message and icon and hides the placeholder list when the Bookmarks
        /// channel is chosen; otherwise leaves the views as SetList set them.
        /// </summary>
        private void InitEmptyChannel()
        {
            if (_viewModel.MenuViewModel.IsBookmarksChannelChosen)
            {
                if (_mockEmptyChannelList != null)
                {
                    _mockEmptyChannelList.Visibility = ViewStates.Gone;
                }
                if (_emptyChannelMessege != null)
                {
                    _emptyChannelMessege.Visibility = ViewStates.Visible;
                }
                if (_emptyChannelIcon != null)
                {
                    _emptyChannelIcon.Visibility = ViewStates.Visible;
                }
            }
        }

        /// <summary>
        /// The scroll state is stored and passed on as whether images may load: loading is
        /// requested for every state except Fling.
        /// </summary>
        private void ListViewOnScrollStateChanged(object sender, AbsListView.ScrollStateChangedEventArgs e)
        {
            _currentState = e.ScrollState;
            LoadImages((_currentState != ScrollState.Fling));
        }

        /// <summary>
        /// Pushes the loading flag to the adapter's animation switch and to each row currently on
        /// screen.
        /// </summary>
        private void LoadImages(bool shouldLoad)
        {
            shouldLoad = true;

            var currentAdapter = _listView.Adapter as MainCanvasListAdapter;
            if (currentAdapter != null)
            {
                currentAdapter.ShouldAnimate = shouldLoad;
            }

            // Child indices of a ListView count only the rows on screen, so the loop covers
            // LastVisiblePosition minus FirstVisiblePosition plus one children; with positions 10
            // to 14 visible it visits children 0 to 4.
            for (int index = 0; index <= _listView.LastVisiblePosition - _listView.FirstVisiblePosition; ++index)
            {
                var child = _listView.GetChildAt(index);
                if (child == null)
                {
                    continue;
                }

                // Ad banners are checked first since they are handled through the view itself, not
                // through a holder in Tag.
                var adView = child as AdsBannerControl;
                if (adView != null)
                {
                    adView.ShouldLoadBanner = shouldLoad;
                    continue;
                }

                if (child.Tag == null)
                {
                    continue;
                }

                // Rows keep their view holder in Tag; each known holder type is tried in turn and
                // unknown holders are skipped.
                var single = child.Tag as PhoneSingleUnitViewHolder;
                if (single != null)
                {
                    single.LoadImages(shouldLoad);
                    continue;
                }

                var largeViewHolder = child.Tag as BaseLargeCellViewHolder;
                if (largeViewHolder != null)
                {
                    largeViewHolder.LoadImages(shouldLoad);
                    continue;
                }
                var galleryViewHolder = child.Tag as GallerySingleUnitViewHolder;
                if (galleryViewHolder != null)
                {
                    galleryViewHolder.LoadImages(shouldLoad);
                    continue;
                }
                var video = child.Tag as VideoSingleUnitViewHolder;
                if (video != null)
                {
                    video.LoadImages(shouldLoad);                    
                }
            }
        }

        private void OnPullRefreshTouch(object sender, View.TouchEventArgs e)
        {
            // In the Bookmarks channel the event returns here, before the refresh title logic and
            // before being passed to the refresh layout.
            if (MenuViewModel.IsBookmarksChannelChosen) return;

            switch (e.Event.Action)
            {
                case MotionEventActions.Up:
                case MotionEventActions.Cancel:
                    _isRefreshTitleShowing = false;
                    ((MainCanvasView)Activity).HidePullRefreshTitle();
                    break;
                case MotionEventActions.Move:
                    if (!_isRefreshTitleShowing)
                    {
                        ((MainCanvasView)Activity).ShowPullRefreshTitle();
                        _isRefreshTitleShowing = true;
                    }
                    break;
            }
            // The touch event is forwarded by hand so the refresh layout still tracks the gesture
            // after this handler has seen it.
            _pullToRefresh.OnTouchEvent(e.Event);
        }

        public void OnRefresh()
        {
            // Only non-Bookmarks channels trigger a reload; for Bookmarks the spinner is stopped
            // at once so it does not keep turning.
            if (!MenuViewModel.IsBookmarksChannelChosen)
            {
                _viewModel.RefreshCommand.Execute();
            }
            else
            {
                _pullToRefresh.Refreshing = false;
            }
        }

        /// <summary>
        /// Swaps between the real list and the placeholder layout; true shows the list, false shows
        /// the placeholder and turns off adapter animation.
        /// </summary>
        private void SetVisibility(bool visibility)
        {
            // Hints can arrive before OnCreateView has run, when there is no layout to change yet.
            if (_listLayout == null)
            {
                return;
            }

            // Visibility is set on the list's parent layout, so the empty views inside it are
            // shown or hidden along with the list.
            var realChannelLayout = _listLayout.FindViewById<LinearLayout>(LorleTo.Resource.Id.listparent_layout);

            if (_listLayout.IndexOfChild(MockChanneLayout) == -1)
            {
                _listLayout.AddView(MockChanneLayout);
            }

            if (visibility)
            {
                realChannelLayout.Visibility = ViewStates.Visible;
                MockChanneLayout.Visibility = ViewStates.Gone;
            }
            else
            {
                MockChanneLayout.Visibility = ViewStates.Visible;
                realChannelLayout.Visibility = ViewStates.Gone;

                var currentAdapter = _listView.Adapter as MainCanvasListAdapter;
                if (currentAdapter != null)
                {
                    currentAdapter.ShouldAnimate = false;
                }
            }
        }

        /// <summary>
        /// Looks the list view up again, asks the adapter to rebuild its data and then notifies the
        /// list so its rows are redrawn.
        /// </summary>
        private void UpdateListView()
        {
            var listView = _listLayout.FindViewById<SwipeListView>(LorleTo.Resource.Id.main_canvas_list_view);
            if (listView == null)
                return;

            var temp = listView.Adapter as MainCanvasListAdapter;
            if (temp != null)
            {
                temp.UpdateList();
                temp.NotifyDataSetChanged();
            }
        }

        /// <summary>
        /// Only the spinner colours change here; blocking refresh for Bookmarks is done in
        /// OnRefresh and OnPullRefreshTouch.
        /// </summary>
        private void EnablePullRefresh()
        {
            _pullToRefresh.SetColorScheme(Android.Resource.Color.HoloBlueBright, Android.Resource.Color.HoloGreenLight, Android.Resource.Color.HoloOrangeLight, Android.Resource.Color.HoloRedLight);
        }

        private void DisablePullRefresh()
        {
            // The same grey is used for all four colour slots, so the spinner shows no colour
            // change.
            var color = Resource.Color.holo_gray;
            _pullToRefresh.SetColorSchemeResources(color, color, color, color);
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            bool isTablet = !Mvx.Resolve<IDeviceInfo>().IsTablet;

            // On an Items change the list is refreshed and scrolled to the top only while the
            // fragment is visible and the device check passes.
            if (propertyChangedEventArgs.PropertyName.Equals("Items"))
            {
                if (isTablet && _isFragmentVisible)
                {
                    UpdateListView();
                    ListViewOnStart();
                }
                // An empty non-Bookmarks channel first shows the placeholder list; the timer
                // replaces it with the empty message after 7000 ms unless the timer is cancelled.
                if (_listAdapter.Count == 0 && !_viewModel.MenuViewModel.IsBookmarksChannelChosen)
                {
                    _emptyChannelMessege.Visibility = ViewStates.Gone;
                    _emptyChannelIcon.Visibility = ViewStates.Gone;
                    _mockEmptyChannelList.Visibility = ViewStates.Visible;
                    if (_countDownCounter == null)
                    {
                        // Interval and total are both 7000 ms, so the only effect is the single
                        // OnFinish call at the end.
                        _countDownCounter = new EmptyChannelCountDownTimer(7000, 7000, _mockEmptyChannelList, _emptyChannelMessege);
                    }
                    _countDownCounter.Start();
                }
            }

            else if (propertyChangedEventArgs.PropertyName.Equals("IsBusy"))
            {
                // Only the end of a busy period matters here: the spinner is stopped, and starting
                // it is left to the refresh layout itself.
                if (!_viewModel.IsBusy)
                {
                    _pullToRefresh.Refreshing = false;
                }
            }

            else if (propertyChangedEventArgs.PropertyName.Equals("IsBookmarksChannelChosen"))
            {
                // Leaving Bookmarks restores the coloured spinner and hides the icon; entering
                // Bookmarks greys the spinner and shows the empty message and icon in place of the
                // placeholder.
                if (!MenuViewModel.IsBookmarksChannelChosen)
                {
                    EnablePullRefresh();
                    _emptyChannelIcon.Visibility = ViewStates.Gone;
                }
                else
                {
                    //Disable refresh for "Bookmarks" channel
                    DisablePullRefresh();
                    _mockEmptyChannelList.Visibility = ViewStates.Gone;
                    _emptyChannelMessege.Visibility = ViewStates.Visible;
                    _emptyChannelIcon.Visibility = ViewStates.Visible;
                }
            }
        }

        /// <summary>
        /// Re-finds the list and empty views from the current layout and sets the empty view again,
        /// then, when visible, shows the list and scrolls to the first row.
        /// </summary>
        public void ListViewOnStart()
        {
            if (_listLayout == null)
            {
                return;
            }

            var listView = _listLayout.FindViewById<SwipeListView>(LorleTo.Resource.Id.main_canvas_list_view);
            _emptyChannel = _listLayout.FindViewById<FrameLayout>(LorleTo.Resource.Id.empty_channel);
            _emptyChannelMessege = _listLayout.FindViewById<TextView>(LorleTo.Resource.Id.empty_channel_messege);
            _mockEmptyChannelList = _listLayout.FindViewById<MockFrameLayout>(LorleTo.Resource.Id.mock_empty_channel);
            listView.EmptyView = _emptyChannel;

            if (_isFragmentVisible)
            {
                listView.Visibility = ViewStates.Visible;
                listView.SetSelection(0);
            }
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();

            // Detaches the handlers added in OnCreateView and SetList so later view-model and list
            // events do not reach the views of a destroyed layout.
            if (_viewModel != null)
            {
                _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
                MenuViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
            }

            if (_pullToRefresh != null)
            {
                _pullToRefresh.Touch -= OnPullRefreshTouch;
            }

            if (_listView != null)
            {
                _listView.ScrollStateChanged -= ListViewOnScrollStateChanged;
                _listView.SetSwipeListViewListener(null);
            }
            if (_countDownCounter != null)
            {
                // Cancelling stops a pending OnFinish from changing views after they are torn
                // down.
                _countDownCounter.Cancel();
            }
        }
    }

    /// <summary>
    /// Counts down once and, when done, hides the placeholder list and shows the empty-channel
    /// message in its place.
    /// </summary>
    class EmptyChannelCountDownTimer : CountDownTimer
    {
        private readonly TextView _emptyChannelMesege;
        private readonly FrameLayout _mockFrameLayout;

        /// <summary>
        /// The first two arguments go to CountDownTimer as the total time and the tick interval in
        /// milliseconds.
        /// </summary>
        public EmptyChannelCountDownTimer(int i, int j, FrameLayout mockFrameLayout, TextView emptyChannelMessege)
            : base(i, j)
        {
            _mockFrameLayout = mockFrameLayout;
            _emptyChannelMesege = emptyChannelMessege;
        }

        public override void OnFinish()
        {
            _emptyChannelMesege.Visibility = ViewStates.Visible;
            _mockFrameLayout.Visibility = ViewStates.Gone;
        }

        public override void OnTick(long millisUntilFinished)
        {
        }
    }

    /// <summary>
    /// Swipe rules for the channel list: rows can be swiped only in the Bookmarks channel, and a
    /// dismissed row removes its bookmark.
    /// </summary>
    class SwipeListviewListner : BaseSwipeListViewListener
    {
        private readonly MainCanvasListAdapter _adapter;
        private MainCanvasViewModel _viewModel;

        public SwipeListviewListner(MainCanvasListAdapter adapter, MainCanvasViewModel viewModel)
        {
            _adapter = adapter;
            _viewModel = viewModel;
        }

        public override int OnChangeSwipeMode(int position)
        {
            // Any channel other than Bookmarks returns 0 for every row; a missing view model or
            // menu view model falls through to the checks below.
            if (_viewModel != null && _viewModel.MenuViewModel != null && !_viewModel.MenuViewModel.IsBookmarksChannelChosen)
            {
                return 0;
            }

            // A missing adapter or list, or a position outside 0 to Count - 1, returns 0 rather
            // than indexing out of range.
            if (_adapter == null || _adapter.ItemsSourceList == null || position >= _adapter.ItemsSourceList.Count || position < 0)
                return 0;

            var template = _adapter.ItemsSourceList[position];

            if (template is Banner)
            {
                return 0;
            }

            // Reached only for a non-banner row in the Bookmarks channel.
            return 2;
        }

        public override void OnDismiss(int[] reverseSortedPosition)
        {
            // Each dismissed position is looked up in the adapter's list; rows that are not
            // ActiveArticle, such as banners, are skipped.
            foreach (var position in reverseSortedPosition)
            {
                if (_adapter == null)
                    continue;

                var template = _adapter.ItemsSourceList[position];
                if (!(template as ActiveArticle != null))
                    continue;

                (template as ActiveArticle).RemoveBookmarkedArticleCommand.Execute();
            }
        }
    }
}
