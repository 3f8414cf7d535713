/*
 * Registers the device with a push-registration web service and keeps that service's registration
 * id in local settings under "NotificationHubId". RegisterAsync reuses a stored id or posts the
 * device handle to obtain one, then PUTs the serialized registration for that id. If the PUT
 * answers 410 Gone, the stored id and handle are cleared, a new id is obtained and the PUT is
 * retried once. UnRegisterAsync deletes the registration and, on success, forgets the stored id so
 * that the next registration requests a fresh one.
 */
using System;
using System.Net;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Platform;
using PushRegistration.Dto;
using Evtevel.Plugin.Device;
using Evtevel.Plugin.Logger;
using Evtevel.Utils.RestClient;
using System.Threading.Tasks;

namespace Evtevel.Core.Helper
{
    public class PushRegistrationClient
    {
        static readonly ILog _logger = LogManager.GetLogger("PushRegistrationClient");

        readonly string _baseUrl;
        readonly ISettings _settings;
        readonly IAppSettings _appSettings;
        readonly IDeviceInfo _deviceInfo;
        readonly IMvxJsonConverter _jsonConverter;
        readonly IRestService _restService;

        public PushRegistrationClient(string baseUrl)
        {
            _baseUrl = baseUrl;
            // An empty base URL is only logged; requests are still built from it.
            if (string.IsNullOrEmpty(baseUrl))
            {
                _logger.Error("push notification base url is empty or null", ".ctor");
            }
            // If a resolve throws, the exception is logged, and that field and every field
            // resolved after it stay null.
            try
            {
                _settings = Mvx.Resolve<ISettings>();
                _appSettings = Mvx.Resolve<IAppSettings>();
                _deviceInfo = Mvx.Resolve<IDeviceInfo>();
                _jsonConverter = Mvx.Resolve<IMvxJsonConverter>();
                _restService = Mvx.Resolve<IRestService>();
            }
            catch (Exception ex)
            {
                _logger.Error(ex, ".ctor");
            }
        }

        /// <summary>
        /// Returns true only when an id is available and the final PUT answers 200 OK. Failing to
        /// get an id, including a null argument that throws inside the try, is logged and reported
        /// as false.
        /// </summary>
        public async Task<bool> RegisterAsync(DeviceRegistrationDto deviceRegistration)
        {
            _logger.Info("PushPushPush - RegisterAsync enter", "RegisterAsync");
            string regId = null;

            try
            {
                regId = await RetrieveRegistrationIdOrRequestNewOneAsync(deviceRegistration.Handle);
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat(
                    "Failed to retrieve notification hub reg id, Error={0}", ex, null, null, null, "RegisterAsync");
                return false;
            }

            if (string.IsNullOrEmpty(regId))
            {
                _logger.Debug("Registration id is null!!!", "RegisterAsync");
                return false;
            }

            // This call is outside the try, so exceptions from the PUT or from re-requesting an id
            // propagate to the caller.
            var res = await UpdateDeviceInfo(regId, deviceRegistration);

            if (res != HttpStatusCode.OK)
            {
                _logger.DebugFormat("Received status code {0} from push registration service.", res.ToString(), null, null, null, "RegisterAsync");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gone is handled only once: the retried status is returned as-is, even if it is 410
        /// again.
        /// </summary>
        public async Task<HttpStatusCode> UpdateDeviceInfo(string regId, DeviceRegistrationDto deviceRegistration)
        {
            //make backup call to update device info,
            //if got 410 this mean regId expired or invalid, clear local storage & request new one
            var res = await UpdateRegistrationAsync(regId, deviceRegistration);
            if (res == HttpStatusCode.Gone)
            {
                _logger.Debug("Registration id expired, deleting from local storage & recreating.", "UpdateDeviceInfo");
                // Both keys are deleted first so that RetrieveRegistrationIdOrRequestNewOneAsync
                // posts for a new id instead of returning the expired one.
                _settings.DeleteValue("NotificationHubId");
                _settings.DeleteValue("PushHandleToken");
                regId = await RetrieveRegistrationIdOrRequestNewOneAsync(deviceRegistration.Handle);
                res = await UpdateRegistrationAsync(regId, deviceRegistration);
            }
            return res;
        }

        public async Task<HttpStatusCode> UnRegisterAsync(string registrationId)
        {
            // The isIpad query flag is added only for iOS tablets, matching the flag sent when the
            // id was requested.
            var isIpad = _deviceInfo.DeviceOs == DeviceOS.iOS && _deviceInfo.IsTablet;
            var uri = string.Format("{0}/api/push/register/{1}/{2}{3}", _baseUrl, _appSettings.AppId, registrationId, isIpad ? "?isIpad=true" : string.Empty);
            var res = await _restService.DeleteAsync(uri);
            //in success, null value so next Register request will generate new one
            if (res == HttpStatusCode.OK)
            {
                // Only the id is removed; the stored PushHandleToken is kept.
                _settings.DeleteValue("NotificationHubId");
            }
            return res;
        }

        public async Task<HttpStatusCode> UpdateRegistrationAsync(string regId, DeviceRegistrationDto deviceRegistration)
        {
            var url = string.Format("{0}/api/push/register/{1}/{2}", _baseUrl, _appSettings.AppId, regId);
            var json = _jsonConverter.SerializeObject(deviceRegistration);
            var res = await _restService.PutAsync(url, json);

            if (res == HttpStatusCode.OK)
            {
                _logger.DebugFormat(
                        "Updated push regId device: Notification Hub Id={0}, PNS token={1},  ADID = {2}, Tags = {3}",
                        regId, 
                        deviceRegistration.Handle, 
                        deviceRegistration.AdId, 
                        string.Join(",", deviceRegistration.Tags),
                        "UpdateRegistrationAsync");
            }
            else
            {
                _logger.Debug("Failed to update push regId", "UpdateRegistrationAsync");
            }

            return res;
        }

        /// <summary>
        /// A cached id is returned whenever the key exists, without comparing it to handleToken.
        /// Otherwise the method POSTs an empty body with the handle in the query string, stores the
        /// returned RegistrationId together with the handle, and returns what settings now hold.
        /// </summary>
        private async Task<string> RetrieveRegistrationIdOrRequestNewOneAsync(string handleToken)
        {
            if (!_settings.Contains("NotificationHubId"))
            {
                var isIpad = _deviceInfo.DeviceOs == DeviceOS.iOS && _deviceInfo.IsTablet;
                var url = string.Format("{0}/api/push/register/{1}?handle={2}{3}", _baseUrl, _appSettings.AppId, handleToken, isIpad ? "&isIpad=true" : string.Empty);
                _logger.Info("calling push reg req:" + url, "RetrieveRegistrationIdOrRequestNewOneAsync");
                var res = await _restService.PostAsync(url, string.Empty);
                _logger.Info("result reg req:" + res, "RetrieveRegistrationIdOrRequestNewOneAsync");
                    
                // A null response throws. A response that deserializes to null stores nothing, so
                // the method returns whatever GetValue yields for the missing key.
                if (res != null)
                {
                    var dto = _jsonConverter.DeserializeObject<PushRegistrationIdDto>(res);
                    if (dto != null)
                    {
                        var notificationHubId = dto.RegistrationId;
                        _settings.AddOrUpdateValue("NotificationHubId", notificationHubId);
                        _settings.AddOrUpdateValue("PushHandleToken", handleToken);
                    }
                }
                else
                {
                    var exceptionMessage = string.Format("Failed to register device for push notification. Params: handle={0}", handleToken);
                    _logger.Debug(exceptionMessage, "RetrieveRegistrationIdOrRequestNewOneAsync");
                    throw new Exception(exceptionMessage);
                }                
            }
            return _settings.GetValue<string>("NotificationHubId");
        }
    }
}
