/*
 * Builds one article tile of the main canvas as a vertical Android LinearLayout, in one of three
 * layouts: an image with its annotations laid over it or placed below it, a full-height image with
 * the content pinned to its bottom edge, or a text-only tile whose title and subtitle line counts
 * are fitted to the tile height. The constructor only stores the section, the article and the view
 * model, and hooks article property changes. Build must be called after LayoutParameters is set,
 * because every size is derived from that width and height. Build also wires the bookmark icon,
 * the greying of viewed articles and the view-model edit-mode changes. Later article changes
 * adjust title padding and icon visibility, and can append the loaded article text to the
 * subtitle. Dispose detaches every handler that was attached.
 */
using System;
using Android.Views;
using Android.Views.Animations;
using Android.Util;
using Android.Widget;
using Evtevel.Core.Converters;
using Evtevel.Core.Models;
using Evtevel.Core.ViewModels;
using LorleTo.Utilities;
using LorleTo.Utils;
using Synolor.Core.Attributes;
using Synolor.Core.Helpers;
using Synolor.Core.Templates;
using Synolor.Droid;
using Evtevel.Plugin.Logger;
using System.Collections.Generic;
using Evtevel.Plugin.FontsManager;
using Android.Graphics;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using System.ComponentModel;
using Android.Content;
using Color = Android.Graphics.Color;

namespace LorleTo.Controls.MainCanvas
{
    /// <summary>
    /// The cell is both the builder and the root view. Child views are created during Build and
    /// kept in fields so that the property-change handlers can restyle them later.
    /// </summary>
    internal class ImageBrowseArticleCell : LinearLayout, ICellBuilder
    {
        private readonly IFontManager<Typeface> _fontManager;
        /// <summary>
        /// Container height minus the canvas cell margin at the top and at the bottom. This is the
        /// vertical budget that every layout divides up.
        /// </summary>
        private int _remainingHeight;
        private int _containerWidth;
        private int _containerHeight;
        /// <summary>
        /// Container width minus the horizontal margin and padding on both sides. BuildAnnotations
        /// compares it with the combined width of the timestamp and the social bar.
        /// </summary>
        private int _netContainerWidth;
        /// <summary>
        /// Set in CalcImageHeight; sizes the image and its FrameLayout container in the
        /// annotated-image layouts.
        /// </summary>
        private int _imageHeight;
        private string _fontType;
        /// <summary>
        /// Computed in Build. The article property-change handler reads it, so that handler relies
        /// on Build having already run.
        /// </summary>
        private SingleUnitAttributes _singleUnitAttributes;
        private readonly ArticleSection _articleSection;
        private readonly ActiveArticle _activeArticle;
        private UrlImageFrameControl _image;
        private LinearLayout _content;
        private TextView _category;
        private EllipsizingTextViewSharp _title;
        private TextView _subtitle;
        private RelativeLayout _annotations;
        private TextView _timeStamp;
        private RelativeLayout _social;
        private FrameLayout _imageContainer;
        private PremiumIconItem premiumIcon;
        /// <summary>
        /// Set when a text-only tile has room for more subtitle lines but ArticleText has not
        /// loaded yet. The handler then appends the text once it arrives.
        /// </summary>
        private bool _insertArticleText;
        /// <summary>
        /// Small fixed ids let RelativeLayout rules such as Above refer to sibling views. The title
        /// id comes from the app resources instead.
        /// </summary>
        private const int ImageId = 4;
        private const int ContentId = 5;
        private const int TitleId = Resource.Id.NoImagetitle;
        private const int CategoryId = 7;
        private const int ImageContainerId = 8;
        private const int SubtitleId = 9;
        /// <summary>
        /// At most two links are shown, and the second one only on tiles whose W is greater than 1.
        /// </summary>
        private const int MaxNumberLinks = 2;
        private const int LINK_TEXT_SIZE = 16;
        static readonly ILog Logger = LogManager.GetLogger("ImageBrowseArticleCell");

        /// <summary>
        /// Holds every link row created by BuildLink, so that DisposeLinksLayout can detach
        /// LinkClick from each one.
        /// </summary>
        protected List<LinearLayout> _linksLayouts;
        private ImageView _BookmarkIcon;
        private FrameLayout _titleContainer;
        private Context _context;

        /// <summary>
        /// If dataContext is not an ArticleSection, or its Item is not an ActiveArticle, the
        /// constructor returns early. The cell is then left with no font manager and no article
        /// subscription.
        /// </summary>
        public ImageBrowseArticleCell(Context context, object dataContext, MainCanvasViewModel viewModel)
            : base(context)
        {
            _context = context;
            this.ContextViewModel = viewModel;
            _articleSection = dataContext as ArticleSection;
            if (_articleSection == null)
            {
                return;
            }           
            _activeArticle = _articleSection.Item as ActiveArticle;
            if (_activeArticle == null)
            {
                return;
            }          
               // The font manager is resolved from the Mvx IoC container. BuildAnnotations,
               // BuildContent and BuildLinks use it for typefaces.
               _fontManager = Mvx.Resolve<IFontManager<Typeface>>();
             // Detached again in Dispose.
             _activeArticle.PropertyChanged += ActiveArticleOnPropertyChanged;
           
        }

        

        public MainCanvasViewModel ContextViewModel { get; set; }

        /// <summary>
        /// Reacts to three article properties: ArticleText, Subscribed and IsBookmarkedArticle.
        /// Each branch reads views that Build created.
        /// </summary>
        private void ActiveArticleOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Text is appended only when AlignNoImageView found spare subtitle lines while the
            // text was still missing.
            if (e.PropertyName == "ArticleText" && _insertArticleText)
            {
                SetArticleText();

            }
          
         
            // For a text-only tile without a category, the bookmark icon shares a FrameLayout with
            // the title. The title's right padding is then widened to the bookmark dimension so
            // the text does not run under the icon. In every other case the right padding mirrors
            // the left padding.
            if (e.PropertyName == "Subscribed")
            {
                // Passes the negated Subscribed flag to the premium icon.
                premiumIcon.Unlock(!_activeArticle.Subscribed);

                if (_activeArticle.IsBookmarkedArticle || _activeArticle.Subscribed)
                {
                    if (!_singleUnitAttributes.HasImage && !_articleSection.Attributes.Category)
                    {
                        int paddingLeft = _title.PaddingLeft;

                        int btpm = Resources.GetDimensionPixelSize(Resource.Dimension.BoolmarkItemRightPadding);
                        _title.SetPadding(paddingLeft, 0, btpm, 0);
                    }
                    else
                    {
                        int paddingLeft = _title.PaddingLeft;
                        _title.SetPadding(paddingLeft, 0, paddingLeft, 0);
                    }
                }
                else
                {
                    int paddingLeft = _title.PaddingLeft;
                    _title.SetPadding(paddingLeft, 0, paddingLeft, 0);
                }


            }

            // Both branches apply the same padding rule. The branches differ only in icon
            // visibility: bookmarking shows the bookmark icon and hides the premium icon.
            if (e.PropertyName == "IsBookmarkedArticle")
            {
                if (_activeArticle.IsBookmarkedArticle)
                {
                    if (!_singleUnitAttributes.HasImage && !_articleSection.Attributes.Category) 
                    {
                        int paddingLeft = _title.PaddingLeft;

                        int btpm = Resources.GetDimensionPixelSize(Resource.Dimension.BoolmarkItemRightPadding);
                        _title.SetPadding(paddingLeft, 0, btpm, 0);

                    }
                    else
                    {
                        int paddingLeft = _title.PaddingLeft;
                        _title.SetPadding(paddingLeft, 0, paddingLeft, 0);

                    }
                    _BookmarkIcon.Visibility = ViewStates.Visible;
                    premiumIcon.Visibility = ViewStates.Gone;
                }
                else
                {

                    if (!_singleUnitAttributes.HasImage && !_articleSection.Attributes.Category) 
                    {
                        int paddingLeft = _title.PaddingLeft;

                        int btpm = Resources.GetDimensionPixelSize(Resource.Dimension.BoolmarkItemRightPadding);
                        _title.SetPadding(paddingLeft, 0, btpm, 0);
                    }
                    else
                    {
                        int paddingLeft = _title.PaddingLeft;
                        _title.SetPadding(paddingLeft, 0, paddingLeft, 0);
                    }
                    _BookmarkIcon.Visibility = ViewStates.Gone;
                    // After un-bookmarking, the premium icon comes back only for subscribed
                    // articles.
                    if (_activeArticle.Subscribed) 
                    {
                        premiumIcon.Visibility = ViewStates.Visible;
                        premiumIcon.Unlock(!_activeArticle.Subscribed);
                    }
                }

            }
        }
        /// <summary>
        /// Detaches the handlers attached in the constructor, in Build and in BuildLink, and
        /// releases the image drawable. Any exception is logged and swallowed so that base.Dispose
        /// still runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (_image != null)
                    {
                        _image.SetImageDrawable(null);
                        _image.DisposeIfDisposable();
                    }

                    // TheItem's handler is attached in Build, so its removal is guarded separately
                    // from the article's own handler.
                    if (_activeArticle != null && _activeArticle.TheItem != null) 
                    {
                        _activeArticle.TheItem.PropertyChanged -= OnArticlePropertyChanged;
                    }
                    if (_activeArticle != null)
                    {
                        _activeArticle.PropertyChanged -= ActiveArticleOnPropertyChanged;
                    }
                    if (ContextViewModel != null) 
                    {
                        ContextViewModel.PropertyChanged -= ContextViewModelOnPropertyChanged;

                    }
                    if (_BookmarkIcon != null)
                        _BookmarkIcon.Click -= OnClickBookmarkIcon;

                    DisposeLinksLayout();
               

                }
                catch (Exception)
                {
                    Logger.Error("Failed disposing PropertyChanged", "Dispose");
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Nothing is done if no link row was ever built. Otherwise each row loses its click
        /// handler before the list is cleared.
        /// </summary>
        private void DisposeLinksLayout()
        {
            if (_linksLayouts == null)
            {
                return;
            }
            foreach (var linksLayout in _linksLayouts)
            {
                linksLayout.Click -= LinkClick;
            }
            _linksLayouts.Clear();
            _linksLayouts.DisposeIfDisposable();
        }

        /// <summary>
        /// Appends the article text after a CRLF. The max and min line counts set earlier on the
        /// subtitle limit how much of it appears.
        /// </summary>
        private void SetArticleText()
        {
            _subtitle.Text = _subtitle.Text + "\r\n"+ _activeArticle.ArticleText ;
        }
        /// <summary>
        /// All geometry comes from LayoutParameters. For example, a height of 300 and a cell margin
        /// of 10 would leave _remainingHeight at 280.
        /// </summary>
        public void Build()
        {
            _containerHeight = LayoutParameters.Height;
            _containerWidth = LayoutParameters.Width;
            _remainingHeight = _containerHeight - (2 * DroidAttributes.MAIN_CANVAS_CELL_MARGIN);
            _netContainerWidth = _containerWidth - ((2 * DroidAttributes.SINGLE_UNIT_HORIZONTAL_MARGIN) + (2 * DroidAttributes.SINGLE_UNIT_HORIZONTAL_PADDING));
            _singleUnitAttributes = AttributesUtils.BuildSingleUnitAttributes(_articleSection, ContextViewModel, _netContainerWidth, _remainingHeight);
            // Must follow BuildSingleUnitAttributes, because it writes ViewType into the object
            // that call returns.
            SetImageViewType();
            _fontType = ContextViewModel.ApplicationAttributes.General.GeneralAttrs.FontType;
            Orientation = Orientation.Vertical;
            // An image with the "Below Image" or "On Image" annotation style goes to
            // BuildImageBrowseCell. Any other style goes to BuildStandardImageView. A tile without
            // an image goes to BuildNoImageCell.
            if (_singleUnitAttributes.HasImage)
            {
                if (_singleUnitAttributes.ViewType != SingleUnitViewType.ImageView)
                    BuildImageBrowseCell();
                else
                {

                    BuildStandardImageView();
                }



            }
            else
            {
                BuildNoImageCell();
            }
            // Viewed articles start desaturated and faded. OnArticlePropertyChanged applies the
            // same treatment if the item becomes viewed later.
            if (_activeArticle.TheItem.IsViewed)
            {
                if (_image != null)
                    _image.SetImageSaturation(DroidAttributes.SINGLE_UNIT_IMAGE_GREY_OUT_SATURATION_LEVEL);

                DroidViewUtilities.GreyOutViews(_title, _timeStamp, DroidAttributes.SINGLE_UNIT_GREY_OUT_OPACITY_LEVEL, _subtitle);

            }
            _activeArticle.TheItem.PropertyChanged += OnArticlePropertyChanged;

            // Same padding rule as in the Subscribed and IsBookmarkedArticle handlers, applied to
            // the initial state.
            if (_activeArticle.IsBookmarkedArticle || _activeArticle.Subscribed)
            {
                if (!_singleUnitAttributes.HasImage && !_articleSection.Attributes.Category) 
                {
                    int paddingLeft = _title.PaddingLeft;

                    int btpm = Resources.GetDimensionPixelSize(Resource.Dimension.BoolmarkItemRightPadding);
                    _title.SetPadding(paddingLeft, 0, btpm, 0);
                }
            }
            // Image tiles put the bookmark icon at the top right of _imageContainer, with the
            // premium icon beside it. Text-only tiles already created their icon in
            // AddBookmarkIcon.
            if (_singleUnitAttributes.HasImage) 
            {
                _BookmarkIcon = new ImageView(base.Context);
                DroidViewUtilities.SetBookmarkIcon(_context, _BookmarkIcon, ContextViewModel);
                _BookmarkIcon.Visibility = _activeArticle.IsBookmarkedArticle ? ViewStates.Visible : ViewStates.Gone;
                FrameLayout.LayoutParams imvLayoutParams = new FrameLayout.LayoutParams(-2, -2) { Gravity = GravityFlags.Right };
                _BookmarkIcon.LayoutParameters = imvLayoutParams;
                _imageContainer.AddView(_BookmarkIcon);

                premiumIcon = PremiumIconItem.AddPremiumIconIfNeeded(_imageContainer, _activeArticle,true);
                   

            }
            
            // Relies on _BookmarkIcon having been created on one of the two paths above.
            _BookmarkIcon.Click += OnClickBookmarkIcon;
            ContextViewModel.PropertyChanged += ContextViewModelOnPropertyChanged;
          
          


            
        }

        /// <summary>
        /// Acts only while the bookmarks channel is chosen and in edit mode. The whole cell fades
        /// out and stays faded because of FillAfter, and then the article's remove command runs.
        /// </summary>
        private void OnClickBookmarkIcon(object sender, EventArgs e)
        {

            if (this.ContextViewModel.MenuViewModel.IsBookmarksChannelChosen && this.ContextViewModel.IsBookmarksChannelEditMode)
            {
                Animation animationFadeOut = AnimationUtils.LoadAnimation(base.Context,Resource.Animator.fadeout);
                StartAnimation(animationFadeOut);
                animationFadeOut.FillAfter = true;
                _activeArticle.RemoveBookmarkedArticleCommand.Execute();
              
                
                
            }


        }

        /// <summary>
        /// When edit mode toggles in the bookmarks channel, the icon drawable is re-applied from
        /// the view model.
        /// </summary>
        private void ContextViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsBookmarksChannelEditMode") 
            {
                if (this.ContextViewModel.MenuViewModel.IsBookmarksChannelChosen && _BookmarkIcon != null) 
                {
                    DroidViewUtilities.SetBookmarkIcon(_context, _BookmarkIcon, ContextViewModel);

                }
            
            }
        }
        
        /// <summary>
        /// Greys out the image and text as soon as the item is marked viewed, matching the initial
        /// treatment in Build.
        /// </summary>
        private void OnArticlePropertyChanged(object sender, PropertyChangedEventArgs property)
        {
            if (property.PropertyName=="IsViewed")
            {
                if (_image != null)
                    _image.SetImageSaturation(DroidAttributes.SINGLE_UNIT_IMAGE_GREY_OUT_SATURATION_LEVEL);

                DroidViewUtilities.GreyOutViews(_title, _timeStamp, DroidAttributes.SINGLE_UNIT_GREY_OUT_OPACITY_LEVEL, _subtitle);
            }
        }

        /// <summary>
        /// Cells at most 30% of the screen width get the small arrow icon, and wider cells get the
        /// play button. For example, on a 1080 px wide screen the threshold is 324 px, so a 300 px
        /// cell gets the arrow. The icon is centred in a RelativeLayout.
        /// </summary>
        private ImageView BuildVidoeIcon()
        {
            var imageView = new ImageView(Context);
            DisplayMetrics datadisplaymetrics = this.Resources.DisplayMetrics;
            var width = datadisplaymetrics.WidthPixels;

            imageView.SetImageDrawable(base.LayoutParameters.Width <= width * 0.3?Resources.GetDrawable(Resource.Drawable.Icon_arrow):Resources.GetDrawable(Resource.Drawable.Play_button));
            var layoutParameters = new RelativeLayout.LayoutParams(-2, -2);
            layoutParameters.AddRule(LayoutRules.CenterInParent);
            imageView.LayoutParameters = layoutParameters;
            return imageView;
        }
        
        /// <summary>
        /// The image fills the width, is _remainingHeight tall, and receives the item's focal point
        /// through CenterX and CenterY.
        /// </summary>
        private void BuildStandardImageView()
        {
            if (_singleUnitAttributes.HasImage)
            {
                _image = new UrlImageFrameControl(Context)
                {
                    LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, _remainingHeight),
                    Id = ImageId,
                    CenterX = _activeArticle.TheItem.ImCenterX,
                    CenterY = _activeArticle.TheItem.ImCenterY,
                };

                _image.SetScaleType(ImageView.ScaleType.FitXy);
                // ImageArticle is assigned only when the item has images, whereas ImageUrl is
                // always assigned.
                if (_image != null && _activeArticle != null && _activeArticle.TheItem != null && _activeArticle.TheItem.Images.Count > 0)
                {
                    _image.ImageArticle = _activeArticle.TheItem;
                }
                _image.ImageUrl = _activeArticle.TheItem.ImageUrl;

            }
            else
            {
                _image = null;
            } 
            
            _category = DroidViewUtilities.BuildImageBrowseCategory(_netContainerWidth, _singleUnitAttributes, _articleSection, ContextViewModel, Context);
            _category.Id = CategoryId;

            // Must run before AlignStandardImageView, which casts _content's layout params and
            // anchors the category to _content.
            BuildStandardContent();
           
            AlignStandardImageView();

         }

        /// <summary>
        /// Children are added to the RelativeLayout in this order: the image, the content anchored
        /// to the bottom, the category, an empty full-size frame and the video icon. Each later
        /// child is drawn over the earlier ones. Build later places the bookmark and premium icons
        /// in that frame.
        /// </summary>
        private void AlignStandardImageView() 
        {
            var view = new RelativeLayout(Context) { LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent), Id = ImageContainerId };
            ((RelativeLayout.LayoutParams)_content.LayoutParameters).AddRule(LayoutRules.AlignParentBottom);
          
            if (_singleUnitAttributes.HasImage)
            {
                // A copy of the image's width and height is used so the image gets RelativeLayout
                // params.
                var imageLp = new RelativeLayout.LayoutParams(_image.LayoutParameters.Width, _image.LayoutParameters.Height);                
                view.AddView(_image, imageLp);
            }
            
            view.AddView(_content);
            if (_articleSection.Attributes.Category && _category != null) 
            {
                view.AddView(_category, AlignStandardCategory());
            }
            _imageContainer = new FrameLayout(Context) { LayoutParameters = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent) };
            view.AddView(_imageContainer);
            AddView(view);

            if (_activeArticle.TheItem.HasVideo) 
            {
                var vi = BuildVidoeIcon();
                var playLayoutParams = new RelativeLayout.LayoutParams(-2, -2);
                playLayoutParams.AddRule(LayoutRules.CenterInParent);
                vi.LayoutParameters = playLayoutParams;
                view.AddView(vi, playLayoutParams);
            }

        }
        /// <summary>
        /// The Bottom flag puts the category directly above the content, and otherwise it sits at
        /// the top. The Left flag aligns it to the left edge, and otherwise to the right edge. For
        /// example, Bottom combined with Left puts it just above the content at the left.
        /// </summary>
        private RelativeLayout.LayoutParams AlignStandardCategory()
        {

            RelativeLayout.LayoutParams layoutCategoryParams = new RelativeLayout.LayoutParams(_category.LayoutParameters.Width, _category.LayoutParameters.Height);
            if (_singleUnitAttributes.CategoryImagePosition.HasFlag(CategoryImagePosition.Bottom))
            {
                layoutCategoryParams.AddRule(LayoutRules.Above, _content.Id);
            }
            else
            {
                layoutCategoryParams.AddRule(LayoutRules.AlignParentTop);
            }
            if (_singleUnitAttributes.CategoryImagePosition.HasFlag(CategoryImagePosition.Left))
            {

                layoutCategoryParams.AddRule(LayoutRules.AlignParentLeft);
            }
            else
            {
                layoutCategoryParams.AddRule(LayoutRules.AlignParentRight, _image.Id);

            }
            return layoutCategoryParams;
        }
        /// <summary>
        /// The content column is pinned to the bottom. If the helper returns no title, the column
        /// is left without a title, annotations or links.
        /// </summary>
        private void BuildStandardContent()
        {
            _content = new LinearLayout(Context)
            {
                LayoutParameters = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent),
                Orientation = Orientation.Vertical,
                Id = ContentId
            };
            _content.SetGravity(GravityFlags.Bottom);
            _title = DroidViewUtilities.BuildImageBrowseTitle(-1, _singleUnitAttributes, _articleSection, Context);
            DroidViewUtilities.SetImageBrowseTextSize(TextType.Title, _articleSection.W, _title);
            if (_title == null)
            {
                return;
            }
            
            _title.Text = _activeArticle.TheItem.Title;
            _title.Id = TitleId;
            
            // Creates _annotations, _timeStamp and _social. The height calculation below reads all
            // three.
            BuildAnnotationsWithImage();

            _content.AddView(_title);
            
            // Link rows are added below the title and before the annotations row.
            if (_activeArticle.TheItem.Links != null && _activeArticle.TheItem.Links.Count > 0)
            {
                BuildLinks(_activeArticle.TheItem.IsViewed);
            }
            var layoutParams = _annotations.LayoutParameters;
            _annotations.SetGravity(GravityFlags.Bottom);
            // The annotations row takes the larger of the social bar height and the timestamp line
            // height.
            layoutParams.Height = _social.Height > _timeStamp.LineHeight ?_social.Height : _timeStamp.LineHeight;

            if (_annotations.ChildCount > 0)
            {
                _content.AddView(_annotations);
            }
            // Fixes the title at two lines and applies the overlay background.
            SetContentBackgroundParams();
           
        }

        /// <summary>
        /// The match is exact and case-sensitive. Any other value, including null, falls to the
        /// default branch, which selects ImageView.
        /// </summary>
        private void SetImageViewType()
        {
            switch (_articleSection.Attributes.AnnotationStyle)
            {
                case("Below Image"):
                    _singleUnitAttributes.ViewType = SingleUnitViewType.ImageViewBottomAnnotations;
                    break;
                case("On Image"):
                    _singleUnitAttributes.ViewType = SingleUnitViewType.ImageViewOnImageAnnotations;
                    break;
                default:
                    _singleUnitAttributes.ViewType = SingleUnitViewType.ImageView;
                    break; 
            }

        }
        /// <summary>
        /// Annotations are built first because AlignNoImageView measures them. The content is added
        /// to the cell before the annotations row, so annotations sit at the bottom.
        /// </summary>
        private void BuildNoImageCell()
        {
            BuildNoImageAnnotations();
            BuildContent();
            AlignNoImageView();
            AddView(_content);
            if (_annotations.ChildCount > 0)
            {
                AddView(_annotations);
            }    
        }

        /// <summary>
        /// Fits a text-only tile to its height. Available height is _remainingHeight minus the
        /// category height (when shown) minus the annotations height (when the timestamp or
        /// annotation is on). The title then gets as many whole lines as fit, and the subtitle gets
        /// the rest.
        /// </summary>
        private void AlignNoImageView()
        {
            // Must follow BuildContent, which creates _category and _title, because this places
            // them into _content.
            AddBookmarkIcon();
            
            DroidViewUtilities.SetImageBrowseContentPadding(_articleSection.Attributes.OverlayPadding, _annotations);
            

            // Bottom padding becomes half of the right padding; for example, a right padding of 20
            // gives a bottom padding of 10.
            _annotations.SetPadding(_annotations.PaddingLeft, _annotations.PaddingTop, _annotations.PaddingRight, (_annotations.PaddingRight /2));
            var paddingLeft = _annotations.PaddingLeft;
            // The annotations row's left padding becomes the common inset: the category also uses
            // it as top padding, and the title uses it on both sides.
            _category.SetPadding(paddingLeft,paddingLeft,paddingLeft, 0);
            _title.SetPadding(paddingLeft, 0, paddingLeft, 0);
            // Measures at exactly the cell width with unbounded height, to get each view's natural
            // height.
            var widthSpec = MeasureSpec.MakeMeasureSpec(LayoutParameters.Width, MeasureSpecMode.Exactly);
            var heightSpec = MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
            
            _category.Measure(widthSpec, heightSpec);            
            _annotations.Measure(widthSpec, heightSpec);

            var annotationsHeight = _annotations.MeasuredHeight;
          
            _title.Measure(widthSpec, heightSpec);
            Paint.FontMetricsInt fontMetrics = _title.Paint.GetFontMetricsInt();
            

            // FontMetrics Top lies above the baseline and Bottom below it, so their distance is
            // the full extent of one line.
            int titleTextHeight = Math.Abs(fontMetrics.Top - fontMetrics.Bottom);
            var tempHeight = _remainingHeight;

            if (_articleSection.Attributes.Category)
            {
                tempHeight -= _category.MeasuredHeight;
            }


            if (_articleSection.Attributes.Annotation || _articleSection.Attributes.Timestamp)
            {
                tempHeight -= annotationsHeight;
            }

            // Integer division, for example with remaining height 280, category 40 and annotations
            // 30 there are 210 px left. A line extent of 50 then allows 4 lines, so a six-line
            // title is cut to 4 lines.
            var maximumNumlines = tempHeight / titleTextHeight;
            var numLines = _title.LineCount > maximumNumlines? maximumNumlines: _title.LineCount;
            if (numLines > maximumNumlines)
            {
                numLines = maximumNumlines;
            }


           
            

            _title.SetMaxLines(numLines);
            _title.SetMinLines(numLines);
           
            _title.Id = TitleId;

          

            BuildNoImageSubtitle();
            _subtitle.SetPadding(_title.PaddingLeft, _title.PaddingTop, _title.PaddingLeft, 0);
            // Subtracts one LinkHeight, or two when there are at least two links and W is greater
            // than 1. This mirrors BuildLinks, which shows the second link only then. For example,
            // with LinkHeight 48, three links and W of 2, 96 px are removed.
            var remainingSubTitleHeight = tempHeight - _title.MeasuredHeight;
            if(_activeArticle.TheItem.Links != null && _activeArticle.TheItem.Links.Count > 0)
            {
                remainingSubTitleHeight -=
                    (_activeArticle.TheItem.Links.Count >= MaxNumberLinks && _articleSection.W > 1)
                                 ? (Resources.GetDimensionPixelSize(Resource.Dimension.LinkHeight)*2)
                                 : Resources.GetDimensionPixelSize(Resource.Dimension.LinkHeight);

            }
            
            widthSpec = MeasureSpec.MakeMeasureSpec(LayoutParameters.Width, MeasureSpecMode.Exactly);
            heightSpec = MeasureSpec.MakeMeasureSpec(remainingSubTitleHeight, MeasureSpecMode.AtMost);
            _subtitle.Measure(widthSpec, heightSpec);
            // For example, 150 px of space minus a top padding of 10 px, with a LineHeight of 35,
            // gives 4 lines. The subtitle is then held at exactly that count.
            var maxSubtitleLines = (remainingSubTitleHeight - _subtitle.PaddingTop) / _subtitle.LineHeight;
            _subtitle.LayoutParameters = new LinearLayout.LayoutParams(base.LayoutParameters.Width, ViewGroup.LayoutParams.WrapContent);
            _subtitle.SetMaxLines(maxSubtitleLines);
            _subtitle.SetMinLines(maxSubtitleLines);

            // The subtitle is extended with the article text, either immediately or, via
            // _insertArticleText, once the text arrives.
            if (maxSubtitleLines > _subtitle.LineCount)
            {
                // Need to extend the text of the article text - subtitle is too short               
                if (string.IsNullOrEmpty(_activeArticle.ArticleText))
                {
                    // ArticleText not yet loaded, wait until load is done
                    _insertArticleText = true;
                }
                else
                {
                    SetArticleText();
                }
            }
            _content.AddView(_subtitle);           
            
            if (_activeArticle.TheItem.Links != null && _activeArticle.TheItem.Links.Count > 0)
            {
                // Link rows use the shared left inset as their right margin.
                BuildLinks(_activeArticle.TheItem.IsViewed, paddingLeft);
            }
        }

        /// <summary>
        /// With a category, the category, bookmark icon and premium icon share one FrameLayout row,
        /// and the title follows it. Without a category, the title shares the frame with the icons,
        /// which is why its right padding is widened for the bookmark.
        /// </summary>
        private void AddBookmarkIcon()
        {
            _BookmarkIcon = new ImageView(base.Context);
            DroidViewUtilities.SetBookmarkIcon(_context, _BookmarkIcon, ContextViewModel);
            _BookmarkIcon.Visibility = _activeArticle.IsBookmarkedArticle ? ViewStates.Visible : ViewStates.Gone;
            LinearLayout.LayoutParams imvLayoutParams = new LinearLayout.LayoutParams(-2, -2) { Gravity = GravityFlags.Right };
            _BookmarkIcon.LayoutParameters = imvLayoutParams;
            if (_articleSection.Attributes.Category)
            {

                _titleContainer = new FrameLayout(Context) { LayoutParameters = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent) };
                _titleContainer.AddView(_category, _category.LayoutParameters);
                _titleContainer.AddView(_BookmarkIcon, imvLayoutParams);
                premiumIcon = PremiumIconItem.AddPremiumIconIfNeeded(_titleContainer, _activeArticle, true);
                _content.AddView(_titleContainer);
            }
            
            if (!_articleSection.Attributes.Category)
            {
                _titleContainer = new FrameLayout(Context) { LayoutParameters = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent) };
                _titleContainer.AddView(_title, _title.LayoutParameters);
                _titleContainer.AddView(_BookmarkIcon, imvLayoutParams);
                premiumIcon = PremiumIconItem.AddPremiumIconIfNeeded(_titleContainer, _activeArticle, true);
                _content.AddView(_titleContainer);
            }
            else
            {
                _content.AddView(_title);
            }
         

        }
        /// <summary>
        /// The timestamp goes at the bottom left and the social bar at the bottom right. The row is
        /// hidden when neither is enabled.
        /// </summary>
        private void BuildNoImageAnnotations()
        {
            InitSocialBar();
            BuildAnnotations();
            var socialParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            var textParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent );
            socialParams.AddRule(LayoutRules.AlignParentBottom);
            socialParams.AddRule(LayoutRules.AlignParentRight);
            textParams.AddRule(LayoutRules.AlignParentBottom);
            if (_articleSection.Attributes.Timestamp)
            {
                _annotations.AddView(_timeStamp, textParams);
            }
            if (_articleSection.Attributes.Annotation)
            {
                _annotations.AddView(_social, socialParams); 
            } 
            _annotations.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            _annotations.Visibility = _annotations.ChildCount == 0? ViewStates.Gone : ViewStates.Visible;
        }
        
        /// <summary>
        /// Annotations come first because BuildImage, through CalcImageHeight, measures them in the
        /// below-image style. Links are added to the content before the image is created.
        /// </summary>
        private void BuildImageBrowseCell()
        {

            BuildAnnotationsWithImage();
            BuildContent();
            if(_activeArticle.TheItem.Links != null && _activeArticle.TheItem.Links.Count > 0)
            {
                BuildLinks(_activeArticle.TheItem.IsViewed);
            }
            
            BuildImage();
            AlignViews();

        }

        private void BuildAnnotationsWithImage()
        {
            InitSocialBar();
            BuildAnnotations();
            SetAnnotationsLayout();
            _annotations.Visibility = _annotations.ChildCount == 0? ViewStates.Gone : ViewStates.Visible;
        }
        
        /// <summary>
        /// For "Below Image", the content overlays the image inside the frame and the annotations
        /// row follows the frame as a sibling. Together they fill _remainingHeight. For "On Image",
        /// the annotations join the content overlay. The video icon is added last, so it is drawn
        /// on top.
        /// </summary>
        private void AlignViews()
        {
            _imageContainer = new FrameLayout(Context) { LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, _imageHeight), Id = ImageContainerId };


            _imageContainer.AddView(_image);

            if (_singleUnitAttributes.ViewType == SingleUnitViewType.ImageViewBottomAnnotations)
            {
                _imageContainer.AddView(_content, _content.LayoutParameters);

                AddView(_imageContainer);
                if (_annotations.ChildCount > 0)
                {
                    AddView(_annotations);
                }
            }
            else
            {
                if (_annotations.ChildCount > 0)
                {
                    _content.AddView(_annotations);
                }

                _imageContainer.AddView(_content);

                AddView(_imageContainer);
            }
            SetContentBackgroundParams();
            if (_activeArticle.TheItem.HasVideo)
            {
                var vi = BuildVidoeIcon();
                _imageContainer.AddView(vi);
            }
        }

        /// <summary>
        /// The timestamp is styled from TimestampFontAttributes, and the social bar reuses those
        /// font attributes. The social bar is hidden when its width plus the timestamp text width
        /// exceeds the net width. For example, a net width of 300 with text of 120 and a bar of 200
        /// gives 320, so the bar is hidden.
        /// </summary>
        private void BuildAnnotations()
        {
            
            var attributes = _articleSection.Attributes;
            var articleItemHasTimestamp = attributes.Timestamp;
            var articleItemHasAnnotation = attributes.Annotation;
            
            if (articleItemHasTimestamp)
            {
                var typeFace = _fontManager.GetTypeFace(ContextViewModel.ApplicationAttributes.General.GeneralAttrs.FontType, string.Empty);
                var attr = new FontAttributes(_articleSection.Attributes.TimestampFontAttributes);

                _timeStamp.SetTypeface(typeFace, attr.Style.GetTypefaceStyle());
                _timeStamp.TextSize = (float)(attr.Size); 						 				
                _timeStamp.SetTextColor(Color.ParseColor(attr.Color));
                _timeStamp.SetTypeface(typeFace, attr.Style.GetTypefaceStyle());
                _timeStamp.Text = TimeConverter.GetTimestampByType(_activeArticle.TheItem.DataPublished, _articleSection.Attributes.TimestampFormat);
                
                _timeStamp.SetSingleLine(true);
            }

            // to check if the space left to social
            var listWidth = _timeStamp.Paint.MeasureText(_timeStamp.Text, 0, _timeStamp.Text.Length);


            if (articleItemHasAnnotation)
            {
                // build social bar
                var iconAttrs = new IconAttributes(_articleSection.Attributes.AnnotationIconAttributes);
                var articleAttrs = new FontAttributes(_articleSection.Attributes.TimestampFontAttributes);
                DroidViewUtilities.BuildSocialBarViewCell(Context, _activeArticle, _social, iconAttrs, articleAttrs);


            }

            var socialWidth = _social.Width;
           

            _social.Visibility = (socialWidth + listWidth) > _netContainerWidth ? ViewStates.Gone : ViewStates.Visible;
        }

        /// <summary>
        /// Finds the likes counter by resource id inside the social bar, so it expects the bar to
        /// have been built by BuildSocialBarViewCell.
        /// </summary>
        public void UpdateLikesText()
        {
            var likes = _social.FindViewById<TextView>(Resource.Id.likesCounter);
            likes.Text = _activeArticle.Annotations.Likes.ToString();          
            
        }
        /// <summary>
        /// Both views are centred vertically, and the social bar is always placed RightOf the
        /// timestamp. A case-insensitive "right" position also pins the bar to the right edge. Only
        /// the below-image style pads this row, because for on-image annotations the padding comes
        /// from the content.
        /// </summary>
        private void SetAnnotationsLayout()
        {
            var attributes = _articleSection.Attributes;
            var articleItemHasTimestamp = attributes.Timestamp;
            var articleItemHasAnnotation = attributes.Annotation;
            var socialLayoutParams = new RelativeLayout.LayoutParams(-2, -2);
            var timestampLayoutParams = new RelativeLayout.LayoutParams(-2, -2);

            if (_singleUnitAttributes.ViewType == SingleUnitViewType.ImageViewBottomAnnotations)
            {
                DroidViewUtilities.SetImageBrowseAnnotationsPadding(_articleSection.Attributes.OverlayPadding, _annotations);
            }

            socialLayoutParams.AddRule(LayoutRules.CenterVertical);
            timestampLayoutParams.AddRule(LayoutRules.CenterVertical);

            if (_articleSection.Attributes.AnnotationPosition.ToLower() == "right")
            {
                socialLayoutParams.AddRule(LayoutRules.AlignParentRight);
            }
            socialLayoutParams.AddRule(LayoutRules.RightOf, _timeStamp.Id);

            if (articleItemHasTimestamp)
            {
                _annotations.AddView(_timeStamp, timestampLayoutParams);
            }

            if (articleItemHasAnnotation)
            {
                _annotations.AddView(_social, socialLayoutParams);
            }
        }

        /// <summary>
        /// Creates a fresh annotations row, timestamp and social bar. Their resource ids let the
        /// RightOf rule refer to the timestamp.
        /// </summary>
        private void InitSocialBar()
        {
            _annotations = new RelativeLayout(base.Context)
            {
                LayoutParameters = new ViewGroup.LayoutParams(-2, -1)
            };
            _annotations.Id = Resource.Id.ImageBrowseAnnotataionsTimeStampId;
            _timeStamp = new TextView(base.Context)
            {
                LayoutParameters =
                    new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent)
            };
            _timeStamp.Id = Resource.Id.ImageBrowseTimeStampId;
            
            _social = new RelativeLayout(base.Context) { LayoutParameters = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent) };
            _social.Id = Resource.Id.ImageBrowseAnnotataionsBarId;
        }
        
        
        /// <summary>
        /// The image is given MatchParent width and the height from CalcImageHeight.
        /// </summary>
        private void BuildImage()
        {
            _image = new UrlImageFrameControl(base.Context)
            {
                Id = ImageId
            };

            CalcImageHeight();

            var layoutParams = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, _imageHeight);
            _image.LayoutParameters = layoutParams;

            if (_image!= null && _activeArticle != null && _activeArticle.TheItem != null && _activeArticle.TheItem.Images.Count > 0)
            {
                _image.ImageArticle = _activeArticle.TheItem;
            }

            if (_activeArticle != null)
            {
                _image.ImageUrl = _activeArticle.TheItem.ImageUrl;
            }

            _image.SetScaleType(ImageView.ScaleType.FitXy);
        }
        
        /// <summary>
        /// For the below-image style, the image gives up the annotations height; for example, 280
        /// minus 40 leaves 240. Otherwise the image takes the full _remainingHeight.
        /// </summary>
        private void CalcImageHeight()
        {
            if (_singleUnitAttributes.ViewType == SingleUnitViewType.ImageViewBottomAnnotations)
            {

                var widthSpec = MeasureSpec.MakeMeasureSpec(LayoutParameters.Width, MeasureSpecMode.Exactly);
                var heightSpec = MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
                _annotations.Measure(widthSpec, heightSpec);

                _imageHeight = _annotations.ChildCount > 0 ? _remainingHeight - _annotations.MeasuredHeight : _remainingHeight;
            }
            else
            {
                _imageHeight = _remainingHeight;
            }
        }
        
        /// <summary>
        /// Uses FrameLayout params with bottom gravity so the column sits at the bottom of the
        /// image container in AlignViews. The category shows the channel name in capitals on a
        /// single line. Only image tiles add the category and title here; text-only tiles place
        /// them in AddBookmarkIcon.
        /// </summary>
        private void BuildContent()
        {
            _content = new LinearLayout(Context)
            {
                LayoutParameters = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent, GravityFlags.Bottom),
                Orientation = Orientation.Vertical,
                Id = ContentId
            };
            _content.SetGravity(GravityFlags.Bottom);
            _category = new TextView(Context) {Id = CategoryId, LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent)};
            _category.SetSingleLine();
            _category.SetAllCaps(true);
            _title = new EllipsizingTextViewSharp(Context) { LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent) };
            _title.Id = TitleId;

            DroidViewUtilities.SetTextViewAttributes(_category, _fontType, _articleSection.Attributes.CategoryFontAttributes, _fontManager, _activeArticle.Channel.Name);
            DroidViewUtilities.SetTextViewAttributes(_title, _fontType, _articleSection.Attributes.TitleFontAttributes, _fontManager, _activeArticle.TheItem.Title);
            DroidViewUtilities.SetImageBrowseTextSize(TextType.Title, _articleSection.W, _title);
            
            _title.SetMinLines(1);
            if (_singleUnitAttributes.HasImage)
            {
                if(_articleSection.Attributes.Category) 
                {
                    _content.AddView(_category);
                }
                _content.AddView(_title);
            }
                     
        }

        /// <summary>
        /// One link yields one row. Two or more links yield the first row, plus the second only
        /// when W is greater than 1. The list is created on first use.
        /// </summary>
        private void BuildLinks(bool isviewed, int padding = 0)
        {
            if (_linksLayouts == null)
            {
                _linksLayouts = new List<LinearLayout>();
            }
            var generalTypeface = _fontManager.GetTypeFace(ContextViewModel.ApplicationAttributes.General.GeneralAttrs.FontType, string.Empty);
            var linkTextAttributes = new FontAttributes(_articleSection.Attributes.RunningFontAttributes);
            var titleAttributes = new FontAttributes(_articleSection.Attributes.TitleFontAttributes);
           
            var linksCount = _activeArticle.TheItem.Links.Count;
            switch (linksCount)
            {
                case 1:
                    BuildLink(_activeArticle.TheItem.Links[0], generalTypeface, linkTextAttributes, titleAttributes, padding, 0, _activeArticle.TheItem.IsViewed);
                    break;
                default:
                    BuildLink(_activeArticle.TheItem.Links[0], generalTypeface, linkTextAttributes, titleAttributes, padding, 0, _activeArticle.TheItem.IsViewed);
                    if (_articleSection.W > 1)
                    {        
                     BuildLink(_activeArticle.TheItem.Links[1], generalTypeface, linkTextAttributes, titleAttributes, padding, 1, _activeArticle.TheItem.IsViewed);           
                    }
                    break;
            }            
        }

        /// <summary>
        /// Each row holds an arrow tinted with the title colour and up to two lines of link text.
        /// The row's Tag stores its position for LinkClick.
        /// </summary>
        private void BuildLink(Link linkArticle, Typeface generalTypeface, FontAttributes linkTextAttributes, FontAttributes titleAttributes, int padding, int position, bool isViewed)
        {
            var link = new LinearLayout(_content.Context);
            var layoutParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            layoutParams.SetMargins(0, 0, padding, 0);

            link.LayoutParameters = layoutParams;
            link.Clickable = true;
            var imc = new ImageView(_content.Context);
            var arrowParams = new LinearLayout.LayoutParams(_content.Resources.GetDimensionPixelSize(Resource.Dimension.SmallArrowWidth), _content.Resources.GetDimensionPixelSize(Resource.Dimension.SmallArrowWidth));
            arrowParams.Gravity = GravityFlags.Top;
            arrowParams.SetMargins(0, _content.Resources.GetDimensionPixelSize(Resource.Dimension.SmallArrowLeftMargin), _content.Resources.GetDimensionPixelSize(Resource.Dimension.SmallArrowRightMargin), 0);
            imc.LayoutParameters = arrowParams;
            imc.SetImageDrawable(_content.Resources.GetDrawable(Resource.Drawable.Arrow));
            imc.SetColorFilter(Color.ParseColor(titleAttributes.Color));
            link.AddView(imc);

            var linkText = new EllipsizingTextViewSharp(_content.Context);
            var linkTextParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            linkTextParams.Gravity = GravityFlags.CenterVertical;
            linkText.LayoutParameters = linkTextParams;
            linkText.SetMaxLines(2);
            linkText.SetMinLines(1);
            linkText.Gravity = GravityFlags.CenterVertical;
            linkText.Text = linkArticle.DisplayText;
            linkText.SetTextSize(Android.Util.ComplexUnitType.Dip, LINK_TEXT_SIZE);
            linkText.SetTypeface(generalTypeface, linkTextAttributes.Style.GetTypefaceStyle());

            // A negative attribute means the state is absent. Android uses the first spec that
            // matches, so unpressed text takes the link colour and pressed text takes
            // BackgroundPressed.
            var states = new[] {new[] {-global::Android.Resource.Attribute.StatePressed}, new[] {global::Android.Resource.Attribute.StatePressed }};
            var colors = new[] { (int)Color.ParseColor(linkTextAttributes.Color), (int)_content.Resources.GetColor(Resource.Color.BackgroundPressed)};

            var colorStateList =  new Android.Content.Res.ColorStateList(states, colors);

            // Links of a viewed article are drawn at half opacity.
            if (isViewed)
            {
                linkText.Alpha = 0.5f;
            }



          linkText.SetTextColor(colorStateList);
            link.AddView(linkText);
            _content.AddView(link);
            link.Tag = position; 
            link.Click += LinkClick;
            _linksLayouts.Add(link);
        }

        /// <summary>
        /// Reads the position back from the row's Tag. A missing tag, an unparsable tag or an
        /// out-of-range position is ignored; otherwise the link opens through the view model.
        /// </summary>
        private void LinkClick(object sender, EventArgs e)
        {
            var link = sender as LinearLayout;
            if (link == null)
            {
                return;
            }
            if( link.Tag == null)
            {
                return;
            }
            int linkPos;
            if (!int.TryParse(link.Tag.ToString(), out linkPos))
            {
                return;
            }

            if (linkPos >= _activeArticle.TheItem.Links.Count || linkPos < 0)
            {
                return;
            }
            ContextViewModel.OpenArticleByUrlCommand.Execute(_activeArticle.TheItem.Links[linkPos]);
        }
        
        /// <summary>
        /// Extra line spacing is a third of the text size; for example, 30 px text gets 9.9 px
        /// added between lines.
        /// </summary>
        private void BuildNoImageSubtitle()
        {
            _subtitle = new EllipsizingTextViewSharp(base.Context) { Id = SubtitleId, LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent) };
            DroidViewUtilities.SetTextViewAttributes(_subtitle, _fontType, _articleSection.Attributes.RunningFontAttributes, _fontManager, _activeArticle.TheItem.Subtitle);
            // CalcTitleHeight needs the bookmark icon, so this must run after AddBookmarkIcon.
            CalcTitleHeight();
            DroidViewUtilities.SetImageBrowseTextSize(TextType.Subtitle, _articleSection.W, _subtitle);
            var spacing = (float)(_subtitle.TextSize * 0.33);
            _subtitle.SetLineSpacing(spacing, 1f);

        }
        
        /// <summary>
        /// Measures the title at the cell width, bounded by the cell height, and fixes the title's
        /// height to the result. The params type follows the parent: LinearLayout params when the
        /// title sits directly in _content (category case), FrameLayout params when it sits in
        /// _titleContainer.
        /// </summary>
        private void CalcTitleHeight()
        {


            FrameLayout.LayoutParams imvLayoutParams = new FrameLayout.LayoutParams(-2, -2) { Gravity = GravityFlags.Right };
            _BookmarkIcon.LayoutParameters = imvLayoutParams;
            var widthSpec = MeasureSpec.MakeMeasureSpec(LayoutParameters.Width, MeasureSpecMode.Exactly);
            var heightSpec = MeasureSpec.MakeMeasureSpec(LayoutParameters.Height, MeasureSpecMode.AtMost);
            _title.Measure(widthSpec, heightSpec);

            if (_title != null)
            {
                if (_articleSection.Attributes.Category)
                {
                    _title.LayoutParameters = new LinearLayout.LayoutParams(base.LayoutParameters.Width, _title.MeasuredHeight);
                }
                else 
                {
                    _title.LayoutParameters = new FrameLayout.LayoutParams(base.LayoutParameters.Width, _title.MeasuredHeight);
                }
            }          
        }

        /// <summary>
        /// Fixes the title at exactly two lines and pads the content. It then measures the content
        /// and freezes the title height, so that the overlay style gets the content's measured
        /// height.
        /// </summary>
        private void SetContentBackgroundParams()
        {
            _title.SetMinLines(2);
            _title.SetMaxLines(2);            
            DroidViewUtilities.SetImageBrowseContentPadding(_articleSection.Attributes.OverlayPadding, _content);
            var widthSpec = MeasureSpec.MakeMeasureSpec(LayoutParameters.Width, MeasureSpecMode.Exactly);
            var heightSpec = MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
            _content.Measure(widthSpec, heightSpec);
            _title.SetHeight(_title.MeasuredHeight);

            DroidViewUtilities.SetOverlayStyle(_articleSection.Attributes.OverlayStyle, _content, _content.MeasuredHeight, _title);
        }
    }
}
