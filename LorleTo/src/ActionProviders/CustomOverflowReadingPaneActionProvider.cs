/*
 * Builds the reading pane's overflow button and its popup menu. Tapping the button opens or closes
 * a PopupWindow anchored below it. The window is built on the first open and holds a ListView
 * whose entries depend on the screen width in dp and on the view model's bookmark, like and
 * comment flags. The popup width is measured from the widest row and measured again when the
 * current article changes. ShouldHideActionBar is false while the popup is open and becomes true
 * on item click or dismissal. Item clicks are dispatched by comparing the row's displayed text
 * with the constant labels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.ViewModels;
using Evtevel.Core.ViewModels;
using LorleTo.Adapters;
using LorleTo.Views;
using Evtevel.Plugin.FontsManager;
using Synolor.Core.Helpers;
using Synolor.Droid;

namespace LorleTo.ActionProviders
{
    public class CustomOverflowReadingPaneActionProvider : ActionProvider, PopupWindow.IOnDismissListener
    {
        private ImageView _overflowActionButton;
        private readonly ReadingPaneView _readingPaneView;
        private ListView _listView;
        private PopupWindow _overflowPopupWindow;
        /// <summary>
        /// The switch in OnListItemClick compares displayed row text with these labels, so a row
        /// matches only when its string resource equals one of them exactly.
        /// </summary>
        private const string Like = "Like";
        private const string ResizeText = "Resize Text";
        private const string Comments = "Comments";
        private const string Bookmark = "Bookmark";
        private const string Bookmarked = "Remove Bookmark";

        public CustomOverflowReadingPaneActionProvider(Context context)
            : base(context)
        {
            _readingPaneView = context as ReadingPaneView;
            ViewModel = (context as ReadingPaneView).ViewModel;
        }

        public ReadingPaneViewModel ViewModel
        {
            get;
            set;
        }

        public override View OnCreateActionView()
        {
            var inflater = LayoutInflater.FromContext(_readingPaneView);
            var view = inflater.Inflate(Resource.Layout.ReadingPaneActionView, null);
            _overflowActionButton = view.FindViewById<ImageView>(Resource.Id.readingPaneActionImageView);
            if (ViewModel.ApplicationAttributes != null)
            {
                SetApplicationAttributes(ViewModel.ApplicationAttributes.Header.Attributes.MenuIconAttributes);
            }
            _overflowActionButton.Click += OnClickOverflowButton;

            ViewModel.PropertyChanged += ViewModelOnPropertyChange;

            return view;
        }

        private void ViewModelOnPropertyChange(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("CurrentArticle"))
            {
                // A new article can change the bookmark row between "Bookmark" and "Remove
                // Bookmark", so the adapter is refreshed and the width is measured again.
                ResizeOverflowMenu();
            }
        }

        private void ResizeOverflowMenu()
        {
            // Before the first open the list does not exist yet, so there is nothing to update.
            if (_listView != null && _listView.Adapter != null)
            {
                // BuildListViewOverflowMenu is the only code that sets this adapter, so the
                // as-cast finds an ActionBarOverflowMenuListAdapter.
                var adapter = _listView.Adapter as ActionBarOverflowMenuListAdapter;
                adapter.BookmarkPropertyChange();
                ResizeOverflowWindow();
            }
        }

        protected void OnClickOverflowButton(object sender, EventArgs e)
        {
            // A tap on the button while the popup is showing closes it.
            if (_overflowPopupWindow != null && _overflowPopupWindow.IsShowing)
            {
                _overflowPopupWindow.Dismiss();
                ViewModel.ShouldHideActionBar = true;
            }
            else
            {
                // The action bar is kept visible while the menu is open.
                ViewModel.ShouldHideActionBar = false;

                if (_overflowPopupWindow == null)
                    BuildPopUpWindow();

                // The dimension is negated to make the vertical offset, so a 12 px margin passes
                // yoff -12 and places the popup 12 px above the button's bottom edge.
                int marginTop = 0;
                if (_overflowActionButton != null && _overflowActionButton.Context != null)
                    marginTop = _overflowActionButton.Context.Resources.GetDimensionPixelSize(Resource.Dimension.readingpane_actionbar_overflow_marginTop);

                if (_overflowPopupWindow != null)
                    _overflowPopupWindow.ShowAsDropDown(_overflowActionButton, 0, -marginTop);
            }
        }

        private void SetApplicationAttributes(string attributes)
        {
            var menuIconAttributes = new Synolor.Core.Helpers.IconAttributes(attributes);
            _overflowActionButton.SetColorFilter(Android.Graphics.Color.ParseColor(menuIconAttributes.Color));
        }

        private void BuildPopUpWindow()
        {
            var popUp = _readingPaneView.BindingInflate(Resource.Layout.ReadingPaneActionOverflowListLayout, null);

            _overflowPopupWindow = new PopupWindow(popUp, ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent) { Height = ViewGroup.LayoutParams.WrapContent };
            // On older Android versions a PopupWindow closes on outside touches only if it has a
            // background, so an empty BitmapDrawable is set alongside OutsideTouchable and
            // Focusable.
            var popupBackgroundDrawable = new BitmapDrawable();

            _overflowPopupWindow.SetBackgroundDrawable(popupBackgroundDrawable);
            _overflowPopupWindow.OutsideTouchable = true;
            _overflowPopupWindow.Focusable = true;
            // Every dismissal goes to OnDismiss, which sets ShouldHideActionBar to true again.
            _overflowPopupWindow.SetOnDismissListener(this);

            BuildListOverflowMenu(popUp);
        }

        private void BuildListOverflowMenu(View popUp)
        {
            // BuildListViewOverflowMenu also assigns _listView itself; the assignment here stores
            // the same instance.
            _listView = BuildListViewOverflowMenu(popUp);
            _listView.ItemClick += OnListItemClick;

            ResizeOverflowWindow();
        }

        /// <summary>
        /// Both _listView and _overflowPopupWindow must already exist; the callers ensure this
        /// through BuildPopUpWindow or the null check in ResizeOverflowMenu.
        /// </summary>
        private void ResizeOverflowWindow()
        {
            var itemWidth = GetLongestWidthShareMenuList(_listView, _listView.Adapter);
            _overflowPopupWindow.Width = itemWidth;
            _listView.LayoutParameters.Width = itemWidth;
        }

        private ListView BuildListViewOverflowMenu(View popUp)
        {
            _listView = popUp.FindViewById<ListView>(Resource.Id.menu_item_foo_list);

            var listItems = ListItems();
            _listView.Adapter = new ActionBarOverflowMenuListAdapter(_readingPaneView, _readingPaneView.BindingContext, listItems);

            // The colours come from the SideBar attributes. ApplicationAttributes is used here
            // without a null check, unlike in OnCreateActionView.
            var contentColorDrawable = new ColorDrawable(Color.ParseColor(ViewModel.ApplicationAttributes.SideBar.Attributes.ItemBackgroundColor));
            _listView.SetBackgroundDrawable(contentColorDrawable);

            var selectedColor = new StateListDrawable();
            // Only the pressed state has a drawable, so rows are highlighted only while being
            // touched.
            selectedColor.AddState(new[] { Android.Resource.Attribute.StatePressed },
                new ColorDrawable(Color.ParseColor(ViewModel.ApplicationAttributes.SideBar.Attributes.SelectedItemBackgroundColor)));
            _listView.Selector = selectedColor;
            _listView.ChoiceMode = ChoiceMode.None;

            var dividerColorDrawable = new ColorDrawable(Color.ParseColor(ViewModel.ApplicationAttributes.SideBar.Attributes.SeparatorColor));
            _listView.Divider = dividerColorDrawable;
            _listView.DividerHeight = _overflowActionButton.Context.Resources.GetDimensionPixelSize(Resource.Dimension.readingpane_actionbar_overflow_divider_height);

            return _listView;
        }

        private List<ListItem> ListItems()
        {
            List<ListItem> items = new List<ListItem>();

            var bookmarked = _readingPaneView.Resources.GetString(Resource.String.readingpane_overflow_bookmarked);
            var bookmarkAdd = _readingPaneView.Resources.GetString(Resource.String.readingpane_overflow_bookmark);
            var comments = _readingPaneView.Resources.GetString(Resource.String.readingpane_overflow_comments);
            var like = _readingPaneView.Resources.GetString(Resource.String.readingpane_overflow_like);
            var textResize = _readingPaneView.Resources.GetString(Resource.String.readingpane_overflow_textresize);

            // Both bookmark variants are created here, and AddItems adds at most one of them,
            // based on IsCurrentArticleBookmarked.
            var bookmarkedItem = new ListItem(bookmarked, Resource.Drawable.ic_action_bookmark_included, ListItem.TextViewId, true);
            var bookmarkItem = new ListItem(bookmarkAdd, Resource.Drawable.ic_action_bookmark, ListItem.TextViewId, true);
            var commentItem = new ListItem(comments, Resource.Drawable.ic_action_comments, Resource.Layout.ReadingPaneActionOverflowItemLayout, true);
            var likeItem = new ListItem(like, Resource.Drawable.ic_action_like, Resource.Layout.ReadingPaneActionOverflowItemLayout, true);
            var textResizeItem = new ListItem(textResize, Resource.Drawable.ic_action_text_resize, Resource.Layout.ReadingPaneActionOverflowItemLayout, false);

            AddItems(items,commentItem,textResizeItem,likeItem,bookmarkedItem,bookmarkItem);

            return items;
        }

        private void AddItems(List<ListItem> items,ListItem commentItem, ListItem textResizeItem, ListItem likeItem, ListItem bookmarkedItem, ListItem bookmarkItem)
        {
            // The width in dp is compared with three integer thresholds. Below the first, the list
            // holds bookmark, like, comments and resize text. Between the first and second, the
            // bookmark row is dropped, and like appears only when EnableBookmarks is also true.
            // Between the second and third, the list holds comments and resize text. At or above
            // the third, nothing is added. For example, with thresholds 360, 480 and 600, a 400 dp
            // screen falls into the second band. Each row other than resize text also depends on
            // its own view-model flag.
            int width = (int)_readingPaneView.GetDPScreenWidth();
            int SMALLEST_WIDTH_RESOURCE_OF_BOOKMARK_FIRST_HIDE = _readingPaneView.Resources.GetInteger(Resource.Integer.smallest_width_of_category_four_for_hide_bookmark);
            int SMALLEST_WIDTH_RESOURCE_OF_LIKE_SECOND_HIDE = _readingPaneView.Resources.GetInteger(Resource.Integer.smallest_width_of_category_four_for_hide_like);
            int SMALLEST_WIDTH_RESOURCE_LARGEST_SIZE_MENU_ITEMS_NOT_HIDE = _readingPaneView.Resources.GetInteger(Resource.Integer.smallest_width_of_category_four_for_hide_comment);

            if (width < SMALLEST_WIDTH_RESOURCE_OF_BOOKMARK_FIRST_HIDE)
            {
                if (ViewModel.EnableBookmarks)
                {
                    items.Add(ViewModel.IsCurrentArticleBookmarked ? bookmarkedItem : bookmarkItem);
                }
                if (ViewModel.ShowLike)
                {
                    items.Add(likeItem);
                }
                if (ViewModel.UseComment)
                {
                    items.Add(commentItem);
                }
                items.Add(textResizeItem);
            }
            else if (width >= SMALLEST_WIDTH_RESOURCE_OF_BOOKMARK_FIRST_HIDE && width < SMALLEST_WIDTH_RESOURCE_OF_LIKE_SECOND_HIDE)
            {
                if (ViewModel.EnableBookmarks)
                {
                    if (ViewModel.ShowLike)
                    {
                        items.Add(likeItem);
                    }
                    if (ViewModel.UseComment)
                    {
                        items.Add(commentItem);
                    }
                    items.Add(textResizeItem);
                }
                else
                {
                    if (ViewModel.UseComment)
                    {
                        items.Add(commentItem);
                    }
                    items.Add(textResizeItem);
                }
            }
            else if (width >= SMALLEST_WIDTH_RESOURCE_OF_LIKE_SECOND_HIDE && width < SMALLEST_WIDTH_RESOURCE_LARGEST_SIZE_MENU_ITEMS_NOT_HIDE)
            {
                if (ViewModel.UseComment)
                {
                    items.Add(commentItem);
                }
                items.Add(textResizeItem);
            }
        }

        private int GetLongestWidthShareMenuList(ListView listView, IListAdapter listAdapter)
        {
            // Each row is inflated again and measured with Measure(0, 0). A spec of 0 means
            // UNSPECIFIED, so the row reports its natural width. The largest width wins; for rows
            // of 180, 240 and 210 px the result is 240.
            listView.Measure(View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified), View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));
            int itemWidth = listAdapter.GetView(0, null, listView).MeasuredWidth;
            for (int i = 0; i < listAdapter.Count; i++)
            {
                View item = listAdapter.GetView(i, null, listView);
                item.Measure(0, 0);
                if (item.MeasuredWidth > itemWidth)
                {
                    itemWidth = item.MeasuredWidth;
                }
            }
            return itemWidth;
        }

        private void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Rows are identified by their text in textView1, not by their position, because the
            // set and order of rows change with screen width and flags.
            TextView textView = e.View.FindViewById<TextView>(Resource.Id.textView1);
            // This is set before the switch, so every click marks the action bar as hideable, even
            // one whose label matches no case.
            ViewModel.ShouldHideActionBar = true;
            switch (textView.Text)
            {
                case Bookmark:
                case Bookmarked:
                    ViewModel.ToggleBookmarkedArticleCommand.Execute();
                    // The width is measured again because the bookmark and remove-bookmark labels
                    // differ in length.
                    ResizeOverflowWindow();
                    _overflowPopupWindow.Dismiss();
                    break;
                case Comments:
                    _readingPaneView.OnClickComment();
                    _overflowPopupWindow.Dismiss();
                    break;
                case ResizeText:
                    // Resize text leaves the popup open and passes the original sender and
                    // arguments to the reading pane.
                    _readingPaneView.FontSizeTextViewOnClick(sender, e);
                    break;
                case Like:
                    if (ViewModel.CurrentArticle != null)
                    {
                        ViewModel.CurrentArticle.AddLikeCommand.Execute();
                    }
                    // The like URL comes from the static ReadingPaneView.ActiveArticle, not from
                    // ViewModel.CurrentArticle.
                    var currentArticle = ReadingPaneView.ActiveArticle.TheItem;
                    _readingPaneView.FacebookManager.Like(currentArticle.ArticleRealUrl);
                    _overflowPopupWindow.Dismiss();
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (ViewModel != null)
                    ViewModel.PropertyChanged -= ViewModelOnPropertyChange;
                if (_overflowActionButton != null)
                    _overflowActionButton.Click -= OnClickOverflowButton;
                if (_listView != null) _listView.ItemClick -= OnListItemClick;
                // Clearing the dismiss listener stops the popup from calling OnDismiss on a
                // disposed provider.
                if (_overflowPopupWindow != null)
                    _overflowPopupWindow.SetOnDismissListener(null);
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs for every dismissal, whether from an outside touch or from the Dismiss calls in
        /// this class.
        /// </summary>
        public void OnDismiss()
        {
            ViewModel.ShouldHideActionBar = true;
        }
    }
}
