/*
 * Fills a list row whose image frame sits on the left or right according to
 * ItemAttributes.ImagePosition. Initialize finds the views, picks the image frame and chooses the
 * play icon size. It gives the row a bottom border of size 1 in the separator color, adds a
 * premium badge and shows the category, timestamp and annotation areas that the column attributes
 * enable. DoBind fills the row for one ActiveArticle and subscribes to the article and its
 * TheItem, so bookmark, subscription and viewed changes update the row in place. While the article
 * is bookmarked, the title keeps right padding equal to the bookmark icon width.
 */
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Provider;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cirrious.MvvmCross.ViewModels;
using Evtevel.Core;
using Evtevel.Core.ViewModels;
using Evtevel.Core.Services;
using LorleTo.Controls;
using LorleTo.Controls.MainCanvas;
using LorleTo.Utilities;
using Synolor.Core.Attributes;
using Synolor.Droid;
using LorleTo.Fragments;
using Evtevel.Plugin.Droid;
using Button = Android.Widget.Button;


namespace LorleTo.Adapters
{
	class SimpleListItemViewHolder : PhoneSingleUnitViewHolder
	{

		private TextView _title;
		private EllipsizingTextViewSharp _category;
		private FrameLayout _imageFrame;
		private ConfigurableBorderedLinearLayout _rowContainer;
		private RelativeLayout _social;
		private TextView _timeStamp;
		private ImageView _videoIcon;
		private ImageView _bookmarkIcon;
		private string _timeStampFormat;
		private bool _showTimestamp;
		private bool _showSocial;
		private bool _showTimeStamp;
		private RelativeLayout _annotationsContainer;

		private PremiumIconItem _premiumIcon;

		private FrameLayout _rowFrame;
		private bool _showCategory;
		private ActiveArticle _activeArticle;

		/// <summary>
		/// Kept so the bookmark handling can read the bookmark icon width from the view's
		/// resources.
		/// </summary>
		private View _view;

		public SimpleListItemViewHolder()
		{
		}

		public override void Initialize(View view, ListItemAttributes itemAttributes, MainCanvasViewModel viewModel)
		{
			var attributes = viewModel.ApplicationAttributes.MobileLayout.ColumnAttributes;

			ViewModel = viewModel;
			_view = view;

			ItemAttributes = itemAttributes;
			
			_rowFrame = view.FindViewById<FrameLayout>(Resource.Id.rowFrame);
			_rowContainer = view.FindViewById<ConfigurableBorderedLinearLayout>(Resource.Id.MainCanvasItemRowContainer);
			// GetImageFrame reads ItemAttributes, so ItemAttributes must be set before this call.
			_imageFrame = GetImageFrame(view);
			_image = view.FindViewById<UrlImageFrameControl>(Resource.Id.MainCanvasSingleUnitImage);
			_category = view.FindViewById<EllipsizingTextViewSharp>(Resource.Id.HeadlineRawCategory);
			_title = view.FindViewById<EllipsizingTextViewSharp> (Resource.Id.MainCanvasNormalItemTitle);
			_timeStamp = view.FindViewById<TextView> (Resource.Id.MainCanvasFirstHeadlineItemTimestamp);
			_social = view.FindViewById<RelativeLayout>(Resource.Id.MainCanvasFirstHeadlineSocial);
			_annotationsContainer = view.FindViewById<RelativeLayout>(Resource.Id.annotationLayout);
			_videoIcon = view.FindViewById<ImageView> (Resource.Id.MainCanvasHeadlineVideoIcon);
			var metrics = view.Context.Resources.DisplayMetrics;
			var width = metrics.WidthPixels;

			// The small play icon is used when the small image is at most a third of the screen
			// width, for example at most 356.4 pixels on a 1080-pixel screen.
			if (itemAttributes.ImageWidthSmall <= width * 0.33)
				_videoIcon.SetImageDrawable (view.Context.Resources.GetDrawable (Resource.Drawable.MainCanvasVideoPlayIconSmall));
			else
				_videoIcon.SetImageDrawable (view.Context.Resources.GetDrawable (Resource.Drawable.MainCanvasVideoPlayIconLarge));

			_bookmarkIcon = view.FindViewById<ImageView>(Resource.Id.BookmarkIcon);
			_bookmarkIcon.SetColorFilter (Color.ParseColor (ViewModel.BookmarkIconColor));
			_showTimestamp = attributes.Timestamp;
			_timeStampFormat = attributes.TimestampFormat;

			// Without timestamps the view is Invisible rather than Gone, so it still takes up its
			// space in the layout.
			_timeStamp.Visibility = _showTimestamp ? ViewStates.Visible : ViewStates.Invisible;

			_rowContainer.BottomBorderSize = 1;
			_rowContainer.SidebarSeparatorStyle = "solid";
			// SeparatorsColor must be a string that Color.ParseColor accepts, or this call throws.
			_rowContainer.BottomBorderColor = Color.ParseColor(viewModel.ApplicationAttributes.MobileLayout.MobileLayoutAttributes.SeparatorsColor);
			
			_premiumIcon = new PremiumIconItem(view.Context, showLockIconWhenLocked: true, showPaidPostOnUnlock:true);
			var layoutParams = new FrameLayout.LayoutParams(
				ViewGroup.LayoutParams.WrapContent, 
				ViewGroup.LayoutParams.WrapContent, 
				Android.Views.GravityFlags.Right | Android.Views.GravityFlags.Top);
			_rowFrame.AddView(_premiumIcon, layoutParams);

			_showTimeStamp = attributes.Timestamp;
			_showSocial = attributes.Annotation;
			_showCategory = attributes.Category;			

			// These flags only switch views on; a false flag leaves the visibility set above or in
			// the layout.
			if (_showTimeStamp)
				_timeStamp.Visibility = ViewStates.Visible;

			if (_showSocial)
				_social.Visibility = ViewStates.Visible;

			if(_showCategory)
				_category.Visibility = ViewStates.Visible;

			if (_image != null)
			{
				_image.SetUseCach(true);
			}
		}

		public override void DoBind(ActiveArticle activeArticle)
		{
			// Detaches both handlers from the previous article so a reused row stops reacting to
			// it.
			if (_activeArticle != null)
			{
				_activeArticle.PropertyChanged -= OnPropertyChanged;
				if (_activeArticle.TheItem != null)
				{
					_activeArticle.TheItem.PropertyChanged -= OnArticlePropertyChanged;
				}
			}
			_activeArticle = activeArticle;
			_bookmarkIcon.Visibility = ViewStates.Gone;
			
			// Padding is reset on every bind, so a reused row does not keep its previous article's
			// bookmark padding.
			_title.SetPadding(0, 0, 0, 0);

			// The image control receives the item only when the item has at least one entry in
			// Images.
			if (_image != null && _activeArticle != null && _activeArticle.TheItem != null && _activeArticle.TheItem.Images.Count > 0)
				_image.ImageArticle = _activeArticle.TheItem;

			// Frame visibility follows ImageUrl, not the Images count; the video icon is updated
			// only when the frame is shown.
			if (string.IsNullOrEmpty(activeArticle.TheItem.ImageUrl))
			{
				_imageFrame.Visibility = ViewStates.Gone;
			}
			else
			{
				_imageFrame.Visibility = ViewStates.Visible;
				
				_videoIcon.Visibility = activeArticle.TheItem.HasVideo ? ViewStates.Visible : ViewStates.Gone;
			}

			BuildAnnotations(activeArticle, _annotationsContainer);
				
			// A bookmarked row pads the title on the right by the bookmark icon width, so the text
			// stays clear of the icon, and hides the premium badge.
			if(_activeArticle.IsBookmarkedArticle)
			{
				_bookmarkIcon.Visibility = ViewStates.Visible;
				_premiumIcon.Visibility = ViewStates.Gone;
				var titleMargin = _view.Resources.GetDimensionPixelSize(Resource.Dimension.bookmark_icon_width);
				_title.SetPadding(0, 0, titleMargin, 0);
			}
			else
			{
				SetPremiumItemViewState(activeArticle, _premiumIcon);
			}

			_activeArticle.PropertyChanged += OnPropertyChanged;

			if (_activeArticle.TheItem != null)
			{
				_activeArticle.TheItem.PropertyChanged += OnArticlePropertyChanged;
				// Viewed items get the grey-out saturation and opacity, unviewed items the normal
				// levels, so the row never keeps its previous article's look.
				DroidViewUtilities.SetImageSaturation(_image, activeArticle.TheItem.IsViewed ? Synolor.Droid.DroidAttributes.SINGLE_UNIT_IMAGE_GREY_OUT_SATURATION_LEVEL : Synolor.Droid.DroidAttributes.SINGLE_UNIT_IMAGE_NORMAL_SATURATION_LEVEL);
				DroidViewUtilities.GreyOutViews(_title, _timeStamp, activeArticle.TheItem.IsViewed ? Synolor.Droid.DroidAttributes.SINGLE_UNIT_GREY_OUT_OPACITY_LEVEL : Synolor.Droid.DroidAttributes.SINGLE_UNIT_NORMAL_OPACITY_LEVEL, null, null);
			}
		}

		public override void DoBind(ActiveArticle activeArticle, bool showBorder)
		{
			
		}

		/// <summary>
		/// Returns the right-hand frame only when ImagePosition equals IMAGE_POSITION_RIGHT; any
		/// other value, including null, selects the left frame.
		/// </summary>
		private FrameLayout GetImageFrame(View view)
		{
			if (ItemAttributes.ImagePosition == AttributesStrings.IMAGE_POSITION_RIGHT)
			{
				return view.FindViewById<FrameLayout> (Resource.Id.MainCanvasImageFrameRight);
			}
			return view.FindViewById<FrameLayout>(Resource.Id.MainCanvasImageFrameLeft);
			
		}
		
		/// <summary>
		/// Reacts only to IsViewed and applies the grey-out levels without reading the new value.
		/// </summary>
		void OnArticlePropertyChanged(object sender, PropertyChangedEventArgs property)
		{
			if (property.PropertyName == "IsViewed")
			{
				DroidViewUtilities.SetImageSaturation(_image, DroidAttributes.SINGLE_UNIT_IMAGE_GREY_OUT_SATURATION_LEVEL);
				DroidViewUtilities.GreyOutViews(_title, _timeStamp, DroidAttributes.SINGLE_UNIT_GREY_OUT_OPACITY_LEVEL, null, null);
			}
		}
		
		/// <summary>
		/// Bookmarking shows the icon, hides the badge and pads the title. Unbookmarking hides the
		/// icon and clears the padding, and shows the badge again only if the article is
		/// subscribed.
		/// </summary>
		void OnPropertyChanged(object sender, PropertyChangedEventArgs property)
		{			
			if (property.PropertyName == "Subscribed")
			{
				_premiumIcon.Unlock(!_activeArticle.Subscribed);
			}
			if(property.PropertyName == "IsBookmarkedArticle")
			{
				if(_activeArticle.IsBookmarkedArticle)
				{
					_bookmarkIcon.Visibility = ViewStates.Visible;
					_premiumIcon.Visibility = ViewStates.Gone;
					var titleMargin = _view.Resources.GetDimensionPixelSize(Resource.Dimension.bookmark_icon_width);
					_title.SetPadding(0, 0, titleMargin, 0);
				}
				else
				{
					if (_activeArticle.Subscribed)
					{
						_premiumIcon.Visibility = ViewStates.Visible;
						SetPremiumItemViewState(_activeArticle, _premiumIcon);
					}
				}
				if(!_activeArticle.IsBookmarkedArticle)
				{
					_bookmarkIcon.Visibility = ViewStates.Gone;
					_title.SetPadding(0, 0, 0, 0);
				}
			}
		}

		/// <summary>
		/// Detaches both handlers before base disposal, so the article objects no longer reference
		/// this holder through them.
		/// </summary>
		protected override void  Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_activeArticle != null)
				{
					_activeArticle.PropertyChanged -= OnPropertyChanged;
					if (_activeArticle.TheItem != null)
					{
						_activeArticle.TheItem.PropertyChanged -= OnArticlePropertyChanged;
					}
				}
			}
			
			base.Dispose (disposing);
		}
	}
}
