/*
 * Loads an ads configuration and uses it to choose, request and place ads for the current device.
 * Init assigns an empty default, then a stored copy, then the server's copy. Each assignment goes
 * through the AdsConfiguration setter, which marks the service initialized, may preload cold-start
 * interstitials and publishes an AdsManagementMessage. PostInit starts a repeating CheckAds task
 * that reloads the configuration when the server reports a change. App events raise per-event
 * counters in _adsTrackings, and those counters with each unit's Frequency decide when
 * interstitials are preloaded and shown. Banners fall back from higher to lower demand priority,
 * and SDK listener callbacks log monetization events and move failed interstitials to their next
 * demand.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.Platform;
using Cirrious.MvvmCross.Plugins.Messenger;

using Evtevel.Ads.Core;
using Evtevel.Ads.Core.Entities;
using Evtevel.Ads.Core.Objects;
using Evtevel.Ads.Core.WebProtocol;

using Evtevel.Core.Events;
using Evtevel.Core.Messages;
using Evtevel.Core.Models;
using Evtevel.Core.Utils;

using Evtevel.Plugin;
using Evtevel.Plugin.Device;
using Evtevel.Plugin.Logger;

using Evtevel.Plugins.Ads.Attributes;
using Evtevel.Plugins.Ads.Models;
using Evtevel.Plugins.Ads.Proxy;

using Evtevel.Utils.RestClient;

using Synolor.Core.SynolorItems;
using Synolor.Core.Templates;

namespace Evtevel.Core.Services
{
	/// <summary>
	/// Handle ads presentation & events
	/// </summary>
	public class AdsService : IAdsService, IAdListener, IService
	{
		private const int INTERSTITIAL_REQUEST_BUFFER = 2;
		/// <summary>
		/// Compared with _backgroundTimer.ElapsedMilliseconds, so the app must stay closed at least
		/// 60 seconds for a reopen to count as a soft open.
		/// </summary>
		private const int MINIMUM_BG_WAIT_TIME = 60000;

		// Injected
		private readonly IAdsSdkProxy _adsSdkProxy;
		private readonly IDeviceInfo _deviceInfo;
		private readonly IMvxMessenger _messenger;
		private readonly IServerService _serverService;
		private readonly IRestService _restService;
		private readonly IAppSettings _appSettings;
		private readonly IProfiler _profiler;
		private readonly ILocationService _locationService;
		private readonly IEventCollectionService _eventCollectorService;
		private readonly IConnectivityService _connectivity;
		private readonly IDataService _dataService;
		private readonly IMvxJsonConverter _jsonConverter;
		private readonly IDataPointsService _dataPointsService;

		private AdsConfigurationObject _adsConfiguration;
		/// <summary>
		/// Holds one entry per AdsEvent value, filled in the constructor. Its counters drive
		/// ReadyToShow, ReadyToLoadNextInterstitial and first-engagement checks.
		/// </summary>
		private readonly Dictionary<AdsEvent, AdsTracking> _adsTrackings;
		/// <summary>
		/// Inventories treated as interstitial slots. HandleOpenAppCold preloads units that match
		/// them, and LoadNextInterstitialDemand only falls back for units in this list.
		/// </summary>
		private readonly List<AdsInventory> _interstitalInventories = new List<AdsInventory>(){ AdsInventory.HomeInitScreenInterstitial, AdsInventory.SoftAppInterstitial, AdsInventory.OpenSectionInterstital, AdsInventory.Open10SectionInterstitial, AdsInventory.Open5SectionInterstitial, AdsInventory.FlipArticleInterstital };
		/// <summary>
		/// Loaded interstitials kept for reuse. ShowInterstitial picks a ready one by demand, and
		/// failure handling removes and disposes entries for a failed demand.
		/// </summary>
		private readonly List<IAdInterstitial> _interstitials;
		/// <summary>
		/// Turned on only by StartCountEngagements and never reset here. While false, navigation
		/// events do not raise the UserEngagement counter.
		/// </summary>
		private bool isReadyToCountEngagments = false;

		private RepeatedBackgroundTask _adsManagementTask;
		/// <summary>
		/// Started on AppClosed and cleared after a soft open fires, so only the gap since the
		/// latest close is measured.
		/// </summary>
		private IStopWatcher _backgroundTimer;
		/// <summary>
		/// Set through UpdateTargetingParams. It supplies URL targeting and is attached to every
		/// monetization event logged by the listener callbacks.
		/// </summary>
		public Article CurrentArticle;
		private List<AdUnitDto> _adUnitsDtos;
		private List<DataPointDto> _dataPointsDtos;

		/// <summary>
		/// Static, so it is one value shared by every event type and every instance. It holds the
		/// counter of whichever event last showed an interstitial, and ReadyToShow compares against
		/// it.
		/// </summary>
		private static int CounterAtLastInterstitial = 0;
		private static readonly string ClassTagName = typeof(AdsService).Name;
		private static readonly ILog Logger = LogManager.GetLogger(ClassTagName);



		public AdsService(
				IAdsSdkProxy adsSdkProxy,
				IDeviceInfo deviceInfo,
				IRestService restService,
				IServerService serverService,
				IMvxMessenger messenger,
				IAppSettings appSettings,
				IProfiler profiler,
				IEventCollectionService eventCollectorService,
				IConnectivityService connectivity,
				IDataService dataService,
				IMvxJsonConverter jsonConverter,
				ILocationService locationService,
				IDataPointsService datapointService)
		{
			_adsSdkProxy = adsSdkProxy;
			_deviceInfo = deviceInfo;
			_messenger = messenger;
			_serverService = serverService;
			_restService = restService;
			_appSettings = appSettings;
			_profiler = profiler;
			_eventCollectorService = eventCollectorService;
			_connectivity = connectivity;
			_dataService = dataService;
			_jsonConverter = jsonConverter;

			_locationService = locationService;
			_dataPointsService = datapointService;
			_adsTrackings = new Dictionary<AdsEvent, AdsTracking>();
			// Seeding every enum value means AdsTrackings[e] and _adsTrackings[adsEvent] lookups
			// elsewhere never hit a missing key.
			foreach (AdsEvent adsEvent in Enum.GetValues(typeof(AdsEvent)).Cast<AdsEvent>())
			{
				AdsTrackings.Add(adsEvent, new AdsTracking());
			}

			_interstitials = new List<IAdInterstitial>();
		}


		/// <summary>
		/// Starts empty, so PushTargetingParams leaves out the channel until UpdateTargetingParams
		/// supplies a non-empty name.
		/// </summary>
		private string _currentChannelName = string.Empty;
		public async Task<bool> Init()
		{
			// HandleOpenAppCold runs on each assignment until the configuration holds ad units,
			// so it requests with the stored or remote units, not only the empty default.
			AdsConfiguration = LoadDefaultAdsConfigurations();

			// A stored configuration replaces the default only when it exists and its JSON parses.
			// Otherwise the empty default stays in place.
			AdsConfiguration = LoadLocalAdsConfigurations() ?? AdsConfiguration;

			// Only the remote fetch is timed. The analytics label says Remote or Local depending
			// on whether the server returned a configuration.
			var stopWatcher = _profiler.StartWatcher();
			var remote = await LoadRemoteAdsConfigurations().ConfigureAwait(false);

			stopWatcher.Stop();

			if (remote != null)
			{
				AdsConfiguration = remote;
				_adsSdkProxy.SendAnalyticsEvent("LoadTimeAds", "Remote", (long)stopWatcher.ElapsedMilliseconds);
			}
			else
			{
				_adsSdkProxy.SendAnalyticsEvent("LoadTimeAds", "Local", (long)stopWatcher.ElapsedMilliseconds);
			}

			// Counting starts only if IsConsumerReady is already true. Otherwise a later
			// StartCountEngagements call is needed.
			StartCountEngagements();

			// Returns true whether or not the remote load succeeded.
			return true;
		}

		public void PostInit()
		{
			if (_adsManagementTask == null)
			{
				// The null check keeps repeated PostInit calls from starting a second CheckAds
				// task; later calls only republish the message.
				_adsManagementTask = new RepeatedBackgroundTask(CheckAds, 5000, _serverService.AdsManagmentFrequency);
			}

			_messenger.Publish(new AdsManagementMessage(this));
		}

		#region Helper Functions
		/// <summary>
		/// Counts units that have at least one demand whose Source is not "HouseAds". For example,
		/// three units where one has only HouseAds demands gives 2. CheckAds uses this count when
		/// the server reports zero units.
		/// </summary>
		private int AdUnitsCount
		{
			get
			{ 
				return _adsConfiguration.AdUnitObjects.Count(a => a.Demands.Any(d => d.Source != "HouseAds"));
			}
		}
		#endregion

		private Dictionary<AdsEvent, AdsTracking> AdsTrackings
		{
			get
			{
				return _adsTrackings;
			}
		}

		/// <summary>
		/// Every assignment, including the empty default from Init, sets IsInit. Calls gated on
		/// IsInit therefore work before any stored or remote configuration arrives.
		/// </summary>
		public AdsConfigurationObject AdsConfiguration
		{
			get
			{
				return _adsConfiguration;
			}
			private set
			{
				//Set loading to false in case the configuration is taken from a local DB.
				// The empty default that Init sets first holds no units, so the cold open runs on
				// the first configuration that has some.
				if (_adsConfiguration == null || _adsConfiguration.AdUnitObjects.Count == 0)
				{
					// The field is assigned before HandleOpenAppCold because that method reads
					// _adsConfiguration.
					_adsConfiguration = value;
					HandleOpenAppCold();
				}
				else
				{
					_adsConfiguration = value;
				}

				IsInit = true;
				StartCountEngagements();

				// Republished on every assignment so subscribers see the new configuration.
				_messenger.Publish(new AdsManagementMessage(this));
			}
		}

		private IEnumerable<AdsInventory> InterstitalInventories
		{
			get
			{
				return _interstitalInventories;
			}
		}

		private IAdsSdkProxy AdsSdkProxy
		{
			get
			{
				return _adsSdkProxy;
			}
		}

		private IDeviceInfo DeviceInfo
		{
			get
			{
				return _deviceInfo;
			}
		}

		public bool IsInit { get; private set; }
		/// <summary>
		/// Set from outside. Setting it alone does not start engagement counting;
		/// StartCountEngagements or a later configuration assignment has to run afterwards.
		/// </summary>
		public bool IsConsumerReady { get; set; }

		public void HandleEvent(AdsEvent e, object param)
		{
			if (AdsSdkProxy == null || DeviceInfo == null || !IsInit)
			{
				return;
			}

			// The counter is raised before any handler runs, so the first occurrence of an event
			// reads Counter == 1 in ReadyToShow and ShowInterstitial.
			AdsTrackings[e].Counter++;

			if (e == AdsEvent.OpenAppSoft)
			{
				HandleOpenAppSoftEvent();
			}

			if (e == AdsEvent.OpenAppCold)
			{
				// Reruns the same preload that the configuration setter triggers on first load.
				HandleOpenAppCold();
			}

			if (isReadyToCountEngagments)
			{
				// These four navigation events each raise the UserEngagement counter, which drives
				// Open10SectionInterstitial. For example, with Frequency 10, ReadyToShow passes at
				// the 10th engagement because 10 % 10 == 0.
				if (e == AdsEvent.OpenItem || e == AdsEvent.SwipeMainCanvas || e == AdsEvent.SwipeHorizontalReadingPane || e == AdsEvent.SectionSelected)
				{
					AdsTrackings[AdsEvent.UserEngagement].Counter++;
					HandleUserEngagementEvent();
				}
			}

			// Runs for every event that passes the guard. Each navigation interstitial unit is
			// checked against the counter of this incoming event, not one tied to the unit.
			LoadNextInterstitialsIfNeeded(e);
		}

		/// <summary>
		/// Measures time in the background between AppClosed and AppOpen. A shorter absence leaves
		/// the watcher running, and the next AppClosed replaces it.
		/// </summary>
		public void HandleEvent(EventNames e, object param)
		{
			if (!IsInit)
			{
				return;
			}

			if (e == EventNames.AppClosed)
			{
				_backgroundTimer = _profiler.StartWatcher();
			}

			if (e == EventNames.AppOpen && _backgroundTimer != null && _backgroundTimer.ElapsedMilliseconds >= MINIMUM_BG_WAIT_TIME)
			{
				// Re-enters the AdsEvent overload, which counts the soft open and tries the
				// SoftAppInterstitial.
				HandleEvent(AdsEvent.OpenAppSoft, null);
				_backgroundTimer = null;
			}
		}

		#region Ads Requesting
		/// <summary>
		/// Returns the first enabled unit for this device and inventory without any frequency
		/// check, unlike the private overload that takes an AdsEvent. Returns null before init.
		/// </summary>
		public AdUnitObject GetAdUnit(AdsInventory adsInventory)
		{
			if (!IsInit)
			{
				return null;
			}

			var adUnitObject = _adsConfiguration.AdUnitObjects.Where(a => a.AdUnitAttributes.Enable && MatchDeviceWithCurrent(a.Device) && MatchInventory(a.Inventory, adsInventory));
			return adUnitObject.FirstOrDefault();
		}

		/// <summary>
		/// Top and bottom banners are always created; the rectangle banner is added only on
		/// tablets.
		/// </summary>
		public Dictionary<AdsInventory, Banner> GetMainCanvasBanners()
		{
			var dic = new Dictionary<AdsInventory, Banner>()
					{
						{ AdsInventory.MainCenterTopBanner, new Banner(this, AdsInventory.MainCenterTopBanner) },
						{ AdsInventory.MainCenterBottomBanner, new Banner(this, AdsInventory.MainCenterBottomBanner) }
					};
			if(_deviceInfo.IsTablet)
				dic.Add(AdsInventory.MainCenterRectangleBanner, new Banner(this, AdsInventory.MainCenterRectangleBanner));
			return dic;
		}


		public void UpdateTargetingParams(string channelName, Article article)
		{
			_currentChannelName = channelName;
			CurrentArticle = article;
		}

		/// <summary>
		/// ADID is always set. The channel is set only when non-empty, and the URL only when the
		/// current article has an ArticleUrl. Data points are added last.
		/// </summary>
		public void PushTargetingParams(AdRequest adRequest)
		{
			adRequest.TargetingParams[AttributeADS.ADID] = DeviceInfo.ADID;

			if (!string.IsNullOrEmpty(_currentChannelName))
			{
				adRequest.TargetingParams[AttributeADS.TARGETING_ACTIVE_CHANNEL] = _currentChannelName;
			}

			if (CurrentArticle != null && !string.IsNullOrEmpty(CurrentArticle.ArticleUrl))
			{
				adRequest.TargetingParams[AttributeADS.URL] = CurrentArticle.ArticleRealUrl;
			}

			// IsInternal is sent as targeting and also decides which data point list
			// PushDataPoints uses.
			adRequest.TargetingParams[AttributeADS.IS_INTERNAL] = adRequest.Demand.IsInternal;
			
			PushDataPoints(adRequest);
			
		}

		private void PushDataPoints(AdRequest adRequest)
		{
			// Internal demands get the full AttributeADS.DATAPOINT_TYPES list. Other demands get
			// the names configured for the unit's type and platform.
			IEnumerable<string> selectedDataPoints = adRequest.Demand.IsInternal ? AttributeADS.DATAPOINT_TYPES : SelectBannerDataPoints(adRequest.AdUnit);

			var currentDataPoints = _dataPointsService.GetDataPoints();
			
			foreach (var dataPoint in selectedDataPoints)
			{
				// Only gender, age and Location are acted on; any other name is ignored. Gender
				// and age are copied only when the data points service holds them.
				switch (dataPoint)
				{
					case "gender":
					case "age":
						if (currentDataPoints.ContainsKey(dataPoint))
						{
							adRequest.TargetingParams[dataPoint] = currentDataPoints[dataPoint];
						}
						break;

					case "Location":
						// Coordinates are sent only once the location service is initialized,
						// always with a radius of 100.0f.
						if (_locationService.IsInit)
						{
							adRequest.TargetingParams["Latitude"] = _locationService.Lat;
							adRequest.TargetingParams["Longitude"] = _locationService.Lng;
							adRequest.TargetingParams[AttributeADS.RAIDUS] = 100.0f;
						}
						break;
				}
			}
		}

		/// <summary>
		/// Select the configured Data Points for the ad unit's type on the current platform.
		/// </summary>
		/// <returns>A list containing the data point names.</returns>
		private List<string> SelectBannerDataPoints(AdUnitObject adUnit)
		{
			// Entries are matched by the ad type constant and by the platform string from
			// DeviceOs.ToString(). Unit types other than the three handled, or no held data
			// points, give an empty list.
			var dataPoints = new List<string>();

			if (_dataPointsDtos == null || _dataPointsDtos.Count == 0)
				return dataPoints;

			if (adUnit.AdUnitAttributes.Type == AdTypes.Banner)
			{
				dataPoints = _dataPointsDtos.Where(t =>
											t.AdType == AttributeADS.ADTYPE_BANNER
											&& t.Platform == _deviceInfo.DeviceOs.ToString())
											.Select(x => x.Type).ToList();
			}
			else if (adUnit.AdUnitAttributes.Type == AdTypes.Rectangular)
			{
				dataPoints = _dataPointsDtos.Where(t =>
											t.AdType == AttributeADS.ADTYPE_RECTANGULAR
											&& t.Platform == _deviceInfo.DeviceOs.ToString())
											.Select(x=>x.Type).ToList();
			}
			else if (adUnit.AdUnitAttributes.Type == AdTypes.Interstitial)
			{
				dataPoints = _dataPointsDtos.Where(t =>
											t.AdType == AttributeADS.ADTYPE_INTERSTITIAL
											&& t.Platform == _deviceInfo.DeviceOs.ToString())
											.Select(x=>x.Type).ToList();
			}

			return dataPoints;
		}

		[Conditional("QA_REPORT")]
		[Conditional("DEBUG")]
		private void LogTargetingParams(string key, string value)
		{
			Logger.DebugFormat("Setting  DataPoint [{0} : {1}]", key, value);
		}

		public IAdView CreateBannerView(AdsInventory inventoryId, AdUnitObject adUnit)
		{
			if (!IsInit)
			{
				return null;
			}

			AdsEvent adsEvent = AdsEvent.ShowMainCanvasAdsSection;

			// A unit passed by the caller skips the frequency check. Only a lookup made here
			// applies ReadyToShow for ShowMainCanvasAdsSection.
			adUnit = adUnit ?? GetAdUnit(inventoryId, adsEvent);

			if (adUnit == null)
			{
				return null;
			}

			var demand = ChooseDemand(adUnit);

			// The loop ends because the two-argument ChooseDemand only returns strictly lower
			// priorities. With priorities 3, 2, 2 and 1, it tries 3, then the first 2 in list
			// order, then 1; the second 2 is never tried.
			while (demand != null)
			{
				var adRequest = new AdRequest(adUnit, demand);

				PushTargetingParams(adRequest);
				var adView = AdsSdkProxy.LoadBanner(adRequest, this);

				if (adView != null)
				{
					var viewHolder = AdsSdkProxy.CreateAdViewHolder();
					viewHolder.SetAd(adView, demand.Timeout, demand.Refresh);
					// Holder events feed LoadNextBannerDemand. A failure continues below the
					// failed demand, while expiry restarts from the top priority.
					viewHolder.AdFailed += OnAdFailed;
					viewHolder.AdExpired += OnAdExpired;
					viewHolder.AdTimeout += HandleAdTimeout;

					return viewHolder;
				}

				demand = ChooseDemand(adUnit, demand);
			}

			return null;
		}

		/// <summary>
		/// Passing a null previous demand makes ChooseDemand start again from the highest priority.
		/// </summary>
		private void OnAdExpired(object sender, AdsEventArgs e)
		{
			LoadNextBannerDemand(sender as IAdViewHolder, e.AdRequest.AdUnit, null);
		}

		private void OnAdFailed(object sender, AdFailedEventArgs e)
		{
			Logger.WarnFormat("Ad Failed, reason - {0}, failed ad - {1}", e.ErrorReason, e.AdRequest.ToString());
			LoadNextBannerDemand(sender as IAdViewHolder, e.AdRequest.AdUnit, e.AdRequest.Demand);
		}

		/// <summary>
		/// Builds an empty div with id "AdUnit" plus the unit Id and splices it in at
		/// insertionPoint, before the matched tag text. Float is left if Position contains "Left",
		/// else right for "Right", else none. Tablets get margin 5, other devices fixed offsets.
		/// </summary>
		private string insertAdInsideHTML(AdUnitObject adUnit, string html, int insertionPoint)
		{
			bool shouldFloatLeft = adUnit.AdUnitAttributes.Position.Contains("Left");
			bool shouldFloatRight = adUnit.AdUnitAttributes.Position.Contains("Right");
			bool shouldBeCenter = adUnit.AdUnitAttributes.Position.Contains("Center");

			string floatValue = shouldFloatLeft ? "left" : shouldFloatRight ? "right" : "none";

			int width = adUnit.AdUnitAttributes.Width;
			int height = adUnit.AdUnitAttributes.Height;
			// For example, a device width of 375 and an ad width of 300 give (375 - 300) / 2 = 37
			// with integer division, used as the iOS left margin.
			int marginOfCenter = (_deviceInfo.DeviceWidth - width) / 2;
			string marginValue = _deviceInfo.IsTablet ? "5" : _deviceInfo.DeviceOs == DeviceOS.iOS  ? "0 0 0 " + (int)marginOfCenter : "0 0 0 -17";
			string adTag = String.Format(@"<div id=""{0}"" class=""AdRect"" style=""float:{1};margin:{4}px;width:{2}px;height:{3}px;""></div>", "AdUnit" + adUnit.AdUnitAttributes.Id, floatValue, width, height, marginValue);
			return html.Substring(0, insertionPoint) + adTag + html.Substring(insertionPoint, html.Length - insertionPoint);
		}

		/// <summary>
		/// Inserts at most one ad of each kind, in this order: top rectangle, bottom rectangle,
		/// then a middle ad. When a kind has several matching units, only the first is used.
		/// </summary>
		public string ApplyIntextAds(string html)
		{
			if (!IsInit)
			{
				return html;
			}
			if (string.IsNullOrWhiteSpace(html))
			{
				return html;
			}
			var m1Array = GetAdUnits(AdsInventory.RectArticle).ToList();
			var rectTop = GetAdUnits(AdsInventory.RectTopArticle).ToList();
			var rectBottom = GetAdUnits(AdsInventory.RectBottomArticle).ToList();

			if (!m1Array.Any() && !rectTop.Any() && !rectBottom.Any())
			{
				return html;
			}

			MatchCollection matches;

			if (rectTop.Any())
			{
				matches = Regex.Matches(html, "</p>");
				// This needs at least one closing paragraph tag. If the html has none, the unit
				// is not inserted.
				if (matches.Count > 0)
					html = insertAdInsideHTML(rectTop[0], html, matches[matches.Count - 1].Index);
			}

			if (rectBottom.Any())
			{
				// The div is placed at the index of the first "<body>" match, so it sits just
				// before that tag.
				matches = Regex.Matches(html, "<body>");
				html = insertAdInsideHTML(rectBottom[0], html, matches[0].Index);

			}

			// Closing tags are counted again because the earlier insertions shifted every index.
			matches = Regex.Matches(html, "</p>");

			const int LAYOUT_WIDTH_RATIO = 2;
			// A middle ad needs at least four closing paragraph tags; three or fewer return the
			// html as it is.
			if (matches.Count <= LAYOUT_WIDTH_RATIO + 1)
			{
				return html;

			}

			if (m1Array.Any())
			{
				// Walks backward from the middle closing tag and takes the first one at least 400
				// characters before the last tag. For example, with 9 matches it tries i = 4 down
				// to 1. Index 0 is never used.
				for (int i = matches.Count / 2; i > 0; i--)
				{
					var insertionPoint = matches[i].Index;

					// Make sure ads don't half-overlap with the M2
					if ((matches[matches.Count - 1].Index - insertionPoint) < 400)
						continue;

					string insertionString = html.Substring(insertionPoint, html.Length - insertionPoint);

					int blockquoteOffset = 0;
					// An unopened closing blockquote after the point means the point is inside a
					// quote, so the ad moves past that closing tag.
					if (insertionString.Contains("</blockquote>"))
					{
						if (!insertionString.Contains("<blockquote>") || insertionString.IndexOf("<blockquote>") > insertionString.IndexOf("</blockquote>"))
						{
							blockquoteOffset = insertionString.IndexOf("</blockquote>") + 13; // blockquote size = 13 characters;
						}
					}

					insertionPoint += blockquoteOffset;
					html = insertAdInsideHTML(m1Array[0], html, insertionPoint);
					break;
				}
			}
			return html;
		}

		/// <summary>
		/// Changes the list in place, one Banner per phone ListBanner unit. Top goes to 0, Bottom
		/// goes to the end, and otherwise ShowAt is parsed as an index; units with an unparsable
		/// ShowAt are skipped. Each insert shifts the positions of the units handled after it.
		/// </summary>
		public void ApplyItemsAds(List<ITemplateItem> itemsList)
		{
			if (itemsList == null || itemsList.Count == 0 || !IsInit)
			{
				return;
			}

			var adUnits = GetAdUnits(AdsInventory.ListBanner).ToList();
			if (!adUnits.Any())
			{
				return;
			}
			foreach (var adUnit in adUnits)
			{
				// ignore items ads for Tabelts 
				if (adUnit.Device.Type == "Tablet")
				{
					continue;
				}

				int position;

				string pos = adUnit.AdUnitAttributes.ShowAt;
				if (adUnit.AdUnitAttributes.Position != null && adUnit.AdUnitAttributes.Position.Contains("Top"))
				{
					position = 0;
				}
				else if (adUnit.AdUnitAttributes.Position != null && adUnit.AdUnitAttributes.Position.Contains("Bottom"))
				{
					position = itemsList.Count;
				}
				else if (!int.TryParse(pos, out position))
				{
					continue;
				}

				// Positions past the end are clamped to append. For example, 5 items and ShowAt
				// "8" give 5.
				position = Math.Min(position, itemsList.Count);

				// dont allow ads on top of each other
				if (position > 0 && itemsList[position - 1] is Banner)
				{
					continue;
				}

				itemsList.Insert(position, new Banner(this, adUnit, AdsInventory.ListBanner));
			}
		}

		/// <summary>
		/// For containers of 10 or more items, inserts one SynolorAds after the first paragraph or
		/// line-break text at or after the midpoint. For example, with 12 items the search starts
		/// at index 6. Nothing is inserted if no such item exists.
		/// </summary>
		public void ApplyContentAds(ISynolorItemContainer synolorItems)
		{
			if (!IsInit)
			{
				return;
			}

			int synolorItemsCount = synolorItems.Count;

			//temporary customer request: NO Ads if article paragraphs < 10.
			if (synolorItemsCount < 10)
			{
				return;
			}

			var synolorParagraph = synolorItems.Skip(synolorItemsCount / 2).Where(i => (i is SynolorParagraph || (i is SynolorText && (i as SynolorText).LineBreak))).FirstOrDefault();

			if (synolorParagraph != null)
			{
				var id = string.Empty;
				synolorItems.Insert(synolorItems.IndexOf(synolorParagraph) + 1, new SynolorAds(id, null));
			}
		}

		#endregion




		#region Ads Consumption



		#region Ad units downloading & parsing
		public List<AdUnitDto> AdUnits
		{
			get { return _adUnitsDtos; }
		}

		private AdsConfigurationObject LoadDefaultAdsConfigurations()
		{
			return new AdsConfigurationObject();
		}

		/// <summary>
		/// Returns null when nothing is stored or the JSON fails to parse, with the failure logged.
		/// Empty stored strings become empty lists.
		/// </summary>
		private AdsConfigurationObject LoadLocalAdsConfigurations()
		{
			var adsConfigDb = _dataService.LoadAdsConfiguration();

			if (adsConfigDb == null)
			{
				return null;
			}

			var dsConfig = new AdsDbService(new AdsDb()).GetAdsConfiguration(_appSettings.AppId);

			try
			{
				var adUnits = string.IsNullOrEmpty(adsConfigDb.AdUnits) ? new List<AdUnitDto>() : (_jsonConverter.DeserializeObject<List<AdUnitDto>>(adsConfigDb.AdUnits));
				var dataPoints = string.IsNullOrEmpty(adsConfigDb.DataPoints) ? new List<DataPointDto>() : (_jsonConverter.DeserializeObject<List<DataPointDto>>(adsConfigDb.DataPoints));
				return new AdsConfigurationObject(adUnits, dataPoints, adsConfigDb.TimeChanged, dsConfig);
			}
			catch (Exception ex)
			{
				Logger.Error(ex, "LoadLocalAdsConfigurations");
			}

			return null;
		}

		/// <summary>
		/// Fetches the full configuration and sends its load time with the device id. Returns null
		/// when the response is null. Otherwise it stores the response as JSON so the next
		/// LoadLocalAdsConfigurations can read it.
		/// </summary>
		private async Task<AdsConfigurationObject> LoadRemoteAdsConfigurations()
		{
			var stopWatcher = _profiler.StartWatcher();

			var uri = _serverService.GetAdsManagementUri();
			var response = await _restService.GetAsync<ResponseGetAdsAttributes>(uri).ConfigureAwait(false);
			stopWatcher.Stop();
			_adsSdkProxy.SendAnalyticsEvent("LoadRemoteAdsConfigurations", "LoadTime", DeviceInfo.DeviceId, stopWatcher.ElapsedMilliseconds);

			if (response == null)
			{
				return null;
			}

			// Ignore schema version
			var appId = _appSettings.AppId;
			var adsDbService = new AdsDbService(new AdsDb());
			var currentAdsConfiguration = adsDbService.GetAdsConfiguration(appId);
			var adsConfigurationObject = new AdsConfigurationObject(response.AdUnits, response.DataPoints, response.TimeChanged, currentAdsConfiguration);
			AdsConfigDb adsConfigDb = new AdsConfigDb
			{
				AdUnits = _jsonConverter.SerializeObject(response.AdUnits),
				DataPoints = response.DataPoints == null ? string.Empty : _jsonConverter.SerializeObject(response.DataPoints),
				TimeChanged = response.TimeChanged
			};

			_dataService.SaveAdsConfiguration(adsConfigDb);

			return adsConfigurationObject;
		}

		/// <summary>
		/// Returns true when the configuration is unchanged or was replaced, and false when a
		/// request fails or returns nothing. Exceptions are logged, not thrown.
		/// </summary>
		private async Task<bool> CheckAds()
		{
			try
			{
				// First check whether something has changed using fast download
				var uri = _serverService.GetAdsChangedUri();
				var response = await _restService.GetAsync<ResponseChangeAdsAttributes>(uri).ConfigureAwait(false);

				if (response == null || _adsConfiguration == null)
				{
					return false;
				}

				// A reload is skipped when the time stamp matches, when the server count is
				// negative, or when both counts are zero. For example, with AdUnitsCount 2, a new
				// time and a server count of 0, it reloads so the removed units are dropped.
				if (response.TimeChanged == _adsConfiguration.TimeChanged || (response.AdUnitCount <= 0 && (response.AdUnitCount != 0 || AdUnitsCount == 0)))
				{
					return true;
				}

				var newConfig = await LoadRemoteAdsConfigurations().ConfigureAwait(false);

				if (newConfig == null)
				{
					return false;
				}

				// Goes through the setter, so subscribers are notified and a cold-open preload
				// runs if the old configuration had no units.
				AdsConfiguration = newConfig;
				return true;
			}
			catch (Exception e)
			{
				Logger.Error("Failed to retrieve Ads management message", e);
			}

			return false;
		}
		#endregion

		/// <summary>
		/// Only ever turns counting on, and needs both flags. Init, the configuration setter and
		/// outside callers may all call it safely again.
		/// </summary>
		public void StartCountEngagements()
		{
			if (IsInit && IsConsumerReady)
			{
				isReadyToCountEngagments = true;
			}

		}

		private void HandleOpenItemEvent()
		{
			ShowInterstitial(AdsInventory.OpenSectionInterstital, AdsEvent.OpenItem, false, true);
		}

		private void HandleSwipeMainCanvasEvent()
		{
			ShowInterstitial(AdsInventory.Open5SectionInterstitial, AdsEvent.SwipeMainCanvas, false, true);
		}

		private void HandleSwipeHorizontalReadingPaneEvent()
		{
			ShowInterstitial(AdsInventory.FlipArticleInterstital, AdsEvent.SwipeHorizontalReadingPane, false, true);
		}

		private void HandleUserEngagementEvent()
		{
			ShowInterstitial(AdsInventory.Open10SectionInterstitial, AdsEvent.UserEngagement, false, true);
		}

		private void HandleOpenAppSoftEvent()
		{
			// Soft opens load with showOnLoad true and show without reload, unlike the navigation
			// handlers.
			ShowInterstitial(AdsInventory.SoftAppInterstitial, AdsEvent.OpenAppSoft, true, false);
		}
	
		private void HandleOpenAppCold()
		{
			// 1. Filter by device
			// 2. Filter by interstitial inventories
			// 3. Don't take SoftAppInterstitial.
			// 4. Get all prioritized demands
			// 5. Get first enabled demand that match the inventory
			var nextAdUnits = _adsConfiguration.AdUnitObjects
						.Where(a =>
									a.AdUnitAttributes.Enable &&
									MatchDeviceWithCurrent(a.Device) &&
									_interstitalInventories.Any(i => MatchInventory(a.Inventory, i)));

			// Only HomeInitScreenInterstitial units are handed to the SDK, loaded to show as soon
			// as they arrive. Other matching units get a request built here but not loaded.
			foreach (var adUnit in nextAdUnits)
			{
				// Uses the highest-priority demand; units with no demands are skipped.
				var demand = adUnit.Demands.OrderByDescending(d => d.Priority).FirstOrDefault();

				if (demand == null)
				{
					continue;
				}

				if (adUnit.Inventory.Id == (int)AdsInventory.SoftAppInterstitial)
				{
					continue;
				}

				var showOnLoad = adUnit.Inventory.Id == (int)AdsInventory.HomeInitScreenInterstitial;
				var adRequest = new AdRequest(adUnit, demand);

				PushTargetingParams(adRequest);

				Logger.Debug("requsting interstitial with showOnLoad=" + showOnLoad);

				if (showOnLoad)
				{
					var interstitial = AdsSdkProxy.LoadInterstitial(adRequest, showOnLoad, this);

					if (interstitial != null)
					{
						_interstitials.Add(interstitial);
					}

				}
			}
		}

		#region Show Interstitial
		/// <summary>
		/// Takes a unit only if its frequency allows it. Reuses a ready held interstitial whose
		/// demand belongs to the unit, preferring the highest priority; otherwise loads the unit's
		/// top demand. Exceptions are logged.
		/// </summary>
		private void ShowInterstitial(AdsInventory inventory, AdsEvent currentEvent, bool showOnLoad, bool reload)
		{
			try
			{
				AdUnitObject adUnit = GetAdUnit(inventory, currentEvent);

				if (adUnit == null)
				{
					return;
				}
				if (adUnit.Demands == null)
				{
					return;
				}


				if (_interstitials == null)
				{
					Logger.Error("_interstitials are null, service not ready yet!");
					return;
				}

				var interstitial = _interstitials
							.Where(i => i.IsReady && adUnit.Demands.Contains(i.AdRequest.Demand))
							.OrderByDescending(i => i.AdRequest.Demand.Priority)
							.FirstOrDefault();

				if (interstitial == null)
				{
					var demand = ChooseDemand(adUnit);
					var adRequest = new AdRequest(adUnit, demand);

					// add params to the demand
					PushTargetingParams(adRequest);

					// should filter the interstitarials that need to be shown
					if (_adsTrackings[currentEvent].Counter == 1 && adUnit.AdUnitAttributes.ShowOnFirstEngagement)
					{
						showOnLoad = true;
					}

					interstitial = AdsSdkProxy.LoadInterstitial(adRequest, showOnLoad, this);

					if (interstitial != null)
					{
						_interstitials.Add(interstitial);
					}
				}

				// A freshly requested interstitial is shown here only if the proxy already reports
				// it ready.
				if (interstitial != null && interstitial.IsReady)
				{
					interstitial.Show(reload);
					// Recorded so ReadyToShow can measure how many events passed since the last
					// shown interstitial.
					CounterAtLastInterstitial = _adsTrackings[currentEvent].Counter;
				}
			}
			catch (Exception ex)
			{
				Logger.Error("Failed to show interstitial: ", ex);
			}
		}

		/// <summary>
		/// Runs on the main thread and tries demands below prevDemand, or from the top when it is
		/// null, until the SDK returns a view. If none loads, the holder keeps what it had.
		/// </summary>
		private void LoadNextBannerDemand(IAdViewHolder viewHolder, AdUnitObject adUnit, Demand prevDemand)
		{
			if (viewHolder == null)
			{
				return;
			}

			MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
				{
					var demand = ChooseDemand(adUnit, prevDemand);

					while (demand != null)
					{
						var adView = AdsSdkProxy.LoadBanner(new AdRequest(adUnit, demand), this);

						if (adView != null)
						{
							viewHolder.SetAd(adView, demand.Timeout, demand.Refresh);
							return;
						}

						demand = ChooseDemand(adUnit, demand);
					}
				});
		}

		/// <summary>
		/// Runs after a failed ad. It drops and disposes every held interstitial for the failed
		/// demand, then loads the next lower-priority demand unless a ready one for it is already
		/// held. Home-init and soft-app units load to show at once.
		/// </summary>
		private void LoadNextInterstitialDemand(AdRequest adRequest)
		{
			try
			{
				var adUnit = adRequest.AdUnit;

				if (adUnit == null)
				{
					return;
				}

				var demand = adRequest.Demand;

				if (demand == null)
				{
					return;
				}

				if (!_interstitalInventories.Any(i => MatchInventory(adUnit.Inventory, i)))
				{
					return;
				}

				// The matches are copied to a list first so they can still be disposed after
				// RemoveAll takes them out of _interstitials.
				var oldInterstitials = _interstitials
							.Where(i => i.AdRequest.Demand == adRequest.Demand)
							.ToList();

				_interstitials.RemoveAll(i => i.AdRequest.Demand == adRequest.Demand);

				foreach (var interstitial in oldInterstitials)
				{
					interstitial.Dispose();
				}

				bool showOnLoad = adUnit.Inventory.Id == (int)AdsInventory.HomeInitScreenInterstitial || adUnit.Inventory.Id == (int)AdsInventory.SoftAppInterstitial;

				demand = ChooseDemand(adUnit, demand);

				if (demand == null)
				{
					return;
				}

				var curentInterstitial = _interstitials.FirstOrDefault(i => i.AdRequest.Demand == demand);
				if (curentInterstitial != null)
				{
					if (curentInterstitial.IsReady)
					{
						return;
					}

					// An unready interstitial for the next demand is removed and then replaced by
					// the new load.
					_interstitials.Remove(curentInterstitial);
				}

				var nextAdRequest = new AdRequest(adUnit, demand);
				PushTargetingParams(nextAdRequest);

				curentInterstitial = AdsSdkProxy.LoadInterstitial(nextAdRequest, showOnLoad, this);

				if (curentInterstitial != null)
				{
					_interstitials.Add(curentInterstitial);
				}
			}
			catch (Exception ex)
			{
				Logger.Error("Failed to load next interstitial: ", ex);
			}
		}
		#endregion

		/// <summary>
		/// Replaces any held interstitial for this demand with a new load that does not show on
		/// arrival.
		/// </summary>
		private void LoadInterstitialAd(AdUnitObject adUnit, Demand demand)
		{
			var oldInterstitial = _interstitials.FirstOrDefault(i => i.AdRequest.Demand == demand);
			if (oldInterstitial != null)
			{
				_interstitials.Remove(oldInterstitial);
			}

			var adRequest = new AdRequest(adUnit, demand);
			PushTargetingParams(adRequest);
			var interstitial = AdsSdkProxy.LoadInterstitial(adRequest, false, this);

			if (interstitial != null)
			{
				_interstitials.Add(interstitial);
			}
		}
		#endregion

		#region Helper Methods

		/// <summary>
		/// Returns the highest-priority demand, or null when there are none. Among equal priorities
		/// the first in list order wins, since LINQ ordering is stable.
		/// </summary>
		private Demand ChooseDemand(AdUnitObject adUnit)
		{
			var demands = from d in adUnit.Demands
						  orderby d.Priority descending
						  select d;

			var selectedDemand = demands.FirstOrDefault();

			return selectedDemand;
		}




		/// <summary>
		/// Returns the highest demand strictly below the previous one's priority, or null when none
		/// remains.
		/// </summary>
		private Demand ChooseDemand(AdUnitObject adUnit, Demand previousDemand)
		{
			if (previousDemand == null)
			{
				return ChooseDemand(adUnit);
			}

			var demands = from d in adUnit.Demands
						  where (d.Priority < previousDemand.Priority)
						  orderby d.Priority descending
						  select d;

			var selectedDemand = demands.FirstOrDefault();

			return selectedDemand;
		}

		/// <summary>
		/// Frequency 0 always passes, and the short-circuit avoids a modulo by zero. For example,
		/// with Frequency 4: counter 8 passes (8 % 4 == 0); counter 7 with last 2 passes (5 &gt;
		/// 4); counter 6 with last 4 fails unless it is a first engagement.
		/// </summary>
		private bool ReadyToShow(AdUnitObject adUnit, AdsEvent adsEvent)
		{
			// As configured
			var shouldShowFrequency = adUnit.AdUnitAttributes.Frequency == 0;
			// [Event Count] module [Configured frequency] == 0
			var itsTimeToShow = shouldShowFrequency || _adsTrackings[adsEvent].Counter % adUnit.AdUnitAttributes.Frequency == 0 || _adsTrackings[adsEvent].Counter - CounterAtLastInterstitial > adUnit.AdUnitAttributes.Frequency;
			// Show FirstEngagement ad unit in the first navigation
			var firstNavigation = _adsTrackings[adsEvent].Counter == 1 && adUnit.AdUnitAttributes.ShowOnFirstEngagement;
			Logger.InfoFormat("Reason for approval : Freq :{0}, It'sTimeToshow : {1}, firstNavigation: {2}, CurrentCount: {3}", shouldShowFrequency, itsTimeToShow, firstNavigation, _adsTrackings[adsEvent].Counter);
			return shouldShowFrequency || itsTimeToShow || firstNavigation;
		}

		/// <summary>
		/// Queues background loads for navigation interstitials whose counters say the next show is
		/// near. Loads are queued on the main thread, where _interstitials is also changed.
		/// </summary>
		private void LoadNextInterstitialsIfNeeded(AdsEvent adsEvent)
		{
			// Look for interstitials which are ready to be loaded
			var adUnits =
				_adsConfiguration.AdUnitObjects.Where(
					a =>
					a.AdUnitAttributes.Enable && MatchDeviceWithCurrent(a.Device) && IsNavigationInterstitial(a) &&
					ReadyToLoadNextInterstitial(a, adsEvent));

			// Queue demands call
			foreach (var adUnit in adUnits.Where(adUnit => adUnit.Demands != null && adUnit.Demands.Count > 0))
			{
				// Each queued action captures its own adUnit, since C# foreach gives every
				// iteration a new variable. The demand used is the unit's highest priority.
				MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() => LoadInterstitialAd(adUnit, ChooseDemand(adUnit)));
			}
		}

		/// <summary>
		/// Frequency 0 never preloads and 1 always does. Otherwise loading happens when counter %
		/// frequency == frequency - 2. For example, frequency 5 loads at counters 3, 8 and 13, two
		/// events before shows at 5, 10 and 15. Frequency 2 loads at even counters and at counter
		/// 1.
		/// </summary>
		private bool ReadyToLoadNextInterstitial(AdUnitObject adUnit, AdsEvent adsEvent)
		{
			if (adUnit.AdUnitAttributes.Type != AdTypes.Interstitial)
			{
				return false;
			}

			// Frequency configured
			var frequency = adUnit.AdUnitAttributes.Frequency;

			if (frequency == 0)
			{
				return false;
			}

			// Always show
			if (frequency == 1)
			{
				return true;
			}

			// Prepare next (frequency - 2)
			if (_adsTrackings[adsEvent].Counter % frequency == frequency - 2)
			{
				return true;
			}

			// First engagement when showing every second time
			return _adsTrackings[adsEvent].Counter == 1 && frequency == 2;
		}

		private bool IsNavigationInterstitial(AdUnitObject adUnitObject)
		{
			// Needs an Interstitial type and a Position of exactly "Navigation".
			return adUnitObject.AdUnitAttributes.Type.Equals(AdTypes.Interstitial) && adUnitObject.AdUnitAttributes.Position.Equals("Navigation");
		}
		private bool MatchInventory(Inventory inventory, AdsInventory adsInventory)
		{
			// Compares the unit's inventory Id with the enum's integer value.
			return inventory.Id == (int)adsInventory;
		}

		private bool MatchDeviceWithCurrent(Device device)
		{
			// Type and OS are compared as enum names. On Windows8 devices every unit matches,
			// whatever it declares.
			return ((device.Type == DeviceInfo.DeviceType.ToString()) &&
					(device.OS == DeviceInfo.DeviceOs.ToString())) || (DeviceInfo.DeviceOs == DeviceOS.Windows8);
		}

		/// <summary>
		/// Only the first matching unit is checked. If it fails ReadyToShow, null is returned even
		/// when a later match would pass.
		/// </summary>
		private AdUnitObject GetAdUnit(AdsInventory adsInventory, AdsEvent eAdsEvent)
		{
			var adUnitObject = _adsConfiguration.AdUnitObjects.Where(a => a.AdUnitAttributes.Enable && MatchDeviceWithCurrent(a.Device) && MatchInventory(a.Inventory, adsInventory));

			var adUnit = adUnitObject.FirstOrDefault();

			// Check for frequency and enough engagements
			if (adUnit == null || ReadyToShow(adUnit, eAdsEvent) == false)
			{
				return null;
			}

			return adUnit;


		}

		private IEnumerable<AdUnitObject> GetAdUnits(AdsInventory adsInventory)
		{
			// Returned lazily. Callers call ToList, so the filter runs against the configuration
			// held at that moment.
			var adUnitObject = _adsConfiguration.AdUnitObjects.Where(a => a.AdUnitAttributes.Enable && MatchDeviceWithCurrent(a.Device) && MatchInventory(a.Inventory, adsInventory));

			return adUnitObject;
		}

		private void LogAdsConfiguration()
		{
			var filteredMatching = _adsConfiguration.AdUnitObjects.Where(a => a.AdUnitAttributes.Enable && MatchDeviceWithCurrent(a.Device)).ToList();

			var differentProviders = filteredMatching.SelectMany(p => p.Demands.Select(d => d.Source)).Distinct();

			Logger.InfoFormat("Init AdsService with {0} objects, {1} ad units active, using {2} providers", _adsConfiguration.AdUnitObjects.Count, filteredMatching.Count(), differentProviders.Count());
		}

		#endregion

		#region IAdListner

		public void HandleAdFailed(object sender, AdFailedEventArgs e)
		{
			Logger.InfoFormat("Ad failed: {0}", e.AdRequest);
			_eventCollectorService.LogMonetizationEvent(EventNames.AdFailed, e.AdRequest, CurrentArticle);
			// For banner inventories this returns early, because they are not interstitial slots;
			// banner fallback goes through the view holder events instead.
			LoadNextInterstitialDemand(e.AdRequest);
		}

		public void HandleAdReceived(object sender, AdsEventArgs e)
		{
			Logger.InfoFormat("Ad received: {0}", e.AdRequest);
			// Received, requested and clicked callbacks only log, each attaching the current
			// article to the monetization event.
			_eventCollectorService.LogMonetizationEvent(EventNames.AdFilled, e.AdRequest, CurrentArticle);
		}

		public void HandleAdRequested(object sender, AdsEventArgs e)
		{
			Logger.InfoFormat("Ad requested: {0}", e.AdRequest);
			_eventCollectorService.LogMonetizationEvent(EventNames.AdRequested, e.AdRequest, CurrentArticle);
		}

		public void HandleAdClicked(object sender, AdsEventArgs e)
		{
			Logger.InfoFormat("Ad clicked: {0}", e.AdRequest);
			_eventCollectorService.LogMonetizationEvent(EventNames.AdClicked, e.AdRequest, CurrentArticle);
		}

		/// <summary>
		/// Handles the ad timeout, currently only logs
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">Event Arguments.</param>
		public void HandleAdTimeout(object sender, AdsEventArgs e)
		{
			Logger.InfoFormat("Ad timeout: {0}", e.AdRequest);
			_eventCollectorService.LogMonetizationEvent(EventNames.AdTimeout, e.AdRequest, CurrentArticle);
		}
		#endregion

		#region Unused call backs
		
		public void HandleAdClosed(object sender, AdsEventArgs e)
		{
			
		}
		#endregion

	}
}
