using System;
using System.Runtime.Serialization;

namespace Evtevel.Plugins.Ads.Models
{
    /// <summary>
    /// Ad object.
    /// </summary>
    [DataContract]
    public abstract class AdObject : IAdObject, IDisposable
    {
        readonly AdRequest _adRequest;
        readonly IAdListener _adListener;
        bool _disposed;
        bool _isReady;
        bool _isFailed;

        #region Constructor and destructor

        protected AdObject(AdRequest adRequest, IAdListener adListener)
        {
            _adRequest = adRequest;

            _adListener = adListener;
            // Runs before any derived constructor body, so overrides see derived fields unset, and
            // no AdRequested handler can be attached yet; only the listener, assigned just above,
            // hears this first request.
            HandleDidRequestedAd(this, new AdsEventArgs(adRequest));
        }

        /// <summary>
        /// The finalizer passes false, which leaves _disposed unchanged.
        /// </summary>
        ~AdObject()
        {
            Dispose(false);
        }

        #endregion

        #region Events

        public event EventHandler<AdsEventArgs> AdRequested;
        public event EventHandler<AdsEventArgs> AdReceived;
        public event EventHandler<AdFailedEventArgs> AdFailed;
        public event EventHandler<AdsEventArgs> AdClicked;
        public event EventHandler<AdsEventArgs> AdClosed;

        #endregion

        #region Public methods

        /// <summary>
        /// Releases all resource used by the <see cref="AdObject"/> object.
        /// </summary>
        /// <remarks>
        /// Call <see cref="Dispose"/> when you are finished using the <see cref="AdObject"/>. The
        /// <see cref="Dispose"/> method leaves the <see cref="AdObject"/> in an unusable state. After calling
        /// <see cref="Dispose"/>, you must release all references to the <see cref="AdObject"/> so the garbage
        /// collector can reclaim the memory that the <see cref="AdObject"/> was occupying.</remarks>
        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            // A second explicit Dispose returns here, so derived overrides should release their
            // resources only once.
            if (_disposed)
            {
                return;
            }

            if (disposing)
            {
                _disposed = true;
            }
        }

        #endregion

        #region Private and Protected fields and methods

        //-----------------------
        // Fields
        //-----------------------

        /// <summary>
        /// Gets the ad request.
        /// </summary>
        /// <value>The ad request.</value>
        public AdRequest AdRequest
        {
            get { return _adRequest; }
        }

        protected IAdListener AdListener
        {
            get { return _adListener; }
        }

        //-----------------------
        // Events
        //-----------------------

        /// <summary>
        /// Handles loading ad fails event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        public virtual void HandleDidFailToReceiveAd(object sender, AdFailedEventArgs e)
        {
            // Set before notifying, so handlers and the listener already read IsFailed as true.
            // Neither flag is ever reset, so IsReady and IsFailed can both be true.
            _isFailed = true;
            if (AdFailed != null)
            {
                // Handlers get this object as sender and the caller's arguments unchanged; the
                // listener below gets the caller's sender instead.
                AdFailed(this, e);
            }

            if (AdListener != null)
            {
                AdListener.HandleAdFailed(sender, e);
            }
        }

        /// <summary>
        /// Handles loading ad succeeds event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        public virtual void HandleDidReceiveAd(object sender, EventArgs e)
        {
            // Set before notifying, so handlers see IsReady as true. The incoming arguments are
            // dropped, and each receiver gets fresh arguments built from AdRequest.
            _isReady = true;
            if (AdReceived != null)
            {
                AdReceived(this, new AdsEventArgs(AdRequest));
            }

            if (AdListener != null)
            {
                AdListener.HandleAdReceived(sender, new AdsEventArgs(AdRequest));
            }
        }

        /// <summary>
        /// Handles requested ad event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        public virtual void HandleDidRequestedAd(object sender, EventArgs e)
        {
            // Each handler below raises its event first, then the listener, which is optional and
            // may be null.
            if (AdRequested != null)
            {
                AdRequested(this, new AdsEventArgs(AdRequest));
            }

            if (AdListener != null)
            {
                AdListener.HandleAdRequested(sender, new AdsEventArgs(AdRequest));
            }
        }

        /// <summary>
        /// Handles clicked ad event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        public virtual void HandleDidClickedAd(object sender, EventArgs e)
        {
            if (AdClicked != null)
            {
                AdClicked(this, new AdsEventArgs(AdRequest));
            }

            if (AdListener != null)
            {
                AdListener.HandleAdClicked(sender, new AdsEventArgs(AdRequest));
            }
        }

        /// <summary>
        /// Handles Ad Closed event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        public virtual void HandleAdClosed(object sender, EventArgs e)
        {
            // Only the listener is notified here.
            if (AdListener != null)
            {
                _adListener.HandleAdClosed(sender, new AdsEventArgs(AdRequest));
            }
        }

        public override string ToString()
        {
            // Shows only the request, so two ads for the same request print alike.
            return string.Format("{0}", AdRequest);
        }

        //-----------------------
        // Properties
        //-----------------------

        /// <summary>
        /// Is Ready
        /// </summary>
        /// <value>
        /// A <see cref="System.Boolean"/>
        /// </value>
        public virtual bool IsReady
        {
            get { return _isReady; }
        }

        /// <summary>
        /// Is Failed
        /// </summary>
        /// <value>
        /// A <see cref="System.Boolean"/>
        /// </value>
        public virtual bool IsFailed
        {
            get { return _isFailed; }
        }

        #endregion
    }
}
