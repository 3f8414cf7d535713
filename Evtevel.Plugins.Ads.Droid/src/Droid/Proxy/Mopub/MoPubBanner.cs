/*
 * Wraps a MoPubView as the plugin's banner model: the base AdView stores the native view, and this
 * class exposes it typed, attaches a banner listener and destroys the view when disposed with
 * disposing true.
 */
using Evtevel.Plugins.Ads.Models;
using Android.Content;
using Com.Mopub.Mobileads;

namespace Evtevel.Plugins.Ads.Droid.Proxy.Mopub
{
    internal class MoPubBanner : AdView
    {
        public MoPubBanner(Context context, object adView, AdRequest adRequest, IAdListener adListener)
            : base(adView, adRequest, adListener)
        {
        }

        public MoPubView NativeBannerView
        {
            get { return (MoPubView) _adView; }
            set { _adView = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                NativeBannerView.Destroy();
            }
            
            base.Dispose(disposing);
        }

        public void SetListener(MoPubBannerListener listener)
        {
            var nativebanner = NativeBannerView;
            if (nativebanner != null)
            {
                nativebanner.BannerAdListener = listener;
            }
        }

        /// <summary>
        /// MoPubAdWrapper.CustomBuild returns the view as is, so no request starts here;
        /// MoPubProxy.LoadBanner calls LoadAd itself.
        /// </summary>
        public void CustomBuild()
        {
            var nativebanner = NativeBannerView;
            if (nativebanner != null)
            {
                MoPubAdWrapper.CustomBuild(nativebanner);
            }
        }
    }
}
