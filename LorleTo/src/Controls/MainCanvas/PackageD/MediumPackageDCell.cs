/*
 * Builds a medium article cell: a title, an annotations line, a bookmark icon, and either an image
 * on the left or a block of running article text. It rebuilds that arrangement when the article's
 * bookmark state changes. Build needs LayoutParameters already set to exact pixel sizes, because
 * widths, heights and the text budget are derived from them. It creates the views, reads dimension
 * resources and picks one of four arrangements from whether there is an image and whether the
 * article is bookmarked. It then subscribes to the article's and its item's PropertyChanged, and
 * Dispose detaches those handlers and clears the image.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore.Core;
using Evtevel.Core.ViewModels;
using LorleTo.Utilities;
using Evtevel.Plugin.FontsManager;
using Synolor.Core.Templates;
using Synolor.Droid;

namespace LorleTo.Controls.MainCanvas.PackageD
{
    public class MediumPackageDCell : SmallCellPackageD
    {
        /// <summary>
        /// Cell height less the content padding on both sides; used as the image height.
        /// </summary>
        private int _netContainerHeight;
        private UrlImageFrameControl _image;
        /// <summary>
        /// Fixed in Build from the item's ImageUrl; bookmark toggles reuse it to choose between the
        /// image and text arrangements.
        /// </summary>
        private bool _hasImage;
        private EllipsizingTextViewSharp _runningText;
        /// <summary>
        /// Cell height less twice _cellPadding; the starting budget for the running text height.
        /// </summary>
        private int _remainingHeight;
        private int _titlePaddingBottom;
        private int _titlePaddingTop;
        /// <summary>
        /// _contentPadding comes from small_cell_d_padding and pads the cell, while _cellPadding
        /// comes from the medium layout dimension and spaces the title, annotations and running
        /// text.
        /// </summary>
        private int _contentPadding;
        private int _netWidth;
        private int _cellPadding;
        private int _annotationsPaddingTopBottom;

        public MediumPackageDCell(Context context, ArticleSection articleSection, MainCanvasViewModel viewModel, IFontManager<Typeface> fontManager)
            : base(context, articleSection, viewModel, fontManager)
        {
        }

        public MediumPackageDCell(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public MediumPackageDCell(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        protected MediumPackageDCell(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public override void Build()
        {
            _contentPadding = Resources.GetDimensionPixelSize(Resource.Dimension.small_cell_d_padding);
            // With width 300 and padding 10, _netWidth is 280. A MatchParent or WrapContent width
            // is a negative constant and would give a negative result here.
            _netWidth = LayoutParameters.Width - 2 * _contentPadding;
            _hasImage = !string.IsNullOrEmpty(_activeArticle.TheItem.ImageUrl);
            _netContainerHeight = this.LayoutParameters.Height - 2 * _contentPadding;

            // Whichever Align method runs below sets the padding again for the chosen arrangement.
            SetPadding(_contentPadding, _contentPadding, _contentPadding, _contentPadding);

            BuildTitle();
            BuildAnnotations();
            // Must run before BuildRunningText and AlignNoImageView, which read the paddings and
            // _remainingHeight it sets.
            InitResourceValues();
            // The icon is added before the alignment step; the Align methods remove and re-add
            // only the image, title, annotations and running text, so the icon stays in place.
            AddBookmarkIcon();

            // Passing true removes the cell's own padding and moves it onto the title's top and
            // right, the annotations' bottom and the image's margins, so the icon sits at the
            // cell's edge.
            if (_activeArticle.IsBookmarkedArticle)
                if (_hasImage)
                {
                    BuildImage();
                    AlignView(true);
                }
                else
                {
                    BuildRunningText(); 
                    AlignNoImageView(true);
                }
            else
            {
                if (_hasImage)
                {
                    BuildImage();
                    AlignView();
                }
                else
                {
                    BuildRunningText();
                    AlignNoImageView();
                } 
            }



            // Subscribed only after the views exist, since the handlers touch them. Base Build is
            // not called, so this cell does not listen to ViewModel.PropertyChanged.
            _activeArticle.TheItem.PropertyChanged += OnArticleItemPropertyChanged;
            _activeArticle.PropertyChanged += OnActiveArticlePropertyChanged;
        }

        /// <summary>
        /// An overload of the base's parameterless AlignView, not an override. It places the image
        /// at the left and puts the title at the top and the annotations at the bottom, both to the
        /// right of the image. It runs again on each bookmark toggle.
        /// </summary>
        protected void AlignView(bool hasBookMarkIcon = false)
        {
            int smallCellMediumLayoutPd = Resources.GetDimensionPixelSize(Resource.Dimension.small_cell_d_medium_layout_pd);
            var imageLayoutParams = (RelativeLayout.LayoutParams)_image.LayoutParameters;
            imageLayoutParams.AddRule(LayoutRules.AlignParentLeft);
            if (hasBookMarkIcon)
            {
                SetPadding(0, 0, 0, 0);
                _title.SetPadding(0, _contentPadding, _contentPadding, 0);
                _annotations.SetPadding(0, 0, 0, _contentPadding);
                imageLayoutParams.SetMargins(_contentPadding, _contentPadding, 0, _contentPadding);
            }
            else
            {
                SetPadding(_contentPadding, _contentPadding, _contentPadding, _contentPadding);
                _title.SetPadding(0, 0, 0, 0);
                _annotations.SetPadding(0, 0, 0, 0);
                imageLayoutParams.SetMargins(0, 0, 0, 0);
            }
            // AddView is called on every bookmark toggle, so the views are first removed from
            // this layout; RemoveView does nothing for a view that is not a child yet.
            RemoveView(_image);
            RemoveView(_title);
            RemoveView(_annotations);
            AddView(_image, imageLayoutParams);

            var titleLayoutParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent,
                ViewGroup.LayoutParams.WrapContent);
            // The RightOf rules depend on _image.Id, which BuildImage assigns.
            titleLayoutParams.SetMargins(smallCellMediumLayoutPd, 0, 0, 0);
            titleLayoutParams.AddRule(LayoutRules.AlignParentTop);
            titleLayoutParams.AddRule(LayoutRules.RightOf, _image.Id);

            AddView(_title, titleLayoutParams);

            var annotationsLayoutParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent,
                ViewGroup.LayoutParams.WrapContent);
            annotationsLayoutParams.SetMargins(smallCellMediumLayoutPd, 0, 0, smallCellMediumLayoutPd);
            annotationsLayoutParams.AddRule(LayoutRules.AlignParentBottom);
            annotationsLayoutParams.AddRule(LayoutRules.RightOf, _image.Id);
            AddView(_annotations, annotationsLayoutParams);
        }

        /// <summary>
        /// Replaces the base handler rather than extending it: once the item is viewed, the image,
        /// if any, is desaturated and the title, annotations and running text are greyed out.
        /// </summary>
        protected override void OnArticleItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "IsViewed":
                    if (_image != null)
                        _image.SetImageSaturation(DroidAttributes.SINGLE_UNIT_IMAGE_GREY_OUT_SATURATION_LEVEL);
                                        DroidViewUtilities.GreyOutViews(new List<View> { _annotations, _title, _runningText }, DroidAttributes.SINGLE_UNIT_GREY_OUT_OPACITY_LEVEL);
                    break;
            }
        }

        /// <summary>
        /// Same title as the base, but capped at four lines instead of five.
        /// </summary>
        protected override void BuildTitle()
        {
            base.BuildTitle();
            _title.SetMaxLines(4);
        }

        protected override void BuildAnnotations()
        {
            base.BuildAnnotations();

        }

        /// <summary>
        /// The article objects reference this view through the subscribed handlers, so detaching
        /// them stops those objects from keeping it reachable. The image drawable is cleared before
        /// the image is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_image != null)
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
        /// Text-only arrangement: title at the top left with _titlePaddingTop and
        /// _titlePaddingBottom margins, annotations at the bottom left, and running text directly
        /// below the title. It needs InitResourceValues and BuildRunningText to have run first.
        /// </summary>
        private void AlignNoImageView(bool hasBookMarkIcon = false)
        {
            if (hasBookMarkIcon)
            {
                SetPadding(0, 0, 0, 0);
                _title.SetPadding(0, _contentPadding, _contentPadding, 0);
                _annotations.SetPadding(0, 0, 0, _contentPadding);
            }
            else
            {
                SetPadding(_contentPadding, _contentPadding, _contentPadding, _contentPadding);
                _title.SetPadding(0, 0, 0, 0);
                _annotations.SetPadding(0, 0, 0, 0);
            }
            RemoveView(_title);
            RemoveView(_annotations);
            RemoveView(_runningText);
            var titleLayoutParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent,
                ViewGroup.LayoutParams.WrapContent);
            titleLayoutParams.SetMargins(0, _titlePaddingTop, 0, _titlePaddingBottom);
            titleLayoutParams.AddRule(LayoutRules.AlignParentTop);
            titleLayoutParams.AddRule(LayoutRules.AlignParentLeft);
            AddView(_title, titleLayoutParams);

            var annotationsLayoutParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent,
                ViewGroup.LayoutParams.WrapContent);
            annotationsLayoutParams.SetMargins(0, _annotationsPaddingTopBottom, 0, _annotationsPaddingTopBottom);
            annotationsLayoutParams.AddRule(LayoutRules.AlignParentBottom);
            annotationsLayoutParams.AddRule(LayoutRules.AlignParentLeft);
            AddView(_annotations, annotationsLayoutParams);

            var runningTextLayoutParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent,
                ViewGroup.LayoutParams.WrapContent);
            // Below uses the title's id from BuildTitle; the running text has no rule relative to
            // the annotations.
            runningTextLayoutParams.AddRule(LayoutRules.Below, _title.Id);
            AddView(_runningText, runningTextLayoutParams);
        }

        /// <summary>
        /// ArticleText updates the running text only if it exists, which it does not in the image
        /// arrangement; IsBookmarkedArticle reruns the layout.
        /// </summary>
        private void OnActiveArticlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ArticleText")
            {
                if (_runningText != null)
                    _runningText.Text = _activeArticle.ArticleText;
            }
            else if (e.PropertyName == "IsBookmarkedArticle")
            {
                IsBookmarkedArticlePropertyChanged();
            }
        }

        private void BuildImage()
        {
            // The image width is three quarters of the full cell height, while its height is the
            // net height: for height 200 and padding 10 the image is 150 by 180.
            var imageWidth = (int) (LayoutParameters.Height*0.75);
            _image = new UrlImageFrameControl(Context) {LayoutParameters = new RelativeLayout.LayoutParams(imageWidth, _netContainerHeight)};
            _image.Id = Resource.Id.small_cell_package_c_image;
            _image.SetScaleType(ImageView.ScaleType.CenterCrop);

            // ImageArticle is set only when the item has images; ImageUrl is always set.
            if (_activeArticle.TheItem.Images.Count > 0)
            {
                _image.ImageArticle = _activeArticle.TheItem;
            }
            _image.ImageUrl = _activeArticle.TheItem.ImageUrl;
        }

        private void BuildRunningText()
        {
            _runningText = new EllipsizingTextViewSharp(Context);
            // Example budget: _remainingHeight 180, title paddings 10 and 6, and annotation
            // padding 10 give 180 - (10 + 6 + 20) = 144.
            var runningTextHeight = _remainingHeight - (_titlePaddingTop + _titlePaddingBottom +
                                                        2 * _annotationsPaddingTopBottom);
            DroidViewUtilities.InitRunningText(_runningText, _activeArticle, 14, "Serif");
            // The unlimited line count is set before SetTextViewMaxLines, which receives the
            // title, the annotations, the net width and this height budget.
            _runningText.SetMaxLines(Int32.MaxValue);
            DroidViewUtilities.SetTextViewMaxLines(new List<TextView> { _title, _annotations }, _runningText, _netWidth,
                runningTextHeight);
            _runningText.Text = _activeArticle.ArticleText;
        }
        private void InitResourceValues()
        {
            // Both the title's top margin and the annotations' vertical margins equal this
            // medium-layout dimension.
            _cellPadding = Resources.GetDimensionPixelSize(Resource.Dimension.small_cell_d_medium_layout_pd);
            _titlePaddingTop =  _cellPadding;
            _titlePaddingBottom = Resources.GetDimensionPixelSize(Resource.Dimension.small_cell_d_title_padding_bottom);
            _annotationsPaddingTopBottom =  _cellPadding;
            _remainingHeight = LayoutParameters.Height - 2*_cellPadding;
        }

        /// <summary>
        /// Shows or hides the icon, then reruns the arrangement chosen at Build for the new
        /// bookmark state. Any exception is logged with its stack trace and swallowed, so it does
        /// not propagate back to the code that raised PropertyChanged.
        /// </summary>
        private void IsBookmarkedArticlePropertyChanged()
        {
            try
            {
                if (_activeArticle.IsBookmarkedArticle)
                    _BookmarkIcon.Visibility = ViewStates.Visible;
                else
                    _BookmarkIcon.Visibility = ViewStates.Gone;


                if (_activeArticle.IsBookmarkedArticle)
                    if (_hasImage)
                        AlignView(true);
                    else
                    {
                        AlignNoImageView(true);
                    }
                else
                {
                    if (_hasImage)
                        AlignView();
                    else
                    {
                        AlignNoImageView();
                    }
                }
            }
            catch (Exception ex)
            {
                Android.Util.Log.Error("IsBookmarkedArticlePropertyChbanged", "IsBookmarkedArticlePropertyChbangede failed! " + ex.StackTrace);
            }
        }
    }
}
