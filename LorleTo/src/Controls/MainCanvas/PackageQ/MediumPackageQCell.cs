/*
 * Builds a medium-sized package cell in code. It has a colored frame holding a title, a block of
 * running text, and a bottom row of category and timestamp annotations; when the article has an
 * image URL, an image sits on the right. Build runs every step in a fixed order, because later
 * steps read widths, heights and views that earlier steps produce. Sizes come from dimension
 * resources and from the cell's own LayoutParameters, so these must be set before Build runs.
 * After building, the cell subscribes to article and item property changes to refresh text,
 * bookmark state and grey-out, and Dispose removes those subscriptions.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore.Core;
using Evtevel.Core.Converters;
using Evtevel.Core.Models;
using Evtevel.Core.ViewModels;
using LorleTo.Utilities;
using Synolor.Core.Templates;
using Synolor.Droid;
using Synolor.Core.Helpers;

namespace LorleTo.Controls.MainCanvas.PackageQ
{
    public class MediumPackageQCell : SmallPackageQCell
    {
        private int _netContainerHeight;
        private UrlImageFrameControl _image;
        /// <summary>
        /// Set once in Build: true when the item's ImageUrl is neither null nor empty. It decides
        /// between the image layout and the no-image layout.
        /// </summary>
        private bool _hasImage;
        /// <summary>
        /// Height left inside the cell's top and bottom padding. InitResourceValues computes it,
        /// and BuildRunningText uses it as the starting budget for running-text lines.
        /// </summary>
        private int _remainingHeight;
        private int _titlePaddingBottom;
        private int _titlePaddingTop;
        private int _contentPadding;
        /// <summary>
        /// Cell width minus the content padding on both sides. It is used to measure the annotation
        /// row and to fit the running-text lines.
        /// </summary>
        private int _netWidth;
        private int _cellPadding;
        /// <summary>
        /// Container with a background color that receives every child view. It is attached to the
        /// cell itself only in AlignView or AlignNoImageView.
        /// </summary>
        private RelativeLayout _paddingFrame;
        /// <summary>
        /// Vertical allowance for the annotation row; it is subtracted twice from the running-text
        /// height budget.
        /// </summary>
        private int _annotationsPaddingTopBottom;

        public MediumPackageQCell(Context context, ArticleSection articleSection, MainCanvasViewModel viewModel)
            : base(context, articleSection, viewModel)
        {
        }

        public MediumPackageQCell(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public MediumPackageQCell(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
        }

        protected MediumPackageQCell(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public override void Build()
        {
            // LayoutParameters must already carry a concrete Width. For a 1080 px width and 16 px
            // padding, _netWidth comes out as 1048.
            _contentPadding = Resources.GetDimensionPixelSize(Resource.Dimension.content_padding);
            _netWidth = LayoutParameters.Width - 2 * _contentPadding;

            // A null or empty URL selects the no-image layout.
            _hasImage = !string.IsNullOrEmpty(_activeArticle.TheItem.ImageUrl);

            BuildPaddingFrame();
            BuildTitle();
            // The annotations are built only after _netWidth is set, because GetTimestampCategory
            // measures the row against it.
            BuildAnnotations();

            // Must run before BuildRunningText, which reads the paddings and remaining height that
            // this sets.
            InitResourceValues();

            if (_hasImage)
            {
                // The image must exist before AlignView runs, because its rules place the title
                // and text relative to the image's Id.
                BuildImage();
                BuildRunningText();
                AlignView();
                // Viewed articles get the grey-out saturation; all others get the normal level.
                _image.SetImageSaturation(_activeArticle.TheItem.IsViewed ? DroidAttributes.SINGLE_UNIT_IMAGE_GREY_OUT_SATURATION_LEVEL : DroidAttributes.SINGLE_UNIT_IMAGE_NORMAL_SATURATION_LEVEL);
            }
            else
            {
                BuildRunningText();
                AlignNoImageView();
            }

            // Only the title and annotations are dimmed here; the running text is added to the
            // dimmed set when IsViewed changes later.
            DroidViewUtilities.GreyOutViews(_title,_annotations, _activeArticle.TheItem.IsViewed ? DroidAttributes.SINGLE_UNIT_GREY_OUT_OPACITY_LEVEL : DroidAttributes.SINGLE_UNIT_NORMAL_OPACITY_LEVEL);

            AddBookmarkIcon();

            // Both subscriptions are removed again in Dispose(true).
            _activeArticle.PropertyChanged += OnActiveArticlePropertyChanged;
            _activeArticle.TheItem.PropertyChanged += OnArticleItemPropertyChanged;
        }

        /// <summary>
        /// Image layout. The image is pinned to the right, the title and running text take the
        /// space to its left with the text below the title, and the annotation row sits at the
        /// bottom of the frame with only a left margin.
        /// </summary>
        protected override void AlignView()
        {
            AddView(_paddingFrame);

            var marginSize = Resources.GetDimensionPixelSize(Resource.Dimension.content_padding);
            var titleParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            titleParams.SetMargins(marginSize, marginSize, marginSize, marginSize);
            titleParams.AddRule(LayoutRules.AlignParentLeft);
            titleParams.AddRule(LayoutRules.LeftOf, _image.Id);
            _paddingFrame.AddView(_title, titleParams);

            // Reuses the width and height set in BuildImage and adds only the right alignment.
            var imageFrameParams = (RelativeLayout.LayoutParams)_image.LayoutParameters;
            imageFrameParams.AddRule(LayoutRules.AlignParentRight);
            _paddingFrame.AddView(_image, imageFrameParams);

            var annotationsParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent,
                                                                    ViewGroup.LayoutParams.WrapContent);
            
            annotationsParams.AddRule(LayoutRules.AlignParentBottom);
            annotationsParams.AddRule(LayoutRules.AlignParentLeft);
            
            annotationsParams.SetMargins(marginSize, 0, 0, 0);
            _paddingFrame.AddView(_annotations, annotationsParams);

            var runningTextParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            runningTextParams.AddRule(LayoutRules.AlignParentLeft);
            runningTextParams.AddRule(LayoutRules.LeftOf, _image.Id);
            runningTextParams.AddRule(LayoutRules.Below, _title.Id);
            runningTextParams.SetMargins(marginSize, 0, marginSize, marginSize);
            _paddingFrame.AddView(_runningText, runningTextParams);
        }

        /// <summary>
        /// Same arrangement without an image. The title and running text have no left-of rule, so
        /// they can use the full width of the frame.
        /// </summary>
        protected override void AlignNoImageView()
        {
            AddView(_paddingFrame);

            var marginSize = Resources.GetDimensionPixelSize(Resource.Dimension.content_padding);

            // A measure spec of 0 means unspecified mode with size 0, so these calls measure the
            // title and annotations at their natural size.
            _title.Measure(0, 0);
            _annotations.Measure(0, 0);
                                   
            RelativeLayout.LayoutParams titleLayoutParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            titleLayoutParams.SetMargins(marginSize, marginSize, marginSize, marginSize);
            titleLayoutParams.AddRule(LayoutRules.AlignParentLeft);
            _paddingFrame.AddView(_title, titleLayoutParams);

            RelativeLayout.LayoutParams runningTextLayoutParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            runningTextLayoutParams.AddRule(LayoutRules.AlignParentLeft);
            runningTextLayoutParams.AddRule(LayoutRules.Below, _title.Id);
            runningTextLayoutParams.SetMargins(marginSize, 0, marginSize, marginSize);
            _paddingFrame.AddView(_runningText, runningTextLayoutParams);

            var annotationsParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent,
                                                                    ViewGroup.LayoutParams.WrapContent);

            annotationsParams.AddRule(LayoutRules.AlignParentBottom);
            annotationsParams.AddRule(LayoutRules.AlignParentLeft);

            annotationsParams.SetMargins(marginSize, 0, 0, 0);
            _paddingFrame.AddView(_annotations, annotationsParams);
        }

        /// <summary>
        /// On an IsViewed change, applies the grey-out saturation and opacity without reading the
        /// new value. The image step is skipped in the no-image layout, where _image stays null.
        /// </summary>
        protected void OnArticleItemPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "IsViewed":
                    if (_image != null)
                        _image.SetImageSaturation(DroidAttributes.SINGLE_UNIT_IMAGE_GREY_OUT_SATURATION_LEVEL);

                    DroidViewUtilities.GreyOutViews(new List<View>{ _annotations,_title, _runningText}, DroidAttributes.SINGLE_UNIT_GREY_OUT_OPACITY_LEVEL);
                    break;
            }
        }

        /// <summary>
        /// Creates the title with a pixel text size taken from a dimension resource and the
        /// secondary foreground color.
        /// </summary>
        protected override void BuildTitle()
        {
            var titleFontAttributes = new FontAttributes(ArticleSection.Attributes.TitleFontAttributes);
            
            _title = new EllipsizingTextViewSharp(Context) { Id = Resource.Id.package_q_title };

            _title.SetTextSize(ComplexUnitType.Px, Resources.GetDimension(Resource.Dimension.title_padding));
            _title.SetTextColor(Color.ParseColor(_viewModel.ApplicationAttributes.General.GeneralAttrs.SecondaryFGColor));

            _title.Text = _activeArticle.TheItem.Title;

            // set font family
            if (FontManager == null)
                return;

            // When FontManager is null the method has already returned, so the title keeps the
            // default typeface and gets no four-line limit.
            var typeface = DroidUtils.GetTypeface(titleFontAttributes.Family, titleFontAttributes.Style);
            _title.SetTypeface(typeface, typeface.Style);
            _title.SetMaxLines(4);
        }

        /// <summary>
        /// Creates the outer frame. It stays unattached until one of the align methods adds it.
        /// </summary>
        protected void  BuildPaddingFrame()
        {
            _paddingFrame = new RelativeLayout(Context);
            _paddingFrame.SetBackgroundColor(Color.ParseColor(_viewModel.ApplicationAttributes.General.GeneralAttrs.SecondaryBGColor));
        }

        /// <summary>
        /// The row is aligned to the bottom of its parent, so a bottom padding of one content
        /// padding keeps it off the frame's lower edge.
        /// </summary>
        protected override void BuildAnnotations()
        {
            var annotationsPadding = Resources.GetDimensionPixelSize(Resource.Dimension.content_padding);
        
            _annotations = new LinearLayout(Context);
            _annotations.SetPadding(0,0,0,annotationsPadding);

            GetTimestampCategory();
        }

        /// <summary>
        /// Clears the image drawable before disposing the image control, then detaches both
        /// handlers added in Build so the article objects stop calling into this cell.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if(_image != null)
                {
                    _image.SetImageDrawable(null);
                    _image.DisposeIfDisposable();
                }

                _activeArticle.PropertyChanged -= OnActiveArticlePropertyChanged;
                _activeArticle.TheItem.PropertyChanged -= OnArticleItemPropertyChanged;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Fills the annotation row with an optional category label and an optional timestamp, each
        /// switched on by a section attribute. Both use the running font family. They take their
        /// style from the category font or the timestamp font, and both take their dip size from
        /// the timestamp font.
        /// </summary>
        private void GetTimestampCategory()
        {
            var runningFont = new FontAttributes(ArticleSection.Attributes.RunningFontAttributes);
            var metaFont = new FontAttributes(ArticleSection.Attributes.TimestampFontAttributes);
            var categoryFont = new FontAttributes(ArticleSection.Attributes.CategoryFontAttributes);

            Typeface typeface = DroidUtils.GetTypeface(runningFont.Family, categoryFont.Style);

            var category = new EllipsizingTextViewSharp(Context);

            _annotations.Id = Resource.Id.package_q_metadata;

            if (ArticleSection.Attributes.Category)
            {
                category.SetSingleLine(true);
                category.SetTextColor(Color.ParseColor(_viewModel.ApplicationAttributes.General.GeneralAttrs.SecondaryCategoryFGColor));
                category.SetTextSize(ComplexUnitType.Dip, metaFont.Size);
                category.Text = _activeArticle.Channel.Name;
                category.SetTypeface(typeface, typeface.Style);
                category.SetMinLines(1);
                category.SetMaxLines(1);
                category.Ellipsize = Android.Text.TextUtils.TruncateAt.End;

                // With both parts shown, the row is measured at exactly _netWidth, so
                // MeasuredWidth equals it, and the category is capped at half of that. For 1048 px
                // the cap is 524 px, which leaves room for the timestamp.
                if (ArticleSection.Attributes.Timestamp)
                {
                    int newWidth = View.MeasureSpec.MakeMeasureSpec(_netWidth, MeasureSpecMode.Exactly);
                    int newHeight = View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
                    _annotations.Measure(newWidth, newHeight);
                    category.SetMaxWidth((int)(_annotations.MeasuredWidth * 0.5));
                }

                var categoryParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                // Bottom gravity puts the category and the timestamp on a shared bottom edge.
                categoryParams.Gravity = GravityFlags.Bottom;
                _annotations.AddView(category, categoryParams);
            }

            if (ArticleSection.Attributes.Timestamp)
            {
                var timestampWithSeperator = new TextView(Context);
                typeface = DroidUtils.GetTypeface(runningFont.Family, metaFont.Style);

                timestampWithSeperator.SetSingleLine(true);
                timestampWithSeperator.SetTextColor(Color.ParseColor(_viewModel.ApplicationAttributes.General.GeneralAttrs.SecondaryFGColor));
                timestampWithSeperator.SetTextSize(ComplexUnitType.Dip, metaFont.Size);
                timestampWithSeperator.SetTypeface(typeface, typeface.Style);

                // The separator is needed only when a category comes before the timestamp.
                string separator = (ArticleSection.Attributes.Category) ? " | " : string.Empty;

                var text = separator +
                           TimeConverter.GetTimestampByType(((ActiveArticle)_activeArticle).TheItem.DataPublished, "Simple");

                timestampWithSeperator.Text = text;
                timestampWithSeperator.SetSingleLine();

                var metaParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                metaParams.Gravity = GravityFlags.Bottom;
                _annotations.AddView(timestampWithSeperator, metaParams);
            }
        }

        /// <summary>
        /// Updates the running text when ArticleText changes after building, and passes bookmark
        /// changes to the base class's icon handling.
        /// </summary>
        private void OnActiveArticlePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "ArticleText":
                    _runningText.Text = _activeArticle.ArticleText;
                    break;

                case "IsBookmarkedArticle":
                    IsBookmarkedArticlePropertyChanged();
                    break;
            }
        }

        /// <summary>
        /// Sizes the image to half the cell width minus three content paddings, at a 16:8 aspect.
        /// For width 1080 and padding 16 that gives 540 - 48 = 492 px wide by 246 px high, using
        /// integer division.
        /// </summary>
        private void BuildImage()
        {
            var width = LayoutParameters.Width / 2 - 3 * _contentPadding;
            var height = width * 8 / 16;

            _image = new UrlImageFrameControl(Context)
            {
                LayoutParameters = new RelativeLayout.LayoutParams(width, height)
            };
            _image.Id = Resource.Id.package_q_image;
            _image.SetScaleType(ImageView.ScaleType.CenterCrop);
            
            // The whole item is handed to the image only when it has images; the URL is set in
            // every case.
            if(_activeArticle.TheItem.Images.Count > 0)
            {
                _image.ImageArticle = _activeArticle.TheItem;    
            }
            _image.ImageUrl = _activeArticle.TheItem.ImageUrl;
        }

        /// <summary>
        /// Creates the white running-text view and limits its lines to what fits in the height left
        /// after the title paddings and the annotation allowance.
        /// </summary>
        private void BuildRunningText()
        {
            var runningFontAttributes = new FontAttributes(ArticleSection.Attributes.RunningFontAttributes);

            _runningText = new EllipsizingTextViewSharp(Context);

            // For a 600 px cell with 16 px padding and an 8 px title margin, the remaining height
            // is 568; subtracting (16 + 8 + 32) leaves 512 px.
            var maxHeight = _remainingHeight - (_titlePaddingTop + _titlePaddingBottom + 2 * _annotationsPaddingTopBottom);
            _runningText.Id = Resource.Id.package_q_running;

            _runningText.SetTextSize(ComplexUnitType.Px, Resources.GetDimension(Resource.Dimension.running_padding));
            _runningText.SetTextColor(Color.White);

            var typeface = DroidUtils.GetTypeface(runningFontAttributes.Family,runningFontAttributes.Style);
            _runningText.SetTypeface(typeface, typeface.Style);
            // Lines are first left unbounded; the utility then computes a limit from the title,
            // timestamp and category views, _netWidth and maxHeight.
            _runningText.SetMaxLines(int.MaxValue);
            DroidViewUtilities.SetTextViewMaxLines(new List<TextView> { _title, timeStampWithSeperator, category }, _runningText, _netWidth, maxHeight);
            _runningText.Text = _activeArticle.ArticleText;
        }

        /// <summary>
        /// Caches the paddings and the inner height. It reads LayoutParameters.Height, so the cell
        /// must already have a concrete height.
        /// </summary>
        private void InitResourceValues()
        {
            _cellPadding = Resources.GetDimensionPixelSize(Resource.Dimension.content_padding);

            _titlePaddingTop = _cellPadding;
            _titlePaddingBottom = Resources.GetDimensionPixelSize(Resource.Dimension.title_vertical_margin);

            _annotationsPaddingTopBottom = _cellPadding;

            _remainingHeight = LayoutParameters.Height - 2*_cellPadding;
        }
    }
}
