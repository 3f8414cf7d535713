using System;
using System.Collections.Generic;
using Mindscape.Raygun4Net;
using Evtevel.Plugin.CrashReports.RayGun;

namespace Evtevel.Plugin.Droid.CrashReports.RayGun
{
    public class RayGunServiceDroid : ICrashReportService
    {
        /// <summary>
        /// Reflects only the Attach and Detach calls made on this instance.
        /// </summary>
        public bool IsAttached { get; private set; }

        public void Attach(string apiKey)
        {
            RaygunClient.Attach(apiKey);
            IsAttached = true;
        }

        public void Detach()
        {
            RaygunClient.Detach();
            IsAttached = false;
        }

        /// <summary>
        /// Sends report to raygun as a handled exception
        /// </summary>
        /// <param name="e">Exception</param>
        public void Send(Exception e)
        {
            // With no current client the exception is dropped, not queued.
            if (RaygunClient.Current == null)
            {
                return;
            }
            // Wrapping marks the report as handled. The original exception stays as the inner
            // exception and supplies the message.
            var tempEX = new HandledException(e.Message, e);
            RaygunClient.Current.SendInBackground(tempEX);
        }

        /// <summary>
        /// Sends report to raygun as a handled exception with the given tags
        /// </summary>
        /// <param name="e">Exception</param>
        /// <param name="tags">Tags for exception</param>
        public void Send(Exception e, IList<string> tags)
        {
            if (RaygunClient.Current == null)
            {
                return;
            }
            var tempEX = new HandledException(e.Message, e);
            RaygunClient.Current.SendInBackground(tempEX, tags);
        }
    }
}
