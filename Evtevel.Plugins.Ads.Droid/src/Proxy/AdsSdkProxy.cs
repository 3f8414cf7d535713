/*
 * Routes ad requests to one provider proxy, chosen by the request's demand source name. The
 * constructor fills a dictionary with the AdMob, HouseAds, MoPub and Dfp proxies, each named
 * through GetProviderName. A load call turns the source string back into an enum value by trying
 * every provider's name, looks that value up in the dictionary, and forwards the call only if the
 * proxy supports the ad type. Its own capability flags report whether any registered proxy
 * supports the type, and it also creates AdViewHolder instances on the current top activity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;

using Cirrious.CrossCore;
using Cirrious.CrossCore.Droid.Platform;
using Cirrious.CrossCore.Platform;
using Evtevel.Ads.Core.Objects;
using Evtevel.Plugins.Ads.Droid.Proxy.GooglePlay.Admob;
using Evtevel.Plugins.Ads.Droid.Proxy.GooglePlay.Dfp;
using Evtevel.Plugins.Ads.Droid.Proxy.Mopub;
using Evtevel.Plugins.Ads.Models;

namespace Evtevel.Plugins.Ads.Proxy
{
    public class AdsSdkProxy : IAdsSdkProxy
    {
        Dictionary<AdsSdkProviders, IAdsSdk> _sdkCollection;

        public AdsSdkProxy()
        {
            _sdkCollection = new Dictionary<AdsSdkProviders, IAdsSdk>();
            InitSdk();
        }

        public AdsSdkProviders FindByName(string name)
        {
            // When no registered proxy has the name, FirstOrDefault yields a default pair, so the
            // result is the enum's default value rather than an error.
            var sdkProviders = _sdkCollection.Where(s => s.Value.Name == name);
            var first = sdkProviders.FirstOrDefault();
            return first.Key;
        }

        public string Name
        {
            get
            {
                return "AdsProxy";
            }
        }

        public bool HasInterstitial
        {
            get
            {
                return _sdkCollection.Any(p => p.Value.HasInterstitial);
            }
        }

        public bool HasBanner
        {
            get
            {
                return _sdkCollection.Any(p => p.Value.HasBanner);
            }
        }

        public IAdInterstitial LoadInterstitial(AdRequest adRequest, bool showOnLoad, IAdListener adListener)
        {
            // A source of "Dfp" resolves to the Dfp proxy. "SmartAd" resolves to SAS, which has no
            // proxy, so the result is null. An unknown name throws ArgumentOutOfRangeException.
            var providerSdk = GetProviderSdk(adRequest.Demand.Source);
            if (providerSdk == null || providerSdk.HasInterstitial == false)
            {
                return null;
            }
            return providerSdk.LoadInterstitial(adRequest, showOnLoad, adListener);
        }

        public IAdView LoadBanner(AdRequest adRequest, IAdListener adListener)
        {
            var providerSdk = GetProviderSdk(adRequest.Demand.Source);
            if (providerSdk == null || providerSdk.HasBanner == false)
            {
                return null;
            }
            return providerSdk.LoadBanner(adRequest, adListener);
        }

        /// <summary>
        /// The name-to-enum lookup throws for an unknown name, so only known but unregistered
        /// providers yield null here.
        /// </summary>
        private IAdsSdk GetProviderSdk(string providerName)
        {
            var provider = GetProviderByName(providerName);
            if (_sdkCollection.ContainsKey(provider))
            {
                return _sdkCollection[provider];
            }
            return null;
        }
        private AdsSdkProviders GetProviderByName(string providerName)
        {
            // The comparison is exact and case-sensitive, so "admob" does not match "AdMob".
            foreach (AdsSdkProviders provider in Enum.GetValues(typeof (AdsSdkProviders)).Cast<AdsSdkProviders>())
            {
                if (GetProviderName(provider) == providerName)
                {
                    return provider;
                }
            }
            throw new ArgumentOutOfRangeException("Ad Provider not found");
        }

        private IAdsSdk GetProviderSdk(AdsSdkProviders provider)
        {
            IAdsSdk sdk;
            _sdkCollection.TryGetValue(provider, out sdk);
            return sdk;
        }

        /// <summary>
        /// These strings must match the demand source values exactly. The constructor also uses
        /// them as the proxies' names, which is what FindByName searches.
        /// </summary>
        public string GetProviderName(AdsSdkProviders provider)
        {
            switch (provider)
            {
                case AdsSdkProviders.MoPub:
                    return "MoPub";
                case AdsSdkProviders.SAS:
                    return "SmartAd";
                case AdsSdkProviders.Leadbolt:
                    return "Leadbolt";
                case AdsSdkProviders.AdMob:
                    return "AdMob";
                case AdsSdkProviders.InMobi:
                    return "InMobi";
                case AdsSdkProviders.HouseAds:
                    return "HouseAds";
                case AdsSdkProviders.AdColony:
                    return "AdColony";
                case AdsSdkProviders.Dfp:
                    return "Dfp";
                default:
                    throw new ArgumentOutOfRangeException("ads provider not registered");
            }
        }

        private void InitSdk()
        {
          // Dictionary.Add throws on a duplicate key, so each provider can be registered only
          // once.
          _sdkCollection.Add(AdsSdkProviders.AdMob, new AdMobProxy(GetProviderName(AdsSdkProviders.AdMob)));
          _sdkCollection.Add(AdsSdkProviders.HouseAds, new HouseAdsSdk(GetProviderName(AdsSdkProviders.HouseAds)));
          _sdkCollection.Add(AdsSdkProviders.MoPub, new MoPubProxy(GetProviderName(AdsSdkProviders.MoPub)));
          _sdkCollection.Add(AdsSdkProviders.Dfp, new DfpProxy(GetProviderName(AdsSdkProviders.Dfp)));
        }

        public IAdViewHolder CreateAdViewHolder()
        {
            var currentTopActivity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>();

            // Returns null when there is no top activity, because the holder needs a Context.
            if (currentTopActivity == null || currentTopActivity.Activity == null)
            {
                return null;
            }

            return new AdViewHolder(currentTopActivity.Activity);
        }
    }
}
