/*
 * Creates Google Mobile Ads interstitial and banner objects for a given context and ad unit id,
 * and starts their loading with a freshly built AdRequest. Interstitial requests can carry
 * targeting parameters: a URL entry becomes the request's content URL, and every other entry is
 * copied as a string into a Bundle sent as AdMob network extras. Banner loading takes no targeting
 * parameters.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Gms.Ads;
using Android.Gms.Ads.DoubleClick;
using Android.Gms.Ads.Mediation;
using Android.Gms.Ads.Mediation.Admob;
using Android.Locations;
using Android.OS;
using Android.Util;
using Evtevel.Plugins.Ads.Attributes;
using Console = System.Console;

namespace Evtevel.Plugins.Ads.Droid.Proxy.GooglePlay.Admob
{
    public static class AdMobAdWrapper
    {
        public static InterstitialAd ConstructFullPageAd(Context con, string unitId)
        {
            var ad = new InterstitialAd(con) { AdUnitId = unitId };
            return ad;
        }

        public static AdView ConstructStandardBanner(Context con, AdSize adSize, string unitId)
        {
            var ad = new AdView(con) { AdUnitId = unitId };
            ad.SetAdSize(adSize);

            return ad;
        }

        /// <summary>
        /// Builds and loads in one call. A null or empty dictionary leaves the request without any
        /// targeting.
        /// </summary>
        public static InterstitialAd CustomBuild(this InterstitialAd ad, Dictionary<string, object> targetingParams = null)
        {
            var requestBuilder = new AdRequest.Builder();
            SetTargetingParams(requestBuilder, targetingParams);
            ad.LoadAd(requestBuilder.Build());
            return ad;
        }

        public static AdView CustomBuild(this AdView ad)
        {
            var requestBuilder = new AdRequest.Builder();

            ad.LoadAd(requestBuilder.Build());
            return ad;
        }

        /// <summary>
        /// Entries are matched on the exact AttributeADS.URL key. A URL value that is not a
        /// non-empty string is dropped rather than stored as an extra.
        /// </summary>
        private static void SetTargetingParams(AdRequest.Builder requestbuilder, Dictionary<string, object> targetingParams)
        {
            if (targetingParams == null || targetingParams.Count <= 0)
            {
                return;
            }

            var extraBundle = new Bundle(targetingParams.Count);
            foreach (var item in targetingParams)
            {
                if (item.Key.Equals(AttributeADS.URL))
                {
                    if (!string.IsNullOrEmpty(item.Value as string))
                    {
                        requestbuilder.SetContentUrl(item.Value as string);
                    }
                }
                else
                {
                    // A null value is stored as a null string extra.
                    extraBundle.PutString(item.Key, item.Value?.ToString());
                }
            }
            var extras = new AdMobExtras(extraBundle);
            requestbuilder.AddNetworkExtras(extras).Build();
        }
    }
}
