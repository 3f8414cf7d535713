/*
 * Creates publisher (DoubleClick) interstitial and banner ads for a context and ad unit id, and
 * starts their loading with a PublisherAdRequest built from a targeting dictionary.
 * SetTargetingParams turns the dictionary into request settings. A URL entry becomes the content
 * URL, and all other entries go as strings into AdMob network extras. Latitude, longitude and
 * radius entries become a Location, and a gender entry sets the gender. After each load, the ad
 * unit id and the targeting keys are written to the debug log.
 */
using System;
using Android.Content;
using Android.Gms.Ads;
using System.Collections.Generic;
using Android.Gms.Ads.DoubleClick;
using Android.Gms.Ads.Mediation;
using Android.Gms.Ads.Mediation.Admob;
using Android.Locations;
using Android.OS;
using Android.Util;
using Evtevel.Plugin.Logger;
using Evtevel.Plugins.Ads.Attributes;
using Console = System.Console;

namespace Evtevel.Plugins.Ads.Droid.Proxy.GooglePlay.Dfp
{
    public static class DfpAdWrapper
    {
        private static readonly ILog Logger = LogManager.GetLogger("DfpAdWrapper");

        public static PublisherInterstitialAd ConstructFullPageAd(Context con, string unitId)
        {
            var ad = new PublisherInterstitialAd(con) {AdUnitId = unitId};
            return ad;
        }

        public static PublisherAdView ConstructStandardBanner(Context con, AdSize adSize, string unitId)
        {
            var ad = new PublisherAdView(con) {AdUnitId = unitId};
            ad.SetAdSizes(adSize);
            return ad;
        }

        /// <summary>
        /// Targeting is applied to the builder before LoadAd because the request is built once from
        /// it. The keys are logged only after the load has been started.
        /// </summary>
        public static PublisherInterstitialAd CustomBuild(this PublisherInterstitialAd ad,
            Dictionary<string, object> targetingParams = null)
        {
            var requestBuilder = new PublisherAdRequest.Builder();

            SetTargetingParams(requestBuilder, targetingParams);
            ad.LoadAd(requestBuilder.Build());

            LogAdTargetedParams(ad.AdUnitId, targetingParams);

            return ad;
        }

        public static PublisherAdView CustomBuild(this PublisherAdView ad,
            Dictionary<string, object> targetingParams = null)
        {
            var requestBuilder = new PublisherAdRequest.Builder();

            SetTargetingParams(requestBuilder, targetingParams);
            ad.LoadAd(requestBuilder.Build());

            LogAdTargetedParams(ad.AdUnitId, targetingParams);

            return ad;
        }

        /// <summary>
        /// Test devices insert some specific UIID
        /// </summary>
        private static void AddTestDevices(PublisherAdRequest.Builder requestbuilder)
        {
            foreach (var dev in GooglePlayHelper.GetTestDevicesUuid())
            {
                requestbuilder.AddTestDevice(dev);
            }
        }

        private static void SetTargetingParams(PublisherAdRequest.Builder requestbuilder,
            Dictionary<string, object> targetingParams)
        {
            // Null or empty input returns before anything is added, so the request carries no
            // extras, location or gender.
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
            // The location is set only when both coordinate keys exist. The radius key is also
            // read here, so a missing radius or an unconvertible value throws inside the try; the
            // location is then skipped and only the message is printed.
            if (targetingParams.ContainsKey("Longitude") && targetingParams.ContainsKey("Latitude"))
            {
                try
                {
                    double lat = Convert.ToDouble(targetingParams["Latitude"]);
                    double lon = Convert.ToDouble(targetingParams["Longitude"]);
                    float acc = Convert.ToSingle(targetingParams[AttributeADS.RAIDUS]);
                    Location l = new Location("")
                    {
                        Latitude = lat,
                        Longitude = lon,
                        Accuracy = acc
                    };
                    requestbuilder.SetLocation(l);

                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
            // Gender needs a string value. A missing key or a non-string value leaves the gender
            // unset without logging.
            if (!targetingParams.ContainsKey("gender") || !(targetingParams["gender"] is string)) return;

            string gender = (targetingParams["gender"] as string).ToLower();
            // Because "female" contains "male", this check accepts any value containing either
            // word, for example "Female" or "males".
            if (string.IsNullOrEmpty(gender) || (!gender.Contains("female") && !gender.Contains("male")))
            {
                Log.Error("AdRequest", "Illegal targeting value");
                return;
            }
            // Only an exact "male" gives 1. Every other accepted value, such as "female" or
            // "males", gives 2.
            requestbuilder.SetGender(gender == "male" ? 1 : 2);
        }

        private static void LogAdTargetedParams(string adId, Dictionary<string, object> targettingParams)
        {
            // A null dictionary is logged as NONE. Only the keys are logged, never the values.
            var parameters = targettingParams != null ? string.Join(", ", targettingParams.Keys) : "NONE";
            Logger.DebugFormat("Ad {0} sent with params : {1}", adId, parameters);
        }
    }
}
