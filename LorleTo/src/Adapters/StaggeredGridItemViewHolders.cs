/*
 * Binds articles into three kinds of staggered grid cells, all built on
 * FullImageSingleUnitViewHolder: an image cell with an overlay style, an image cell with
 * annotations under the picture, and a text-only cell. Each holder is set up once through
 * Initialize, which looks up its views, styles and measures the content, and adds a premium icon
 * to a frame container. It is then bound to an article through DoBind. DoBind detaches handlers
 * from the previously bound article, draws annotations, the first link and the bookmark or premium
 * icon, then subscribes to PropertyChanged on the article and on its TheItem. Those handlers keep
 * the lock, bookmark and viewed state in step after binding, and Dispose removes them.
 */
using System.ComponentModel;
using Android.OS;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Evtevel.Core.Models;
using Evtevel.Core.ViewModels;
using LorleTo.Controls;
using LorleTo.Utilities;
using Synolor.Core.Attributes;
using Synolor.Droid;
using Evtevel.Core;
using Android.Graphics.Drawables;
using Android.Util;

namespace LorleTo.Adapters
{
	/// <summary>
	/// Image cell whose overlay style and category flag come from the column attributes; the style
	/// is read once in Initialize and reused on every bind.
	/// </summary>
	class StaggeredImageItemViewHolder : FullImageSingleUnitViewHolder
	{
		protected FrameLayout _container;
		protected ImageView _videoIcon;
		protected PremiumIconItem _premiumIcon;
		/// <summary>
		/// Column overlay style name; DoBind compares it with "Gradient" to decide the title
		/// colour.
		/// </summary>
		protected string _overlayStyle;

		public StaggeredImageItemViewHolder()
        {
        }

		public override void Initialize(View view, ListItemAttributes itemAttributes, MainCanvasViewModel viewModel)
		{
			base.Initialize(view, itemAttributes, viewModel);

			_image = view.FindViewById<UrlImageFrameControl>(Resource.Id.ItemImage);

			_container = view.FindViewById<FrameLayout>(Resource.Id.container);

			// Gives the image a fixed size taken from the large image dimensions in the item
			// attributes.
			_image.LayoutParameters = new FrameLayout.LayoutParams(itemAttributes.ImageWidthLarge, itemAttributes.ImageHeightLarge);

			// Changes only the top padding of the annotations to 6 dp, converted to pixels, and
			// keeps the other three sides.
			_annotations.SetPadding(_annotations.PaddingLeft, DroidUtils.ConvertDpToPixel(6), _annotations.PaddingRight, _annotations.PaddingBottom);

			_videoIcon = view.FindViewById<ImageView>(Resource.Id.VideoIcon);

			SetVideoIconResource(_videoIcon, itemAttributes);

			// Measures the content at exactly the column width with an unspecified height, so
			// MeasuredHeight is the height the content needs at that width. SetOverlayStyle below
			// receives that height, so it must run after this measure.
			int widthSpec = View.MeasureSpec.MakeMeasureSpec(ItemAttributes.Width, MeasureSpecMode.Exactly);

			int heightSpec = View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);

			_content.Measure(widthSpec, heightSpec);

			_overlayStyle = viewModel.ApplicationAttributes.MobileLayout.ColumnAttributes.OverlayStyle;

			DroidViewUtilities.SetOverlayStyle(_overlayStyle, _content, _content.MeasuredHeight, _title);

			// The premium icon is created in code, not found in the layout, and is pinned to the
			// right of the container at wrap-content size.
			_premiumIcon = new PremiumIconItem(view.Context, true, true);

			var premiumIconParams = new FrameLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);

			premiumIconParams.Gravity = GravityFlags.Right;

			_container.AddView(_premiumIcon, premiumIconParams);

			// Casts the column attributes to ArticleItemAttributes; an attribute object of another
			// type throws InvalidCastException here.
			var attributes = (ArticleItemAttributes)viewModel.ApplicationAttributes.MobileLayout.ColumnAttributes;

			_showCategory = attributes.Category;

			if (_image != null)
				_image.SetUseCach(true);
		}

		/// <summary>
		/// Rebinds the holder to a new article. Handlers are removed from the previous article
		/// first. Without that step, changes on an article no longer shown would still redraw this
		/// cell, and that article would keep a reference to the holder.
		/// </summary>
		public override void DoBind(ActiveArticle activeArticle)
		{
			if (_activeArticle != null)
			{
				_activeArticle.PropertyChanged -= OnPropertyChanged;

				if (_activeArticle.TheItem != null)
				{
					_activeArticle.TheItem.PropertyChanged -= OnArticlePropertyChanged;
				}
			}

			_activeArticle = activeArticle;

			if (checkAnnotations ())
				BuildAnnotations (activeArticle, _annotations);
			else
				_annotations.Visibility = ViewStates.Gone;

			// Only the "Gradient" style forces a white title; other styles leave the title colour
			// untouched.
			if (_overlayStyle == "Gradient")
				_title.SetTextColor (Color.White);
			
			// Clears the previous article's link before binding the new one; only the first link,
			// at index 0, is bound, along with the item's viewed flag.
			ClearLinkView();

			if (activeArticle.TheItem.Links != null && activeArticle.TheItem.Links.Count > 0)
				BindLink(activeArticle.TheItem.Links[0], 0, _activeArticle.TheItem.IsViewed);

			// A bookmark takes precedence over the premium icon. A bookmarked article shows the
			// bookmark icon and hides the premium icon; otherwise SetPremiumItemViewState decides
			// the premium icon's state.
			if (_activeArticle.IsBookmarkedArticle && _bookmarkIcon != null)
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

			// The lock is applied after the visibility choice: an unsubscribed article passes true
			// and a subscribed one passes false.
			_premiumIcon.Unlock(!activeArticle.Subscribed);

			// Subscribes after the state is drawn. The item handler is added only when TheItem
			// exists, and the early return also skips the grey-out below.
			_activeArticle.PropertyChanged += OnPropertyChanged;

			if (_activeArticle.TheItem == null)
				return;
			
			_activeArticle.TheItem.PropertyChanged += OnArticlePropertyChanged;

			// Viewed items get the grey-out saturation and opacity, and unviewed items get the
			// normal levels. This also resets a recycled cell that last showed a viewed item.
			DroidViewUtilities.SetImageSaturation(_image, _activeArticle.TheItem.IsViewed ? DroidAttributes.SINGLE_UNIT_IMAGE_GREY_OUT_SATURATION_LEVEL :
				DroidAttributes.SINGLE_UNIT_IMAGE_NORMAL_SATURATION_LEVEL);

			DroidViewUtilities.GreyOutViews (_title, _time, _activeArticle.TheItem.IsViewed ? DroidAttributes.SINGLE_UNIT_GREY_OUT_OPACITY_LEVEL :
				DroidAttributes.SINGLE_UNIT_NORMAL_OPACITY_LEVEL);


		}

		/// <summary>
		/// Applies the grey-out levels whenever IsViewed is reported as changed, without reading
		/// the new value.
		/// </summary>
		protected void OnArticlePropertyChanged(object sender, PropertyChangedEventArgs property)
		{
			if (property.PropertyName == "IsViewed")
			{
				DroidViewUtilities.SetImageSaturation(_image, DroidAttributes.SINGLE_UNIT_IMAGE_GREY_OUT_SATURATION_LEVEL);

				DroidViewUtilities.GreyOutViews(_title, _time, DroidAttributes.SINGLE_UNIT_GREY_OUT_OPACITY_LEVEL);
			}
		}

		/// <summary>
		/// Handles article changes after binding. Subscribed updates only the lock, and
		/// IsBookmarkedArticle swaps the bookmark and premium icons. If the bookmark is removed
		/// from an unsubscribed article, the premium icon's visibility is left as it was.
		/// </summary>
		void OnPropertyChanged(object sender, PropertyChangedEventArgs property)
		{
			if (property.PropertyName == "Subscribed")
				_premiumIcon.Unlock(!_activeArticle.Subscribed);

			if (property.PropertyName == "IsBookmarkedArticle")
			{
				if (_bookmarkIcon != null)
					_bookmarkIcon.Visibility = _activeArticle.IsBookmarkedArticle ? ViewStates.Visible : ViewStates.Gone;

				if (_activeArticle.IsBookmarkedArticle)
					_premiumIcon.Visibility = ViewStates.Gone;
				else if (_activeArticle.Subscribed)
				{
					_premiumIcon.Visibility = ViewStates.Visible;
					SetPremiumItemViewState(_activeArticle, _premiumIcon);
				}
			}
		}
        /// <summary>
        /// On disposal, clears the link list and detaches both handlers from the last bound article
        /// so it no longer refers to this holder.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
				ClearLinksList();

				if (_activeArticle == null)
					return;
				
				_activeArticle.PropertyChanged -= OnPropertyChanged;

                if (_activeArticle.TheItem != null)
                {
                    _activeArticle.TheItem.PropertyChanged -= OnArticlePropertyChanged;
                }
            }

            base.Dispose(disposing);
        }
    }

	/// <summary>
	/// Image cell with annotations on the column background colour, and a video icon sized against
	/// the screen width.
	/// </summary>
	class StaggeredImageBottomAnnotation : FullImageSingleUnitViewHolder
	{
		private LinearLayout _cellContainer;
		private FrameLayout _container;
		private ImageView _videoIcon;
		private PremiumIconItem _premiumIcon;
		public StaggeredImageBottomAnnotation()
		{
		}

		public override void Initialize(View view, ListItemAttributes itemAttributes, MainCanvasViewModel viewModel)
		{
			base.Initialize(view, itemAttributes, viewModel);
			_image = view.FindViewById<UrlImageFrameControl>(Resource.Id.ItemImage);

			_image.LayoutParameters = new FrameLayout.LayoutParams(itemAttributes.ImageWidthLarge, itemAttributes.ImageHeightLarge);

			// ImageContainer frames the image, the video icon and the premium icon, while
			// container holds the whole cell.
			_container = view.FindViewById<FrameLayout>(Resource.Id.ImageContainer);

			_cellContainer = view.FindViewById<LinearLayout>(Resource.Id.container);

			_videoIcon = _container.FindViewById<ImageView>(Resource.Id.VideoIcon);

			DisplayMetrics metrics = view.Context.Resources.DisplayMetrics;

			int currentWidth = metrics.WidthPixels;

			// Picks the small video icon when the large image width is at most a third of the
			// screen width, and the large icon otherwise. For example, on a 1080-pixel screen the
			// limit is 1080 × 0.33 = 356.4, so a 350-pixel image gets the small icon and a
			// 540-pixel image the large one.
			_videoIcon.SetImageDrawable(itemAttributes.ImageWidthLarge <= (currentWidth * 0.33) ? view.Context.Resources.GetDrawable(Resource.Drawable.typeicon_video_masonry_small) : view.Context.Resources.GetDrawable(Resource.Drawable.typeicon_video_masonry_large));

			// Color.ParseColor throws on a null or malformed colour string; this holder parses
			// without first checking for an empty value.
			Color backgroundColor = Color.ParseColor(ViewModel.ApplicationAttributes.MobileLayout.ColumnAttributes.BackgroundColor);

			_annotations.SetBackgroundColor (backgroundColor);

			TypedValue outputValue = new TypedValue();
			view.Context.Resources.GetValue(Resource.Dimension.halfWidth_StaggeredImageBottom_ArticleHeader, outputValue, true);

			// Padding for the annotations comes from the column OverlayPadding setting and is
			// applied before measuring, so the measured height includes it.
			DroidViewUtilities.SetImageBrowseContentPadding(viewModel.ApplicationAttributes.MobileLayout.ColumnAttributes.OverlayPadding, _annotations);

			int widthSpec = View.MeasureSpec.MakeMeasureSpec(ItemAttributes.Width, MeasureSpecMode.Exactly);

			int heightSpec = View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);

			_content.Measure (widthSpec, heightSpec);

			DroidViewUtilities.SetOverlayStyle(viewModel.ApplicationAttributes.MobileLayout.ColumnAttributes.OverlayStyle, _content, _content.MeasuredHeight, _title);

			_premiumIcon = new PremiumIconItem (view.Context, true, true);

			var premiumIconParams = new FrameLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent){Gravity=GravityFlags.Right};
			
			_container.AddView(_premiumIcon, premiumIconParams);

			if (_image != null) 
				_image.SetUseCach (true);
		}

		public override void DoBind(ActiveArticle activeArticle)
		{
			if (_activeArticle != null)
			{
				_activeArticle.PropertyChanged -= OnPropertyChanged;

				if (_activeArticle.TheItem != null)
				{
					_activeArticle.TheItem.PropertyChanged -= OnArticlePropertyChanged;
				}
			}

			// Hides the bookmark icon first and shows it again below only for a bookmarked
			// article, so a recycled cell does not keep the previous article's bookmark.
			_activeArticle = activeArticle;
			_bookmarkIcon.Visibility = ViewStates.Gone;

			// ImageArticle is assigned only when the item has at least one image.
			if (_image != null && _activeArticle != null && _activeArticle.TheItem != null && _activeArticle.TheItem.Images.Count > 0)
			{
				_image.ImageArticle = _activeArticle.TheItem;
			}

			if (checkAnnotations ())
			{
				BuildAnnotations (activeArticle, _annotations);
				_annotations.Visibility = ViewStates.Visible;
			}
			else
				_annotations.Visibility = ViewStates.Gone;

			// The video icon's visibility follows HasVideo on every bind.
			_videoIcon.Visibility = activeArticle.TheItem.HasVideo ? ViewStates.Visible : ViewStates.Gone;

			if (_activeArticle.IsBookmarkedArticle)
			{
				_bookmarkIcon.Visibility = ViewStates.Visible;
				_premiumIcon.Visibility =ViewStates.Gone;
			}
			else
			{
				SetPremiumItemViewState(_activeArticle, _premiumIcon);
			}

			ClearLinkView();

			if (activeArticle.TheItem.Links != null && activeArticle.TheItem.Links.Count > 0)
				BindLink(activeArticle.TheItem.Links[0], 0, _activeArticle.TheItem.IsViewed);

			_premiumIcon.Unlock(!activeArticle.Subscribed);

			_activeArticle.PropertyChanged += OnPropertyChanged;

			if (_activeArticle.TheItem == null)
				return;

			_activeArticle.TheItem.PropertyChanged += OnArticlePropertyChanged;

			DroidViewUtilities.SetImageSaturation(_image, _activeArticle.TheItem.IsViewed ? DroidAttributes.SINGLE_UNIT_IMAGE_GREY_OUT_SATURATION_LEVEL :
				DroidAttributes.SINGLE_UNIT_IMAGE_NORMAL_SATURATION_LEVEL);

			DroidViewUtilities.GreyOutViews (_title, _time, _activeArticle.TheItem.IsViewed ? DroidAttributes.SINGLE_UNIT_GREY_OUT_OPACITY_LEVEL :
				DroidAttributes.SINGLE_UNIT_NORMAL_OPACITY_LEVEL);


		}

		private void OnArticlePropertyChanged(object sender, PropertyChangedEventArgs property)
		{
			if (property.PropertyName == "IsViewed")
			{
				DroidViewUtilities.SetImageSaturation(_image, DroidAttributes.SINGLE_UNIT_IMAGE_GREY_OUT_SATURATION_LEVEL);

				DroidViewUtilities.GreyOutViews(_title, _time, DroidAttributes.SINGLE_UNIT_GREY_OUT_OPACITY_LEVEL);
			}
		}

		private void OnPropertyChanged(object sender, PropertyChangedEventArgs property)
		{
			if (property.PropertyName == "Subscribed")
				_premiumIcon.Unlock(!_activeArticle.Subscribed);

			if (property.PropertyName == "IsBookmarkedArticle")
			{
				_bookmarkIcon.Visibility = _activeArticle.IsBookmarkedArticle ? ViewStates.Visible : ViewStates.Gone;

				if (_activeArticle.IsBookmarkedArticle)
					_premiumIcon.Visibility = ViewStates.Gone;
				else if (_activeArticle.Subscribed)
				{
					_premiumIcon.Visibility = ViewStates.Visible;
					SetPremiumItemViewState(_activeArticle, _premiumIcon);
				}
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				ClearLinksList();

				if (_activeArticle == null)
					return;

				_activeArticle.PropertyChanged -= OnPropertyChanged;

				if (_activeArticle.TheItem != null)
				{
					_activeArticle.TheItem.PropertyChanged -= OnArticlePropertyChanged;
				}
			}

			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// Text-only cell whose look comes from its background and title padding; the title's right
	/// padding reserves room for the bookmark indicator.
	/// </summary>
	class StaggeredNoImageItemViewHolder : FullImageSingleUnitViewHolder
	{
		protected FrameLayout _container;
		private PremiumIconItem _premiumIcon;
		private TextView _title;
		private View _view;
		public StaggeredNoImageItemViewHolder()
		{
		}

		public override void Initialize(View view, ListItemAttributes itemAttributes, MainCanvasViewModel viewModel)
		{
			base.Initialize(view, itemAttributes, viewModel);
			_view = view;

			_container = view.FindViewById<FrameLayout>(Resource.Id.container);

			_title = view.FindViewById<TextView>(Resource.Id.ItemTitle);

			// The background is applied only when the column gives a non-empty colour string, so
			// Color.ParseColor never receives an empty value here.
			if (!string.IsNullOrEmpty(viewModel.ApplicationAttributes.MobileLayout.ColumnAttributes.BackgroundColor))
			{
				SetCellBackgroundType(view, Color.ParseColor(viewModel.ApplicationAttributes.MobileLayout.ColumnAttributes.BackgroundColor));
			}

			DroidViewUtilities.SetImageBrowseContentPadding(viewModel.ApplicationAttributes.MobileLayout.ColumnAttributes.OverlayPadding, _content);

			_annotations.SetPadding(_annotations.PaddingLeft, DroidUtils.ConvertDpToPixel(6), _annotations.PaddingRight, _annotations.PaddingBottom);

			_premiumIcon = new PremiumIconItem(view.Context, true, true);

			var premiumIconParams = new FrameLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);

			premiumIconParams.Gravity = GravityFlags.Right;

			_container.AddView(_premiumIcon, premiumIconParams);
		}

		/// <summary>
		/// For FullImageBottom annotation cells, the background is a LayerDrawable that stacks the
		/// bottom gradient and then the solid colour, with the later layer drawn over the earlier
		/// one. Other annotation types get the plain colour.
		/// </summary>
		private void SetCellBackgroundType (View view, Color background)
		{
			if(ItemAttributes.AnnotationType == AnnotationType.FullImageBottom)
			{
				var shadowBitmap = view.Context.Resources.GetDrawable(Resource.Drawable.ImageGradientBottom);
				var backgroundColor = new ColorDrawable(background);
			
				_container.SetBackgroundDrawable(new LayerDrawable(new Drawable[] { shadowBitmap, backgroundColor }));
			}	
			else
				_container.SetBackgroundColor(background);
		}

		public override void DoBind(ActiveArticle article)
		{
			if (_activeArticle != null)
			{
				_activeArticle.PropertyChanged -= OnPropertyChanged;

				if (_activeArticle.TheItem != null)
				{
					_activeArticle.TheItem.PropertyChanged -= OnArticlePropertyChanged;
				}
			}

			_activeArticle = article;

			_bookmarkIcon.Visibility = ViewStates.Gone;
			_title.SetPadding(0, 0, 0, 0);

			if (checkAnnotations ())
				BuildAnnotations (article, _annotations);
			else
				_annotations.Visibility = ViewStates.Gone;

			// A bookmarked article gets right title padding equal to the bookmark indicator size
			// in pixels, so the title text stops before the indicator. Otherwise the padding
			// returns to zero.
			if (_activeArticle.IsBookmarkedArticle)
			{
				_bookmarkIcon.Visibility = ViewStates.Visible;
				_premiumIcon.Visibility = ViewStates.Gone;

				int maxWidth = _view.Resources.GetDimensionPixelSize(Resource.Dimension.bookmark_indicator_size);

				_title.SetPadding(0, 0, maxWidth, 0);
			}
			else
			{
				SetPremiumItemViewState(_activeArticle, _premiumIcon);
				_title.SetPadding(0, 0, 0, 0);
			}

			_activeArticle.PropertyChanged += OnPropertyChanged;
			
			ClearLinkView();

			if (article.TheItem.Links != null && article.TheItem.Links.Count > 0)
				BindLink(article.TheItem.Links[0], 0, _activeArticle.TheItem.IsViewed);

			if (_activeArticle.TheItem == null)
				return;
			
			_activeArticle.TheItem.PropertyChanged += OnArticlePropertyChanged;

			// Only the title and time are greyed out, since this cell has no image to desaturate.
			DroidViewUtilities.GreyOutViews (_title, _time, _activeArticle.TheItem.IsViewed ? DroidAttributes.SINGLE_UNIT_GREY_OUT_OPACITY_LEVEL :
				DroidAttributes.SINGLE_UNIT_NORMAL_OPACITY_LEVEL);
		}

		private void OnArticlePropertyChanged(object sender, PropertyChangedEventArgs property)
		{
			if (property.PropertyName == "IsViewed")
			{
				DroidViewUtilities.GreyOutViews(_title, _time, DroidAttributes.SINGLE_UNIT_GREY_OUT_OPACITY_LEVEL);
			}
		}

		/// <summary>
		/// When the bookmark is set, shows the indicator, hides the premium icon and pads the
		/// title. A subscribed, unbookmarked article shows the premium icon. The last block hides
		/// the indicator and clears the padding for any unbookmarked article, whatever its
		/// subscription.
		/// </summary>
		void OnPropertyChanged(object sender, PropertyChangedEventArgs property)
		{
			if (property.PropertyName == "Subscribed")
				_premiumIcon.Unlock(!_activeArticle.Subscribed);

			if (property.PropertyName == "IsBookmarkedArticle")
			{
				if (_activeArticle.IsBookmarkedArticle)
				{
					_bookmarkIcon.Visibility = ViewStates.Visible;
					_premiumIcon.Visibility = ViewStates.Gone;

					int maxWidth = _view.Resources.GetDimensionPixelSize(Resource.Dimension.bookmark_indicator_size);

					_title.SetPadding(0, 0, maxWidth, 0);
				}
				else if (_activeArticle.Subscribed)
				{
					_premiumIcon.Visibility = ViewStates.Visible;
					SetPremiumItemViewState(_activeArticle, _premiumIcon);
				}

				if (!_activeArticle.IsBookmarkedArticle)
				{
					_bookmarkIcon.Visibility = ViewStates.Gone;
					_title.SetPadding(0, 0, 0, 0);
				}
			}
		}


        /// <summary>
        /// Clears the link list and detaches both handlers from the last bound article when
        /// disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
				ClearLinksList();

				if (_activeArticle == null)
					return;

				_activeArticle.PropertyChanged -= OnPropertyChanged;

                if (_activeArticle.TheItem != null)
                    _activeArticle.TheItem.PropertyChanged -= OnArticlePropertyChanged;
            }

            base.Dispose(disposing);
        }
    }
}
