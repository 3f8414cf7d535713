/*
 * Builds the large article tile as a FrameLayout, choosing one of two layouts by whether the item
 * has an image URL. With an image, a full-size cropped image and a coloured overlay fill the cell.
 * A container anchored at the bottom stacks the title, a separator and the annotation line.
 * Without an image, the cell gets a solid background and a full-size container holding the title
 * at the top, running text below it, and the separator and annotations at the bottom. Build must
 * run once after LayoutParameters is set; it then subscribes to the article and its item to grey
 * out viewed tiles, refresh the text and track bookmarks.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using Evtevel.Core.Models;
using Evtevel.Core.ViewModels;
using LorleTo.Utilities;
using Evtevel.Plugin.FontsManager;
using Evtevel.Plugin.Logger;
using Synolor.Core.Templates;
using Synolor.Droid;
using Android.Content.Res;

using Java.Lang;
using Android.Content;

namespace LorleTo.Controls.MainCanvas.PackageD
{
    /// <summary>
    /// The views are private and the build steps are non-virtual, except AddBookmarkIcon.
    /// </summary>
    public class LargePackageDCell : FrameLayout, ICellBuilder
    {
        private ArticleSection _articleSection;
        private ActiveArticle _activeArticle;

        private RelativeLayout _contentContainer;
        private EllipsizingTextViewSharp _title;
        private TextView _annotations;
        private View _separator;
        private UrlImageFrameControl _image;
        private EllipsizingTextViewSharp _runningText;

        protected static readonly ILog Logger = LogManager.GetLogger("LargePackageDCell");
        private int _contentPadding;
        private int _titleTopPadding;
        private int _titleBottomMargin;
        private int _separatorTopMargin;

        /// <summary>
        /// Net sizes are the layout size minus the cell padding on both sides; for example, 720 by
        /// 600 with 24 padding gives 672 by 552.
        /// </summary>
        private int _netHeight;
        private int _netWidth;
        private int _separatorBottomMargin;
        private int _separatorHeight;
        private IFontManager<Typeface> _fontManager;

        private ImageView _BookmarkIcon;

        /// <summary>
        /// The only constructor that sets the article, view model and font manager Build depends
        /// on; fontManager may be null, and the title then keeps the default typeface.
        /// </summary>
        public LargePackageDCell(Context context, ArticleSection articleSection, MainCanvasViewModel viewModel, IFontManager<Typeface> fontManager)
            : base(context)
        {
            _articleSection = articleSection;
            // _activeArticle is null when the section's item is not an ActiveArticle.
            _activeArticle = articleSection.Item as ActiveArticle;
            _fontManager = fontManager;
            ViewModel = viewModel;
        }

        public LargePackageDCell(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            

        }

        public LargePackageDCell(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            
        }

        protected LargePackageDCell(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        protected MainCanvasViewModel ViewModel { get; set; }

        public void Build()
        {
            // Runs first because BuildRunningText needs the padding and net sizes.
            InitViewParams();
            // A null or empty image URL selects the no-image layout.
            bool hasImage = !string.IsNullOrEmpty(_activeArticle.TheItem.ImageUrl);
            if (hasImage)
            {
                BuildImage();
                BuildContent();
                AlignViews();
            }
            else
            {
                // Only the no-image layout sets a background colour; with an image, the image and
                // overlay cover the cell.
                this.SetBackgroundColor(Resources.GetColor(Resource.Color.package_d_cell_no_image_background));
                BuildNoImageContent();
                AlignNoImageViews();
            }

            // Subscriptions are made after the views exist, since both handlers write to them.
            _activeArticle.TheItem.PropertyChanged += OnArticleItemPropertyChanged;
            _activeArticle.PropertyChanged += OnActiveArticlePropertyChanged;

           
            // Added last so the FrameLayout draws it above the image, the overlay and the content.
            AddBookmarkIcon();
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                // Detaching both handlers stops the article and its item from holding this cell
                // through their events.
                _activeArticle.PropertyChanged -= OnActiveArticlePropertyChanged;
                _activeArticle.TheItem.PropertyChanged -= OnArticleItemPropertyChanged;

                if(_image != null)
                {
                    // The drawable is cleared before the control is disposed.
                    _image.SetImageDrawable(null);
                    _image.DisposeIfDisposable();
                }
            }
            base.Dispose(disposing);
        }

        protected virtual ImageView AddBookmarkIcon()
        {
            _BookmarkIcon = new ImageView(Context);
            DroidViewUtilities.SetBookmarkIcon(Context, _BookmarkIcon, ViewModel);
            _BookmarkIcon.Visibility = _activeArticle.IsBookmarkedArticle ? ViewStates.Visible : ViewStates.Gone;
            // Right and top gravity pin the icon to the cell's top-right corner; no click handler
            // is attached here.
            var bookmarkIconParams = new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent, GravityFlags.Right | GravityFlags.Top);
            AddView(_BookmarkIcon, bookmarkIconParams);
            return _BookmarkIcon;
        }

        protected void IsBookmarkedArticlePropertyChanged()
        {
            try
            {
                if (_activeArticle.IsBookmarkedArticle)
                {
                    _BookmarkIcon.Visibility = ViewStates.Visible;
                }
                else
                {
                    _BookmarkIcon.Visibility = ViewStates.Gone;
                }
                // While bookmarked, the title gets right padding equal to the
                // package_d_cell_no_image_padding_top dimension, leaving room beside the corner
                // icon. SetPadding sets all four sides, so in either branch the top padding from
                // AlignNoImageViews becomes zero.
                if (_activeArticle.IsBookmarkedArticle)
                {
                    int paddingSize = Resources.GetDimensionPixelSize(Resource.Dimension.package_d_cell_no_image_padding_top);
                    _title.SetPadding(0, 0, paddingSize, 0);
                }
                else
                {
                    _title.SetPadding(0, 0, 0, 0);
                }
            }
            catch (Java.Lang.Exception ex)
            {
                // Only Java exceptions are caught and logged here; a managed exception passes on
                // to whoever raised the event.
                Android.Util.Log.Error("IsBookmarkedArticlePropertyChbanged", "IsBookmarkedArticlePropertyChbangede failed! " + ex.StackTrace);
            }
        }

        private void OnArticleItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // A viewed article gets a desaturated image and reduced opacity on its text views,
                // using the shared grey-out levels.
                case "IsViewed":
                    // _image is null for tiles built without an image, so it is skipped for
                    // such a tile.
                    if (_image != null)
                        _image.SetImageSaturation(DroidAttributes.SINGLE_UNIT_IMAGE_GREY_OUT_SATURATION_LEVEL);
                    var views = new List<View> { _title, _annotations, _runningText };
                    DroidViewUtilities.GreyOutViews(views, DroidAttributes.SINGLE_UNIT_GREY_OUT_OPACITY_LEVEL);
                    break;
            }
        }

        private void InitViewParams()
        {
            _contentPadding = Resources.GetDimensionPixelSize(Resource.Dimension.package_d_cell_padding);
            _titleTopPadding = Resources.GetDimensionPixelSize(Resource.Dimension.package_d_cell_title_padding_top);
            _titleBottomMargin = Resources.GetDimensionPixelSize(Resource.Dimension.package_d_cell_title_margin_bottom);
            _separatorTopMargin = Resources.GetDimensionPixelSize(Resource.Dimension.package_d_cell_separator_margin_top);
            _separatorBottomMargin = Resources.GetDimensionPixelSize(Resource.Dimension.package_d_cell_separator_margin_bottom);
            _separatorHeight = Resources.GetDimensionPixelSize(Resource.Dimension.package_d_cell_separator_height);
            // LayoutParameters must already be assigned; _netHeight feeds the running-text budget
            // and _netWidth the line-count helper.
            _netHeight = LayoutParameters.Height - 2 * _contentPadding;
            _netWidth = LayoutParameters.Width - 2 * _contentPadding;
        }

        private void BuildNoImageContent()
        {
            // The title and annotations must exist before BuildRunningText, which passes them to
            // the line-count helper.
            BuildTitle();
            BuildAnnotations();
            BuildRunningText();
        }

        private void BuildRunningText()
        {
            _runningText = new EllipsizingTextViewSharp(Context)
            {
                LayoutParameters = new RelativeLayout.LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent),
                Id = Resource.Id.package_d_running_text,
            };
            _runningText.InitRunningText(_activeArticle, 14, "Serif");
            // Vertical space left for running text after the title and separator spacing; for
            // example, a net height of 552 with 20, 12, 16, 8 and 2 px gives 552-58=494.
            var runningTextAvaliableSpace = _netHeight -
                                            (_titleTopPadding + _titleBottomMargin + _separatorTopMargin + _separatorBottomMargin + _separatorHeight);
            // The line cap is lifted before the helper works from the title, the annotations, the
            // net width and the space above, and the text is assigned only afterwards.
            _runningText.SetMaxLines(int.MaxValue);
            var views = new List<TextView> { _title, _annotations };
            DroidViewUtilities.SetTextViewMaxLines(views, _runningText, _netWidth, runningTextAvaliableSpace);
            _runningText.Text = _activeArticle.ArticleText;
        }

        private void OnActiveArticlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "ArticleText":
                    // _runningText exists only in the no-image layout, so a text change on an
                    // image tile is ignored here.
                    if (_runningText != null)
                        _runningText.Text = _activeArticle.ArticleText;
                    break;
                case "IsBookmarkedArticle":
                    IsBookmarkedArticlePropertyChanged();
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
            // The container wraps its content and sits at the bottom of the cell over the image;
            // it has side and bottom padding but no top padding.
            _contentContainer = new RelativeLayout(Context) { LayoutParameters = new FrameLayout.LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent, GravityFlags.Bottom) };
            var contentPaddingSide = Resources.GetDimensionPixelSize(Resource.Dimension.package_d_cell_content_padding);
            _contentContainer.SetPadding(contentPaddingSide, 0, contentPaddingSide, contentPaddingSide);

            var annotationLayoutParams = new RelativeLayout.LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
            // The chain runs from the bottom up: annotations at the container bottom, the
            // separator above them, the title above the separator.
            annotationLayoutParams.AddRule(Android.Widget.LayoutRules.AlignParentBottom);

            _contentContainer.AddView(_annotations, annotationLayoutParams);

            var separatorLayoutParams = new RelativeLayout.LayoutParams(LayoutParams.WrapContent, Resources.GetDimensionPixelSize(Resource.Dimension.separator_height));
            // The separator gets the side padding above it and half of it below; a padding of 16
            // gives 16 and 8.
            separatorLayoutParams.SetMargins(0, contentPaddingSide, 0, contentPaddingSide / 2);
            separatorLayoutParams.AddRule(Android.Widget.LayoutRules.Above, _annotations.Id);
            _contentContainer.AddView(_separator, separatorLayoutParams);

            var titleLayoutParams = new RelativeLayout.LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
            titleLayoutParams.AddRule(Android.Widget.LayoutRules.Above, _separator.Id);
            _contentContainer.AddView(_title, titleLayoutParams);

            this.AddView(_contentContainer);
        }

        private void AlignNoImageViews()
        {
            // Here the container fills the cell and is padded on every side, so the title anchors
            // to the top and the annotations to the bottom.
            _contentContainer = new RelativeLayout(Context) { LayoutParameters = new FrameLayout.LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent) };
            var contentPaddingSide = Resources.GetDimensionPixelSize(Resource.Dimension.package_d_cell_content_padding);
            _contentContainer.SetPadding(contentPaddingSide, contentPaddingSide, contentPaddingSide, contentPaddingSide);

            var annotationLayoutParams = new RelativeLayout.LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
            annotationLayoutParams.AddRule(LayoutRules.AlignParentBottom);

            _contentContainer.AddView(_annotations, annotationLayoutParams);

            var separatorLayoutParams = new RelativeLayout.LayoutParams(LayoutParams.WrapContent, Resources.GetDimensionPixelSize(Resource.Dimension.separator_height));
            separatorLayoutParams.SetMargins(0, contentPaddingSide, 0, contentPaddingSide / 2);
            separatorLayoutParams.AddRule(LayoutRules.Above, _annotations.Id);
            _contentContainer.AddView(_separator, separatorLayoutParams);


            // The title is top-aligned with its own top padding, and the running text is chained
            // below it by the title's Id.
            var titlePaddingTop = Resources.GetDimensionPixelSize(Resource.Dimension.package_d_cell_title_padding_top);
            _title.SetPadding(0, titlePaddingTop, 0, 0);
            var titleLayoutParams = new RelativeLayout.LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
            titleLayoutParams.AddRule(LayoutRules.AlignParentTop);
            _contentContainer.AddView(_title, titleLayoutParams);

            var textPaddingTop = Resources.GetDimensionPixelSize(Resource.Dimension.package_d_cell_title_margin_bottom);
            // The running text's top padding uses the title bottom margin dimension, the same term
            // subtracted in BuildRunningText.
            _runningText.SetPadding(0, textPaddingTop, 0, 0);
            var runningTextLayoutParams = new RelativeLayout.LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
            runningTextLayoutParams.AddRule(LayoutRules.Below, _title.Id);
            _contentContainer.AddView(_runningText, runningTextLayoutParams);

            this.AddView(_contentContainer);
        }

        private void BuildAnnotations()
        {
            // The separator is a white line whose Id lets the title place itself above it.
            _separator = new View(Context) { Id = Resource.Id.package_d_vertical_line };
            _separator.SetBackgroundColor(Color.White);
            _annotations = new TextView(Context);
            DroidViewUtilities.GetTimestampCategory(_activeArticle, _annotations);
        }

        private void BuildTitle()
        {
            _title = new EllipsizingTextViewSharp(Context)
                         {
                             Id = Resource.Id.textview1,
                         };
            // At most three lines, in white, at the dimension-based size, in both layouts.
            _title.SetMaxLines(3);
            _title.SetTextColor(Color.White);
            _title.SetTextSize(ComplexUnitType.Px, Resources.GetDimension(Resource.Dimension.package_d_title_text_size));
            _title.Text = _activeArticle.TheItem.Title;
            // Without a font manager, the title keeps the default typeface; the rest of its setup
            // has already run.
            if (_fontManager == null)
            {
                return;
            }
            var typeface = _fontManager.GetTypeFace("Serif", "Bold");
            _title.SetTypeface(typeface, typeface.Style);
        }

        private void BuildImage()
        {
            _image = new UrlImageFrameControl(Context) { LayoutParameters = new FrameLayout.LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent) };
            _image.SetScaleType(ImageView.ScaleType.CenterCrop);
            // ImageArticle is assigned only when the item has images; the URL is set in every
            // case.
            if (_activeArticle.TheItem.Images.Count > 0)
            {
                _image.ImageArticle = _activeArticle.TheItem;
            }
            _image.ImageUrl = _activeArticle.TheItem.ImageUrl;
            AddView(_image);

            // A second full-size control filled with the package_d_cell_background colour is
            // stacked above the image, under the content added later.
            var overlay = new UrlImageFrameControl(Context) { LayoutParameters = new FrameLayout.LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent) };
            overlay.SetBackgroundColor(Resources.GetColor(Resource.Color.package_d_cell_background));
            AddView(overlay);
        }
    }
}
