/*
 * Proxy that serves built-in house banners without any ad network. It keeps a fixed list, shuffles
 * it once per instance and hands the entries out in turn. Each banner is wrapped in a HouseAd
 * view, sized from the request's ad unit, and reported as received at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evtevel.Plugins.Ads.Attributes;
using Evtevel.Plugins.Ads.Models;
using Evtevel.Plugins.Ads.Proxy;

namespace Evtevel.Plugins.Ads.Proxy
{
    internal class HouseAdsSdk : AdBaseProxy
    {
        /// <summary>
        /// Nine entries; two share the name Memory but differ in type. The constructor replaces
        /// this list with a shuffled copy.
        /// </summary>
        private List<HouseAdBanner> _definedBanners = new List<HouseAdBanner>()
        {
            new HouseAdBanner("Hero1", "Hero","http://203.0.113.10/~promo/house/ads/PROMO-Ad-Part1-236x272-01.gif","http://www.houseads.example"),
            new HouseAdBanner("Hero2", "Hero","http://203.0.113.10/~promo/house/ads/PROMO-Ad-Part1-236x272-01.gif","http://www.houseads.example"),
            new HouseAdBanner("Hero3", "Hero","http://203.0.113.10/~promo/house/ads/PROMO-Ad-Part1-236x272-01.gif","http://www.houseads.example"),
            new HouseAdBanner("Memory", "BrightSpot","http://houseads.example/download/widget/imgs/icon/Promo_Brightspots2-L.jpg","http://houseads.example/games/match/"),
            new HouseAdBanner("Slot", "BrightSpot","http://houseads.example/download/widget/imgs/icon/Promo_Brightspots4-L.jpg","http://houseads.example/games/slot"),
            new HouseAdBanner("Baloon", "BrightSpot","http://houseads.example/download/widget/imgs/icon/Promo_Brightspots3-L.jpg","http://houseads.example/games/baloons"),
            new HouseAdBanner("Memory", "Partner","http://houseads.example/download/widget/imgs/icon/Promo_MemoryL.png","http://houseads.example/games/memory/l.html"),
            new HouseAdBanner("First Sponsor", "Partner","http://houseads.example/download/widget/imgs/icon/Promo_SponsorOne-L.jpg","http://houseads.example/download/banner/celtra/18611.modal.html"),
            new HouseAdBanner("Second Sponsor", "Partner","http://houseads.example/download/widget/imgs/icon/Promo_SponsorTwo-L.jpg","http://houseads.example/download/banner/celtra/blobs/2626/sponsor-two-phone-ds.mp4")
        };

        /// <summary>
        /// Index of the next banner to serve; it starts at 0 and wraps back to 0 after the last
        /// entry.
        /// </summary>
        int _currentBanner;
            
        public HouseAdsSdk(string name) : base(name)
        {
            var rnd = new System.Random(); 
            // Ordering by a fresh random number per element shuffles the list, so each proxy
            // instance serves its own random sequence.
            _definedBanners = _definedBanners.OrderBy(i => rnd.Next()).ToList();
        }

        #region implemented abstract members of AdBaseProxy

        public override bool HasBanner => true;

        public override IAdView LoadBanner(AdRequest adRequest, IAdListener adListener)
        {
            // With nine banners, a call with _currentBanner at 8 serves the ninth entry. The index
            // grows to 9 and resets to 0, so the next call starts again at the first. The null
            // branch is reached only if the list is empty.
            var ad = _currentBanner < _definedBanners.Count ? _definedBanners[_currentBanner] : null;
            _currentBanner++;
            if (_currentBanner >= _definedBanners.Count)
            {
                _currentBanner = 0;
            }
            var nativeAdView = new HouseAd(ad, adRequest.AdUnit.AdUnitAttributes.Width, adRequest.AdUnit.AdUnitAttributes.Height);
            var adView = new AdView(nativeAdView, adRequest, adListener);
            // Success is signalled right away, before the image is fetched; the fetch happens once
            // the HouseAd gets a size.
            adView.HandleDidReceiveAd(nativeAdView, null);

            return adView;
        }

        #endregion
    }
}
