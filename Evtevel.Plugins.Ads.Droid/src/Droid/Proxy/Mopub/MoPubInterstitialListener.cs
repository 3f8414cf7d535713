using Com.Mopub.Mobileads;
using Evtevel.Plugins.Ads.Models;
using System;
namespace Evtevel.Plugins.Ads.Droid.Proxy.Mopub
{
    /// <summary>
    /// Forwards MoPub interstitial callbacks to the AdObject, also through its own IAdListener
    /// methods.
    /// </summary>
    internal class MoPubInterstitialListener : Java.Lang.Object, Com.Mopub.Mobileads.MoPubInterstitial.IInterstitialAdListener, IAdListener
    {
        readonly AdObject _adObject;
        public MoPubInterstitialListener(AdObject adObject)
        {
            _adObject = adObject;
        }
        #region Implementation of IInterstitialAdListener
        /// <summary>
        /// Called when an interstitial has been clicked.
        /// </summary>
        /// <param name="ad">The <c>Interstitial</c> that was clicked.</param>
        public void OnInterstitialClicked(Com.Mopub.Mobileads.MoPubInterstitial ad)
        {
            // Clicks are reported here, unlike the banner listener, which ignores them.
            HandleAdClicked(ad,null);
        }

        /// <summary>
        /// Called when an interstitial has been dismissed.
        /// </summary>
        /// <param name="ad">The <c>Interstitial</c> that was dismissed.</param>
        public void OnInterstitialDismissed(Com.Mopub.Mobileads.MoPubInterstitial ad)
        {
            HandleAdClosed(ad, null);
        }

        /// <summary>
        /// Called when an interstitial failed to load an ad.
        /// <seealso href="https://github.com/mopub/mopub-android-sdk/wiki/Handling-Errors">Handling Errors wiki page</seealso>
        /// </summary>
        /// <param name="ad">The <c>Interstitial</c> that failed to load an ad.</param>
        /// <param name="errorCode">
        /// The reason for the error. See <c>MoPubErrorCode{LogLevel}</c> for patentional error codes, or check
        ///     the "Handling Errors" wiki page.
        /// </param>
        public void OnInterstitialFailed(Com.Mopub.Mobileads.MoPubInterstitial ad, MoPubErrorCode errorCode)
        {
            RecieveAdFailedCode recieveAdFailedCode;
            string errorReason;

            MoPubProxy.GetAdFailedErrorCode(errorCode, out recieveAdFailedCode, out errorReason);

            // Failure passes the ad object as sender, while load, click and dismiss pass the
            // native interstitial.
            HandleAdFailed(_adObject, new AdFailedEventArgs(_adObject.AdRequest, recieveAdFailedCode,
                                                            errorReason));
        }

        /// <summary>
        /// Called when an interstitial has successfully loaded.
        /// </summary>
        /// <param name="ad">The <c>Interstitial</c> that loaded an ad.</param>
        public void OnInterstitialLoaded(Com.Mopub.Mobileads.MoPubInterstitial ad)
        {
            HandleAdReceived(ad, null);
        }

        /// <summary>
        /// Called right before an interstitial is displayed, and after any creative may have been preloaded.
        /// </summary>
        /// <param name="p0"></param>
        public void OnInterstitialShown(Com.Mopub.Mobileads.MoPubInterstitial p0)
        {
        }
        #endregion

        #region Implementation of IAdListener

        public void HandleAdFailed(object sender, AdFailedEventArgs e)
        {
            _adObject.HandleDidFailToReceiveAd(sender, e);
        }

        public void HandleAdReceived(object sender, AdsEventArgs e)
        {
            _adObject.HandleDidReceiveAd(sender, e);
        }

        /// <summary>
        /// Requests are never reported; MoPub gives no callback for them here.
        /// </summary>
        public void HandleAdRequested(object sender, AdsEventArgs e)
        {
        }

        public void HandleAdClicked(object sender, AdsEventArgs e)
        {
            _adObject.HandleDidClickedAd(sender, e);
        }

        #endregion

        #region Implementation of IAdListener

        public void HandleAdClosed(object sender, AdsEventArgs e)
        {
            _adObject.HandleAdClosed(sender, e);
        }

        #endregion
    }
}
