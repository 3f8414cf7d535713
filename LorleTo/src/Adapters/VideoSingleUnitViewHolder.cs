/*
 * Sets up and fills a video tile: a large image with a play icon and a title laid over its lower
 * edge. Initialize sizes the image and title to ImageWidthLarge, measures the title to size its
 * gradient overlay, pads the cell and picks a play icon from the screen width. DoBind sets the
 * title text, and LoadImages turns image loading on or off.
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
    /// Stands alone like the gallery holder, with its own ViewModel, ItemAttributes and FontManager
    /// fields instead of a shared base.
    /// </summary>
    class VideoSingleUnitViewHolder : Java.Lang.Object
    {
        protected MainCanvasViewModel ViewModel;
        protected ListItemAttributes ItemAttributes;
        protected IFontManager<Typeface> FontManager;

        private FrameLayout _container;
        private UrlImageFrameControl _image;
        private ImageView _videoIcon;
        private EllipsizingTextViewSharp _videoTitle;

        public VideoSingleUnitViewHolder()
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
            _videoIcon = view.FindViewById<ImageView>(Resource.Id.videoicon);
            _videoTitle = view.FindViewById<EllipsizingTextViewSharp>(Resource.Id.title);

            // Layout parameters
            _image.LayoutParameters = new FrameLayout.LayoutParams(itemAttributes.ImageWidthLarge, itemAttributes.ImageHeightLarge);
            // The title is as wide as the image, wraps its height and sits at the bottom center,
            // so it lies over the image's lower edge.
            _videoTitle.LayoutParameters = new FrameLayout.LayoutParams(itemAttributes.ImageWidthLarge, ViewGroup.LayoutParams.WrapContent, GravityFlags.Bottom | GravityFlags.CenterHorizontal);

            // Text sizing and padding
            DroidViewUtilities.SetImageBrowseContentPadding("Medium", _videoTitle);

            // Gradient sizing
            var specWidth = View.MeasureSpec.MakeMeasureSpec(ItemAttributes.Width, MeasureSpecMode.Exactly);
            // With exact width and unspecified height, MeasuredHeight is the title's natural
            // height, and the gradient is sized to it. The padding set just before is included in
            // that measurement.
            var specHeight = View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
            _videoTitle.Measure(specWidth, specHeight);

            DroidViewUtilities.SetOverlayStyle("Gradient", _videoTitle, _videoTitle.MeasuredHeight);

            // Layout margin
            view.SetPadding(ItemAttributes.CellMargin, ItemAttributes.CellMargin / 2, ItemAttributes.CellMargin, ItemAttributes.CellMargin / 2);

            // Border background
            _container.SetBackgroundDrawable(view.Context.Resources.GetDrawable(Resource.Drawable.card_background_selector));

            // Icons according to size
            var context = view.Context;
            var metrics = context.Resources.DisplayMetrics;
            int width = metrics.WidthPixels;
            // Comparing with a third of the screen width: at 1080 px the limit is 356.4, so an
            // ImageWidthLarge of 300 shows ic_playvideo_mipmap and 720 shows ic_video_mipmap.
            _videoIcon.SetImageDrawable(
                itemAttributes.ImageWidthLarge <= (width * 0.33) ? context.Resources.GetDrawable(Resource.Drawable.ic_playvideo_mipmap) : context.Resources.GetDrawable(Resource.Drawable.ic_video_mipmap)
            );
        }

        public void DoBind(ActiveVideo activeVideo)
        {
            var titleText = activeVideo.TheItem.Info.Title;

            // A title containing "photos:" in any case loses its first seven characters and
            // surrounding spaces: "Photos: Highlights" becomes "Highlights".
            if (titleText.ToLower().IndexOf("photos:") != -1)
            {
                titleText = titleText.Substring(7).Trim();
            }

            _videoTitle.Text = titleText;
        }

        public void LoadImages(bool shouldLoad)
        {
            // Without an image control there is nothing to load or flag.
            if (_image == null)
                return;

            // A change from not loading to loading starts a load unless an image is already
            // present; any other combination only copies the flag.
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
