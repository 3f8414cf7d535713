/*
 * Supplies a fixed list of test device identifiers, which DfpAdWrapper.AddTestDevices reads.
 */
using System.Collections.Generic;

namespace Evtevel.Plugins.Ads.Droid.Proxy.GooglePlay
{
    public class GooglePlayHelper
    {
        public GooglePlayHelper()
        {

        }

        /// <summary>
        /// A new list is built on every call, so a caller may change it without affecting later
        /// calls.
        /// </summary>
        public static List<string> GetTestDevicesUuid()
        {
            var devicesList = new List<string>();
            devicesList.Add("EB01CD411B94012B7162C767CF032175");
            devicesList.Add("1DD499023F246FC2BA2725481C557384");
            devicesList.Add("E6EE51167F2FE4B99092B791B10D3A80");
            devicesList.Add("2E77543A7B0BA29E2D1D749ACC7A98DA");
            return devicesList;
        }
    }
}
