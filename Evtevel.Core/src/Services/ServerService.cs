/*
 * Builds and calls the server endpoints the app needs: it keeps a list of service base addresses
 * and derives content, CDN, purchase, push and statistics URIs from it plus the app id and device
 * details. Init loads that list from saved settings or fetches it, derives the identification and
 * authentication URLs, then loads the MyApps description, which can shorten the refresh intervals.
 * PostInit later re-checks the list, reloads MyApps and sends a run statistic on a background
 * task. GetPmToken fills the shared authentication response on demand. The URI members read
 * ServersList, so they need Init to have loaded a list first.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using Cirrious.MvvmCross.Plugins.Messenger;
using Newtonsoft.Json;
using Synolor.Content.BasicElements;
using Synolor.Content.DomainElements;
using Evtevel.Core.Dtos;
using Evtevel.Core.Messages;
using Evtevel.Core.Models;
using Evtevel.Plugin;
using Evtevel.Plugin.Device;
using Evtevel.Plugin.Logger;
using Evtevel.Utils.Helpers;
using Evtevel.Utils.RestClient;
using Evtevel.Core.Dtos.Server3Dtos;
using Channel = Synolor.Content.DomainElements.Channel;
using Article = Synolor.Content.DomainElements.Article;


namespace Evtevel.Core.Services
{
    public class ServerService : IServerService, IService
    {
        #region Constants

        /// <summary>
        /// Upper bound for GetPmTokenTries: GetPmToken gives up and returns null once the counter
        /// reaches this value without a real login token.
        /// </summary>
        private const int GET_PM_TOKEN_RETRIES = 5;

        /// <summary>
        /// The numeric value, not the name, is sent as the action query parameter by
        /// SendStatisticCommand, so RUN goes out as action=1.
        /// </summary>
        public enum COMMANDS
        {
            RUN = 1
        }

        /// <summary>
        /// Shape of the like-count response read by GetFaceBookLikes, which takes total_count from
        /// the first entry of data.
        /// </summary>
        private class FaceBookLikesResponseDto
        {
            public List<FaceBookData> data { get; set; }
        }
        private class FaceBookData
        {
            public int total_count { get; set; }
        }

        /// <summary>
        /// Resolves the type names of a channel payload only within the content model's assembly,
        /// so a payload cannot name any other type.
        /// </summary>
        private class ContentTypesBinder : Newtonsoft.Json.Serialization.DefaultSerializationBinder
        {
            /// <summary>
            /// Compares only the assembly's simple name. A $type that names any other assembly, or
            /// no assembly at all, arrives here with a different or null assemblyName and throws.
            /// GetChannelContent and GetOptimizedChannelContent then turn that into a null channel.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (assemblyName != typeof(Channel).Assembly.GetName().Name)
                {
                    throw new JsonSerializationException("Type not allowed in content: " + typeName + ", " + assemblyName);
                }
                return base.BindToType(assemblyName, typeName);
            }
        }

        #endregion

        #region Properties
        /// <summary>
        /// Static logger shared by every instance of the service.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger("ServerService");
        private readonly IRestService _restService;
        private readonly IDeviceInfo _deviceInfo;
        private readonly IProfiler _profiler;
        private readonly IAppSettings _appSettings;
        private readonly IConnectivityService _connectivity;
        private IEventCollectionService _eventCollectionService;
        private readonly IDataService _dataService;
        private readonly IMvxMessenger _messenger;
        private readonly ISettings _settings;
        /// <summary>
        /// Built in the constructor from the app id and device id, and replaceable afterwards
        /// through the public setter.
        /// </summary>
        public UserInfo UserInfo { get; set; }

        /// <summary>
        /// Latest authentication response. Only the private Authenticate assigns it, and it stays
        /// null until then. GetPmToken returns its Pmtoken, the purchase URIs add that token to
        /// their queries, and the ServersList setter publishes PmTokenReceivedMessage only once it
        /// is set.
        /// </summary>
        private AuthenticationResponseDto _auResponseDto;

        private string _baseUri;
        private string _erssUrl;
        /// <summary>
        /// The identification and authentication URLs are assigned only by InitUris. Until
        /// InitServerList or CheckServerList has run, they are null, so GetIdentificationUri,
        /// GetAuthenticationUri, Identificate and Authenticate throw from the Uri constructor.
        /// </summary>
        private string _identicationUrl;
        private string _authenticationUrl;
        private string _categoriesUrl;
        
        private string _pmToken;
        private Task _initServerListTask;
        /// <summary>
        /// Makes PostInit start its background work at most once. Init also sets it when the device
        /// is offline, so a later PostInit then does nothing.
        /// </summary>
        private bool _postInited;
        /// <summary>
        /// Static, so the retry count is shared by every instance and every GetPmToken call. It is
        /// reset to 0 whenever a token is returned.
        /// </summary>
        private static int GetPmTokenTries = 0;

        private const string HTTP = "http://";

        // user needed constants
        private const string S1 = "/S1.svc/O";
        /// <summary>
        /// Service path placed between a base address and a method name, e.g. OService address +
        /// "/S3.svc/O" + "/identification".
        /// </summary>
        private const string S3 = "/S3.svc/O";
        private const string ERSS = "/erss_cashe/erss";
        private const string IDENFICATION = "/identification";
        private const string AUTHENTICATION = "/authentication";
        private const string CATEGORIES = "/getCategories";
        private const string GET_WIDGETS = "/getWidgets";
        private const string SET_TOKEN = "/setToken";
        private const string SET_DEVICE_PUSH_NOTIFICATION_PREFRENCE = "/SetDevicePushNotificationPreference";
        private const string GET_SUBSCRIPTIONS = "/getSubsIni";
        private const string GET_PURCHASES = "/getAPurchases";
        private const string POST_PURCHASED = "/purchased";
        private const string POST_PURCHASED_ANDROID = "/purchasedAndroid";
        private const string RESTORE_SUBSCRIPTION = "/restoreSubscription";

        //Dashboard Management
        private const string DASHBOARD_MANAGETMENT_CHANNELS_METHOD_NEW = "getChannelsNew.json";
        /// <summary>
        /// The management and data file names below are appended after a base address, the app id
        /// and a "/" separator.
        /// </summary>
        private const string DASHBOARD_MANAGETMENT_WIDGETS_METHOD = "getWidgets.json";
        private const string DASHBOARD_MANAGETMENT_ADS_METHOD = "getDisplayAds.json";
        private const string DASHBOARD_MANAGETMENT_ACCOUNT_METHOD = "getAccountInformation.json";
        private const string INAPPMESSAGES_MANAGETMENT_ACCOUNT_METHOD = "inappmessages.json";
        private const string CAMPAIGNS_METHOD = "campaigns.json";

        private const string GET_SITEMS_FILE = "getSItems.json";
        private const string GET_SITEMS_I_FILE = "getSItemsI.json";

        private const string GET_CATEGORIES_FILE = "getCategories.json";

        private const string GET_GALLERIES_FILE = "getGalleries.json";

        private const string GET_MYAPPS_FILE = "getMyApps.json";

        private const string GET_CHANNELSSTATUS_FILE = "ChannelsStatus.json";

        /// <summary>
        /// Channel id that GetChannelContent maps to the ALL_CHANNEL_NAME file instead of a
        /// Channel_{id} file.
        /// </summary>
        private const int ALL_CHANNEL_ID = -1;
        private const string ALL_CHANNEL_NAME = "AllChannels";


        private const string GET_SYNOLOR_ATTRIBUTES = "getSynolorAttributes.json";
        private const string GET_SYNOLOR_CHANGED = "getSynolorAttributes-Change.json";
        
        private const string GET_ANNOTATIONS = "/getAnnotations";
        private const string GET_ADS = "getDisplayAds";
        private const string GET_ADS_CHANGED = "getDisplayAds-Change.json";

        /// <summary>
        /// These syndication paths start with "/" because SyndicationBaseUri ends with the app id
        /// and has no trailing separator.
        /// </summary>
        public const string GET_SYNDICATION_CONTENT_DROID_PHONE = "/getContentSyndication-Android-Phone.json";
        public const string GET_SYNDICATION_CONTENT_DROID_TABLET = "/getContentSyndication-Android-Tablet.json";

        private const string GET_SYNDICATION_CONTENT_TOUCH_PHONE = "/getContentSyndication-iOS-Phone.json";
        private const string GET_SYNDICATION_CONTENT_TOUCH_TABLET = "/getContentSyndication-iOS-Tablet.json";
        private const string GET_SYNDICATION_CONTENT_CHANGED = "/getContentSyndication-Change.json";

        #endregion

        /// <summary>
        /// Only stores the dependencies and creates UserInfo. No network call happens until Init.
        /// </summary>
        public ServerService(IRestService restService, IDeviceInfo deviceInfo, IAppSettings appSettings, IProfiler profiler,
            IConnectivityService connectivity, IDataService dataService, IMvxMessenger messenger, ISettings settings)
        {
            _restService = restService;
            _deviceInfo = deviceInfo;
            _appSettings = appSettings;
            _profiler = profiler;
            _connectivity = connectivity;
            _dataService = dataService;
            _messenger = messenger;
            _settings = settings;
            UserInfo = new UserInfo(_appSettings.AppId, _deviceInfo.DeviceId);
        }

        #region Init Server Proces

        /// <summary>
        /// Null until InitServerList or CheckServerList assigns a list, and InitServerList assigns
        /// null when neither the settings nor the fetch provide one.
        /// </summary>
        private ServersList _serversList = null;
        private GetMyApps _getMyApps;

        /// <summary>
        /// LoadServersList uses the dev address when UseDevServer is set. Otherwise it uses the
        /// ServersListUrl setting, falling back to the production address.
        /// </summary>
        private const string SERVERS_LIST_URL_PROD = @"http://config.example/servip/server_addresses.json";
        private const string SERVERS_LIST_URL_DEV = @"http://config.dev.example/servip/server_addresses.json";
        /// <summary>
        /// Setting that points the production server list elsewhere (the start and the tests set it to
        /// the local content server); without it the fixed production address is used.
        /// </summary>
        public const string SERVERS_LIST_URL_SETTING = "ServersListUrl";

        /// <summary>
        /// The setter publishes GetMyAppsManagementMessage only when the new value differs from the
        /// current one and is not null. Assigning the same object again sends nothing.
        /// </summary>
        public GetMyApps GetMyApps
        {
            get { return _getMyApps; }
            private set
            {
                if (_getMyApps != value)
                {
                    _getMyApps = value;
                    if (_getMyApps != null)
                        _messenger.Publish(new GetMyAppsManagementMessage(this));
                }
            }
        }

        /// <summary>
        /// Publishes PmTokenReceivedMessage on every assignment once an authentication response
        /// exists, even when the same list is assigned again.
        /// </summary>
        public ServersList ServersList
        {
            get { return _serversList; }
            set
            {
                _serversList = value;
                if (_auResponseDto != null)
                    _messenger.Publish(new PmTokenReceivedMessage(this));
            }
        }

        /// <summary>
        /// Becomes true only when Init finds a connection and a server list, after the MyApps load
        /// has been awaited.
        /// </summary>
        public bool IsInit { get; private set; }

        /// <summary>
        /// Returns false when the device is offline or no server list could be obtained. Otherwise
        /// it returns true, even if loading MyApps failed.
        /// </summary>
        public async Task<bool> Init()
        {
            IStopWatcher stopWatcher = _profiler.CreateStopWatcher();
            stopWatcher.Start(true);

            // InitServerList logs its own failures instead of throwing, so a failed load shows up
            // only as _serversList staying null below. It runs before the connectivity check, so a
            // list cached in settings is still applied when offline.
            await InitServerList().ConfigureAwait(false);   //need listsettings
            

            // Offline: mark post-init as done so PostInit will not start the background refresh,
            // and report failure to the caller.
            if (!_connectivity.IsConnected)
            {
                _postInited = true;
                return false;
            }

            if (_serversList == null)
                return false;

            // The bool result is not checked here. A failed MyApps load keeps the default refresh
            // intervals and still lets Init succeed.
            await LoadGetMyApps().ConfigureAwait(false);

            IsInit = true;
            // The timing is recorded only on the successful path. The early returns above leave
            // the stopwatch running.
            stopWatcher.Stop("Init method");

            return true;
        }

        /// <summary>
        /// Starts RunInitTasks on a thread-pool task without awaiting it. Errors inside it are
        /// logged there and never reach this caller.
        /// </summary>
        public void PostInit()
        {
            if (!_postInited)
            {
                _postInited = true;
                Task.Factory.StartNew(RunInitTasks).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// This and the other URI members throw NullReferenceException when ServersList is still
        /// null, so they need a successful Init first.
        /// </summary>
        public Uri GetSynolorAttributesUri()
        {
            return new Uri(ServersList.GetCDN_BASE() + _appSettings.AppId + "/" + GET_SYNOLOR_ATTRIBUTES);
        }
        public Uri GetSynolorAttributesChangedUri()
        {
            return new Uri(ServersList.GetCDN_BASE() + _appSettings.AppId + "/" + GET_SYNOLOR_CHANGED);
        }

        /// <summary>
        /// The OS and device type enum names go into the file name. For example, Android on a Phone
        /// gives "getDisplayAds-Android-Phone.json" under the CDN base and app id.
        /// </summary>
        public Uri GetAdsManagementUri()
        {
            String method = string.Format("{0}-{1}-{2}.json",
                GET_ADS, _deviceInfo.DeviceOs, _deviceInfo.DeviceType);
            return new Uri(ServersList.GetCDN_BASE() + _appSettings.AppId + "/" + method);
        }
        public Uri GetAdsChangedUri()
        {
            return new Uri(ServersList.GetCDN_BASE() + _appSettings.AppId + "/" + GET_ADS_CHANGED);
        }

        #endregion

        #region GetSynd3 Data Methods

        public Uri GetIdentificationUri()
        {
            return new Uri(_identicationUrl);
        }

        public Uri GetAuthenticationUri()
        {
            return new Uri(_authenticationUrl);
        }

        #endregion

        #region Initial SItems Data Methods

        public Uri InitArticlesListUri
        {
            get { return new Uri(ServersList.GetOldCDNBaseUrl() + _appSettings.AppId + "/" + GET_SITEMS_FILE); }
        }
        /// <summary>
        /// The JSONP variant of the REST call is used for the files on the older CDN base.
        /// </summary>
        public async Task<SubscribedArticlesResponseDto> InitArticlesList()
        {
            return await _restService.GetAsyncJsonP<SubscribedArticlesResponseDto>(InitArticlesListUri).ConfigureAwait(false);
        }

        public Uri UpdateArticlesListUri
        {
            get { return new Uri(ServersList.GetOldCDNBaseUrl() + _appSettings.AppId + "/" + GET_SITEMS_I_FILE); }
        }
        public async Task<ItemsIncrementResponse> UpdateArticlesList()
        {
            return await _restService.GetAsyncJsonP<ItemsIncrementResponse>(UpdateArticlesListUri).ConfigureAwait(false);
        }

        #endregion

        #region MyAppss

        private Uri GetMyAppsUri
        {
            get { return new Uri(ServersList.GetCDN_BASE() + _appSettings.AppId + "/" + GET_MYAPPS_FILE); }
        }

        #endregion

        #region Service 1 Data URLs

        /// <summary>
        /// Adds AppId and format=json as query parameters through HttpHelper. The result looks like
        /// {core url}/getAnnotations?AppId=...&amp;format=json.
        /// </summary>
        public Uri AnnotationsUri
        {
            get
            {
                var annotationsUri = new Uri(ServersList.GetRUMBLECORE_URL() + GET_ANNOTATIONS);
                Dictionary<string, string> query = new Dictionary<string, string>
                {
                    {"AppId", _appSettings.AppId},
                    {"format", "json"}
                };

                annotationsUri = HttpHelper.AddQueryParam(annotationsUri, query);

                return annotationsUri;
            }
        }

        #endregion

        #region Synolor Content

        /// <summary>
        /// Load the content of a single feed item / story
        /// </summary>
        /// <param name="id">id of the item</param>
        /// <param name="contentType">article or video; other types return null</param>
        /// <returns></returns>
        public async Task<ContentItem> LoadContentItem(string id, ContentType contentType)
        {
            // Any exception, whether network, parsing or a missing server list, ends in the same
            // null as an unsupported content type, so callers cannot tell the cases apart.
            try
            {
                switch (contentType)
                {
                    case ContentType.Article:
                    case ContentType.Video:
                        // Articles and videos both come from the ERSS3 address for this item id
                        // and are read into the Article type.
                        return await _restService.GetAsync<Article>(new Uri(ServersList.GetERSS3(_appSettings.AppId, id))).ConfigureAwait(false);
                }
            }
            catch (Exception)
            {
            }

            return null;
        }

        #endregion Synolor Content

        #region Channels

        /// <summary>
        /// Unlike the channel loaders, this does not catch exceptions, so network and parse errors
        /// reach the caller.
        /// </summary>
        public async Task<List<ChannelsStatus>> LoadChannelsStatus()
        {
            return await _restService.GetAsync<List<ChannelsStatus>>(new Uri(ServersList.GetContentBaseUrl()+_appSettings.AppId + "/" + GET_CHANNELSSTATUS_FILE)).ConfigureAwait(false);
        }
        public async Task<Channel> GetChannelContent(int channelId)
        {
            try
            {
                string channelName;

                // For example, id -1 selects "AllChannels.json" and id 7 selects "Channel_7.json"
                // under the content base and app id.
                if (channelId == ALL_CHANNEL_ID)
                    channelName = ALL_CHANNEL_NAME;
                else
                    channelName = String.Format("Channel_{0}", channelId);

                //Optimized
                JsonSerializerSettings ser = new JsonSerializerSettings
                {
                    TypeNameHandling = TypeNameHandling.Auto,
                    SerializationBinder = new ContentTypesBinder()
                };

                // TypeNameHandling.Auto lets the payload pick concrete subclasses through $type,
                // and ContentTypesBinder limits those picks to the content model assembly. The
                // deserializer lambda runs on the raw response text.
                var result = await _restService.GetAsync(
                    new Uri(ServersList.GetContentBaseUrl() + _appSettings.AppId + "/" + channelName + ".json"),
                    res => JsonConvert.DeserializeObject<Channel>(res, ser)).ConfigureAwait(false);

                return result;
            }
            catch (Exception)
            {
            }

            return null;
        }

        public async Task<Channel> GetOptimizedChannelContent(int channelId, string campaignId)
        {
            try
            {
                // For example, channel 7 with campaign "abc" reads "Channel_7_campaign_abc.json".
                // The campaign id is inserted exactly as given.
                string channelName = String.Format("Channel_{0}_campaign_{1}", channelId, campaignId);

                //Optimized
                JsonSerializerSettings ser = new JsonSerializerSettings
                    {
                        TypeNameHandling = TypeNameHandling.Auto,
                        SerializationBinder = new ContentTypesBinder()
                    };

                var result = await _restService.GetAsync(
                    new Uri(ServersList.GetContentBaseUrl() + _appSettings.AppId + "/" + channelName + ".json"),
                    res => JsonConvert.DeserializeObject<Channel>(res, ser)).ConfigureAwait(false);

                return result;
            }
            catch (Exception)
            {
            }

            return null;
        }

        /// <summary>
        /// Asks the content engine API for the item id of an article URL. The reply is a JSON
        /// string literal, so its quotes are stripped: "\"123\"" becomes 123. A null or empty reply
        /// is returned as it came.
        /// </summary>
        public async Task<string> GetArticleIdByUrl(string url)
        {
            var ct3BaseUrl = ServersList.GetContentEngineApi();

            string requestUrl = string.Format("{0}/articles/getItemId?customerId={1}&uri={2}", ct3BaseUrl, _appSettings.AppId, url);
            string id = await _restService.GetStringAsync(new Uri(requestUrl)).ConfigureAwait(false);

            if (!string.IsNullOrEmpty(id))
            {
                id = id.Replace("\"", string.Empty);
            }

            return id;
        }

        /// <summary>
        /// Same address LoadContentItem fetches, exposed for callers that load it themselves.
        /// </summary>
        public Uri GetErss3Url(string itemId)
        {
            return new Uri(ServersList.GetERSS3(_appSettings.AppId, itemId));
        }

        #endregion Channels

        public Uri GalleriesUri
        {
            get { return new Uri(ServersList.GetOldCDNBaseUrl() + _appSettings.AppId + "/" + GET_GALLERIES_FILE); }
        }

        public Uri WidgetsManagementUri
        {
            get { return new Uri(ServersList.GetOldCDNBaseUrl() + _appSettings.AppId + "/" + DASHBOARD_MANAGETMENT_WIDGETS_METHOD); }
        }
        public Uri ChannelsManagementUri
        {
            get { return new Uri(ServersList.GetOldCDNBaseUrl() + _appSettings.AppId + "/" + DASHBOARD_MANAGETMENT_CHANNELS_METHOD_NEW); }
        }

        #region Synd3

        private string SyndicationBaseUri
        {
            get { return ServersList.GetCDN_BASE() + _appSettings.AppId; }
        }
        /// <summary>
        /// Android selects the Android files, and any other OS value selects the iOS files. Within
        /// each, Phone selects the phone file and any other device type selects the tablet file.
        /// </summary>
        public Uri SyndicationManagementUri
        {
            get
            {
                var uri = SyndicationBaseUri;

                if (_deviceInfo.DeviceOs == DeviceOS.Android)
                {
                    if (_deviceInfo.DeviceType == DeviceType.Phone)
                    {
                        return new Uri(uri + GET_SYNDICATION_CONTENT_DROID_PHONE);
                    }
                    else
                    {
                        return new Uri(uri + GET_SYNDICATION_CONTENT_DROID_TABLET);
                    }
                }
                else
                {
                    if (_deviceInfo.DeviceType == DeviceType.Phone)
                    {
                        return new Uri(uri + GET_SYNDICATION_CONTENT_TOUCH_PHONE);
                    }
                    else
                    {
                        return new Uri(uri + GET_SYNDICATION_CONTENT_TOUCH_TABLET);
                    }
                }
            }
        }

        public Uri SyndicationChangedUri
        {
            get { return new Uri(SyndicationBaseUri + GET_SYNDICATION_CONTENT_CHANGED); }
        }

        #endregion

        public Uri AccountInfoUri
        {
            get { return new Uri(ServersList.GetCDN_BASE() + _appSettings.AppId + "/" + DASHBOARD_MANAGETMENT_ACCOUNT_METHOD); }
        }
        public Uri InAppMessagesUri
        {
            get { return new Uri(ServersList.GetCDN_BASE() + _appSettings.AppId + "/" + INAPPMESSAGES_MANAGETMENT_ACCOUNT_METHOD); }
        }

        /// <summary>
        /// Not app-specific: the content type's enum name plus "sStyle.css" sits directly under the
        /// CDN base. For example, ContentType.Article gives "ArticlesStyle.css".
        /// </summary>
        public Uri GetCssStyleUri(ContentType contentType)
        {
            return new Uri(ServersList.GetCDN_BASE() + contentType + "sStyle.css");
        }

        public Uri CampaignsUri
        {
            get { return new Uri(ServersList.GetCDN_BASE() + _appSettings.AppId + "/" + CAMPAIGNS_METHOD); }
        }

        #region Push

        /// <summary>
        /// The app id and device id joined by "?". SendStatisticCommand sends it as the uid
        /// parameter.
        /// </summary>
        public string CompleteUID
        {
            get { return _appSettings.AppId + @"?" + _deviceInfo.DeviceId; }
        }

        /// <summary>
        /// Report service address plus the S3 path and "/setToken".
        /// </summary>
        public Uri GetOldPushUrl
        {
            get { return new Uri(ServersList.GetReportService() + S3 + SET_TOKEN); }
        }

        #endregion

        #region Refresh Rates

        /// <summary>
        /// These getters return the current fields, so they reflect any shorter intervals set by
        /// UpdateRefreshTimes after a MyApps load.
        /// </summary>
        public int WidgetManagmentFrequency
        {
            get { return WIDGET_MANAGMENT_FREQUENCY; }
        }
        public int ChannelsManagmentFrequency
        {
            get { return CHANNELS_MANAGMENT_FREQUENCY; }
        }
        public int SynolorManagmentFrequency
        {
            get { return SYNOLOR_MANAGMENT_FREQUENCY; }
        }
        public int AdsManagmentFrequency
        {
            get { return ADS_MANAGMENT_FREQUENCY; }
        }
        public int ArticlesManagmentFrequency
        {
            get { return ARTICLES_MANAGMENT_FREQUENCY; }
        }
        public int SubscriptionManagmentFrequency
        {
            get { return SUBSCRIPTION_UPDATE_FREQUENCY; }
        }
       
        /// <summary>
        /// Defaults in milliseconds: 600000 is ten minutes and 60000 is one minute.
        /// UpdateRefreshTimes may overwrite the first four.
        /// </summary>
        private int WIDGET_MANAGMENT_FREQUENCY = 600000; //ms
        private int CHANNELS_MANAGMENT_FREQUENCY = 60000; //ms
        private int SYNOLOR_MANAGMENT_FREQUENCY = 60000; //ms
        private int ADS_MANAGMENT_FREQUENCY = 60000; //ms
        private int ARTICLES_MANAGMENT_FREQUENCY = 600000; //ms

        /// <summary>
        /// Not changed by UpdateRefreshTimes, so it always stays at its default.
        /// </summary>
        public int ArticleContentRefreshInterval
        {
            get { return ARTICLE_CONTENT_REFRESH_INTERVAL; }
        }

        //content for the current article
        private int ARTICLE_CONTENT_REFRESH_INTERVAL = 60000; //ms

        /// <summary>
        /// Not changed by UpdateRefreshTimes, so SubscriptionManagmentFrequency keeps this default.
        /// </summary>
        private int SUBSCRIPTION_UPDATE_FREQUENCY = 60000; //ms

        #endregion

        #region GetMyApps

        /// <summary>
        /// Returns false only when an exception occurs. An empty response or one without AppDetails
        /// still returns true and leaves the previous MyApps in place.
        /// </summary>
        public async Task<bool> LoadGetMyApps()
        {
            try
            {
                var responseDto = await _restService.GetAsyncJsonP<GetMyApps>(GetMyAppsUri).ConfigureAwait(false);
                // Only a response with AppDetails replaces the held MyApps, which publishes the
                // change message through the setter, and is persisted.
                if (responseDto != null && responseDto.AppDetails != null)
                {
                    GetMyApps = responseDto;

                    _dataService.SaveMyApps(_getMyApps);
                    Logger.Info("Loaded MyApps from remote storage");
                }
                // Runs even when nothing new was loaded, so intervals are recomputed from whatever
                // MyApps is currently held.
                UpdateRefreshTimes();
                return true;
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Failed to load MyApps", ex);
                return false;
            }
        }

        #endregion

        #region In App Purchases

        #region Urls

        /// <summary>
        /// This URI and the other pmtoken URIs read _auResponseDto, so GetPmToken or another
        /// authentication must have succeeded first. Otherwise building the URI throws
        /// NullReferenceException.
        /// </summary>
        public Uri SubscriptionsUri
        {
            get
            {
                Uri uri = new Uri(ServersList.GetOService() + S3 + GET_SUBSCRIPTIONS);
                uri = HttpHelper.AddQueryParam(uri, "pmtoken", _auResponseDto.Pmtoken);
                return uri;
            }
        }

        public Uri AvailablePurchasesUri
        {
            get
            {
                Uri uri = new Uri(ServersList.GetOService() + S3 + GET_PURCHASES);
                uri = HttpHelper.AddQueryParam(uri, "pmtoken", _auResponseDto.Pmtoken);
                return uri;
            }
        }

        /// <summary>
        /// The receipt URIs carry no token in the query string.
        /// </summary>
        public Uri SendReceiptAndroidUri
        {
            get { return new Uri(ServersList.GetOService() + S3 + POST_PURCHASED_ANDROID); }
        }

        public Uri SendReceiptUri
        {
            get { return new Uri(ServersList.GetOService() + S3 + POST_PURCHASED); }
        }

        public Uri RestoreSubscriptionUri
        {
            get
            {
                Uri uri = new Uri(ServersList.GetOService() + S3 + RESTORE_SUBSCRIPTION);
                uri = HttpHelper.AddQueryParam(uri, "pmtoken", _auResponseDto.Pmtoken);
                return uri;
            }
        }

        #endregion

        #endregion In App

        #region Push Notification

        /// <summary>
        /// Returns the PMToken of the current authentication.
        /// Without a token, identifies and authenticates the device and retries;
        /// sends back null to the caller if no token could be obtained.
        /// </summary>
        /// <returns></returns>
        public async Task<string> GetPmToken()
        {
            try
            {
                // A held response is returned without checking IsRealLoginToken. Only a freshly
                // loaded one is checked below.
                if (_auResponseDto != null)
                {
                    GetPmTokenTries = 0;
                    return _auResponseDto.Pmtoken;
                }
                else
                {
                    // The counter goes up before each identification and authentication attempt,
                    // so it counts attempts across the recursive calls.
                    GetPmTokenTries++;
                    await LoadToken().ConfigureAwait(false);
                }

                if (_auResponseDto != null && _auResponseDto.IsRealLoginToken)
                {
                    GetPmTokenTries = 0;
                    return _auResponseDto.Pmtoken;
                }
                else
                {
                    // Retries by calling itself and blocking on the result. If the previous
                    // attempt stored a response without a real login token, the nested call
                    // returns that token through the branch above. Retries continue only while no
                    // response is held, up to five attempts in total.
                    if (GetPmTokenTries < GET_PM_TOKEN_RETRIES)
                    {
                        return GetPmToken().Result;
                    }
                    else
                    {
                        Logger.Error("GetPmToken failed!", "GetPmToken");
                        if (Xamarin.Insights.IsInitialized)
                        {
                            Xamarin.Insights.Report(new Exception("GetPmToken failed!"), Xamarin.ReportSeverity.Warning);
                        }
                        return null;
                    }
                }
            }
            catch (Exception e) //do not make it global!!!
            {
                Logger.ErrorFormat("Could not load PMToken! ", e);

                if (Xamarin.Insights.IsInitialized)
                {
                    Xamarin.Insights.Report(e, Xamarin.ReportSeverity.Warning);
                }
                return null;
            }
        }

        /// <summary>
        /// Runs LoadToken. LoadToken authenticates only when no response is held, so with a
        /// response already present only the identification request is sent and _auResponseDto
        /// keeps its value.
        /// </summary>
        public async Task DeleteToken()
        {
            Logger.Info("DeleteToken", "DeleteToken");
            await LoadToken().ConfigureAwait(false);
        }

        #endregion Push Notification

        #region Network Listeners

        #region Identification

        public async Task<bool> Authenticate(String userName, String password)
        {
            return true;
        }

        /// <summary>
        /// Returns the fetched list, or null when the REST call gives none. It writes to settings
        /// only when save is true and a list arrived.
        /// </summary>
        private async Task<ServersList> LoadServersList(bool save)
        {
            string SERVERS_LIST_URL = _appSettings.UseDevServer ? SERVERS_LIST_URL_DEV : _settings.GetValue(SERVERS_LIST_URL_SETTING, SERVERS_LIST_URL_PROD);

            var result =
                await _restService.GetAsync<ServersList>(new Uri(SERVERS_LIST_URL)).ConfigureAwait(false);

            if (result != null)
            {
                if (save)
                {
                    SaveServerList(result);
                }
            }
            return result;
        }

        /// <summary>
        /// Fetches the list again without saving and compares it with the current one. On a
        /// difference it re-derives the URLs, assigns the list and persists it. A null fetch leaves
        /// everything unchanged.
        /// </summary>
        private async Task CheckServerList()
        {
            var serversList = await LoadServersList(false).ConfigureAwait(false);
            if (serversList != null)
            {
                if (!serversList.Equals(_serversList))
                {
                    // Identification and authentication URLs both derive from the OService
                    // address.
                    var EVTEVEL_IDENTIFICATION_URL = serversList.GetOService();
                    var EVTEVEL_AUTHENTICATION_URL = serversList.GetOService();

                    // The URLs are rebuilt before the list is assigned, so subscribers to the
                    // message published by the ServersList setter already see the new URLs.
                    InitUris(EVTEVEL_IDENTIFICATION_URL, EVTEVEL_AUTHENTICATION_URL);

                    ServersList = serversList;

                    SaveServerList(serversList);
                }
            }
        }

        /// <summary>
        /// Writes thirteen addresses under the same keys InitServerList reads back. If reading any
        /// entry throws, the error is logged and entries written before it stay saved.
        /// </summary>
        private void SaveServerList(ServersList serverList)
        {
            if (_settings == null)
                return;

            try
            {
                _settings.AddOrUpdateValue("OService", serverList["OService"].addr);
                _settings.AddOrUpdateValue("SService", serverList["SService"].addr);
                _settings.AddOrUpdateValue("ReportService", serverList["ReportService"].addr);
                _settings.AddOrUpdateValue("CDN_BASE", serverList["CDN_BASE"].addr);
                _settings.AddOrUpdateValue("EVTEVEL_DESIGNER_WEB_IP", serverList["EVTEVEL_DESIGNER_WEB_IP"].addr);
                _settings.AddOrUpdateValue("ADS_SOURCE_URL", serverList["ADS_SOURCE_URL"].addr);
                _settings.AddOrUpdateValue("OLD_CDN_BASE_URL", serverList["OLD_CDN_BASE_URL"].addr);
                _settings.AddOrUpdateValue("PUSH_URL", serverList["PUSH_URL"].addr);
                _settings.AddOrUpdateValue("PUSH_FRONT_URL", serverList["PUSH_FRONT_URL"].addr);
                _settings.AddOrUpdateValue("DATAPOINTS_FRONT_URL", serverList["DATAPOINTS_FRONT_URL"].addr);

                _settings.AddOrUpdateValue("EVTEVEL_CORE_URL", serverList["EVTEVEL_CORE_URL"].addr);
                _settings.AddOrUpdateValue("CONTENT3_BASE_URL", serverList["CONTENT3_BASE_URL"].addr);
                _settings.AddOrUpdateValue("ITEMS3_BASE_URL", serverList["ITEMS3_BASE_URL"].addr);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "SaveServerList");
            }
        }

        /// <summary>
        /// Prefers the addresses saved in settings and fetches and saves the list only when they
        /// are absent. Any failure is logged and leaves the URLs unset.
        /// </summary>
        private async Task InitServerList()
        {
            try
            {
                ServersList serverList = null;

                // The cache counts as present only when these three keys exist. The other keys are
                // then read without their own check.
                if (_settings != null && 
                    _settings.Contains("OService") && 
                    _settings.Contains("DATAPOINTS_FRONT_URL") &&
                    _settings.Contains("CONTENT3_BASE_URL"))
                {
                    serverList = new ServersList();
                    serverList["OService"] = new ServiceAddrInfo { addr = _settings.GetValue<String>("OService") };
                    serverList["SService"] = new ServiceAddrInfo { addr = _settings.GetValue<String>("SService") };
                    serverList["ReportService"] = new ServiceAddrInfo { addr = _settings.GetValue<String>("ReportService") };
                    serverList["CDN_BASE"] = new ServiceAddrInfo { addr = _settings.GetValue<String>("CDN_BASE") };
                    serverList["EVTEVEL_DESIGNER_WEB_IP"] = new ServiceAddrInfo { addr = _settings.GetValue<String>("EVTEVEL_DESIGNER_WEB_IP") };
                    serverList["ADS_SOURCE_URL"] = new ServiceAddrInfo { addr = _settings.GetValue<String>("ADS_SOURCE_URL") };
                    serverList["OLD_CDN_BASE_URL"] = new ServiceAddrInfo { addr = _settings.GetValue<String>("OLD_CDN_BASE_URL") };
                    serverList["PUSH_URL"] = new ServiceAddrInfo { addr = _settings.GetValue<String>("PUSH_URL") };
                    serverList["PUSH_FRONT_URL"] = new ServiceAddrInfo { addr = _settings.GetValue<String>("PUSH_FRONT_URL") };
                    serverList["DATAPOINTS_FRONT_URL"] = new ServiceAddrInfo { addr = _settings.GetValue<String>("DATAPOINTS_FRONT_URL") };
                    
                    serverList["EVTEVEL_CORE_URL"] = new ServiceAddrInfo { addr = _settings.GetValue<String>("EVTEVEL_CORE_URL") };
                    serverList["CONTENT3_BASE_URL"] = new ServiceAddrInfo { addr = _settings.GetValue<String>("CONTENT3_BASE_URL") };
                    serverList["ITEMS3_BASE_URL"] = new ServiceAddrInfo { addr = _settings.GetValue<String>("ITEMS3_BASE_URL") };
                }

                // The network is used only when no cached list was built, and only that fetched
                // list is saved back to settings.
                var result = serverList ?? await LoadServersList(true).ConfigureAwait(false);
                ServersList = result;

                // If the fetch returned null, this throws and is caught below, so the
                // identification and authentication URLs stay unset and Init then returns false.
                var EVTEVEL_IDENTIFICATION_URL = _serversList.GetOService();
                var EVTEVEL_AUTHENTICATION_URL = _serversList.GetOService();

                InitUris(EVTEVEL_IDENTIFICATION_URL, EVTEVEL_AUTHENTICATION_URL);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "InitServerList");
            }
        }

        /// <summary>
        /// Runs the post-init refresh steps one after another. A failure in any step is logged and
        /// skips the steps after it.
        /// </summary>
        private void RunInitTasks()
        {
            try
            {
                // The event is never signaled, so this is a fixed three-second pause before the
                // refresh starts.
                new AutoResetEvent(false).WaitOne(3000); 

                //uses the already loaded! serversList from Init or checks it again for server update
                CheckServerList().Wait();
                LoadGetMyApps().Wait();

                // Sent last, after CheckServerList, because SendStatisticCommand reads the
                // SService address from ServersList.
                SendStatisticCommand(COMMANDS.RUN).Wait();
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "RunInitTasks");
            }
        }
        
        /// <summary>
        /// The identification response is not used here. Authentication runs only when no
        /// authentication response is held, and it sets _auResponseDto itself.
        /// </summary>
        private async Task LoadToken()
        {
            await Identificate().ConfigureAwait(false);

            if (_auResponseDto == null)
            {
                await Authenticate(false).ConfigureAwait(false);
            }
        }

        #endregion Identification

        #region OldCode

        /// <summary>
        /// Sends the app id and device details as query parameters to the identification URL and
        /// returns the parsed response. LoadToken does not use the return value.
        /// </summary>
        private async Task<IdentificationResponseDto> Identificate()
        {
            IStopWatcher stopWatcher = _profiler.CreateStopWatcher();
            stopWatcher.Start(true);

            Uri uri = new Uri(_identicationUrl);

            Dictionary<string, string> query = new Dictionary<string, string>
            {
                {"appid", _appSettings.AppId},
                {"deviceid", _deviceInfo.DeviceId},
                {"devicetype", _deviceInfo.DeviceType.ToString()},
                {"deviceos", _deviceInfo.DeviceOs.ToString()},
                {"deviceslots", _deviceInfo.DeviceSlots.ToString()},
                {"deviceresx", _deviceInfo.DeviceWidth.ToString()},
                {"deviceresy", _deviceInfo.DeviceHeight.ToString()},
                {"deviceosver", _deviceInfo.DeviceOsVer}
            };

            uri = HttpHelper.AddQueryParam(uri, query);

            IdentificationResponseDto result = await _restService.GetAsync<IdentificationResponseDto>(uri).ConfigureAwait(false);

            return result;
        }

        private async Task<AuthenticationResponseDto> Authenticate(bool isRealLogin, bool showError = true)
        {
            IStopWatcher stopWatcher = _profiler.CreateStopWatcher();
            stopWatcher.Start(true);

            Uri uri = new Uri(_authenticationUrl);

            // Local time with milliseconds and UTC offset in ISO 8601 form.
            string date = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fffzzz");

            // BaseUtcOffset ignores daylight saving, and the parts are not zero-padded. For
            // example, a base offset of two hours gives "2:0", and during daylight saving a "+" is
            // prefixed to give "+2:0".
            string timeZone = TimeZoneInfo.Local.BaseUtcOffset.Hours + ":" + TimeZoneInfo.Local.BaseUtcOffset.Minutes;

            if (TimeZoneInfo.Local.IsDaylightSavingTime(DateTime.Now))
            {
                timeZone = "+" + timeZone;
            }

            Dictionary<string, string> query = new Dictionary<string, string>
            {
                {"idext", "null"},
                {"appid", _appSettings.AppId},
                {"deviceid", _deviceInfo.DeviceId},
                {"deviceosver", _deviceInfo.DeviceOsVer},
                {"dateandtime", date},
                {"timezone", timeZone}
            };

            uri = HttpHelper.AddQueryParam(uri, query);

            AuthenticationResponseDto result = await _restService.GetAsync<AuthenticationResponseDto>(uri).ConfigureAwait(false);

            // Overwrites the held response even when the call returned null. This is the only
            // place _auResponseDto is assigned.
            _auResponseDto = result;

            return result;
        }

        /// <summary>
        /// Reads {push url}{fileNamePart}.json as JSONP. Errors are logged and give null.
        /// </summary>
        public async Task<PushFile> GetPushFile(string fileNamePart)
        {
            try
            {
                Uri uri = new Uri(ServersList.GetPushUrl() + fileNamePart + ".json");
                Logger.Warn("Push file: " + uri, "GetPushFile");

                PushFile pushFile = await _restService.GetAsyncJsonP<PushFile>(uri).ConfigureAwait(false);

                return pushFile;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "GetPushFile");
            }

            return null;
        }

        #endregion Old Code

        #endregion Network Methods

        private void InitUris(String baseUrl, String baseErssUrl)
        {
            _baseUri = baseUrl + S3;
            _identicationUrl = baseUrl + S3 + IDENFICATION;
            _authenticationUrl = baseUrl + S3 + AUTHENTICATION;

            _categoriesUrl = baseUrl + S3 + CATEGORIES;
            _erssUrl = baseErssUrl + ERSS;
        }

        /// <summary>
        /// Should only be called _after_ the server lists are loaded
        /// </summary>
        private async Task SendStatisticCommand(COMMANDS command)
        {
            var S1_BASE_URL = ServersList.GetSService();
            string deviceType;

            // Device type code sent as dtype: an iOS phone sends 1 and any other iOS device sends
            // 2. A phone on any other OS sends 4 and any other device sends 3.
            switch (_deviceInfo.DeviceOs)
            {
                case DeviceOS.iOS:
                    if (_deviceInfo.DeviceType.Equals(DeviceType.Phone))
                    {
                        deviceType = "1";
                    }
                    else
                    {
                        deviceType = "2";
                    }
                    break;
                default:
                    if (_deviceInfo.DeviceType.Equals(DeviceType.Phone))
                    {
                        deviceType = "4";
                    }
                    else
                    {
                        deviceType = "3";
                    }
                    break;
            }

            string os = _deviceInfo.DeviceOsVer;

            // The command's numeric value becomes the action parameter, and CompleteUID becomes
            // uid.
            string getStatisticsRequestString = S1_BASE_URL + "/s1.svc/S/stat?uid=" + CompleteUID + @"&ver=null&dtype="
                                                + deviceType + @"&loc=US&os=" + os + @"&token=&carr=&lat=50.7510958&lon=25.35668&action=" + (int)command + @"&vtype=0";
            Uri uri = new Uri(getStatisticsRequestString);
            //vtype:  число: 0-цветное (по умолчанию), 1-черно-белое, 2-задача  
            //action: число: 1-запуск, 3-установка, 4-обновление, 5-удаление, 6-Version received (опционально: ver последней версии, p1 - состояние приватности / опционально 12.11.14)
            string result = await _restService.GetStringAsync(uri).ConfigureAwait(false);
            // Any reply other than the exact text "true" is logged as an error. Nothing is thrown
            // or returned.
            if (!result.Equals("true"))
            {
                Logger.Error(result, "SendStatisticCommand");
            }
        }

        /// <summary>
        /// RefreshRealTime holds seconds. For example, "30" becomes 30000 ms for the widget,
        /// channel, Synolor and ads intervals. Values below 2, non-numeric text or a missing value
        /// leave all intervals unchanged, including any earlier override.
        /// </summary>
        private void UpdateRefreshTimes()
        {
            if (_getMyApps == null || _getMyApps.AppDetails == null || String.IsNullOrEmpty(_getMyApps.AppDetails.RefreshRealTime))
            {
                return;
            }

            int refreshRealTime;

            if (Int32.TryParse(_getMyApps.AppDetails.RefreshRealTime, out refreshRealTime))
            {
                if (refreshRealTime >= 2)
                {
                    refreshRealTime = refreshRealTime * 1000; //seconds to ms
                    WIDGET_MANAGMENT_FREQUENCY = CHANNELS_MANAGMENT_FREQUENCY = SYNOLOR_MANAGMENT_FREQUENCY = ADS_MANAGMENT_FREQUENCY = refreshRealTime;
                }
            }
        }

        #region FaceBook

        /// <summary>
        /// The article URI is escaped into the query before the placeholder is replaced. The count
        /// comes from the first data entry, and REST or indexing errors reach the caller.
        /// </summary>
        public async Task<int> GetFaceBookLikes(string articleUri)
        {
            string apiUrlStr = "https://graph.facebook.com/fql?q=SELECT%20total_count%20FROM%20link_stat%20WHERE%20url=%27" + "[%ART_URI%]" + "%27";
            Uri uri = new Uri(apiUrlStr.Replace("[%ART_URI%]", Uri.EscapeDataString(articleUri)));
            FaceBookLikesResponseDto result =
                await _restService.GetAsyncJsonP<FaceBookLikesResponseDto>(uri).ConfigureAwait(false);
            return result.data[0].total_count;
        }

        #endregion

    }
}
