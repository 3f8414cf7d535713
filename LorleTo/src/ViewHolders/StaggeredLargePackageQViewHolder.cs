/*
 * Binds an article to a large staggered cell with a full-width image. Initialize must run first:
 * it sizes the outer container to the screen width at a 16:10 ratio, applies the title font, and
 * pads the description. DoBind moves the PropertyChanged subscriptions from any previous article
 * to the new one, gives the image its article, and sets the bookmark and premium icons. It also
 * lowers saturation and opacity for viewed items, sets the category, and reapplies a gradient
 * overlay. Dispose removes the subscriptions.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Views;
using Android.Widget;

using Cirrious.MvvmCross.Plugins.DownloadCache;

using Evtevel.Core.Services;
using LorleTo.Controls.MainCanvas;
using LorleTo.Utilities;
using Evtevel.Core.Helpers;
using Uri = Android.Net.Uri;

using Evtevel.Core.ViewModels;
using LorleTo.Adapters;
using LorleTo.Utilities;

using Synolor.Core;
using Synolor.Core.Helpers;
using Synolor.Core.Templates;
using Evtevel.Core.Models;
using Synolor.Droid;
using Cirrious.MvvmCross.ViewModels;
using LorleTo.Controls.MainCanvas;

namespace LorleTo.ViewHolders
{
    public class StaggeredLargePackageQViewHolder : BaseLargeCellViewHolder
    {
        public StaggeredLargePackageQViewHolder ()
        {
        }

		public override void Initialize (View view, ListItemAttributes itemAttributes, MainCanvasViewModel viewModel)
        {
			base.Initialize (view, itemAttributes, viewModel);

			_contentConatiner = view.FindViewById<RelativeLayout> (Resource.Id.container_content);

			// Multiplying before dividing matters: 1080 * 10 / 16 gives 675, while 1080 * (10 /
			// 16) would be 0 in integer math. The size comes from the system display metrics, not
			// the item attributes.
			_container.LayoutParameters.Height = Android.Content.Res.Resources.System.DisplayMetrics.WidthPixels * 10/ 16;
			_container.LayoutParameters.Width = Android.Content.Res.Resources.System.DisplayMetrics.WidthPixels;

			var font = new FontAttributes(ViewModel.ApplicationAttributes.MobileLayout.ColumnAttributes.TitleFontAttributes);
			var typeface = DroidUtils.GetTypeface(font.Family, font.Style);
			_title.SetTypeface(typeface, DroidUtils.GetTypefaceStyle(font.Style));

			var desc = view.FindViewById<FrameLayout>(Resource.Id.container_description);
			// Raw pixels: 15 is not density-scaled.
			desc.SetPadding(0, 0, 0, 15);
        }

		public override void DoBind (ActiveArticle activeArticle)
		{
			// A null article leaves the previous binding and its subscriptions in place.
			if (activeArticle == null)
			{
				return;
			}

			// Removing the handlers from the old article first stops a recycled holder from
			// reacting to it. Rebinding the same article leaves exactly one subscription.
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

			// The image gets the new item before its saturation is changed below.
			_image.ImageArticle = Article.TheItem;	

			// The bookmark takes precedence over the premium marker only when the bookmark view
			// exists.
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

			// Called in both branches, even when the premium icon is hidden.
			_premiumIcon.Unlock(!activeArticle.Subscribed);

			// For viewed articles, image saturation and text opacity both drop to the grey-out
			// levels.
			DroidViewUtilities.SetImageSaturation(_image, Article.TheItem.IsViewed ? DroidAttributes.SINGLE_UNIT_IMAGE_GREY_OUT_SATURATION_LEVEL : DroidAttributes.SINGLE_UNIT_IMAGE_NORMAL_SATURATION_LEVEL);
			DroidViewUtilities.GreyOutViews (_title, _timeStamp, Article.TheItem.IsViewed ? DroidAttributes.SINGLE_UNIT_GREY_OUT_OPACITY_LEVEL : DroidAttributes.SINGLE_UNIT_NORMAL_OPACITY_LEVEL);

			// Channel is used unchecked, so it must be set.
			_category.Text = Article.Channel.Name;
			// The overlay is rebuilt on every bind as a transparent-to-black gradient.
			DroidViewUtilities.SetOverlayStyle("Gradient", _overlay, new int[] {Color.Transparent.ToArgb(), Color.Black}, 0.3f);		
		}

        protected override void Dispose(bool disposing)
        {
            // Only on explicit disposal are the handlers detached from the bound article and its
            // item.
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
