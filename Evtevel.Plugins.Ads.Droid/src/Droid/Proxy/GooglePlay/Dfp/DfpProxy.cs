/*
 * Serves banners and interstitials through the publisher (DoubleClick) classes of the Google
 * Mobile Ads SDK. For a banner request, it maps the ad unit size to an AdSize and builds a
 * PublisherAdView on the current top activity, using the demand tag as the ad unit id. It wraps
 * that view in a DfpBanner with a GooglePlayAdListener and builds it with the request's targeting
 * parameters. For an interstitial request, it constructs a DfpInterstitial, which starts loading
 * itself.
 */
using System;
using System.Collections.Generic;
using Android.Gms.Ads;
using Android.Util;
using Evtevel.Ads.Core.Objects;
using Evtevel.Plugins.Ads.Models;
using Evtevel.Plugins.Ads.Proxy;
using AdRequest = Evtevel.Plugins.Ads.Models.AdRequest;

namespace Evtevel.Plugins.Ads.Droid.Proxy.GooglePlay.Dfp
{
    class DfpProxy : AdBaseProxy
    {

        public DfpProxy(string name)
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
            // The returned interstitial is still loading, so callers check IsReady before showing
            // it.
            return Load(request, showOnLoad, adListener);
        }

        public override IAdView LoadBanner(AdRequest adRequest, IAdListener adListener)
        {
            try
            {
                var adSize = GetAdSize(adRequest.AdUnit);
                var dfpAdView = DfpAdWrapper.ConstructStandardBanner(AdBaseProxy.TopActivity, adSize, adRequest.Demand.Tag);
                var dfpBanner = new DfpBanner(AdBaseProxy.TopActivity, dfpAdView, adRequest, adListener);
                var dfpAdListener = new GooglePlayAdListener(dfpBanner);
                dfpBanner.SetListener(dfpAdListener);
                // Unlike the AdMob banner path, the request's targeting parameters are passed on
                // here.
                dfpBanner.CustomBuild( (Dictionary<string, object >) adRequest.TargetingParams);
                return dfpBanner;
            }
            catch (Exception ex)
            {
                // Failures are logged and turned into a null result instead of an exception.
                Log.Error("Evtevel.Ads", ex.Message);
            }
            return null;
        }

        private static IAdInterstitial Load(AdRequest adRequest, bool showOnLoad,
            IAdListener adListener)
        {
            var dfpInterstitial = new DfpInterstitial(adRequest, showOnLoad, adListener);
            return dfpInterstitial;
        }

        /// <summary>
        /// Matches exact width and height pairs only, using the same table as the AdMob proxy. For
        /// example, 320x100 gives LargeBanner, while 300x50 falls back to SmartBanner.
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
