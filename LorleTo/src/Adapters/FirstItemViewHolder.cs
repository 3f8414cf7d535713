/*
 * Fills the first row of the main canvas list from an ActiveArticle. Initialize runs once per
 * view: it looks up the child views, sizes the image, adds a premium badge to the row frame and
 * shows the category, timestamp and annotation areas that the column attributes enable. DoBind
 * then fills those views for one article. It also subscribes to change notifications from the
 * article and from its TheItem, so subscription, bookmark and viewed changes update the row
 * without rebinding. Initialize must run before any DoBind. Each DoBind and Dispose detaches the
 * handlers from the previously bound article first.
 */
using System.ComponentModel;
using System.Linq;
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
	class FirstItemViewHolder : PhoneSingleUnitViewHolder
	{
		private ImageView _videoIcon;
		private bool _showTimeStamp;

		private string   _timeStampFormat;
		private TextView _timeStamp;

		private EllipsizingTextViewSharp _category;
		private EllipsizingTextViewSharp _title;
		
		private bool                  _showSocial;
		private RelativeLayout        _social;
		private RelativeLayout _annotationsContainer;

		private PremiumIconItem _premiumIcon;

		private ImageView _bookmarkIcon;
		private FrameLayout _rowFrame;
		private bool _showCategory;
		/// <summary>
		/// Article currently shown; kept so its handlers can be removed on the next DoBind or on
		/// Dispose.
		/// </summary>
		private ActiveArticle _activeArticle;

		public FirstItemViewHolder()
		{
		}

		/// <summary>
		/// Stores the view model and item attributes on the base holder, then caches every child
		/// view that DoBind and the change handlers use.
		/// </summary>
		public override void Initialize(View view, ListItemAttributes itemAttributes, MainCanvasViewModel viewModel)
		{
			ViewModel = viewModel;

			var attributes = viewModel.ApplicationAttributes.MobileLayout.ColumnAttributes;

			ItemAttributes = itemAttributes;

			_rowFrame = view.FindViewById<FrameLayout>(Resource.Id.rowFrame);
			_image = view.FindViewById<UrlImageFrameControl>(Resource.Id.MainCanvasNormalItemImage);
			_videoIcon = view.FindViewById<ImageView> (Resource.Id.MainCanvasHeadlineVideoIcon);
			_videoIcon.SetImageDrawable (view.Context.Resources.GetDrawable (Resource.Drawable.MainCanvasVideoPlayIconLarge));
			_bookmarkIcon = view.FindViewById<ImageView>(Resource.Id.BookmarkIcon);
			// BookmarkIconColor must be a color string that Color.ParseColor accepts, such as
			// "#RRGGBB"; otherwise parsing throws here.
			_bookmarkIcon.SetColorFilter (Color.ParseColor (ViewModel.BookmarkIconColor));
			_category = view.FindViewById<EllipsizingTextViewSharp>(Resource.Id.HeadlineRawCategory);
			_title = view.FindViewById<EllipsizingTextViewSharp> (Resource.Id.MainCanvasNormalItemTitle);
			_timeStamp = view.FindViewById<TextView> (Resource.Id.MainCanvasFirstHeadlineItemTimestamp);
			_social = view.FindViewById<RelativeLayout>(Resource.Id.MainCanvasFirstHeadlineSocial);
			_annotationsContainer = view.FindViewById<RelativeLayout>(Resource.Id.annotationLayout);
			_showTimeStamp = viewModel.ApplicationAttributes.MobileLayout.ColumnAttributes.Timestamp;
			// The image takes the headline width and height from the item attributes rather than
			// its layout size.
			_image.LayoutParameters.Height = itemAttributes.HeadlineImageHeight;
			_image.LayoutParameters.Width = itemAttributes.HeadlineImageWidth;

			if (_showTimeStamp)
				_timeStamp.Visibility = ViewStates.Visible;

			// The badge is created in code and pinned to the top-right corner of the row frame,
			// sized to its content.
			_premiumIcon = new PremiumIconItem(view.Context, showLockIconWhenLocked: true, showPaidPostOnUnlock:true);
			var layoutParams = new FrameLayout.LayoutParams(
				ViewGroup.LayoutParams.WrapContent,
				ViewGroup.LayoutParams.WrapContent,
				Android.Views.GravityFlags.Right | Android.Views.GravityFlags.Top);
			_rowFrame.AddView(_premiumIcon, layoutParams);

			_timeStampFormat = viewModel.ApplicationAttributes.MobileLayout.ColumnAttributes.TimestampFormat;

			var overlay = view.FindViewById<LinearLayout> (Resource.Id.MainCanvasItemOverlay);
			// The overlay is measured at exactly the headline image width with unlimited height,
			// so MeasuredHeight is the natural height of its content at that width, and
			// SetOverlayStyle receives that height.
			var widthMeasureSpec = View.MeasureSpec.MakeMeasureSpec (itemAttributes.HeadlineImageWidth, Android.Views.MeasureSpecMode.Exactly);
			var heightMeasureSpec = View.MeasureSpec.MakeMeasureSpec (0, Android.Views.MeasureSpecMode.Unspecified);
			overlay.Measure (widthMeasureSpec, heightMeasureSpec);
			DroidViewUtilities.SetOverlayStyle(viewModel.ApplicationAttributes.MobileLayout.ColumnAttributes.OverlayStyle, overlay, overlay.MeasuredHeight, null);

			// These flags only switch views on; a view whose flag is false keeps the visibility
			// set in its layout.
			_showTimeStamp = attributes.Timestamp;
			_showSocial = attributes.Annotation;
			_showCategory = attributes.Category;
			
			if (_showCategory)
				_category.Visibility = ViewStates.Visible;
			if (_showTimeStamp)
				_timeStamp.Visibility = ViewStates.Visible;
			if (_showSocial)
				_social.Visibility = ViewStates.Visible;
			if (_image != null)
				_image.SetUseCach(true);
		}

		public override void DoBind(ActiveArticle activeArticle)
		{
			// A reused holder would otherwise keep receiving events from its previous article and
			// redraw this row with that article's state.
			if (_activeArticle != null)
			{
				_activeArticle.PropertyChanged -= OnPropertyChanged;
				if (_activeArticle.TheItem != null)
				{
					_activeArticle.TheItem.PropertyChanged -= OnArticlePropertyChanged;
				}
			}
			_activeArticle = activeArticle;

			// Hidden first on every bind; it is shown again below only for a bookmarked article.
			_bookmarkIcon.Visibility = ViewStates.Gone;

			if (string.IsNullOrEmpty(activeArticle.TheItem.ImageUrl))
			{
				// With no image URL the row shows a flat color: the color of the channel whose Id
				// equals the item's ChannelId, or gray when no channel matches. The video icon is
				// hidden because there is no picture.
				var channel = ViewModel.MenuViewModel.Channels.FirstOrDefault(channel1 => channel1.TheItem.Id == activeArticle.TheItem.ChannelId);
				var drawable = (channel == null) ? new ColorDrawable(Color.Gray) : new ColorDrawable(Color.ParseColor(channel.TheItem.Color));
				_image.SetImageDrawable(drawable);
				_videoIcon.Visibility = ViewStates.Gone;
			}
			else
			{
				BindImage(_activeArticle);
				_videoIcon.Visibility = activeArticle.TheItem.HasVideo ? ViewStates.Visible : ViewStates.Gone;
			}

			// A bookmarked article shows the bookmark icon in place of the premium badge;
			// otherwise SetPremiumItemViewState sets up the badge.
			if (_activeArticle.IsBookmarkedArticle)
			{
				_bookmarkIcon.Visibility = ViewStates.Visible;
				_premiumIcon.Visibility = ViewStates.Gone;
			}
			else
			{
				SetPremiumItemViewState(activeArticle, _premiumIcon);
			}
			
			_activeArticle.PropertyChanged += OnPropertyChanged;
			
			BuildAnnotations(activeArticle, _annotationsContainer);

			if (_activeArticle.TheItem != null)
			{

				_activeArticle.TheItem.PropertyChanged += OnArticlePropertyChanged;
				// Viewed items get the grey-out saturation and opacity, unviewed items the normal
				// levels, so a reused row never keeps the look of its previous article.
				DroidViewUtilities.SetImageSaturation(_image, activeArticle.TheItem.IsViewed ? Synolor.Droid.DroidAttributes.SINGLE_UNIT_IMAGE_GREY_OUT_SATURATION_LEVEL : Synolor.Droid.DroidAttributes.SINGLE_UNIT_IMAGE_NORMAL_SATURATION_LEVEL);
				DroidViewUtilities.GreyOutViews(_title, _timeStamp, activeArticle.TheItem.IsViewed ? Synolor.Droid.DroidAttributes.SINGLE_UNIT_GREY_OUT_OPACITY_LEVEL : Synolor.Droid.DroidAttributes.SINGLE_UNIT_NORMAL_OPACITY_LEVEL, null,null);
			}
		}

		public override void DoBind(ActiveArticle activeArticle, bool showBorder)
		{
			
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
		/// For Subscribed, Unlock receives the negated value. For IsBookmarkedArticle, the bookmark
		/// icon follows the flag; after unbookmarking, the premium badge reappears only when the
		/// article is subscribed.
		/// </summary>
		void OnPropertyChanged(object sender, PropertyChangedEventArgs property)
		{			
			if (property.PropertyName == "Subscribed")
			{
				_premiumIcon.Unlock(!_activeArticle.Subscribed);
			}
			if(property.PropertyName == "IsBookmarkedArticle")
			{
				_bookmarkIcon.Visibility = _activeArticle.IsBookmarkedArticle ? ViewStates.Visible : ViewStates.Gone;

				if (_activeArticle.IsBookmarkedArticle)
				{
					_premiumIcon.Visibility = ViewStates.Gone;
				}
				else
				{
					if (_activeArticle.Subscribed)
					{
						_premiumIcon.Visibility = ViewStates.Visible;
						SetPremiumItemViewState(_activeArticle, _premiumIcon);
					}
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
