/*
 * Image view that shows one house banner. It resolves an MvvmCross byte image helper, points it at
 * the banner's icon whenever the view's size changes, and decodes the returned bytes into a bitmap
 * it displays. The view is created on the current top activity, and nothing is fetched until
 * layout gives it a size.
 */
using Android.Content;
using Android.Widget;
using Cirrious.CrossCore.Droid.Platform;
using Cirrious.CrossCore.Platform;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using Android.Graphics;
using Android.Util;

namespace Evtevel.Plugins.Ads.Proxy
{
    public class HouseAd : ImageView
    {
        private readonly HouseAdBanner _banner;

        protected IMvxImageHelper<byte[]> ImageHelper;


        public HouseAd(HouseAdBanner banner, int width, int height)
            :base(Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity)
        {
            _banner = banner;
            InitImageHelper();
        }

        private void InitImageHelper()
        {
            Mvx.TryResolve(out ImageHelper);
            // The handler stays subscribed for the life of the view, so each new image the helper
            // reports replaces the shown bitmap.
            ImageHelper.ImageChanged += ImageHelperOnImageChanged;
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);
            LoadImage();
        }

        private void LoadImage()
        {
            // The old drawable's callback is cleared and the image removed before a new URL is
            // set, so the previous image is not shown while the next one loads.
            if (Drawable != null)
            {
                Drawable.SetCallback(null);
                SetImageDrawable(null);
            }
            // The Icon field is the banner's image; Link is where a click leads.
            ImageHelper.ImageUrl = _banner.Icon;
        }

        protected virtual async void ImageHelperOnImageChanged(object sender, MvxValueEventArgs<byte[]> mvxValueEventArgs)
        {
            try
            {
                var data = mvxValueEventArgs.Value;

                // A null payload leaves the view as it is.
                if (data == null)
                    return;

                // The continuation stays on the calling context; any exception,
                // including a decode failure, is swallowed.
                var image = await BitmapFactory.DecodeByteArrayAsync(data, 0, data.Length);
                SetImageBitmap(image);
            }
            catch (System.Exception)
            {
            }
        }
    }
}
