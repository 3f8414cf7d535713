/*
 * Shows the images of the PhotoGalleryViewModel's gallery. The count and the items come from
 * ImageGallery.Images, not from the adapter's items source. Each row is a bindable view whose data
 * is a GalleryItemData. Its ImageItemViewHolder is kept in Tag and rebound on every GetView call.
 */
using Android.Content;
using Android.Views;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Java.Lang;
using Evtevel.Core.Models;
using Evtevel.Core.ViewModels;

namespace LorleTo.Adapters
{
    class ImageGalleryAdapter : MvxAdapter
    {
        private PhotoGalleryViewModel _viewModel;
        private readonly ImageGallery _imageGallery;

        public ImageGalleryAdapter(Context context, IMvxAndroidBindingContext bindingContext) : base(context, bindingContext)
        {
            _viewModel = (PhotoGalleryViewModel) bindingContext.DataContext;
            // Here as yields null when TheItem is not an ImageGallery, and Count would then throw.
            _imageGallery = _viewModel.Gallery.TheItem as ImageGallery;
        }

        public override int Count
        {
            get
            {
                return _imageGallery.Images.Count;
            }
        }

        /// <summary>
        /// The same null and 0 are returned for every position, so rows are identified only by
        /// their position.
        /// </summary>
        public override Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            return 0;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            GalleryItemViewHolder holder;
            View view = convertView;
            // The position must be below Count, since it indexes Images directly.
            GallerySingleImage image = _imageGallery.Images[position];
            if (view == null)
            {
                // Only new views get a holder. Recycled views reuse the one already in Tag.
                holder = new ImageItemViewHolder();
                view = GetBindableView(convertView, new GalleryItemData(image, _viewModel), Resource.Layout.ImageGalleryItemLayout);
                holder.Initialize(view, _viewModel, image);
                view.Tag = holder;

            }
            else
            {
                view = GetBindableView(convertView, new GalleryItemData(image, _viewModel), Resource.Layout.ImageGalleryItemLayout);
            }
            holder = (GalleryItemViewHolder)view.Tag;
            holder.DoBind(image);

            return view;
        }
    }
}
