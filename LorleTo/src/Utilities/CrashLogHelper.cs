/*
 * Builds a plain-text report. It starts with an app line when app settings resolve, then a device
 * line from the device plugin or, failing that, from Android's Build values. The local time and a
 * blank line follow, and then the tail of the log. Each service is optional, so the body is still
 * built when the container lacks one.
 */
using System;
using System.Text;
using Android.OS;
using Cirrious.CrossCore;
using Evtevel.Plugin.Device;
using Evtevel.Plugin.Logger;

namespace Evtevel.Core.Helpers
{
    /// <summary>
    /// Builds the body of the "send log" mail: the app and device the log comes from, then the
    /// most recent lines of the in-memory log, oldest first.
    /// </summary>
    public static class CrashLogHelper
    {
        /// <summary>
        /// Caps how many of the newest log lines are copied; older lines are left out.
        /// </summary>
        private const int NumberOfLogLines = 100;

        public static string BuildCrashLogBodyText()
        {
            var body = new StringBuilder();

            IAppSettings appSettings;
            // TryResolve returns false instead of throwing when nothing is registered; the null
            // check also covers a registered null.
            if (Mvx.TryResolve(out appSettings) && appSettings != null)
            {
                body.AppendFormat("App: {0} ({1}) version {2}", appSettings.TitleName, appSettings.AppId, appSettings.AppVersion).AppendLine();
            }

            IDeviceInfo deviceInfo;
            if (Mvx.TryResolve(out deviceInfo) && deviceInfo != null)
            {
                body.AppendFormat("Device: {0} ({1}), OS {2} {3}, {4}x{5}, id {6}",
                    deviceInfo.DeviceModel, deviceInfo.DeviceType, deviceInfo.DeviceOs, deviceInfo.DeviceOsVer,
                    deviceInfo.DeviceWidth, deviceInfo.DeviceHeight, deviceInfo.DeviceId).AppendLine();
            }
            else
            {
                body.AppendFormat("Device: {0} {1}, Android {2}", Build.Manufacturer, Build.Model, Build.VERSION.Release).AppendLine();
            }

            // Local device time in the current culture's format. The second AppendLine leaves a
            // blank line before the log.
            body.AppendFormat("Time: {0}", DateTime.Now).AppendLine().AppendLine();

            var log = LogManager.GetLogger("Send Log").Log;
            if (log == null || log.Count == 0)
            {
                // An absent or empty log still gives the header lines plus this note.
                body.AppendLine("No log lines recorded.");
                return body.ToString();
            }

            // Example: with 250 lines, first is 150, so entries 150 to 249 are written. With 40
            // lines, first is 0 and all 40 are written.
            var first = Math.Max(0, log.Count - NumberOfLogLines);
            for (var i = first; i < log.Count; i++)
            {
                var line = log[i];
                // One tab-separated line per entry: level, time, then the entry's own text.
                body.AppendFormat("{0}\t{1}\t{2}", line.Level, line.Time, line).AppendLine();
            }

            return body.ToString();
        }
    }
}
