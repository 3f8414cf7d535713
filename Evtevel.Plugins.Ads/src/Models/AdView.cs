/*
 * Wraps a native ad view object as an ad object and disposes the wrapped view along with itself
 * when that view is disposable.
 */
using System;

namespace Evtevel.Plugins.Ads.Models
{
    public class AdView : AdObject, IAdView
    {
        protected object _adView;
        private bool _isDisposed;

        public AdView(object adView, AdRequest adRequest, IAdListener adListener)
            : base(adRequest, adListener)
        {
            _adView = adView;
        }

        public virtual object View
        {
            get { return _adView; }
        }


        protected override void Dispose(bool disposing)
        {

            // After a disposing call has finished, later calls return here without reaching the
            // base again.
            if (_isDisposed)
            {
                return;
            }

            if (disposing)
            {
                // A view that is not IDisposable stays in the field; only a disposable one is
                // released and cleared.
                if (_adView is IDisposable)
                {
                    (_adView as IDisposable).Dispose();
                    _adView = null;
                }

                _isDisposed = true;
            }
            base.Dispose(disposing);
        }
    }
}
