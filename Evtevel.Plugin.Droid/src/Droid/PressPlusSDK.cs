using Com.Ixdevia.Android;
using Android.Content;
using Android.Graphics;
using Evtevel.Plugin.Logger;
using Evtevel.Plugin.Paywall;
using Android.App;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Droid.Platform;
using System;
using Android.OS;

namespace Evtevel.Plugin.Droid
{
	/// <summary>
	/// Plugin that will serve as a bridge to PressPlus SDK, to track paywall limitation for contents.
	/// </summary>
	public class PressPlusSDK :
        Java.Lang.Object,
        Evtevel.Plugin.Paywall.IPressPlusSDK,
        Com.Ixdevia.Android.IIxdeViaDelegate
	{
		/// <summary>
		/// Contains the Id of the paywall to track.
		/// </summary>
		string _zoneId;

		/// <summary>
		/// The PressPlusSDK logger.
		/// </summary>
		private static readonly ILog Logger = LogManager.GetLogger ("PressPlusSDK");
		/// <summary>
		/// I am not even sure it is needed by PressPlus SDK :|
		/// </summary>
		public string Api_Key="Not need more";

		/// <summary>
		/// Initializes a new instance of the <see cref="Evtevel.Plugin.Droid.PressPlusSDK"/> class.
		/// </summary>
		/// <see href="http://developer.android.com/training/basics/activity-lifecycle/index.html"/>
		public PressPlusSDK()
		{
		}

		#region IPressPlusSDK implementation

		/// <summary>
		/// Is the zone configured
		/// </summary>
		public bool IsInit{
			get {
				// Init is the only place that sets the zone, so Init must succeed before any tick
				// or meter check works.
				return !String.IsNullOrEmpty (_zoneId);
			}
		}

		/// <summary>
		/// Setup the zone to track content with.
		/// </summary>
		/// <returns><c>true</c>, if init was successed, <c>false</c> otherwise.</returns>
		/// <param name="zoneId">Zone identifier.</param>
		public bool Init(string zoneId)
		{
			// A null or empty zone is rejected and the previous zone, if any, is kept.
			if (string.IsNullOrEmpty (zoneId)) {
				return false;
			}

			_zoneId = zoneId;

			var pp = PressPlus.Instance;

			// Registers this object as the SDK delegate, so the callbacks below start receiving
			// events only after Init.
			pp.SetDelegate (this);


			return true;
		}

		/// <summary>
		/// Track the content.
		/// </summary>
		/// <param name="cId">C identifier.</param>
		public void TickContent(string cId)
		{
			// Before Init, ticks are dropped silently.
			if (!IsInit) {
				return;
			}

			var pp = PressPlus.Instance;
			var topActivity = TopActivity;

			// The SDK needs a live activity to tick; with no top activity or no content id the
			// tick is skipped, not queued.
			if (topActivity == null || string.IsNullOrEmpty (cId)) {
				return;
			}

			pp.Tick (topActivity, cId, _zoneId);
			// The tick runs before authentication, so the content is counted before it is checked.
			pp.Authenticate (cId, _zoneId);
		}



		/// <summary>
		/// Gets a value indicating whether this instance is authorized.
		/// </summary>
		/// <value><c>true</c> if this instance is authorized; otherwise, <c>false</c>.</value>
		public bool IsAuthorized{
			get {
				if (!IsInit) {
					// With no zone configured the paywall is off, so all content counts as
					// authorized.
					return true;
				}


				var pp = PressPlus.Instance;
				var tickCount = 0;

			    try {
			        // The tick count is only queried off the main thread. On the UI thread
			        // tickCount stays 0, so the result is false there.
			        if (!Looper.MainLooper.Equals (Looper.MyLooper ())) {
			            tickCount = pp.GetTickCountFor (_zoneId);
			        }
			    } catch (Exception ex) {
			        Logger.Error ("with zoneID: " + _zoneId + "there is exception: " + ex,"IsAuthorized");
			    }
				// Authorized only when at least one tick is left: a count of 3 gives true, 0 gives
				// false; an exception also gives false.
				var result = tickCount > 0;
				return result;
			}
		}

		/// <summary>
		/// Early implementation of TopActivity paywall needs.
		/// </summary>
		/// <value>The top activity.</value>
		protected Android.App.Activity TopActivity {
			get { 
				// The top activity comes from the container; it is null when no activity is in the
				// foreground.
				var act = Mvx.Resolve<IMvxAndroidCurrentTopActivity> ();
				if (act != null) {
					return act.Activity;
				}
				return null;
			}
		}
		#endregion	

		#region PressPlus required logic

		/// <summary>
		/// I am not even sure it is needed by PressPlus SDK :|
		/// </summary>
		/// <value>The API key.</value>
		public string APIKey {
			get {
				return Api_Key;
			}
		}

		/// <summary>
		/// Gets the API URL.
		/// </summary>
		/// <value>The API URL.</value>
		public string APIURL {
			get {
				return null;
			}
		}

		/// <summary>
		/// Invoked when Paywall is presented
		/// </summary>
		/// <see cref="IPressPlusDelegate" />
		public void DidPresentLightbox(){
		}

		/// <summary>
		/// Gets the meter URL.
		/// </summary>
		/// <value>The meter URL.</value>
		public string MeterURL {
			get {
				return null;
			}
		}

		/// <summary>
		/// pp_ActivityPackageName this is the package name where the LightBox activity is included
		/// </summary>
		public string PpActivityPackageName(){
			// The SDK uses this package name to find the lightbox activity, so it must match where
			// that activity is declared.
			return "LorleTo.PressPlusActivityes";
		}

		/// <summary>
		/// Must return true
		/// </summary>
		public bool ShouldPresentLightbox(){
			// Always true, so the SDK is always allowed to show its lightbox.
			return true;
		}

		/// <summary>
		/// Ticks the error.
		/// </summary>
		/// <param name="contentID">Content I.</param>
		/// <param name="zoneID">Zone I.</param>
		/// <param name="e">PressPlus Exception.</param>
		public void TickError (string contentID, string zoneID, IxdeViaException e)
		{
            Logger.Error ("with content id: " + contentID + " and zone id: " + zoneID + "there is exception: " + e,"TickError");
		}

		/// <summary>
		/// Ticks the failed.
		/// </summary>
		/// <param name="contentID">Content I.</param>
		/// <param name="zoneID">Zone I.</param>
		public void TickFailed (string contentID, string zoneID)
		{
		}

		/// <summary>
		/// Ticks the pre check.
		/// </summary>
		/// <returns><c>true</c>, if pre check was ticked, <c>false</c> otherwise.</returns>
		/// <param name="contentID">Content I.</param>
		public bool TickPreCheck (string contentID)
		{
			// Always true, so every tick goes ahead without a local pre-check.
			return true;
		}

		/// <summary>
		/// Ticks the succeeded.
		/// </summary>
		/// <param name="contentID">Content I.</param>
		/// <param name="zoneID">Zone I.</param>
		public void TickSucceeded (string contentID, string zoneID)
		{
		}

		/// <summary>
		/// Invoked when paywall will be displayed
		/// </summary>
		/// <see cref="IPressPlusDelegate" />
		public void WillPresentLightbox(){
		}

		/// <summary>
		/// Gets the zone I.
		/// </summary>
		/// <value>The zone I.</value>
		public string ZoneID {
			get {
				return _zoneId;
			}
		}
		#endregion
	    public bool IsThereTicksLeft() {
	        return true;
	    }
	} 

}
