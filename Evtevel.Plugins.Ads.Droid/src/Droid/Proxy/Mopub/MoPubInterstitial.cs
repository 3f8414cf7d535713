/*
 * Full-screen MoPub ad that starts loading as soon as it is constructed. It creates the native
 * interstitial on the UI thread with the top activity and the demand tag, and routes the native
 * callbacks back to itself through MoPubInterstitialListener.
 */
using System;
using Android.Content;
using Com.Mopub.Mobileads;
using Evtevel.Plugins.Ads.Models;
using Evtevel.Plugins.Ads.Proxy;
using Evtevel.Plugin.Logger;

namespace Evtevel.Plugins.Ads.Droid.Proxy.Mopub
{
    public sealed class MoPubInterstitial : AdInterstitial
    {
        private Com.Mopub.Mobileads.MoPubInterstitial _interstitial;

        public MoPubInterstitial(AdRequest adRequest, bool showOnLoad, IAdListener adListener)
            : base(adRequest, showOnLoad, adListener)
        {
            Load();
        }

        /// <summary>
        /// Ready only when the base state allows it, the native object exists and the native ad
        /// reports ready.
        /// </summary>
        public override bool IsReady
        {
            get
            {
                return base.IsReady && _interstitial != null && _interstitial.IsReady;
            }
        }

        public override void Show(bool reload)
        {
            if (!IsReady)
            {
                return;
            }
            base.Show(reload);
            _interstitial.Show();
        }

        protected sealed override void Load()
        {
            AdBaseProxy.RunOnUiThread(() => 
            {
                try
                {
                    // Without a top activity nothing is created, so _interstitial stays null and
                    // IsReady stays false. Exceptions from the steps below are only printed to the
                    // console.
                    if (AdBaseProxy.TopActivity == null) return;

                    base.Load();
                    _interstitial = new Com.Mopub.Mobileads.MoPubInterstitial(AdBaseProxy.TopActivity, AdRequest.Demand.Tag);
                    _interstitial.InterstitialAdListener = new MoPubInterstitialListener(this);
                    _interstitial.Load();

                }
                catch (Exception e)
                {
                    System.Console.WriteLine(e);
                }
            });
        }
    }
}
