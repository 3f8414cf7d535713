/*
 * Wraps a ViewTreeObserver so .NET handlers can attach to its global-layout callback, with
 * Java.Interop.EventHelper sharing one Java listener object among all of them. Instances are made
 * only through From and hold the observer plus a weak reference to the listener implementor.
 * Adding the first handler creates and registers the listener, and removing the last one
 * unregisters it using the API that matches the SDK level.
 */
using System;
using Android.OS;
using Android.Views;

namespace LorleTo.Controls
{
    sealed class ViewTreeObserverCompat
    {
        private readonly ViewTreeObserver _observer;

        /// <summary>
        /// Filled by EventHelper with the shared listener implementor; null until the first handler
        /// is added.
        /// </summary>
        private WeakReference _implementor;

        private ViewTreeObserverCompat(ViewTreeObserver observer)
        {
            _observer = observer;
        }

        public event EventHandler GlobalLayoutCompat
        {
            add
            {
                // EventHelper creates the listener on the first add and registers it with the
                // observer once; later adds just chain onto its Handler event.
                Java.Interop.EventHelper.AddEventHandler<ViewTreeObserver.IOnGlobalLayoutListener, OnGlobalLayoutListenerImpl>(ref _implementor,
                    () => new OnGlobalLayoutListenerImpl(_observer),
                    listener => { _observer.AddOnGlobalLayoutListener(listener); },
                    implementor => { implementor.Handler += value; });
            }

            remove
            {
                // The listener is unregistered only once removing a handler leaves the
                // implementor's Handler empty.
                Java.Interop.EventHelper.RemoveEventHandler<ViewTreeObserver.IOnGlobalLayoutListener, OnGlobalLayoutListenerImpl>(ref _implementor,
                    implementor => implementor.Handler == null,
                    listener =>
                    {
                        // RemoveOnGlobalLayoutListener exists from API 16; older versions offer
                        // only RemoveGlobalOnLayoutListener.
                        if ((int)global::Android.OS.Build.VERSION.SdkInt < 16)
                        {
                            _observer.RemoveGlobalOnLayoutListener(listener);
                        }
                        else
                        {
                            _observer.RemoveOnGlobalLayoutListener(listener);
                        }
                    },
                    implementor => implementor.Handler -= value);
            }
        }

        /// <summary>
        /// Each call makes a new wrapper with its own listener slot.
        /// </summary>
        public static ViewTreeObserverCompat From(ViewTreeObserver observer)
        {
            return new ViewTreeObserverCompat(observer);
        }
    }
}
