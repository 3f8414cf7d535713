/*
 * Builds one video tile for the main canvas: a thumbnail loaded from the video's URL, a centred
 * play icon, and the title pinned to the bottom, all inside one bordered container. The
 * constructor only stores the context, view model and section data. Build must be called
 * afterwards, once LayoutParameters is set, because the image size and the play-icon choice come
 * from its width and height. Build sizes the attributes, records the container sizes and resolves
 * the font manager. It then builds the image and the title, and adds the container to the cell.
 * Dispose clears the drawables of the thumbnail and the play icon before disposing them.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Synolor.Core.Templates;
using Synolor.Core.Helpers;
using Synolor.Droid;
using Mindscape.Raygun4Net;
using Evtevel.Core.ViewModels;
using LorleTo.Utilities;
using Evtevel.Plugin.FontsManager;
using Evtevel.Plugin.Logger;
using Environment = Android.OS.Environment;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;

namespace LorleTo.Controls.MainCanvas
{
	class VideoCell : RelativeLayout
	{
		#region Fields

        private static readonly ILog Logger = LogManager.GetLogger("VideoCell");

        private Context _context;

        private MainCanvasViewModel _viewModel;

        private VideoSection _videoSection;

        private ActiveVideo _activeVideo;

        private VideoSingleUnitAttributes _videoUnitAttributes;

        private BorderedRelativeLayout _imageContainer;

        private EllipsizingTextViewSharp _title;

        private TextView _subtitle;

        /// <summary>
        /// Starts at the container height; BuildImage subtracts the image height from it.
        /// </summary>
        private int _remainingHeight;

        private int _containerWidth;

        /// <summary>
        /// Container width less the single-unit vertical margin on each side.
        /// </summary>
        private int _netContainerWidth;

        private int _containerHeight;

        /// <summary>
        /// Pixel margin around both the thumbnail and the title inside the container.
        /// </summary>
        private readonly int _imageMargins = 10;

        private IFontManager<Android.Graphics.Typeface> _fontManager;

        private UrlImageFrameControl _iView;

	    private ImageView _galleryIcon;

		#endregion

		#region Methods 
		
		

		public VideoCell (Context context, object dataContext, MainCanvasViewModel viewModel) : base (context)
		{
			_context = context;
			_viewModel = viewModel;

			// If dataContext is not a VideoSection, _videoSection is null, the access below throws
			// and is logged, and _activeVideo stays null. If Item is not an ActiveVideo,
			// _activeVideo is also null, but no exception is raised.
			_videoSection = dataContext as VideoSection;
			try
			{
				_activeVideo = _videoSection.Item as ActiveVideo;
			}
            catch (Exception)
            {
				Logger.Error ("Failed retrieving ActiveVideo");
			}
		}

		public void Build ()
		{
			// Runs first because it sizes the image from LayoutParameters, which must already be
			// assigned; BuildImage later reads the height it computes.
			InitAttributes ();
			
			_containerHeight = LayoutParameters.Height;
			_containerWidth = LayoutParameters.Width;
			_remainingHeight = _containerHeight;
			_netContainerWidth = _containerWidth - 2 * DroidAttributes.SINGLE_UNIT_VERTICAL_MARGIN;
			
			_fontManager = Cirrious.CrossCore.Mvx.Resolve<IFontManager<Android.Graphics.Typeface>> ();

			BuildUnit ();

		}

		/// <summary>
		/// Order matters: the thumbnail and play icon go into the container, the title is added
		/// over them, and only then is the container added to the cell.
		/// </summary>
		void BuildUnit ()
		{
			BuildVideoImage ();
			BuildTitle ();
			AlignViews ();
		}

		void BuildVideoImage ()
		{
			_imageContainer = new BorderedRelativeLayout (Context){
				LayoutParameters = new RelativeLayout.LayoutParams (LayoutParams.MatchParent, LayoutParams.MatchParent)
				
			};
			
			// Without a section the container gets no thumbnail or play icon, but AlignViews still
			// adds it to the cell.
			if (_videoSection == null)
				return;
			BuildImage ();

	        // Added after the thumbnail, so the play icon is drawn on top of it.
	        BuildGalleryIcon();
		}
       
		void BuildTitle ()
		{
			_title = DroidViewUtilities.BuildTitle (_containerWidth, 2, 2, _viewModel.ApplicationAttributes.General.GeneralAttrs.FontType, new FontAttributes ("20,#ffffff,Regular"), Context);
			DroidViewUtilities.SetImageBrowseTextSize (TextType.Title, 1, _title);
			
			if (_title == null)
				return;

			var itemTitle = _activeVideo.TheItem.Info.Title.Trim ();
		    // The check ignores case, so "Photos: Beach day" becomes "Beach day".
		    if (itemTitle.ToLower().IndexOf("photos:") != -1)
		        itemTitle = itemTitle.Substring("photos:".Length).Trim();
				    
			_title.Text = itemTitle;
			_title.Id = Resource.Id.main_canvas_item_title;

			var layoutParams = new RelativeLayout.LayoutParams (LayoutParams.MatchParent, LayoutParams.WrapContent);
		    // Pinned to the bottom of the container, over the lower part of the thumbnail.
		    layoutParams.AddRule (LayoutRules.AlignParentBottom);

			_title.LayoutParameters = layoutParams;
			layoutParams.SetMargins (_imageMargins, _imageMargins, _imageMargins, _imageMargins);
            
			_imageContainer.AddView (_title, layoutParams);

			// Measures the title at the cell width less both margins, with unbounded height.
			// MeasuredHeight is therefore the title's natural height, padding included, and the
			// gradient overlay uses it.
			var titleWidthSpec = MeasureSpec.MakeMeasureSpec (LayoutParameters.Width - 2 * _imageMargins, MeasureSpecMode.Exactly);
			var titleHeightSpec = MeasureSpec.MakeMeasureSpec (0, MeasureSpecMode.Unspecified);

			DroidViewUtilities.SetImageBrowseContentPadding ("Medium", _title);
			_title.Measure (titleWidthSpec, titleHeightSpec);
			
			DroidViewUtilities.SetOverlayStyle("Gradient", _title, _title.MeasuredHeight);
		}

		void AlignViews ()
		{
			// Each path adds the container to the cell exactly once; only the path without a title
			// also centres it.
			if (_title != null) {
				AlignViewsWithText ();
				return ;
			}

			// The cast holds because BuildVideoImage gave the container RelativeLayout parameters.
			var containerParams = (RelativeLayout.LayoutParams) _imageContainer.LayoutParameters;
			containerParams.AddRule (LayoutRules.CenterInParent);
			AddView (_imageContainer, containerParams);
		}

		void AlignViewsWithText ()
		{
			RelativeLayout.LayoutParams containerParams = (RelativeLayout.LayoutParams)_imageContainer.LayoutParameters;
			AddView (_imageContainer, containerParams);
		}

		void BuildGalleryIcon()
		{
		    _galleryIcon = new ImageView(Context);

		    var displayMetrics = Resources.DisplayMetrics;
		    var width = displayMetrics.WidthPixels;

            // The small icon is used when the cell is at most 30% of the screen width. On a
            // 1080-pixel screen the limit is 324, so a 300-pixel cell gets the small icon and a
            // 400-pixel cell the regular one.
            _galleryIcon.SetImageDrawable((LayoutParameters.Width <= width*0.3)
                    ? Resources.GetDrawable(Resource.Drawable.videothumbnail_play_small)
                    : Resources.GetDrawable(Resource.Drawable.videothumbnail_play_regular));

            var galleryParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent,
                ViewGroup.LayoutParams.WrapContent);
		    _galleryIcon.LayoutParameters = galleryParams;

		    galleryParams.AddRule(LayoutRules.CenterInParent);
            _imageContainer.AddView(_galleryIcon, galleryParams);
		}

		void BuildImage ()
		{
			_iView = new UrlImageFrameControl (Context);
			// FitXy stretches the thumbnail to fill its bounds without keeping the aspect ratio.
			_iView.SetScaleType (ImageView.ScaleType.FitXy);

			var imageRelements = new RelativeLayout.LayoutParams (LayoutParams.MatchParent, LayoutParams.MatchParent);
			imageRelements.AddRule (LayoutRules.CenterInParent);
			imageRelements.SetMargins (_imageMargins, _imageMargins, _imageMargins, _imageMargins);
			
			_iView.LayoutParameters = imageRelements;
		    _iView.ImageUrl = _activeVideo.TheItem.Info.Thumbnail;
		
			// Reads the height set in InitAttributes, which must have run before.
			_remainingHeight -= _videoUnitAttributes.ImageHeight;
		    
		    _imageContainer.AddView (_iView, imageRelements);                       
		}

		private void BuildImageBorder ()
		{
			// Every border type takes the default branch: a one-pixel black outline plus a gray
			// one inset by one pixel, added outer first.
			switch (_videoUnitAttributes.ImageBorderType) {
			default :
				Border border = new Border {
					AntiAlias = false, 
					Color = Android.Graphics.Color.Black, 
					Padding = 0, 
					StrokeWidth = 1, 
					Style = Android.Graphics.Paint.Style.Stroke
				};
			
				Border innerBorder = new Border {
					AntiAlias = false, 
					Color = Android.Graphics.Color.Gray, 
					Padding = 1, 
					StrokeWidth = 1, 
					Style = Android.Graphics.Paint.Style.Stroke
				};
				
				_imageContainer.AddBorder (border);
				_imageContainer.AddBorder (innerBorder);			
				break;
			}
		}

		void InitAttributes ()
		{
			_videoUnitAttributes = new VideoSingleUnitAttributes ();
			
			// Three quarters of the width, capped at the cell height. Width 400 gives 300; with
			// height 250 the result is 250, and with height 350 it stays 300.
			var imageHeight = (int)(0.75 * LayoutParameters.Width);
			_videoUnitAttributes.ImageHeight = imageHeight <= LayoutParameters.Height ? 
				imageHeight : 
				LayoutParameters.Height;
			_videoUnitAttributes.ImageWidth = LayoutParameters.Width;
			
			_videoUnitAttributes.ImageBorderType = ImageBorderType.WhiteBorder;
			_videoUnitAttributes.TitleMaxLines = 3;
			_videoUnitAttributes.FontType = _viewModel.ApplicationAttributes.General.GeneralAttrs.FontType;
		}

		#endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Any failure while releasing the views is logged, so base.Dispose still runs.
                try
                {
                    if (_iView != null)
                    {
                        _iView.SetImageDrawable(null);
                        _iView.DisposeIfDisposable();                        
                    }

	                if (_galleryIcon != null)
	                {
		                _galleryIcon.SetImageDrawable(null);
		                _galleryIcon.DisposeIfDisposable();                        
	                }
                }
                catch (Exception)
				{
					Logger.Error ("Failed disposing PropertyChanged");
				}
            }

            base.Dispose(disposing);
        }
	}
}
