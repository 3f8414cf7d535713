/*
 * Supplies the reading pane's like button as an action-bar view. The icon is tinted from the
 * header menu icon attributes. A click records a like on the current article through the view
 * model and then sends a like for the active article's URL through the reading pane's
 * FacebookManager, the same steps as the overflow menu's Like row. Dispose removes only the click
 * handler, because no view-model event is subscribed.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Evtevel.Core.ViewModels;
using LorleTo.Views;
using Evtevel.Plugin.FontsManager;
using Synolor.Core.Helpers;

namespace LorleTo.ActionProviders
{
    internal class LikeReadingPaneActionProvider : ActionProvider
    {
        private ReadingPaneView _readingPaneView;
        private ImageView _likeActionButton;

        public LikeReadingPaneActionProvider(Context context) : base(context)
        {
            _readingPaneView = context as ReadingPaneView;
            // The context must be a ReadingPaneView, or the cast is null and reading ViewModel
            // throws.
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
            var view = inflater.Inflate(Resource.Layout.ReadingPaneLikeActionView, null);
            _likeActionButton = view.FindViewById<ImageView>(Resource.Id.readingPaneLikeImageView);
            if (ViewModel.ApplicationAttributes != null)
            {
                SetApplicationAttributes(ViewModel.ApplicationAttributes.Header.Attributes.MenuIconAttributes);
            }
            _likeActionButton.Click += OnItemSelected;

            return view;
        }

        private void OnItemSelected(object sender, System.EventArgs eventArgs)
        {
            // The view-model like is recorded only when a current article is set.
            if (ViewModel.CurrentArticle != null)
            {
                ViewModel.CurrentArticle.AddLikeCommand.Execute();
            }
            // The URL comes from the static ReadingPaneView.ActiveArticle, not from
            // ViewModel.CurrentArticle.
            var currentArticle = ReadingPaneView.ActiveArticle.TheItem;
            _readingPaneView.FacebookManager.Like(currentArticle.ArticleRealUrl);
        }

        private void SetApplicationAttributes(string attributes)
        {
            var menuIconAttributes = new IconAttributes(attributes);
            _likeActionButton.SetColorFilter(Android.Graphics.Color.ParseColor(menuIconAttributes.Color));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The null check covers disposal before OnCreateActionView has created the button.
                if (_likeActionButton != null)
                    _likeActionButton.Click -= OnItemSelected;
            }

            base.Dispose(disposing);
        }
    }
}
