/*
 * Builds one article tile for the main canvas as a RelativeLayout: either a full-bleed image tile,
 * or a stacked tile of category, title, annotations, image, caption and subtitle, chosen from the
 * section's string attributes. Build needs LayoutParameters set first. It derives net sizes, turns
 * the attributes into a SingleUnitAttributes record, builds the views, then adds bookmark and
 * premium icons. Builders share a vertical budget in _remainingHeight and subtract what they use,
 * so the subtitle gets only what is left. Property-change handlers on the article, its item and
 * the view model update the views until Dispose detaches them.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using Cirrious.CrossCore;
using Synolor.Core.Helpers;
using Cirrious.MvvmCross.Droid.Views;
using Evtevel.Core.Converters;
using Evtevel.Core.Models;
using Evtevel.Core.ViewModels;
using LorleTo.Utilities;
using LorleTo.Utils;
using Evtevel.Plugin.FontsManager;
using Evtevel.Plugin.Logger;
using Synolor.Core.Templates;
using Synolor.Droid;
using Math = System.Math;

namespace LorleTo.Controls.MainCanvas
{
    /// <summary>
    /// Construction only captures data and subscriptions, and every view is created in Build. A
    /// cell whose data context is not an ArticleSection holding an ActiveArticle gets no font
    /// manager and no article subscription.
    /// </summary>
    internal class ArticleCell : RelativeLayout, ICellBuilder
    {
        private ISettings _settings;
        private IFontManager<Typeface> _fontManager;
        private readonly Context _context;
        /// <summary>
        /// Scale for category and caption font sizes, computed in the constructor. It stays 1 when
        /// the constructor returns early.
        /// </summary>
        private readonly float _fontSizeFactor = 1;
        private readonly ArticleSection _articleSection;
        private readonly ActiveArticle _activeArticle;
        private LinearLayout _textContainer;
        private TextView _textViewCategory;
        private ViewGroup _captionContainer;
        private TextView _subtitle;
        private PremiumIconItem premiumIcon;
        private TextView _title;
        private TextView _timeStamp;
        private ImageView _BookmarkIcon;
        private static readonly ILog Logger = LogManager.GetLogger("ArticleCell");
        /// <summary>
        /// Running total of the overlay caption and credit heights. BuildOverlayCaption adds to it
        /// and uses the sum as the caption container's height.
        /// </summary>
        private int _captionHeight;
        /// <summary>
        /// Vertical pixels still free in the cell. Build starts it at the container height minus
        /// both vertical margins, and each builder subtracts the height it takes, so the build
        /// order decides which parts get room.
        /// </summary>
        private int _remainingHeight;
        private int _containerWidth;
        private int _containerHeight;
        /// <summary>
        /// Width available to content: the container width minus both horizontal margins and both
        /// horizontal paddings.
        /// </summary>
        private int _netContainerWidth;
        private RelativeLayout _imageRelativeLayoutContainer;
        private UrlImageFrameControl _urlImageControl;
        /// <summary>
        /// Layout choices parsed once from the section attributes by BuildSingleUnitAttributes.
        /// Every builder reads it, so it must exist before BuildUnit runs.
        /// </summary>
        private SingleUnitAttributes _singleUnitAttributes;
        /// <summary>
        /// Set by BuildSubtitle when the subtitle had room to spare and the article text was still
        /// empty, so a later ArticleText change can fill the subtitle.
        /// </summary>
        private bool _insertArticleText;


        /// <summary>
        /// Leaves the cell inert when dataContext is not an ArticleSection or its Item is not an
        /// ActiveArticle. Only after both checks pass is the font manager resolved and the
        /// article's property listener attached.
        /// </summary>
        public ArticleCell(Context context, object dataContext, MainCanvasViewModel viewModel)
            : base(context)
        {
            _context = context;
            ContextViewModel = viewModel;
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

            _fontManager = Mvx.Resolve<IFontManager<Typeface>>();
            _activeArticle.PropertyChanged += ArticleCell_PropertyChanged;

            // Screen width in pixels divided by the article_maxlayoutwidth dimension. Example: a
            // 1080 px wide screen against a 720 px dimension gives 1.5, so a category font size of
            // 12 becomes 18 px.
            _fontSizeFactor = context.Resources.DisplayMetrics.WidthPixels / Resources.GetDimension(Resource.Dimension.article_maxlayoutwidth);
        }

        #region Cell

        public MainCanvasViewModel ContextViewModel { get; set; }
        public int GridHeight { get; set; }
        public int GridWidth { get; set; }

        /// <summary>
        /// Reads the cell's size from LayoutParameters, so the grid must assign them before
        /// calling. The order matters: the net sizes feed the image-size check in
        /// BuildSingleUnitAttributes, and AddCellIcons relies on the title and image container that
        /// BuildUnit creates.
        /// </summary>
        public void Build()
        {
            _containerHeight = LayoutParameters.Height;
            _containerWidth = LayoutParameters.Width;

            _remainingHeight = _containerHeight - (2 * DroidAttributes.SINGLE_UNIT_VERTICAL_MARGIN);
            // Example: a 400 px wide cell with a horizontal margin of 10 and a padding of 5 gives
            // 400 - (20 + 10) = 370 px of net width.
            _netContainerWidth = _containerWidth - ((2 * DroidAttributes.SINGLE_UNIT_HORIZONTAL_MARGIN) + (2 * DroidAttributes.SINGLE_UNIT_HORIZONTAL_PADDING));

            BuildSingleUnitAttributes();
                
            BuildUnit();
            AddCellIcons();

            // Subscribed last, so the bookmark icon that this handler refreshes already exists.
            ContextViewModel.PropertyChanged += ContextViewModelOnPropertyChanged;
        }

        /// <summary>
        /// Only a change of IsBookmarksChannelEditMode while the bookmarks channel is chosen
        /// redraws the bookmark icon. All other view-model changes are ignored.
        /// </summary>
        private void ContextViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsBookmarksChannelEditMode" && ContextViewModel.MenuViewModel.IsBookmarksChannelChosen)
            {
                if (_BookmarkIcon != null)
                {
                    DroidViewUtilities.SetBookmarkIcon(_context, _BookmarkIcon, ContextViewModel);
                }
            }
        }

        /// <summary>
        /// Creates the bookmark icon pinned to the top-right corner and shows it only for
        /// bookmarked articles. It places the icon, together with the premium icon, inside the
        /// image container, or directly on the cell when there is no image.
        /// </summary>
        private void AddCellIcons()
        {
            _BookmarkIcon = new ImageView(Context);
            var layoutParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            layoutParams.AddRule(LayoutRules.AlignParentTop);
            layoutParams.AddRule(LayoutRules.AlignParentRight);
            _BookmarkIcon.LayoutParameters = layoutParams;

            DroidViewUtilities.SetBookmarkIcon(_context, _BookmarkIcon, ContextViewModel);


            _BookmarkIcon.Visibility = _activeArticle.IsBookmarkedArticle ? ViewStates.Visible : ViewStates.Gone;

            // Without an image the icons sit over the text. The title therefore gets right padding
            // of bookmarkobtainpadding to keep its text clear of them.
            if (_activeArticle.IsBookmarkedArticle || _activeArticle.Subscribed)
            {
                if (!_singleUnitAttributes.HasImage)
                {
                    int paddingBookmark = Resources.GetDimensionPixelSize(Resource.Dimension.bookmarkobtainpadding);
                    _title.SetPadding(0, 0, paddingBookmark, 0);
                }
            }

            if (_singleUnitAttributes.HasImage)
            {
                _imageRelativeLayoutContainer.AddView(_BookmarkIcon);
                premiumIcon = PremiumIconItem.AddPremiumIconIfNeeded(_imageRelativeLayoutContainer, _activeArticle, true);
            }
            else
            {
                int paddingHorizontal = Resources.GetDimensionPixelSize(Resource.Dimension.bookmark_icon_padding__horizontal);
                int paddingVertical = Resources.GetDimensionPixelSize(Resource.Dimension.bookmark_icon_padding__vertical);
                // Icons on the bare cell get top and right padding. When PremiumIconItem adds a
                // premium icon, it gets the same padding so both icons line up.
                _BookmarkIcon.SetPadding(0, paddingVertical, paddingHorizontal, 0);

                AddView(_BookmarkIcon);
                premiumIcon = PremiumIconItem.AddPremiumIconIfNeeded(this, _activeArticle, true);
                if (premiumIcon != null)
                {
                    premiumIcon.SetPadding(0, paddingVertical, paddingHorizontal, 0);
                }
            }
            _BookmarkIcon.Click += OnClickBookmarkIcon;
        }

        /// <summary>
        /// Tapping the icon removes a bookmark only in the bookmarks channel while edit mode is on.
        /// The purchase_animation plays on the whole cell, and FillAfter keeps its end state after
        /// it finishes.
        /// </summary>
        private void OnClickBookmarkIcon(object sender, EventArgs e)
        {
            if (ContextViewModel.MenuViewModel.IsBookmarksChannelChosen
                && ContextViewModel.IsBookmarksChannelEditMode)
            {
                var animation = AnimationUtils.LoadAnimation(Context, Resource.Animation.purchase_animation);
                StartAnimation(animation);
                animation.FillAfter = true;

                _activeArticle.RemoveBookmarkedArticleCommand.Execute();
            }
        }

        /// <summary>
        /// Detaches every handler this cell attached and unbinds child drawables before the base
        /// disposal. Any exception during this teardown is caught and ignored, so base.Dispose
        /// always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (_activeArticle != null)
                    {
                        _activeArticle.PropertyChanged -= ArticleCell_PropertyChanged;
                        // TheItem is subscribed in BuildUnit, so it is checked for null before
                        // unsubscribing.
                        if (_activeArticle.TheItem != null)
                        {
                            _activeArticle.TheItem.PropertyChanged -= OnArticlePropertyChanged;
                        }
                    }
                    // The callbacks of the cell's own background and of every child's drawables
                    // are cleared, so the drawables stop referring back to these views.
                    if (this.Background != null)
                    {
                        this.Background.SetCallback(null);
                    }
                    for (int i = 0; i < ChildCount; i++)
                    {
                        UnbindDrawables(GetChildAt(i));
                    }

                    if (ContextViewModel != null)
                    {
                        ContextViewModel.PropertyChanged -= ContextViewModelOnPropertyChanged;
                    }
                    if (_BookmarkIcon != null)
                    {
                        _BookmarkIcon.Click -= OnClickBookmarkIcon;
                    }
                }
                catch (Exception)
                {
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Clears the view's background callback, recurses into child groups, removes their
        /// children and disposes the view. AdapterView is excluded from the recursion because
        /// Android's AdapterView does not support RemoveAllViews.
        /// </summary>
        private void UnbindDrawables(View view)
        {
            if (view.Background != null)
            {
                view.Background.SetCallback(null);
            }
            if (view is ViewGroup && !(view is AdapterView))
            {
                for (int i = 0; i < ((ViewGroup)view).ChildCount; i++)
                {
                    UnbindDrawables(((ViewGroup)view).GetChildAt(i));
                }
                ((ViewGroup)view).RemoveAllViews();
            }
            view.Dispose();
        }

        /// <summary>
        /// Reacts to three article properties. ArticleText refreshes the subtitle. Subscribed locks
        /// or unlocks the premium icon and resets the title padding. IsBookmarkedArticle swaps the
        /// bookmark and premium icons.
        /// </summary>
        private void ArticleCell_PropertyChanged(object sender, PropertyChangedEventArgs property)
        {
            if (property.PropertyName == "ArticleText")
            {
                UpdateSubtitleText();
            }
            if(property.PropertyName == "Subscribed")
            {
                premiumIcon.Unlock(!_activeArticle.Subscribed);

                // Same padding rule as in AddCellIcons: right padding for the icons only when the
                // article is bookmarked or subscribed and the cell has no image, otherwise none.
                if ((_activeArticle.IsBookmarkedArticle ||_activeArticle.Subscribed) && !_singleUnitAttributes.HasImage)
                {
                    int paddingBookmark = Resources.GetDimensionPixelSize(Resource.Dimension.bookmarkobtainpadding);
                    _title.SetPadding(0, 0, paddingBookmark, 0);
                }
                else
                {
                    _title.SetPadding(0, 0, 0, 0);
                }
            }
            if(property.PropertyName == "IsBookmarkedArticle")
            {
                IsBookmarkedArticlePropertyChbanged();
            }
        }

        /// <summary>
        /// Shows the bookmark icon instead of the premium icon when the article is bookmarked. When
        /// it is not bookmarked, the premium icon is shown only if the article is subscribed; an
        /// unsubscribed article returns early and leaves the title padding as it was. Failures are
        /// written to the Android log with their stack trace.
        /// </summary>
        private void IsBookmarkedArticlePropertyChbanged()
        {
            try
            {
                if (_activeArticle.IsBookmarkedArticle)
                {
                    _BookmarkIcon.Visibility = ViewStates.Visible;
                    premiumIcon.Visibility = ViewStates.Gone;
                }
                else
                {
                    _BookmarkIcon.Visibility = ViewStates.Gone;
                    if (_activeArticle.Subscribed)
                    {
                        premiumIcon.Visibility = ViewStates.Visible;
                        premiumIcon.Unlock(!_activeArticle.Subscribed);
                    }
                    else
                    {
                        return;
                    }
                } 

                if ((_activeArticle.IsBookmarkedArticle || _activeArticle.Subscribed) && !_singleUnitAttributes.HasImage)
                {
                    int paddingBookmark = Resources.GetDimensionPixelSize(Resource.Dimension.bookmarkobtainpadding);
                    _title.SetPadding(0, 0, paddingBookmark, 0);
                }
                else
                {
                    _title.SetPadding(0, 0, 0, 0);
                }
            }
            catch (Exception e)
            {
                Android.Util.Log.Error("IsBookmarkedArticlePropertyChbanged", "IsBookmarkedArticlePropertyChbangede failed! " + e.StackTrace);
            }
        }

        /// <summary>
        /// Translates the section's free-text attributes into enum choices. Each string is
        /// lower-cased before matching, so "Below" and "below" behave alike. A string that matches
        /// no case leaves that property at the value SingleUnitAttributes starts with.
        /// </summary>
        private void BuildSingleUnitAttributes()
        {
            _singleUnitAttributes = new SingleUnitAttributes();

            var generalFontType = ContextViewModel.ApplicationAttributes.General != null ? ContextViewModel.ApplicationAttributes.General.GeneralAttrs.FontType : "Serif";
            _singleUnitAttributes.FontType = generalFontType;

            // HasImage depends on the net width and remaining height computed in Build, which is
            // why Build sets them before calling this method.
            _singleUnitAttributes.HasImage = AttributesUtils.ValidateImageSize(_netContainerWidth, _remainingHeight, ContextViewModel.ApplicationAttributes.General.GeneralAttrs.ImageSizeMaxFitFactor, _activeArticle);

            var categoryLayoutPosition = _articleSection.Attributes.CategoryPositioning ?? string.Empty;
            // The category is placed on the image only when the attribute reads "on image" and
            // there is an image to place it on. Every other value puts it on top.
            if (categoryLayoutPosition.ToLower().Equals("on image") && _singleUnitAttributes.HasImage)
            {
                _singleUnitAttributes.CategoryLayoutPosition = CategoryLayoutPosition.OnImage;
            }
            else
            {
                _singleUnitAttributes.CategoryLayoutPosition = CategoryLayoutPosition.OnTop;
            }

            switch (_articleSection.Attributes.ImagePosition.ToLower())
            {
                case "below":
                    _singleUnitAttributes.ImagePosition = ImagePosition.BelowText;
                    _singleUnitAttributes.ViewType = SingleUnitViewType.Standard;
                    _singleUnitAttributes.TitleMinLines = 1;
                    // Landscape screens (height less than width) allow 2 title lines, portrait
                    // screens allow 4.
                    _singleUnitAttributes.TitleMaxLines = Context.Resources.DisplayMetrics.HeightPixels < Context.Resources.DisplayMetrics.WidthPixels
                        ? 2
                        : 4;
                    break;
                case "above":
                    _singleUnitAttributes.ImagePosition = ImagePosition.AboveText;
                    _singleUnitAttributes.ViewType = SingleUnitViewType.Standard;
                    _singleUnitAttributes.TitleMinLines = 1;
                    _singleUnitAttributes.TitleMaxLines = Context.Resources.DisplayMetrics.HeightPixels < Context.Resources.DisplayMetrics.WidthPixels
                        ? 2
                        : 4;
                    break;

                // "full" switches to the image-browse layout with exactly two title lines and
                // leaves ImagePosition unset.
                case "full":
                    _singleUnitAttributes.ViewType = SingleUnitViewType.ImageView;
                    _singleUnitAttributes.TitleMinLines = 2;
                    _singleUnitAttributes.TitleMaxLines = 2;
                    break;
            }

            // Caption placement: "simple" and the two underlined variants put the caption under
            // the image. Any other value, including "simple caption" and "black plate", overlays
            // it on the image.
            switch (_articleSection.Attributes.ImageCaptionType.ToLower())
            {
                case "simple":
                case "dotted underlined":
                case "dashed underlined":
                    _singleUnitAttributes.CaptionPosition = CaptionPosition.Underlined;
                    break;
                default:
                    _singleUnitAttributes.CaptionPosition = CaptionPosition.OnImage;
                    break;
            }

            _singleUnitAttributes.CategoryTextPosition = CategoryTextPosition.Left;
            // CategoryTextPosition defaults to Left, and only long styles 3 and 5 center it. Long
            // styles put the container in the center, short styles 1 and 2 put it on the left, and
            // short style 3 centers it.
            switch (_articleSection.Attributes.CategoryType.ToLower())
            {
                case "long style 1":
                    _singleUnitAttributes.CategoryType = CategoryType.LongStyle1;
                    _singleUnitAttributes.CategoryMetaType = CategoryMetaType.LongNormal;
                    _singleUnitAttributes.CategoryContainerPosition = CategoryContainerPosition.Center;
                    break;
                case "long style 2":
                    _singleUnitAttributes.CategoryType = CategoryType.LongStyle2;
                    _singleUnitAttributes.CategoryMetaType = CategoryMetaType.LongNormal;
                    _singleUnitAttributes.CategoryContainerPosition = CategoryContainerPosition.Center;
                    break;
                case "long style 3":
                    _singleUnitAttributes.CategoryType = CategoryType.LongStyle3;
                    _singleUnitAttributes.CategoryMetaType = CategoryMetaType.LongNormal;
                    _singleUnitAttributes.CategoryTextPosition = CategoryTextPosition.Center;
                    _singleUnitAttributes.CategoryContainerPosition = CategoryContainerPosition.Center;
                    break;
                case "long style 4":
                    _singleUnitAttributes.CategoryType = CategoryType.LongStyle4;
                    _singleUnitAttributes.CategoryMetaType = CategoryMetaType.LongNormal;
                    _singleUnitAttributes.CategoryContainerPosition = CategoryContainerPosition.Center;
                    break;
                case "long style 5":
                    _singleUnitAttributes.CategoryType = CategoryType.LongStyle5;
                    _singleUnitAttributes.CategoryMetaType = CategoryMetaType.LongNormal;
                    _singleUnitAttributes.CategoryTextPosition = CategoryTextPosition.Center;
                    _singleUnitAttributes.CategoryContainerPosition = CategoryContainerPosition.Center;
                    break;
                case "short style 1":
                    _singleUnitAttributes.CategoryType = CategoryType.ShortStyle1;
                    _singleUnitAttributes.CategoryMetaType = CategoryMetaType.Short;
                    _singleUnitAttributes.CategoryContainerPosition = CategoryContainerPosition.Left;
                    break;
                case "short style 2":
                    _singleUnitAttributes.CategoryType = CategoryType.ShortStyle2;
                    _singleUnitAttributes.CategoryMetaType = CategoryMetaType.Short;
                    _singleUnitAttributes.CategoryContainerPosition = CategoryContainerPosition.Left;
                    break;
                case "short style 3":
                    _singleUnitAttributes.CategoryType = CategoryType.ShortStyle3;
                    _singleUnitAttributes.CategoryMetaType = CategoryMetaType.Short;
                    _singleUnitAttributes.CategoryContainerPosition = CategoryContainerPosition.Center;
                    break;
            }

            if (!_singleUnitAttributes.HasImage && _singleUnitAttributes.CategoryLayoutPosition == CategoryLayoutPosition.OnImage)
            {
                _singleUnitAttributes.CategoryType = CategoryType.ShortStyle3;
                _singleUnitAttributes.CategoryMetaType = CategoryMetaType.Short;
            }

            // The caption look is read from the same ImageCaptionType string as the placement
            // above, but here only "simple caption" and "black plate" match.
            switch (_articleSection.Attributes.ImageCaptionType.ToLower())
            {
                case "simple caption":
                    _singleUnitAttributes.CaptionType = CaptionType.Simple;
                    break;
                case "black plate":
                    _singleUnitAttributes.CaptionType = CaptionType.BlackPlate;
                    break;
            }
            switch (_articleSection.Attributes.ImageType.ToLower())
            {
                case "standard":
                    _singleUnitAttributes.ImageBorderType = ImageBorderType.Standard;
                    break;
                case "drop shadow":
                    _singleUnitAttributes.ImageBorderType = ImageBorderType.DropShadow;
                    break;
                case "white border":
                    _singleUnitAttributes.ImageBorderType = ImageBorderType.WhiteBorder;
                    break;
                case "grey border":
                    _singleUnitAttributes.ImageBorderType = ImageBorderType.GrayBorder;
                    break;
            }

            // A null or empty CategoryImagePositioning becomes an empty string, which
            // GetCategoryImagePosition maps to 0.
            var position = !string.IsNullOrEmpty(_articleSection.Attributes.CategoryImagePositioning)
                ? _articleSection.Attributes.CategoryImagePositioning
                : string.Empty;
            if (!_singleUnitAttributes.HasImage && _singleUnitAttributes.CategoryLayoutPosition == CategoryLayoutPosition.OnImage)
            {
                _singleUnitAttributes.CategoryImagePosition = CategoryImagePosition.Top | CategoryImagePosition.Left;
            }
            else
            {
                _singleUnitAttributes.CategoryImagePosition = GetCategoryImagePosition(position);
            }
        }

        /// <summary>
        /// Maps a corner phrase to a Top or Bottom flag combined with a Left or Right flag. Any
        /// other phrase yields 0, which has neither Bottom nor Left set, so the align methods then
        /// put the category at the image's top right.
        /// </summary>
        private static CategoryImagePosition GetCategoryImagePosition(string position)
        {
            switch (position.ToLower())
            {
                case "top left":
                    return CategoryImagePosition.Top | CategoryImagePosition.Left;
                case "top right":
                    return CategoryImagePosition.Top | CategoryImagePosition.Right;
                case "bottom right":
                    return CategoryImagePosition.Bottom | CategoryImagePosition.Right;
                case "bottom left":
                    return CategoryImagePosition.Bottom | CategoryImagePosition.Left;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Copies ArticleText only when BuildSubtitle marked the subtitle as having room for it. A
        /// cell without a subtitle view ignores the change.
        /// </summary>
        private void UpdateSubtitleText()
        {
            if (_subtitle == null)
            {
                return;
            }

            if (_insertArticleText)
            {
                _subtitle.Text = _activeArticle.ArticleText;
            }
        }

        #endregion

        #region Build Unit

        /// <summary>
        /// Picks the image-browse tile or the standard tile. If the article was already viewed, it
        /// then lowers the image saturation and the text opacity.
        /// </summary>
        private void BuildUnit()
        {
            if (_singleUnitAttributes.ViewType == SingleUnitViewType.ImageView)
            {
                BuildImageBrowseCell();
            }
            else
            {
                BuildStandardCell();
            }

            if (_activeArticle != null && _activeArticle.TheItem.IsViewed)
            {
                if (_urlImageControl != null)
                {
                    _urlImageControl.SetImageSaturation(DroidAttributes.SINGLE_UNIT_IMAGE_GREY_OUT_SATURATION_LEVEL);
                }

                DroidViewUtilities.GreyOutViews(_title, _timeStamp, DroidAttributes.SINGLE_UNIT_GREY_OUT_OPACITY_LEVEL, _subtitle);
            }

            // Removing the handler before adding it keeps a single OnArticlePropertyChanged
            // subscription even if BuildUnit runs again.
            _activeArticle.TheItem.PropertyChanged -= OnArticlePropertyChanged;
            _activeArticle.TheItem.PropertyChanged += OnArticlePropertyChanged;
        }

        /// <summary>
        /// Only IsViewed matters here. Any change of it applies the same grey-out that BuildUnit
        /// applies to an already viewed article.
        /// </summary>
        private void OnArticlePropertyChanged(object sender, PropertyChangedEventArgs property)
        {
            if (property.PropertyName == "IsViewed")
            {
                if (_urlImageControl != null)
                {
                    _urlImageControl.SetImageSaturation(DroidAttributes.SINGLE_UNIT_IMAGE_GREY_OUT_SATURATION_LEVEL);
                }

                DroidViewUtilities.GreyOutViews(_title, _timeStamp, DroidAttributes.SINGLE_UNIT_GREY_OUT_OPACITY_LEVEL, _subtitle);
            }
        }

        #region new function for browsing article video item
        /// <summary>
        /// Centers a play icon on the whole cell for video articles in the image-browse tile.
        /// </summary>
        private void BuildVidoeIcon()
        {
            ImageView vedioImageView = new ImageView(Context);
            DisplayMetrics displaym = Resources.DisplayMetrics;
            int width = displaym.WidthPixels;
            
            // Cells no wider than 30% of the screen get the small icon. On a 1080 px screen that
            // means 324 px or less.
            if (LayoutParameters.Width <= width*0.3)
            {
                vedioImageView.SetImageDrawable(Resources.GetDrawable(Resource.Drawable.widget_icon_small));
            }
            else
            {
                vedioImageView.SetImageDrawable(Resources.GetDrawable(Resource.Drawable.widget_icon_large));
            }

            var layoutParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            layoutParams.AddRule(LayoutRules.CenterInParent);
            vedioImageView.LayoutParameters = layoutParams;

            AddView(vedioImageView, layoutParams);
        }
        #endregion
        /// <summary>
        /// Builds the stacked tile. A vertical text container holds the title, annotations and a
        /// subtitle that takes whatever height is left, alongside an optional category, image and
        /// caption. One of three align methods then positions the container, the image and the
        /// category inside the cell.
        /// </summary>
        private void BuildStandardCell()
        {
            // Id 1 lets RelativeLayout rules place the image container below this text container.
            _textContainer = new LinearLayout(_context)
            {
                Orientation = Orientation.Vertical,
                LayoutParameters = new RelativeLayout.LayoutParams(_netContainerWidth, ViewGroup.LayoutParams.WrapContent),
                Id = 1
            };

            ((RelativeLayout.LayoutParams) _textContainer.LayoutParameters).SetMargins(0, DroidAttributes.TEXT_VERTICAL_MARGIN, 0, DroidAttributes.TEXT_VERTICAL_MARGIN);
            ((RelativeLayout.LayoutParams)_textContainer.LayoutParameters).AddRule(LayoutRules.CenterHorizontal);

            _textContainer.SetGravity(GravityFlags.CenterHorizontal);

            // The text container's top and bottom margins are charged to the budget before any
            // text is built.
            _remainingHeight -= 2 * DroidAttributes.TEXT_VERTICAL_MARGIN;

            // A premium article without an image has its title narrowed by bookmarkobtainpadding
            // pixels, so the title does not run under the corner icons.
            if (!_singleUnitAttributes.HasImage && _activeArticle.TheItem.IsPremium)
            {
                var paddingPremium = Resources.GetDimension(Resource.Dimension.bookmarkobtainpadding);
                int rightMargin = (int)(_netContainerWidth - paddingPremium);
                _title = BuildTitle(rightMargin);
            }
            else
            {
                _title = BuildTitle(_netContainerWidth);
            }
            // BuildTitle already charged the title's height; its bottom margin is charged next.
            _textContainer.AddView(_title);
            if (_title != null)
            {
                ((LinearLayout.LayoutParams) _title.LayoutParameters).BottomMargin = DroidAttributes.TITLE_BOTTOM_MARGIN;

                _remainingHeight -= DroidAttributes.TITLE_BOTTOM_MARGIN;
            }

            // The category and the image are built here only when the category is enabled. With
            // the category on the image, the image is built first so the category can match its
            // width. Otherwise the category comes first and takes its height from the budget
            // before the image does.
            if (_articleSection.Attributes.Category)
            {
                if (_singleUnitAttributes.CategoryLayoutPosition == CategoryLayoutPosition.OnImage)
                {
                    BuildImageLayout(_netContainerWidth);
                    BuildCategory(_urlImageControl != null ? _urlImageControl.LayoutParameters.Width : _netContainerWidth);
                }
                else
                {
                    BuildCategory(_netContainerWidth);
                    BuildImageLayout(_netContainerWidth);
                }
            }

            // BuildAnnotations returns an empty layout when the annotations do not fit. Only a
            // non-empty layout is added and charged.
            var annotationsLayout = BuildAnnotations(_netContainerWidth);
            if (annotationsLayout.ChildCount > 0)
            {
                ((LinearLayout.LayoutParams)annotationsLayout.LayoutParameters).BottomMargin = DroidAttributes.ANNOTATION_BOTTOM_MARGIN;
                _remainingHeight -= annotationsLayout.Height + DroidAttributes.ANNOTATION_BOTTOM_MARGIN;

                _textContainer.AddView(annotationsLayout);
            }

            // Builds the image container at the height left now and charges its height plus both
            // image margins. This assignment replaces any container that BuildImageLayout set
            // earlier.
            if (_singleUnitAttributes.HasImage)
            {
                _imageRelativeLayoutContainer = CreateImageLayout(_netContainerWidth, _remainingHeight);
                if (_imageRelativeLayoutContainer != null)
                {
                    _remainingHeight -= _imageRelativeLayoutContainer.LayoutParameters.Height + 2 * DroidAttributes.IMAGE_VERTICAL_MARGIN;
                }
            }

            if (_articleSection.Attributes.ImageCaption && _singleUnitAttributes.HasImage)
            {
                BuildImageCaption();
            }

            // The subtitle is attempted only when some height remains. BuildSubtitle can still
            // return null if not even one line fits.
            if (_remainingHeight > 0)
            {
                _subtitle = BuildSubtitle(_netContainerWidth);
            }
            if (_subtitle != null)
            {
                 _textContainer.AddView(_subtitle);
            }
            
            // With no image, the category and text go straight into the cell. An image with the
            // category on top stacks the category, text and image. Otherwise the category goes
            // inside the image container.
            if (!_singleUnitAttributes.HasImage)
            {
                AlignNoImageCategory();
            }
            else if (_singleUnitAttributes.CategoryLayoutPosition == CategoryLayoutPosition.OnTop && _articleSection.Attributes.Category)
            {
                AlignViewTopCategory();
            }
            else
            {
                AlignViewOnImageCategory();
            }
        }

        /// <summary>
        /// Falls back to the item's Subtitle when the subtitle view ended up with empty text. It
        /// then places the text container under the category, or at the top when categories are
        /// off.
        /// </summary>
        private void AlignNoImageCategory()
        {
            if (_subtitle != null && _subtitle.Text == string.Empty)
            {
                _subtitle.Text = _activeArticle.TheItem.Subtitle;
            }

            var textContainerParams = (RelativeLayout.LayoutParams) _textContainer.LayoutParameters;

            AlignTopCategory();
            if (_articleSection.Attributes.Category)
            {
                textContainerParams.AddRule(LayoutRules.Below, _textViewCategory.Id);
            }
            else
            {
                textContainerParams.AddRule(LayoutRules.AlignParentTop);
            }

            AddView(_textContainer);
        }

        /// <summary>
        /// Adds the category at the top of the cell, centered horizontally when its container
        /// position is Center. Does nothing when categories are off.
        /// </summary>
        private void AlignTopCategory()
        {
            if (!_articleSection.Attributes.Category)
            {
                return;
            }

            var categoryParams = (RelativeLayout.LayoutParams) _textViewCategory.LayoutParameters;

            categoryParams.AddRule(LayoutRules.AlignParentTop);
            if (_singleUnitAttributes.CategoryContainerPosition == CategoryContainerPosition.Center)
            {
                categoryParams.AddRule(LayoutRules.CenterHorizontal);
            }
            
            AddView(_textViewCategory);
        }

        /// <summary>
        /// Lays out the view's formatted text at the full container width with normal alignment, a
        /// spacing multiplier of 1 and no extra spacing, and returns the resulting width and
        /// height.
        /// </summary>
        private Point GetSpannableTextViewDimention(TextView tv)
        {
            var staticLayout = new StaticLayout(tv.TextFormatted, tv.Paint, _containerWidth, Android.Text.Layout.Alignment.AlignNormal, 1, 0, true);

            return new Point(staticLayout.Width, staticLayout.Height);
        }

        /// <summary>
        /// Builds the full-image tile. The image fills the whole cell with FitXy stretching, and
        /// the title plus optional annotations sit in a translucent container aligned to the
        /// image's bottom left.
        /// </summary>
        private void BuildImageBrowseCell()
        {
            _urlImageControl = new UrlImageFrameControl(_context)
            {
                LayoutParameters = new ViewGroup.LayoutParams(_containerWidth, _containerHeight),
                Id = 2,
                CenterX = _activeArticle.TheItem.ImCenterX,
                CenterY = _activeArticle.TheItem.ImCenterY
            };
            _urlImageControl.SetScaleType(ImageView.ScaleType.FitXy);

            // ImageArticle is assigned only when the item has at least one image, while ImageUrl
            // is set whenever the item exists.
            if (_urlImageControl != null && _activeArticle != null && _activeArticle.TheItem != null && _activeArticle.TheItem.Images.Count > 0)
            {
                _urlImageControl.ImageArticle = _activeArticle.TheItem;
            }

            if (_activeArticle.TheItem != null)
            {
                _urlImageControl.ImageUrl = _activeArticle.TheItem.ImageUrl;
            }

            var titleContainer = new LinearLayout(_context)
            {
                LayoutParameters =
                    new RelativeLayout.LayoutParams(_urlImageControl.LayoutParameters.Width, ViewGroup.LayoutParams.WrapContent),
                Orientation = Orientation.Vertical,
                Id = 10
            };
            _title = BuildTitle(_urlImageControl.LayoutParameters.Width);
            _title.Gravity = GravityFlags.Bottom;
            // A fixed 2 px side padding keeps the title text off the image edges.
            _title.SetPadding(2, 0, 2, 0);
            titleContainer.AddView(_title);

            // Passing true makes BuildAnnotations drop the annotations if the timestamp wraps onto
            // more than one line.
            var annotationLayout = BuildAnnotations(_urlImageControl.LayoutParameters.Width, true);
            if (annotationLayout.ChildCount > 0)
            {
                annotationLayout.SetPadding(2, 0, 2, 0);
                titleContainer.AddView(annotationLayout);
            }

            _title.SetTextColor(Color.WhiteSmoke);

            titleContainer.SetBackgroundColor(Color.ParseColor("#AA000000"));// adds a black overlay to photo's title
            BuildCategory(_urlImageControl.LayoutParameters.Width);
            AlignViewImageBrowse(titleContainer);

            #region add video icon
            if (_activeArticle.TheItem.HasVideo)
            {
                BuildVidoeIcon();
            }
            #endregion
        }

        /// <summary>
        /// Adds the image before the title container so the title is drawn over it. It then pins
        /// the category to the corner given by CategoryImagePosition: above the title container for
        /// bottom positions, at the image top otherwise, and at the image's left or right edge.
        /// </summary>
        private void AlignViewImageBrowse(LinearLayout title)
        {
            var titleContainerParams = (RelativeLayout.LayoutParams) title.LayoutParameters;

            titleContainerParams.AddRule(LayoutRules.AlignBottom, _urlImageControl.Id);
            titleContainerParams.AddRule(LayoutRules.AlignLeft, _urlImageControl.Id);

            AddView(_urlImageControl);
            AddView(title);

            if (_textViewCategory != null)
            {
                var categoryParams = (RelativeLayout.LayoutParams) _textViewCategory.LayoutParameters;

                if ((_singleUnitAttributes.CategoryImagePosition & CategoryImagePosition.Bottom) == CategoryImagePosition.Bottom)
                {
                    categoryParams.AddRule(LayoutRules.Above, title.Id);
                }
                else
                {
                    categoryParams.AddRule(LayoutRules.AlignTop, _urlImageControl.Id);
                }

                if ((_singleUnitAttributes.CategoryImagePosition & CategoryImagePosition.Left) == CategoryImagePosition.Left)
                {
                    categoryParams.AddRule(LayoutRules.AlignLeft, _urlImageControl.Id);
                }
                else
                {
                    categoryParams.AddRule(LayoutRules.AlignRight, _urlImageControl.Id);
                }
                AddView(_textViewCategory);
            }
        }

        /// <summary>
        /// Places the text container and the image container relative to each other according to
        /// ImagePosition. It puts the category inside the image container, anchored to a corner of
        /// _urlImageControl; for bottom positions the category sits above the caption container
        /// when one was built, or else on the image's bottom edge.
        /// </summary>
        private void AlignViewOnImageCategory()
        {
            var containerParams = (RelativeLayout.LayoutParams) _textContainer.LayoutParameters;
            if (_imageRelativeLayoutContainer == null)
            {
                _imageRelativeLayoutContainer = CreateImageLayout(_netContainerWidth, _remainingHeight);
            }

            if (_imageRelativeLayoutContainer != null)
            {
                var imageParams = (RelativeLayout.LayoutParams) _imageRelativeLayoutContainer.LayoutParameters;

                if (_singleUnitAttributes.ImagePosition == ImagePosition.BelowText)
                {
                    containerParams.AddRule(LayoutRules.AlignParentTop);
                    imageParams.AddRule(LayoutRules.Below, _textContainer.Id);
                }
                else
                {
                    containerParams.AddRule(LayoutRules.Below, _imageRelativeLayoutContainer.Id);
                    imageParams.AddRule(LayoutRules.AlignParentTop);
                }
            }

            AddView(_textContainer);

            if (_imageRelativeLayoutContainer != null)
            {
                AddView(_imageRelativeLayoutContainer);
            }

            if (_textViewCategory != null)
            {
                var categoryParams = (RelativeLayout.LayoutParams) _textViewCategory.LayoutParameters;

                if ((_singleUnitAttributes.CategoryImagePosition & CategoryImagePosition.Bottom) == CategoryImagePosition.Bottom)
                {
                    if (_captionContainer != null)
                    {
                        categoryParams.AddRule(LayoutRules.Above, _captionContainer.Id);
                    }
                    else
                    {
                        categoryParams.AddRule(LayoutRules.AlignBottom, _urlImageControl.Id);
                    }
                }
                else
                {
                    categoryParams.AddRule(LayoutRules.AlignTop, _urlImageControl.Id);
                }

                if ((_singleUnitAttributes.CategoryImagePosition & CategoryImagePosition.Left) == CategoryImagePosition.Left)
                {
                    categoryParams.AddRule(LayoutRules.AlignLeft, _urlImageControl.Id);
                }
                else
                {
                    categoryParams.AddRule(LayoutRules.AlignRight, _urlImageControl.Id);
                }

                if (_imageRelativeLayoutContainer != null)
                {
                    _imageRelativeLayoutContainer.AddView(_textViewCategory);
                }
            }
        }

        /// <summary>
        /// Puts the category at the top. With the image below the text, the text sits under the
        /// category and the image is pinned to the bottom; otherwise the image sits under the
        /// category and the text under the image. BuildStandardCell reaches this method only for
        /// cells with an image, so _imageRelativeLayoutContainer is expected to exist.
        /// </summary>
        private void AlignViewTopCategory()
        {
            var containerParams = (RelativeLayout.LayoutParams) _textContainer.LayoutParameters;

            AlignTopCategory();
            var imageRelativeLayoutContainerParams = (RelativeLayout.LayoutParams) _imageRelativeLayoutContainer.LayoutParameters;

            if (_singleUnitAttributes.ImagePosition == ImagePosition.BelowText)
            {
                containerParams.AddRule(LayoutRules.Below, _textViewCategory.Id);
                imageRelativeLayoutContainerParams.AddRule(LayoutRules.AlignParentBottom);

                AddView(_textContainer);
                AddView(_imageRelativeLayoutContainer);
            }
            else
            {
                containerParams.AddRule(LayoutRules.Below, _imageRelativeLayoutContainer.Id);
                imageRelativeLayoutContainerParams.AddRule(LayoutRules.Below, _textViewCategory.Id);

                AddView(_imageRelativeLayoutContainer);
                AddView(_textContainer);
            }
        }

        /// <summary>
        /// The typeface comes from the subtitle font attributes, but the colour comes from the
        /// running-text attributes. The text is the item's Subtitle, or the article text when
        /// Subtitle is empty, with HTML tags stripped.
        /// </summary>
        private TextView BuildSubtitle(int maxWidth)
        {
            var fontType = _fontManager.GetTypeFace(_singleUnitAttributes.FontType, _articleSection.Attributes.SubtitleFontAttributes);
            var subtitleFontAttributes = new FontAttributes(_articleSection.Attributes.RunningFontAttributes);

            var strippedString = DroidUtils.StripHtmlTags(
                string.IsNullOrEmpty(_activeArticle.TheItem.Subtitle) ? _activeArticle.ArticleText : _activeArticle.TheItem.Subtitle,
                _activeArticle.TheItem.IsPremium);

            // The view is sized to the whole remaining height and ellipsized at the end.
            var subtitleView = new EllipsizingTextViewSharp(_context)
            {
                Text = strippedString,
                Ellipsize = TextUtils.TruncateAt.End,
                LayoutParameters = new LinearLayout.LayoutParams(maxWidth, _remainingHeight),
                Gravity = GravityFlags.Top
            };

            DroidViewUtilities.SetArticleCellTextSize(TextType.Subtitle, _articleSection.W, subtitleView);
            subtitleView.SetSingleLine(false);
            subtitleView.SetTypeface(fontType, TypefaceStyle.Normal);
            subtitleView.SetTextColor(Color.ParseColor(subtitleFontAttributes.Color));

            // SetLineSpacing takes extra pixels and then a multiplier, so a 30 px text size adds
            // 9.9 px between lines.
            float spacingMult = (float)(subtitleView.TextSize * 0.33);
            subtitleView.SetLineSpacing(spacingMult, 1.0f);
            subtitleView.SetPadding(0, DroidAttributes.SINGLE_UNIT_SUBTITLE_PADDING, 0, 0);
            // The top padding is charged before measuring, so the line count below works with the
            // space actually left.
            _remainingHeight -= DroidAttributes.SINGLE_UNIT_SUBTITLE_PADDING;

            int widthMeasureSpec = MeasureSpec.MakeMeasureSpec(maxWidth, MeasureSpecMode.Exactly);
            int heightMeasureSpec = MeasureSpec.MakeMeasureSpec(_remainingHeight, MeasureSpecMode.Exactly);

            subtitleView.Measure(widthMeasureSpec, heightMeasureSpec);

            // Get number of lines that can be contained in the subtitle
            var maxLines = subtitleView.LineHeight == 0 ? 0 : _remainingHeight / subtitleView.LineHeight;
            // Example: 100 px left and a 30 px line height fit 3 lines. A zero line height, or
            // room for less than one line, drops the subtitle by returning null.
            if (maxLines == 0)
            {
                return null;
            }

            subtitleView.SetMaxLines(maxLines);

            // When the text already fills every allowed line, the view is returned as it is.
            // Otherwise there is spare room, and an empty article text marks the subtitle to be
            // filled when ArticleText arrives.
            if (subtitleView.LineCount >= maxLines)
            {
                return subtitleView;
            }

            if (string.IsNullOrEmpty(_activeArticle.ArticleText))
            {
                _insertArticleText = true;
            }

            return subtitleView;
        }

        /// <summary>
        /// Builds a row with the timestamp on the left and the social bar on the right. It returns
        /// the layout with no children when the measured height exceeds the budget or, in
        /// single-line mode, when the timestamp wraps; callers check ChildCount to skip it. Each
        /// call replaces _timeStamp.
        /// </summary>
        private RelativeLayout BuildAnnotations(int maxWidth, bool isSingleLine = false)
        {
            var annotationsParentLayout = new RelativeLayout(_context);
            var annotationsContainerLayoutParams = new LinearLayout.LayoutParams(maxWidth, ViewGroup.LayoutParams.WrapContent);

            annotationsParentLayout.LayoutParameters = annotationsContainerLayoutParams;
            _timeStamp = new TextView(_context);
            var socialBarLayout = new RelativeLayout(_context);
            if (_articleSection.Attributes.Timestamp)
            {
                BuildTimeStamp(_timeStamp);
            }
            if (_articleSection.Attributes.Annotation)
            {
                var iconSettings = new IconAttributes(_articleSection.Attributes.AnnotationIconAttributes);
                var fontSettings = new FontAttributes(_articleSection.Attributes.TimestampFontAttributes);

                DroidViewUtilities.BuildSocialBarViewCell(Context, _activeArticle, socialBarLayout, iconSettings, fontSettings);
            }

            // The annotation bottom margin is reserved before the comparison.
            var remainingHeight = _remainingHeight - DroidAttributes.ANNOTATION_BOTTOM_MARGIN;
            var measuredAnnotationHeight = annotationsParentLayout.MeasuredHeight;

            if (measuredAnnotationHeight > remainingHeight || (_timeStamp.LineCount > 1 && isSingleLine))
            {
                return annotationsParentLayout;
            }

            var socialBarLayoutParams = new RelativeLayout.LayoutParams(
                ViewGroup.LayoutParams.WrapContent,
                ViewGroup.LayoutParams.WrapContent);

            var timeStampLayoutParams = new RelativeLayout.LayoutParams(
                ViewGroup.LayoutParams.WrapContent,
                ViewGroup.LayoutParams.WrapContent);

            timeStampLayoutParams.AddRule(LayoutRules.AlignParentLeft);

            socialBarLayoutParams.AddRule(LayoutRules.AlignParentRight);

            if (_articleSection.Attributes.Timestamp)
            {
                annotationsParentLayout.AddView(_timeStamp, timeStampLayoutParams);
            }

            if (_articleSection.Attributes.Annotation)
            {
                annotationsParentLayout.AddView(socialBarLayout, socialBarLayoutParams);
            }

            return annotationsParentLayout;
        }

        /// <summary>
        /// Styles the timestamp from the timestamp font attributes and formats DataPublished with
        /// the section's timestamp format. The TextSize setter takes its value in scaled pixels.
        /// </summary>
        private void BuildTimeStamp(TextView timeStamp)
        {
            var fontType = _fontManager.GetTypeFace(ContextViewModel.ApplicationAttributes.General.GeneralAttrs.FontType, string.Empty);
            var annotationFontAttributes = new FontAttributes(_articleSection.Attributes.TimestampFontAttributes);

            timeStamp.TextSize = annotationFontAttributes.Size;
            timeStamp.SetTextColor(Color.ParseColor(annotationFontAttributes.Color));
            timeStamp.SetTypeface(fontType, DroidUtils.GetTypefaceStyle(annotationFontAttributes.Style));
            timeStamp.Text = TimeConverter.GetTimestampByType(_activeArticle.TheItem.DataPublished, _articleSection.Attributes.TimestampFormat);
            timeStamp.SetSingleLine(true);
        }

        /// <summary>
        /// Gives the image container vertical margins and centers it. Returns without charging
        /// anything when there is no image or CreateImageLayout returns nothing; the budget is
        /// charged only for a container that exists.
        /// </summary>
        private void BuildImageLayout(int maxWidth)
        {
            if (!_singleUnitAttributes.HasImage)
            {
                return;
            }

            _imageRelativeLayoutContainer = CreateImageLayout(maxWidth, _remainingHeight);
            if (_imageRelativeLayoutContainer == null)
            {
                return;
            }

            var imageHeight = _imageRelativeLayoutContainer.LayoutParameters.Height;
            ((RelativeLayout.LayoutParams) _imageRelativeLayoutContainer.LayoutParameters).SetMargins(0, DroidAttributes.IMAGE_VERTICAL_MARGIN, 0,
                DroidAttributes.IMAGE_VERTICAL_MARGIN);
            ((RelativeLayout.LayoutParams) _imageRelativeLayoutContainer.LayoutParameters).AddRule(LayoutRules.CenterHorizontal);

            _remainingHeight -= imageHeight + 2 * DroidAttributes.IMAGE_VERTICAL_MARGIN;
        }

        /// <summary>
        /// Builds the image frame inside a container of the given width. The container height is
        /// 75% of the allowed height, so 200 px allowed gives 150. The frame inside takes the
        /// bordered width and a 4:3 height capped by that container height.
        /// </summary>
        private RelativeLayout CreateImageLayout(int imageContainerMaxWidth, int imageContainerMaxHeight)
        {
            var article = _activeArticle.TheItem;

            // calculate maximum image size
            // put image inside the frame
            var imageHeight = (int)(0.75 * imageContainerMaxHeight);
            imageHeight = Math.Min((int)imageHeight, imageContainerMaxHeight);

            // image width for square layout
            var hasBorder = _singleUnitAttributes.ImageBorderType == ImageBorderType.GrayBorder || _singleUnitAttributes.ImageBorderType == ImageBorderType.WhiteBorder;
            var imageWidth = CalcBorderedImageWidth(imageContainerMaxWidth, hasBorder);
            var imageFrameHeight = CalcBorderedImageHeight(imageContainerMaxWidth, imageHeight);
            var imageFrameLayoutParams = new RelativeLayout.LayoutParams(imageWidth, imageFrameHeight);
            imageFrameLayoutParams.AddRule(LayoutRules.CenterHorizontal);
            imageFrameLayoutParams.AddRule(LayoutRules.CenterVertical);

            _urlImageControl = new UrlImageFrameControl(_context)
            {
                LayoutParameters = imageFrameLayoutParams,
                CenterX = article.ImCenterX,
                CenterY = article.ImCenterY,
                Id = 2
            };
            _urlImageControl.SetScaleType(ImageView.ScaleType.FitXy); // stretch full

            if (_urlImageControl != null && _activeArticle != null && _activeArticle.TheItem != null && _activeArticle.TheItem.Images.Count > 0)
            {
                _urlImageControl.ImageArticle = _activeArticle.TheItem;
            }

            if (_activeArticle.TheItem != null)
            {
                _urlImageControl.ImageUrl = _activeArticle.TheItem.ImageUrl;
            }

            RelativeLayout relativeLayout;

            // The margin beside a framed image equals one border width, for example (400 - 392) /
            // 2 = 4, and it becomes the border's stroke width.
            if (hasBorder)
            {
                var borderLeftMargin = (imageContainerMaxWidth - imageWidth)/2;
                relativeLayout = BuildImageBorderedLayout(borderLeftMargin); // adds frame border to image
            }
            else
            {
                relativeLayout = new RelativeLayout(_context);
            }

            relativeLayout.AddView(_urlImageControl);
            // The container takes the full given width and the 75% height, and the frame inside is
            // centered both ways, so any leftover space becomes an even margin.
            relativeLayout.LayoutParameters = new RelativeLayout.LayoutParams(imageContainerMaxWidth, imageHeight);
            ((RelativeLayout.LayoutParams) relativeLayout.LayoutParameters).AddRule(LayoutRules.CenterHorizontal);
            // Id 6 identifies the image container for Below rules, while Id 2 on the frame is what
            // the category and caption align to.
            relativeLayout.Id = 6;
            relativeLayout.SetPadding(0, DroidAttributes.SINGLE_UNIT_IMAGE_TOP_PADDING, 0, 0);

            #region add play image
            // Same play-icon rule as BuildVidoeIcon, but here the icon is centered in the image
            // container instead of the cell.
            if(_activeArticle.TheItem.HasVideo)
            {
                ImageView vedioImageView = new ImageView(base.Context);
                DisplayMetrics displaym = Resources.DisplayMetrics;
                int width = displaym.WidthPixels;

                if (this.LayoutParameters.Width <= width*0.3)
                {
                    vedioImageView.SetImageDrawable(Resources.GetDrawable(Resource.Drawable.widget_icon_small));
                }
                else
                {
                    vedioImageView.SetImageDrawable(Resources.GetDrawable(Resource.Drawable.widget_icon_large));
                }

                var vedioImageViewLayoutParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent,
                    ViewGroup.LayoutParams.WrapContent);
                vedioImageViewLayoutParams.AddRule(LayoutRules.CenterInParent);
                vedioImageView.LayoutParameters = vedioImageViewLayoutParams;

                relativeLayout.AddView(vedioImageView, vedioImageViewLayoutParams);
            }
            #endregion

            return relativeLayout;
        }

        /// <summary>
        /// Subtracts the border on both sides. The grey size applies when ImageType contains
        /// "grey", otherwise the white size, so a 400 px width with a 4 px border gives 392.
        /// </summary>
        private int CalcBorderedImageWidth(int fullWidth, bool isFramed)
        {
            int width;

            if (isFramed)
            {
                width = _articleSection.Attributes.ImageType.ToLower().Contains("grey")
                    ? fullWidth - 2*DroidAttributes.IMAGE_GREY_BORDER_SIZE
                    : fullWidth - 2*DroidAttributes.IMAGE_WHITE_BORDER_SIZE;
            }
            else
            {
                width = fullWidth;
            }

            return width;
        }

        /// <summary>
        /// A white border is drawn as a one-pixel black stroke plus a one-pixel grey stroke inset
        /// by one. Other framed images get one grey stroke as wide as borderMaxSize, with a padding
        /// of half that width, minus one for even widths, so both 7 and 8 give 3.
        /// </summary>
        private RelativeLayout BuildImageBorderedLayout(int borderMaxSize)
        {
            var borderedLayout = new BorderedRelativeLayout(_context);
            if (_singleUnitAttributes.ImageBorderType == ImageBorderType.WhiteBorder)
            {
                var border1 = new Border
                {
                    AntiAlias = false,
                    Color = Color.Black,
                    Padding = 0,
                    StrokeWidth = 1,
                    Style = Paint.Style.Stroke
                };

                var border2 = new Border
                {
                    AntiAlias = false,
                    Color = Color.Gray,
                    Padding = 1,
                    StrokeWidth = 1,
                    Style = Paint.Style.Stroke
                };

                borderedLayout.AddBorder(border1);
                borderedLayout.AddBorder(border2);
            }
            else
            {
                var padding = borderMaxSize % 2 == 0 ? ((borderMaxSize / 2) - 1) : borderMaxSize / 2;
                var border = new Border
                {
                    AntiAlias = false,
                    Color = Color.Gray,
                    Padding = padding,
                    StrokeWidth = borderMaxSize,
                    Style = Paint.Style.Stroke
                };
                borderedLayout.AddBorder(border);
            }

            return borderedLayout;
        }

        /// <summary>
        /// Finds the article's channel among the menu channels by ChannelId; with no match it
        /// returns and no category view is built. Long styles 3 to 5 get a stroked view and the
        /// other styles a plain TextView. A category placed on top is measured at the given width
        /// and charged with both category margins.
        /// </summary>
        private void BuildCategory(int maxWidth)
        {
            var theArticle = _activeArticle.TheItem;
            var categoryChannel = ContextViewModel.MenuViewModel.Channels.Where(ch => ch.TheItem.Id == theArticle.ChannelId).Select(ch => ch.TheItem)
                .FirstOrDefault();

            if (categoryChannel == null)
            {
                return;
            }

            switch (_singleUnitAttributes.CategoryType)
            {
                case CategoryType.LongStyle1:
                case CategoryType.LongStyle2:
                case CategoryType.ShortStyle1:
                case CategoryType.ShortStyle2:
                case CategoryType.ShortStyle3:
                    BuildNormalCategory(categoryChannel, maxWidth);
                    break;
                case CategoryType.LongStyle3:
                case CategoryType.LongStyle4:
                case CategoryType.LongStyle5:
                    BuildStrokedCategory(categoryChannel, maxWidth);
                    break;
            }

            if (_singleUnitAttributes.CategoryLayoutPosition == CategoryLayoutPosition.OnTop)
            {
                int widthMeasureSpec = MeasureSpec.MakeMeasureSpec(maxWidth, MeasureSpecMode.Exactly);
                int heightMeasureSpec = MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);

                _textViewCategory.Measure(widthMeasureSpec, heightMeasureSpec);
                int categoryHeight = _textViewCategory.MeasuredHeight;

                ((RelativeLayout.LayoutParams) _textViewCategory.LayoutParameters).SetMargins(0, DroidAttributes.CATEGORY_VERTICAL_MARGIN, 0,
                    DroidAttributes.CATEGORY_VERTICAL_MARGIN);
                ((RelativeLayout.LayoutParams) _textViewCategory.LayoutParameters).AddRule(LayoutRules.AlignLeft);

                _remainingHeight -= categoryHeight + 2 * DroidAttributes.CATEGORY_VERTICAL_MARGIN;
            }

        }

        /// <summary>
        /// Sets the gravity and colours before the common styling. The font size is multiplied by
        /// _fontSizeFactor and applied in raw pixels. Long meta types stretch to maxWidth, while
        /// short ones wrap their text.
        /// </summary>
        private void BuildNormalCategory(Channel channel, int maxWidth)
        {
            var fontType = DroidUtils.GetSimpleTypeface(_singleUnitAttributes.FontType);
            var categoryFontAttributes = new FontAttributes(_articleSection.Attributes.CategoryFontAttributes);
            float categoryFontSize = categoryFontAttributes.Size * _fontSizeFactor;
            var categoryText = channel.Name;

            _textViewCategory = new TextView(_context)
            {
                Text = categoryText,
                Id = 3
            };

            SetCategoryTextGravity();
            SetNormalCategoryAttributes(channel);

            _textViewCategory.SetAllCaps(true);
            _textViewCategory.SetTypeface(fontType, DroidUtils.GetTypefaceStyle(categoryFontAttributes.Style));
            _textViewCategory.SetTextSize(ComplexUnitType.Px, categoryFontSize);
            _textViewCategory.SetPadding(DroidAttributes.SINGLE_UNIT_CATEGORY_TEXT_PADDING, 0, DroidAttributes.SINGLE_UNIT_CATEGORY_TEXT_PADDING, 0);

            RelativeLayout.LayoutParams categoryLayout;

            if (_singleUnitAttributes.CategoryMetaType == CategoryMetaType.LongNormal || _singleUnitAttributes.CategoryMetaType == CategoryMetaType.Long)
            {
                categoryLayout = new RelativeLayout.LayoutParams(maxWidth, ViewGroup.LayoutParams.WrapContent);
            }
            else
            {
                categoryLayout = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            }
            _textViewCategory.LayoutParameters = categoryLayout;
        }

        /// <summary>
        /// A missing channel colour falls back to grey. Long style 1 tints the
        /// category_long_style_1_gradient drawable with the channel colour, long style 2 uses a
        /// flat background in the channel colour, and short styles are handed to BuildShortStyle.
        /// </summary>
        private void SetNormalCategoryAttributes(Channel channel)
        {
            var channelColor = channel.Color != null ? Color.ParseColor(channel.Color) : Color.Gray;

            switch (_singleUnitAttributes.CategoryType)
            {
                case CategoryType.LongStyle1:
                    var drawable = _context.Resources.GetDrawable(Resource.Drawable.category_long_style_1_gradient);
                    ((GradientDrawable)drawable).SetColor((int)channelColor);
                    _textViewCategory.SetBackgroundDrawable(drawable);
                    _textViewCategory.SetTextColor(Color.White);

                    break;
                case CategoryType.LongStyle2:
                    _textViewCategory.SetBackgroundDrawable(new ColorDrawable(channelColor));
                    _textViewCategory.SetTextColor(Color.White);
                    break;
                case CategoryType.ShortStyle1:
                case CategoryType.ShortStyle2:
                case CategoryType.ShortStyle3:
                    BuildShortStyle(channelColor, channel);
                    break;
                default:
                    _textViewCategory.SetBackgroundDrawable(new ColorDrawable(channelColor));
                    break;
            }
        }

        /// <summary>
        /// Sets the channel colour's alpha from CATEGORY_OPACITY, which must fit a byte (0 to 255)
        /// or Convert.ToByte throws. Style 1 is bold italic coloured text, style 2 is bold coloured
        /// text framed by bars, and style 3 is bold white text on a coloured background.
        /// </summary>
        private void BuildShortStyle(Color channelColor, Channel channel)
        {
            channelColor.A = System.Convert.ToByte(DroidAttributes.CATEGORY_OPACITY);
            Typeface fontType;

            switch (_singleUnitAttributes.CategoryType)
            {
                case CategoryType.ShortStyle1:
                    _textViewCategory.Text = channel.Name.ToUpper();
                    fontType = _fontManager.GetTypeFace(ContextViewModel.ApplicationAttributes.General.GeneralAttrs.FontType, "bold-italic");
                    _textViewCategory.SetTypeface(fontType, TypefaceStyle.BoldItalic);
                    _textViewCategory.SetTextColor(channelColor);
                    break;
                case CategoryType.ShortStyle2:
                    // Example: a channel named News shows as "| NEWS |".
                    _textViewCategory.Text = "| " + channel.Name.ToUpper() + " |";
                    fontType = _fontManager.GetTypeFace(ContextViewModel.ApplicationAttributes.General.GeneralAttrs.FontType, "bold");
                    _textViewCategory.SetTypeface(fontType, TypefaceStyle.Bold);
                    _textViewCategory.SetTextColor(channelColor);
                    break;
                default:
                    fontType = _fontManager.GetTypeFace(ContextViewModel.ApplicationAttributes.General.GeneralAttrs.FontType, "bold");
                    _textViewCategory.SetTypeface(fontType, TypefaceStyle.Bold);
                    _textViewCategory.SetTextColor(Color.White);
                    _textViewCategory.SetBackgroundDrawable(new ColorDrawable(channelColor));
                    break;
            }

            _textViewCategory.SetAllCaps(true);
        }

        /// <summary>
        /// Shows the channel name with stroke lines across maxWidth. Long style 3 is grey with its
        /// own stroke width, while styles 4 and 5 use the channel colour. Text gravity follows
        /// CategoryTextPosition, which is centered for styles 3 and 5.
        /// </summary>
        private void BuildStrokedCategory(Channel channel, int maxWidth)
        {
            var channelColor = channel.Color != null ? Color.ParseColor(channel.Color) : Color.Gray;
            var fontType = DroidUtils.GetSimpleTypeface(_singleUnitAttributes.FontType);
            var categoryFontAttributes = new FontAttributes(_articleSection.Attributes.CategoryFontAttributes);
            float categoryFontSize = categoryFontAttributes.Size * _fontSizeFactor;

            var categoryView = new LineStrokedTextView(_context)
            {
                Text = channel.Name,
                Id = 3,
                LayoutParameters = new RelativeLayout.LayoutParams(maxWidth, ViewGroup.LayoutParams.WrapContent),
                StrokeBorderPadding = 0,
                StrokeTextPadding = 5
            };

            if (_singleUnitAttributes.CategoryType == CategoryType.LongStyle3)
            {
                categoryView.StrokeWidth = Resources.GetDimensionPixelSize(Resource.Dimension.Category_LongStyle3_LineStrokedTextView_StrokeWidth);
                categoryView.StrokeColor = Color.Gray;
                categoryView.SetTextColor(Color.Gray);
            }
            else
            {
                categoryView.StrokeWidth = Resources.GetDimensionPixelSize(Resource.Dimension.Category_LongStyle4_5_LineStrokedTextView_StrokeWidth);
                categoryView.StrokeColor = channelColor;
                categoryView.SetTextColor(channelColor);
            }

            categoryView.SetTextSize(ComplexUnitType.Px, categoryFontSize);
            categoryView.SetAllCaps(true);
            categoryView.SetTypeface(fontType, DroidUtils.GetTypefaceStyle(categoryFontAttributes.Style));

            switch (_singleUnitAttributes.CategoryTextPosition)
            {
                case CategoryTextPosition.Left:
                    categoryView.Gravity = GravityFlags.Left;
                    break;
                case CategoryTextPosition.Center:
                    categoryView.Gravity = GravityFlags.Center;
                    break;
                case CategoryTextPosition.Right:
                    categoryView.Gravity = GravityFlags.Right;
                    break;
            }
            _textViewCategory = categoryView;
        }

        /// <summary>
        /// Long styles 2 and 4 keep the text left-aligned and vertically centered; all others
        /// center it both ways.
        /// </summary>
        private void SetCategoryTextGravity()
        {
            switch (_singleUnitAttributes.CategoryType)
            {
                case CategoryType.LongStyle2:
                case CategoryType.LongStyle4:
                    _textViewCategory.Gravity = GravityFlags.CenterVertical | GravityFlags.Left;
                    break;
                default:
                    _textViewCategory.Gravity = GravityFlags.Center;
                    break;
            }
        }

        /// <summary>
        /// Both caption kinds are sized to _urlImageControl's width, so the image must be built
        /// first.
        /// </summary>
        private void BuildImageCaption()
        {
            var theArticle = _activeArticle.TheItem;
            switch (_singleUnitAttributes.CaptionPosition)
            {
                case CaptionPosition.OnImage:
                    BuildOverlayCaption(theArticle, _urlImageControl.LayoutParameters.Width);
                    break;
                case CaptionPosition.Underlined:
                    BuildUnderlinedCaption(theArticle, _urlImageControl.LayoutParameters.Width);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The caption text must fit the remaining height, or nothing is built. The credit is added
        /// only when it is strictly smaller than what is left after the caption, and each added
        /// piece is charged to the budget.
        /// </summary>
        private void BuildUnderlinedCaption(Article theArticle, int netWidth)
        {
            TextView captionText = BuildPhotoCaptionText(theArticle);

            int captionHeight = 0;
            if (captionText != null)
            {
                int widthMeasureSpec = MeasureSpec.MakeMeasureSpec(netWidth, MeasureSpecMode.Exactly);
                int heightMeasureSpec = MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
                captionText.Measure(widthMeasureSpec, heightMeasureSpec);

                captionHeight = captionText.MeasuredHeight;
            }

            // A caption taller than the remaining height drops the whole underlined caption,
            // credit included.
            if (captionHeight > _remainingHeight)
            {
                return;
            }

            _captionContainer = new LinearLayout(_context)
            {
                LayoutParameters = new RelativeLayout.LayoutParams(netWidth, ViewGroup.LayoutParams.WrapContent),
                Orientation = Orientation.Vertical,
                Id = 5
            };

            BuildSolidUnderlinedCaptionGradient(_captionContainer);

            var captionCredit = BuildPhotoCredit(theArticle);

            int captionCreditHeight = 0;
            if (captionCredit != null && !string.IsNullOrEmpty(captionCredit.Text))
            {
                int widthMeasureSpec = MeasureSpec.MakeMeasureSpec(netWidth, MeasureSpecMode.Exactly);
                int heightMeasureSpec = MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
                captionCredit.Measure(widthMeasureSpec, heightMeasureSpec);
                captionCreditHeight = captionCredit.MeasuredHeight;
            }

            // If neither the caption nor the credit measured any height, nothing is added to the
            // container.
            if ((captionCreditHeight + captionHeight) == 0)
            {
                return;
            }

            if (captionText != null)
            {
                _captionContainer.AddView(captionText);
                _remainingHeight -= captionHeight;
            }

            if (captionCreditHeight < _remainingHeight && captionCredit != null)
            {
                _captionContainer.AddView(captionCredit);
                _remainingHeight -= captionCreditHeight;
            }
        }

        /// <summary>
        /// Stacks a grey base, a horizontal gradient and white on top. The white layer leaves only
        /// the bottom pixel uncovered, and the two lower layers are inset 2 px from each side, so
        /// the visible result is a one-pixel gradient line along the bottom.
        /// </summary>
        private void BuildSolidUnderlinedCaptionGradient(View container)
        {
            var color = DroidUtils.BuildHeaderGradient("horizontal", false);

            var layers = new Drawable[3];
            layers[0] = new ColorDrawable(Color.Gray);
            layers[1] = color;
            layers[2] = new ColorDrawable(Color.White);

            var layerList = new LayerDrawable(layers);

            layerList.SetLayerInset(2, 0, 0, 0, 1);
            layerList.SetLayerInset(0, 2, 0,  2, 0);
            layerList.SetLayerInset(1, 2, 0, 2, 0);

            container.SetBackgroundDrawable(layerList);
        }

        /// <summary>
        /// Stacks the caption and credit in a container whose height is their measured sum, pinned
        /// to the bottom-right of the image frame, and adds it to the image container. The
        /// background colour depends on CaptionType.
        /// </summary>
        private void BuildOverlayCaption(Article theArticle, int containerWidth)
        {
            var captionText = BuildPhotoCaptionText(theArticle);

            if (captionText != null)
            {
                int widthMeasureSpec = MeasureSpec.MakeMeasureSpec(containerWidth, MeasureSpecMode.Exactly);
                int heightMeasureSpec = MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);

                captionText.Measure(widthMeasureSpec, heightMeasureSpec);
                var captionHeight = captionText.MeasuredHeight;
                // _captionHeight is a field that this method adds to without resetting, so
                // repeated calls keep adding to the same total.
                _captionHeight += captionHeight;
            }

            var captionCredit = BuildPhotoCredit(theArticle);
            if (captionCredit != null && !string.IsNullOrEmpty(captionCredit.Text))
            {
                int widthMeasureSpec = MeasureSpec.MakeMeasureSpec(containerWidth, MeasureSpecMode.Exactly);
                int heightMeasureSpec = MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);

                captionCredit.Measure(widthMeasureSpec, heightMeasureSpec);
                var captionCreditHeight = captionCredit.MeasuredHeight;

                _captionHeight += captionCreditHeight;
            }

            // With no caption and no credit, no overlay container is created.
            if (_captionHeight == 0)
            {
                return;
            }

            _captionContainer = new RelativeLayout(_context) { Id = 5 };
            var layoutParams = new RelativeLayout.LayoutParams(containerWidth, _captionHeight);
            layoutParams.AddRule(LayoutRules.AlignBottom, _urlImageControl.Id);
            layoutParams.AddRule(LayoutRules.AlignRight, _urlImageControl.Id);
            _captionContainer.LayoutParameters = layoutParams;

            var layoutParamCredit = new RelativeLayout.LayoutParams(containerWidth, ViewGroup.LayoutParams.WrapContent);
            if (captionText != null)
            {
                var layoutParamsCaption = new RelativeLayout.LayoutParams(containerWidth, ViewGroup.LayoutParams.WrapContent);

                _captionContainer.AddView(captionText, layoutParamsCaption);
                if (captionCredit != null)
                {
                    // The credit goes below the caption and right-aligned with it; without a
                    // caption it starts at the container's top.
                    layoutParamCredit.AddRule(LayoutRules.Below, captionText.Id);
                    layoutParamCredit.AddRule(LayoutRules.AlignRight, captionText.Id);
                }
            }

            if (captionCredit != null)
            {
                _captionContainer.AddView(captionCredit, layoutParamCredit);
            }

            _captionContainer.SetBackgroundDrawable(_singleUnitAttributes.CaptionType == CaptionType.Simple
                ? new ColorDrawable(_context.Resources.GetColor(Resource.Color.simple_caption_background))
                : new ColorDrawable(_context.Resources.GetColor(Resource.Color.black_plate_caption_background)));

            _imageRelativeLayoutContainer.AddView(_captionContainer, layoutParams);
        }

        /// <summary>
        /// Returns null when photo credits are off or the article has none. The icon credit type
        /// puts an icon glyph from its own font before the credit text, and every other type
        /// prefixes "Photo By: ". The view is a single line with 5 px side padding.
        /// </summary>
        private TextView BuildPhotoCredit(Article theArticle)
        {
            if (!_articleSection.Attributes.ImagePhotoCredit || string.IsNullOrEmpty(theArticle.PhotoCredit))
            {
                return null;
            }

            var captionCredit = new TextView(_context)
            {
                Text = string.Empty,
                Id = 8,
                Gravity = GravityFlags.Left,
                Ellipsize = TextUtils.TruncateAt.End
            };

            var photoCreditFontAttributes = new FontAttributes(_articleSection.Attributes.ImagePhotoCreditFontAttributes);
            var captionFontColor = GetCaptionFontColor(photoCreditFontAttributes);

            if (_articleSection.Attributes.ImagePhotoCreditType.ToLower().Contains("icon"))
            {
                var iconAttributes = new IconAttributes(_articleSection.Attributes.ImagePhotoCreditIconAttributes);
                var fontType = _fontManager.GetTypeFace(iconAttributes.Family);
                var spannableIcon = DroidUtils.GetIconSpannable(iconAttributes.Letter, iconAttributes.Size, fontType, captionFontColor, false);
                captionCredit.Append(spannableIcon);
                captionCredit.Append(DroidUtils.GetSpannableText(theArticle.PhotoCredit,
                    _fontManager.GetTypeFace(_singleUnitAttributes.FontType, photoCreditFontAttributes.Style), photoCreditFontAttributes.Size,
                    captionFontColor));
            }
            else
            {
                captionCredit.Append(DroidUtils.GetSpannableText("Photo By: " + theArticle.PhotoCredit,
                    _fontManager.GetTypeFace(_singleUnitAttributes.FontType, photoCreditFontAttributes.Style), photoCreditFontAttributes.Size,
                    captionFontColor));
            }

            captionCredit.SetSingleLine(true);
            captionCredit.SetPadding(5, 0, 5, 0);
            return captionCredit;
        }

        /// <summary>
        /// Returns null when captions are off or the article has no caption. Otherwise it returns a
        /// caption of at most two lines, ellipsized at the end, in the section's caption font
        /// scaled by _fontSizeFactor.
        /// </summary>
        private TextView BuildPhotoCaptionText(Article theArticle)
        {
            if (!_articleSection.Attributes.ImageCaption || string.IsNullOrEmpty(theArticle.ImageCaption))
            {
                return null;
            }

            var fontType = DroidUtils.GetSimpleTypeface(_singleUnitAttributes.FontType);
            var captionFontAttributes = new FontAttributes(_articleSection.Attributes.ImageCaptionFontAttributes);
            var captionFontColor = GetCaptionFontColor(captionFontAttributes);
            float captionFontSize = captionFontAttributes.Size * _fontSizeFactor;
            var imageCaptionText = theArticle.ImageCaption;

            var captionText = new TextView(_context)
            {
                Text = imageCaptionText,
                Id = 7,
                Ellipsize = TextUtils.TruncateAt.End
            };

            captionText.SetTextSize(ComplexUnitType.Px, captionFontSize);
            captionText.SetTypeface(fontType, DroidUtils.GetTypefaceStyle(captionFontAttributes.Style));
            captionText.SetTextColor(captionFontColor);
            captionText.SetPadding(5, 0, 5, 0);
            captionText.SetMaxLines(2);

            return captionText;
        }

        /// <summary>
        /// Simple captions force black text and black-plate captions force white text; any other
        /// type parses the colour from the font attributes.
        /// </summary>
        private Color GetCaptionFontColor(FontAttributes captionFontAttributes)
        {
            switch (_singleUnitAttributes.CaptionType)
            {
                case CaptionType.Simple:
                    return Color.Black;
                case CaptionType.BlackPlate:
                    return Color.White;
                default:
                    return Color.ParseColor(captionFontAttributes.Color);
            }
        }

        /// <summary>
        /// Returns a 4:3 height for the given width, capped by remainingHeight. For framed images
        /// the border comes off the width first and twice the border comes off the result: a width
        /// of 400 with a 4 px border gives 392, floor(0.75 * 392) = 294, then 294 - 8 = 286 when
        /// 294 fits, or else remainingHeight - 8.
        /// </summary>
        private int CalcBorderedImageHeight(int width, int remainingHeight)
        {
            int height;
            switch (_singleUnitAttributes.ImageBorderType)
            {
                case ImageBorderType.WhiteBorder:
                    var borderedImageWidth = width - 2 * DroidAttributes.IMAGE_WHITE_BORDER_SIZE;
                    height = (int) Math.Floor(0.75 * borderedImageWidth);
                    return height <= remainingHeight
                        ? height - 2 * DroidAttributes.IMAGE_WHITE_BORDER_SIZE
                        : remainingHeight - 2 * DroidAttributes.IMAGE_WHITE_BORDER_SIZE;
                case ImageBorderType.GrayBorder:
                    borderedImageWidth = width - 2 * DroidAttributes.IMAGE_GREY_BORDER_SIZE;
                    height = (int) Math.Floor(0.75 * borderedImageWidth);
                    return height <= remainingHeight
                        ? height - 2 * DroidAttributes.IMAGE_GREY_BORDER_SIZE
                        : remainingHeight - 2 * DroidAttributes.IMAGE_GREY_BORDER_SIZE;
                default:
                    height = (int) Math.Floor(0.75 * width);
                    return height > remainingHeight ? remainingHeight : height;
            }
        }

        /// <summary>
        /// Builds a title that wraps within containerWidth up to TitleMaxLines, measures it, and
        /// charges its height to the budget.
        /// </summary>
        private TextView BuildTitle(int containerWidth)
        {
            var fontType = _fontManager.GetTypeFace(_singleUnitAttributes.FontType, _articleSection.Attributes.TitleFontAttributes);
            var titleFontAttributes = new FontAttributes(_articleSection.Attributes.TitleFontAttributes);
            var titleView = new EllipsizingTextViewSharp(_context)
            {
                Text = _activeArticle.TheItem.Title,
            };

            Android.Widget.LinearLayout.LayoutParams titleLayout;

            // The width is fixed to containerWidth and the height wraps until the measurement
            // below.
            titleLayout = new LinearLayout.LayoutParams(containerWidth, ViewGroup.LayoutParams.WrapContent);
            titleLayout.Gravity = GravityFlags.Left;
            titleView.LayoutParameters = titleLayout;

            titleView.SetSingleLine(false);
            
            DroidViewUtilities.SetArticleCellTextSize(TextType.Title, _articleSection.W, titleView);
            titleView.SetTypeface(fontType, DroidUtils.GetTypefaceStyle(titleFontAttributes.Style));
            titleView.SetTextColor(Color.ParseColor(titleFontAttributes.Color));
            titleView.SetMaxLines(_singleUnitAttributes.TitleMaxLines);

            var widthMeasureSpec = MeasureSpec.MakeMeasureSpec(containerWidth, MeasureSpecMode.Exactly);
            var heightMeasureSpec = MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);

            titleView.Measure(widthMeasureSpec, heightMeasureSpec);
            var titleHeight = titleView.MeasuredHeight;

            // When the title reaches its line limit, the font descent is added and the height is
            // fixed to that value, giving the last line room below its baseline.
            if (titleView.LineCount == _singleUnitAttributes.TitleMaxLines)
            {
                titleHeight += titleView.Paint.GetFontMetricsInt().Descent;
                titleLayout = new LinearLayout.LayoutParams(containerWidth, titleHeight);
                titleLayout.Gravity = GravityFlags.Left;
                var titleParams = titleLayout;
                titleView.LayoutParameters = titleParams;
            }

            _remainingHeight -= titleHeight;
            return titleView;
        }

        /// <summary>
        /// Formats the publish time with the section's timestamp format and adds a trailing space.
        /// It styles the text with the general font, the timestamp colour and
        /// ANNOTATIONS_FONT_SIZE.
        /// </summary>
        private SpannableString TimeStampSpan(Article article)
        {
            var annotationFontAttributes = new FontAttributes(_articleSection.Attributes.TimestampFontAttributes);

            var time = TimeConverter.GetTimestampByType(article.DataPublished, _articleSection.Attributes.TimestampFormat);

            var fontType = _fontManager.GetTypeFace(ContextViewModel.ApplicationAttributes.General.GeneralAttrs.FontType, annotationFontAttributes.Style);

            var spannable = DroidUtils.GetSpannableText(time + " ",
                fontType,
                annotationFontAttributes.Color,
                DroidAttributes.ANNOTATIONS_FONT_SIZE);
            return spannable;
        }

        #endregion
    }
}
