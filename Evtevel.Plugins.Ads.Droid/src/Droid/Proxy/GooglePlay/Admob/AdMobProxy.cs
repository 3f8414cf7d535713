/*
 * Serves banners and interstitials through the Google Mobile Ads SDK. For a banner request, it
 * maps the ad unit's width and height to an AdSize and builds an AdView on the current top
 * activity, using the demand tag as the ad unit id. It then wraps the view in an AdMobBanner with
 * a GooglePlayAdListener and starts it. For an interstitial request, it constructs an
 * AdMobInterstitial, which begins loading itself. Both capability flags report true, so the
 * routing proxy passes both kinds of request through.
 */
using System;
using Android.Content;
using Android.Gms.Ads;
using Android.Util;
using Evtevel.Ads.Core.Objects;
using Evtevel.Plugins.Ads.Models;
using Evtevel.Plugins.Ads.Proxy;
using AdRequest = Evtevel.Plugins.Ads.Models.AdRequest;


namespace Evtevel.Plugins.Ads.Droid.Proxy.GooglePlay.Admob
{
    class AdMobProxy : AdBaseProxy
    {

        public AdMobProxy(string name)
            : base(name)
        {
        }

        public override bool HasBanner
        {
            get { return true; }
        }

        public override bool HasInterstitial
        {
            get { return true; }
        }

        public override IAdInterstitial LoadInterstitial(AdRequest request, bool showOnLoad, IAdListener adListener)
        {
            base.LoadInterstitial(request, showOnLoad, adListener);
            // The interstitial starts its load from its own constructor, so the caller gets it
            // back before the ad is ready and must check IsReady.
            return Load(request, showOnLoad, adListener);
        }

        public override IAdView LoadBanner(AdRequest adRequest, IAdListener adListener)
        {
            // Any exception while building the banner is logged, and the method returns null
            // instead of throwing, so callers must handle a missing banner.
            try
            {
                var adSize = GetAdSize(adRequest.AdUnit);
                var adView = AdMobAdWrapper.ConstructStandardBanner(AdBaseProxy.TopActivity, adSize, adRequest.Demand.Tag);
                var admobBanner = new AdMobBanner(AdBaseProxy.TopActivity, adView, adRequest, adListener);
                var admobAdListener = new GooglePlayAdListener(admobBanner);
                admobBanner.SetListener(admobAdListener);
                admobBanner.CustomBuild();
                return admobBanner;
            }
            catch (Exception ex)
            {
                Log.Error("Evtevel.Ads", ex.Message);
            }
            return null;
        }

        private static IAdInterstitial Load(AdRequest adRequest, bool showOnLoad,
            IAdListener adListener)
        {
            var admobInterstitial = new AdMobInterstitial(adRequest, showOnLoad, adListener);
            return admobInterstitial;
        }

        /// <summary>
        /// Matches exact width and height pairs only. For example, 728x90 gives Leaderboard, while
        /// 320x60 matches no pair and falls through to SmartBanner.
        /// </summary>
        private static AdSize GetAdSize(AdUnitObject adUnit)
        {
            if (adUnit.AdUnitAttributes.Width == 320 && adUnit.AdUnitAttributes.Height == 50)
            {
                return AdSize.Banner;
            }

            if (adUnit.AdUnitAttributes.Width == 320 && adUnit.AdUnitAttributes.Height == 100)
            {
                return AdSize.LargeBanner;
            }

            if (adUnit.AdUnitAttributes.Width == 300 && adUnit.AdUnitAttributes.Height == 250)
            {
                return AdSize.MediumRectangle;
            }

            if (adUnit.AdUnitAttributes.Width == 468 && adUnit.AdUnitAttributes.Height == 60)
            {
                return AdSize.FullBanner;
            }

            if (adUnit.AdUnitAttributes.Width == 728 && adUnit.AdUnitAttributes.Height == 90)
            {
                return AdSize.Leaderboard;
            }

            return AdSize.SmartBanner;
        }
    }
}
