using Android.Gms.Ads;
using Android.Locations;
using Android.Util;
using Evtevel.Plugin.Logger;
using Evtevel.Plugins.Ads.Attributes;
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Gms.Ads.Mediation.Admob;
using Android.Gms.Ads.Mediation;

namespace Evtevel.Plugins.Ads.Droid.Proxy.GooglePlay.Admob
{
    /// <summary>
    /// AdMobAdWrapper serve purpose of wrapping InterstitialAd into AdObject. Insted of using InterstititalAd.LoadAd() or AdView.loadAd 
    /// create on with targeting params option 
    /// <see cref="http://schemedocs.com/google-play-services/overview/read/ads/AndroidAdMobSDK"/>
    /// </summary>
    public static class AdMobAdWrapper
    {
        /// <summary>
        /// ConstructFullPageAd will construct an InterstitialAd with the given context and unit id. In normal circumstances use constructor
        /// </summary>
        /// <param name="con">This is the immutable global application state</param>
        /// <param name="unitId">This unit id serve as an id for interstitticial ad </param>
        /// <returns>InterstitialAd with the given context and unit id</returns>
        /// <see cref="http://schemedocs.com/google-play-services/deprecated/read/Android-Google-Play-Services-Ads-AdUnitId"/>
        /// <see cref="http://schemedocs.com/google-play-services/deprecated/read/Android-Google-Play-Services-Ads-AdView#AdView(Context,String,int,String)"/>
        public static InterstitialAd ConstructFullPageAd(Android.Content.Context con, string unitId)
        {
            InterstitialAd ad = new InterstitialAd(con)
            {
                AdUnitId = unitId
            };
            return ad;
        }

        /// <summary>
        /// ConstructStandardBanner will construct an  AdView with the given context and unit id. In normal circumstances use constructor
        /// </summary>
        /// <param name="con">This is the immutable global application state</param>
        /// <param name="unitId">This unit id serve as an id for the banner ad</param>
        /// <returns>AdView with the given context and unit id </returns>
        /// <see cref="http://schemedocs.com/google-play-services/deprecated/read/Android-Google-Play-Services-Ads-AdUnitId"/>
        /// <see cref="http://schemedocs.com/google-play-services/deprecated/read/Android-Google-Play-Services-Ads-AdView#AdView(Context,String,int,String)"/>
        public static AdView ConstructStandardBanner(Android.Content.Context con, AdSize adsize, string unitId)
        {
            AdView ad = new AdView(con)
            {
                AdSize = adsize,
                AdUnitId = unitId
            };
            return ad;
        }

        /// <summary>
        /// CustomBuild is an extension method. It helps to create Interstitial ad object 
        /// </summary>
        /// <param name="ad"> InterstitialAd to load</param>
        /// <param name="targetingParams">Generic dictionary hold optional targeting params, related to the Ad object you create</param>
        /// <returns>InterstitialAd with given settings</returns>
        /// <see cref="http://schemedocs.com/google-play-services/deprecated/read/Android-Google-Play-Services-Ads-InterstitialAd#InterstitialAd(Context,String,int,String)"/>
        /// <see href="http://schemedocs.com/google-play-services/deprecated/read/Android-Google-Play-Services-Ads-InterstitialAd#LoadAd(Android-Google-Play-Services-Ads-AdRequest)"/>
        public static InterstitialAd CustomBuild(this InterstitialAd ad, Dictionary<string, object> targetingParams = null)
        {
            var requestbuilder = new AdRequest.Builder();

            SetTargetingParams(requestbuilder, targetingParams);

            ad.LoadAd(requestbuilder.Build());
            LogAdTargetedParams(ad.AdUnitId, targetingParams);
            return ad;
        }

        /// <summary>
        /// CustomBuild is an extension method. It helps to create an Ad view reporesenting single banner ad.
        /// </summary>
        /// <param name="ad"> An Ad view reporesenting single banner ad</param>
        /// <param name="targetingParams">Generic dictionary hold optional targeting params, related to the Ad object you create</param>
        /// <returns>AdView with given settings</returns>
        /// <see cref="http://schemedocs.com/google-play-services/deprecated/read/Android-Google-Play-Services-Ads-AdView"/>
        /// <see href="http://schemedocs.com/google-play-services/deprecated/read/Android-Google-Play-Services-Ads-AdView#LoadAd(Android-Google-Play-Services-Ads-AdRequest)"/>
        public static AdView CustomBuild(this AdView ad, Dictionary<string, object> targetingParams = null)
        {
            var requestbuilder = new AdRequest.Builder();

            SetTargetingParams(requestbuilder, targetingParams);
            ad.LoadAd(requestbuilder.Build());
            LogAdTargetedParams(ad.AdUnitId, targetingParams);
            return ad;
        }

        /// <summary>
        /// AddTestDevice it's necessary for testing purpose, Use  Advertising ID to identify devices
        /// <see cref="http://schemedocs.com/google-play-services/deprecated/read/Android-Google-Play-Services-Ads-AdRequest-Builder#AddTestDevice(String)"/>
        /// </summary>
        /// <param name="requestbuilder">AdRequest builder since ad request object is immutable we need to use builder instance</param>
        private static void AddTestDevices(AdRequest.Builder requestbuilder)
        {
            var devices = GooglePlayHelper.GetTestDevicesUuid();
            foreach (var device in devices)
            {
                requestbuilder.AddTestDevice(device);
            }
        }

        /// <summary>
        /// SetTargetingParams is usefull for inserting targeting parameter.
        /// <see cref="http://schemedocs.com/google-play-services/deprecated/read/Android-Google-Play-Services-Ads-AdRequest-Builder#SetContentUrl(String)"/>
        /// <see cref="http://schemedocs.com/google-play-services/deprecated/read/Android-Google-Play-Services-Ads-AdRequest-Builder#AddNetworkExtras(Android-Google-Play-Services-Ads-Mediation-INetworkExtras)"/>
        /// <see cref="http://schemedocs.com/google-play-services/deprecated/read/Android-Google-Play-Services-Ads-AdRequest-Builder#AddTestDevice(String)"/>
        /// <see cref="http://schemedocs.com/google-play-services/deprecated/read/Android-Google-Play-Services-Ads-AdRequest-Builder#SetGender(int)"/>
        /// </summary>
        /// <param name="requestbuilder">AdRequest builder since ad request object is immutable we need to use builder instance</param>
        /// <param name="targetingParams">Generic dictionary hold optional targeting params, related to the Ad object you create for the AdMob</param>
        private static void SetTargetingParams(AdRequest.Builder requestbuilder, Dictionary<string, object> targetingParams)
        {
            // Null or empty targeting leaves the builder untouched, so the request goes out with
            // no extras, content URL, location or gender.
            if (targetingParams == null || targetingParams.Count <= 0) return;
            var adMobExtrasValues = new Bundle(targetingParams.Count);

            // The URL entry goes to SetContentUrl and is kept out of the extras bundle; every
            // other entry, the location and gender keys included, is sent as a string extra.
            foreach (var param in targetingParams)
            {
                if (param.Key.Equals(AttributeADS.URL))
                {
                    requestbuilder.SetContentUrl(param.Value as string);
                    continue;
                }
                // A null value is stored as a null string extra; the URL entry, read with
                // "as", also tolerates a non-string value.
                adMobExtrasValues.PutString(param.Key, param.Value?.ToString());
            }

            // The request built here is discarded; only the builder state matters, and LoadAd
            // builds again from it afterwards.
            requestbuilder.AddNetworkExtras(new AdMobExtras(adMobExtrasValues)).Build();

            // Location is set only when both keys are present; the radius entry is also required,
            // and its absence throws inside the try, so no location is set at all.
            if (targetingParams.ContainsKey("Longitude") && targetingParams.ContainsKey("Latitude"))
            {
                try
                {
                    Location location = new Location(string.Empty)
                    {
                        Latitude = Convert.ToDouble(targetingParams["Latitude"]),
                        Longitude = Convert.ToDouble(targetingParams["Longitude"])
                    };
                    // The radius becomes the location accuracy, e.g. a radius of 500 gives
                    // Accuracy 500f.
                    location.Accuracy = Convert.ToSingle(targetingParams[AttributeADS.RAIDUS]);
                    requestbuilder.SetLocation(location);
                }
                catch (Exception exc)
                {
                    // Conversion or missing-key failures are written to the console and the
                    // request continues without location.
                    Console.WriteLine(exc.Message);
                }
            }
            if (targetingParams.ContainsKey("gender") && targetingParams["gender"] is string)
            {
                var gender = (targetingParams["gender"] as string).ToLower();
                // Matching is by substring on the lowered value, so "Female" and "male" both pass;
                // anything else is logged and no gender is set.
                if (string.IsNullOrEmpty(gender) || (!gender.Contains("female") &&
                    !gender.Contains("male")))
                {
                    Log.Error("AdRequest", "Illegal targeting value");
                }
                else
                {
                    // Only an exact "male" maps to male; any other passing value, such as "female"
                    // or "males", maps to female.
                    requestbuilder.SetGender(gender == "male" ? AdRequest.GenderMale : AdRequest.GenderFemale);
                }
            }
        }

        /// <summary>
        /// Logs the keys of the targeting params sent with the ad
        /// </summary>
        /// <param name="adId"></param>
        /// <param name="targettingParams"></param>
        private static void LogAdTargetedParams(string adId, Dictionary<string, object> targettingParams)
        {
            // Only the keys are logged, never the values; a null dictionary logs as "NONE".
            string logMsg = targettingParams != null ? string.Join(", ", targettingParams.Keys) : "NONE";
            Logger.DebugFormat("Ad {0} sent with params : {1}", adId, logMsg);
        }

        /// <summary>
        /// Logger of this class
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(AdMobAdWrapper).Name);

    }
}
