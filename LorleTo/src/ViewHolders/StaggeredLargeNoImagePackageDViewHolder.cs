/*
 * Binds an article to a large staggered cell with no image that shows a title, a category and
 * running text. Initialize finds the content container and running text and sizes the container to
 * the large-image height and item width. DoBind moves the change subscriptions to the new article,
 * chooses between the bookmark icon and the premium badge, and greys out the title and timestamp
 * for viewed items. It then fills in the channel name and the article text.
 */
using System.ComponentModel;
using Android.Content.Res;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Util;
using Synolor.Core.Attributes;
using Evtevel.Core.ViewModels;
using LorleTo.Adapters;
using RelativeLayout = Android.Widget.RelativeLayout;
using Evtevel.Core.Models;
using LorleTo.Controls.MainCanvas;
using LorleTo.Utilities;
using Synolor.Droid;

namespace LorleTo.ViewHolders
{
	public class StaggeredLargeNoImagePackageDViewHolder : BaseLargeCellViewHolder
	{
		protected EllipsizingTextViewSharp _runningText;

		public StaggeredLargeNoImagePackageDViewHolder()
		{
		}

		public override void Initialize(View view, ListItemAttributes itemAttributes, MainCanvasViewModel viewModel)
		{
			base.Initialize(view, itemAttributes, viewModel);
			_contentConatiner = view.FindViewById<RelativeLayout>(Resource.Id.staggeredContentContainer);
			_runningText = view.FindViewById<EllipsizingTextViewSharp>(Resource.Id.running_text);

			// The layout params are changed in place, and the new size takes effect on the next
			// layout pass.
			_contentConatiner.LayoutParameters.Height = ItemAttributes.ImageHeightLarge;
			_contentConatiner.LayoutParameters.Width = ItemAttributes.Width;
		}

		public override void DoBind(ActiveArticle activeArticle)
		{
			// A null article returns early and leaves the previous content on screen.
			if (activeArticle == null)
				return;

			// The old article's handlers are removed before the new one's are added. TheItem must
			// be non-null on both articles.
			if(Article != null)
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
				
			if (Article.IsBookmarkedArticle && _bookmarkIcon != null)
			{
				_bookmarkIcon.Visibility = ViewStates.Visible;
				_premiumIcon.Visibility = ViewStates.Gone;
			}
			else
			{
				if (_bookmarkIcon != null)
					_bookmarkIcon.Visibility = ViewStates.Gone;
				SetPremiumItemViewState(activeArticle, _premiumIcon);
			}
			// This runs whichever branch above was taken.
			_premiumIcon.Unlock(!activeArticle.Subscribed);

			// Only the text views are greyed, since this cell has no image.
			DroidViewUtilities.GreyOutViews(_title, _timeStamp, Article.TheItem.IsViewed ? 
				DroidAttributes.SINGLE_UNIT_GREY_OUT_OPACITY_LEVEL : DroidAttributes.SINGLE_UNIT_NORMAL_OPACITY_LEVEL);

			// Channel must be non-null for the category text.
			_category.Text = Article.Channel.Name;
			_runningText.Text = Article.ArticleText;
		}

		/// <summary>
		/// The excerpt may arrive after binding, so it is also set from the change event.
		/// </summary>
		protected override void OnActiveArticlePrpertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// The base handler runs first, so shared changes are handled before the running text
			// is updated.
			base.OnActiveArticlePrpertyChanged(sender, e);
			if (e.PropertyName == "ArticleText")
			{
				Android.Util.Log.Debug("!!!", "Received article text : " + Article.ArticleText);
				_runningText.Text = Article.ArticleText;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// If nothing was ever bound, this returns without calling base.Dispose.
				if (Article == null)
					return;

				Article.PropertyChanged -= OnActiveArticlePrpertyChanged;
				Article.TheItem.PropertyChanged -= OnArticleItemPropertyChanged;
			}
			base.Dispose(disposing);
		}
	}
}
