/*
 * View holder for a large package D cell with an image, title, timestamp and category. Initialize
 * sizes the container to the full screen width with a 16:10 height. DoBind moves event
 * subscriptions to the new article, then sets the image, icons, grey-out and category name.
 */
using Android.Content.Res;
using Android.Views;
using Android.Widget;
using Cirrious.MvvmCross.ViewModels;
using Evtevel.Core.Models;
using Evtevel.Core.ViewModels;
using LorleTo.Adapters;
using LorleTo.Utilities;
using Synolor.Core.Helpers;
using Synolor.Droid;


namespace LorleTo.ViewHolders
{
    public class StaggeredLargePackageDViewHolder : BaseLargeCellViewHolder
    {
        public StaggeredLargePackageDViewHolder()
        {
        }

        public override void Initialize(View view, ListItemAttributes itemAttributes, MainCanvasViewModel viewModel)
        {
            base.Initialize(view, itemAttributes, viewModel);

            _contentConatiner = view.FindViewById<RelativeLayout>(Resource.Id.container);
            
            // On a 1080 px wide screen this is 1080 * 10 / 16 = 675 px; the multiplication runs
            // before the integer division.
            _container.LayoutParameters.Height = Resources.System.DisplayMetrics.WidthPixels * 10/16;
            _container.LayoutParameters.Width = Resources.System.DisplayMetrics.WidthPixels;
        }

        public override void DoBind(ActiveArticle activeArticle)
        {
            // A null article keeps the current article and its subscriptions.
            if (activeArticle == null)
                return;

            // Unsubscribing before reassigning stops a recycled holder from reacting to the
            // article it showed before.
            if (Article != null)
            {
                Article.PropertyChanged -= OnActiveArticlePrpertyChanged;
                Article.TheItem.PropertyChanged -= OnArticleItemPropertyChanged;

                Article = activeArticle;

                Article.PropertyChanged += OnActiveArticlePrpertyChanged;
                Article.TheItem.PropertyChanged += OnArticleItemPropertyChanged;
            }
            else
            {
                Article = activeArticle;
                Article.PropertyChanged += OnActiveArticlePrpertyChanged;
                Article.TheItem.PropertyChanged += OnArticleItemPropertyChanged;
            }
            
            // The image control receives the bound item.
            _image.ImageArticle = Article.TheItem;

            // When the article is bookmarked, the bookmark icon replaces the premium icon;
            // otherwise the premium state decides.
            if (Article.IsBookmarkedArticle
                && _bookmarkIcon != null)
            {
                _bookmarkIcon.Visibility = ViewStates.Visible;
                _premiumIcon.Visibility = ViewStates.Gone;
            }
            else
            {
                if (_bookmarkIcon != null)
                {
                    _bookmarkIcon.Visibility = ViewStates.Gone;
                }

                SetPremiumItemViewState(activeArticle, _premiumIcon);
            }

            _premiumIcon.Unlock(!activeArticle.Subscribed);

            // Viewed items get the grey-out saturation on the image and reduced opacity on the
            // title and timestamp; all others get the normal levels.
            _image.SetImageSaturation(Article.TheItem.IsViewed ? DroidAttributes.SINGLE_UNIT_IMAGE_GREY_OUT_SATURATION_LEVEL : DroidAttributes.SINGLE_UNIT_IMAGE_NORMAL_SATURATION_LEVEL);
            DroidViewUtilities.GreyOutViews(_title, _timeStamp, Article.TheItem.IsViewed ? DroidAttributes.SINGLE_UNIT_GREY_OUT_OPACITY_LEVEL : DroidAttributes.SINGLE_UNIT_NORMAL_OPACITY_LEVEL);
            
            // The category label shows the article's channel name.
            _category.Text = Article.Channel.Name;
        }

        /// <summary>
        /// Detaches from the last bound article so it stops calling into this holder.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (Article != null)
                {
                    Article.PropertyChanged -= OnActiveArticlePrpertyChanged;
                    Article.TheItem.PropertyChanged -= OnArticleItemPropertyChanged;
                }
            }

            base.Dispose(disposing);
        }
    }
}
