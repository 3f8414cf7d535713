/*
 * Plays an Ooyala video full screen, using the "url" intent extra. OnCreate resolves
 * IAccountInfoService and lets OoyalaEmbedFinder derive a pcode and an embed code. It then builds
 * the player through OoyalaPlayerLayoutController, registers the activity as the player's observer
 * and starts playback. Player notifications arrive in Update and map to video events logged
 * through IFactoryService. The playhead is saved in OnSaveInstanceState and restored with Seek in
 * OnResume. Setup failures are only logged, which leaves the activity open with no player.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Util;
using Cirrious.CrossCore;
using Java.Util;
using Evtevel.Core.Events;
using Evtevel.Core.Services;
using Evtevel.Core.Utils;
using IObserver = Java.Util.IObserver;

// ooyala
namespace LorleTo.Activities
{
    using Com.Ooyala.Android;
    using Com.Ooyala.Android.UI;
    
    /// <summary>
    /// Orientation and screen-size changes do not recreate the activity; OnConfigurationChanged
    /// runs instead, so the player and its state survive rotation.
    /// </summary>
    [Activity(Label = "", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, Theme = "@android:style/Theme.NoTitleBar", LaunchMode = LaunchMode.Standard, HardwareAccelerated = true)]
    public class OoyalaFullScreenActivity : Android.App.Activity, IObserver
    {
        private Dictionary<string, string> eventParams = new Dictionary<string, string>
        {
            { "VideoPlayer", "ooyala"}
        };

        const string TAG = "OoyalaFullScreenActivity.";

        OoyalaPlayer player;
        private OoyalaPlayerLayout playerLayout;
        string url;
        IAccountInfoService accountInfoService;
        /// <summary>
        /// The most recently saved or restored state. OnResume reads it to seek.
        /// </summary>
        private Bundle bundle;

        // Video View
        protected override void OnCreate (Bundle bundle)
        {
            base.OnCreate (bundle);
            Log.Info (TAG, "Start...");
            try
            {
                var ob = this.Intent;
                url = ob.GetStringExtra("url");

                Mvx.TryResolve(out accountInfoService);

                // Returning early leaves player null. OnPause, OnSaveInstanceState and OnResume
                // all check for that.
                if (string.IsNullOrEmpty(url) || accountInfoService == null)
                {
                    Log.Error (TAG, "Could not play ooyala, check url or accountinfo for null");
                    return;
                }

                OoyalaEmbedFinder finder = new OoyalaEmbedFinder(accountInfoService, url);

                SetContentView(Resource.Layout.Ooyala_full_screen_player);

                playerLayout = FindViewById<OoyalaPlayerLayout>(Resource.Id.ooyalaPlayer);
                PlayerDomain domain = new PlayerDomain("http://www.ooyala.com");
                OoyalaPlayerLayoutController oopController = new OoyalaPlayerLayoutController (playerLayout, finder.Pcode, domain);

                player = oopController.Player;
                // Registering as observer routes the player's notifications into Update.
                player.AddObserver(this);

                // Playback starts only if SetEmbedCode returns true; otherwise the embed code and
                // pcode are logged.
                if (player.SetEmbedCode(finder.Embed))
                {
                    player.Play ();
                }
                else
                {
                    Log.Error(TAG, "Could not play ooyala, check:[" + finder.Embed + "][" + finder.Pcode + "]");
                }
            }
            catch (System.Exception e)
            {
                Log.Error (TAG, e.ToString ());

            }
        }
        public override void OnConfigurationChanged (Configuration newConfig) {
            base.OnConfigurationChanged (newConfig);
        }

        /// <summary>
        /// Resolves the factory service on every call. Nothing is logged when it is absent, and any
        /// exception is caught and logged.
        /// </summary>
        void InvokeEvent(EventNames eventType)
        {
            try
            {
                IFactoryService factoryService;

                Mvx.TryResolve(out factoryService);
                if (factoryService != null)
                {
                    factoryService.EventsService.LogVideosEvent(eventType, null, url);
                }
            }
            catch (Exception)
            {

                Log.Error(TAG, "could not be create event, EventNames: {0}, {1}", eventType, url);

            }


        }

        public void Update(Observable observable, Java.Lang.Object data)
        {
            string notification = (string)data;
            if (notification != null)
            {

                Log.Debug(TAG, "ooyala notification:" + notification + ", " + player.GetState());
                // Notifications not listed here are only written to the debug log.
                switch (notification)
                {

                    case "playStarted":

                        InvokeEvent(EventNames.VIDEO_START);
                        break;
                    case "adStarted":
                        InvokeEvent(EventNames.VOD_AD_START);
                        break;
                    case "adCompleted":
                        InvokeEvent(EventNames.VOD_AD_COMPLETE);
                        break;
                    case "adError":
                        InvokeEvent(EventNames.VOD_AD_ERROR);
                        break;
                    case "playCompleted":
                        InvokeEvent(EventNames.VIDEO_FINISH);
                        break;
                    case "error":
                        InvokeEvent(EventNames.VIDEO_ERROR);
                        break;
                }

            }
        }

        protected override void OnPause ()
        {
            base.OnPause ();
            // Pausing on OnPause stops playback whenever the activity leaves the foreground.
            if (player != null)
                player.Pause ();
        }

        protected override void OnSaveInstanceState(Android.OS.Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            if (player != null)
                outState.PutInt("seekOffset", player.PlayheadTime);
            bundle = outState;
        }

        protected override void OnRestoreInstanceState(Android.OS.Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);
            bundle = savedInstanceState;
        }

        protected override void OnResume()
        {
            base.OnResume();

            // For example, a saved seekOffset of 42000 is passed unchanged to Seek(42000). Nothing
            // happens without a player or without the key.
            if (player != null && bundle != null && bundle.ContainsKey("seekOffset"))
            {
                int seekOffset = bundle.GetInt("seekOffset");
                player.Seek(seekOffset);
            }
        }
    }
}
