/*
 * Turns Google Play ad callbacks into calls on one AdObject: a load, a failure, a close and
 * leaving the app each reach the matching handler on that object. Error codes are first mapped to
 * the plugin's RecieveAdFailedCode with a readable reason. Each override runs the plugin handler
 * before the base AdListener method.
 */
using Android.Gms.Ads;
using Evtevel.Plugins.Ads.Models;

namespace Evtevel.Plugins.Ads.Droid.Proxy.GooglePlay
{
	class GooglePlayAdListener : AdListener, IAdListener
	{
		readonly AdObject _adObject;
		public GooglePlayAdListener(AdObject adObject)
		{
			_adObject = adObject;
		}

		public override void OnAdLoaded()
		{
			HandleAdReceived(_adObject, null);
			base.OnAdLoaded();
		}

		/// <summary>
		/// Leaving the application is reported to the AdObject as a click.
		/// </summary>
		public override void OnAdLeftApplication()
		{
			_adObject.HandleDidClickedAd(_adObject, null);
			base.OnAdLeftApplication();
		}

		public override void OnAdFailedToLoad(int errorCode)
		{
			RecieveAdFailedCode recieveAdFailedCode;
			string errorReason;

			GetAdFailedErrorCode(errorCode, out recieveAdFailedCode, out errorReason);

			// The event args carry the object's AdRequest, so handlers can tell which request
			// failed.
			HandleAdFailed(_adObject, new AdFailedEventArgs(_adObject.AdRequest, recieveAdFailedCode, errorReason));

			base.OnAdFailedToLoad(errorCode);
		}

		public override void OnAdClosed()
		{
			_adObject.HandleAdClosed(_adObject, null);
			base.OnAdClosed();
		}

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
		/// Left empty, so requests are not reported from this listener, and clicks reach the
		/// AdObject only through OnAdLeftApplication.
		/// </summary>
		public void HandleAdRequested(object sender, AdsEventArgs e)
		{
		}

		public void HandleAdClicked(object sender, AdsEventArgs e)
		{
		}

		/// <summary>
		/// Maps the four request error codes one to one. Any other value, for example 7, becomes
		/// InternalError with the reason "Unknown error", so both out values are always set.
		/// </summary>
		static void GetAdFailedErrorCode(int errorCode, out RecieveAdFailedCode recieveAdFailedCode, out string errorReason)
		{

            switch (errorCode)
            {
                case Android.Gms.Ads.AdRequest.ErrorCodeInternalError://0
                    recieveAdFailedCode = RecieveAdFailedCode.InternalError;
                    errorReason = "Internal error";
                    break;
                case Android.Gms.Ads.AdRequest.ErrorCodeInvalidRequest://1
                    recieveAdFailedCode = RecieveAdFailedCode.InvalidRequest;
                    errorReason = "Invalid request";
                    break;
                case Android.Gms.Ads.AdRequest.ErrorCodeNetworkError://2
                    recieveAdFailedCode = RecieveAdFailedCode.NetworkError;
                    errorReason = "Network Error";
                    break;
                case Android.Gms.Ads.AdRequest.ErrorCodeNoFill://3
                    recieveAdFailedCode = RecieveAdFailedCode.NoFill;
                    errorReason = "No fill";
                    break;
                default:
                    recieveAdFailedCode = RecieveAdFailedCode.InternalError;
                    errorReason = "Unknown error";
                    break;
            }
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
