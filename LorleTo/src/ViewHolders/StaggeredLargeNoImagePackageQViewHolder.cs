/*
 * Binds an article to a large staggered cell that shows text instead of an image. Initialize must
 * run first: it finds the content container and running-text view, sizes the container, and
 * applies the secondary colours and the title font. DoBind moves the PropertyChanged subscriptions
 * from any previous article to the new one, then sets the bookmark and premium icons, greys out
 * viewed items, and fills the category and running text. The overridden handler refreshes the
 * running text when ArticleText changes later. Dispose removes the subscriptions.
 */
using Android.Util;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;

using Evtevel.Core.Services;
using LorleTo.Controls.MainCanvas;

using LorleTo.Utilities;
using Evtevel.Core.Helpers;
using Uri = Android.Net.Uri;

using Cirrious.MvvmCross.Plugins.DownloadCache;
using Cirrious.MvvmCross.ViewModels;

using Evtevel.Core.ViewModels;
using LorleTo.Adapters;
using LorleTo.Utilities;

using Synolor.Core;
using Synolor.Core.Helpers;
using Synolor.Core.Templates;
using Evtevel.Core.Models;
using Synolor.Droid;

namespace LorleTo.ViewHolders
{
	public class StaggeredLargeNoImagePackageQViewHolder : BaseLargeCellViewHolder
    {
		/// <summary>
		/// Assigned in Initialize; DoBind and the ArticleText handler both write to it, so neither
		/// works before Initialize.
		/// </summary>
		protected EllipsizingTextViewSharp _runningText;

        public StaggeredLargeNoImagePackageQViewHolder ()
        {
        }

		public override void Initialize (View view, ListItemAttributes itemAttributes, MainCanvasViewModel viewModel)
        {
			base.Initialize (view, itemAttributes, viewModel);

			_contentConatiner = view.FindViewById<RelativeLayout> (Resource.Id.container_content);
			_runningText = view.FindViewById<EllipsizingTextViewSharp> (Resource.Id.running_text);

			// Container size comes from the item attributes: the large-image height and the item
			// width.
			_contentConatiner.LayoutParameters.Height = ItemAttributes.ImageHeightLarge;
			_contentConatiner.LayoutParameters.Width = ItemAttributes.Width;
			// ParseColor fails on a string that is not a valid colour such as "#RRGGBB", which
			// would stop Initialize at this point.
			_contentConatiner.SetBackgroundColor (Color.ParseColor(viewModel.ApplicationAttributes.General.GeneralAttrs.SecondaryBGColor));

			var desc = view.FindViewById<FrameLayout>(Resource.Id.container_description);
			// SetPadding takes raw pixels, so this 15 is not scaled for screen density.
			desc.SetPadding(0, 0, 0, 15);

			_category.SetTextColor (Color.ParseColor (viewModel.ApplicationAttributes.General.GeneralAttrs.SecondaryCategoryFGColor));
			_timeStamp.SetTextColor (Color.ParseColor (viewModel.ApplicationAttributes.General.GeneralAttrs.SecondaryFGColor));

			// The typeface and its style are both taken from the same column title font settings.
			var font = new FontAttributes(ViewModel.ApplicationAttributes.MobileLayout.ColumnAttributes.TitleFontAttributes);
			var typeface = DroidUtils.GetTypeface(font.Family, font.Style);
			_title.SetTypeface(typeface, DroidUtils.GetTypefaceStyle(font.Style));
        }

		public override void DoBind (ActiveArticle activeArticle)
		{
			// A null article changes nothing: the old article stays bound and subscribed.
			if (activeArticle == null)
			{
				return;
			}
			
			// Unsubscribe before reassigning, or the old article's events keep firing this
			// holder's handlers after recycling. Rebinding the same article first removes, then
			// re-adds, so it ends with one subscription.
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

			// The bookmark wins over the premium marker, but only when the bookmark view exists.
			// Otherwise the premium state decides. _premiumIcon is used without a null check.
			if (Article.IsBookmarkedArticle && _bookmarkIcon != null)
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
			
			// Runs in both branches, even when the premium icon was just hidden.
			_premiumIcon.Unlock(!activeArticle.Subscribed);

			// Viewed articles show their title and timestamp at the grey-out opacity, others at
			// normal opacity.
			DroidViewUtilities.GreyOutViews (_title, _timeStamp, Article.TheItem.IsViewed ? DroidAttributes.SINGLE_UNIT_GREY_OUT_OPACITY_LEVEL : DroidAttributes.SINGLE_UNIT_NORMAL_OPACITY_LEVEL);

			// Channel is read without a check, so every bound article needs one.
			_category.Text = Article.Channel.Name;
			_runningText.Text = Article.ArticleText;
		}

		/// <summary>
		/// Article text may arrive later through a property change, so the running text is also
		/// filled here, not only in DoBind.
		/// </summary>
		protected override void OnActiveArticlePrpertyChanged (object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Base handling runs first; the running-text refresh is added on top of it.
			base.OnActiveArticlePrpertyChanged (sender, e);
			// Matched by literal name, so only an ArticleText change refreshes the text.
			if (e.PropertyName == "ArticleText") {
				Log.Debug ("!!!", "Received article text : " + Article.ArticleText);
				_runningText.Text = Article.ArticleText;
			}
		}

        protected override void Dispose(bool disposing)
        {
            // Only on explicit disposal are the event handlers removed, so the article's delegates
            // no longer reference this holder.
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
