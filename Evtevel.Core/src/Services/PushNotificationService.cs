/*
 * Registers this device's push handle with a remote registration service and keeps its device tags
 * up to date there. The constructor builds a fixed tag list from device info. Init creates the
 * registration client from the server list's push URL. RegisterForNotificationHub either refreshes
 * tags, when the stored token matches the new one, or sends a fresh registration and then reports
 * an event. Settings keys "NotificationHubId" and "PushHandleToken" are read here but not written.
 * Only RegisterForNotificationHub calls Init itself, so the other calls depend on the client
 * already existing.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using Evtevel.Plugin.Logger;
using PushRegistration.Dto;
using Evtevel.Plugin.Device;
using Evtevel.Utils.RestClient;
using Evtevel.Core.Events;
using Evtevel.Core.Helper;
using System.Net;
using System;


namespace Evtevel.Core.Services
{
	public class PushNotificationService : IPushNotificationService, IService
	{
		/// <summary>
		/// Static, so every instance of the service writes through the same logger.
		/// </summary>
		private static readonly ILog _logger = LogManager.GetLogger("PushNotificationService");

		private readonly IRestService _restService;
		private readonly IServerService _serverService;
		private readonly IDeviceInfo _deviceInfo;
		private readonly ISettings _settings;
		private readonly IEventCollectionService _eventCollectionService;
		private readonly IConnectivityService _connectivity;

        /// <summary>
        /// Null until Init creates it; after that the same client is reused for the lifetime of the
        /// service.
        /// </summary>
        private PushRegistrationClient _pushRegistrationClient;

        private Evtevel.Core.Dtos.AuthenticationResponseDto _auResponseDto;
        /// <summary>
        /// Read by RegisterAsync, which does nothing but log an error when this is null or empty.
        /// </summary>
        public string PnsHandleToken { get; set; }

        /// <summary>
        /// Built once in the constructor and sent unchanged with every registration and tag update.
        /// </summary>
        public List<string> Tags { get; private set; }

        /// <summary>
        /// Set only after the client exists, so true means the client can be used.
        /// </summary>
        public bool IsInit { get; private set; }

		public PushNotificationService(IRestService restService, IServerService serverService, IDeviceInfo deviceInfo, 
			ISettings settings, IEventCollectionService eventCollectionService, IConnectivityService connectivity)
		{
			_restService = restService;
            _serverService = serverService;
			_deviceInfo = deviceInfo;
			_settings = settings;
			_eventCollectionService = eventCollectionService;
			_connectivity = connectivity;

			// Must run after _deviceInfo is assigned, because the tags are built from it.
			InitInnerTagsCollection();
		}

        /// <summary>
        /// Returns true at once when already initialized. Returns false without setting IsInit when
        /// no server list is available yet, so a later call can retry. Exceptions are rethrown to
        /// the caller.
        /// </summary>
        public async Task<bool> Init()
        {
            try
            {
                if (IsInit)
                {
                    return true;
                }

                _logger.Info("Push notification Init - started :", "Init");
                if (_serverService.ServersList == null)
                {
                    return false;
                }

                if (_pushRegistrationClient == null )
                {
                    // The push URL is taken once, at first successful init; later changes to the
                    // server list do not reach the reused client.
                    _pushRegistrationClient = new PushRegistrationClient(_serverService.ServersList.GetPushFrontUrl());
                }
                
                IsInit = true;
                _logger.Info("Push notification Init - Ended, Client is now inited :", "Init");

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void PostInit()
        {
            
        }

		/// <summary>
		/// Needs both a non-empty token and a connection; when offline it returns silently. The hub
		/// call is started but not awaited, so this task completes before registration finishes,
		/// and failures there are logged inside RegisterForNotificationHub.
		/// </summary>
		public async Task RegisterAsync()
		{
			try
			{
				if (!string.IsNullOrEmpty(PnsHandleToken))
				{
					if (_connectivity.IsConnected)
					{
						RegisterForNotificationHub(PnsHandleToken).ConfigureAwait(continueOnCapturedContext: false);
					}
				}
				else
				{
					_logger.Error("Tried to register but token was null/empty", "RegisterAsync");
				}
			}
			catch (Exception exception)
			{
				throw exception;
			}
		}

		/// <summary>
		/// Starts the unregister call only when connected and does not wait for its result.
		/// </summary>
		public async Task UnRegisterAsync()
		{
			try
			{
				if (_connectivity.IsConnected)
				{
					UnregisterFromNotificationHub().ConfigureAwait(continueOnCapturedContext: false);
				}
			}
			catch (Exception exception)
			{
				throw exception;
			}
		}

		/// <summary>
		/// Returns false when settings are missing. Returns true when no hub id is stored, since
		/// there is nothing to remove. Otherwise returns true only for HTTP 200. If the call
		/// throws, the exception is logged and the method falls through to return true.
		/// </summary>
		private async Task<bool> UnregisterFromNotificationHub()
		{
            if (_settings == null)
            {
                return false;
            }

            if (_settings.Contains("NotificationHubId"))
            {
                try
                {
                    var responseCode = await _pushRegistrationClient.UnRegisterAsync(_settings.GetValue<string>("NotificationHubId", null)).ConfigureAwait(continueOnCapturedContext: false);
                    return responseCode == System.Net.HttpStatusCode.OK;
                }
                catch (Exception exception)
                {
                    _logger.Error(exception, "UnregisterFromNotificationHub");
                }
            }

            return true;
		}

		private void InitInnerTagsCollection()
		{
			Tags = new List<string>();
			// Example: an iOS device yields "DeviceOs:iOS". Without device info the first two tags
			// end in an empty value, such as "DeviceOs:".
			Tags.Add(string.Format("DeviceOs:{0}", (_deviceInfo != null) ? _deviceInfo.DeviceOs.ToString() : string.Empty));
			Tags.Add(string.Format("DeviceOsVer:{0}", (_deviceInfo != null) ? _deviceInfo.DeviceOsVer : string.Empty));
			// Without device info this falls back to Phone, giving "DeviceType:Phone" rather than
			// an empty value.
			Tags.Add(string.Format("DeviceType:{0}", (_deviceInfo != null) ? _deviceInfo.DeviceType : DeviceType.Phone));
		}

		/// <summary>
		/// Each stored value is validated only when its key exists. A missing key leaves an empty
		/// string in the request, while a present but empty value makes the method return false.
		/// Any status other than 200 also returns false.
		/// </summary>
		public async Task<bool> UpdateTags()
		{
			try
			{
                if (_settings == null)
                {
                    _logger.Debug("Error: ISettingsService is null, cannot register for push", "UpdateTags");
                    return false;
                }

                var regId = string.Empty;
                if (_settings.Contains("NotificationHubId"))
                {
                    regId = _settings.GetValue<string>("NotificationHubId", null);
                    if (string.IsNullOrEmpty(regId))
                    {
                        _logger.Debug("Error: trying to updated tags without valid registration id", "UpdateTags");
                        return false;
                    }
                }

                var token = string.Empty;
                if (_settings.Contains("PushHandleToken"))
                {
                    token = _settings.GetValue<string>("PushHandleToken", null);
                    if (string.IsNullOrEmpty(token))
                    {
                        _logger.Debug("Error: trying to updated tags without valid token handle", "UpdateTags");
                        return false;
                    }
                }
                
                var regDto = new DeviceRegistrationDto()
                {
                    Platform = GetPlatform(),
                    Handle = token,
                    Tags = Tags.ToArray(),
                    AdId = _deviceInfo != null ? _deviceInfo.ADID : string.Empty
                };

				var responseCode = await _pushRegistrationClient.UpdateDeviceInfo(regId, regDto);
                if (responseCode != HttpStatusCode.OK)
                {
                    _logger.DebugFormat("Received status code {0} from push registration service.", responseCode);
                    return false;
                }

                return true;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

        /// <summary>
        /// iOS maps to "apns" and Android to "gcm". Any other OS logs an error and returns an empty
        /// platform string.
        /// </summary>
        private string GetPlatform()
        {
            string platform = string.Empty;
            switch (_deviceInfo.DeviceOs)
            {
                case DeviceOS.iOS:
                    platform = "apns";
                    break;

                case DeviceOS.Android:
                    platform = "gcm";
                    break;
                default:
                    _logger.Error("Unsupported os registration", "GetPlatform");
                    break;
            }

            return platform;
        }

		/// <summary>
		/// Because this is async void, callers cannot await it or observe its exceptions. The event
		/// collection service is initialized on demand before the event is logged with the stored
		/// hub id.
		/// </summary>
		private async void LogUserRegisteredToPushEvent(string handleToken, List<string> tags)
        {
            if (_eventCollectionService == null)
                return;

            if (!_eventCollectionService.IsInit)
            {
                _logger.Info("About to init EventCollectionService by request of push notification init event", "LogUserRegisteredToPushEvent");
                await _eventCollectionService.Init();
            }

            var hubId = _settings.GetValue<string>("NotificationHubId", null);
            _logger.Info("About to report UserRegisterdToPush event", "LogUserRegisteredToPushEvent");
            _eventCollectionService.LogUserRegisteredToPush(EventNames.UserRegisterdToPush, hubId, tags, handleToken);
        }

        /// <summary>
        /// When both keys exist and the stored token equals handleToken, only the tags are
        /// refreshed. Otherwise a full registration is sent. All exceptions are logged and
        /// swallowed, so callers always see a completed task.
        /// </summary>
        public async Task RegisterForNotificationHub(string handleToken)
        {
            try
            {
                if (_settings == null)
                {
                    return;
                }

                if (_settings.Contains("NotificationHubId") && _settings.Contains("PushHandleToken"))
                {
                    var prevToken = _settings.GetValue<string>("PushHandleToken", null);

                    // Example: stored "abc" and incoming "abc" takes the tag-update path; incoming
                    // "xyz" falls through to a new registration.
                    if (prevToken.Equals(handleToken))
                    {
						_logger.DebugFormat("Push registration: Notification Hub Id={0}, PNS token={1}", _settings.GetValue<string>("NotificationHubId", null), prevToken);
                        await UpdateTags();
                        return;
                    }

                }
                try
                {
                    var regDto = new DeviceRegistrationDto()
                    {
                        Platform = GetPlatform(),
                        Handle = handleToken,
                        Tags = Tags.ToArray(),
                        AdId = _deviceInfo != null ? _deviceInfo.ADID : string.Empty
                    };

                    // The client is created in Init, so it must run before RegisterAsync. If Init
                    // returns false, the client stays null and the call below throws into the
                    // catch that logs it.
                    if (!IsInit)
                    {
                        _logger.Info("About to init push service and client...", "RegisterForNotificationHub");
                        await Init();
                    }

					var ret = await _pushRegistrationClient.RegisterAsync(regDto);

                    _logger.Info("User has been registered to push notification : " + handleToken + " HUBID:" + _settings.GetValue<string>("NotificationHubId", null), "RegisterForNotificationHub");
                    // Runs without waiting, so the event report may finish after this method
                    // returns.
                    LogUserRegisteredToPushEvent(handleToken, Tags);
                }
                catch (Exception ex)
                {
                    _logger.Info(ex.StackTrace, "RegisterForNotificationHub");
                    _logger.Error(ex, "RegisterForNotificationHub");
                }
            }
            catch (Exception ex)
            {
                _logger.Info(ex.StackTrace, "RegisterForNotificationHub");
                _logger.Error(ex, "RegisterForNotificationHub");
            }
        }
	}
}
