/*
 * View holder for a large package B cell without an image, filled from an inflated layout.
 * Initialize finds the container and the running-text view and sizes the container from the item
 * attributes. DoBind attaches the holder to an article and sets icons, dimming, annotations and
 * text. It keeps listening for changes until the next bind or Dispose.
 */
using System.ComponentModel;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cirrious.MvvmCross.ViewModels;
using Evtevel.Core.Models;
using Evtevel.Core.ViewModels;
using LorleTo.Adapters;
using LorleTo.Controls.MainCanvas;
using LorleTo.Utilities;
using Synolor.Core.Helpers;
using Synolor.Droid;

namespace LorleTo.ViewHolders
{
    public class StaggeredLargePackageBNoImageViewHolder : BaseLargeCellViewHolder
    {
        protected EllipsizingTextViewSharp _runningText;

        public StaggeredLargePackageBNoImageViewHolder() { }

        public override void Initialize(View view, ListItemAttributes itemAttributes, MainCanvasViewModel viewModel)
        {
            base.Initialize(view, itemAttributes, viewModel);

            _contentConatiner = view.FindViewById<RelativeLayout>(Resource.Id.container);
            _runningText = view.FindViewById<EllipsizingTextViewSharp>(Resource.Id.articleCell_runningtextview);
            
            // The container is sized from ItemAttributes, so the attributes passed in must hold
            // the large image height and the width.
            _contentConatiner.LayoutParameters.Height = ItemAttributes.ImageHeightLarge;
            _contentConatiner.LayoutParameters.Width = ItemAttributes.Width;
        }

        public override void DoBind(ActiveArticle activeArticle)
        {
            // A null article leaves the previous binding and its subscriptions untouched.
            if (activeArticle == null)
                return;

            // Handlers move from the previous article to the new one, so a recycled holder reacts
            // only to the article it currently shows.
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

            // A bookmarked article shows the bookmark icon instead of the premium icon; otherwise
            // the premium state decides.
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

            // Passes the inverse of Subscribed to the premium icon on every bind.
            _premiumIcon.Unlock(!activeArticle.Subscribed);
            
            // Only the title and the timestamp are dimmed for viewed items.
            DroidViewUtilities.GreyOutViews(_title, _timeStamp , Article.TheItem.IsViewed ? DroidAttributes.SINGLE_UNIT_GREY_OUT_OPACITY_LEVEL : DroidAttributes.SINGLE_UNIT_NORMAL_OPACITY_LEVEL);

            BuildAnnotations(activeArticle);
            _runningText.Text = Article.ArticleText;
        }

        /// <summary>
        /// After the base class handles the event, an ArticleText change copies the new text into
        /// the running-text view.
        /// </summary>
        protected override void OnActiveArticlePrpertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnActiveArticlePrpertyChanged(sender,e);
            
            if (e.PropertyName == "ArticleText")
            {
                Log.Debug("!!!","Received article text : " + Article.ArticleText);   
                _runningText.Text = Article.ArticleText;
            }
        }

        /// <summary>
        /// Detaches from the last bound article, if there is one.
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
