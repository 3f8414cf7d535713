/*
 * Keeps the overflow menu's bookmark entry in step with the ReadingPaneViewModel. The constructor
 * subscribes to PropertyChanged. A change to IsCurrentArticleBookmarked swaps that item's icon and
 * label. Dispose unsubscribes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Android.Content;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Evtevel.Core.ViewModels;
using LorleTo.Views;
using System.Linq;

namespace LorleTo.Adapters
{
    public class ActionBarOverflowMenuListAdapter : ActionBarMenuListAdapter
    {
        public ReadingPaneViewModel _viewModel;
        private List<ListItem> _items;

        public ActionBarOverflowMenuListAdapter(Context context, IMvxAndroidBindingContext bindingContext, List<ListItem> items)
            : base(context, bindingContext, items)
        {
            // Throws if the binding context's data is not a ReadingPaneViewModel.
            _viewModel = (ReadingPaneViewModel)bindingContext.DataContext;

            // The same list is handed to the base adapter, so changes to these items are changes
            // to the adapter's items.
            _items = items;

            _viewModel.PropertyChanged += ViewModelOnPropertyChange;
        }

        #region Private Implementation

        void ViewModelOnPropertyChange(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (propertyChangedEventArgs.PropertyName.Equals("IsCurrentArticleBookmarked"))
            {
                BookmarkPropertyChange();
            }
        }
        #endregion


        #region Public Implementation

        public void BookmarkPropertyChange()
        {
            // Matches either label, because the label itself toggles. The break limits the update
            // to the first match. For example, when bookmarked it becomes "Remove Bookmark" with
            // the selector icon.
            foreach (var item in _items.Where(item => (item.GetName() == "Bookmark") || (item.GetName() == "Remove Bookmark")))
            {

                item.SetImageResource(_viewModel.IsCurrentArticleBookmarked ? Resource.Drawable.toolbar_bookmark_selector : Resource.Drawable.toolbar_bookmark);
                item.SetName(_viewModel.IsCurrentArticleBookmarked ? "Remove Bookmark" : "Bookmark");
                break;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Unsubscribes only on an explicit dispose.
            if (disposing)
                _viewModel.PropertyChanged -= ViewModelOnPropertyChange;

            base.Dispose(disposing);
        }
    }
}
