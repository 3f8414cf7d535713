/*
 * Binds one gallery image to a pager page. Initialize looks up the container, image control and
 * caption once, paints the container black and styles the caption as an overlay. DoBind then
 * copies each item's image URL and description into those views.
 */
using Android.Graphics;
using Android.Widget;

using Evtevel.Core.Models;
using Evtevel.Core.ViewModels;
using LorleTo.Controls;
using LorleTo.Utilities;

namespace LorleTo.Adapters
{
    public class ImageItemViewHolder : GalleryItemViewHolder
    {
        private RelativeLayout _container;
        private UrlImageFrameControl _image;
        private TextView _content;

        public override void Initialize(Android.Views.View view, PhotoGalleryViewModel viewModel,
            GallerySingleImage activeItem)
        {
            _container = view.FindViewById<RelativeLayout>(Resource.Id.ImageContainer);
            _image = view.FindViewById<UrlImageFrameControl>(Resource.Id.Image);
            _content = view.FindViewById<TextView>(Resource.Id.Content);
            _container.SetBackgroundColor(Color.Black);

            DroidViewUtilities.SetOverlayStyle("Black Plate", _content, null, 0f);
        }

        /// <summary>
        /// Only assigns values, so Initialize must already have run on this holder.
        /// </summary>
        public override void DoBind(GallerySingleImage activeItem)
        {
            _image.ImageUrl = activeItem.Image;
            _content.Text = activeItem.Description;
        }
    }
}
