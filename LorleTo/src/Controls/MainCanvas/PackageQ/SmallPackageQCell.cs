/*
 * Builds one small article cell for the main canvas as a RelativeLayout. With an image, it shows
 * the image on top, a two-line title and a row holding the category and timestamp. Without an
 * image, it shows the title, then article text trimmed to the leftover height, then that same row.
 * Build drives everything: it reads sizes from the layout params and resources, builds the title
 * and row, adds either the image or the text, and then adds the bookmark icon. It also subscribes
 * to property changes on the article, its item and the view model so views can be greyed out, the
 * text refreshed and the bookmark icon toggled; Dispose removes those subscriptions. Only the
 * three-argument constructor sets the section, article and view model that Build relies on, and
 * LayoutParameters must be assigned before Build runs.
 */
using System;

using Cirrious.MvvmCross.ViewModels;
using LorleTo.Utilities;
using Evtevel.Core.Models;
using Evtevel.Core.ViewModels;
using Evtevel.Plugin.FontsManager;
using Synolor.Core.Templates;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;
using Cirrious.MvvmCross.Binding.Droid.Target;
using System.Collections.Generic;
using Android.Util;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.CrossCore.Core;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Synolor.Droid;
using Android.Animation;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Text.Method;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Evtevel.Core.Converters;
using Synolor.Core.Helpers;
using Cirrious.CrossCore.Platform;

namespace LorleTo.Controls.MainCanvas.PackageQ
{
    public class SmallPackageQCell : global::Android.Widget.RelativeLayout, ICellBuilder
    {
        #region Fields

        /// <summary>
        /// The article this cell shows; Build, the event handlers and Dispose all read it through
        /// this field.
        /// </summary>
        protected ActiveArticle _activeArticle;
        
        protected UrlImageFrameControl _image;
        
        #region Layout fields
        protected global::Android.Widget.TextView category;
        
        /// <summary>
        /// Set in BuildArticleCell from whether the item has an image URL, and it chooses between
        /// the image layout and the text-only layout.
        /// </summary>
        protected bool _hasImage;
        
        protected EllipsizingTextViewSharp _title;

        protected global::Android.Widget.TextView timeStampWithSeperator;
        
        /// <summary>
        /// Cell width in pixels, taken from LayoutParameters.Width in InitViewParams. The image
        /// width, the 0.75 height ratio and the measure width of the category row are all derived
        /// from it.
        /// </summary>
        protected int _netWidth;

        protected int _textMargin;

        protected int _titleTopMargin ;

        /// <summary>
        /// Cell height in pixels from LayoutParameters.Height; the image or text height is whatever
        /// this leaves after the title, the row and the margins.
        /// </summary>
        protected int _netHeight ;

        protected int _socialTopMargin ;

        protected int _titleTextSizePx;

        protected LinearLayout _annotations;

        protected ImageView _BookmarkIcon;

        protected Evtevel.Core.ViewModels.MainCanvasViewModel _viewModel;

        protected Context _context;

        protected EllipsizingTextViewSharp _runningText;
        #endregion
        #endregion


        private IFontManager<global::Android.Graphics.Typeface> _fontManager;

        /// <summary>
        /// The same section object goes through three `as` casts, so only the property matching its
        /// runtime type is non-null. Build only builds content when ArticleSection is set.
        /// </summary>
        public SmallPackageQCell(Android.Content.Context context, Section section, MainCanvasViewModel viewModel) : base(context)
        {
            this.ArticleSection = section as ArticleSection;
            this.GallerySection = section as GallerySection;
            this.VideoGallerySection = section as VideoSection;

            this._activeArticle = ((Section)this.ArticleSection).Item as ActiveArticle;
            this._viewModel = viewModel;
            _context = context;
        }

        /// <summary>
        /// These inflation and JNI constructors leave the section, article and view model unset, so
        /// Build would find no article through them.
        /// </summary>
        public SmallPackageQCell(Android.Content.Context context, global::Android.Util.IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public SmallPackageQCell(Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
        }

        protected SmallPackageQCell(System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Resolves the font manager from the MvvmCross IoC container on first access and reuses it
        /// afterwards.
        /// </summary>
        protected IFontManager<Typeface> FontManager
        {
            get
            {
                if (_fontManager == null)
                {
                    _fontManager = Mvx.Resolve<IFontManager<Typeface>>();
                }
                return _fontManager;
            }
        }
        
        /// <summary>
        /// The order matters here: the size fields must be read before BuildArticleCell measures
        /// against them. The bookmark icon is added after the content, so as a later RelativeLayout
        /// child it is drawn on top of the image or title.
        /// </summary>
        public virtual void Build()
        {
            InitViewParams();
            InitLocalParams();
            if (ArticleSection != null) this.BuildArticleCell();

            // Removing the handler before adding it means repeated Build calls, or the
            // subscription made in BuildRunningText, leave only one subscription on the article.
            this._activeArticle.PropertyChanged -= OnActiveArticlePropertyChanged;
            this._activeArticle.PropertyChanged += OnActiveArticlePropertyChanged;
            this._activeArticle.TheItem.PropertyChanged += OnArticleItemPropertyChanged;
            AddBookmarkIcon ();

            this._viewModel.PropertyChanged += ContextViewModelOnPropertyChanged;
            
        }

        protected virtual void InitLocalParams()
        {
            _titleTextSizePx = Resources.GetDimensionPixelSize (Resource.Dimension.title_text_size_small);
        }

        /// <summary>
        /// _netHeight and _netWidth come from LayoutParameters, so the parent must assign them
        /// before Build runs, or the sizes are not available.
        /// </summary>
        protected virtual void InitViewParams()
        {
            _textMargin = Resources.GetDimensionPixelSize(Resource.Dimension.title_text_margin);
            _titleTopMargin = Resources.GetDimensionPixelSize (Resource.Dimension.title_text_top_margin_package);
            _socialTopMargin = Resources.GetDimensionPixelSize (Resource.Dimension.social_icon_package);
            _netHeight = this.LayoutParameters.Height;
            _netWidth = this.LayoutParameters.Width;
        }

        /// <summary>
        /// The title and annotation row are built first because the image and text-only layouts
        /// both measure them to work out how much height remains. A viewed item gets the grey-out
        /// saturation on its image and the grey-out opacity on its title and row.
        /// </summary>
        protected virtual void BuildArticleCell()
        {
            _hasImage = !string.IsNullOrEmpty(this._activeArticle.TheItem.ImageUrl);
            this.BuildTitle();
            this.BuildAnnotations();
            if (this._hasImage)
            {
                BuildImageArticleCell();
                AlignView();
                DroidViewUtilities.SetImageSaturation(_image, this._activeArticle.TheItem.IsViewed
                        ? DroidAttributes.SINGLE_UNIT_IMAGE_GREY_OUT_SATURATION_LEVEL
                        : DroidAttributes.SINGLE_UNIT_IMAGE_NORMAL_SATURATION_LEVEL);
            }
            else
            {
				BuildRunningText ();
				AlignNoImageView ();
            }
            DroidViewUtilities.GreyOutViews(_title, _annotations, this._activeArticle.TheItem.IsViewed
                    ? DroidAttributes.SINGLE_UNIT_GREY_OUT_OPACITY_LEVEL
                    : DroidAttributes.SINGLE_UNIT_NORMAL_OPACITY_LEVEL, null, null);
        }

        /// <summary>
        /// Measure(0, 0) passes UNSPECIFIED specs, so MeasuredHeight is the view's unconstrained
        /// height. For example, with width 400, height 500, title 100, top margin 10, row 40 and
        /// margin 16, the space is 500-100-10-40-32 = 318. Since 0.75×400 = 300 ≤ 318, the image
        /// gets 300. With height 400 instead, the space is 218 and the image shrinks to 218.
        /// </summary>
        protected virtual void AlignView()
        {

            _title.Measure (0, 0);
            _annotations.Measure (0, 0);
            int requiredSpace= _netHeight - _title.MeasuredHeight - _titleTopMargin - _annotations.MeasuredHeight - (2* this._textMargin);
            int imageHeight =(int)(0.75* this._netWidth)<= requiredSpace ? (int)(0.75* this._netWidth): requiredSpace;

			var imageLayout = new RelativeLayout.LayoutParams(_netWidth, imageHeight);
			imageLayout.AddRule(LayoutRules.AlignParentTop);
			RelativeLayout.LayoutParams aParamsTitle =
											new RelativeLayout.LayoutParams (LayoutParams.MatchParent,LayoutParams.WrapContent);
			aParamsTitle.SetMargins (_textMargin/2,_textMargin,_textMargin/2,_textMargin);
			// Placing the title below the image relies on _image.Id being set in
			// BuildImageArticleCell.
			aParamsTitle.AddRule (LayoutRules.Below,_image.Id);

			// These are LinearLayout params, but the row is added to this RelativeLayout. Its
			// margins and gravity go in through AddView.
			LinearLayout.LayoutParams linearParams = new LinearLayout.LayoutParams (LayoutParams.MatchParent, LayoutParams.MatchParent);
			linearParams.Gravity = GravityFlags.Bottom | GravityFlags.Left;
			linearParams.SetMargins (_textMargin/2,_textMargin,_textMargin/2,_textMargin);	

			AddView(_image, imageLayout);
			AddView(_title, aParamsTitle);
			AddView(_annotations, linearParams);
        }

        /// <summary>
        /// Uses the same remaining-height formula as AlignView, but the height it computes sizes
        /// the running text. The line count is worked out again with integer division, so partial
        /// lines are dropped: for example, 300 px at a line height of 24 gives 12 lines.
        /// </summary>
        protected virtual void AlignNoImageView()
        {

            
                _title.Measure(0, 0);
                _annotations.Measure(0, 0);
			int requiredSpace= _netHeight - _title.MeasuredHeight - _titleTopMargin - _annotations.MeasuredHeight - (2* this._textMargin);
			int imageHeight =(int)(0.75* this._netWidth)<= requiredSpace ? (int)(0.75* this._netWidth): requiredSpace;

				RelativeLayout.LayoutParams aParamsTitle = new RelativeLayout.LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent);
				aParamsTitle.AddRule(LayoutRules.AlignParentTop);
				aParamsTitle.SetMargins(_textMargin / 2, 0, _textMargin / 2, _textMargin);
				AddView(_title, aParamsTitle);

				var imageLayout = new RelativeLayout.LayoutParams(_netWidth, imageHeight);
				int maxLines = imageHeight / _runningText.LineHeight;
				_runningText.SetMaxLines(maxLines);

				// The running text is anchored below the title by the title's Id, which BuildTitle
				// sets to PackageTitle.
				imageLayout.AddRule(LayoutRules.Below, _title.Id);
				imageLayout.SetMargins(_textMargin / 2, 0, _textMargin / 2, 0);
				AddView(_runningText, imageLayout);

                LinearLayout.LayoutParams linearParams = new LinearLayout.LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent);
				linearParams.Gravity = GravityFlags.Bottom | GravityFlags.Left;
				linearParams.SetMargins(_textMargin / 2, _textMargin, _textMargin / 2, _textMargin);
				AddView(_annotations, linearParams);
           
        }

        /// <summary>
        /// The row is horizontal, so the category and the timestamp sit side by side.
        /// GetTimestampCategory fills it in and gives it its Id.
        /// </summary>
        protected virtual void BuildAnnotations()
        {
            int marginRight = Resources.GetDimensionPixelSize(Resource.Dimension.News_title_margin_right);
            _annotations = new LinearLayout(this.Context);
            _annotations.Orientation = Orientation.Horizontal;
            this.GetTimestampCategory();
        }

        /// <summary>
        /// Font family, style, size and colour come from the section's small-title attributes.
        /// Fixing the title at two lines keeps its measured height steady for the height
        /// calculations.
        /// </summary>
        protected virtual void BuildTitle()
        {
            FontAttributes fa = new FontAttributes(ArticleSection.Attributes.TitleSmallFontAttributes);
            var lFontType = DroidUtils.GetTypeface(fa.Family, fa.Style);
            _title = new EllipsizingTextViewSharp(this.Context) {Id = Resource.Id.PackageTitle};
            _title.SetTextSize(ComplexUnitType.Dip, (float) fa.Size);
            _title.SetMaxLines(2);
            _title.SetLines(2);
            _title.Text = this._activeArticle.TheItem.Title;
            _title.SetTextColor(global::Android.Graphics.Color.ParseColor(fa.Color));
            _title.SetTypeface(lFontType, lFontType.Style);
        }

		/// <summary>
		/// The starting height is 0.75 of the cell width, capped by
		/// GetHeightAccordingToRemainingSpace, which needs _title and _annotations to exist
		/// already. The line limit is set to 30 first and then replaced by the height divided by
		/// the line height.
		/// </summary>
		private void BuildRunningText()
		{
            FontAttributes runningFont = new FontAttributes (ArticleSection.Attributes.RunningFontAttributes);
 
			_runningText = new EllipsizingTextViewSharp (this.Context);

			var imageLayout = GetHeightAccordingToRemainingSpace ((int)(0.75* this._netWidth));
			_runningText.Id = Resource.Id.PackageRunningText;
			_runningText.SetTextSize (ComplexUnitType.Dip, (float)runningFont.Size);
			_runningText.SetTextColor (Color.ParseColor (runningFont.Color));
			var lFontType = DroidUtils.GetTypeface (runningFont.Family, runningFont.Style);
			_runningText.SetTypeface (lFontType, lFontType.Style);
			_runningText.SetMaxLines (30);
			int maxLines = imageLayout/ _runningText.LineHeight;
			_runningText.SetMaxLines (maxLines);
			_runningText.Text = this._activeArticle.ArticleText;
			_runningText.SetHeight (imageLayout);

            // Build removes this subscription before adding its own, so the handler stays
            // subscribed once and Dispose removes it.
            this._activeArticle.PropertyChanged += OnActiveArticlePropertyChanged;
		}
       
        
        /// <summary>
        /// The Id set here lets AlignView place the title below the image. The item is handed to
        /// the image control only when it has at least one image, while the URL is always assigned.
        /// </summary>
        protected virtual void BuildImageArticleCell()
        {
            this._image = new UrlImageFrameControl(this.Context);
            this._image.SetScaleType(ImageView.ScaleType.CenterCrop);
			this._image.Id = Resource.Id.MainCanvasCell;

            if (_activeArticle.TheItem.Images.Count > 0)
            {
                _image.ImageArticle = _activeArticle.TheItem;
            }

            this._image.ImageUrl = this._activeArticle.TheItem.ImageUrl;
        }

        protected GallerySection GallerySection { get; set; }
        protected VideoSection VideoGallerySection { get; set; }
        protected ArticleSection ArticleSection { get; set; }

        /// <summary>
        /// Sets the icon drawable through DroidViewUtilities from the view model, shows it only
        /// while the article is bookmarked, and pins it to the end edge of the cell.
        /// </summary>
        protected virtual ImageView AddBookmarkIcon()
        {

            _BookmarkIcon = new ImageView(this.Context);
            DroidViewUtilities.SetBookmarkIcon(this.Context, _BookmarkIcon,this._viewModel);
            this._BookmarkIcon.Visibility = this._activeArticle.IsBookmarkedArticle
                                                ? ViewStates.Visible
                                                : ViewStates.Gone;

            RelativeLayout.LayoutParams bParams = new RelativeLayout.LayoutParams(LayoutParams.WrapContent,LayoutParams.WrapContent);
            bParams.AddRule(LayoutRules.AlignParentEnd);
            AddView(_BookmarkIcon, bParams);


            _BookmarkIcon.Click += OnClickBookmarkIcon;
            return _BookmarkIcon;
        }

        /// <summary>
        /// Acts only when the bookmarks channel is chosen and in edit mode. It runs the shrink
        /// animation on the whole cell and then runs the command that removes the bookmark.
        /// </summary>
        protected virtual void OnClickBookmarkIcon(Object sender, EventArgs e)
        {
            if (this._viewModel.MenuViewModel.IsBookmarksChannelChosen && this._viewModel.IsBookmarksChannelEditMode)
            {
                var bookmarkedAnimation = AnimationUtils.LoadAnimation(this.Context, Resource.Animation.bookmark_shrink_animation);
                this.StartAnimation(bookmarkedAnimation);
                bookmarkedAnimation.FillAfter = true;

                this._activeArticle.RemoveBookmarkedArticleCommand.Execute();
            }
        }

        #region PropertyChanged Handlers
        /// <summary>
        /// Any IsViewed change applies the grey-out saturation and opacity levels; no other item
        /// property is handled.
        /// </summary>
        void OnArticleItemPropertyChanged(Object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "IsViewed":
                    // _image is null for cells without an image, so it is skipped then.
                    if (_image != null)
                        DroidViewUtilities.SetImageSaturation(_image,
                                                          DroidAttributes
                                                              .SINGLE_UNIT_IMAGE_GREY_OUT_SATURATION_LEVEL);
                    DroidViewUtilities.GreyOutViews(
                        new List<View> { _title, _annotations},
                        DroidAttributes.SINGLE_UNIT_GREY_OUT_OPACITY_LEVEL);
                    break;
                default:
                    break;
            }
        }

        void OnActiveArticlePropertyChanged(Object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
				case "ArticleText":
					// _runningText exists only in no-image cells.
					if (_runningText != null) _runningText.Text = this._activeArticle.ArticleText;
					break;
                case "IsBookmarkedArticle":
                    this.IsBookmarkedArticlePropertyChanged();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// When edit mode changes while the bookmarks channel is chosen, the icon drawable is set
        /// again so it matches the new mode.
        /// </summary>
        private void ContextViewModelOnPropertyChanged(Object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsBookmarksChannelEditMode")
            {
                if (this._viewModel.MenuViewModel.IsBookmarksChannelChosen)
                {
                    if(this._BookmarkIcon != null) DroidViewUtilities.SetBookmarkIcon(this._context,this._BookmarkIcon,this._viewModel);
                }
            }
        }
        #endregion


        /// <summary>
        /// Toggles the icon's visibility and reserves right padding on the title while the article
        /// is bookmarked. Any exception is logged with its stack trace and not rethrown.
        /// </summary>
        protected void IsBookmarkedArticlePropertyChanged()
        {
            try
            {
                if (this._activeArticle.IsBookmarkedArticle)
                {
                    this._BookmarkIcon.Visibility = ViewStates.Visible;
                }
                else
                {
                    this._BookmarkIcon.Visibility = ViewStates.Gone;
                }

                if (this._activeArticle.IsBookmarkedArticle)
                {                  
                    var paddingRight = Resources.GetDimensionPixelSize(Resource.Dimension.padding_for_bookmark);
                    this._title.SetPadding(0, 0, paddingRight, 0);     
                }
                else
                {
                    this._title.SetPadding(0, 0, 0, 0);
                }

            }
            catch (Exception e)
            {
                Log.Error("IsBookmarkedArticlePropertyChbanged", "IsBookmarkedArticlePropertyChbangede failed! " + e.StackTrace);
            }
        }

        /// <summary>
        /// Work runs only when disposing is true. It clears the image drawable and removes each
        /// handler that Build and AddBookmarkIcon attached.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this._image != null)
                {
                    this._image.SetImageDrawable(null);
                    this._image.DisposeIfDisposable();
                }
                
                this._activeArticle.PropertyChanged -= OnActiveArticlePropertyChanged;   
                this._activeArticle.TheItem.PropertyChanged -= OnArticleItemPropertyChanged;
			    if (this._viewModel != null) this._viewModel.PropertyChanged -= ContextViewModelOnPropertyChanged;
			    
			   if (this._BookmarkIcon != null) this._BookmarkIcon.Click -= OnClickBookmarkIcon;
            }

            
            base.Dispose(disposing);
        }
        
        #region Private Methods

      /// <summary>
      /// The category text uses the running font's family with the category font's style, and the
      /// timestamp font's size and colour. The timestamp text uses the running font's family with
      /// the timestamp font's style and colour. When both are shown, the category's width is capped
      /// at half the row width.
      /// </summary>
      private void GetTimestampCategory()
      {
          FontAttributes runningFont = new FontAttributes (ArticleSection.Attributes.RunningFontAttributes);
          FontAttributes timestampFont = new FontAttributes(ArticleSection.Attributes.TimestampFontAttributes);
          FontAttributes categoryFont = new FontAttributes(ArticleSection.Attributes.CategoryFontAttributes);

          var lFontType = DroidUtils.GetTypeface(runningFont.Family, categoryFont.Style);
          category = new EllipsizingTextViewSharp (this.Context);
          _annotations.Id = Resource.Id.SmallPackageAnnotations;
          if (ArticleSection.Attributes.Category)
          {
              category.SetSingleLine(true);
              category.SetTextColor(global::Android.Graphics.Color.ParseColor(_activeArticle.Channel.Color));
              category.SetTextSize(ComplexUnitType.Dip, (float)timestampFont.Size);          
              category.Text = this._activeArticle.Channel.Name;

              category.SetTypeface(lFontType, lFontType.Style);
              category.SetMinLines(1);
              category.SetMaxLines(1);
              category.Ellipsize = TextUtils.TruncateAt.End;

              if (ArticleSection.Attributes.Timestamp)
              {
                  // The row is measured at exactly _netWidth, so its measured width is the cell
                  // width; for a width of 400, the category gets a maximum width of 200 and is cut
                  // off with an ellipsis.
                  int widthSpec = MeasureSpec.MakeMeasureSpec (_netWidth, MeasureSpecMode.Exactly);
                  int heightSpec = MeasureSpec.MakeMeasureSpec (0, MeasureSpecMode.Unspecified);
                  _annotations.Measure (widthSpec, heightSpec);
                  category.SetMaxWidth ((int)(0.5*_annotations.MeasuredWidth)); 
              }

              LinearLayout.LayoutParams linearParams = new LinearLayout.LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
              linearParams.Gravity = GravityFlags.Bottom;
              _annotations.AddView(category, linearParams);
          }

          if (ArticleSection.Attributes.Timestamp)
          {
              timeStampWithSeperator = new TextView(Context);
              lFontType = DroidUtils.GetTypeface(runningFont.Family, timestampFont.Style);

              timeStampWithSeperator.SetSingleLine(true);
              timeStampWithSeperator.SetTextColor(global::Android.Graphics.Color.ParseColor(timestampFont.Color));

              timeStampWithSeperator.SetTextSize(ComplexUnitType.Dip, (float)timestampFont.Size);
              timeStampWithSeperator.SetTypeface(lFontType, lFontType.Style);

              // When a category precedes it, the timestamp starts with " | " as a separator;
              // otherwise it starts with no prefix.
              timeStampWithSeperator.Text = (ArticleSection.Attributes.Category ? " | " : string.Empty)
                  + TimeConverter.GetTimestampByType(this._activeArticle.TheItem.DataPublished, "Simple");

              timeStampWithSeperator.SetSingleLine();

              LinearLayout.LayoutParams linearParams = new LinearLayout.LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
              linearParams.Gravity = GravityFlags.Bottom;
              _annotations.AddView(timeStampWithSeperator, linearParams);
          }
      }

      /// <summary>
      /// Returns imageHeight capped at the cell height left after the row, the title (measured at
      /// _netWidth) and two margins. For example, 500 − (40 + 100 + 32) = 328, so a requested 300
      /// stays 300, while a requested 350 becomes 328.
      /// </summary>
      private int GetHeightAccordingToRemainingSpace(int imageHeight)
		{
			int spaceForRunningText = 0;

			int widthSpec = MeasureSpec.MakeMeasureSpec (_netWidth, MeasureSpecMode.Exactly);
			int heightSpec = MeasureSpec.MakeMeasureSpec (0, MeasureSpecMode.Unspecified);

			_annotations.Measure (widthSpec, heightSpec);
			spaceForRunningText = spaceForRunningText + _annotations.MeasuredHeight;

			DroidViewUtilities.MeasureTextView(_title, _netWidth);
			spaceForRunningText = spaceForRunningText + _title.MeasuredHeight ;
			
			spaceForRunningText = spaceForRunningText + 2 * _textMargin;

			int remainingSpace = _netHeight - spaceForRunningText;

			if (imageHeight > remainingSpace) 
			{
				return remainingSpace;
			}
			
			return imageHeight;
		}

        #endregion
    }
}
