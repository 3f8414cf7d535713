/*
 * Builds a tile for one article as a FrameLayout. When the article has an image URL, the tile
 * shows that image under a gradient overlay; otherwise it uses a plain secondary background
 * colour. A bottom-anchored block holds the title, an optional separator line and a row of
 * category and timestamp labels. Build has to run after LayoutParameters is assigned, because it
 * reads the pixel width from it. Build creates the views, arranges them, subscribes to the
 * article's change events and then adds a bookmark icon. The change handlers grey the tile out
 * when it is viewed and show or hide the bookmark icon. Dispose removes those subscriptions and
 * releases the image.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;

using Android.Graphics.Drawables;

using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;

using Synolor.Core.Helpers;
using Synolor.Core.Templates;

using Evtevel.Core.ViewModels;

using Synolor.Droid;
using Evtevel.Plugin.FontsManager;
using LorleTo.Utilities;

namespace LorleTo.Controls.MainCanvas.PackageQ
{
	public class LargePackageQCell : FrameLayout, ICellBuilder
	{
		/// <summary>
		/// Only this constructor stores the article, section and view model that Build and the
		/// handlers read. The other constructors leave these fields null.
		/// </summary>
		public LargePackageQCell(Context context, ArticleSection articleSection, MainCanvasViewModel viewModel) : base(context)
		{
			_activeArticle = articleSection.Item as ActiveArticle;
			_articleSection = articleSection;
			_viewModel = viewModel;
		}

		public LargePackageQCell(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public LargePackageQCell(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
		}

		protected LargePackageQCell(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{
		}

		protected MainCanvasViewModel _viewModel;
		ActiveArticle _activeArticle;
		ArticleSection _articleSection;

		RelativeLayout _contentContainer;
		EllipsizingTextViewSharp _title;
		LinearLayout _annotations;
		View _separator;
		UrlImageFrameControl _image;

		int _contentPadding;
		int _netWidth;

		IFontManager<Typeface> _fontManager;
		/// <summary>
		/// Resolves the font manager once from the MvvmCross IoC container and caches it for later
		/// reads.
		/// </summary>
		protected IFontManager<Typeface> FontManager
		{
			get
			{
				if (_fontManager == null)
					_fontManager = Mvx.Resolve<IFontManager<Typeface>>();

				return _fontManager;
			}
		}

		#region ICellBuilder Members
		public void Build()
		{
			InitViewParams();

			// Whether there is an image URL picks between image mode and background-colour mode.
			// GetTimestampCategory repeats the same test to pick the label colours.
			if (!string.IsNullOrEmpty(_activeArticle.TheItem.ImageUrl))
			{
				BuildImage();

				// An article that has already been viewed starts with its image desaturated.
				_image.SetImageSaturation(_activeArticle.TheItem.IsViewed
					? DroidAttributes.SINGLE_UNIT_IMAGE_GREY_OUT_SATURATION_LEVEL
					: DroidAttributes.SINGLE_UNIT_IMAGE_NORMAL_SATURATION_LEVEL);
			}
			else
			{
				SetBackgroundColor (Color.ParseColor (_viewModel.ApplicationAttributes.General.GeneralAttrs.SecondaryBGColor));
			}

			BuildContent();

			AlignViews();

			// Fades the title and annotations, using the grey-out opacity when the article was
			// already viewed.
			DroidViewUtilities.GreyOutViews(_title, _annotations,
				_activeArticle.TheItem.IsViewed
					? DroidAttributes.SINGLE_UNIT_GREY_OUT_OPACITY_LEVEL
					: DroidAttributes.SINGLE_UNIT_NORMAL_OPACITY_LEVEL, null, null);

			// Subscriptions are made after the views exist, because both handlers write to the
			// title and image fields.
			_activeArticle.PropertyChanged += OnActiveArticlePropertyChanged;
			_activeArticle.TheItem.PropertyChanged += OnArticleItemPropertyChanged;

			AddBookmarkIcon ();
		}

		private void OnArticleItemPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch (e.PropertyName)
			{
				// Any IsViewed change applies the grey-out levels without reading the new value,
				// so this handler never restores normal saturation or opacity.
				case "IsViewed":
					// _image is null in background-colour mode, where BuildImage never ran.
					if (_image != null)
						_image.SetImageSaturation(DroidAttributes.SINGLE_UNIT_IMAGE_GREY_OUT_SATURATION_LEVEL);
					DroidViewUtilities.GreyOutViews(new List<View> { _title, _annotations },
						DroidAttributes.SINGLE_UNIT_GREY_OUT_OPACITY_LEVEL);
					break;
			}
		}

		protected override void Dispose (bool disposing)
		{
			if (disposing)
			{
				// Removing the handlers stops the article's events from keeping this view
				// reachable after disposal.
				_activeArticle.PropertyChanged -= OnActiveArticlePropertyChanged;
				_activeArticle.TheItem.PropertyChanged -= OnArticleItemPropertyChanged;

				if (_image != null)
				{
					// The drawable is cleared before the image control itself is disposed.
					_image.SetImageDrawable(null);
					_image.DisposeIfDisposable();
				}
			}

			base.Dispose (disposing);
		}
		#endregion

		#region Intialize
		private void InitViewParams()
		{
			_contentPadding = Resources.GetDimensionPixelSize(Resource.Dimension.package_q_cell_content_padding);
			// Width available to the content. For example, a width of 720 with a padding of 16
			// gives 720 - 32 = 688. AlignViews and GetTimestampCategory both use this value.
			_netWidth = LayoutParameters.Width - 2 * _contentPadding;
		}
		#endregion

		#region Build
		private void OnActiveArticlePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch (e.PropertyName)
			{
			case "IsBookmarkedArticle":
				IsBookmarkedArticlePropertyChanged ();
				break;
			}
		}

		private void BuildContent()
		{
			BuildTitle();
			BuildAnnotations();
		}

		private void AlignViews()
		{
			// Bottom gravity pins the text block to the lower edge of the frame, over the end of
			// the gradient overlay.
			_contentContainer = new RelativeLayout(Context) { LayoutParameters = new FrameLayout.LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent, GravityFlags.Bottom) };
			int marginBounden = Resources.GetDimensionPixelSize(Resource.Dimension.package_q_cell_annotations_margin_bottom);
			int homeScreenSidePadding = Resources.GetDimensionPixelSize(Resource.Dimension.home_screen_side_padding);
			_contentContainer.SetPadding(homeScreenSidePadding, 0, homeScreenSidePadding, marginBounden);

			RelativeLayout.LayoutParams annotationsLayoutParams =
				new RelativeLayout.LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent);
			// The annotations sit at the bottom of the container. The separator and title stack
			// above them through Above rules, which find their anchors by the Ids set in
			// BuildAnnotations and GetTimestampCategory.
			annotationsLayoutParams.AddRule(LayoutRules.AlignParentBottom);
				_annotations.SetGravity (GravityFlags.CenterHorizontal);
			_contentContainer.AddView(_annotations, annotationsLayoutParams);

			// The separator is added only when a category or timestamp can appear in the
			// annotations row.
			if (_articleSection.Attributes.Timestamp || _articleSection.Attributes.Category)
			{
				RelativeLayout.LayoutParams separatorLayoutParams =
					new RelativeLayout.LayoutParams(LayoutParams.WrapContent, Resources.GetDimensionPixelSize(Resource.Dimension.package_q_cell_separator_height));
				// Equal side margins centre the separator. For example, a _netWidth of 1000 gives
				// margins of 300 on each side.
				separatorLayoutParams.SetMargins(_netWidth / 2 - 200, marginBounden, _netWidth / 2 - 200, marginBounden);
				separatorLayoutParams.AddRule(LayoutRules.Above, _annotations.Id);
				_contentContainer.AddView(_separator, separatorLayoutParams);
			}

			RelativeLayout.LayoutParams titleLayoutParams =
				new RelativeLayout.LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent);
			//if have timestamp or category, title show above the separator line
			//otherwise, title show above the annotations
			if (_articleSection.Attributes.Timestamp || _articleSection.Attributes.Category) {
				// Must use the same condition as above, so the title never anchors to a separator
				// that was not added.
				titleLayoutParams.AddRule (LayoutRules.Above, _separator.Id);
			} else {
				titleLayoutParams.AddRule (LayoutRules.Above, _annotations.Id);
			}
			_contentContainer.AddView(_title, titleLayoutParams);

			this.AddView(_contentContainer);
		}

		private void BuildAnnotations()
		{
			// This Id is the anchor for the title's Above rule when the separator is shown.
			_separator = new View(Context) { Id = Resource.Id.tvw_separator };
			_separator.SetBackgroundColor(Color.White);

			_annotations = new LinearLayout(Context);

			// Fills _annotations with the category and timestamp labels that the section
			// attributes enable.
			GetTimestampCategory();
		}

		private void BuildTitle()
		{
			FontAttributes titleFontAttrs = new FontAttributes(_articleSection.Attributes.TitleFontAttributes);

			_title = new EllipsizingTextViewSharp(Context) { Id = Resource.Id.tvw_title };
			// The title is limited to three lines.
			_title.SetMaxLines(3);
			_title.SetTextColor(Color.ParseColor(titleFontAttrs.Color));
			_title.SetTextSize(ComplexUnitType.Sp, titleFontAttrs.Size);
			_title.Text = _activeArticle.TheItem.Title;
			_title.Gravity = GravityFlags.CenterHorizontal;

			// If no font manager resolves, the title keeps the default typeface.
			if (FontManager == null)
				return;

			var typeface = DroidUtils.GetTypeface(titleFontAttrs.Family, titleFontAttrs.Style);
			_title.SetTypeface(typeface, typeface.Style);
		}

		private void BuildImage()
		{
			_image = new UrlImageFrameControl(Context)
			{
				LayoutParameters = new FrameLayout.LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent)
			};
			_image.SetScaleType(ImageView.ScaleType.CenterCrop);
			// ImageArticle is set only when the article carries image entries. ImageUrl is set in
			// every case.
			if (_activeArticle.TheItem.Images.Count > 0)
			{
				_image.ImageArticle = _activeArticle.TheItem;
			}
			_image.ImageUrl = _activeArticle.TheItem.ImageUrl;
			this.AddView(_image);
			// A second full-size control carries the gradient overlay. It is added after the
			// image, so it draws on top of it. The content container and bookmark icon are added
			// later and draw above both.
			UrlImageFrameControl _imgDarken = new UrlImageFrameControl(Context)
			{
				LayoutParameters = new FrameLayout.LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent)
			};
			DroidViewUtilities.SetOverlayStyle("Gradient", _imgDarken,
				new[] { Color.Transparent.ToArgb(),
					Resources.GetColor(Resource.Color.ActivityBackground).ToArgb(),
					Color.Black.ToArgb() }, 0.7f);
			this.AddView(_imgDarken);
		}

		ImageView _BookmarkIcon;
		/// <summary>
		/// Virtual, so subclasses can build a different icon. The icon is placed in the top-right
		/// corner, and its starting visibility follows the current bookmark state.
		/// </summary>
		protected virtual ImageView AddBookmarkIcon()
		{
			_BookmarkIcon = new ImageView (Context);

			DroidViewUtilities.SetBookmarkIcon (Context, _BookmarkIcon, _viewModel);
			_BookmarkIcon.Visibility = _activeArticle.IsBookmarkedArticle ? ViewStates.Visible : ViewStates.Gone;
			var layoutParams1 = new FrameLayout.LayoutParams (
				ViewGroup.LayoutParams.WrapContent,
				ViewGroup.LayoutParams.WrapContent, GravityFlags.Top | GravityFlags.Right
			);
			this.AddView (_BookmarkIcon, layoutParams1);


			return _BookmarkIcon;
		}

		/// <summary>
		/// Keeps the icon's visibility and the title's right padding in step with the bookmark
		/// flag. Java exceptions are logged with their stack trace and are not rethrown.
		/// </summary>
		protected void IsBookmarkedArticlePropertyChanged()
		{
			try {

				if (_activeArticle.IsBookmarkedArticle) {
					_BookmarkIcon.Visibility = ViewStates.Visible;
				} else {
					_BookmarkIcon.Visibility = ViewStates.Gone;
				}

				if(_activeArticle.IsBookmarkedArticle)
				{
					// While the article is bookmarked, this padding keeps the title's right edge
					// clear of the space reserved beside the icon.
					var marginRight = (int)Resources.GetDimensionPixelSize(Resource.Dimension.package_q_bookmark_title_padding_right);
					_title.SetPadding (0, 0, marginRight, 0);
				}
				else
				{
					_title.SetPadding (0, 0, 0, 0);
				}

			} catch (Java.Lang.Exception ex) {
				Log.Error ("IsBookmarkedArticlePropertyChbanged", "IsBookmarkedArticlePropertyChbangede failed! " + ex.StackTrace);
			}
		}

		private void GetTimestampCategory()
		{
			FontAttributes runningFontAttrs = new FontAttributes(_articleSection.Attributes.RunningFontAttributes);
			FontAttributes timestampFontAttrs = new FontAttributes(_articleSection.Attributes.TimestampFontAttributes);
			FontAttributes categoryFontAttrs = new FontAttributes(_articleSection.Attributes.CategoryFontAttributes);

			Android.Graphics.Typeface typeface = DroidUtils.GetTypeface(runningFontAttrs.Family, categoryFontAttrs.Style);

			// The annotations row gets this Id so that the separator and title Above rules can
			// reference it.
			_annotations.Id = Resource.Id.tvw_timestamp;

			if (_articleSection.Attributes.Category)
			{
				EllipsizingTextViewSharp _category = new EllipsizingTextViewSharp(Context);
				_category.SetSingleLine(true);
				if (!string.IsNullOrEmpty(_activeArticle.TheItem.ImageUrl))
				{
					// Over an image, the category takes the channel's own colour. Without an
					// image, it takes the app's secondary category colour.
					_category.SetTextColor(Color.ParseColor(_activeArticle.Channel.Color));
				}
				else
				{
					_category.SetTextColor(Color.ParseColor(_viewModel.ApplicationAttributes.General.GeneralAttrs.SecondaryCategoryFGColor));
				}
				_category.SetTextSize(ComplexUnitType.Sp, timestampFontAttrs.Size);
				_category.Text = _activeArticle.Channel.Name;
				_category.SetTypeface(typeface, typeface.Style);
				_category.SetMinLines(1);
				_category.SetMaxLines(1);
				_category.Ellipsize = Android.Text.TextUtils.TruncateAt.End;

				// When a timestamp follows the category, the row is measured at exactly _netWidth
				// and the category is capped at half of that width. For example, 688 gives a
				// maximum width of 344, so a long channel name is ellipsised and leaves room for
				// the timestamp.
				if (_articleSection.Attributes.Timestamp)
				{
					//measure the views and set the category max width to 50% of the annotations
					int width = View.MeasureSpec.MakeMeasureSpec(_netWidth,MeasureSpecMode.Exactly);
					int height = View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
					_annotations.Measure(width, height);
					_category.SetMaxWidth((int)(_annotations.MeasuredWidth * 0.5));
				}

				var layoutParams =
					new LinearLayout.LayoutParams(
						LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent)
					{
						Gravity = GravityFlags.Bottom
					};

				_annotations.AddView(_category, layoutParams);
			}

			if (_articleSection.Attributes.Timestamp)
			{
				TextView _timestamp = new TextView(Context);
				typeface = DroidUtils.GetTypeface(runningFontAttrs.Family, timestampFontAttrs.Style);
				_timestamp.SetSingleLine(true);

				if (!string.IsNullOrEmpty(_activeArticle.TheItem.ImageUrl))
				{
					_timestamp.SetTextColor(Color.ParseColor(timestampFontAttrs.Color));
				}
				else
				{
					_timestamp.SetTextColor(Color.ParseColor(_viewModel.ApplicationAttributes.General.GeneralAttrs.SecondaryFGColor));
				}
				_timestamp.SetTextSize(ComplexUnitType.Sp, timestampFontAttrs.Size);
				_timestamp.SetTypeface(typeface, typeface.Style);
				// Two leading spaces separate the timestamp from a preceding category label. The
				// date is formatted with the "Simple" timestamp type.
				_timestamp.Text = (_articleSection.Attributes.Category ? "  " : string.Empty) + Evtevel.Core.Converters.TimeConverter.GetTimestampByType(_activeArticle.TheItem.DataPublished, "Simple");
			_timestamp.SetSingleLine ();

				var layoutParams =
					new LinearLayout.LayoutParams(
						LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent)
					{
						Gravity = GravityFlags.Bottom
					};

			_annotations.AddView(_timestamp, layoutParams);
			}
		}
		#endregion
	}
}
