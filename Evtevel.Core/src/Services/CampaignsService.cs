/*
 * Keeps an in-memory list of targeted campaigns and answers which running channel campaign, if
 * any, applies to a given channel. Init runs once and is gated by connectivity, and it leaves the
 * list non-null so later lookups can iterate it. Lookups read each campaign's JSON Attributes, and
 * the filtering helpers decide eligibility by status, end date, an ADID segment match and a random
 * coverage draw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Evtevel.Plugin;
using Evtevel.Plugin.Logger;
using Evtevel.Utils.RestClient;
using Evtevel.Core.Services;
using Synolor.Core.Helpers;
using Newtonsoft.Json;
using Evtevel.Plugin.Device;
using ConfigurationModels;

namespace Evtevel.Core.Services
{
    public class CampaignsService : ICampaignService
    {
        private static readonly string ClassTagName = typeof (CampaignsService).Name;
        private static readonly ILog Logger = LogManager.GetLogger(ClassTagName);

        private readonly IRestService _restService;
        private readonly IServerService _serverService;
        private readonly IDataService _dataService;
        private readonly IProfiler _profiler;
        private readonly IConnectivityService _connectivity;
        private readonly IDataPointsService _dataPointsService;
        private readonly IDeviceInfo _deviceInfo;

        /// <summary>
        /// The public setter can replace this list with null, which is why Init and the lookup both
        /// check for null.
        /// </summary>
        private List<TargetCampaign> _campaigns = new List<TargetCampaign>();
        public List<TargetCampaign> Campaigns
        {
            get { return _campaigns; }
            set { _campaigns = value; }
        }

        public bool IsInit { get; private set; }

        public CampaignsService(IRestService restService, IServerService serverService, IDataService dataService, IProfiler profiler,
            IConnectivityService connectivity, IDataPointsService dataPointsService, IDeviceInfo deviceInfo)
        {
            _restService = restService;
            _serverService = serverService;
            _dataService = dataService;
            _profiler = profiler;
            _connectivity = connectivity;
            _dataPointsService = dataPointsService;
            _deviceInfo = deviceInfo;
        }

        /// <summary>
        /// Later calls return true at once. Offline start still marks the service initialised, with
        /// whatever list is already held.
        /// </summary>
        public async Task<bool> Init()
        {
            if (IsInit)
                return true;

            if (_connectivity.IsConnected)
                await InitRemoteCampaigns().ConfigureAwait(false);

            if (_campaigns == null)
                _campaigns = new List<TargetCampaign>();

            IsInit = true;

            return IsInit;
        }

        public void PostInit()
        {

        }

        /// <summary>
        /// Returns the Id of the first matching campaign as a string, or null when there is none. A
        /// campaign with empty or unparseable attributes is skipped. So is one whose attributes are
        /// the JSON literal null, since reading ChannelId then throws inside the try.
        /// </summary>
        public string CheckChannelCampaignExists(int channelId)
        {
            if (_campaigns == null)
                return null;

            foreach (var campaign in _campaigns.Where(c => c.Type == "ChannelOptimize"))
            {
                if (String.IsNullOrEmpty(campaign.Attributes))
                    continue;

                // Both bounds are inclusive: a campaign is live when Start <= now <= End, in UTC.
                if (campaign.Start > DateTime.UtcNow || campaign.End < DateTime.UtcNow)
                    continue;

                try
                {
                    var attributes = JsonConvert.DeserializeObject<CampaignChannelAttributes>(campaign.Attributes);
                    if (attributes.ChannelId == channelId)
                        return campaign.Id.ToString();
                }
                catch (Exception)
                {
                    // Continue
                }
            }
            return null;
        }

        /// <summary>
        /// Returns false only when the list is null, otherwise true. Init ignores the result.
        /// </summary>
        private async Task<bool> InitRemoteCampaigns()
        {
            try
            {
                if (_campaigns == null)
                    return false;
            }
            catch (Exception)
            {
                Logger.Info("User is offline, no campaigns available");
                return false;
            }
            return true;
        }

        /// <summary>
        /// A campaign is kept only if it has not ended, its status is exactly "Active", its segment
        /// matches this device, and it wins the coverage draw.
        /// </summary>
        private List<TargetCampaign> FilterCampaigns(List<TargetCampaign> campaigns)
        {
            var filteredCampaigns = campaigns.Where(c => c.End >= DateTime.UtcNow && 
                c.Status == "Active" && 
                CheckSegment(c.Segment) && 
                CheckPopulation((double)c.CoverageRatio)).ToList();
            return filteredCampaigns;
        }

        /// <summary>
        /// NextDouble is in [0,1), so a ratio of 0 never passes and 1 always does. With 0.25,
        /// roughly one call in four passes. Out-of-range ratios always fail.
        /// </summary>
        private bool CheckPopulation(double coverageRatio)
        {
            if (coverageRatio < 0 || coverageRatio > 1)
            {
                return false;
            }
            
            Random rnd = new Random();
            
            return rnd.NextDouble() < coverageRatio; 
        }

        /// <summary>
        /// An empty segment matches every device. A segment that is null, has no keys, or lacks an
        /// "ADID" key hides the campaign, and so does any parse error, which is logged.
        /// </summary>
        private bool CheckSegment(string segment)
        {
            if (String.IsNullOrEmpty(segment))
            {
                // no segment - select all
                return true;
            }

            try
            {
                var attributes = JsonConvert.DeserializeObject<SegmentAttributes>(segment);
                if (attributes == null || attributes.Count == 0)
                    return false; // wrong segment. hide it

                if (attributes.ContainsKey("ADID"))
                {
                    // The "ADID" value is itself a JSON array string, for example ["a","b"]. It
                    // matches when it contains this device's ADID exactly.
                    var adids = JsonConvert.DeserializeObject<List<string>>(attributes["ADID"]);
                    return adids.Contains(_deviceInfo.ADID);
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "CheckSegment");
            }
            
            return false;
        }
    }
}
