/*
 * Supplies the data object bound to each gallery row, which pairs an image with its
 * PhotoGalleryViewModel. Also defines the holder contract: Initialize runs once per new row view
 * and DoBind runs each time the row shows an image.
 */
using Android.Views;
using Java.Lang;
using Evtevel.Core.Models;
using Evtevel.Core.ViewModels;

namespace LorleTo.Adapters
{
    public class GalleryItemData
    {
        public GalleryItemData(GallerySingleImage image, PhotoGalleryViewModel viewModel)
        {
            Image = image;
            ViewModel = viewModel;
        }

        public GallerySingleImage Image { get; private set; }

        public PhotoGalleryViewModel ViewModel { get; private set; }
    }

    /// <summary>
    /// Derives from Java.Lang.Object so holders can be stored in View.Tag.
    /// </summary>
    public abstract class GalleryItemViewHolder : Object
    {
        public abstract void Initialize(View view, PhotoGalleryViewModel viewModel, GallerySingleImage activeItem);
        public abstract void DoBind(GallerySingleImage activeItem);
    }
}
