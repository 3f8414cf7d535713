/*
 * Singleton IShakeListener that ShakeListener uses as its default receiver. SendLog captures a
 * screenshot, saves it and emails the saved file path. It stops quietly when either step yields
 * nothing and logs any exception with its stack trace.
 */
using System;
using Android.OS;
using Android.Webkit;
using LorleTo.Utilities;
using Evtevel.Plugin.Device;
using Cirrious.CrossCore;
using Android.App;
using Android.Util;
using Evtevel.Plugin.Logger;

namespace LorleTo
{
    public class ShakeRage : IShakeListener
    {
        public static ShakeRage Instance = new ShakeRage();

        public ShakeRage()
            :base()
        {
        }

        public void OnShake()
        {
        }

        /// <summary>
        /// Calls to SendLog are compiled only when the QA_REPORT symbol is defined.
        /// </summary>
        [System.Diagnostics.ConditionalAttribute("QA_REPORT")]
        private void SendLog() {
            try {
                var bitmap = DroidViewUtilities.GetScreenshot();
                if (bitmap == null) {
                    return;
                }
                var path = DroidViewUtilities.SaveBitmap(bitmap);
                if (string.IsNullOrEmpty(path)) {
                    return;
                }
                DroidViewUtilities.SendEmail(path);
            } catch (Exception ex) {
                Log.Error("ShakeRage", "Failed sending shake log" + ex.StackTrace);
            }
        }
    }
}
