/*
 * Builds one small article tile on the main canvas as a RelativeLayout. The cell holds an inner
 * frame with a category label and a title. Below them it shows either a cropped image or a social
 * bar with a timestamp, and a bookmark icon sits on the cell's end edge. Build must be called
 * once, after LayoutParameters is set, because the net width and height come from it; it reads
 * resources, creates the frame, lays out the article and adds the icon, in that order. The cell
 * then follows the article and the view model to keep the icon and padding current, and Dispose
 * removes those handlers.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using Evtevel.Core.Models;
using Evtevel.Core.ViewModels;
using LorleTo.Utilities;
using Evtevel.Plugin.FontsManager;
using Evtevel.Plugin.Logger;
using Synolor.Core.Templates;

namespace LorleTo.Controls.MainCanvas.PackageB
{
    /// <summary>
    /// Subclasses can replace any virtual step of Build; the protected fields hold the views and
    /// pixel sizes that those steps share.
    /// </summary>
    public class SmallPackageBCell : RelativeLayout, ICellBuilder
    {
        protected ActiveArticle _activeArticle;
        protected UrlImageFrameControl _image;
        protected TextView _category;
        protected bool _hasImage;
        protected EllipsizingTextViewSharp _title;
        protected TextView _timeStamp;
        protected RelativeLayout _frame;
        /// <summary>
        /// _netWidth and _netHeight are the layout size minus the padding on both sides; for
        /// example, a 400 by 500 cell with 16 padding gives 368 by 468.
        /// </summary>
        protected int _netWidth;
        protected int _contentPadding;
        protected int _titleTopMargin;
        protected int _netHeight;
        protected int _socialTopMargin;
        protected int _titleTextSizePx;
        private IFontManager<Typeface> _fontManager;
        protected RelativeLayout _social;
        /// <summary>
        /// Font family passed to the font manager and to the annotation helpers for the title,
        /// category, social bar and timestamp.
        /// </summary>
        protected const string FONT_TYPE = "Serif";

        protected ImageView _BookmarkIcon;
        protected Context _context;


        public SmallPackageBCell(Context context, Section section, MainCanvasViewModel viewModel)
            : base(context)
        {
            // Each section property gets the section only when it is of that type, and is null
            // otherwise; Build looks only at ArticleSection.
            ArticleSection = section as ArticleSection;
            GallerySection = section as GallerySection;
            VideoGallerySection = section as VideoSection;
            ViewModel = viewModel;
            _context = context;
        }

        /// <summary>
        /// Build needs the sections and ViewModel, and only the first constructor sets them.
        /// </summary>
        public SmallPackageBCell(Android.Content.Context context, Android.Util.IAttributeSet attrs)
            : base(context, attrs)
        {
            
        }

        public SmallPackageBCell(Android.Content.Context context, Android.Util.IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            
        }

        protected SmallPackageBCell(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        protected MainCanvasViewModel ViewModel { get; set; }

        protected IFontManager<Typeface> FontManager
        {
            get
            {
                // Resolved from the MvvmCross IoC container on first use, then cached for later
                // calls.
                if (_fontManager == null)
                {
                    _fontManager = Mvx.Resolve<IFontManager<Typeface>>();
                }

                return _fontManager;
            }
        }
        #region ICellBuillder implementation
        public virtual void Build()
        {
            // Sizes are read first because every later step uses the net sizes, the padding or
            // _titleTextSizePx computed here.
            InitViewParams();
            InitLocalParams();
            BuildMarginFrame();
            // Only article sections get content views; gallery and video sections add nothing
            // here.
            if (ArticleSection != null)
            {
                BuildArticleCell();
            }
            AddBookmarkIcon();
            // Handlers are attached last, once _BookmarkIcon and _frame exist, because both
            // handlers change them.
            _activeArticle.PropertyChanged += OnActiveArticlePropertyChanged;
            ViewModel.PropertyChanged += ContextViewModelOnPropertyChanged;
        }

        private void ContextViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The icon is redrawn only when edit mode toggles while the bookmarks channel is
            // chosen; other property changes are ignored.
            if (e.PropertyName == "IsBookmarksChannelEditMode" && ViewModel.MenuViewModel.IsBookmarksChannelChosen && _BookmarkIcon!= null)
            {
                DroidViewUtilities.SetBookmarkIcon(_context, _BookmarkIcon, ViewModel);
            }
        }

        protected virtual void InitLocalParams()
        {
            _titleTextSizePx = Resources.GetDimensionPixelSize(Resource.Dimension.base_text_middle);
        }

        protected virtual void InitViewParams()
        {
            _contentPadding = Resources.GetDimensionPixelSize(Resource.Dimension.package_b_cell_padding);
            _titleTopMargin = Resources.GetDimensionPixelSize(Resource.Dimension.package_b_title_top_line_space);
            _socialTopMargin = Resources.GetDimensionPixelSize(Resource.Dimension.package_b_social_top_line_space);
            // LayoutParameters must be assigned before Build, and these net sizes subtract the
            // same padding that BuildArticleCell applies to the cell.
            _netHeight = LayoutParameters.Height - 2 * _contentPadding;
            _netWidth = LayoutParameters.Width - 2 * _contentPadding;
        }

        protected virtual void BuildArticleCell()
        {
            // _activeArticle is set here, and every later step and both handlers read it.
            _activeArticle = (ArticleSection.Item as ActiveArticle);

            // add padding
            SetPadding(_contentPadding, _contentPadding, _contentPadding, _contentPadding);

            // _hasImage must be set before BuildTitle, which allows 2 title lines with an image
            // and 5 without.
            _hasImage = !string.IsNullOrEmpty(_activeArticle.TheItem.ImageUrl);

            BuildCategory();
            BuildTitle();

            // The image path measures the title to size the image, and the other path builds the
            // social bar instead, so _social stays null for image tiles and _image stays null for
            // the rest.
            if (_hasImage)
            {
                BuildImageArticleCell();
                AlignView();
            }
            else
            {
                BuildAnnotations();
                AlignNoImageView();
            }

        }

        protected virtual void AlignView()
        {
            // calculate image width and height
            _title.MeasureTextView(_netWidth);
            // The image is 3/4 of the net width tall unless that leaves no room for the measured
            // title and its margin. Example: net 368 by 468, title 80, margin 12 gives
            // 0.75*368=276 and a candidate of 376, so 276. A 200 px title gives a candidate of
            // 256, which wins.
            var netImageHeightCondidate = _netHeight - _title.MeasuredHeight - _titleTopMargin;
            var netImageHeight = (int)(0.75 * _netWidth) <= netImageHeightCondidate ? (int)(0.75 * _netWidth) : netImageHeightCondidate;
            var imageLayourParameters = new LayoutParams(_netWidth, netImageHeight);

            var categoryLayoutParameters = new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
            // Image and category both align to the frame top, and the category is added after the
            // image, so the label is drawn over the image's top-left corner.
            imageLayourParameters.AddRule(LayoutRules.AlignParentTop);
            categoryLayoutParameters.AddRule(LayoutRules.AlignParentTop);
            categoryLayoutParameters.AddRule(LayoutRules.AlignParentLeft);

            _frame.AddView(_image, imageLayourParameters);
            _frame.AddView(_category, categoryLayoutParameters);

            var titleParameters = new LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent);
            titleParameters.SetMargins(0, _titleTopMargin, 0, 0);
            // The title hangs below the image by the Id that BuildImageArticleCell sets; this
            // margin is the one already subtracted in the height budget above.
            titleParameters.AddRule(LayoutRules.Below, _image.Id);
            _frame.AddView(_title, titleParameters);

            this.AddView(_frame);
        }

        protected virtual void AlignNoImageView()
        {
            var categoryParams = new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
            // Fixed 20 px gap under the category, taken as a literal rather than a dimension
            // resource.
            categoryParams.SetMargins(0, 0, 0, 20);
            categoryParams.AddRule(LayoutRules.AlignParentTop);
            categoryParams.AddRule(LayoutRules.AlignParentLeft);
            _frame.AddView(_category, categoryParams);

            var titleParameters = new LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent);
            titleParameters.AddRule(LayoutRules.Below, _category.Id);
            _frame.AddView(_title, titleParameters);

            var socialParams = new LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent);
            socialParams.SetMargins(0, _socialTopMargin, 0, 0);
            // The social bar is pinned to the frame bottom rather than chained below the title.
            socialParams.AddRule(LayoutRules.AlignParentBottom);
            _frame.AddView(_social, socialParams);

            this.AddView(_frame);
        }

        protected virtual void BuildAnnotations()
        {
            _social = new RelativeLayout(Context) { Id = Resource.Id.social };
            // The same light grey serves both colour arguments and the timestamp, all at size 12.
            var color = Color.ParseColor("#cccccc");
            DroidViewUtilities.BuildSocialBarViewCell(Context, _activeArticle, _social, color, color, 12, FONT_TYPE);
            _timeStamp = new TextView(Context);
            DroidViewUtilities.GetTimestamp(_activeArticle, _timeStamp, color, 12, FONT_TYPE);
            LayoutParams positionRuleParams = new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
            positionRuleParams.AddRule(LayoutRules.AlignParentLeft);
            // The timestamp sits at the left inside the social bar.
            _social.AddView(_timeStamp, positionRuleParams);
        }

        protected virtual void BuildMarginFrame()
        {
            _frame = new RelativeLayout(Context);
        }

        protected virtual void BuildTitle()
        {
            var typeface = FontManager.GetTypeFace(FONT_TYPE, string.Empty);
            _title = new EllipsizingTextViewSharp(Context)
            {
                Id = Resource.Id.textview1,
            };
            _title.SetTextSize(ComplexUnitType.Px, _titleTextSizePx);
            _title.SetMaxLines(_hasImage ? 2 : 5);
            _title.Text = _activeArticle.TheItem.Title;
            _title.SetTextColor(Color.Black);
            _title.SetTypeface(typeface, typeface.Style);
        }

        protected virtual void BuildCategory()
        {
            var typeface = FontManager.GetTypeFace(FONT_TYPE, string.Empty);
            _category = new TextView(Context) { Id = Resource.Id.spn_subsection_bar };
            // The category text and its stroked background come from the article's channel name
            // and colour.
            DroidViewUtilities.GetBackgroundStrokedCategory(_category, _activeArticle.Channel.Color, _activeArticle.Channel.Name);
            _category.SetTypeface(typeface, typeface.Style);
        }

        protected virtual void BuildImageArticleCell()
        {
            _image = new UrlImageFrameControl(Context);
            _image.SetScaleType(ImageView.ScaleType.CenterCrop);
            _image.Id = Resource.Id.imageview1;

            // ImageArticle is given only when the item has images; ImageUrl is set in every case.
            if (_activeArticle.TheItem.Images.Count > 0)
            {
                _image.ImageArticle = _activeArticle.TheItem;
            }

            _image.ImageUrl = _activeArticle.TheItem.ImageUrl;
        }
        #endregion

        protected GallerySection GallerySection { get; set; }
        protected VideoSection VideoGallerySection { get; set; }
        protected ArticleSection ArticleSection { get; set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_image != null)
                {
                    // The drawable is cleared before the control is disposed, so the view drops
                    // its reference to the image.
                    _image.SetImageDrawable(null);
                    _image.DisposeIfDisposable();
                }
                // Removing the handlers stops the article and the view model from holding this
                // cell through their events.
                _activeArticle.PropertyChanged -= OnActiveArticlePropertyChanged;
                if (ViewModel != null)
                {
                    ViewModel.PropertyChanged -= ContextViewModelOnPropertyChanged;
                }
                if (_BookmarkIcon != null)
                {
                    _BookmarkIcon.Click -= OnClickBookmarkIcon;
                }
            }

            base.Dispose(disposing);
        }

        protected virtual ImageView AddBookmarkIcon()
        {
            _BookmarkIcon = new ImageView(Context);
            DroidViewUtilities.SetBookmarkIcon(Context, _BookmarkIcon, ViewModel);
            // Initial visibility mirrors the bookmark flag, and later changes arrive through
            // IsBookmarkedArticlePropertyChanged.
            _BookmarkIcon.Visibility = _activeArticle.IsBookmarkedArticle ? ViewStates.Visible : ViewStates.Gone;
            var paramsBookmarkIcon = new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
            // Added to the cell itself, not the frame, aligned to the cell's end edge.
            paramsBookmarkIcon.AddRule(LayoutRules.AlignParentEnd);
            AddView(_BookmarkIcon, paramsBookmarkIcon);
            _BookmarkIcon.Click += OnClickBookmarkIcon;
            return _BookmarkIcon;
        }

        private void OnClickBookmarkIcon(object sender, System.EventArgs e)
        {
            // Taps act only in the bookmarks channel while edit mode is on; anywhere else the icon
            // does nothing.
            if (ViewModel.MenuViewModel.IsBookmarksChannelChosen && ViewModel.IsBookmarksChannelEditMode)
            {
                Animation FadeOut = AnimationUtils.LoadAnimation(Context, Resource.Animation.packageE_deleteBookmarkListItem_fadeOut);
                StartAnimation(FadeOut);
                // FillAfter keeps the cell in its faded end state, and the removal command runs
                // right after the animation starts, without waiting for it to finish.
                FadeOut.FillAfter = true;
                _activeArticle.RemoveBookmarkedArticleCommand.Execute();
            }
        }

        protected virtual void OnActiveArticlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsBookmarkedArticle")
            {
                IsBookmarkedArticlePropertyChanged();
            }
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
                // A bookmarked cell moves its padding from the cell to the frame, so the icon, a
                // direct child, reaches the cell's edge while the content keeps its inset.
                // Unbookmarking restores the layout from BuildArticleCell. Build always pads the
                // cell, so this swap happens only on a change.
                if (_activeArticle.IsBookmarkedArticle)
                {
                    this.SetPadding(0, 0, 0, 0);
                    _frame.SetPadding(_contentPadding, _contentPadding, _contentPadding, _contentPadding);
                }
                else
                {
                    this.SetPadding(_contentPadding, _contentPadding, _contentPadding, _contentPadding);
                    _frame.SetPadding(0, 0, 0, 0);
                }
            }
            catch (System.Exception ex)
            {
                // Failures are logged with their stack trace and not rethrown to the article's
                // event.
                Log.Error("IsBookmarkedArticlePropertyChbanged", "IsBookmarkedArticlePropertyChbangede failed! " + ex.StackTrace);
            }
        }
    }
}
