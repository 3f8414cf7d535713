/*
 * Binds an article to a staggered cell whose text sits over a full-size image. Initialize finds
 * the content, social and annotation views, applies the overlay padding and image layout, and
 * lines up the category with the content. It places the social block by the configured annotation
 * position and records whether the title color follows the overlay style. DoBind moves the change
 * subscriptions to the new article, then sets the image, the annotations, the overlay style, the
 * bookmark or premium state, and the grey-out for viewed items.
 */
using System;
using Android.Views;
using Android.Content.Res;
using Android.Widget;
using Android.Graphics;
using Android.Util;
using Synolor.Core.Attributes;
using Evtevel.Core.Models;
using Evtevel.Core.ViewModels;
using LorleTo.Adapters;
using RelativeLayout = Android.Widget.RelativeLayout;
using LorleTo.Controls.MainCanvas;
using LorleTo.Utilities;
using Synolor.Droid;

namespace LorleTo.ViewHolders
{
	class StaggeredFullImageViewHolder : BaseLargeCellViewHolder
	{
		RelativeLayout _contentContainer;

		public StaggeredFullImageViewHolder()
		{
		}

		public override void Initialize(View view, ListItemAttributes itemAttributes, MainCanvasViewModel viewModel)
		{
			base.Initialize(view, itemAttributes, viewModel);
			_contentConatiner = view.FindViewById<LinearLayout>(Resource.Id.staggeredContentContainer);
			_socialContainer = view.FindViewById<RelativeLayout>(Resource.Id.social_container);
			_commentsCount = view.FindViewById<TextView>(Resource.Id.comment_count_text);
			_commentIcon = view.FindViewById<ImageView>(Resource.Id.comment_icon);
			_likesCount = view.FindViewById<TextView>(Resource.Id.like_count_text);
			_likeIcon = view.FindViewById<ImageView>(Resource.Id.like_count_icon);
			_annotationContainer = view.FindViewById<RelativeLayout>(Resource.Id.annotation_container);

			DroidViewUtilities.SetImageBrowseContentPadding(viewModel.ApplicationAttributes.MobileLayout.ColumnAttributes.OverlayPadding, _contentConatiner);
			SetVideoIconResource(_videoIcon, itemAttributes);

			SetImageLayoutParams();

			// The category's left margin is set to the container's left padding, so the category
			// lines up with the overlay text.
			if (_category != null)
				((ViewGroup.MarginLayoutParams)(RelativeLayout.LayoutParams)_category.LayoutParameters).SetMargins(_contentConatiner.PaddingLeft, 0, 0, 0);

			var lp = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

			// "right" is compared without regard to case. Any other value places the social block
			// to the right of the timestamp.
			if (ViewModel.ApplicationAttributes.MobileLayout.ColumnAttributes.AnnotationPosition.ToLower() == "right")
				lp.AddRule(LayoutRules.AlignParentRight);
			else
				lp.AddRule(LayoutRules.RightOf, _timeStamp.Id);

			// Unlike the position check, this comparison is exact and case-sensitive.
			if(ViewModel.ApplicationAttributes.MobileLayout.ColumnAttributes.OverlayStyle == "Gradient")
				_title.SetTextColor(Color.White);
			_socialContainer.LayoutParameters = lp;

			// True for the "Gradient" and "Black Plate" overlay styles only.
			_bindTitleTextColor = (ViewModel.ApplicationAttributes.MobileLayout.ColumnAttributes.OverlayStyle == "Gradient" || 
				ViewModel.ApplicationAttributes.MobileLayout.ColumnAttributes.OverlayStyle == "Black Plate");
		}

		public override void DoBind(ActiveArticle activeArticle)
		{
			// A null article leaves the cell showing its previous content.
			if (activeArticle == null)
				return;

			// Both the article's and its item's subscriptions move to the new article. TheItem
			// must be non-null for either branch.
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

			_image.ImageArticle = Article.TheItem;

			if (ValidateAnnotations())
			{
				BuildAnnotations(activeArticle);
			}
			else
			{
				// With no valid annotations, the whole annotation area is collapsed.
				_annotationContainer.Visibility = ViewStates.Gone;
			}

			SetOverlayStyle();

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
			// This runs in both branches above, so the lock state is refreshed even when the badge
			// was hidden for a bookmark.
			_premiumIcon.Unlock(!activeArticle.Subscribed);

			// Viewed items use the grey-out saturation and opacity; others use the normal levels.
			DroidViewUtilities.SetImageSaturation(_image, Article.TheItem.IsViewed ? DroidAttributes.SINGLE_UNIT_IMAGE_GREY_OUT_SATURATION_LEVEL : DroidAttributes.SINGLE_UNIT_IMAGE_NORMAL_SATURATION_LEVEL);
			DroidViewUtilities.GreyOutViews(_title, _timeStamp,
				Article.TheItem.IsViewed ? DroidAttributes.SINGLE_UNIT_GREY_OUT_OPACITY_LEVEL : DroidAttributes.SINGLE_UNIT_NORMAL_OPACITY_LEVEL);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Returning here skips base.Dispose when nothing was ever bound.
				if (Article == null)
					return;

				Article.PropertyChanged -= OnActiveArticlePrpertyChanged;
				Article.TheItem.PropertyChanged -= OnArticleItemPropertyChanged;
			}
			base.Dispose(disposing);
		}
	}
}
