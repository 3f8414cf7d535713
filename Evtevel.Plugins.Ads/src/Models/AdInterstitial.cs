using Evtevel.Plugin.Logger;
using System;

namespace Evtevel.Plugins.Ads.Models
{
    /// <summary>
    /// Full-screen ad that can show once per load, and optionally reloads after closing.
    /// </summary>
    public class AdInterstitial : AdObject, IAdInterstitial
    {
        private static readonly ILog Logger = LogManager.GetLogger("interstitial");

        private readonly bool _showOnLoad;
        private bool _reload;
        /// <summary>
        /// Set by Show; IsReady stays false until Load clears it again.
        /// </summary>
        private bool _shown;

        public AdInterstitial(AdRequest adRequest, bool showOnLoad, IAdListener adListener)
            : base(adRequest, adListener)
        {
            Logger.Info("Creating Interstitial, showOnLoad : " + showOnLoad);
            _showOnLoad = showOnLoad;
        }

        public override bool IsReady
        {
            // Readiness only tracks whether this load was already shown, not whether an ad was
            // received.
            get { return !_shown; }
        }

        /// <summary>
        /// Show the Interstitial, will be called by the API client
        /// </summary>
        /// <param name="reload"></param>
        public virtual void Show(bool reload)
        {
            // Stored even when already shown, so a later Close still honours the latest reload
            // choice.
            _reload = reload;
            if (IsReady)
            {
                _shown = true;
            }
        }

        /// <summary>
        /// Close the Interstitial and then request new Ad
        /// </summary>
        public virtual void Close()
        {
            // Without reload, a closed interstitial stays not ready for good.
            if (_reload)
            {
                Load();
            }
        }

        /// <summary>
        /// When received Ad, show immediatly if ShowOnLoad is true
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void HandleDidReceiveAd(object sender, EventArgs e)
        {
            base.HandleDidReceiveAd(sender, e);

            if (_showOnLoad)
            {
                Logger.Debug("about to load interstitial");
                // Reuses the last reload flag; before any Show call it is false, so a show-on-load
                // ad will not reload unless Show set it.
                Show(_reload);
            }
        }

        /// <summary>
        /// This is internal method will be called before load second time, only when _reload is true
        /// </summary>
        protected virtual void Load()
        {
            // Resetting first makes the ad ready again before the new request is raised.
            _shown = false;
            if (_reload)
            {
                // Raises the requested event with the same request, so targeting parameters carry
                // over.
                HandleDidRequestedAd(this, new AdsEventArgs(AdRequest));
            }
        }

        protected bool Reload
        {
            get { return _reload; }
        }

        protected bool ShowOnLoad
        {
            get { return _showOnLoad; }
        }

        public override string ToString()
        {
            return string.Format("IsReady={0}, {1}", IsReady, base.ToString());
        }
    }
}
