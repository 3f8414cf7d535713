/*
 * Holds every service handed to the constructor, exposes each through a read-only property, and
 * starts them in two phases. Init runs InitServices on the caller's thread, which blocks in turn
 * on the Connectivity, Server and AccountInfo Init tasks and then on the mandatory services, and
 * records the outcome in IsInit and IsLoading. Each real change of IsLoading publishes a
 * LoadingChangedMessage through the messenger. PostInit later runs on a background dispatch: it
 * inits the postponed services, then calls PostInit on each entry of _services, sleeping between
 * entries. AccountInfo has to be loaded before InitMandatoryServices or GetPostponedServices runs,
 * because both read its AccountInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using Chance.MvvmCross.Plugins.UserInteraction;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.Plugins.Network.Reachability;
using Cirrious.MvvmCross.Plugins.ThreadUtils;
using Evtevel.Core.Events;
using Evtevel.Plugin;
using Evtevel.Plugin.CrashReports.RayGun;
using Evtevel.Plugin.Cryptography;
using Evtevel.Plugin.Device;
using Evtevel.Plugin.Logger;
using Evtevel.Plugins.Ads;
using Evtevel.Utils.RestClient;
using Synolor.Core.Attributes;

namespace Evtevel.Core.Services
{
	/// <summary>
	/// Implements IService itself, but it never adds itself to _services, and DoPostInitAsync also
	/// skips any entry equal to this.
	/// </summary>
	public class FactoryService : IFactoryService, IService
	{
		/// <summary>
		/// Not readonly and checked for null before use; a null value only removes the delay
		/// between PostInit calls.
		/// </summary>
		private IMvxThreadSleep _threadSleep;
		private readonly IContentService _contentService;
		private readonly IChannelManagementService _channelManagementService;
		private readonly IServerService _serverService;
		private readonly IDeviceInfo _deviceInfo;
		private readonly IAppSettings _appSettings;
		private readonly IAnnotationsService _annotationsService;
		private readonly IArticleService _articleService;
		private readonly IRestService _restService;
		private readonly ISynolorService _synolorService;
		private readonly IWidgetService _widgetService;
		private readonly IAdsService _adsService;
		private readonly IGalleryService _galleryService;
		private readonly IMvxMessenger _messenger;
		private readonly IProfiler _profiler;
		private readonly IEventCollectionService _eventsService;
		private readonly IUserService _userService;
		private readonly IMvxReachability _reachability;
		private readonly IConnectivityService _connectivity;
		private readonly IPaywallService _paywall;
		private readonly IAccountInfoService _accountInfoService;
		private readonly IUserInteraction _userInteraction;
		private readonly ISyndicationService _syndicationService;
		private readonly IInAppBillingService _inAppBillingService;
		private readonly IDataService _dataService;
		private readonly ISettings _settings;
		private readonly IInAppMessagesService _inAppMessagesService;
		private readonly ILocationService _locationService;
		private readonly ICrashReportService _crashReportService;
		private readonly IToolTipService _toolTipService;
		private readonly ICryptographyService _cryptographyService;
		private readonly IPushNotificationService _pushNotificationService;
		private readonly IDataPointsService _dataPointsService;
		private readonly IThirdPartySDKPasiveActivationService _sdkActivationService;
		private readonly ICampaignService _campaignService;

		/// <summary>
		/// The services whose IsInit values decide the shortcut in InitServices and which receive
		/// PostInit. Rest, device info, app settings, messenger, profiler, reachability, user
		/// interaction, settings, data, crash report, cryptography and campaign services are not in
		/// it.
		/// </summary>
		private readonly List<IService> _services;
		private bool _isLoading;
		private bool _isInit;
		private bool _isInitWithConnectivity;
		private static readonly ILog Logger = LogManager.GetLogger(nameof(FactoryService));

		public FactoryService(IContentService contentService, IChannelManagementService channelManagementService, 
			IArticleService articleService, 
			IRestService restService, ISynolorService synolorService, IWidgetService widgetService, IAdsService adsService, 
			IMvxMessenger messenger, IProfiler profiler, IServerService serverService,
			IDeviceInfo deviceInfo, IAppSettings appSettings, IAnnotationsService annotationsService,
			IGalleryService galleryService, IEventCollectionService eventsService, IUserService userService,
		    IMvxReachability reachability, IConnectivityService connectivity, IPaywallService paywall,
			IAccountInfoService accountInfoService, IUserInteraction userInteraction, ISettings settings,
			IInAppMessagesService inAppMessagesService, ISyndicationService syndicationService,
			ILocationService locationService, IInAppBillingService inAppBillingService, 
			IDataService dataService,ICrashReportService crashReportService,IToolTipService toolTipService, 
			ICryptographyService cryptographyService,IPushNotificationService pushNotificationService, 
			IDataPointsService dataPointsService, IMvxThreadSleep threadSleep, IThirdPartySDKPasiveActivationService sdkThirdParties,
			ICampaignService campaignService)
		{
			_contentService = contentService;
			_channelManagementService = channelManagementService;
			_articleService = articleService;
			_restService = restService;
			_synolorService = synolorService;
			_widgetService = widgetService;
			_adsService = adsService;
			_serverService = serverService;
			_deviceInfo = deviceInfo;
			_appSettings = appSettings;
			_annotationsService = annotationsService;
			_messenger = messenger;
			_profiler = profiler;
			_galleryService = galleryService;
			_eventsService = eventsService;
			_userService = userService;
		    _reachability = reachability;
			_connectivity = connectivity;
			_paywall = paywall;
			_accountInfoService = accountInfoService;
			_userInteraction = userInteraction;
		    _syndicationService = syndicationService;
			_settings = settings;
			_inAppMessagesService = inAppMessagesService;
			_locationService = locationService;
			_inAppBillingService = inAppBillingService;
		    _dataService = dataService;
		    _crashReportService = crashReportService;
		    _toolTipService = toolTipService;
		    _cryptographyService = cryptographyService;
		    _pushNotificationService = pushNotificationService;
		    _dataPointsService = dataPointsService;
		    _sdkActivationService = sdkThirdParties;
		    _campaignService = campaignService;
		    _threadSleep = threadSleep;

		    // Fields, the AccountInfoService property and raw parameters are mixed here; they hold
		    // the same references. The property works only because _accountInfoService is assigned
		    // earlier in this constructor. The list has 22 entries.
		    _services = new List<IService>
			{
				this._contentService,
				this._channelManagementService,
			    this._articleService,
				this._synolorService,
				this._widgetService,
			    this._adsService,
				this._serverService,
				this._annotationsService,
				this._galleryService,
				this._eventsService,
				this._userService,
				this._connectivity,
				this._paywall,
				this.AccountInfoService,
                _syndicationService,
				_inAppMessagesService,
				_locationService,
				_inAppBillingService,
                _toolTipService,
                pushNotificationService,
                dataPointsService, 
                sdkThirdParties
			};
		}

	    /// <summary>
	    /// Fire and forget: the Task from Init is dropped, so the caller never sees its bool
	    /// result.
	    /// </summary>
	    public void InitAsync()
	    {
		    MvxAsyncDispatcher.BeginAsync(()=> 
		                                            {
				                                        Init();
			                                        });
	    }


	    /// <summary>
	    /// Has no await, so it runs synchronously and returns an already completed task. After an
	    /// exception IsInit keeps its previous value (false on a first run) and is returned as is.
	    /// </summary>
	    public virtual async Task<bool> Init()
	    {
		    IsLoading = true;

		    // A service that throws ends the loading, so the retries that wait for it can run.
		    try
		    {
			    InitServices();
		    }
		    catch (Exception e)
		    {
			    Logger.Error(e, "Init");
			    IsLoading = false;
		    }

		    bool isReady = IsInit;

		    return isReady;	
	    }

	    public void PostInit()
	    {
		     // DoPostInitAsync runs on a background thread, so the sleeps inside it do not block
		     // the caller.
		     MvxAsyncDispatcher.BeginAsync(DoPostInitAsync);
		}

	    private void DoPostInitAsync()
	    {
		    InitPostponedServices();
			// The delay applies after every entry of _services, including null or skipped ones, so
			// a first load sleeps 22 times 1000 ms, about 22 seconds in all; later loads sleep 0
			// ms.
			int loadDelayMls = 0;
			if (IsFirstLoad)
			{
				//in order to load ads properly we need this delay on the first app launch in case demo ads are being used.
				loadDelayMls = 1000;
			}
		    foreach(IService service in _services)
		    {
				if (service != null && service != this)
			    {
						service.PostInit();
			    }

				if (_threadSleep != null)
				{
					_threadSleep.Sleep(TimeSpan.FromMilliseconds(loadDelayMls));
				}
			}

			// Cleared only here. If InitServices took its early return, IsFirstLoad still holds
			// whatever it had before.
			IsFirstLoad = false;
	    }

	    private void FireMessage(MvxMessage message)
		{
			Messenger.Publish(message);
		}


		/// <summary>
		/// Publishes only when the value actually changes, so setting true twice sends one message.
		/// </summary>
		public bool IsLoading
		{
			get { return _isLoading; }
			private set
			{
				if (_isLoading != value)
				{
					_isLoading = value;
					FireLoadingChanged();
				}
			}
		}
		
		private void FireLoadingChanged()
		{
			FireMessage(new LoadingChangedMessage(this));
		}

		private bool GetIsFirstLoad()
		{
			// An absent "firstLoad" setting reads as false, so a fresh install reports a first
			// load. ShowFirstLoadMessage stores true, so the next launch reads false.
			bool isFirstLoad = (!_settings.GetValue<bool>("firstLoad", false));
			return isFirstLoad;
		}

		/// <summary>
		/// Shows nothing itself. It sets IsFirstLoad and, on a first load, stores the firstLoad
		/// flag and a text size of 1. With null settings IsFirstLoad is left unchanged.
		/// </summary>
		private void ShowFirstLoadMessage()
		{
			if (_settings == null)
			{
				return;
			}

			IsFirstLoad = GetIsFirstLoad();

			if (!IsFirstLoad)
			{
				return;
			}
		
			_settings.AddOrUpdateValue("firstLoad", true);
			_settings.AddOrUpdateValue(AttributesStrings.TEXT_SIZE_KEY, 1);
		}

		/// <summary>
		/// Set during InitServices and read and then cleared by DoPostInitAsync, so PostInit should
		/// follow Init.
		/// </summary>
		public bool IsFirstLoad { get; private set; }

		public bool IsInit
	    {
	        get { return _isInit; }
	        private set {
	                        _isInit = value;
	                    }
	    }

		/// <summary>
		/// Snapshot of IsConnected at the end of a full InitServices run; the early-return path
		/// leaves it untouched.
		/// </summary>
		public bool IsInitWithConnectivity
		{
			get { return _isInitWithConnectivity; }
			private set
			{
				_isInitWithConnectivity = value;
			}
		}

		protected virtual void InitServices()
		{
			// A single null entry makes this false, so the full startup runs again even if every
			// other service is ready.
			if (_services.All(s => s != null && s.IsInit))
			{
				IsInit = true;
				IsLoading = false;
				return;
			}

			using( this.Profiler.Profile(Logger) )
			{
				ShowFirstLoadMessage();

				Logger.InfoFormat("Init services for device {0}", _deviceInfo.DeviceId);

				// Each .Result blocks until that service finishes, so these three run one after
				// another. The new call sits on the left of &&, so every Init still runs after an
				// earlier one fails. For example, Connectivity false makes isReady false, yet
				// Server and AccountInfo still initialize.
				bool isReady = Connectivity.Init().Result;

				isReady = ServerService.Init().Result && isReady;

				isReady = AccountInfoService.Init().Result && isReady;
				// Runs after AccountInfoService.Init so ComscoreOn comes from loaded account info.
				InitComScore();
				isReady = InitMandatoryServices() && isReady;

				// True only if Connectivity, Server, AccountInfo and every awaited mandatory task
				// returned true.
				IsInit = isReady;
				IsLoading = false;
			}

			IsInitWithConnectivity = _connectivity.IsConnected;
		}

		/// <summary>
		/// Resolves the activation service from the Mvx container instead of using
		/// _sdkActivationService. A NullReferenceException, for example from missing AccountInfo,
		/// is logged at info level and swallowed; other exceptions reach the catch in Init.
		/// </summary>
		private void InitComScore()
		{
			try
			{
				if (this.AccountInfoService != null)
				{
					IThirdPartySDKPasiveActivationService pasiveActivationService;
					Mvx.TryResolve<IThirdPartySDKPasiveActivationService>(out pasiveActivationService);
					if (pasiveActivationService != null)
						pasiveActivationService.TurnOnOffComScore(this.AccountInfoService.AccountInfo.ComscoreOn);
				}
			}
			catch (NullReferenceException e)
			{
				Logger.Info("comScore info was not inited at this point");
			}
		}

		/// <summary>
		/// Every Init in the list is started before any .Result is read, so they can overlap.
		/// Results are then collected in list order and combined so that any false makes the result
		/// false.
		/// </summary>
		private bool InitMandatoryServices()
		{
			bool result = true;
			List<Task<bool>> tasksLoading = new List<Task<bool>>()
			{
				ArticleService.Init(),
				SynolorService.Init(),
				ContentService.Init(),
				ChannelManagementService.Init()
			};
			// If AccountInfo is null this throws, and the catch in Init ends the loading. With the
			// flag on, DataPoints and Campaign become mandatory; with it off, GetPostponedServices
			// adds DataPoints instead.
			if (_accountInfoService.AccountInfo.EnableTargetOptimizations)
			{
				tasksLoading.Add(DataPointsService.Init());
				tasksLoading.Add(CampaignService.Init());
			}
			foreach (Task<bool> task in tasksLoading)
			{
							result = task.Result && result;
					}
			// Started without waiting and with their results ignored, so they never affect the
			// returned value.
			EventsService.Init();
			AnnotationsService.Init();
			PushNotificationService.Init();

			return result;
		}

		private void InitPostponedServices()
		{
			List<IService> services = GetPostponedServices();
			// The skip happens only when every postponed service is already initialized. Otherwise
			// Init is called on all of them again, including ones already initialized, without
			// awaiting the tasks.
			bool servicesInited = services.All(service => service.IsInit);
			if (servicesInited)
				return;
			foreach (IService service in services)
			{
				service.Init();
			}

			// Logs the cold-start event only after a pass that called Init, not when the pass was
			// skipped.
			EventsService.LogSystemOpenEvent(AppStartMode.ColdStart);
		}

		private List<IService> GetPostponedServices()
		{
			// In-app billing joins the postponed set only when the "InAppBillingOn" setting is
			// true; it defaults to false.
			bool inAppSettings = _settings.GetValue<bool>("InAppBillingOn", false);
			var services = new List<IService>
			{
				EventsService,
				ToolTipService,
				AdsService,
				GalleryService,
				LocationService,
				Paywall,
                InAppMessagesService,
				SyndicationService,
				WidgetService,
			};
			if (inAppSettings)
			{
				services.Add(InAppBillingService);
			}
			// The complement of the check in InitMandatoryServices, so DataPoints is initialized
			// in just one of the two phases for a given flag value.
			if (!_accountInfoService.AccountInfo.EnableTargetOptimizations)
			{
				services.Add(DataPointsService);
			}

			return services;
		}

		/// <summary>
		/// These getters return fields set once in the constructor and never reassigned.
		/// </summary>
		public IContentService ContentService
		{
			get { return _contentService; }
		}

		public IChannelManagementService ChannelManagementService
		{
			get { return _channelManagementService; }
		}

		public ILocationService LocationService
		{
			get { return _locationService; }
		}

		public IEventCollectionService EventsService
		{
			get { return _eventsService; }
		}

		public IAnnotationsService AnnotationsService
		{
			get { return _annotationsService; }
		}

		public IDeviceInfo DeviceInfo
		{
			get { return _deviceInfo; }
		}

		public IAppSettings AppSettings
		{
			get { return _appSettings; }
		}

		public IServerService ServerService
		{
			get { return _serverService; }
		}

		public IArticleService ArticleService
		{
			get { return _articleService; }
		}

		public IRestService RestService
		{
			get { return _restService; }
		}

		public ISynolorService SynolorService
		{
			get { return _synolorService; }
		}

		public IWidgetService WidgetService
		{
			get { return _widgetService; }
		}

	    public IAdsService AdsService
	    {
	        get { return _adsService; }
	    }

		public IGalleryService GalleryService
		{
			get { return _galleryService; }
		}

		public IMvxMessenger Messenger
		{
			get { return _messenger; }

		}

		public IProfiler Profiler
		{
			get { return _profiler; }
		}

		public IUserService UserService
		{
			get { return _userService; }
		}

	    public IMvxReachability Reachability
	    {
	        get { return _reachability; }
	    }

		public IConnectivityService Connectivity
		{
			get { return _connectivity; }
		}

		public IPaywallService Paywall
		{
			get
			{
				return _paywall;
			}
		}

		public IAccountInfoService AccountInfoService
		{
			get
			{
				return _accountInfoService;
			}
		}

		public IUserInteraction UserInteraction
		{
			get { return _userInteraction; }
		}

        public ISyndicationService SyndicationService
        {
            get { return _syndicationService; } 
        }

		public IInAppBillingService InAppBillingService
		{
			get { return _inAppBillingService; }
		}

		public ISettings Settings
		{
			get { return _settings; }
		}

		public IInAppMessagesService InAppMessagesService
		{
			get { return _inAppMessagesService; }
		}
        public IDataService DataService
	    {
	        get { return _dataService; }
	    }

	    public ICrashReportService CrashReportService
	    {
	        get { return _crashReportService; }
	    }

	    public IToolTipService ToolTipService
	    {
	        get { return _toolTipService; }
	    }

	    public ICryptographyService CryptographyService
	    {
	        get { return _cryptographyService; }
	    }

	    public IPushNotificationService PushNotificationService
	    {
	        get { return _pushNotificationService; }
	    }

	    public IDataPointsService DataPointsService
	    {
	        get { return _dataPointsService; }
	    }

		public ICampaignService CampaignService
		{
			get { return _campaignService; }
		}
	}

	/// <summary>
	/// A plain data holder with a version string and a modification time; it has no behavior of its
	/// own.
	/// </summary>
	public class SynolorSettings
	{
		public SynolorSettings()
		{
		}

		public string Version { get; set; }

		public long TimeModified { get; set; }
	}
}
