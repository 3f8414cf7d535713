/*
 * Loads one publisher interstitial for an ad request and shows it on demand, through DfpAdWrapper,
 * whose targeting also covers location and gender. The constructor keeps the request's targeting
 * dictionary in a field and then calls Load. Load posts creation, listener setup and the load
 * request to the UI thread. IsReady stays false until that work runs and the SDK reports the ad as
 * loaded.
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

namespace Evtevel.Plugins.Ads.Droid.Proxy.GooglePlay.Dfp
{
    sealed class DfpInterstitial : AdInterstitial
    {
        private PublisherInterstitialAd _interstitial;
        private Dictionary<string, object> targets;

        private static readonly ILog Logger = LogManager.GetLogger("interstitialDFP");

        public DfpInterstitial(AdRequest adRequest, bool showOnLoad, IAdListener adListener) :
            base(adRequest, showOnLoad, adListener)
        {
            // Assigned before Load because the posted load reads this field. The field holds a
            // reference to the request's own dictionary.
            targets = adRequest.TargetingParams;
            Load();
        }

        public override bool IsReady
        {
            get { return base.IsReady && _interstitial != null && _interstitial.IsLoaded; }
        }

        public override void Show(bool reload)
        {
            // Ignored while the ad is not ready.
            if (!IsReady) return;

            base.Show(reload);

            Logger.Debug("about to load interstitial from DFP");

            _interstitial.Show();
        }

        protected override void Load()
        {
            AdBaseProxy.RunOnUiThread(() =>
            {
                try
                {
                    if (AdBaseProxy.TopActivity == null)
                    {
                        return;
                    }

                    base.Load();

                    _interstitial = DfpAdWrapper.ConstructFullPageAd(AdBaseProxy.TopActivity, AdRequest.Demand.Tag);
                    _interstitial.AdListener = new GooglePlayAdListener(this);
                    _interstitial.CustomBuild(targets);
                }
                catch (System.Exception e)
                {
                    Console.WriteLine(e);
                }
            });
        }
    }
}
