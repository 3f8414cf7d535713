/*
 * Keeps in-app billing state: Init loads the cached purchase list and subscription from settings,
 * and then each pm token, from PostInit or from a PmTokenReceivedMessage, triggers a server
 * refresh of purchases and starts one repeated background poll of subscription state. Server
 * results are stored in the properties and written back to the same settings keys. IsSubscribed is
 * worked out from Subscription by CheckSubscription and publishes a message when it changes. The
 * receipt and restore calls post or query the server, refresh state on success and publish
 * SubscriptionReceiptRecieved with an empty error string on success. PostInit's refresh only runs
 * if Init has already given AvailablePurchase a value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using Cirrious.CrossCore.Platform;
using Evtevel.Core.Dtos;
using Evtevel.Core.Messages;
using Evtevel.Core.Utils;
using Evtevel.Plugin;
using Evtevel.Plugin.Device;
using Evtevel.Plugin.Logger;
using Evtevel.Utils.Helpers;
using Evtevel.Utils.RestClient;
using Cirrious.MvvmCross.Plugins.Messenger;

namespace Evtevel.Core.Services
{
    /// <summary>
    ///     Provides access to available articles and subscriptions
    /// </summary>
    public class InAppBillingService : IInAppBillingService, IService
    {
        private static readonly string ClassTagName = typeof (InAppBillingService).Name;
        private static readonly ILog Logger = LogManager.GetLogger(ClassTagName);
        private readonly IArticleService _articleService;
        private readonly IMvxJsonConverter _converter;
        private readonly IDeviceInfo _deviceInfo;
        /// <summary>
        /// Holds the messenger subscription tokens for the life of the service, since the MvvmCross
        /// messenger drops a subscription once its token is no longer referenced.
        /// </summary>
        private readonly List<MvxSubscriptionToken> _messageTokens;
        private readonly Cirrious.MvvmCross.Plugins.Messenger.IMvxMessenger _messenger;
        private readonly IProfiler _profiler;
        private readonly IRestService _restService;
        private readonly IServerService _serverService;
        private readonly ISettings _settings;
        /// <summary>
        /// Stays null until the first successful purchase fetch creates the poller, and is never
        /// replaced, so only one poll is started.
        /// </summary>
        private RepeatedBackgroundTask _repeatedBackgroundTask;
        /// <summary>
        /// Backing field for IsSubscribed, so a repeated assignment of the same value can be
        /// detected and no message is sent for it.
        /// </summary>
        private bool _isSubscribed;

        public InAppBillingService(
            IRestService restService,
            IServerService serverService,
            IProfiler profiler,
            IDeviceInfo deviceInfo,
            ISettings settings,
            IMvxJsonConverter converter,
            IArticleService articleService,
            Cirrious.MvvmCross.Plugins.Messenger.IMvxMessenger messenger)
        {
            _restService = restService;
            _serverService = serverService;
            _profiler = profiler;
            _deviceInfo = deviceInfo;
            _settings = settings;
            _converter = converter;
            _articleService = articleService;
            _messenger = messenger;

            _messageTokens = new List<MvxSubscriptionToken>();
            // Subscribing on the main thread means every later pm token, not only the first, runs
            // a purchase fetch and possibly starts polling.
            var pmTokenSubscriptionToken = _messenger.SubscribeOnMainThread<PmTokenReceivedMessage>(OnPmTokenReceived);
            _messageTokens.Add(pmTokenSubscriptionToken);
        }

        public bool IsInit { get; private set; }

        public SubscriptionState Subscription { get; private set; }

        public List<Purchase> AvailablePurchase { get; private set; }

        public bool IsSubscribed
        {
            get { return _isSubscribed; }
            set
            {
                // Returning early here sends SubscriptionStateChangedMessage only on a real
                // change, which matters because the poller re-runs CheckSubscription on every
                // tick.
                if (_isSubscribed == value) return;
                _isSubscribed = value;
                _messenger.Publish(new SubscriptionStateChangedMessage(this, value));
            }
        }

        /// <summary>
        /// Returns true straight away on repeat calls. If loading from settings throws, the error
        /// is logged, IsInit stays false and the result is false, so a later call tries again.
        /// </summary>
        public async Task<bool> Init()
        {
            using (_profiler.Profile(Logger))
            {
                try
                {
                    if (IsInit)
                        return true;

                    // With no settings store, the service counts as initialised but
                    // AvailablePurchase stays null. PostInit then skips the server refresh.
                    if (_settings == null)
                    {
                        IsInit = true;
                        return true;
                    }

                    // Starts from an empty list so that AvailablePurchase is not null even when
                    // nothing is cached. This lets PostInit's null check pass on a fresh install.
                    AvailablePurchase = new List<Purchase>();
                    InitLocalAvailablePurchases();
                    InitLocalSubscriptions();
                    IsInit = true;
                }
                catch (Exception ex)
                {
                    Logger.Error("Failed to init service ", ex.Message);
                }
            }

            return IsInit;
        }

        public void PostInit()
        {
            // StartNew wraps the async GetPmToken, so r.Result is the inner task and
            // r.Result.Result waits for the token string.
            Task.Factory.StartNew(() => _serverService.GetPmToken())
                .ContinueWith(r =>
                {
                    // The refresh runs only if Init has set AvailablePurchase, a non-empty token
                    // came back and the server list is known. Its task is not awaited.
                    if (AvailablePurchase != null && !string.IsNullOrEmpty(r.Result.Result) && _serverService.ServersList != null)
                    {
                        GetSubscriptionsAndPurchases().ConfigureAwait(false);
                    }
                });
        }

        /// <summary>
        ///     Init subscriptions from settings
        /// </summary>
        private void InitLocalSubscriptions()
        {
            if (_settings == null)
                return;

            // Reads the same "subscription" key that SaveSubscriptions writes, so the cached state
            // survives restarts until the next server refresh.
            var subscriptionStr = _settings.GetValue<string>("subscription", null);
            if (!string.IsNullOrEmpty(subscriptionStr))
            {
                Subscription = _converter.DeserializeObject<SubscriptionState>(subscriptionStr);
                // Re-derives IsSubscribed from the cached expiry at once, so a stored subscription
                // that has since expired reads as not subscribed.
                CheckSubscription();
            }
        }

        /// <summary>
        ///     Init available purchases from settings
        /// </summary>
        private void InitLocalAvailablePurchases()
        {
            if (_settings == null)
            {
                return;
            }
            // Uses the "availablePurchase" key written by SavePurchases. A missing or empty value
            // leaves the empty list set by Init.
            var purchasesStr = _settings.GetValue("availablePurchase", (string) null);
            if (!string.IsNullOrEmpty(purchasesStr))
            {
                List<Purchase> sArticles = _converter.DeserializeObject<List<Purchase>>(purchasesStr);
                AvailablePurchase = sArticles;
            }
        }

        private void OnPmTokenReceived(PmTokenReceivedMessage obj)
        {
            // The task is discarded, so an exception from the purchase request is not seen here.
            var unused = GetSubscriptionsAndPurchases();
        }

        /// <summary>
        ///     Get available articles and subscription purchases
        /// </summary>
        /// <returns></returns>
        private async Task GetSubscriptionsAndPurchases()
        {
            // The poller is only created after the purchase fetch completes. The fetch's bool
            // result is ignored, so a failed fetch still starts polling if a cached list exists.
            await GetAvailablePurchases().ConfigureAwait(false);
            // The null check on _repeatedBackgroundTask keeps later pm tokens from creating more
            // pollers. The interval comes from the server service's frequency setting.
            if (_repeatedBackgroundTask == null && AvailablePurchase != null)
                _repeatedBackgroundTask = new RepeatedBackgroundTask(GetSubscriptionsState, 3000, _serverService.SubscriptionManagmentFrequency, false, "GetSubscriptionsAndPurchases");
        }

        /// <summary>
        ///     Get all subscriptions and purchases for this device
        /// </summary>
        /// <returns></returns>
        private async Task<bool> GetSubscriptionsState()
        {
            const string tag = "GetSubscriptionsState";
            // Skips the poll tick while no server list is loaded. It reports false rather than
            // throwing.
            if (_serverService.ServersList == null)
                return false;

            GetSubscriptionsDtos dto = null;
            // A thrown request is logged and leaves dto null, so it takes the same failure path as
            // a non-successful response code.
            try
            {
                dto = await _restService.GetAsyncJsonP<GetSubscriptionsDtos>(_serverService.SubscriptionsUri).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("GetSubscriptionsState request failed. Reason - {0}", ex.Message);
            }

            if (dto == null || dto.Result != ResponseCode.Successful)
            {
                Logger.Error("GetSubscriptionsState request failed", tag);
                return false;
            }

            SaveSubscriptions(dto);
            return true;
        }

        /// <summary>
        ///     Get all available purchases
        /// </summary>
        /// <returns>Success of operation</returns>
        private async Task<bool> GetAvailablePurchases()
        {
            const string tag = "GetAvailablePurchases";
            // Unlike GetSubscriptionsState, this request has no try/catch, so its exceptions come
            // out of the returned task.
            GetAvailablePurchasesDtos result = await _restService.GetAsyncJsonP<GetAvailablePurchasesDtos>(_serverService.AvailablePurchasesUri).ConfigureAwait(false);
            if (result == null || result.Result != ResponseCode.Successful)
            {
                Logger.Error("GetAvailablePurchases request failed", tag);
                return false;
            }

            // Only a successful response replaces AvailablePurchase. A failure keeps the cached or
            // empty list.
            SavePurchases(result);
            return true;
        }


        /// <summary>
        ///     Send receipt data to the server
        /// </summary>
        /// <param name="token">token</param>
        /// <param name="packageName">packageName</param>
        /// <param name="subscriptionId">subscriptionId</param>
        public async Task<bool> SendReceiptDataAndroid(string token, string packageName, string subscriptionId)
        {
            // The token is added as it comes back, with no emptiness check, unlike the iOS path.
            var pmtoken = await _serverService.GetPmToken();

            var formData = new Dictionary<string, string>();
            formData.Add("pmtoken", pmtoken);
            formData.Add("packageName", packageName);
            formData.Add("subscriptionId", subscriptionId);
            formData.Add("token", token);

            BaseResponseDto resultDto = null;

            try
            {
                resultDto = await _restService.PostHeadersAsync<BaseResponseDto>(_serverService.SendReceiptAndroidUri, formData).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, "SendReceiptDataAndroid");
            }

            // An empty resultError means success. The three branches below set either a message or
            // nothing, and that one string drives both the published message and the return value.
            var resultError = string.Empty;
            if (resultDto == null)
            {
                resultError = "Failed to send receipt data";
                Logger.Error(resultError, "SendReceiptDataAndroid");
            }
            else if (resultDto.Result == ResponseCode.Successful)
                await GetSubscriptionsState().ConfigureAwait(false);
            else
            {
                resultError = "Sending receipt data finished with error";
                Logger.Error("SendReceiptData finished with error. Error code: " + resultDto.Result + " comment: " + resultDto.Comment, "SendReceiptDataAndroid");
            }
            // Published for every outcome after the request, with an empty string on success, so
            // listeners can close any waiting UI either way.
            _messenger.Publish(new SubscriptionReceiptRecieved(this, resultError));

            return string.IsNullOrEmpty(resultError);
        }

        /// <summary>
        ///     Send receipt data to the server
        /// </summary>
        /// <param name="receipt">Receipt data</param>
        /// <param name="email">email</param>
        public async Task<bool> SendReceiptDataIOS(string receipt,string email, string purchasedId)
        {
            var formData = new Dictionary<string, string>();
            
            var pmtoken = await _serverService.GetPmToken();
            // Returns false early without publishing SubscriptionReceiptRecieved, so listeners
            // waiting on that message get nothing in this case.
            if (string.IsNullOrEmpty(pmtoken))
            {
                Logger.Error("Trying to send receipt data but pmtoken is null and could not create one. PmToken is null.", "SendReceiptDataIOS");
                return false;
            }
            // Logs only the token length, not its value.
            Logger.InfoFormat("SendReceiptDataIOS pmtoken length: {0}", pmtoken.Length);
            formData.Add("pmtoken", pmtoken);
            formData.Add("purchasedid", purchasedId);
            formData.Add("receipt", receipt);
            formData.Add("email", email);

            BaseResponseDto result = null;

            try
            {
                result = await _restService.PostHeadersAsync<BaseResponseDto>(_serverService.SendReceiptUri, formData).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, "SendReceiptDataIOS");
            }

            var resultError = string.Empty;
            if (result == null)
            {
                resultError = "Failed to send receipt data";
                Logger.Error(resultError, "SendReceiptDataIOS");
            }
            else if (result.Result == ResponseCode.Successful)
                await GetSubscriptionsState().ConfigureAwait(false);
            else
            {
                resultError = "Sending receipt data finished with error";
                Logger.Error("SendReceiptData finished with error. Error code: " + result.Result + " comment: " + result.Comment, "SendReceiptDataIOS");
            }
            _messenger.Publish(new SubscriptionReceiptRecieved(this, resultError));

            return string.IsNullOrEmpty(resultError);
        }

        /// <summary>
        ///     Save Purchases property and send message about changes
        /// </summary>
        /// <param name="dto"></param>
        private void SavePurchases(GetAvailablePurchasesDtos dto)
        {
            // The list is serialised from the same dto value that becomes the in-memory property,
            // so the cache and the property start out matching.
            AvailablePurchase = dto.Purchases;
            string savePurchasesStr = _converter.SerializeObject(dto.Purchases);
            if (_settings != null)
                _settings.AddOrUpdateValue("availablePurchase", savePurchasesStr);
        }

        /// <summary>
        ///     Save Subscription property and send message about changes
        /// </summary>
        /// <param name="dto"></param>
        private void SaveSubscriptions(GetSubscriptionsDtos dto)
        {
            Subscription = dto.subscription;
            // CheckSubscription runs before the settings write, so IsSubscribed and its change
            // message follow the new server state even with no settings store.
            CheckSubscription();
            string saveSubscriptionStr = _converter.SerializeObject(dto.subscription);
            if (_settings != null)
                _settings.AddOrUpdateValue("subscription", saveSubscriptionStr);
        }

        private bool CheckSubscription()
        {
            // subDate is compared as a count of seconds from a fixed UTC reference instant. For
            // example, if 400,000,000 seconds have passed since then, a subDate of 450,000,000
            // gives true and 350,000,000 gives false.
            if (Subscription.subType == SubscriptionType.SubscriptionPerDate)
            {
                var time = new DateTime(2012, 1, 1, 0, 0, 0);
                TimeSpan ts = DateTime.UtcNow - time;
                IsSubscribed = ts.TotalSeconds < Subscription.subDate;
            }
            else
                IsSubscribed = false;

            return IsSubscribed;
        }

        /// <summary>
        ///     Restore subscritions for this email
        /// </summary>
        /// <param name="email"></param>
        public async Task<bool> RestoreSubscrition(string email)
        {
            var mtUrl = _serverService.RestoreSubscriptionUri;
            // The email is added as a query parameter through HttpHelper rather than by joining
            // strings.
            mtUrl = HttpHelper.AddQueryParam(mtUrl, "email", email);
            // No try/catch here: if the request throws, the exception comes out of this method and
            // no SubscriptionReceiptRecieved is published.
            var result = await _restService.GetAsyncJsonP<BaseResponseDto>(mtUrl).ConfigureAwait(false);

            var resultError = string.Empty;
            if (result == null || result.Result != ResponseCode.Successful)
            {
                resultError = "Restore subscrition request failed";
                Logger.Error(resultError, "RestoreSubscrition");
            }
            else
            {
                // On success, only the locally held Subscription is checked again. No new
                // subscription state is fetched here, so any server-side change shows up on the
                // next poll or receipt refresh.
                CheckSubscription();
            }

            _messenger.Publish(new SubscriptionReceiptRecieved(this, resultError));

            return string.IsNullOrEmpty(resultError);
        }
    }
}
