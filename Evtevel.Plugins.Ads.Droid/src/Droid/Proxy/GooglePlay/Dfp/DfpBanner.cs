/*
 * Wraps a PublisherAdView as the shared banner model: the view, request and listener go to the
 * base AdView, and the native view is reached by casting the stored _adView. Setting a listener
 * and building a request both go through that cast property and do nothing when it yields null.
 * Building hands the targeting map to the extension method that sends the request. Dispose
 * destroys the native view only when disposing is true, and the base dispose runs in either case.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Gms.Ads;
using Android.Gms.Ads.DoubleClick;
using Android.Gms.Ads.Mediation;
using Android.Gms.Ads.Mediation.Admob;
using Evtevel.Plugins.Ads.Models;
using Java.Interop;
using Android.Runtime;
using Android.Locations;
using Android.Util;
using AdView = Evtevel.Plugins.Ads.Models.AdView;
using AdRequest = Evtevel.Plugins.Ads.Models.AdRequest;

namespace Evtevel.Plugins.Ads.Droid.Proxy.GooglePlay.Dfp
{
    class DfpBanner : AdView
    {
        public DfpBanner(Context context, object adView, AdRequest adRequest, IAdListener adListener)
            : base(adView, adRequest, adListener)
        {
        }

        /// <summary>
        /// Destroys the native view on explicit dispose. Any error is ignored so the base dispose
        /// still runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    // A false disposing argument skips Destroy and leaves the native view
                    // untouched.
                    NativeBannerView.Destroy();
                }
            }
            catch
            {
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// The cast throws if the wrapped view is not a PublisherAdView.
        /// </summary>
        public PublisherAdView NativeBannerView
        {
            get { return (PublisherAdView)_adView; }
            set { _adView = value; }
        }

        public void SetListener(GooglePlayAdListener listener)
        {
            var publisherAdView = NativeBannerView;
            if (publisherAdView != null)
            {
                // AdListener holds a single listener, so this replaces any listener set earlier on
                // the native view.
                publisherAdView.AdListener = listener;
            }
        }

        public void CustomBuild(Dictionary<string, object> targetingParams = null)
        {
            var publisherAdView = NativeBannerView;
            if (publisherAdView != null)
            {
                // A null or empty map still loads a request, just one without targeting extras.
                publisherAdView.CustomBuild(targetingParams);
            }
        }
    }
}
