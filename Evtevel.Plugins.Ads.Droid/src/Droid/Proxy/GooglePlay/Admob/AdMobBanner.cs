/*
 * Wraps a Google Play Services AdView as the plugin's banner model. The shared AdView base keeps
 * the native view, while this class attaches a listener, starts a targeted load through
 * AdMobAdWrapper and destroys the native view on dispose.
 */
using Android.Gms.Ads;
using Android.Content;
using System.Collections.Generic;

namespace Evtevel.Plugins.Ads.Droid.Proxy.GooglePlay.Admob
{
    internal class AdMobBanner : Models.AdView
    {
        public AdMobBanner(Context context, object adView, Models.AdRequest adRequest, Models.IAdListener adListener)
            : base(adView, adRequest, adListener)
        {
        }

        public AdView NativeBannerView
        {
            get { return (AdView) _adView; }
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

        public void SetListener(GooglePlayAdListener listener)
        {
            var nativebanner = NativeBannerView;
            if (nativebanner != null)
            {
                nativebanner.AdListener = listener;
            }
        }

        /// <summary>
        /// Loads with AdRequest.TargetingParams cast to a Dictionary&lt;string, object&gt;. A null
        /// value passes the cast and loads with no targeting. Nothing happens while no native view
        /// is set.
        /// </summary>
        public void CustomBuild()
        {
            var nativebanner = NativeBannerView;
            if (nativebanner != null)
            {
                AdMobAdWrapper.CustomBuild(nativebanner, (Dictionary<string, object>) AdRequest.TargetingParams);
            }
        }
    }
}
