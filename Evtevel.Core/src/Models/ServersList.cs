using System.Collections.Generic;
using System.Linq;

namespace Evtevel.Core.Models
{
    public class ServersList : Dictionary<string,ServiceAddrInfo>
    {
        private const string httpPrefix = @"http://";
        private const string httpsPrefix = @"https://";
        private const string itemIdReplaceMask = "[%IID%]";
        private const string AppIdReplaceMask = "[%APPID%]";

        private string GetPrefix(bool useHttps = false)
        {
            return useHttps ? httpsPrefix : httpPrefix;
        }


        #region Properties

        /// <summary>
        /// Each property uses the dictionary indexer. A missing key throws KeyNotFoundException
        /// when the matching getter runs, and a null entry throws NullReferenceException when its
        /// addr is read.
        /// </summary>
        private ServiceAddrInfo OService
        {
            get { return this["OService"]; }
        }

        private ServiceAddrInfo SService
        {
            get { return this["SService"]; }
        }

        private ServiceAddrInfo ReportService
        {
            get { return this["ReportService"]; }
        }

        private ServiceAddrInfo CDN_BASE
        {
            get { return this["CDN_BASE"]; }
        }

        private ServiceAddrInfo EVTEVEL_DESIGNER_WEB_IP
        {
            get { return this["EVTEVEL_DESIGNER_WEB_IP"];}
        }

        private ServiceAddrInfo ADS_SOURCE_URL
        {
            get { return this["ADS_SOURCE_URL"]; }
        }

        private ServiceAddrInfo OLD_CDN_BASE_URL
        {
            get { return this["OLD_CDN_BASE_URL"]; }
        }
        private ServiceAddrInfo PUSH_URL
        {
            get { return this["PUSH_URL"]; }
        }

        private ServiceAddrInfo PUSH_FRONT_URL
        {
            get { return this["PUSH_FRONT_URL"]; }
        }
        private ServiceAddrInfo DATAPOINTS_FRONT_URL
        {
            get { return this["DATAPOINTS_FRONT_URL"]; }
        }
        private ServiceAddrInfo EVTEVEL_CORE_URL
        {
            get { return this["EVTEVEL_CORE_URL"]; }
        }
        private ServiceAddrInfo CONTENT3_BASE_URL
        {
            get { return this["CONTENT3_BASE_URL"]; }
        }
        private ServiceAddrInfo ITEMS3_BASE_URL
        {
            get { return this["ITEMS3_BASE_URL"]; }
        }
        private ServiceAddrInfo CONTENTENGINE_API
        {
            get { return this["CONTENTENGINE_API"]; }
        }
        #endregion

        public override bool Equals(object obj)
        {
            var model = obj as ServersList;
            if (model == null)
            {
                return false;
            }

            // SequenceEqual compares key/value pairs position by position, with values compared
            // through ServiceAddrInfo.Equals. Lists holding the same entries in a different
            // enumeration order therefore compare unequal.
            return this.SequenceEqual(model);
        }

        #region public methods
        public string GetSService()
        {
            return GetPrefix() + SService.addr + ":8000";
        }

        public string GetOService()
        {
            return GetPrefix() + OService.addr + ":8001";
        }


        public string GetReportService()
        {
            return GetPrefix() + ReportService.addr + ":8001";
        }
        public string GetCDN_BASE()
        {
            return GetPrefix() + CDN_BASE.addr;
        }

        public string GetEVTEVEL_DESIGNER_WEB_IP()
        {
            return GetPrefix() + EVTEVEL_DESIGNER_WEB_IP.addr;
        }

        /// <summary>
        /// Reads the EVTEVEL_CORE_URL entry.
        /// </summary>
        public string GetRUMBLECORE_URL()
        {
            return GetPrefix() + EVTEVEL_CORE_URL.addr;
        }

        public string GetADS_SOURCE_URL()
        {
            return GetPrefix() + ADS_SOURCE_URL.addr;
        }
        public string GetOldCDNBaseUrl()
        {
            return GetPrefix() + OLD_CDN_BASE_URL.addr;
        }

        public string GetPushUrl()
        {
            return GetPrefix() + PUSH_URL.addr;
        }

        public string GetPushFrontUrl()
        {
            return GetPrefix() + PUSH_FRONT_URL.addr;
        }

        public string GetContentBaseUrl()
        {
            return GetPrefix() + CONTENT3_BASE_URL.addr;
        }

        public string GetERSS3(string appId, string itemId)
        {
            return GetPrefix() + ITEMS3_BASE_URL.addr.Replace(AppIdReplaceMask, appId).Replace(itemIdReplaceMask, itemId);
        }

        public string GetDataPointsFrontUrl()
        {
            return GetPrefix() + DATAPOINTS_FRONT_URL.addr;
        }

        public string GetContentEngineApi()
        {
            return GetPrefix() + CONTENTENGINE_API.addr;
        }
        #endregion
    }
}
