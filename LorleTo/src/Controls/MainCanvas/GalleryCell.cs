/*
 * Renders one gallery tile: a bordered container holding a center-cropped image loaded from the
 * gallery item's icon URL, a centered gallery badge, and a bottom-aligned title over a gradient.
 * The constructor only captures the data context; Build must run after LayoutParameters has been
 * assigned, because every size is read from it. Build fills the unit attributes and the size
 * fields, then BuildUnit creates the image container, adds the title into it, and finally attaches
 * the container to this cell. Dispose clears the drawables of the image and badge views before
 * disposing them.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using Evtevel.Core.ViewModels;
using LorleTo.Utilities;
using Synolor.Core.Helpers;
using Synolor.Core.Templates;
using Synolor.Droid;

namespace LorleTo.Controls.MainCanvas
{
    internal class GalleryCell : RelativeLayout
    {
        #region Fields

        private readonly int _imageMargins = 10;
        private Context _context;
        private MainCanvasViewModel _viewModel;
        private GallerySection _gallerySection;
        private ActiveGallery _activeGallery;
        private GallerySingleUnitAttributes _galleryUnitAttributes;
        private BorderedRelativeLayout _imageContainer;
        private EllipsizingTextViewSharp _title;
        private TextView _subtitle;
        private int _remainingHeight;
        private int _containerWidth;
        private int _netContainerWidth;
        private int _containerHeight;
        private Evtevel.Plugin.FontsManager.IFontManager<Typeface> _fontManager;
        private GalleryUrlImageControl _iView;
        private ImageView _galleryIcon;

        #endregion

        public GalleryCell(Context context, object dataContext, MainCanvasViewModel viewModel)
            : base(context)
        {
            _context = context;
            _viewModel = viewModel;
            // The cast yields null if the data context is not a GallerySection; BuildGalleryImage
            // checks for that.
            _gallerySection = dataContext as GallerySection;
            try
            {
                _activeGallery = _gallerySection.Item as ActiveGallery;
            }
            catch (Exception ex)
            {
                Logger.Error("Failed retrieving ActiveGallery");
            }
        }

        public void Build()
        {
			InitAttributes ();
			// Exact pixel sizes are expected here; wrap or match constants would flow into every
			// calculation below.
			_containerHeight = this.LayoutParameters.Height;
			_containerWidth = this.LayoutParameters.Width;
			_remainingHeight = _containerHeight;
			// Width left after taking a vertical margin off each side.
			_netContainerWidth = _containerWidth - (2 * DroidAttributes.SINGLE_UNIT_VERTICAL_MARGIN);
			_fontManager = Cirrious.CrossCore.Mvx.Resolve<Evtevel.Plugin.FontsManager.IFontManager<Typeface>>();
			BuildUnit();
        }

        private void BuildUnit()
        {
            // Must come first: BuildTitle adds the title into _imageContainer, which is created
            // here.
            BuildGalleryImage();
			BuildTitle();
            AlignViews();
        }

        private void BuildGalleryImage()
        {
            _imageContainer = new BorderedRelativeLayout(Context)
            {
                LayoutParameters = new RelativeLayout.LayoutParams(
                    ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent)
            };

            // Without a section the container stays empty, with no image and no badge.
            if (_gallerySection == null)
            {
                return;
            }

            BuildImage();
            BuildGalleryIcon();
        }

        private void BuildTitle()
        {
            _title = DroidViewUtilities.BuildTitle(this._containerWidth, 2, 2, _viewModel.ApplicationAttributes.General.GeneralAttrs.FontType, new FontAttributes("20,#ffffff,Regular"), Context);
			DroidViewUtilities.SetImageBrowseTextSize (Utilities.TextType.Title, 1, this._title);
            if (_title == null)
            {
                return;
            }
			// The title comes from the active gallery item, trimmed before the prefix test.
			string title = _activeGallery.TheItem.Info.Title.Trim();
			// The test is case-insensitive; when it matches, the first seven characters, the
			// length of "photos:", are dropped and the rest is trimmed again.
			if (title.ToLower ().IndexOf ("photos:") != -1) {//cut off prefix
				title = title.Substring(7).Trim();
			}
			_title.Text = title;
			_title.Id = 2131427337;
			// Full width and wrapped height, pinned to the container bottom so the text overlays
			// the image's lower edge.
			RelativeLayout.LayoutParams lp = new RelativeLayout.LayoutParams (ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
			lp.AddRule (global::Android.Widget.LayoutRules.AlignParentBottom);
			_title.LayoutParameters = lp;
			lp.SetMargins (_imageMargins, _imageMargins, _imageMargins, _imageMargins);
			_imageContainer.AddView (_title, lp);
			//get height of the view now to calculate gradient
			int widthMeasureSpec = View.MeasureSpec.MakeMeasureSpec(this.LayoutParameters.Width - 2*_imageMargins, MeasureSpecMode.Exactly);
			// An exact width of the cell minus both margins with an unspecified height makes
			// MeasuredHeight the wrapped text's natural height, e.g. a 400px cell is measured at
			// 380px wide.
			int heightMeasureSpec = View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
			// Padding is applied before measuring so the measured height, and so the gradient,
			// includes it.
			DroidViewUtilities.SetImageBrowseContentPadding ("Medium", _title);
			_title.Measure (widthMeasureSpec, heightMeasureSpec);
			DroidViewUtilities.SetOverlayStyle ("Gradient", _title, _title.MeasuredHeight);
        }

        private void AlignViews()
        {
            // With a title the container keeps its own params; without one it is centered in the
            // cell.
            if(_title != null)
            {
                AlignViewsWithText();
            }
            else
            {
                var imageP = (RelativeLayout.LayoutParams)this._imageContainer.LayoutParameters;
                imageP.AddRule(LayoutRules.CenterInParent);
                this.AddView(this._imageContainer, imageP);
            }
        }

        private void AlignViewsWithText()
        {
            var imageP = (RelativeLayout.LayoutParams)this._imageContainer.LayoutParameters;
            this.AddView(this._imageContainer, imageP);
        }

        private void BuildGalleryIcon()
        {
            this._galleryIcon = new ImageView(Context);
			DisplayMetrics displayMetrics = _context.Resources.DisplayMetrics;
			int width = displayMetrics.WidthPixels;
			// The large badge is used only when the cell is wider than a third of the screen, e.g.
			// on a 1080px screen the threshold is 356.4px, so a 540px cell gets the large icon and
			// a 300px cell the small one.
			_galleryIcon.SetImageDrawable (_containerWidth > (width * 0.33) ? _context.Resources.GetDrawable (Resource.Drawable.gallery_icon) : _context.Resources.GetDrawable (Resource.Drawable.gallery_icon_small));
			RelativeLayout.LayoutParams layoutPar = new RelativeLayout.LayoutParams (ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
			_galleryIcon.LayoutParameters = layoutPar;
			layoutPar.AddRule (global::Android.Widget.LayoutRules.CenterInParent);
			_imageContainer.AddView (_galleryIcon, layoutPar);
        }

        private void BuildImage()
        {
            _iView = new GalleryUrlImageControl(Context);
			_iView.SetScaleType (ImageView.ScaleType.CenterCrop);
            RelativeLayout.LayoutParams imageParams = new RelativeLayout.LayoutParams (ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
			imageParams.AddRule(global::Android.Widget.LayoutRules.CenterInParent);
			imageParams.SetMargins(_imageMargins, _imageMargins, _imageMargins, _imageMargins);
            this._iView.LayoutParameters = imageParams;
            _iView.ImageUrl = this._activeGallery.TheItem.Info.Icon;
			var h = _iView.Width;
			// Subtracts the capped image height from InitAttributes out of the height still free
			// in the cell.
			_remainingHeight -= this._galleryUnitAttributes.ImageHeight;
            _imageContainer.AddView(_iView, imageParams);
        }

        private void BuildImageBorder()
        {
            switch (_galleryUnitAttributes.ImageBorderType)
            {
                case ImageBorderType.BlackBorder:
                case ImageBorderType.GrayBorder:
                case ImageBorderType.WhiteBorder:
                    break;
            }

            // Two one-pixel strokes: the black one sits at the edge and the gray one one pixel
            // inside it, drawn in the order added.
            Border blackBorder = new Border()
            {
                AntiAlias = false,
                Color = Color.Black,
                Padding = 0,
                StrokeWidth = 1,
                Style = Paint.Style.Stroke,
            };

            Border whiteBorder = new Border()
            {
                AntiAlias = false,
                Color = Color.Gray,
                Padding = 1,
                StrokeWidth = 1,
                Style = Paint.Style.Stroke,
            };

            _imageContainer.AddBorder(blackBorder);
            _imageContainer.AddBorder(whiteBorder);
        }

        private void InitAttributes()
        {
            _galleryUnitAttributes = new GallerySingleUnitAttributes();
            // Aims for a 4:3 image; the value is capped at the cell height, so a 400x250 cell gets
            // 250 instead of 300, while a 400x400 cell gets 300.
            int desiredImageHeight = (int)((3.0 / 4) * this.LayoutParameters.Width);
            _galleryUnitAttributes.ImageHeight = desiredImageHeight <= this.LayoutParameters.Height ? desiredImageHeight : this.LayoutParameters.Height;
            _galleryUnitAttributes.ImageWidth = this.LayoutParameters.Width;
            _galleryUnitAttributes.ImageBorderType = ImageBorderType.WhiteBorder;
            _galleryUnitAttributes.TitleMaxLines = 3;
            _galleryUnitAttributes.FontType = _viewModel.ApplicationAttributes.General.GeneralAttrs.FontType;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Clearing the drawable first drops the view's reference to its image before
                    // the view is disposed; a failure is logged, and base.Dispose still runs.
                    if (_iView != null)
                    {
                        _iView.SetImageDrawable(null);
                        Cirrious.CrossCore.Core.MvxObjectExtensions.DisposeIfDisposable(_iView);
                    }
					if (_galleryIcon != null)
					{
						_galleryIcon.SetImageDrawable(null);
						Cirrious.CrossCore.Core.MvxObjectExtensions.DisposeIfDisposable (_galleryIcon);
					}
                }
                catch (Exception ex)
                {
                    Logger.Error("Failed disposing PropertyChanged");
                }
            }
            base.Dispose(disposing);
        }

        private static readonly Evtevel.Plugin.Logger.ILog Logger = Evtevel.Plugin.Logger.LogManager.GetLogger("GalleryCell");
    }
}
