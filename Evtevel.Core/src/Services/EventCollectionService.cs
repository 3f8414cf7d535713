/*
 * Collects app analytics events, turns each into a typed event object and routes it either to the
 * analytics tracking service or, while that service is not ready, into an event container that is
 * saved to and loaded from a JSON file. Public Log* methods build an event through a Create*
 * helper, pass it to AddEvent, and then call SendScreenEventIfNeeded, which emits an extra
 * screen-tracking event for names listed in _screenNames. Init runs on a background task: it loads
 * the cached container, configures the providers from account info, and replays the queued events
 * once. Open and close system events drive session start and stop. A stopwatch measures session
 * duration, and on platforms other than iOS a delayed timer stops the session unless a following
 * open cancels it. Ad events in a fixed list are counted per monetization event and flushed as
 * aggregated events when the app closes while still marked as in foreground.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Cirrious.MvvmCross.Plugins.Location;
using Evtevel.Core.Dtos.EventCollection;
using Evtevel.Core.Events;
using Evtevel.Core.Helper;
using Evtevel.Core.Models;
using Evtevel.Core.ViewModels;
using Evtevel.Plugin;
using Evtevel.Plugin.Device;
using Evtevel.Utils.RestClient;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using Cirrious.CrossCore.Platform;
using Cirrious.MvvmCross.Plugins.File;
using Evtevel.Plugins.Analytics;
using Evtevel.Plugins.Ads.Models;
using Evtevel.Plugin.Logger;
using Synolor.Core.Attributes;
using Xamarin;
using Evtevel.Core.Utils;
namespace Evtevel.Core.Services
{
	/// <summary>
	/// A single instance holds all shared state: the queued-event container, the session flags, the
	/// stopwatch and timer, the current channel and the ad counters. Every logging call reads or
	/// changes this state.
	/// </summary>
	public class EventCollectionService : IEventCollectionService
	{
		private readonly IRestService _restService;
		private IDeviceInfo _deviceInfo;
		private IMvxFileStore _fileStore;
		private IMvxJsonConverter _jsonConverter;
		/// <summary>
		/// The file name and CACHE_FOLDER are joined with PathCombine to give the one path that
		/// LoadEventsContainerFromFile and SaveEventsContainerToFile both use.
		/// </summary>
		private const string CACHE_NAME = "_EvtevelNewsEventCollection.txt";
		private const string CACHE_FOLDER = "_Caches/Events.EvtevelNews/";                
		private readonly IAppSettings _appSettings;
		private readonly IAnalyticsTrackingService _analyticsService;
		private readonly IAccountInfoService _accountInfoService;
		private readonly IDataService _dataService;
		private readonly ICampaignService _campaignService;
		private readonly IProfiler _profiler;
		private static readonly string ClassTagName = typeof(EventCollectionService).Name;
		private static readonly ILog Logger = LogManager.GetLogger(ClassTagName);
		/// <summary>
		/// The time the app may stay in background before its session counts as ended: 120000 ms,
		/// or two minutes. It is the delay of the stop-session timer started for close events on
		/// platforms other than iOS.
		/// </summary>
		public const int MAX_ACTIVITY_TRANSITION_TIME_MS = 120000;
		/// <summary>
		/// Bucket width used by GetBinnedTime for the init-time parameter.
		/// </summary>
		private const int BINNED_TIME_INTERVAL = 500;
		/// <summary>
		/// Started at each session open and read at close to fill the Duration parameter. It stays
		/// null until the first open is sent.
		/// </summary>
		private IStopWatcher _stopwatch;
		/// <summary>
		/// Pending delayed stop-session task. An open event removes and disposes it so a quick
		/// resume keeps the same session.
		/// </summary>
		private RepeatedBackgroundTask _activityTransitionTimer;
		/// <summary>
		/// True means the next open event starts a new session. Init and SendStopSessionSignal set
		/// it; the open branch of SendEventToAnalyticsService clears it under _wasInBackgroundLock.
		/// </summary>
		private bool _wasInBackground;
		/// <summary>
		/// Becomes true once SendAllEventsFromContainer has claimed the one-time replay. After
		/// that, events that arrive while the service is not ready are logged as errors instead of
		/// being queued.
		/// </summary>
		private bool _isInitEventsHandled;	
		private readonly ISettings _settings;
		/// <summary>
		/// Screen events names
		/// </summary>
		private static readonly Dictionary<EventNames, string> _screenNames = new Dictionary<EventNames, string> 
		{
			{ EventNames.SettingsMenuOpen, "Settings" },
			{ EventNames.BrowserOpened, "Browser" },
			{ EventNames.LinkClicked, "Browser" },
			{ EventNames.ArticleSelected, "Article" },
			{ EventNames.SearchQueried, "Search" },
			{ EventNames.VideoStarted, "Video" },
			{ EventNames.WidgetClicked, "Widget" },
			{ EventNames.MainCanvasView, "MainCanvas" },
			{ EventNames.SwipeInMainCanvas, "MainCanvas" },
			{ EventNames.CloseSideBar, "MainCanvas" },
			{ EventNames.CommentsOpened, "Comments" },
			{ EventNames.GalleryClicked, "Gallery" },
			{ EventNames.UserSwipeInGallery, "Gallery" },
			{ EventNames.OpenSideBar, "Navigation" },
			{ EventNames.AdClicked, "AdScreen" },
			{ EventNames.MarketplaceItemChoosen, "MarketPlaceItem" },
			{ EventNames.ReadingPaneClosed, "MainCanvas" },
			{ EventNames.ChannelChosen, "MainCanvas" },
			{ EventNames.ChannelChanged, "MainCanvas" },
			{ EventNames.WidgetClosed, "MainCanvas" },
			{ EventNames.AppInited, "MainCanvas" },
			{ EventNames.CommentsClosed, "Article" }
			
		};

		/// <summary>
		/// Ad events that are counted instead of sent one by one. AdClicked is both counted and
		/// sent individually by LogMonetizationEvent.
		/// </summary>
		private List<EventNames> _aggregatedEventNames = new List<EventNames> 
		{
			EventNames.AdFailed,
			EventNames.AdFilled,
			EventNames.AdRequested,
		    EventNames.AdTimeout,
			EventNames.AdClicked
        };

		/// <summary>
		/// One counter set per monetization event key. Whether two events share a counter depends
		/// on how AppMonetizationEvent implements equality and hashing.
		/// </summary>
		private Dictionary<AppMonetizationEvent,AppMonetizationEventCounters> _appMonitizationEventToCountDictionary = new Dictionary<AppMonetizationEvent,AppMonetizationEventCounters>();

		/// <summary>
		/// Only stores its dependencies. No file or network work happens until Init or the first
		/// logged event.
		/// </summary>
		public EventCollectionService(IRestService restService, IDeviceInfo deviceInfo,
			IAppSettings appSettings, IMvxFileStore fileStore, IMvxJsonConverter jsonConverter, IDataService dataService,
			IAnalyticsTrackingService analyticsService, IAccountInfoService accountInfoService,IProfiler profiler,
			ISettings settings, ICampaignService campaignService)
		{
			this._restService = restService;
			this._deviceInfo = deviceInfo;
			this._fileStore = fileStore;
			this._jsonConverter = jsonConverter;

			this._appSettings = appSettings;
			this._analyticsService = analyticsService;
			this._accountInfoService = accountInfoService;
			this._dataService = dataService;
			this._profiler = profiler;
			this._campaignService = campaignService;
			this._settings = settings;
			_isInitEventsHandled = false;
			// A missing file store or converter is only logged. Init then marks itself done
			// without tracking, and load and save return early.
			if (_fileStore == null)
			{
				Logger.Info("Failed to create FileStore, _fileStore is null");
			}

			if (_jsonConverter == null)
			{
				Logger.Info("Failed to create jsonConverter, _jsonConverter is null");
			}
		}

		/// <summary>
		/// Set by Init after full setup, or at once when the file store or analytics service is
		/// missing. AddEvent sends events directly only when it is true.
		/// </summary>
		public bool IsInit { get; set; }

		/// <summary>
		/// Runs on the thread pool. It returns false only when InitTrackService caught an
		/// exception; IsInit then stays false, so a later call retries. Once Init has succeeded,
		/// later calls return true immediately.
		/// </summary>
		public Task<bool> Init()
		{
			return Task.Factory.StartNew<bool>(() =>
			{
			    if (IsInit)
			    {
			        return true;
			    }
			    // With no file store or analytics service, Init reports success but configures
			    // nothing. AddEvent still checks the analytics service's own IsInit before
			    // sending.
			    if (_fileStore == null || _analyticsService == null)
			    {
			        IsInit = true;
			        return true;
			    }
			    // The profiler scope times the whole setup, including the blocking IP lookup
			    // inside InitTrackService.
			    using (_profiler.Profile(Logger, null, "Init"))
			    {
			        // Init local saved events container, unless an event logged before Init already
			        // did; its events are kept for the replay below.
			        if (_eventsContainer == null)
			        {
			            // AddEvent creates the container lazily when events arrive before Init, so
			            // reloading here would discard events already queued.
			            InitLocalEventsContainer();
			        }

			        // Analytics services 
			        if (!InitTrackService())
			        {
			            return false;
			        }

			        // Send initial events
			        SendAllEventsFromContainer();

			        // Keeps a channel set earlier by LogChannelEvent or LogSystemInitEvent. "None"
			        // is the sentinel that CreateEvent checks before adding a Channel parameter.
			        _currentChannel = _currentChannel ?? "None";

			        // An empty setting falls back to two public lookup services, which GetIp tries
			        // in order; otherwise only the configured address is used.
			        var myIpUrl = _settings.GetValue(MY_IP_URL_SETTING, string.Empty);
			        GetMyIpUrls = string.IsNullOrEmpty(myIpUrl) ? new List<string> {"http://icanhazip.com/", "http://curlmyip.com/"} : new List<string> {myIpUrl};
			        
			        // Update init state
			        _wasInBackground = true;
			        // _wasInBackground was set to true first, so the first open event after Init
			        // starts a session.
			        IsInit = true;
			        // Restores the stored opt-out choice. The setter writes it back to settings
			        // and pushes it to the analytics service.
			        OptOut = _settings.GetValue("IsOptOut", false);
			        Logger.Info("EventCollectioService initiated");
			        return true;
			    }
			});
		}

		public void PostInit()
		{
		}

		#region Init

		/// <summary>
		/// Builds a provider-to-key map from account info and initialises the analytics service
		/// with it. It returns true even when account info is missing or the service declines to
		/// initialise; in those cases app params are not set. Only an exception returns false.
		/// </summary>
		private bool InitTrackService()
		{
			try
			{
				// Without account info no provider is configured, but Init carries on and marks
				// itself done.
				if (_accountInfoService.AccountInfo == null)
				{
					return true;
				}
				string appMarketingVersion = _appSettings.MarketingVersion;
				var isProd = _appSettings.IsProduction;

				var providers = new Dictionary<AnalyticTrackingProviders, string>();

				// Only on Android is a provider keyed by the app id added.
				if (_deviceInfo.DeviceOs == DeviceOS.Android)
				{
					providers.Add(AnalyticTrackingProviders.Tune, _appSettings.AppId);
				}

				if (!string.IsNullOrEmpty(_accountInfoService.AccountInfo.GoogleAnalyticsKey))
				{
					providers.Add(AnalyticTrackingProviders.GoogleAnalytics, _accountInfoService.AccountInfo.GoogleAnalyticsKey);
				}
				if(!string.IsNullOrEmpty(_accountInfoService.AccountInfo.LocalyticsKey))
				{
					providers.Add(AnalyticTrackingProviders.Localytics, _accountInfoService.AccountInfo.LocalyticsKey);    
				}
				// This provider needs no key, so it is registered with an empty string.
				if (_accountInfoService.AccountInfo.OmnitureOn)
				{
					providers.Add(AnalyticTrackingProviders.Omniture, string.Empty);    
				}
				// The in-house provider is on unless account info turns it off. An id from account
				// info takes precedence; otherwise the built-in value is chosen by IsProduction.
				if(!_accountInfoService.AccountInfo.EvtevelAnalyticOff)
				{
					var eventHubConnectionString = !string.IsNullOrEmpty(_accountInfoService.AccountInfo.EvtevelAnalyticId) 
						? _accountInfoService.AccountInfo.EvtevelAnalyticId
						: isProd 
							? @"clienteventhub-prod-eastus-evtevel-ns,event-collector,<PROD_SAS_KEY>&se=1508163018&skn=ClientSender"
							: @"clienteventhub-qa-evtevel,event-collector,<QA_SAS_KEY>&se=1508166475&skn=ClientSender";

					providers.Add(AnalyticTrackingProviders.EvtevelAnalyticInfrastructure, eventHubConnectionString);    
				}				

				// A service that fails to initialise still yields true here, but the app params
				// step below is skipped.
				if (_analyticsService == null || !_analyticsService.Init(providers, appMarketingVersion,isProd))
				{
					return true;
				}
				// CreateAppParams waits on GetIp, so this step blocks until the IP lookup has
				// finished or failed.
				var appParams = CreateAppParams();
				_analyticsService.SetAppParams(appParams);
				return true;
			}
			catch (Exception e)
			{
				Logger.Error(e, "InitTrackService");
			}

			return false;
		}
		#endregion

		#region GeoLocation

		/// <summary>
		/// Last reported coordinates. Zero in either one is treated as unknown by AddLocation.
		/// </summary>
		private double _lat;
		private double _lng;
		/// <summary>
		/// Filled by Init. Before Init it is null, and GetIp returns null.
		/// </summary>
		private List<string> GetMyIpUrls;

		/// <summary>
		/// Setting that points the client IP lookup elsewhere (the start and the tests set it to the
		/// local content server); without it the public lookup services are asked.
		/// </summary>
		public const string MY_IP_URL_SETTING = "MyIpUrl";

		private double Lat
		{
			get
			{
				return _lat;
			}
			set
			{
				_lat = value;
			}
		}

		private double Lng
		{
			get
			{
				return _lng;
			}
			set
			{
				_lng = value;
			}
		}


		/// <summary>
		/// Adds Lat and Lng as strings only when both coordinates are non-zero and the event has
		/// neither key yet. A position with latitude exactly 0, for example, adds nothing.
		/// </summary>
		private void AddLocation(AppEvent e)
		{
			try
			{
				if (Lat != 0 && Lng != 0)
				{
					if (!e.Parameters.ContainsKey("Lat") &&
							!e.Parameters.ContainsKey("Lng"))
					{
						e.Parameters.Add("Lat", string.Empty + Lat);
						e.Parameters.Add("Lng", string.Empty + Lng);
					}
				}
			}
			catch (Exception exc)
			{
				Logger.Error(exc, "AddLocation");
			}
		}

		/// <summary>
		/// Stores the coordinates first so that AddLocation and later open and close events can
		/// attach them.
		/// </summary>
		public void LogLocationEvent(MvxGeoLocation location)
		{
				Lat = location.Coordinates.Latitude;
				Lng = location.Coordinates.Longitude;
				var e = CreateEvent(EventNames.LocationTaken);
				AddLocation(e);
				AddEvent(e);
				SendScreenEventIfNeeded(e.Name);
		} 

		#endregion

		#region Base
		/// <summary>
		/// Reads false when there is no analytics service. The setter persists the value even
		/// without a service, so Init can restore it.
		/// </summary>
		public bool OptOut
		{
			get
			{
				return _analyticsService == null ? false : _analyticsService.OptOut;
			}
			set
			{
				if (_analyticsService != null)
				{
					_analyticsService.OptOut = value;
				}
				if (_settings != null)
				  {
					  _settings.AddOrUpdateValue("IsOptOut", value);
				  }
			}
		}

		public void LogBrowserEvent(EventNames eventName, string url)
		{
			var e = CreateBrowserEvent(eventName, url);
			AddEvent(e);
			SendScreenEventIfNeeded(e.Name);

		}

		/// <summary>
		/// ScreenEngagement is ignored here without any log.
		/// </summary>
		public void LogEvent(EventNames eventName)
		{
			if (eventName != EventNames.ScreenEngagement)
			{
				var e = CreateEvent(eventName);
				AddEvent(e);
				SendScreenEventIfNeeded(eventName);
			}
		}

		public void LogEvent(EventNames eventName, Dictionary<string, string> eventParams)
		{
			if (eventName != EventNames.ScreenEngagement)
			{
				var e = CreateEvent(eventName, eventParams);
				AddEvent(e);
				SendScreenEventIfNeeded(eventName);
			}
		}

		private async Task<string> GetIp()
		{
			if (GetMyIpUrls == null)
			{
				return null;
			}
			foreach (string currUrl in GetMyIpUrls)
			{
				Logger.Info("GetIp: Getting ip from " + currUrl);
				var response = await _restService.GetStringAsync(new Uri(currUrl)).ConfigureAwait(false);
				Logger.Info("GetIp: response: " + response);

				string toMatch = "\\d{2,3}\\.\\d{2,3}\\.\\d{2,3}\\.\\d{2,3}";
				System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex(toMatch, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				System.Text.RegularExpressions.Match match = re.Match(response);
				if (match.Value != null && !match.Value.Equals(string.Empty))
				{
					Logger.Info("Match found: " + match.Value);
					return match.Value;
				}
			}
			return null;
		}

		/// <summary>
		/// Copies only non-empty values from eventParam into the engagement event.
		/// </summary>
		public void LogPushEvent(EventNames eventName, Dictionary<string, string> eventParam)
		{
			var e = CreateEngagementEvent(eventName);
			foreach (var pair in eventParam)
			{
				if (pair.Value != null && !pair.Value.Equals(string.Empty))
				{
					e.Parameters.Add(pair.Key, pair.Value);
				}
			}
			AddEvent(e);
			SendScreenEventIfNeeded(eventName);
		}

		public void LogLinkEvent(EventNames eventName, string url)
		{
			var e = CreateLinkEvent(eventName, url);
			AddEvent(e);
			SendScreenEventIfNeeded(e.Name);
		}

		public void LogSyndicationLinkEvent(Events.EventNames eventName, UrlSource urlSource)
		{
			var e = CreateSyndicationLinkEvent(eventName, urlSource);
			AddEvent(e);
			SendScreenEventIfNeeded(e.Name);
		}

		/// <summary>
		/// An AppClosed event while the app is in foreground flushes the ad counters and runs the
		/// close path. If the app is already marked as in background, AppClosed is logged as a
		/// plain system event.
		/// </summary>
		public void LogSystemEvent(EventNames eventName, Dictionary<string, string> attributes = null)
		{
			if (eventName == EventNames.AppClosed && !_wasInBackground)
			{
				try
				{
					LogAdAggregatedEvents();
				}
				catch (Exception ex)
				{
					Logger.Error("Could not log Ad Aggregated Event! " + ex.Message);
				}
				LogSystemCloseEvent();
			}
			else
			{
				var e = CreateSystemEvent(eventName, attributes);
				AddEvent(e);
				SendScreenEventIfNeeded(e.Name);
			}
		}

		/// <summary>
		/// Each key and counter pair becomes one AdAggregatedEvent. Clearing afterwards makes the
		/// next session start its counts from zero.
		/// </summary>
		private void LogAdAggregatedEvents()
		{
			foreach (var adEventToCount in _appMonitizationEventToCountDictionary)
			{
				AdAggregatedEvent adAggregatedEvent = new AdAggregatedEvent(adEventToCount.Key, adEventToCount.Value);
				AddEvent(adAggregatedEvent);
				SendScreenEventIfNeeded(adAggregatedEvent.Name);
			}

			_appMonitizationEventToCountDictionary.Clear();
		}

		public void LogEngagementEvent(EventNames eventName)
		{
			var e = CreateEngagementEvent(eventName);
			AddEvent(e);
			SendScreenEventIfNeeded(e.Name);
		}

		/// <summary>
		/// Returns at once; the open event itself is built and queued later on a background task by
		/// AsyncLogSystemOpenEvent.
		/// </summary>
		public void LogSystemOpenEvent(AppStartMode startMode)
		{
			Action<Object> asyncLogSystemOpenEvent = (mode) =>
			{
				AsyncLogSystemOpenEvent((AppStartMode)mode);
			};
			Task.Factory.StartNew(asyncLogSystemOpenEvent,startMode).ConfigureAwait(false);
		}

		/// <summary>
		/// Refreshes app params, including session count and IP, at each open.
		/// </summary>
		private void InitAppParams()
		{
			var appParams = CreateAppParams();
			_analyticsService.SetAppParams(appParams);
		}

		/// <summary>
		/// WaitOne on an event that is never signalled gives a fixed 5-second delay on this thread
		/// before app params are built.
		/// </summary>
		private async Task AsyncLogSystemOpenEvent(AppStartMode startMode)
		{
			ManualResetEvent manualEvent = new ManualResetEvent(false);
			manualEvent.WaitOne(5000);
			InitAppParams();
			var e = CreateSystemOpenEvent(startMode);
			string clientIp = await GetIp().ConfigureAwait(false);
			if (clientIp != null && !clientIp.Equals(string.Empty))
			{
				e.Parameters.Add("Ip", clientIp);
			}
			
			// InitAppParams read the count before this increment, so the params carry the stored
			// value. On a first launch the default 1 is sent and 2 is saved.
			int sessionId = _settings.GetValue("SessionCount", 1);
			sessionId = sessionId + 1;
			
			_settings.AddOrUpdateValue("SessionCount", sessionId);
			Logger.Info("Session id is set and saved as:" + sessionId);
			AddEvent(e);
			SendScreenEventIfNeeded(e.Name);
		}

		/// <summary>
		/// AddEvent may already save the container when the analytics service is ready. Saving
		/// again here keeps the close event on disk when the service was not ready and the event
		/// was only queued.
		/// </summary>
		private void LogSystemCloseEvent()
		{
			var e = CreateSystemCloseEvent();
			AddDeviceInfoToEvent(e);
			AddEvent(e);
			SaveEventsContainerToFile();
		}

		/// <summary>
		/// Uses reflection over the runtime properties of the concrete device info type. Null and
		/// empty values are skipped, and keys already on the event keep their values.
		/// </summary>
		private void AddDeviceInfoToEvent(AppSystemCloseEvent e)
		{
			var properties = _deviceInfo.GetType().GetRuntimeProperties();
			foreach (var prop in properties)
			{
				object propVal = prop.GetValue(_deviceInfo, null);
				if (propVal == null || propVal.Equals(String.Empty))
				{
					continue;
				}
				if (!e.Parameters.ContainsKey(prop.Name))
				{
					e.Parameters.Add(prop.Name, propVal.ToString());
				}
			}
		}


		public void LogSocialEvent(EventNames eventName, AppSocialNetworks network, ActiveArticle article)
		{
			if (article==null)
			{
				Logger.Error("Article is null, event " + eventName);
				return;
			}
			// A missing channel gives a null channel name instead of stopping the call.
			var e = CreateSocialEvent(eventName, network.ToString(),article.TheItem,null,article.Channel != null ? article.Channel.Name : null);
			AddEvent(e);
			SendScreenEventIfNeeded(e.Name);
		}

		public void LogSocialEvent(EventNames eventName, SocialNetworkEventArgs args, Article article, string channelName=null)
		{
			if (article==null)
			{
				Logger.Error("Article is null, event " + eventName);
				return;
			}
			var e = CreateSocialEvent(eventName, args.Name, article,(bool?)args.IsShared,channelName);
			AddEvent(e);
			SendScreenEventIfNeeded(e.Name);
		}

		/// <summary>
		/// Aggregated ad events are only counted and then the method returns. AdClicked is the
		/// exception: it is counted and also sent as a normal event.
		/// </summary>
		public void LogMonetizationEvent(EventNames eventName, AdRequest adRequest, Article currentArticle)
		{
			if (adRequest==null || adRequest.AdUnit==null)
			{
				Logger.Error ("adUnit is null, event " + eventName);
				return;
			}
			var e = CreateMonetizationEvent(eventName, adRequest, currentArticle);
			if (_aggregatedEventNames.Contains(eventName))
			{
				CreateOrUpdateAdAggregatedEvent(e,eventName);
				if (eventName!=EventNames.AdClicked )
				{
				return;	
				}
			}
			AddEvent(e);
			SendScreenEventIfNeeded(e.Name);
		}


		/// <summary>
		/// The first event for a key creates counters covering every aggregated name, and then the
		/// counter for this name is incremented.
		/// </summary>
		private void CreateOrUpdateAdAggregatedEvent(AppMonetizationEvent e, EventNames eventName)
		{
			if (e==null)
			{
				Logger.ErrorFormat("AppMonetizationEvent is null, event name is {0}", eventName);
				return;
			}
			AppMonetizationEventCounters counters;
			if (!_appMonitizationEventToCountDictionary.TryGetValue(e,out counters))
			{
				counters = new AppMonetizationEventCounters(_aggregatedEventNames);
				_appMonitizationEventToCountDictionary[e] = counters;
			}
			counters.IncreaseCounter(eventName);
		}

		public void LogArticleEvent(EventNames eventName, ActiveArticle article)
		{
			if (article==null)
			{
				Logger.Error("Article is null, event " + eventName);
				return;
			}
			var e = CreateArticleEvent(eventName, article);
			AddEvent(e);
			SendScreenEventIfNeeded(e.Name);
		}

		/// <summary>
		/// The indexer sets EngageTime and Origin, overwriting any values already present.
		/// </summary>
		public void LogArticleEngagementEvent(EventNames eventName, ActiveArticle article, long engagedTime,ArticleOrigin articleOrigin = ArticleOrigin.Unknown)
		{
			var e = CreateArticleEvent(eventName, article);
			e.Parameters["EngageTime"] = engagedTime.ToString();
			e.Parameters["Origin"] = articleOrigin.ToString();
			AddEvent(e);
			SendScreenEventIfNeeded(e.Name);
		}

		/// <summary>
		/// Parameters are added only when present. The event has no screen mapping, so no screen
		/// event call follows.
		/// </summary>
		public void LogPushLoadSucceeded(EventNames eventName, PushFile pushFile, string openMethod, Article article, Channel channel, string failReason)
		{
			var e = new AppEvent(eventName, "PushLoad");
			if (!string.IsNullOrEmpty(openMethod))
			{
				e.Parameters.Add("OpenMethod", openMethod);
			}
			if (pushFile != null)
			{
				e.Parameters.Add("Version", pushFile.version.ToString());
				if (!string.IsNullOrEmpty(pushFile.title))
				{
					e.Parameters.Add("Title", pushFile.title);
				}
				if(!string.IsNullOrEmpty(pushFile.articleID))
				{
					e.Parameters.Add("ArticleID", pushFile.articleID);	
				}
				if (!string.IsNullOrEmpty(pushFile.url))
				{
					e.Parameters.Add("Url", pushFile.url);
				}
				e.Parameters.Add("ChannelId", pushFile.channelId.ToString());
				if (!string.IsNullOrEmpty(pushFile.campaignId))
				{
					e.Parameters["CampaignId"] = "" + pushFile.campaignId;
				}
			}
			if (article != null && !string.IsNullOrEmpty(article.Author))
			{
				e.Parameters.Add("AuthorName", article.Author);
			}
			if  (article != null && !string.IsNullOrEmpty(article.Title))
			{
				e.Parameters.Add("ArticleTitle", article.Title);
			}
			if (channel != null && !string.IsNullOrEmpty(channel.Name))
			{
				e.Parameters.Add("Channel", channel.Name);
			}
			if(!string.IsNullOrEmpty(failReason))
			{
				e.Parameters.Add("ReadingPaneFailure",failReason);
			}
			Logger.Info("Done preparing Push Succeeded event, starting to add the event");
			AddEvent(e);
		}

		public void LogPushLoadFailed(EventNames eventName, string reason)
		{
			var e = new AppEvent(eventName, "PushLoad");
			if (!string.IsNullOrEmpty(reason))
			{
				e.Parameters.Add("Reason", reason);
			}
			AddEvent(e);
		}

		/// <summary>
		/// ChannelChosen updates _currentChannel, which CreateEvent uses and Init keeps. When
		/// eventParam is given, the event's parameters become just the subsection path and the
		/// ticker flag.
		/// </summary>
		public void LogChannelEvent(EventNames eventName, Channel channel, ChannelChosenEventArgs eventParam = null)
		{
			if (channel == null)
			{
				Logger.Error("Channel is null, event " + eventName);
				return;
			}
			if (eventName.Equals(EventNames.ChannelChosen))
			{
				this._currentChannel = channel.Name;
			}
			var e = CreateChannelEvent(eventName, channel);
		    if (eventParam != null)
		    {
		        var subsectionsString = string.Join(AttributesStrings.SUS_SECTIONS_PATH_SEPARATOR, eventParam.SubSectionsPath);
                e.Parameters = new Dictionary<string, string>();
                e.Parameters.Add(AttributesStrings.SUB_SECTIONS_PATH, subsectionsString);
                e.Parameters.Add(AttributesStrings.IS_FROM_TICKER, eventParam.IsFromTicker.ToString());
		    }
			AddEvent(e);
			SendScreenEventIfNeeded(e.Name);
		}

		public void LogMainCanvasEvent(EventNames eventName)
		{
			LogEvent(eventName);
		}

		public void LogVideosEvent(EventNames eventName,string articleID, string videoUrl)
		{
			var e = CreateVideosEvent(eventName, articleID, videoUrl);
			AddEvent(e);
			SendScreenEventIfNeeded(e.Name);
		}
		public void LogWidgetsEvent(EventNames eventName, ActiveWidget widget)
		{
			if (widget == null)
			{
				Logger.Error("Widget is null, event " + eventName);
				return;
			}
			var e = CreateWidgetsEvent(eventName, widget);
			AddEvent(e);
			SendScreenEventIfNeeded(e.Name);
		}

		public void LogMarketplaceEvent(EventNames eventName, MarketplaceItem marketplace)
		{
			if (marketplace == null)
			{
				Logger.Error("Marketplace is null, event " + eventName);
				return;
			}
			var e = CreateMarketplaceEvent(eventName, marketplace);
			AddEvent(e);
			SendScreenEventIfNeeded(e.Name);
		}

		public void LogGalleriesEvent(EventNames eventName, ActiveGallery gallery)
		{
			if (gallery == null)
			{
				Logger.Error("gallery is null, event " + eventName);
				return;
			}
			var e = CreateGalleriesEvent(eventName, gallery);
			AddEvent(e);
			SendScreenEventIfNeeded(e.Name);
		}

		public void LogTimingEvent(EventNames eventName, long elapsedMilliseconds)
		{
			var e = CreateTimingEvent(eventName, elapsedMilliseconds);
			AddEvent(e);
			SendScreenEventIfNeeded(e.Name);
		}

		/// <summary>
		/// The start section becomes the current channel even when it is null or empty.
		/// </summary>
		public void LogSystemInitEvent(EventNames eventName, bool success, string startSection, bool isFirstTimeInit = false,long ellapsedInitTime = 0)
		{
			this._currentChannel = startSection;
			var e = CreateSystemInitEvent(eventName, success, startSection, isFirstTimeInit,ellapsedInitTime);
			AddEvent(e);
			SendScreenEventIfNeeded(e.Name);
		}

		/// <summary>
		/// Category is overwritten to "Monetization" after the article event is created.
		/// </summary>
		public void LogPaywallEvent(EventNames name, ActiveArticle article, string paywallProvider)
		{
			var e = CreateArticleEvent(name, article);
			e.Parameters["Category"] = "Monetization";
			e.Parameters["PaywallProvider"] = paywallProvider;
			e.Parameters["AuthorName"] = article.TheItem.Author;
			AddEvent(e);
			SendScreenEventIfNeeded(e.Name);
		}

		public void LogFontSizeChangeEvent(EventNames eventName, FontSizeChangedArgs args)
		{
			var e = CreateEvent(EventNames.FontSizeChanged);
			e.Parameters.Add("OldSize", args.OldSize.ToString());
			e.Parameters.Add("NewSize", args.NewSize.ToString());
			AddEvent(e);
			SendScreenEventIfNeeded(e.Name);
		}

		/// <summary>
		/// Null tags become an empty list, so Tags is sent as an empty string.
		/// </summary>
		public void LogUserRegisteredToPush(EventNames eventName, string notificationHubId,List<string> tags,string pnsToken)
		{
			if (tags == null)
			{
				tags = new List<string>();
			}
			var e = CreateEvent(EventNames.UserRegisterdToPush);
			e.Parameters.Add("NotificationHubId",notificationHubId);
			e.Parameters.Add("Tags", string.Join(",",tags));
			e.Parameters.Add("PnsToken", pnsToken);
			AddEvent(e);
			SendScreenEventIfNeeded(e.Name);
		}

		/// <summary>
		/// Send screen event if it is the screen creation
		/// </summary>
		/// <param name="eventName"></param>
		private void SendScreenEventIfNeeded(EventNames eventName)
		{
			// Several names map to the same screen; for example, BrowserOpened and LinkClicked
			// both map to "Browser".
			if (_screenNames.ContainsKey(eventName))
			{
				var screenName = _screenNames[eventName];
			    if (screenName!=null)
			    {
			        LogScreenEvent(eventName, screenName);   
			    }
			    else
			    {
			        Logger.Error("screenName is null, event " + eventName, "SendScreenEventIfNeeded");
			    }
			}
		}

		/// <summary>
		/// Screen events skip AddEvent. They are never queued or saved and are dropped while the
		/// analytics service is not initialised or the user has opted out.
		/// </summary>
		private void LogScreenEvent(EventNames eventName, string screenName)
		{
			var e = CreateScreenEvent(eventName, screenName);
			if (_analyticsService != null)
			{
				if (_analyticsService.IsInit && !OptOut)
				{
					_analyticsService.AddEvent(e.CreateTrackScreenEvent());
				}
			}
		}

		#endregion

		/// <summary>
		/// Channel attached to ScreenEngagement events. Init sets it to "None" when it is still
		/// null.
		/// </summary>
		private string _currentChannel;

		/// <summary>
		/// Returns a new list holding the same event objects, or an empty list when there is no
		/// container.
		/// </summary>
		public List<AppEvent> GetEventsCopy()
		{
			if (_eventsContainer == null || _eventsContainer.Events == null)
			{
				return new List<AppEvent>();
			}

			return new List<AppEvent>(_eventsContainer.Events);
		}

		/// <summary>
		/// The one-time replay of events queued before Init. The flag is checked and set under a
		/// lock, so only the first caller proceeds. The events are sent on a background task and
		/// the list is then cleared.
		/// </summary>
		private void SendAllEventsFromContainer()
		{
			var shouldProceed = false;
			lock (_eventsContainer)
			{
				if (!_isInitEventsHandled)
				{
					_isInitEventsHandled = true;
					shouldProceed = _eventsContainer != null && _eventsContainer.Events != null && _eventsContainer.Events.Count > 0;
				}
			}
			if (shouldProceed)
			{
				try
				{
					Task.Factory.StartNew(() =>
					                      	{
					                      		foreach (var e in _eventsContainer.Events)
					                      			{
					                      				SendEventToAnalyticsService(e);
					                      			}

					                      		_eventsContainer.Events.Clear();
					                      	}).ConfigureAwait(false);
				}
				catch (Exception e)
				{
					Logger.Error(e, "SendAllEventsFromContainer");
				}
			}
		}



		/// <summary>
		/// Insights tracking happens even when the user has opted out. When the service is ready,
		/// any queued events are replayed first and then this event is sent. Before the replay has
		/// run, events are queued; after it, events that find the service not ready are only logged
		/// as errors.
		/// </summary>
		private void AddEvent(AppEvent e)
		{
			if (Insights.IsInitialized)
			{
				Insights.Track(e.Name.ToString(), e.Parameters);
			}

			if (!OptOut)
			{
				if (_eventsContainer == null)
				{
					InitLocalEventsContainer();
				}
				if (IsInit && _analyticsService != null && _analyticsService.IsInit)
				{
					SendAllEventsFromContainer();

					SendEventToAnalyticsService(e);
				}
				else
				{
					if (_isInitEventsHandled)
					{
						Logger.Error("Events collection service is not init, but all init events were sent to the analytics services", 
												 "AddEvent");
					}
					else
					{
						if (_eventsContainer != null && _eventsContainer.Events != null)
						{
							_eventsContainer.Events.Add(e);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Close events record the duration and end the session, open events start one, and every
		/// other event is sent as a plain track event. Exceptions are logged and swallowed, so a
		/// failed send never reaches the caller.
		/// </summary>
		private void SendEventToAnalyticsService(AppEvent e)
		{
			try
			{
				var openEvent = e as AppSystemOpenEvent;
				var closeEvent = e as AppSystemCloseEvent;
				if (closeEvent != null)
				{
					// Duration is 0 when no session was opened since start.
					long seleledTime = 0;
					if (_stopwatch != null && _stopwatch.IsRunning)
					{
						seleledTime = _stopwatch.ElapsedMilliseconds;
					}
					closeEvent.Parameters.Add("Duration", seleledTime + string.Empty);

					if (_deviceInfo.DeviceOs == DeviceOS.iOS)
					{
						//The idea is that the session should stop only if the app is in background - for more than MAX_ACTIVITY_TRANSITION_TIME_MS
						//For iOs we will send the session stop event here as the file is saved before being sent to the background
						SendStopSessionSignal(closeEvent);
					}
					else
					{
						//The idea is that the session should stop only if the app is in background - for more than MAX_ACTIVITY_TRANSITION_TIME_MS
						//If the app will be resumed we should not stop the session
						//So we will start a timer that fires if the app is in background - for more than MAX_ACTIVITY_TRANSITION_TIME_MS
						//And we will cancel this time if the app is resumed...
						//Please note that in the restore to screen the end time of the session is kept
						//Thus we allow seamless navigation when a user clicks an article in the notifications panel and closes the app immediately 
						_activityTransitionTimer =
							new RepeatedBackgroundTask(SendStopSessionSignal, closeEvent,
																				 MAX_ACTIVITY_TRANSITION_TIME_MS, -1, false);
					}
					// Upload flushes the analytics service before the container is written to
					// disk.
					_analyticsService.Upload();
					SaveEventsContainerToFile();
				}
				else if (openEvent != null)
				{
					//Cancel send of stop session if soon after stop is suggested an open
					if (_activityTransitionTimer != null)
					{
						// Removing the timer from the registry as well as disposing it stops a
						// pending stop-session from firing after a resume.
						RepeatedTaskRegistry.RemoveRegisteredTask(_activityTransitionTimer);
						_activityTransitionTimer.Dispose();
						_activityTransitionTimer = null;
					}
					lock (_wasInBackgroundLock)
					{
						//A flag to stop a redundant event request for open sessions...
						//some analytic aggregators (google, notably) have wrong ideas about what is a session and sometime bombard us with double open
						//requests - not that it affect their session detection (which still remain wrong and useless)
						if (_wasInBackground)
						{
							// A new stopwatch per session makes Duration measure from this open.
							_stopwatch = _profiler.StartWatcher();
							if (IsInit)
							{
								AddLocation(openEvent);
								var trackEvent = openEvent.CreateTrackEvent();
								Logger.InfoFormat("Sending analytics open event :{0}", trackEvent);
								_analyticsService.OpenSession(trackEvent);
							}
							_wasInBackground = false;
						}
					}
				}
				else
				{
					var trackEvent = e.CreateTrackEvent();
					Logger.InfoFormat("Sending analytics event :{0}", trackEvent);
					_analyticsService.AddEvent(trackEvent);
				}

			}
			catch (Exception ex)
			{
				Logger.Error(ex, "SendEventToAnalyticsService");
			}
		}

		private readonly object _wasInBackgroundLock = new object();

		/// <summary>
		/// This method is called when the session is actually finished or when it is the end of the app activity
		/// </summary>
		/// <param name="closeEventObj"></param>
		private void SendStopSessionSignal(object closeEventObj)
		{
			// Called directly for close events on iOS, or by the timer after
			// MAX_ACTIVITY_TRANSITION_TIME_MS elsewhere. Setting _wasInBackground lets the next
			// open start a new session.
			var closeEvent = closeEventObj as AppSystemCloseEvent;
			if (closeEvent == null)
			{
				return;
			}
			_wasInBackground = true;
			if (IsInit)
			{
				AddLocation(closeEvent);
				var trackEvent = closeEvent.CreateTrackEvent();
				Logger.InfoFormat("Sending analytics close event :{0}", trackEvent);
				_analyticsService.CloseSession(trackEvent);
			}

		}

		/// <summary>
		/// Loads the cached container, then fills in any missing header, event list or version, so
		/// later code can use _eventsContainer.Events without null checks.
		/// </summary>
		private void InitLocalEventsContainer()
		{
			LoadEventsContainerFromFile();
			if (_eventsContainer == null)
			{
				_eventsContainer = new EventsContainerDto();
			}

			if (_eventsContainer.Header == null)
			{
				_eventsContainer.Header = new EventHeaderDto
				                          	{
				                          		PublisherId = _appSettings.AppId,
				                          		TimeStamp = DateTime.Now.Ticks,
				                          		SessionId = new Random(10000000).Next(),
				                          		UserId = "sampleUser",
				                          		AppVersion = "AppVersion1.0"
				                          	};
			}

			if (_eventsContainer.Events == null)
			{
				_eventsContainer.Events = new List<AppEvent>();
			}

			if (string.IsNullOrEmpty(_eventsContainer.Version))
			{
				_eventsContainer.Version = "2.0";
			}
		}

		private EventsContainerDto _eventsContainer;

		/// <summary>
		/// A missing file gives an empty container. Empty text or a read or parse error leaves the
		/// previous value in place, and InitLocalEventsContainer creates a container if that value
		/// is null.
		/// </summary>
		private void LoadEventsContainerFromFile()
		{
			try
			{
				if (_fileStore == null)
				{
					return;
				}
				var filePath = _fileStore.PathCombine(CACHE_FOLDER, CACHE_NAME);

				if (_fileStore.Exists(filePath))
				{
					string jsonTxt;
					_fileStore.TryReadTextFile(filePath, out jsonTxt);

					if (!string.IsNullOrEmpty(jsonTxt))
					{
						_eventsContainer = _jsonConverter.DeserializeObject<EventsContainerDto>(jsonTxt);
					}
				}
				else
				{
					_eventsContainer = new EventsContainerDto();
				}
			}
			catch (Exception ex)
			{
				Logger.Error(ex, "LoadEventsContainerFromFile");
			}
		}

		/// <summary>
		/// Deletes any existing file and writes the whole container as JSON, so the file always
		/// holds one snapshot.
		/// </summary>
		private void SaveEventsContainerToFile()
		{
			try
			{
				if (_fileStore == null || _jsonConverter == null)
				{
					return;
				}
				_fileStore.EnsureFolderExists(CACHE_FOLDER);
				var filePath = _fileStore.PathCombine(CACHE_FOLDER, CACHE_NAME);

				if (_fileStore.Exists(filePath))
				{
					_fileStore.DeleteFile(filePath);
				}

				var jsonTxt = _jsonConverter.SerializeObject(_eventsContainer);

				_fileStore.WriteFile(filePath, jsonTxt);
			}
			catch (Exception ex)
			{
				Logger.Error(ex, "SaveEventsContainerToFile");
			}
		}

		#region Event Creators

		private AppEvent CreateBrowserEvent(EventNames eventName, string url)
		{
			var e = new AppEvent(eventName, "browser");
			if (url != null)
			{
				e.Parameters.Add("url", url);
			}
			return e;
		}
		
		/// <summary>
		/// A Channel parameter is added only for ScreenEngagement and only when the current channel
		/// is not the "None" sentinel.
		/// </summary>
		private AppEvent CreateEvent(EventNames eventName)
		{
			
			var e = new AppEvent(eventName, string.Empty);
			if (eventName == EventNames.ScreenEngagement)
			{
				if (_currentChannel != "None")
				{
					e.Parameters.Add("Channel", _currentChannel);
				}
			}
			return e;
		}

		/// <summary>
		/// The caller's dictionary object becomes the event's parameter collection.
		/// </summary>
		private AppEvent CreateEvent(EventNames eventName, Dictionary<string, string> eventParams)
		{
			var e = new AppEvent(eventName, string.Empty) { Parameters = eventParams };
			return e;
		}

		private AppEvent CreateEngagementEvent(EventNames eventName)
		{
			var e = new AppEngagementEvent(eventName);
			return e;
		}

		private AppScreenEvent CreateScreenEvent(EventNames eventName, string screenName)
		{
			var e = new AppScreenEvent(eventName, "screen", screenName);
			return e;
		}


		/// <summary>
		/// LocationTaken returns a location-changed event and ignores the attributes. For other
		/// events only non-empty values are copied.
		/// </summary>
		private AppEvent CreateSystemEvent(EventNames eventName, Dictionary<string, string> attributes = null)
		{
			if (eventName == EventNames.LocationTaken)
			{
				return new AppUserLocationChangedEvent(50, 50);
			}
			var e = new AppSystemEvent(eventName);

			if (attributes != null)
			{
				foreach (var pair in attributes)
				{
					if (pair.Value != null && !pair.Value.Equals(string.Empty))
					{
						e.Parameters.Add(pair.Key, pair.Value);
					}
				}
			}
			return e;
		}

		private AppSystemOpenEvent CreateSystemOpenEvent(AppStartMode startMode)
		{
			var e = new AppSystemOpenEvent(startMode);
			return e;
		}

		private AppEvent CreateLinkEvent(EventNames eventName, string url)
		{
			var e = new AppEvent(eventName, "browser");
			if (url != null)
			{
				e.Parameters.Add("url", url);
			}
			return e;
		}

		private AppEvent CreateSyndicationLinkEvent(EventNames eventName, UrlSource urlSource)
		{
			var e = new AppEvent(eventName, "browser");
			if (urlSource != null)
			{
				e.Parameters.Add("url", urlSource.Url);
				e.Parameters.Add("source", urlSource.SourceName);
			}
			return e;
		}


		private AppSystemCloseEvent CreateSystemCloseEvent()
		{
			var e = new AppSystemCloseEvent();
			return e;
		}

		private AppEvent CreateArticleEvent(EventNames eventName, ActiveArticle article)
		{
			var e = new AppEngagementArticleEvent(eventName,article);
            return e;
        }

		private AppEvent CreateChannelEvent(EventNames eventName, Channel channel)
		{
			var e = new AppEngagementChannelEvent(eventName, channel.Name,channel.ManageEnabled.ToString());
			return e;
		}

		private AppEvent CreateTimingEvent(EventNames eventName, long ellapesedMilliseconds)
		{
			var e = new AppSystemTimingEvent(eventName, ellapesedMilliseconds);
			return e;
		}
		
		/// <summary>
		/// EllapsedMs and BinnedEllapsedMs are added only when a non-zero init time is given.
		/// </summary>
		private AppEvent CreateSystemInitEvent(EventNames eventName, bool success, string startChannel, bool isFirstTimeInit, long ellapsedInitTime)
		{
			var e = new AppSystemEvent(eventName);
			e.Parameters.Add("Success", success + string.Empty);
			if (!string.IsNullOrEmpty(startChannel))
			{
				e.Parameters.Add("ChannelName", startChannel);
			}
			e.Parameters.Add("FirstTime", isFirstTimeInit.ToString());
			if(ellapsedInitTime != 0)
			{
				e.Parameters.Add("EllapsedMs",ellapsedInitTime.ToString());
				e.Parameters.Add("BinnedEllapsedMs",GetBinnedTime(ellapsedInitTime));
			}
			return e;
		}

		/// <summary>
        /// Returns the bucket the INIT time falls into
        /// </summary>
        /// <param name="milliSeconds"></param>
        /// <returns></returns>
        private string GetBinnedTime(long milliSeconds)
        {
            // Integer division picks the bucket. For example, 1234 ms gives 2 buckets, so the
            // range is "1000-1500"; exactly 500 gives "500-1000".
            long numOfBuckets = milliSeconds / BINNED_TIME_INTERVAL;
            long startRange = numOfBuckets * BINNED_TIME_INTERVAL;
            long endRange = (numOfBuckets + 1) * BINNED_TIME_INTERVAL;
            string binnedTime = startRange.ToString() + "-" + endRange.ToString();
            return binnedTime;
        }
		
		private AppEvent CreateSocialEvent(EventNames eventName, string networkName, Article article, bool? isShared = null, string channelName = null)
		{
			var e = new AppSocialItemEvent(eventName, networkName, article, isShared,channelName);
			return e;
		}

		private AppMonetizationEvent CreateMonetizationEvent(EventNames eventName, AdRequest adRequest, Article currentArticle)
		{
			var e = new AppMonetizationEvent(eventName, adRequest, currentArticle);
			return e;
		}

		private AppEvent CreateVideosEvent(EventNames eventName, string articleId, string videoUrl)
		{
			var e = new AppEngagementVideoEvent(eventName, articleId, videoUrl);
			return e;
		}

		private AppEvent CreateWidgetsEvent(EventNames eventName, ActiveWidget widget)
		{
			var e = new AppEngagementWidgetEvent(eventName, widget.TheItem.Title);
			return e;
		}

		private AppEvent CreateMarketplaceEvent(EventNames eventName, MarketplaceItem marketplaceItem)
		{
			var e = new AppEngagementMarketplaceEvent(eventName, marketplaceItem.Name);
			return e;
		}

		private AppEvent CreateGalleriesEvent(EventNames eventName, ActiveGallery gallery)
		{
			// The gallery id is turned into a string by concatenation.
			var e = new AppEngagementGalleryEvent(eventName, gallery.TheItem.Info.Id + string.Empty, gallery.TheItem.Info.Url, gallery.TheItem.Info.ChannelName);
			return e;
		}

		#endregion


	    /// <summary>
	    /// Called by InitTrackService and InitAppParams. It reads SessionCount with a default of 1,
	    /// adds campaign ids as a JSON array only when there are any, and blocks on GetIp, adding
	    /// Ip only when an address was found.
	    /// </summary>
	    private Dictionary<string, string> CreateAppParams()
	    {
	       
            int sessionId = _settings.GetValue("SessionCount", 1);
	        Logger.Info("(init app parameters) Session id was read as:" + sessionId);
	       
	        var appParams = new Dictionary<string, string> 
				                           {
					                           {"AppId", _appSettings.AppId},
												{"ADID", _deviceInfo.ADID},
					                           {"DeviceOs", _deviceInfo.DeviceOs.ToString()},
					                           {"DeviceType", _deviceInfo.DeviceType.ToString()},
					                           {"Language", _deviceInfo.Language},
					                           {"DeviceId", _deviceInfo.DeviceId},
					                           {"OsVersion", _deviceInfo.DeviceOsVer},
					                           {"DeviceModel", _deviceInfo.DeviceModel},
					                           {"SessionCount", "" + sessionId}
				                           };

            var campaignsId = _campaignService.Campaigns.Select(c => c.Id).ToList<int>();
            if (campaignsId.Count > 0)
            {
                string jsonTxt = _jsonConverter.SerializeObject(campaignsId);
                appParams["Campaigns"] = jsonTxt;
            }
            var clientIp = GetIp().Result;
            if (!string.IsNullOrEmpty(clientIp))
            {
                appParams.Add("Ip", clientIp);
            }
                return appParams;

	    }
                
	}
}
