/*
 * Binds one article to a list row and keeps the row in step with later changes to that article.
 * Initialize must run first: it finds the child views, tints the bookmark icon, applies the
 * timestamp setting and adds a premium badge in code. DoBind moves the property-change
 * subscriptions from the previously bound article to the new one. It then fills the image and
 * annotations, chooses between the bookmark icon and the premium badge, and greys out viewed
 * items. The two handlers react to later changes of the subscription, bookmark and viewed flags,
 * and Dispose detaches them.
 */
using System.ComponentModel;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Synolor.Core.Attributes;
using Evtevel.Core;
using Evtevel.Core.Models;
using Evtevel.Core.ViewModels;
using LorleTo.Adapters;
using LorleTo.Controls;
using LorleTo.Controls.MainCanvas;
using LorleTo.Utilities;
using Synolor.Droid;

namespace LorleTo.ViewHolders
{
	public class RowSingleUnitViewHolder : PhoneSingleUnitViewHolder
	{
		protected ConfigurableBorderFrameLayout _rowContainer;
		protected LinearLayout _rowContentContainer;
		protected ImageView _videoIcon;
		protected EllipsizingTextViewSharp _title;
		protected RelativeLayout _annotationsContainer;
		protected TextView _timeStamp;
		protected RelativeLayout _social;
		protected bool _showTimestamp;
		protected PremiumIconItem _premiumIcon;
		/// <summary>
		/// The article this holder is subscribed to, kept so that the next DoBind or Dispose can
		/// unsubscribe from it.
		/// </summary>
		protected ActiveArticle _activeArticle;
		protected ImageView _bookmarkIcon;
		/// <summary>
		/// The divider view, shown or hidden by the two-argument DoBind.
		/// </summary>
		protected View gh;
		
		public RowSingleUnitViewHolder() {}

		public override void Initialize(View view, ListItemAttributes itemAttributes, MainCanvasViewModel viewModel)
		{
			// These column attributes decide whether the timestamp and the annotation area are
			// shown.
			ArticleItemAttributes mobileAttr = viewModel.ApplicationAttributes.MobileLayout.ColumnAttributes;
			ViewModel = viewModel;
			ItemAttributes = itemAttributes;

			_rowContainer = view.FindViewById<ConfigurableBorderFrameLayout>(Resource.Id.row_container);
			_rowContentContainer = view.FindViewById<LinearLayout>(Resource.Id.rowContentContainer);
			_image = view.FindViewById<UrlImageFrameControl>(Resource.Id.row_image);
			_videoIcon = view.FindViewById<ImageView> (Resource.Id.videoIcon);

			_title = view.FindViewById<EllipsizingTextViewSharp>(Resource.Id.row_title);
			_annotationsContainer = view.FindViewById<RelativeLayout>(Resource.Id.annotation_container);
			_timeStamp = view.FindViewById<TextView>(Resource.Id.time_stamp_text);
			_social = view.FindViewById<RelativeLayout>(Resource.Id.social_container);
			gh = view.FindViewById<View>(Resource.Id.divider);
			_bookmarkIcon = view.FindViewById<ImageView>(Resource.Id.bookmarkIcon);

			// ParseColor needs a color string such as "#RRGGBB", and it throws if the string
			// cannot be parsed.
			_bookmarkIcon.SetColorFilter(Color.ParseColor(ViewModel.BookmarkIconColor));
			SetVideoIconResource(_videoIcon, itemAttributes);
			_showTimestamp = mobileAttr.Timestamp;
			_timeStamp.Visibility = _showTimestamp ? ViewStates.Visible : ViewStates.Invisible;

			// The badge is created here, and it is attached only when the layout has a social
			// container. The gravity pins it to the row's top-right corner.
			_premiumIcon = new PremiumIconItem(view.Context, true, true);
			var lp = new FrameLayout.LayoutParams(Android.Views.ViewGroup.LayoutParams.WrapContent, Android.Views.ViewGroup.LayoutParams.WrapContent, GravityFlags.Right | GravityFlags.Top);

			if(_social != null)
			{
				_rowContainer.AddView(_premiumIcon, lp);

				if (mobileAttr.Timestamp)
					_timeStamp.Visibility = ViewStates.Visible;

				if (mobileAttr.Annotation)
				{
					_social.Visibility = ViewStates.Visible;
				}
			}
		}

		public override void DoBind (ActiveArticle activeArticle)
		{
			// The bookmark icon starts hidden on every bind and is shown again below only for
			// bookmarked articles.
			if (_bookmarkIcon != null)
				_bookmarkIcon.Visibility = ViewStates.Gone;

			// Unsubscribing from the previous article keeps a recycled holder from reacting to
			// events of an article it no longer shows.
			if (_activeArticle != null)
			{
				_activeArticle.PropertyChanged -= OnPropertyChanged;
				if (_activeArticle.TheItem != null)
					_activeArticle.TheItem.PropertyChanged -= OnArticlePropertyChanged;
			}
			_activeArticle = activeArticle;

			// The image is set only when the item has at least one image; otherwise the control
			// keeps whatever it showed before.
			if (_image != null && _activeArticle != null && _activeArticle.TheItem != null && _activeArticle.TheItem.Images.Count > 0)
				_image.ImageArticle = _activeArticle.TheItem;

			if(_social != null)
				BuildAnnotations(activeArticle, _annotationsContainer);

			// From here on, activeArticle must not be null.
			if (_activeArticle.IsBookmarkedArticle)
			{
				_bookmarkIcon.Visibility = ViewStates.Visible;
				_premiumIcon.Visibility = ViewStates.Gone;
			}
			else
				SetPremiumItemViewState(_activeArticle, _premiumIcon);

			// Removing the handler before adding it keeps a repeated bind of the same article from
			// attaching it twice.
			_activeArticle.PropertyChanged -= OnPropertyChanged;
			_activeArticle.PropertyChanged += OnPropertyChanged;

			// Without an item there is no item-level subscription and no change to the grey-out
			// levels.
			if (_activeArticle.TheItem == null)
				return;
			
			_activeArticle.TheItem.PropertyChanged -= OnArticlePropertyChanged;
			_activeArticle.TheItem.PropertyChanged += OnArticlePropertyChanged;
			// Viewed items get the grey-out saturation and opacity, and all other items get the
			// normal levels. This also resets a recycled row that was greyed out before.
			DroidViewUtilities.SetImageSaturation(_image, _activeArticle.TheItem.IsViewed ? DroidAttributes.SINGLE_UNIT_IMAGE_GREY_OUT_SATURATION_LEVEL : DroidAttributes.SINGLE_UNIT_IMAGE_NORMAL_SATURATION_LEVEL);
			DroidViewUtilities.GreyOutViews(_title, _timeStamp,
				_activeArticle.TheItem.IsViewed ? DroidAttributes.SINGLE_UNIT_GREY_OUT_OPACITY_LEVEL : DroidAttributes.SINGLE_UNIT_NORMAL_OPACITY_LEVEL);
		}

		public override void DoBind (ActiveArticle activeArticle, bool showBorder)
		{
			DoBind(activeArticle);
			gh.Visibility = showBorder? ViewStates.Visible: ViewStates.Gone;
		}
			

		void OnArticlePropertyChanged(object sender, PropertyChangedEventArgs property)
		{
			// This handler only applies the grey-out levels. Normal levels come back through the
			// next DoBind.
			if (property.PropertyName == "IsViewed")
			{
				DroidViewUtilities.SetImageSaturation(_image, DroidAttributes.SINGLE_UNIT_IMAGE_GREY_OUT_SATURATION_LEVEL);
				DroidViewUtilities.GreyOutViews(_title, _timeStamp, DroidAttributes.SINGLE_UNIT_GREY_OUT_OPACITY_LEVEL);
			}
		}

		void OnPropertyChanged(object sender, PropertyChangedEventArgs property)
		{
			if (property.PropertyName == "Subscribed")
			{
				// Unlock is passed true when the article is not subscribed.
				_premiumIcon.Unlock(!_activeArticle.Subscribed);
			}

			else if (property.PropertyName == "IsBookmarkedArticle")
			{
				// A bookmarked article hides the premium badge. An unbookmarked but subscribed
				// article shows the badge again and recomputes its state. Any other case leaves
				// both icons as they are.
				if (_activeArticle.IsBookmarkedArticle && _bookmarkIcon != null)
				{
					_bookmarkIcon.Visibility = _activeArticle.IsBookmarkedArticle ? ViewStates.Visible : ViewStates.Gone;
					_premiumIcon.Visibility = ViewStates.Gone;
				}
				else if(_activeArticle.Subscribed)
				{
					_premiumIcon.Visibility = ViewStates.Visible;
					SetPremiumItemViewState(_activeArticle, _premiumIcon);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			// The event subscriptions make the article hold a reference to this holder, so they
			// are removed when the holder is disposed.
			if (disposing )
			{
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
