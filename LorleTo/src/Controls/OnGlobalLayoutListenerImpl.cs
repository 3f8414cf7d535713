using System;
using Android.Views;

namespace LorleTo.Controls
{
    /// <summary>
    /// The Java listener behind ViewTreeObserverCompat.GlobalLayoutCompat: every global layout of
    /// the observed tree is passed on to Handler, with the observer as sender.
    /// </summary>
    sealed class OnGlobalLayoutListenerImpl : Java.Lang.Object, ViewTreeObserver.IOnGlobalLayoutListener
    {
        private readonly ViewTreeObserver _observer;

        /// <summary>
        /// All .NET handlers attached through the compat event; null once the last is removed.
        /// </summary>
        public EventHandler Handler;

        public OnGlobalLayoutListenerImpl(ViewTreeObserver observer)
        {
            _observer = observer;
        }

        public void OnGlobalLayout()
        {
            var handler = Handler;
            if (handler != null)
            {
                handler(_observer, EventArgs.Empty);
            }
        }
    }
}
