/*
 * Fills a regular list row that has a small image beside the title. Initialize sizes the image
 * frame and image to the small-image dimensions, pads the row and draws a bottom separator. It
 * also fixes the title's line count so the text block matches the image height. DoBind then shows
 * or hides the image and video icon for one ActiveArticle, binds the premium badge and listens for
 * Subscribed changes. The previous article's handler is removed on each rebind and on Dispose.
 */
using System;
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
using Java.Util;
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
using Android.App;
using Button = Android.Widget.Button;

namespace LorleTo.Adapters
{
	class NormalItemViewHolder : PhoneSingleUnitViewHolder
	{
		private TextView _title;
		private LinearLayout _rowContainer;
		private LinearLayout _seperator;
		private Android.Graphics.Drawables.InsetDrawable _borderDrawable;
		private TextView _timeStamp;
		private bool _isTimeStamp;
		private ImageView _videoIcon;
		private FrameLayout _imageFrame;
		private PremiumIconItem _premiumIcon;
		private ActiveArticle _activeArticle;
		private FrameLayout _container;

		public NormalItemViewHolder()
		{
		}

		public override void Initialize(View view, ListItemAttributes itemAttributes, MainCanvasViewModel viewModel)
		{
			var attributes = viewModel.ApplicationAttributes.MobileLayout.ColumnAttributes;

			ViewModel = viewModel;
			ItemAttributes = itemAttributes;

			_title = view.FindViewById<TextView>(Resource.Id.MainCanvasNormalItemTitle);
			_timeStamp = view.FindViewById<TextView>(Resource.Id.MainCanvasNormalItemTitle);
			_image = view.FindViewById<UrlImageFrameControl>(Resource.Id.MainCanvasNormalItemImage);
			_rowContainer = view.FindViewById<LinearLayout>(Resource.Id.MainCanvasItemRowContainer);
			_seperator = view.FindViewById<LinearLayout>(Resource.Id.MainCanvasItemSeperator);
			_videoIcon = view.FindViewById<ImageView>(Resource.Id.MainCanvasNormalItemVideoIcon);
			var metrics = view.Context.Resources.DisplayMetrics;
			var width = metrics.WidthPixels;
			
			// The small play icon is used when the small image is at most a third of the screen
			// width. On a 1080-pixel screen the limit is 356.4, so a 300-pixel image gets the
			// small icon and a 400-pixel image gets the large one.
			if (itemAttributes.ImageWidthSmall <= width * 0.33)
				_videoIcon.SetImageDrawable (view.Context.Resources.GetDrawable(Resource.Drawable.MainCanvasVideoPlayIconSmall));
			else
				_videoIcon.SetImageDrawable (view.Context.Resources.GetDrawable (Resource.Drawable.MainCanvasVideoPlayIconLarge));

			_imageFrame = view.FindViewById<FrameLayout>(Resource.Id.MainCanvasNormalItemImageFrame);
			// The separator border is inset by the small side padding on left and right, so it
			// lines up with the padded row content.
			_borderDrawable = new InsetDrawable(Application.Context.Resources.GetDrawable(Resource.Drawable.bottom_border_dim), itemAttributes.ItemPaddingSidesSmall, 0, itemAttributes.ItemPaddingSidesSmall, 0);
			_isTimeStamp = attributes.Timestamp;

			_rowContainer.SetPadding(itemAttributes.ItemPaddingSidesSmall, itemAttributes.ItemPaddingBottomSmall, itemAttributes.ItemPaddingSidesSmall, itemAttributes.ItemPaddingBottomSmall);
			_seperator.SetBackgroundDrawable(_borderDrawable);
			_imageFrame.LayoutParameters.Height = itemAttributes.ImageHeightSmall;
			_imageFrame.LayoutParameters.Width = itemAttributes.ImageWidthSmall;
			_image.LayoutParameters.Height = itemAttributes.ImageHeightSmall;
			_image.LayoutParameters.Width = itemAttributes.ImageWidthSmall;

			// The title is measured at the row width minus the image width, with unlimited height.
			var widthMeasureSpec = View.MeasureSpec.MakeMeasureSpec(itemAttributes.Width - itemAttributes.ImageWidthSmall, Android.Views.MeasureSpecMode.Exactly);
			var heightMeasureSpec = View.MeasureSpec.MakeMeasureSpec(0, Android.Views.MeasureSpecMode.Unspecified);

			_title.Measure(widthMeasureSpec, heightMeasureSpec);
			var fontMetrics = _title.Paint.GetFontMetricsInt();
			// Line height is the span from the font's top to its bottom metric. maxLines is how
			// many whole lines fit in the image height: a 240-pixel image with 52-pixel lines
			// gives 240 / 52 = 4 by integer division.
			var lineHeight = Math.Abs(fontMetrics.Top - fontMetrics.Bottom);
			var maxLines = itemAttributes.ImageHeightSmall / lineHeight;
			
			// When timestamps are shown, one timestamp line is subtracted first. With a 40-pixel
			// timestamp line the example gives (240 - 40) / 52 = 3.
			if (_isTimeStamp)
			{
				_timeStamp.Measure(widthMeasureSpec, heightMeasureSpec);
				fontMetrics = _timeStamp.Paint.GetFontMetricsInt();
				maxLines = (itemAttributes.ImageHeightSmall - Math.Abs(fontMetrics.Top - fontMetrics.Bottom)) / lineHeight;
			}
			
			// Equal minimum and maximum line counts keep every title block the same height,
			// whatever the text length.
			_title.SetMaxLines(maxLines);
			_title.SetMinLines(maxLines);

			if (_image != null)
				_image.SetUseCach(true);
		}

		public override void DoBind(ActiveArticle activeArticle)
		{
			// Removes the handler from the previous article so a reused holder reacts only to the
			// article it now shows.
			if (_activeArticle != null)
			{
				_activeArticle.PropertyChanged -= OnPropertyChanged;
			}
			_activeArticle = activeArticle;

			if (string.IsNullOrEmpty(activeArticle.TheItem.ImageUrl))
			{
				_image.Visibility = ViewStates.Gone;
				_videoIcon.Visibility = ViewStates.Gone;
			}
			else
			{
				_image.Visibility = ViewStates.Visible;
				
				BindImage(_activeArticle);

				if (activeArticle.TheItem.HasVideo)
				{
					_videoIcon.Visibility = ViewStates.Visible;
				}
				else
				{
					_videoIcon.Visibility = ViewStates.Gone;
				}
			}

			// The badge is passed by ref, so BindPremiumIcon can assign a new instance to
			// _premiumIcon.
			PremiumIconItem.BindPremiumIcon(_container, activeArticle, ref _premiumIcon, true);

			_activeArticle.PropertyChanged += OnPropertyChanged;
		}

		public override void DoBind(ActiveArticle activeArticle, bool showBorder)
		{
			
		}
		
		/// <summary>
		/// Handles only Subscribed; Unlock receives the negation of the current value.
		/// </summary>
		void OnPropertyChanged(object sender, PropertyChangedEventArgs property)
		{
			if(property.PropertyName == "Subscribed")
			{
				_premiumIcon.Unlock(!_activeArticle.Subscribed);
			}
		}

		/// <summary>
		/// Detaches the handler so the bound article no longer references this holder.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			if (disposing)
			{
				if (_activeArticle != null)
				{
					_activeArticle.PropertyChanged -= OnPropertyChanged;
				}
			}
		}

	}
}
