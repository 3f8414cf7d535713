/*
 * Loads and refreshes the account's service settings and applies some of them to the app. Init
 * first takes the stored copy from the data service and asks the server only when none is stored
 * and the device is connected. If both give nothing it falls back to an empty AccountInfo, so the
 * AccountInfo property is non-null once IsInit is true. PostInit sets up a repeated background
 * task whose callback, CheckAccountInfoUpdate, refreshes from the server and turns exceptions into
 * false. HandleRecievedAccountInfo applies received values: crash report attachment, settings
 * entries, the grey-out flag and Application Insights start-up on the main thread.
 */
using System;
using System.Threading.Tasks;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using Cirrious.CrossCore.Core;
using Cirrious.MvvmCross.Plugins.Messenger;
using AI.XamarinSDK.Abstractions;
using Evtevel.Core.Dtos;
using Evtevel.Core.Utils;
using Evtevel.Plugin;
using Evtevel.Plugin.CrashReports.RayGun;
using Evtevel.Plugin.Device;
using Evtevel.Plugin.Logger;
using Evtevel.Utils.RestClient;

namespace Evtevel.Core.Services
{
	public partial class AccountInfoService : IAccountInfoService
	{
		/// <summary>
		/// Keys under which HandleRecievedAccountInfo writes values into ISettings. They are public
		/// so other code can read the same entries.
		/// </summary>
		public const string ENABLE_GREY_OUT_ON_READ_ARTICLES = "EnableGreyOutOnReadArticles";
		public const string XAMARIN_INSIGHTS_APP_ID = "XamarinInsightsAppId";
		public const string XAMARIN_INSIGHTS_ON = "XamarinInsightsOn";
		public const string IN_APP_BILLING_ON = "InAppBillingOn";
		
		readonly ISettings _settings;
		readonly ICrashReportService _crashReportService;
		readonly IAppSettings _appSettings;
        readonly IServerService _serverService;
		readonly IDataService _dataService;
		readonly IRestService _restService;
		readonly IMvxMessenger _messenger;
		readonly IProfiler _profiler;
		readonly IConnectivityService _connectivity;
		readonly IApplicationInsights _appInsights;
		readonly IDeviceInfo _deviceInfo;
	    private bool _enableGreyOut;

	    /// <summary>
	    /// The type name, used as the logger's tag.
	    /// </summary>
	    static readonly string ClassTagName = typeof(AccountInfoService).Name;
		static readonly ILog Logger = LogManager.GetLogger(ClassTagName);
	
		long _lastAccountInfoManagementMessageId;
        
		/// <summary>
		/// Current account settings, null until Init sets it. After a completed Init it is never
		/// null, because Init ends by substituting an empty instance.
		/// </summary>
		AccountInfo _accountInfo;
		
		/// <summary>
		/// Created once by PostInit and kept so that later PostInit calls do not create a second
		/// task.
		/// </summary>
		RepeatedBackgroundTask _accountInfoManagementTask;			
		
		public AccountInfoService(	IRestService restService,
									IServerService serverService,
									IDataService dataService, 
									IMvxMessenger messenger, 
									IProfiler profiler, 
									IConnectivityService connectivity,
									ICrashReportService crashReportService,
									IAppSettings appSettings,
									ISettings settings,
									IApplicationInsights applicationInsights,
									IDeviceInfo deviceInfo)
		{
			_restService = restService;
			_serverService = serverService;
			_dataService = dataService;
			_messenger = messenger;
			_profiler = profiler;
			_connectivity = connectivity;
			_crashReportService = crashReportService;

			_appSettings = appSettings;
			_settings = settings;
		    _appInsights = applicationInsights;
            _deviceInfo = deviceInfo;
		}

		/// <summary>
		/// Set only by Init. Once it is true, later Init calls return true at once without
		/// reloading.
		/// </summary>
		public bool IsInit { get; private set; }

		public void PostInit()
		{
            // The null check means a second PostInit call keeps the existing task. The refresh
            // interval comes from the server service's ArticlesManagmentFrequency.
            if (_accountInfoManagementTask == null)
			{
				_accountInfoManagementTask = new RepeatedBackgroundTask(
					CheckAccountInfoUpdate, 
					5000, 
					_serverService.ArticlesManagmentFrequency,
					false);
			}
		}

		public async Task<bool> Init()
		{
			var result = false;

			if (IsInit) return true;

			// Stored data comes first and the network is used only when nothing was stored, so an
			// offline start with stored data needs no connection.
			InitLocalAccountInfo ();
			
			if (_accountInfo == null && _connectivity.IsConnected) 
            {
				// ConfigureAwait(false) lets the rest of Init continue on a thread-pool thread
				// instead of the caller's context.
				await InitRemoteAccountInfo().ConfigureAwait(false);                
			}			
			
			// Fallback for a skipped or empty remote load: callers get a blank AccountInfo with
			// default values rather than null.
			if (_accountInfo == null)
	        {
	            _accountInfo = new AccountInfo();
	        }

			IsInit = true;
			result = IsInit;
			
			return result;
		}

		void InitLocalAccountInfo()
		{
			// Returns early when settings are already held, so a loaded instance is not replaced
			// by the stored one.
			if (_accountInfo != null) return;
			
			using (_profiler.Profile(Logger))
			{
				// The ?? falls back to _accountInfo, which is null here after the guard. A missing
				// stored copy therefore leaves it null and lets Init try the server. The profiler
				// scope covers only the read.
				_accountInfo = _dataService.GetAccountInfoManagementData () ?? _accountInfo;                  
			}				
		}

		private void HandleRecievedAccountInfo(AccountInfo accountInfo)
		{
			try
			{
				// With no crash report service, the method returns before any settings are written
				// or Application Insights is started.
				if (_crashReportService == null)
					return;

				// Acts only when the wanted state differs from the current one. Example: On is
				// true, the service is not attached and the id is non-empty, so Attach(id) runs.
				// On is false while attached, so Detach runs. On is true with an empty id, so
				// Detach runs.
				if (accountInfo.CrashReportingServiceOn != _crashReportService.IsAttached)
				{
					if (_crashReportService.IsAttached == true || (string.IsNullOrEmpty(accountInfo.CrashReportingServiceAppId) == true))
					{
						_crashReportService.Detach();
					}
					else
					{
						_crashReportService.Attach(accountInfo.CrashReportingServiceAppId);
					}
				}

				// Null becomes an empty string before it is stored.
				string xamarinInsightsAppID = accountInfo.XamarinInsightsAppId ?? String.Empty;      
                
				_settings.AddOrUpdateValue(XAMARIN_INSIGHTS_APP_ID, xamarinInsightsAppID);
				_settings.AddOrUpdateValue(XAMARIN_INSIGHTS_ON, accountInfo.XamarinInsightsOn);
				_settings.AddOrUpdateValue(IN_APP_BILLING_ON, accountInfo.InAppBillingOn);

                // Stored as the bool's string form, "True" or "False", unlike the two bool entries
                // above, so readers of this key get a string.
                _settings.AddOrUpdateValue(ENABLE_GREY_OUT_ON_READ_ARTICLES, accountInfo.EnableGreyOutReadArticles.ToString());  
			    // Also kept in memory for the EnableGreyOut property.
			    EnableGreyOut = accountInfo.EnableGreyOutReadArticles;

                // The key counts only while ApplicationInsightsOn is set. Otherwise it is empty
                // and the setup below is skipped.
                string appInsightsKey = (accountInfo.ApplicationInsightsOn) ? accountInfo.ApplicationInsightsKey : string.Empty;

                if (_appInsights != null && !string.IsNullOrEmpty(appInsightsKey))
                {
					// Setup, the user id taken from the device's ADID, and Start run as one action
					// on the main thread through the MvvmCross dispatcher, in that order.
					MvxSingleton<Cirrious.CrossCore.Core.IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
		             {
						 _appInsights.Setup(appInsightsKey);
						 _appInsights.SetUserId(_deviceInfo.ADID);
						 _appInsights.Start();
					 });
                }
			}
			catch (Exception ex)
			{
				// Any failure is logged and swallowed, so the steps after the failing one are
				// skipped for this update.
				Logger.Error(ex, "HandleRecievedAccountInfo");
			}                   
		}        

		/// <summary>
		/// Copies each mapped field from the DTO's Data and takes UniqueId from the DTO itself.
		/// Several names differ between the two sides: DisqusForumName becomes DisqusForumUrl,
		/// CrashReportingServiceKey becomes CrashReportingServiceAppId, AndroidGoogleProjectNum
		/// becomes PushAndroidSenderId, PlacerAcountKey becomes PlacerAccountId, and
		/// OoyalaPublisherCode becomes OoyalaPcode. ContactUrl, DisqusArticleIdAsIdentifier and
		/// DisqusUrlIdentifierRegEx are not assigned and keep their defaults. A null Data throws a
		/// NullReferenceException at the first read.
		/// </summary>
		static AccountInfo ExtractAccountInfo(GetAccountInformationDto accountInformationDto)
		{
			var accJson = accountInformationDto.Data;

			AccountInfo accountInfo = new AccountInfo 
            {
                ComscoreCustomerId = accJson.ComscoreCustomerId,
                ComscoreSecretKey = accJson.ComscoreSecretKey,
                ComscoreOn = accJson.ComScoreON,
                ShouldAppBeOpenedOnFirstChannel = accJson.ShouldAppBeOpenedOnFirstChannel,
                UniqueId = accountInformationDto.UniqueId,
			    FacebookOn = accJson.FacebookOn,
			    FacebookKey = accJson.FacebookKey,
			    FacebookSecretKey = accJson.FacebookSecretKey,
			    FacebookDisplayName = accJson.FacebookDisplayName,
			    GooglePlusOn = accJson.GooglePlusOn,
			    TwitterOn = accJson.TwitterOn,
			    TwitterKey = accJson.TwitterKey,
			    TwitterSecretKey = accJson.TwitterSecretKey,
			    TwitterCallbackUrl = accJson.TwitterCallbackUrl,
			    GAnaliticsOn = accJson.GAnaliticsOn,
			    GoogleAnalyticsKey = accJson.GoogleAnalyticsKey,
			    DisqusOn = accJson.DisqusOn,
			    DisqusForumUrl = accJson.DisqusForumName,
                DisqusPublicKey = accJson.DisqusPublicKey,
                LivefyreOn = accJson.LivefyreOn,
                LivefyreDomain = accJson.LivefyreDomain,
                LivefyreSecretKey = accJson.LivefyreSecretKey,
			    GrouponOn = accJson.GrouponOn,
			    LivingSocialOn = accJson.LivingSocialOn,
			    LivingSocial = accJson.LivingSocial,
			    PaywallPlusOn = accJson.PaywallPlusOn,
			    PaywallPlusKey = accJson.PaywallPlusKey,
			    PaywallPlusUrl = accJson.PaywallPlusUrl,
			    PaywallPlusZoneIos = accJson.PaywallPlusZoneIos,
			    PaywallPlusZoneAndroid = accJson.PaywallPlusZoneAndroid,
			    PaywallPlusZoneWeb = accJson.PaywallPlusZoneWeb,

			    OmnitureOn = accJson.OmnitureON,

			    LocalyticsON = accJson.LocalyticsON,
			    LocalyticsKey = accJson.LocalyticsKey,

			    EvtevelAnalyticOff = accJson.EvtevelAnalyticOff,
			    EvtevelAnalyticId = accJson.EvtevelAnalyticId,

			    ITunesUrl = accJson.ITunesUrl,
			    GooglePlayUrl = accJson.GooglePlayUrl,

			    AdColonyON = accJson.AdColonyON,
			    AdColonyKey = accJson.AdColonyKey,

			    CrashReportingServiceName = accJson.CrashReportingServiceName,
			    CrashReportingServiceOn = accJson.CrashReportingServiceOn,
			    CrashReportingServiceAppId = accJson.CrashReportingServiceKey,

			    XamarinInsightsOn = accJson.XamarinInsightsOn,
			    XamarinInsightsAppId = accJson.XamarinInsightsAppId,

			    InAppBillingOn = accJson.InAppBillingOn,

		        EnableBookmarks = accJson.EnableBookmarks,
		        BookmarksIconColor = accJson.BookmarksIconColor,

		        PushAndroidOn = accJson.PushAndroidOn,
                PushAndroidSenderId = accJson.AndroidGoogleProjectNum,

		        PlacerOn = accJson.PlacerOn,
                PlacerAccountId = accJson.PlacerAcountKey,

                OoyalaPcode = accJson.OoyalaPublisherCode,

                PersonaGraphOn = accJson.PersonaGraphOn,
                PersonaGraphIosKey = accJson.PersonaGraphIosKey,
                PersonaGraphAndroidKey = accJson.PersonaGraphAndroidKey,

                EnableGreyOutReadArticles = accJson.EnableGreyOutReadArticles,
                EnableTargetOptimizations = accJson.EnableTargetOptimizations,

                BrightcoveEmbed = accJson.BrightcoveEmbed,
                BrightcovePlayerID = accJson.BrightcovePlayerID,
                BrightcovePublisherID = accJson.BrightcovePublisherID,

			    ApplicationInsightsOn = accJson.ApplicationInsightsOn,
			    ApplicationInsightsKey = accJson.ApplicationInsightsKey,

                ZoomDSearchOn = accJson.ZoomDSearchOn,
                ZoomDSearchLink = accJson.ZoomDSearchLink
            };

			return accountInfo;
		}

		/// <summary>
		/// Callback for the repeated task. It runs the remote load and reports its bool, turning
		/// any exception into a logged false so that a failed refresh does not throw into the task.
		/// </summary>
		async Task<bool> CheckAccountInfoUpdate()
		{
			try
			{				
				return await InitRemoteAccountInfo().ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				Logger.Error(ex, "CheckAccountInfoUpdate");
				return false;
			}		
		}

		/// <summary>
		/// Null before Init. After Init it returns the cached instance itself, not a copy, so
		/// changes made through it are seen by every holder.
		/// </summary>
		public AccountInfo AccountInfo 
		{ 			
			get
			{
				return _accountInfo;
			}
		}

	    /// <summary>
	    /// False until HandleRecievedAccountInfo sets it from EnableGreyOutReadArticles.
	    /// </summary>
	    public bool EnableGreyOut
	    {
            get
            {
                return _enableGreyOut;
            }
	        private set { 
                _enableGreyOut = value;
	        }
	    }
	}
}
