/*
 * Sets up and fills a gallery tile: a large image with a gallery icon and a title laid over its
 * lower edge. Initialize sizes the image and title to ImageWidthLarge, measures the title to size
 * its gradient overlay, pads the cell and picks a small or large icon from the screen width.
 * DoBind then sets the title text. LoadImages turns the image control's loading on or off and
 * starts a load when loading is first switched on.
 */
using Android.Graphics;
using Android.Text;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;
using Cirrious.CrossCore.Core;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Evtevel.Core.Models;
using Evtevel.Core.ViewModels;
using LorleTo.Controls;
using LorleTo.Controls.MainCanvas;
using LorleTo.Utilities;
using Evtevel.Plugin.FontsManager;
using Evtevel.Plugin.Logger;
using Evtevel.Plugins.Ads.Droid;
using Synolor.Droid;
using System;
using Synolor.Core.Helpers;
using Android.Util;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Evtevel.Core.Converters;
using Synolor.Core.Attributes;
using Evtevel.Core.Helpers;

namespace LorleTo.Adapters
{
    /// <summary>
    /// Stands alone instead of deriving from the phone holder base, so it declares its own
    /// ViewModel, ItemAttributes and FontManager fields and repeats the LoadImages logic.
    /// </summary>
    class GallerySingleUnitViewHolder : Java.Lang.Object
    {
        protected MainCanvasViewModel ViewModel;
        protected ListItemAttributes ItemAttributes;
        protected IFontManager<Typeface> FontManager;
        
        private FrameLayout _container;
        private UrlImageFrameControl _image;
        private ImageView _galleryIcon;
        private EllipsizingTextViewSharp _galleryTitle;

        public GallerySingleUnitViewHolder()
        {

        }

        public void Initialize(View view, ListItemAttributes itemAttributes, MainCanvasViewModel viewModel)
        {
            // Cache attributes
            ItemAttributes = itemAttributes;
            ViewModel = viewModel;

            // Instantiate members
            _container = view.FindViewById<FrameLayout>(Resource.Id.container);
            _image = view.FindViewById<UrlImageFrameControl>(Resource.Id.image);
            _galleryIcon = view.FindViewById<ImageView>(Resource.Id.galleryicon);
            _galleryTitle = view.FindViewById<EllipsizingTextViewSharp>(Resource.Id.title);

            // Layout parameters
            _image.LayoutParameters = new FrameLayout.LayoutParams(itemAttributes.ImageWidthLarge, itemAttributes.ImageHeightLarge);
            // The title is as wide as the image, wraps its height and sits at the bottom center of
            // the frame, so it lies over the image's lower edge.
            _galleryTitle.LayoutParameters = new FrameLayout.LayoutParams(itemAttributes.ImageWidthLarge, ViewGroup.LayoutParams.WrapContent, GravityFlags.Bottom | GravityFlags.CenterHorizontal);

            // Text sizing and padding
            DroidViewUtilities.SetImageBrowseContentPadding("Medium", _galleryTitle);

            // Gradient sizing
            var specWidth = View.MeasureSpec.MakeMeasureSpec(ItemAttributes.Width, MeasureSpecMode.Exactly);
            // Exact width with unspecified height makes MeasuredHeight the title's natural height
            // at that width, and the gradient is sized to that height. The padding is set just
            // before this so that the measurement includes it.
            var specHeight = View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
            _galleryTitle.Measure(specWidth, specHeight);

            DroidViewUtilities.SetOverlayStyle("Gradient", _galleryTitle, _galleryTitle.MeasuredHeight);

            // Layout margin
            view.SetPadding(ItemAttributes.CellMargin, ItemAttributes.CellMargin / 2, ItemAttributes.CellMargin, ItemAttributes.CellMargin / 2);

            // Border background
            _container.SetBackgroundDrawable(view.Context.Resources.GetDrawable(Resource.Drawable.card_background_selector));

            // Icons according to size
            var context = view.Context;
            var metrics = context.Resources.DisplayMetrics;
            int width = metrics.WidthPixels;
            // The icon depends on how the image width compares with a third of the screen width.
            // On a 1080 px screen the limit is 356.4, so an ImageWidthLarge of 300 gets the small
            // gallery icon and 720 gets the large one.
            _galleryIcon.SetImageDrawable(
                itemAttributes.ImageWidthLarge <= (width * 0.33) ? context.Resources.GetDrawable(Resource.Drawable.ic_gallerysmall_mipmap) : context.Resources.GetDrawable(Resource.Drawable.ic_gallerylarge_mipmap)
            );
        }

        public void DoBind(ActiveGallery activeArticle)
        {
            var titleText = activeArticle.TheItem.Info.Title;

            // A title containing "photos:" in any case loses its first seven characters, the
            // length of that prefix, plus surrounding spaces: "Photos: Storm damage" becomes
            // "Storm damage".
            if (titleText.ToLower().IndexOf("photos:") != -1)
            {
                titleText = titleText.Substring(7).Trim();
            }

            _galleryTitle.Text = titleText;
        }

        /// <summary>
        /// Only a change from not loading to loading starts a load, and only if no image is loaded
        /// yet. Every other combination just copies the flag to the control without calling
        /// LoadImage.
        /// </summary>
        public void LoadImages(bool shouldLoad)
        {
            if (_image != null)
            {
                if (!_image.ShouldLoad && shouldLoad)
                {
                    _image.ShouldLoad = true;

                    if (!_image.IsImageLoaded)
                    {
                        _image.LoadImage();
                    }
                }
                else
                {
                    _image.ShouldLoad = shouldLoad;
                }
            }
        }
    }
}
