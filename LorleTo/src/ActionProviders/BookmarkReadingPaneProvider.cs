/*
 * Supplies the reading pane's bookmark button as an action-bar view, showing and toggling whether
 * the current article is bookmarked. The constructor takes the view model from the hosting
 * ReadingPaneView. OnCreateActionView inflates the layout, sets the starting icon, tints it from
 * the header menu icon colour when attributes exist, and subscribes to the button's click and the
 * view model's PropertyChanged. The icon is refreshed after every toggle and on every
 * CurrentArticle change, and Dispose removes both subscriptions.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Evtevel.Core.ViewModels;
using LorleTo.Views;
using Evtevel.Plugin.FontsManager;

namespace LorleTo.ActionProviders
{
    public class BookmarkReadingPaneProvider : ActionProvider
    {
        private ImageView _bookmarkActionButton;
        private readonly ReadingPaneView _readingPaneView;
        private readonly Context _context;

        public BookmarkReadingPaneProvider(Context context)
            : base(context)
        {
            _context = context;
            // The context must be a ReadingPaneView; any other context makes the cast on the next
            // line null and reading ViewModel throws a NullReferenceException.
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
            var view = inflater.Inflate(Resource.Layout.ReadingPaneBookmarkActionView, null);
            _bookmarkActionButton = view.FindViewById<ImageView>(Resource.Id.readingPaneBookmarkImageView);

            _bookmarkActionButton.SetImageResource(ViewModel.IsCurrentArticleBookmarked
                ? Resource.Drawable.ic_action_bookmark_included_header_white
                : Resource.Drawable.ic_action_bookmark_header_white);
            if (ViewModel.ApplicationAttributes != null)
            {
                SetApplicationAttributes(ViewModel.ApplicationAttributes.Header.Attributes.MenuIconAttributes);
            }
            _bookmarkActionButton.Click += OnItemSelected;

            // This subscription lasts until Dispose; while it exists the view model holds a
            // reference to this provider.
            ViewModel.PropertyChanged += ViewModelOnPropertyChange;

            return view;
        }

        private void ViewModelOnPropertyChange(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Other property names are ignored, so the icon changes here only when the article
            // itself changes.
            if (e.PropertyName.Equals("CurrentArticle"))
            {
                _bookmarkActionButton.SetImageResource(ViewModel.IsCurrentArticleBookmarked
                    ? Resource.Drawable.ic_action_bookmark_included_header_white
                    : Resource.Drawable.ic_action_bookmark_header_white);
            }
        }

        private void OnItemSelected(object sender, System.EventArgs eventArgs)
        {
            // The icon is read back from IsCurrentArticleBookmarked after Execute returns, so it
            // matches the new state only if the command updates that flag before returning.
            ViewModel.ToggleBookmarkedArticleCommand.Execute();
            _bookmarkActionButton.SetImageResource(ViewModel.IsCurrentArticleBookmarked
                ? Resource.Drawable.ic_action_bookmark_included_header_white
                : Resource.Drawable.ic_action_bookmark_header_white);
        }

        private void SetApplicationAttributes(string attributes)
        {
            // ParseColor throws on a colour string it cannot parse, so a bad MenuIconAttributes
            // value fails inside OnCreateActionView.
            var menuIconAttributes = new Synolor.Core.Helpers.IconAttributes(attributes);
            _bookmarkActionButton.SetColorFilter(Android.Graphics.Color.ParseColor(menuIconAttributes.Color));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Both null checks matter because Dispose can run before OnCreateActionView has
                // created the button.
                if (ViewModel != null)
                    ViewModel.PropertyChanged -= ViewModelOnPropertyChange;
                if (_bookmarkActionButton != null)
                    _bookmarkActionButton.Click -= OnItemSelected;
            }
            base.Dispose(disposing);
        }
    }
}
