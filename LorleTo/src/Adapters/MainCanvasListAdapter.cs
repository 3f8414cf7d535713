/*
 * Supplies the rows of the main article list for an MvvmCross Android list, turning each template
 * item (banner, gallery, video or article) into an inflated, bound and optionally animated view.
 * The constructor finds the canvas view model and reads the application layout settings once, into
 * one shared ListItemAttributes object and a package type, and every row builder later reads those
 * values. GetView records the current position and dispatches on item type, and for articles also
 * on package type and cell type. Each builder either reuses a recycled view or inflates a new one
 * with a view holder kept in its Tag. GetItemViewType must classify positions the same way so that
 * recycled views of the right kind come back, and RemoveView edits the backing list in place and
 * refreshes the list.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Views.Animations;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Cirrious.MvvmCross.ViewModels;
using Java.Lang;
using Evtevel.Core.Models;
using Evtevel.Core.ViewModels;
using LorleTo.Controls;
using LorleTo.Controls.Mobile;
using LorleTo.Controls.MainCanvas;
using LorleTo.Enums;
using LorleTo.Utils;
using LorleTo.ViewHolders;
using Evtevel.Plugin.Logger;
using Synolor.Core.Templates;
using Synolor.Droid;

namespace LorleTo.Adapters
{
	/// <summary>
	/// Count, GetView, GetItemViewType and RemoveView all read or edit ItemsSourceList, so that
	/// list is the single source of the rows shown.
	/// </summary>
	public class MainCanvasListAdapter : MvxAdapter
	{
		private static readonly ILog Logger = LogManager.GetLogger("MainCanvasListAdapter");

	    /// <summary>
	    /// The list passed to the constructor is kept by reference, so RemoveView changes the
	    /// caller's list as well. UpdateList replaces it with the view model's Items.
	    /// </summary>
	    public List<ITemplateItem> ItemsSourceList { get; private set; }

		/// <summary>
		/// When true, AddAnimationToView plays a slide-in on rows built while moving forward
		/// through the list. When false, rows appear without animation, but the last position is
		/// still tracked.
		/// </summary>
		public bool ShouldAnimate;
		/// <summary>
		/// Both the attribute setup and every row builder dereference it, so the constructor must
		/// leave it set.
		/// </summary>
		private readonly MainCanvasViewModel _viewModel;

		/// <summary>
		/// This is the View Model of the menu, is used to check if the block that needs to be shown on the screen
		/// is Bookmarks
		/// </summary>
	    private MenuViewModel MenuViewModel
	    {
		    // Not cached: each read goes through _viewModel, so it always follows whatever menu
		    // view model that object exposes at that moment.
		    get { return _viewModel.MenuViewModel; }
	    }

	    /// <summary>
	    /// Set by SetPackageType from the layout's package letter. TypeD, TypeB and TypeQ each have
	    /// their own row builders and view types, while the other values fall back to routing by
	    /// CellType.
	    /// </summary>
	    protected PackageType PackageType { get; set; }

        /// <summary>
        /// Built once in InitAttributes and passed to every view holder's Initialize, so all
        /// holders share one instance of the sizes, margins and click command.
        /// </summary>
        private ListItemAttributes _itemAttributes;

        #region Attributes

        /// <summary>
        /// Selects large or small image dimensions whenever an article image is size-validated in
        /// GetItemViewType and HeadlineArticleHasImage.
        /// </summary>
        private readonly bool _fullMode;

        #endregion Attributes

        /// <summary>
        /// GetView writes this before any builder runs, and AddAnimationToView reads it, so each
        /// animation decision refers to the row being built in that call.
        /// </summary>
        private int _currentPosition;
        /// <summary>
        /// In milliseconds; it is assigned to the Duration of each loaded animation.
        /// </summary>
        private const int ANIMATION_DURATION = 400;

        /// <summary>
        /// Caches one banner control per ad unit id, so a banner row always returns the same
        /// control instead of a recycled view.
        /// </summary>
        private Dictionary<int, AdsBannerControl> _banners;

        /// <summary>
        /// Position of the previously built row. It starts at -1 so that the first row, position 0,
        /// counts as moving forward and is animated.
        /// </summary>
        private int _lastPostision = -1;

        public MainCanvasListAdapter(Context context, IMvxAndroidBindingContext bindingContext, List<ITemplateItem> itemsSourceList) : base(context, bindingContext)
        {
            ItemsSourceList = itemsSourceList;
            // If there is no binding context, or its DataContext is not a MainCanvasViewModel, a
            // fresh view model is loaded below through the MvvmCross view model loader.
            if (bindingContext != null)
            {
                _viewModel = bindingContext.DataContext as Evtevel.Core.ViewModels.MainCanvasViewModel;
            }
				
			if (_viewModel == null)
			{
				var loader = Mvx.Resolve<IMvxViewModelLoader>();
				var request = new MvxViewModelRequest(typeof (MainCanvasViewModel), null, null, null);
				_viewModel = (MainCanvasViewModel) loader.LoadViewModel(request, null);
			}
                
			_banners = new Dictionary<int, AdsBannerControl>();

			var app = _viewModel.ApplicationAttributes;

			// Because && binds tighter than ||, the column count matters only in the last clause.
			// For example, two columns with image position "Full" give false, one column with
			// "Full" gives true, and a missing image position gives true whatever the column
			// count.
			_fullMode = app == null || app.MobileLayout.ColumnAttributes == null ||
			app.MobileLayout.ColumnAttributes.ImagePosition == null ||
			app.MobileLayout.MobileLayoutAttributes.Columns == 1 && app.MobileLayout.ColumnAttributes.ImagePosition == "Full";

            // Must run after _viewModel is assigned, because it reads the open command and the
            // layout settings from it.
            InitAttributes();

        }

	    /// <summary>
	    /// Fills the shared attributes in a fixed order: click command, package type, width, fit
	    /// factor, headline size, full-image flag, cell margin, image sizes, and finally the
	    /// cell-type branch. SetPackageType must run before SetImageSizeAttributes, because the
	    /// large image width depends on the package type.
	    /// </summary>
	    private void InitAttributes()
        {
            _itemAttributes = new ListItemAttributes();

            _itemAttributes.OnClickCommand = _viewModel.OpenArticleCommand;

            SetPackageType();

            var application = _viewModel.ApplicationAttributes;

            //calc the width from the shorter side of the screen, regardless of orientation
	        if (Context.Resources.DisplayMetrics.HeightPixels < Context.Resources.DisplayMetrics.WidthPixels)
		        _itemAttributes.Width = Context.Resources.DisplayMetrics.HeightPixels;
	        else
		        _itemAttributes.Width = Context.Resources.DisplayMetrics.WidthPixels;

            // Defaults to 100 when the application or its General section is missing. This factor
            // is passed to every AttributesUtils.ValidateImageSize call in the adapter.
            _itemAttributes.ImageSizeMaxFitFactor = application == null || application.General == null ? 100 : application.General.GeneralAttrs.ImageSizeMaxFitFactor;

            // Example: on a 1080 by 1920 screen, Width is 1080, so the headline image is 1080 by
            // 810 (a 4:3 ratio).
            _itemAttributes.HeadlineImageHeight = (int)(_itemAttributes.Width * 0.75);

            _itemAttributes.HeadlineImageWidth = _itemAttributes.Width;

            // Uses the same condition as _fullMode and decides which of the two branches below
            // sets the cell type.
            _itemAttributes.FullImageMode = application == null || application.MobileLayout.ColumnAttributes == null ||
                                            application.MobileLayout.ColumnAttributes.ImagePosition == null ||
                                            application.MobileLayout.MobileLayoutAttributes.Columns == 1 &&
                                            application.MobileLayout.ColumnAttributes.ImagePosition == "Full";

            // The margin string is converted with MakeDPIntFromStr. The margin is 0 when any layer
            // of the layout attributes is missing.
            _itemAttributes.CellMargin = application == null || application.MobileLayout == null ||
                                         application.MobileLayout.MobileLayoutAttributes == null ||
                                         application.MobileLayout.MobileLayoutAttributes.Margins == null
                ? 0
                : application.MobileLayout.MobileLayoutAttributes.Margins.MakeDPIntFromStr();

            // This first call runs before the branch below assigns CellType. Both branch methods
            // call SetImageSizeAttributes again, so the final sizes reflect the chosen cell type.
            SetImageSizeAttributes();

            _itemAttributes.ImagePosition = application == null ? null : application.MobileLayout.ColumnAttributes.ImagePosition;

            if (_itemAttributes.FullImageMode)
            {
                InitImageItemAttributes();
            }
            else
            {
                InitStandardItemAttributes();
            }
        }

	    /// <summary>
	    /// Derives pixel sizes from the shared Width: 5 dp side and bottom paddings, 4:3 heights,
	    /// half the width, and a 98 dp small image. The large image spans the full Width for Mixed
	    /// cells and for package types B and D, and otherwise Width minus both side paddings.
	    /// Example with a Width of 1080 px and 5 dp equal to 15 px: the large image is 1050 by 787
	    /// (787.5 truncated), and SemiWidth is 540.
	    /// </summary>
	    private void SetImageSizeAttributes()
	    {
		    /// Calculate dp values for left and right padding
		    _itemAttributes.ItemPaddingSides = DroidUtils.ConvertDpToPixel(5);

		    /// Calculate dp values for padding the bottom of a cell
		    _itemAttributes.ItemPaddingBottom = DroidUtils.ConvertDpToPixel(5);

		    /// Calculate the width of the images large
		    if (_itemAttributes.CellType == CellType.Mixed || PackageType == PackageType.TypeBMobile ||
		        PackageType == PackageType.TypeDMobile)
			    _itemAttributes.ImageWidthLarge = _itemAttributes.Width;
		    else
			    _itemAttributes.ImageWidthLarge = _itemAttributes.Width - (2*_itemAttributes.ItemPaddingSides);

		    _itemAttributes.ImageHeightLarge = (int) (_itemAttributes.ImageWidthLarge*0.75);

		    _itemAttributes.SemiWidth = (int) System.Math.Floor(_itemAttributes.Width/2f);

		    /// Define the width of the image when small
		    _itemAttributes.ImageWidthSmall = (int) (DroidUtils.DpPxRatio*98f);
		    // Example: at a dp-to-pixel ratio of 3, the small image is 294 px wide and (int)220.5
		    // = 220 px high.
		    _itemAttributes.ImageHeightSmall = (int) (_itemAttributes.ImageWidthSmall*0.75);

		    _itemAttributes.ItemPaddingSidesSmall = DroidUtils.ConvertDpToPixel(5);
		    _itemAttributes.ItemPaddingBottomSmall = DroidUtils.ConvertDpToPixel(5);
	    }

	    /// <summary>
        /// Checks whether the headline article passes the limitations of the Image connected to it.
        /// </summary>
        private bool HeadlineArticleHasImage(ActiveArticle item, int position)
        {
            // Only the first row can be a headline. Every other position returns false without
            // validating the image and without logging.
            if (position != 0)
            {
                return false;
            }

            // Validates against the large dimensions in full mode and the small ones otherwise,
            // matching the sizes GetItemViewType uses for articles.
            var width = _fullMode ? _itemAttributes.ImageWidthLarge : _itemAttributes.ImageWidthSmall;
            var height = _fullMode ? _itemAttributes.ImageHeightLarge : _itemAttributes.ImageHeightSmall;

            var hasImageAfterSizeValidation = (AttributesUtils.ValidateImageSize(width, height, _itemAttributes.ImageSizeMaxFitFactor, item));
            // All three conditions must hold: the image passes size validation, the layout enables
            // headline images, and the bookmarks channel is not chosen. In any other case the
            // method logs at info level and returns false.
            if (hasImageAfterSizeValidation && _viewModel.ApplicationAttributes.MobileLayout.MobileLayoutAttributes.HeadlineImage &&
			    !MenuViewModel.IsBookmarksChannelChosen)
			{
				return true;
			}
			Logger.Info("NO IMAGE FOR HEADLINE ARTICLE");
            
            return false;
       }

	    /// <summary>
	    /// Maps the layout's package letter to a PackageType. A missing view model or missing
	    /// application attributes gives None.
	    /// </summary>
	    private void SetPackageType()
	    {
		    if (_viewModel == null || _viewModel.ApplicationAttributes == null)
		    {
			    PackageType = PackageType.None;
			    return;
		    }

		    // Matching is exact, so lowercase or unknown letters reach the default branch and give
		    // None.
		    switch (_viewModel.ApplicationAttributes.MobileLayout.MobileLayoutAttributes.PackageType)
		    {
			    case "A":
				    PackageType = PackageType.TypeAMobile;
				    break;
			    case "B":
				    PackageType = PackageType.TypeBMobile;
				    break;
			    case "C":
				    PackageType = PackageType.TypeCMobile;
				    break;
			    case "D":
				    PackageType = PackageType.TypeDMobile;
				    break;
			    case "Q":
				    PackageType = PackageType.TypeQMobile;
				    break;
			    default:
				    PackageType = PackageType.None;
				    break;
		    }
	    }

	    #region Init ListItemAttributes

        /// <summary>
        /// Used when FullImageMode is set. It recomputes the sizes, sets the annotation width to
        /// Width minus one margin on each side, and picks the annotation type from the style
        /// string. Both "On Image" and any unknown style map to the regular on-image type.
        /// </summary>
        private void InitImageItemAttributes()
        {
            try
            {
                SetImageSizeAttributes();

                _itemAttributes.AnnotationWidth = _itemAttributes.Width - (2*_itemAttributes.CellMargin);
                _itemAttributes.CellType = CellType.FullImage;
                switch (_viewModel.ApplicationAttributes.MobileLayout.ColumnAttributes.AnnotationStyle)
                {
                    case "On Image":
                        _itemAttributes.AnnotationType = AnnotationType.FullImageRegular;
                        break;
                    case "Below Image":
                        _itemAttributes.AnnotationType = AnnotationType.FullImageBottom;
                        break;
                    default:
                        _itemAttributes.AnnotationType = AnnotationType.FullImageRegular;
                        break;
                }
            }
            catch (System.Exception exc)
            {
                // Any exception, such as one caused by missing layout attributes, is logged, and
                // the annotation type is forced to the regular full-image type so that
                // GetViewHolderType and GetViewTypeResource still have a value to choose from.
                Logger.ErrorFormat("Error occured while trying to init image attributes, fallback to default. Exception : {0}", exc.Message);
                if (_itemAttributes != null) _itemAttributes.AnnotationType = AnnotationType.FullImageRegular;
            }
        }

        /// <summary>
        /// For standard cells, the annotation gets whatever width remains beside the small image.
        /// Example: Width 1080, small image 294 and margin 0 give 786.
        /// </summary>
        private void InitStandardItemAttributes()
        {
            _itemAttributes.AnnotationWidthSmall = _itemAttributes.Width - _itemAttributes.ImageWidthSmall - (2*_itemAttributes.CellMargin);
			var isOnImageCaption = _viewModel.ApplicationAttributes.MobileLayout.ColumnAttributes.Category && _viewModel.ApplicationAttributes.MobileLayout.ColumnAttributes.CategoryPositioning.ToLower().Equals("on image");

            _itemAttributes.CellType = CellType.Standard;

            _itemAttributes.AnnotationType = AnnotationType.Standard;

            SetImageSizeAttributes();
        }

        #endregion

        #region View creating Methods

        /// <summary>
        /// Records the position for the animation step, then dispatches by item type. Banners,
        /// galleries and videos are checked first, and anything else is passed on as an article, so
        /// an item of some other type arrives there as null.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = ItemsSourceList.ElementAt(position);

            _currentPosition = position;
            
            if (item is Banner)
            {
                return GetBannerAdsView(position, convertView, parent, item as Banner);
            }
            if (item is ActiveGallery)
            {
                return GetActiveGalleryView(position, convertView, parent, item as ActiveGallery);
            }
            if (item is ActiveVideo)
            {
                return GetActiveVideoView(position, convertView, parent, item as ActiveVideo);
            }

            return GetArticleView(position, convertView, item as ActiveArticle);
        }

        /// <summary>
        /// Classifies the position with PackageDViewType (headline at position 0, a large cell at
        /// every multiple of 4, a small row otherwise) and hands the row to the matching builder.
        /// The same view is passed as both the recycled view and the bindable view.
        /// </summary>
        private View GetPackageDView(int position, View bindableView, ActiveArticle item, View parent)
        {
            var viewType = PackageDViewType(item, position);
            var mobileItemSection = new MobileItemSection(item, _viewModel.MenuViewModel);
            
            switch (viewType)
            {
                case ViewTypes.PackageDHeadline:
                case ViewTypes.PackageDHeadlineNoImage:
                    return GetPackageDHeadline(bindableView, position, mobileItemSection);
                case ViewTypes.PackageDSmallCell:
                    return GetPackageDSmallCell(bindableView, bindableView, mobileItemSection, position);
                case ViewTypes.PackageDLargeCell:
                    return GetPackageDLargeCell(bindableView, bindableView, mobileItemSection, position);
                case ViewTypes.PackageDLargeCellNoImage:
                    return GetPackageDNoImageCell(bindableView, bindableView, mobileItemSection, position);
                default:
                    Logger.ErrorFormat("Failed to return PackageD ViewType, position : {0}", position);
                    return new View(parent.Context);
            }
        }

        private View GetPackageDHeadline(View bindableView, int position, MobileItemSection mobileItemSection)
        {
            // This check picks the layout resource and, for a newly created view, which of the two
            // headline holders is attached to it.
            var imageExist = AttributesUtils.ValidateImageSize(_itemAttributes.ImageHeightLarge, _itemAttributes.ImageHeightLarge, _itemAttributes.ImageSizeMaxFitFactor, mobileItemSection.Article);
            var resId = !imageExist ? Resource.Layout.staggered_large_package_d_item_no_image : Resource.Layout.staggered_large_package_d_item;
            if (bindableView == null)
            {
                bindableView = GetBindableView(bindableView, mobileItemSection, resId);

                if (imageExist)
                {
                    var headline = new StaggeredHeadlinePackageDViewHolder();
                    headline.Initialize(bindableView, _itemAttributes, _viewModel);
                    bindableView.Tag = headline;
                }
                else
                {
                    var headline = new StaggeredHeadlineLargeNoImagePackageDViewHolder();
                    headline.Initialize(bindableView, _itemAttributes, _viewModel);
                    bindableView.Tag = headline;
                }

            }
            else
            {
                bindableView = GetBindableView(bindableView, mobileItemSection, resId);
            }
            
            // Both headline holders are read back as BaseLargeCellViewHolder. If the Tag holds
            // anything else, the method logs and returns null.
            var holder = bindableView.Tag as BaseLargeCellViewHolder;
            if (holder == null)
            {
                Logger.ErrorFormat("Failed initializing ViewHolder for StandardListItemViewHolder Position = {0} CellType = Mixed", position);
                return null;
            }
            holder.DoBind(mobileItemSection.Article);
            // The view is passed as its own parent; only its Context is used to load the
            // animation.
            AddAnimationToView(bindableView, bindableView);
            return bindableView;
        }

        /// <summary>
        /// Package types D, B and Q have their own routing. Any other package type falls through to
        /// the cell-type switch, where FullImage goes to GetFullImageView and every other cell type
        /// goes to GetStandardView.
        /// </summary>
        private View GetArticleView(int position, View convertView, ActiveArticle activeArticle)
        {
            View bindableView = convertView;
            var mobileItemSection = new MobileItemSection(activeArticle, _viewModel.MenuViewModel);

            switch (PackageType)
            {
                case PackageType.TypeDMobile:
                    return GetPackageDView(position, convertView, activeArticle, null);
                case PackageType.TypeBMobile:
                    return GetPackageBView(convertView, convertView, new MobileItemSection(activeArticle, _viewModel.MenuViewModel), position);
                case PackageType.TypeQMobile:
                    return GetPackageQView(position, convertView, mobileItemSection, activeArticle);

			}

            switch (_itemAttributes.CellType)
            {
                case CellType.FullImage:
					return GetFullImageView(convertView, bindableView, mobileItemSection);

				default:
					return GetStandardView(position, convertView, bindableView, mobileItemSection, activeArticle);
			}

			
        }

		/// <summary>
		/// Positions 0, 3, 6 and so on get a large cell, and the two positions between them get
		/// small rows. GetItemViewType uses the same modulo so that recycled views match.
		/// </summary>
		private View GetPackageBView(View convertView, View bindableView, MobileItemSection mobileArticleItemSection, int position)
		{
			if (position % 3 == 0) //large
			{
				return GetLargePackageBCell(convertView, bindableView, mobileArticleItemSection, position);
			}
			return GetSmallPackageBCell(convertView, bindableView, mobileArticleItemSection, position);
		}

		private View GetPackageQView(int position, View bindableView, MobileItemSection mobileArticleItemSection, ActiveArticle activeArticle)
		{
			// The large Q headline is used only at position 0 and only outside the bookmarks
			// channel. In the bookmarks channel every row is a small Q row.
			if (position == 0 && !_viewModel.MenuViewModel.IsBookmarksChannelChosen)
			{
				return GetLargeQView(bindableView, mobileArticleItemSection);
			}
			return GetSmallQView(bindableView, mobileArticleItemSection, activeArticle);
		}

		/// <summary>
		/// Large package D cell without an image. Like the other builders, it creates and tags a
		/// holder only for a new view, then rebinds whichever holder it finds in the Tag.
		/// </summary>
		private View GetPackageDNoImageCell(View convertView, View bindableView, MobileItemSection mobileArticleItemSection, int position)
		{
			StaggeredLargeNoImagePackageDViewHolder holder;

			if (bindableView == null)
			{
				holder = new StaggeredLargeNoImagePackageDViewHolder();
				bindableView = GetBindableView(convertView, mobileArticleItemSection, Resource.Layout.staggered_large_package_d_item_no_image);
				holder.Initialize(bindableView, _itemAttributes, _viewModel);
				bindableView.Tag = holder;
			}
			else
			{
				bindableView = GetBindableView(convertView, mobileArticleItemSection, Resource.Layout.staggered_large_package_d_item_no_image);
			}
			holder = bindableView.Tag as StaggeredLargeNoImagePackageDViewHolder;
			if (holder == null)
			{
				Logger.ErrorFormat("Failed initializing ViewHolder for StandardListItemViewHolder Position = {0} CellType = Mixed", position);
				return null;
			}
			holder.DoBind(mobileArticleItemSection.Article);
			AddAnimationToView(bindableView, bindableView);
			return bindableView;
		}

		private View GetPackageDLargeCell(View convertView, View bindableView, MobileItemSection mobileArticleItemSection, int position)
		{
			StaggeredLargePackageDViewHolder holder;

			if (bindableView == null)
			{
				holder = new StaggeredLargePackageDViewHolder();
				bindableView = GetBindableView(convertView, mobileArticleItemSection, Resource.Layout.staggered_large_package_d_item);
				holder.Initialize(bindableView, _itemAttributes, _viewModel);
				bindableView.Tag = holder;
			}
			else
			{
				bindableView = GetBindableView(convertView, mobileArticleItemSection, Resource.Layout.staggered_large_package_d_item);
			}
			holder = bindableView.Tag as StaggeredLargePackageDViewHolder;
			if (holder == null)
			{
				Logger.ErrorFormat("Failed initializing ViewHolder for StandardListItemViewHolder Position = {0} CellType = Mixed", position);
				return null;
			}
			holder.DoBind(mobileArticleItemSection.Article);
			AddAnimationToView(bindableView, bindableView);
			return bindableView;
		}

		private View GetLargePackageBCell(View convertView, View bindableView, MobileItemSection mobileArticleItemSection, int position)
		{
			BaseLargeCellViewHolder holder;
			// Here an image counts as present whenever ImageUrl is non-empty, with no size
			// validation. This matches the package B check in GetItemViewType.
			var hasImage = !string.IsNullOrEmpty(mobileArticleItemSection.Article.TheItem.ImageUrl);

			
			if (bindableView == null)
			{
				if (hasImage)
				{
					holder = new StaggeredFullImageViewHolder();
				}
				else
				{
					holder = new StaggeredLargePackageBNoImageViewHolder();
				}

			    var id = hasImage ? Resource.Layout.staggered_full_image_item : Resource.Layout.staggered_large_package_b_item_no_image;
				bindableView = GetBindableView(convertView, mobileArticleItemSection, id);
				holder.Initialize(bindableView, _itemAttributes, _viewModel);
				bindableView.Tag = holder;
			}
			else
			{
                bindableView = GetBindableView(convertView, mobileArticleItemSection, hasImage ? Resource.Layout.staggered_full_image_item : Resource.Layout.staggered_large_package_b_item_no_image);
			}
			holder = bindableView.Tag as BaseLargeCellViewHolder;
			if (holder == null)
			{
				Logger.ErrorFormat("Failed initializing ViewHolder for StandardListItemViewHolder Position = {0} CellType = Mixed", position);
				return null;
			}
			holder.DoBind(mobileArticleItemSection.Article);
			AddAnimationToView(bindableView, bindableView);
			return bindableView;
		}

		private View GetPackageDSmallCell(View convertView, View bindableView, MobileItemSection mobileArticleItemSection, int position)
		{
			var holder = new RowPackageDViewHolder();

			if (bindableView == null)
			{
				bindableView = GetBindableView(convertView, mobileArticleItemSection, Resource.Layout.package_d_full_row_item);
				holder.Initialize(bindableView, _itemAttributes, _viewModel);
				bindableView.Tag = holder;
			}
			else
			{
				bindableView = GetBindableView(convertView, mobileArticleItemSection, Resource.Layout.package_d_full_row_item);
			}
			holder = bindableView.Tag as RowPackageDViewHolder;
			if (holder == null)
			{
				Logger.ErrorFormat("Failed initializing ViewHolder for StandardListItemViewHolder Position = {0} CellType = Mixed", position);
				return null;
			}
			// Positions 3, 7, 11 and so on, the last small row before each large cell, are bound
			// without a separator.
			var showSeparator = position%4 != 3;
			holder.DoBind(mobileArticleItemSection.Article, showSeparator);
			AddAnimationToView(bindableView, bindableView);
			return bindableView;
		}

		private  View GetSmallPackageBCell(View convertView, View bindableView, MobileItemSection mobileArticleItemSection, int position)
		{
			var holder = new RowSingleUnitViewHolder();

			if (bindableView == null)
			{
				bindableView = GetBindableView(convertView, mobileArticleItemSection, Resource.Layout.row_single_unit_cell_single);
				holder.Initialize(bindableView, _itemAttributes, _viewModel);
				bindableView.Tag = holder;
			}
			else
			{
				bindableView = GetBindableView(convertView, mobileArticleItemSection, Resource.Layout.row_single_unit_cell_single);
			}
			holder = bindableView.Tag as RowSingleUnitViewHolder;
			if (holder == null)
			{
				Logger.ErrorFormat("Failed initializing ViewHolder for StandardListItemViewHolder Position = {0} CellType = Mixed", position);
				return null;
			}
			// The flag is true at positions 2, 5, 8 and so on, the last small row before the next
			// large cell at a multiple of 3.
			holder.DoBind(mobileArticleItemSection.Article, (position + 1)%3 == 0);
			AddAnimationToView(bindableView, bindableView);
			return bindableView;
		}

		/// <summary>
		/// convertView is ignored. The control cached for the banner's ad unit id is returned
		/// instead, so banner rows with the same unit id share one control.
		/// </summary>
		private View GetBannerAdsView(int position, View convertView, ViewGroup parent, Banner banner)
        {
            var unitId = banner.AdUnit.AdUnitAttributes.Id;
            AdsBannerControl adsBannerControl;
            _banners.TryGetValue(unitId, out adsBannerControl);

            if (adsBannerControl == null)
            {
                adsBannerControl = new AdsBannerControl(parent.Context)
                {
                    AdBanner = banner
                };
                _banners[unitId] = adsBannerControl;
            }

            // Animated against the list parent's context, whereas article rows pass their own
            // view.
            AddAnimationToView(adsBannerControl, parent);
			adsBannerControl.Id = Resource.Id.itemContainer;
            return adsBannerControl;
        }

	    /// <summary>
	    /// Wraps the gallery in a MobileGalleryItemSection for binding, then binds the holder from
	    /// the Tag with a hard cast. A recycled view must therefore have come from this method,
	    /// which the separate Gallery view type in GetItemViewType ensures.
	    /// </summary>
	    private View GetActiveGalleryView(int position, View convertView, ViewGroup parent, ActiveGallery gallery)
	    {
		    GallerySingleUnitViewHolder holder;

		    var bindableView = convertView;

		    if (bindableView == null)
		    {
			    holder = new GallerySingleUnitViewHolder();
				bindableView = GetBindableView(convertView, new MobileGalleryItemSection(gallery, _viewModel.MenuViewModel), Resource.Layout.note_single_unit);
			    holder.Initialize(bindableView, _itemAttributes, _viewModel);
			    bindableView.Tag = holder;
		    }
		    else
		    {
				bindableView = GetBindableView(convertView, new MobileGalleryItemSection(gallery, _viewModel.MenuViewModel), Resource.Layout.note_single_unit);
			}

		    holder = (GallerySingleUnitViewHolder) bindableView.Tag;
		    holder.DoBind(gallery);
		    AddAnimationToView(bindableView, parent);
		    return bindableView;
	    }

	    /// <summary>
	    /// Mirrors the gallery builder for videos: it wraps the item in a MobileVideoItemSection
	    /// and hard-casts the holder in the Tag, relying on the separate Video view type.
	    /// </summary>
	    private View GetActiveVideoView(int position, View convertView, ViewGroup parent, ActiveVideo video)
	    {
		    VideoSingleUnitViewHolder holder;

		    var bindableView = convertView;

		    if (bindableView == null)
		    {
			    holder = new VideoSingleUnitViewHolder();
				bindableView = GetBindableView(convertView, new MobileVideoItemSection(video, _viewModel.MenuViewModel), Resource.Layout.video_single_unit);
			    holder.Initialize(bindableView, _itemAttributes, _viewModel);
			    bindableView.Tag = holder;
		    }
		    else
		    {
				bindableView = GetBindableView(convertView, new MobileVideoItemSection(video, _viewModel.MenuViewModel), Resource.Layout.video_single_unit);
			}

		    holder = (VideoSingleUnitViewHolder) bindableView.Tag;
		    holder.DoBind(video);
		    AddAnimationToView(bindableView, parent);
		    return bindableView;
	    }

	    /// <summary>
	    /// A recycled view is reused only if its Tag is a large-cell holder. Otherwise a new view
	    /// is inflated from null, so a small Q row is never rebound as the headline.
	    /// </summary>
	    private View GetLargeQView(View bindableView, MobileItemSection mobileItemSection)
	    {
		    var imageExist = AttributesUtils.ValidateImageSize(_itemAttributes.ImageHeightLarge, _itemAttributes.ImageHeightLarge, _itemAttributes.ImageSizeMaxFitFactor, mobileItemSection.Article);
		    var resId = imageExist ? Resource.Layout.staggered_large_package_q_item : Resource.Layout.staggered_large_package_q_item_no_image;
			if (bindableView == null || !(bindableView.Tag is BaseLargeCellViewHolder))
			{
				bindableView = GetBindableView(null, mobileItemSection, resId);
				if (imageExist)
				{
					var largeQViewHolder = new StaggeredLargePackageQViewHolder();
					largeQViewHolder.Initialize(bindableView, _itemAttributes, _viewModel);
					bindableView.Tag = largeQViewHolder;
				}
				else
				{
					var largeNoImageQViewHolder = new StaggeredLargeNoImagePackageQViewHolder();
					largeNoImageQViewHolder.Initialize(bindableView, _itemAttributes, _viewModel);
					bindableView.Tag = largeNoImageQViewHolder;
				}
			}
			else
			{
                
				bindableView = GetBindableView(bindableView, mobileItemSection, resId);
			}
			var bindableViewHolder = bindableView.Tag as BaseLargeCellViewHolder;
			if (bindableViewHolder == null)
			{
				// When no holder is found, the view is returned unbound rather than null.
				Logger.ErrorFormat("Failed initializing ViewHolder for StandardListItemViewHolder Position = {0} CellType = Mixed", 0);
				return bindableView;
			}
			bindableViewHolder.DoBind(mobileItemSection.Article);
			AddAnimationToView(bindableView, bindableView);
			return bindableView;
		}

		private View GetSmallQView(View bindableView, MobileItemSection mobileItemSection, ActiveArticle activeArticle)
		{
			QPhoneSingleUnitViewHolder holder;
			
			// Rebuilds unless the recycled Tag is a QPhoneSingleUnitViewHolder. The new holder is
			// a QSimpleListItemViewHolder, which its assignment to the declared type shows is one.
			if (bindableView == null || !(bindableView.Tag is QPhoneSingleUnitViewHolder))
			{
				holder = new QSimpleListItemViewHolder();
				bindableView = GetBindableView(null, mobileItemSection, Resource.Layout.q_single_unit);
				holder.Initialize(bindableView, _itemAttributes, _viewModel);
				bindableView.Tag = holder;
			}
			else
			{
				bindableView = GetBindableView(bindableView, mobileItemSection, Resource.Layout.q_single_unit);
			}
			holder = bindableView.Tag as QPhoneSingleUnitViewHolder;
			if (holder == null)
			{
				Logger.Error("Failed initializing ViewHolder for QPhoneSingleUnitViewHolder");
				return bindableView;
			}
			holder.DoBind(activeArticle);
			AddAnimationToView(bindableView, bindableView);
			return bindableView;
		}

		/// <summary>
		/// Validation against the large image size picks both the layout and the holder type. The
		/// holder built by GetViewHolderType is used only for a new view; on reuse, the holder
		/// already in the Tag is bound instead. A Tag that is not a PhoneSingleUnitViewHolder
		/// leaves the view unbound but still returned.
		/// </summary>
		private View GetFullImageView(View convertView, View bindableView, MobileItemSection mobileItemSection)
		{
			var hasImageAfterSizeValidation = (AttributesUtils.ValidateImageSize(_itemAttributes.ImageWidthLarge, _itemAttributes.ImageHeightLarge, _itemAttributes.ImageSizeMaxFitFactor, mobileItemSection.Article));

			var result = GetViewTypeResource(hasImageAfterSizeValidation);
			var holderType = GetViewHolderType(hasImageAfterSizeValidation);

			if (bindableView == null)
			{
				bindableView = GetBindableView(convertView, mobileItemSection, result);
				holderType.Initialize(bindableView, _itemAttributes, _viewModel);
				bindableView.Tag = holderType;
			}
			else
				bindableView = GetBindableView(convertView, mobileItemSection, result);

			holderType = bindableView.Tag as PhoneSingleUnitViewHolder;

			if (holderType != null)
			{
				holderType.DoBind(mobileItemSection.Article);
			}

			AddAnimationToView(bindableView, bindableView);

			bindableView.Id = Resource.Id.itemContainer;
		    return bindableView;

		}

		private View GetStandardView(int position, View convertView, View bindableView, MobileItemSection mobileItemSection, ActiveArticle activeArticle)
		{
			PhoneSingleUnitViewHolder holder;

			// hasImage can be true only at position 0, so only the first row can use first_item,
			// and all other rows use simple_item.
			var hasImage = position == 0 && HeadlineArticleHasImage(mobileItemSection.Article, position);
			if (bindableView == null)
			{
				
				if (position == 0 && hasImage)
				{
					holder = new FirstItemViewHolder();
					bindableView = GetBindableView(convertView, mobileItemSection, Resource.Layout.first_item);
				}
				else
				{
					holder = new SimpleListItemViewHolder();
					bindableView = GetBindableView(convertView, mobileItemSection, Resource.Layout.simple_item);
				}
				holder.Initialize(bindableView, _itemAttributes, _viewModel);
				bindableView.Tag = holder;
			}
			else
			{
				bindableView = position == 0 && hasImage ? GetBindableView(convertView, mobileItemSection, Resource.Layout.first_item) : GetBindableView(convertView, mobileItemSection, Resource.Layout.simple_item);
			}
			// Hard cast: a recycled view must carry a PhoneSingleUnitViewHolder. Both standard
			// holders qualify, since both are assigned to that variable above.
			holder = (PhoneSingleUnitViewHolder) bindableView.Tag;
			holder.DoBind(activeArticle);
			AddAnimationToView(bindableView, bindableView);

			return bindableView;
		}

        /// <summary>
        /// Builds a placeholder cell with the full headline height at position 0 and half of it
        /// elsewhere. Example: an 810 px headline gives 810 px, then 405 px for later rows.
        /// </summary>
        private View GetMockItemView(int position, ViewGroup parent)
        {
            var convertView = new MockViewCell(Context) { Position = position };
            var height = position == 0 ? _itemAttributes.HeadlineImageHeight : _itemAttributes.HeadlineImageHeight / 2;
			convertView.LayoutParameters = new Android.Widget.AbsListView.LayoutParams(ViewGroup.LayoutParams.FillParent, height);

            return convertView;
        }

        public void UpdateList()
        {
            // Only replaces the list reference with the view model's Items; no
            // NotifyDataSetChanged is raised here.
            ItemsSourceList = _viewModel.Items;
        }

        /// <summary>
        /// Plays the slide-up fade-in only when ShouldAnimate is set and the current row lies past
        /// the last one built, so rows revisited while scrolling back up appear without animation.
        /// An animation already attached to the view is reused, and it is started only if it has
        /// not started yet.
        /// </summary>
        private void AddAnimationToView(View view, View parent)
        {
            if (view != null && ShouldAnimate)
            {
                var animation = AnimationUtils.LoadAnimation(parent.Context, Resource.Animation.slide_up_fade_in);
                animation.Duration = ANIMATION_DURATION;
                if (_currentPosition > _lastPostision)
                {
                    if (view.Animation == null)
                    {
                        view.Animation = animation;
                    }
                    if (!view.Animation.HasStarted)
                    {
                        view.Animation.Start();
                    }
                }
            }
            // Updated on every call, even when animation is off, so enabling ShouldAnimate later
            // compares against the real last position.
            _lastPostision = _currentPosition;
        }

        /// <summary>
        /// Mirrors the routing in GetView. Galleries, videos and banners get fixed types, package D
        /// and package B use their position rules, and other articles are split by full mode, mixed
        /// cells and the headline rule. The values come from ListItemType and must stay below
        /// ViewTypeCount.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            var item = ItemsSourceList.ElementAt(position);

            if (item is ActiveGallery)
            {
                return (int)ListItemType.Gallery;
            }
            if (item is ActiveVideo)
            {
                return (int)ListItemType.Video;
            }
            if (item is Banner)
            {
                return (int)ListItemType.Banner;
            }

            if (PackageType == PackageType.TypeDMobile)
            {
                return PackageDViewType(item, position);
            }

			if (PackageType == PackageType.TypeBMobile)
			{
				var articleItem = item as ActiveArticle;
				if (articleItem != null && position%3 == 0) //large
				{
					// A large position with an empty ImageUrl gives the large no-image type.
					// Positions not divisible by 3, and non-article items, get the small type.
					return string.IsNullOrEmpty(articleItem.TheItem.ImageUrl) ? (int) ListItemType.incMobileLargeCellNoImage : (int) ListItemType.incMobileLargeCell;
				}
				return (int) ListItemType.incMobileSmallCell;
			}

			if (item is ActiveArticle)
			{
				var width = _fullMode ? _itemAttributes.ImageWidthLarge : _itemAttributes.ImageWidthSmall;
				var height = _fullMode ? _itemAttributes.ImageHeightLarge : _itemAttributes.ImageHeightSmall;

				var hasImageAfterSizeValidation = (AttributesUtils.ValidateImageSize(width, height, _itemAttributes.ImageSizeMaxFitFactor, item as ActiveArticle));
				if (_fullMode)
				{
					return hasImageAfterSizeValidation ? (int)ListItemType.FullImageType : (int)ListItemType.FullImageNoImageType;
				}
				if (_itemAttributes.CellType == CellType.Mixed || PackageType == PackageType.TypeBMobile)
				{
					return position%3 == 0 ? (int)ListItemType.incMobileLargeCell : (int)ListItemType.incMobileSmallCell;
				}
				// Reached only outside full mode. Because the headline check returns false at
				// every position except 0, all rows but the first get HeadlineNoImage.
				if (HeadlineArticleHasImage(item as ActiveArticle, position))
				{
					return (int)ListItemType.Headline;
				}
				return (int)ListItemType.HeadlineNoImage;
			}
			// Returned for items that are none of the article, banner, gallery or video kinds.
			return (int)ListItemType.Advertisement;
        }

	    /// <summary>
	    /// Position 0 and every multiple of 4 are validated against the large sizes, and all other
	    /// positions against the small ones. Example: position 8 with a valid image gives
	    /// PackageDImageLarge, position 8 without one gives PackageDNoImageLarge, and position 5
	    /// gives PackageDSmall whatever its image.
	    /// </summary>
	    private int PackageDViewType(ITemplateItem item, int position)
	    {
		    var imageUrl = GetImageUrl(item);
			var width = position % 4 == 0 || position == 0? _itemAttributes.ImageWidthLarge : _itemAttributes.ImageWidthSmall;
			var height = position % 4 == 0 || position == 0? _itemAttributes.ImageHeightLarge : _itemAttributes.ImageHeightSmall;

		    var hasImage = AttributesUtils.ValidateImageSize(width, height, _itemAttributes.ImageSizeMaxFitFactor, item as ActiveArticle, imageUrl);
			if (position == 0)
			{
				return !hasImage ? (int)ListItemType.PackageDNoImageHeadline : (int)ListItemType.PackageDHeadline;
			}
			if (position % 4 == 0)
			{
				return !hasImage ? (int)ListItemType.PackageDNoImageLarge : (int)ListItemType.PackageDImageLarge;
			}
		    return (int) ListItemType.PackageDSmall;
	    }

	    /// <summary>
	    /// Picks the image URL according to the item's kind: the article image, the gallery icon or
	    /// the video thumbnail. A null item or any other kind gives an empty string.
	    /// </summary>
	    private string GetImageUrl(ITemplateItem item)
	    {
		    if (item == null) return string.Empty;
		    var activeArticle = item as ActiveArticle;
		    if (activeArticle != null)
		    {
				return activeArticle.TheItem.ImageUrl;
			}
		    var activeGallery = item as ActiveGallery;
		    if (activeGallery != null)
		    {
				return activeGallery.TheItem.Info.Icon;
			}
		    var activeVideo = item as ActiveVideo;
		    if (activeVideo != null)
		    {
				return activeVideo.TheItem.Info.Thumbnail;
			}
		    return string.Empty;
	    }

	    /// <summary>
	    /// Android requires every value returned by GetItemViewType to lie between 0 and this count
	    /// minus 1.
	    /// </summary>
	    public override int ViewTypeCount
        {
            get { return (int)ListItemType.ViewTypesCount; }
        }

        public override int Count
        {
            // A null list reports zero rows instead of throwing.
            get { return ItemsSourceList != null ? ItemsSourceList.Count : 0; }
        }

        private PhoneSingleUnitViewHolder GetViewHolderType(bool hasImage)
        {
            if (hasImage)
            {
                if (_itemAttributes.AnnotationType == AnnotationType.FullImageRegular)
                {
                    return new StaggeredImageItemViewHolder();
                }
                return new StaggeredImageBottomAnnotation();
            }
            return new StaggeredNoImageItemViewHolder();
        }

        private int GetViewTypeResource(bool hasImage)
        {
            if (hasImage)
            {
                if (_itemAttributes.AnnotationType == AnnotationType.FullImageRegular)
                {
                    return Resource.Layout.staggered_image_item;
                }
				return Resource.Layout.staggered_image_bottom_annotation;
            }
			return Resource.Layout.staggered_no_image_item;
        }

        #endregion

        #region Remove items

        /// <summary>
        /// This method removes one item from the layout (can be an article, banner or whatever)
        /// </summary>
        public void RemoveView(int position)
        {
            // Removes the item at position and, when both neighbours exist and neither is an
            // article, also removes the one before it. Example: in Article, Banner, Video, Banner,
            // Article, removing position 2 also removes index 1 and leaves Article, Banner,
            // Article. position must be a valid index, or RemoveAt throws.
            var beforeRemove = false;
            var afterRemove = false;

            ITemplateItem before = null, after = null;
            
            if (position - 1 >= 0)
            {
                before = ItemsSourceList.ElementAt(position - 1);
            }
            if (before != null && !(before is ActiveArticle))
            {
                beforeRemove = true;
            }

            if (position + 1 < ItemsSourceList.Count)
            {
                after = ItemsSourceList.ElementAt(position + 1);
            }
            if (after != null && !(after is ActiveArticle))
            {
                afterRemove = true;
            }

            /// If both the element before the element we want to delete and the one coming after are not articles, we should also remove the element before us.
            if (beforeRemove && afterRemove)
            {
                // Removing the earlier item shifts the target down by one, which is why position
                // is decremented before the second removal.
                ItemsSourceList.RemoveAt(position - 1);
                position--;
            }

            ItemsSourceList.RemoveAt(position);

            /// Now after we've removed element or two, we should check only if there are any articles left. If there are none, just empty the ItemSourceList.
            var removeAll = true;
            // Once an article has been seen, the list is refreshed and the method returns. If no
            // article remains, every leftover item is cleared before the refresh, and an already
            // empty list also reaches the clear.
            foreach (var article in ItemsSourceList)
            {
                if (!removeAll)
                {
                    this.NotifyDataSetChanged();
                    return;
                }
                removeAll &= !(article is ActiveArticle);
            }
        
            if (!removeAll)
            {
                this.NotifyDataSetChanged();
                return;
            }

            ItemsSourceList.Clear();
            this.NotifyDataSetChanged();
        }

        #endregion
    }
}
