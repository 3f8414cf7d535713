/*
 * Provider proxy for MoPub ads: it reports both banners and interstitials as supported and builds
 * each native ad with the top activity, using the request's demand tag as the ad unit. It wires
 * listeners that feed results back to the plugin's ad objects. Interstitials load themselves in
 * their constructor, while banners are loaded here after their listener is attached.
 * GetAdFailedErrorCode is shared with both MoPub listeners, so all MoPub failures fall into the
 * same categories.
 */
using System;
using Evtevel.Plugins.Ads.Models;
using Android.Content;
using Com.Mopub.Mobileads;
using Evtevel.Plugins.Ads.Proxy;
using Evtevel.Plugin.Logger;
using Java.Lang;


namespace Evtevel.Plugins.Ads.Droid.Proxy.Mopub
{
    internal class MoPubProxy : AdBaseProxy
    {
        public MoPubProxy(string name) : base(name) { }
        
        #region implemented abstract members of AdBaseProxy
        /// <summary>
        /// Gets a value indicating whether this instance has banner.
        /// </summary>
        /// <value><c>true</c> if this instance has banner; otherwise, <c>false</c>.</value>
        public override bool HasBanner
        {
            // Always true, so a banner can be requested from this proxy without a capability check
            // failing.
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has intestitial.
        /// </summary>
        /// <value><c>true</c> if this instance has intestitial; otherwise, <c>false</c>.</value>
        public override bool HasInterstitial
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Loads the interstitial.
        /// </summary>
        /// <returns>The interstitial.</returns>
        /// <param name="adRequest">Ad request.</param>
        /// <param name="showOnLoad">If set to <c>true</c> show on load.</param>
        /// <param name="adListener">Ad listener.</param>
        public override IAdInterstitial LoadInterstitial(AdRequest adRequest, bool showOnLoad, IAdListener adListener)
        {
            // The base call runs first, then a MoPubInterstitial is created, which posts its own
            // load. The returned object may not be ready yet, so callers check IsReady or wait for
            // the listener.
            base.LoadInterstitial(adRequest, showOnLoad, adListener);
            var moPubInterstitial = Load(adRequest, showOnLoad, adListener);
            return moPubInterstitial;
        }

        /// <summary>
        /// Loads the banner.
        /// </summary>
        /// <returns>The banner.</returns>
        /// <param name="adRequest">Ad request.</param>
        /// <param name="adListener">Ad listener.</param>
        public override IAdView LoadBanner(AdRequest adRequest, IAdListener adListener)
        {
            var nativeAdView = new MoPubView(AdBaseProxy.TopActivity);
            var mopubBanner = new MoPubBanner(AdBaseProxy.TopActivity, nativeAdView, adRequest, adListener);

            nativeAdView.SetAdUnitId(adRequest.Demand.Tag);
            // The listener is bound to the MoPubBanner wrapper, not to the caller's adListener, so
            // load results reach that wrapper. It is set before LoadAd so it is in place when the
            // load reports back.
            nativeAdView.BannerAdListener = new MoPubBannerListener(mopubBanner);

            nativeAdView.LoadAd();
            return mopubBanner;
        }
        #endregion

        /// <summary>
        /// Constructing the wrapper is enough to start the request, since its constructor calls
        /// Load.
        /// </summary>
        private static IAdInterstitial Load(AdRequest adRequest, bool showOnLoad, IAdListener adListener)
        {
            var interstital = new MoPubInterstitial(adRequest, showOnLoad, adListener);
            return interstital;
        }

        /// <summary>
        /// Compares the code with Equals against each known MoPub error in turn and takes the first
        /// match. Failures from MoPub's own server or state map to NoFill, NetworkError or
        /// InternalError, while every third-party network failure counts as NetworkError. For
        /// example, NetworkNoFill yields NetworkError, not NoFill. Anything unlisted becomes
        /// InternalError with "Unknown error", so both out values are always assigned.
        /// </summary>
        public static void GetAdFailedErrorCode(MoPubErrorCode errorCode, out
         RecieveAdFailedCode recieveAdFailedCode, out string errorReason)
        {
            if (errorCode.Equals(MoPubErrorCode.NoFill))
            {
                recieveAdFailedCode = RecieveAdFailedCode.NoFill;
                errorReason = "No fill";
            }
            else if (errorCode.Equals(MoPubErrorCode.ServerError))
            {
                recieveAdFailedCode = RecieveAdFailedCode.NetworkError;
                errorReason = "Unable to connect to MoPub adserver";
            }
            else if (errorCode.Equals(MoPubErrorCode.InternalError))
            {
                recieveAdFailedCode = RecieveAdFailedCode.InternalError;
                errorReason = "Unable to serve ad due to invalid internal state";
            }
            else if (errorCode.Equals(MoPubErrorCode.Cancelled))
            {
                recieveAdFailedCode = RecieveAdFailedCode.InternalError;
                errorReason = "Ad request was cancelled";
            }
            else if (errorCode.Equals(MoPubErrorCode.AdapterNotFound))
            {
                recieveAdFailedCode = RecieveAdFailedCode.InternalError;
                errorReason = "Unable to find Native Network or Custom Event adapter";
            }
            else if (errorCode.Equals(MoPubErrorCode.AdapterConfigurationError))
            {
                recieveAdFailedCode = RecieveAdFailedCode.InternalError;
                errorReason = "Native Network or Custom Event adapter was configured incorrectly";
            }
            else if (errorCode.Equals(MoPubErrorCode.NetworkTimeout))
            {
                recieveAdFailedCode = RecieveAdFailedCode.NetworkError;
                errorReason = "Third-party network failed to respond in a timely manner";
            }
            else if (errorCode.Equals(MoPubErrorCode.NetworkNoFill))
            {
                recieveAdFailedCode = RecieveAdFailedCode.NetworkError;
                errorReason = "Third-party network failed to provide inventory";
            }
            else if (errorCode.Equals(MoPubErrorCode.NetworkInvalidState))
            {
                recieveAdFailedCode = RecieveAdFailedCode.NetworkError;
                errorReason = "Third-party network failed due to invalid internal state";
            }
            else if (errorCode.Equals(MoPubErrorCode.MraidLoadError))
            {
                recieveAdFailedCode = RecieveAdFailedCode.InternalError;
                errorReason = "Error loading MRAID ad";
            }
            else
            {
                recieveAdFailedCode = RecieveAdFailedCode.InternalError;
                errorReason = "Unknown error";
            }
        }
    }
}
