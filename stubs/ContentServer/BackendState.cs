// Stand-in for the app's backend and CDN: a small working replacement on loopback.
using System;
using System.Collections.Generic;
using System.Linq;

namespace LocalContent
{
    /// <summary>
    /// What the service calls remember while the server runs (kept in memory only): identified
    /// devices and their tokens, statistics pings, purchases and push registrations.
    /// </summary>
    public sealed class BackendState
    {
        private readonly object _lock = new object();
        private readonly Dictionary<string, Device> _devicesById = new Dictionary<string, Device>(StringComparer.Ordinal);
        private readonly Dictionary<string, Device> _devicesByToken = new Dictionary<string, Device>(StringComparer.Ordinal);
        private readonly List<StatisticPing> _pings = new List<StatisticPing>();
        private readonly List<Purchase> _purchases = new List<Purchase>();
        private readonly Dictionary<string, PushRegistration> _pushRegistrations = new Dictionary<string, PushRegistration>(StringComparer.Ordinal);

        public sealed class Device
        {
            public string DeviceId { get; set; }
            public string AppId { get; set; }
            public string DeviceType { get; set; }
            public string DeviceOs { get; set; }
            public string DeviceOsVersion { get; set; }
            public string Token { get; set; }
            public bool Identified { get; set; }
            public int Authentications { get; set; }
            public string RestoredEmail { get; set; }
        }

        public sealed class StatisticPing
        {
            public string AppId { get; set; }
            public string DeviceId { get; set; }
            public int Action { get; set; }
            public string DeviceType { get; set; }
            public string Os { get; set; }
            public DateTime Time { get; set; }
        }

        public sealed class Purchase
        {
            public string DeviceId { get; set; }
            public string Email { get; set; }
            public string ProductId { get; set; }
            public string Receipt { get; set; }
            public DateTime Until { get; set; }
        }

        public sealed class PushRegistration
        {
            public string RegistrationId { get; set; }
            public string AppId { get; set; }
            public string Handle { get; set; }
            public string Platform { get; set; }
            public string[] Tags { get; set; }
            public string AdId { get; set; }
            public bool IsIpad { get; set; }
        }

        #region Devices

        /// <summary>
        /// Identification: remembers the device and gives it a token (a new GUID the first time,
        /// the same one afterwards).
        /// </summary>
        public Device Identify(string appId, string deviceId, string deviceType, string deviceOs, string osVersion)
        {
            lock (_lock)
            {
                var device = GetOrCreate(appId, deviceId);
                device.Identified = true;
                device.DeviceType = deviceType ?? device.DeviceType;
                device.DeviceOs = deviceOs ?? device.DeviceOs;
                device.DeviceOsVersion = osVersion ?? device.DeviceOsVersion;
                return device;
            }
        }

        /// <summary>
        /// Authentication: the device's token; it is a real login token only for a device that
        /// identified itself first.
        /// </summary>
        public Device Authenticate(string appId, string deviceId, string osVersion)
        {
            lock (_lock)
            {
                var device = GetOrCreate(appId, deviceId);
                device.DeviceOsVersion = osVersion ?? device.DeviceOsVersion;
                device.Authentications++;
                return device;
            }
        }

        public Device FindByToken(string token)
        {
            if (string.IsNullOrEmpty(token))
            {
                return null;
            }

            lock (_lock)
            {
                Device device;
                return _devicesByToken.TryGetValue(token, out device) ? device : null;
            }
        }

        public List<Device> Devices
        {
            get
            {
                lock (_lock)
                {
                    return _devicesById.Values.ToList();
                }
            }
        }

        private Device GetOrCreate(string appId, string deviceId)
        {
            var key = (appId ?? string.Empty) + "?" + (deviceId ?? string.Empty);
            Device device;
            if (!_devicesById.TryGetValue(key, out device))
            {
                device = new Device
                {
                    AppId = appId,
                    DeviceId = deviceId,
                    Token = Guid.NewGuid().ToString("N")
                };
                _devicesById[key] = device;
                _devicesByToken[device.Token] = device;
            }

            return device;
        }

        #endregion

        #region Statistics

        public int AddPing(StatisticPing ping)
        {
            lock (_lock)
            {
                _pings.Add(ping);
                return _pings.Count;
            }
        }

        public List<StatisticPing> Pings
        {
            get
            {
                lock (_lock)
                {
                    return _pings.ToList();
                }
            }
        }

        #endregion

        #region Purchases

        public void AddPurchase(Purchase purchase)
        {
            lock (_lock)
            {
                _purchases.Add(purchase);
            }
        }

        public List<Purchase> Purchases
        {
            get
            {
                lock (_lock)
                {
                    return _purchases.ToList();
                }
            }
        }

        public void SetRestoredEmail(Device device, string email)
        {
            lock (_lock)
            {
                device.RestoredEmail = email;
            }
        }

        #endregion

        #region Push registrations

        public PushRegistration Register(string appId, string handle, bool isIpad)
        {
            lock (_lock)
            {
                var registration = new PushRegistration
                {
                    RegistrationId = Guid.NewGuid().ToString(),
                    AppId = appId,
                    Handle = handle,
                    IsIpad = isIpad
                };
                _pushRegistrations[registration.RegistrationId] = registration;
                return registration;
            }
        }

        /// <summary>
        /// False for an unknown registration id (the app then asks for a new one).
        /// </summary>
        public bool UpdateRegistration(string appId, string registrationId, string platform, string handle, string[] tags, string adId)
        {
            lock (_lock)
            {
                PushRegistration registration;
                if (!_pushRegistrations.TryGetValue(registrationId, out registration) || registration.AppId != appId)
                {
                    return false;
                }

                registration.Platform = platform;
                registration.Handle = handle ?? registration.Handle;
                registration.Tags = tags;
                registration.AdId = adId;
                return true;
            }
        }

        public bool DeleteRegistration(string appId, string registrationId)
        {
            lock (_lock)
            {
                PushRegistration registration;
                if (!_pushRegistrations.TryGetValue(registrationId, out registration) || registration.AppId != appId)
                {
                    return false;
                }

                return _pushRegistrations.Remove(registrationId);
            }
        }

        public List<PushRegistration> PushRegistrations
        {
            get
            {
                lock (_lock)
                {
                    return _pushRegistrations.Values.ToList();
                }
            }
        }

        #endregion
    }
}
