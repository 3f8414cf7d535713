/*
 * Base activity for MvvmCross screens that reports lifecycle and touch activity to services
 * resolved from the Mvx container. OnResume and OnPause bracket the visible period with the
 * analytics service's OnStart and OnStop. Each touch gesture is logged as an OnScreen event before
 * the touch is dispatched normally.
 */
using System;

using Android.App;
using Android.Content;
using Android.Hardware;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.ViewModels;
using Java.Lang;

using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Messenger;
using Evtevel.Core.Services;
using Evtevel.Plugins.Analytics;
using Evtevel.Core.Messages;
using Evtevel.Plugin.Logger;
using Evtevel.Core;
using Evtevel.Core.Helpers;
using Evtevel.Core.Events;
using LorleTo.Adapters;

namespace LorleTo
{
    public class BaseActionBarActivity : MvxActivity
    {
        IAnalyticsTrackingService _analyticsService;

        protected BaseActionBarActivity(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public BaseActionBarActivity()
        {
        }

        protected override void OnResume()
        {
            base.OnResume();
            // The service is resolved again on every resume and pause rather than once, so the
            // field only holds the latest instance.
            _analyticsService = Mvx.Resolve<IAnalyticsTrackingService>();
            _analyticsService.OnStart();
        }

        protected override void OnPause()
        {
            base.OnPause();

            _analyticsService = Mvx.Resolve<IAnalyticsTrackingService>();
            _analyticsService.OnStop();    
        }

        public override bool DispatchTouchEvent(MotionEvent ev)
        {
            // Only the Down action is logged, so a gesture produces one event rather than one per
            // move sample.
            if (ev.Action == MotionEventActions.Down) {
                LogScreenEvent();
            }
            var result = base.DispatchTouchEvent(ev);
            return result;
        }

        private void LogScreenEvent() {
            try {
                IEventCollectionService eventCollectoinService = null;
                // Logging is skipped when the service isn't registered or isn't initialized yet,
                // and any exception is swallowed, so touch dispatch goes on regardless.
                if (!Mvx.TryResolve(out eventCollectoinService) || !eventCollectoinService.IsInit) {
                    return;
                }
                eventCollectoinService.LogEvent(EventNames.OnScreen, null);
            } catch (System.Exception) {
            }
        }
    }
}
