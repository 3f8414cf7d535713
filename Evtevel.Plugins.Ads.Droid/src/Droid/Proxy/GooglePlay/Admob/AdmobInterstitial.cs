/*
 * Loads one AdMob interstitial for an ad request and shows it on demand. Construction triggers
 * Load, which posts work to the UI thread that creates the InterstitialAd, attaches a
 * GooglePlayAdListener and starts the request with the request's targeting parameters. IsReady
 * stays false until that posted work has run and the SDK reports the ad as loaded.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Android.Util;
using Android.Gms.Ads;
using Android.Gms.Ads.DoubleClick;
using Android.Gms.Ads.Mediation.Admob;
using Evtevel.Plugins.Ads.Models;
using Evtevel.Plugins.Ads.Proxy;
using Evtevel.Plugin.Logger;
using AdRequest = Evtevel.Plugins.Ads.Models.AdRequest;

namespace Evtevel.Plugins.Ads.Droid.Proxy.GooglePlay.Admob
{
    sealed class AdMobInterstitial : AdInterstitial
    {
        private InterstitialAd _interstitial;

        private static readonly ILog Logger = LogManager.GetLogger("interstitialADMOB");

        public AdMobInterstitial(AdRequest adRequest, bool showOnLoad, IAdListener adListener) :
            base(adRequest, showOnLoad, adListener)
        {
            Load();
        }

        public override bool IsReady
        {
            get { return base.IsReady && _interstitial != null && _interstitial.IsLoaded; }
        }

        public override void Show(bool reload)
        {
            // Show is ignored while the ad is not ready, so calling it early neither throws nor
            // queues a later show.
            if (!IsReady) return;

            base.Show(reload);

            Logger.Debug("about to load interstitial from admob");

            _interstitial.Show();
        }

        protected override void Load()
        {
            AdBaseProxy.RunOnUiThread(() =>
            {
                try
                {
                    // Without a top activity nothing is created, and the interstitial never
                    // becomes ready.
                    if (AdBaseProxy.TopActivity == null)
                    {
                        return;
                    }

                    base.Load();

                    _interstitial = AdMobAdWrapper.ConstructFullPageAd(AdBaseProxy.TopActivity, AdRequest.Demand.Tag);
                    _interstitial.AdListener = new GooglePlayAdListener(this);
                    _interstitial.CustomBuild((Dictionary<string, object>) AdRequest.TargetingParams);
                }
                catch (System.Exception e)
                {
                    Console.WriteLine(e);
                }
            });
        }
    }
}
