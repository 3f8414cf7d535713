// Stand-in for Mono.Android (Android.Hardware, Android.Telephony, Android.Net, Android.Net.Wifi, Android.Locations, Android.Media, Android.Provider): no Android device or Java VM here.
// A simulated phone on a working network.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.Hardware
{
    public enum SensorType
    {
        All = -1,
        Accelerometer = 1,
        MagneticField = 2,
        Orientation = 3,
        Gyroscope = 4,
        Light = 5,
        Pressure = 6,
        Proximity = 8,
        Gravity = 9,
        LinearAcceleration = 10,
        RotationVector = 11,
    }

    public enum SensorDelay
    {
        Fastest = 0,
        Game = 1,
        Ui = 2,
        Normal = 3,
    }

    public enum SensorStatus
    {
        Unreliable = 0,
        AccuracyLow = 1,
        AccuracyMedium = 2,
        AccuracyHigh = 3,
    }

    [Register("android/hardware/Sensor", DoNotGenerateAcw = true)]
    public sealed class Sensor : Java.Lang.Object
    {
        internal Sensor(SensorType type)
        {
            Type = type;
            Name = type + " sensor";
        }

        public SensorType Type { get; private set; }
        public string Name { get; private set; }
        /// <summary>
        /// Fixed at 19.6 for every sensor type, unlike Android, where each sensor reports its own
        /// hardware range.
        /// </summary>
        public float MaximumRange { get { return 19.6f; } }
    }

    [Register("android/hardware/SensorEvent", DoNotGenerateAcw = true)]
    public class SensorEvent : Java.Lang.Object
    {
        public SensorEvent(Sensor sensor, float[] values)
        {
            Sensor = sensor;
            Values = values.ToList();
            Timestamp = SystemClock.UptimeMillis() * 1000000L;
        }

        public Sensor Sensor { get; private set; }
        public IList<float> Values { get; private set; }
        public SensorStatus Accuracy { get; set; } = SensorStatus.AccuracyHigh;
        public long Timestamp { get; private set; }
    }

    [Register("android/hardware/SensorEventListener", DoNotGenerateAcw = true)]
    public interface ISensorEventListener : IJavaObject
    {
        void OnAccuracyChanged(Sensor sensor, SensorStatus accuracy);
        void OnSensorChanged(SensorEvent e);
    }

    /// <summary>Sensors that report only what the host feeds in with Deliver (e.g. a shake).</summary>
    [Register("android/hardware/SensorManager", DoNotGenerateAcw = true)]
    public sealed class SensorManager : Java.Lang.Object
    {
        public const float StandardGravity = 9.80665f;

        /// <summary>
        /// Static, so every SensorManager shares one Sensor per type, and GetDefaultSensor creates
        /// one for any type asked, where Android gives null for a sensor the device lacks.
        /// </summary>
        static readonly Dictionary<SensorType, Sensor> sensors = new Dictionary<SensorType, Sensor>();
        readonly List<KeyValuePair<ISensorEventListener, Sensor>> listeners = new List<KeyValuePair<ISensorEventListener, Sensor>>();

        internal SensorManager()
        {
        }

        public Sensor GetDefaultSensor(SensorType type)
        {
            lock (sensors)
            {
                Sensor sensor;
                if (!sensors.TryGetValue(type, out sensor))
                {
                    sensors[type] = sensor = new Sensor(type);
                }
                return sensor;
            }
        }

        public IList<Sensor> GetSensorList(SensorType type)
        {
            // Always a single sensor, while Android's list for SensorType.All holds every sensor
            // on the device.
            return new List<Sensor> { GetDefaultSensor(type == SensorType.All ? SensorType.Accelerometer : type) };
        }

        public bool RegisterListener(ISensorEventListener listener, Sensor sensor, SensorDelay rateUs)
        {
            if (listener == null || sensor == null)
            {
                return false;
            }
            listeners.Add(new KeyValuePair<ISensorEventListener, Sensor>(listener, sensor));
            return true;
        }

        public void UnregisterListener(ISensorEventListener listener)
        {
            listeners.RemoveAll(l => l.Key == listener);
        }

        public void UnregisterListener(ISensorEventListener listener, Sensor sensor)
        {
            listeners.RemoveAll(l => l.Key == listener && l.Value == sensor);
        }

        /// <summary>Feeds a reading to the listeners of that sensor type (on the main loop).</summary>
        public void Deliver(SensorType type, params float[] values)
        {
            var sensor = GetDefaultSensor(type);
            foreach (var listener in listeners.Where(l => l.Value == sensor).Select(l => l.Key).ToArray())
            {
                var target = listener;
                new Handler().Post(() => target.OnSensorChanged(new SensorEvent(sensor, values)));
            }
        }
    }
}

namespace Android.Telephony
{
    public enum PhoneType
    {
        None = 0,
        Gsm = 1,
        Cdma = 2,
        Sip = 3,
    }

    [Register("android/telephony/TelephonyManager", DoNotGenerateAcw = true)]
    public class TelephonyManager : Java.Lang.Object
    {
        internal TelephonyManager()
        {
        }

        /// <summary>A stable id of the simulated device (derived from the data folder).</summary>
        public string DeviceId
        {
            get { return Android.Provider.Settings.DeviceHash("imei", 15, true); }
        }

        /// <summary>
        /// Settable here so the host can choose the values; in Mono.Android these telephony
        /// properties are read-only.
        /// </summary>
        public string NetworkOperatorName { get; set; } = "Android";
        public string NetworkCountryIso { get; set; } = "us";
        public string SimCountryIso { get; set; } = "us";
        public string SimOperatorName { get; set; } = "Android";
        public string Line1Number { get; set; } = string.Empty;
        public PhoneType PhoneType { get; set; } = PhoneType.Gsm;
    }
}

namespace Android.Net
{
    public enum ConnectivityType
    {
        Mobile = 0,
        Wifi = 1,
        Ethernet = 9,
    }

    [Register("android/net/NetworkInfo", DoNotGenerateAcw = true)]
    public class NetworkInfo : Java.Lang.Object
    {
        internal NetworkInfo(ConnectivityType type, bool connected)
        {
            Type = type;
            IsConnected = connected;
        }

        public ConnectivityType Type { get; private set; }
        public bool IsConnected { get; private set; }
        public bool IsAvailable { get { return IsConnected; } }
        public bool IsConnectedOrConnecting { get { return IsConnected; } }
        public bool IsRoaming { get { return false; } }
        public string TypeName { get { return Type == ConnectivityType.Wifi ? "WIFI" : Type == ConnectivityType.Mobile ? "MOBILE" : "ETHERNET"; } }

        public NetworkInfo.State GetState()
        {
            return IsConnected ? State.Connected : State.Disconnected;
        }

        public enum State
        {
            Connecting,
            Connected,
            Suspended,
            Disconnecting,
            Disconnected,
            Unknown,
        }
    }

    /// <summary>Connected over Wi-Fi unless the host sets Connected = false.</summary>
    [Register("android/net/ConnectivityManager", DoNotGenerateAcw = true)]
    public class ConnectivityManager : Java.Lang.Object
    {
        public const string ConnectivityAction = "android.net.conn.CONNECTIVITY_CHANGE";

        /// <summary>
        /// These static switches are not in Android: the host flips them, and every
        /// ConnectivityManager and WifiManager.IsWifiEnabled reads them.
        /// </summary>
        public static bool Connected = true;
        public static ConnectivityType ConnectionType = ConnectivityType.Wifi;

        internal ConnectivityManager()
        {
        }

        public NetworkInfo ActiveNetworkInfo
        {
            get { return Connected ? new NetworkInfo(ConnectionType, true) : null; }
        }

        public NetworkInfo GetNetworkInfo(ConnectivityType networkType)
        {
            return new NetworkInfo(networkType, Connected && networkType == ConnectionType);
        }

        public NetworkInfo[] GetAllNetworkInfo()
        {
            return new[] { GetNetworkInfo(ConnectivityType.Wifi), GetNetworkInfo(ConnectivityType.Mobile) };
        }
    }
}

namespace Android.Net.Wifi
{
    [Register("android/net/wifi/WifiInfo", DoNotGenerateAcw = true)]
    public class WifiInfo : Java.Lang.Object
    {
        internal WifiInfo()
        {
        }

        /// <summary>A stable MAC of the simulated device (derived from the data folder).</summary>
        public string MacAddress
        {
            get
            {
                var hex = Android.Provider.Settings.DeviceHash("mac", 12, false);
                return string.Join(":", Enumerable.Range(0, 6).Select(i => hex.Substring(i * 2, 2)));
            }
        }

        /// <summary>
        /// Fixed values, unlike Android, which reads them from the current connection.
        /// </summary>
        public string SSID { get { return "\"AndroidWifi\""; } }
        public int Rssi { get { return -50; } }
        public int IpAddress { get { return 0x0100007f; } }
    }

    [Register("android/net/wifi/WifiManager", DoNotGenerateAcw = true)]
    public class WifiManager : Java.Lang.Object
    {
        internal WifiManager()
        {
        }

        public WifiInfo ConnectionInfo
        {
            get { return new WifiInfo(); }
        }

        public bool IsWifiEnabled
        {
            get { return Android.Net.ConnectivityManager.Connected && Android.Net.ConnectivityManager.ConnectionType == Android.Net.ConnectivityType.Wifi; }
        }
    }
}

namespace Android.Locations
{
    [Register("android/location/Location", DoNotGenerateAcw = true)]
    public class Location : Java.Lang.Object
    {
        public Location(string provider)
        {
            Provider = provider;
            Time = Java.Lang.JavaSystem.CurrentTimeMillis();
        }

        public Location(Location l)
            : this(l == null ? null : l.Provider)
        {
            // Bearing and Speed are not copied, unlike Android's copy constructor, which copies
            // every field.
            if (l != null)
            {
                Latitude = l.Latitude;
                Longitude = l.Longitude;
                Accuracy = l.Accuracy;
                Altitude = l.Altitude;
                Time = l.Time;
            }
        }

        public string Provider { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public float Accuracy { get; set; }
        public double Altitude { get; set; }
        public float Bearing { get; set; }
        public float Speed { get; set; }
        public long Time { get; set; }

        public bool HasAccuracy
        {
            get { return Accuracy > 0; }
        }

        /// <summary>
        /// Computes the great-circle distance on a sphere of radius 6,371,000 m (haversine), while
        /// Android measures on the WGS84 ellipsoid, so the results differ slightly.
        /// </summary>
        public float DistanceTo(Location dest)
        {
            const double R = 6371000;
            var dLat = (dest.Latitude - Latitude) * Math.PI / 180;
            var dLon = (dest.Longitude - Longitude) * Math.PI / 180;
            var a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(Latitude * Math.PI / 180) * Math.Cos(dest.Latitude * Math.PI / 180) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            return (float)(R * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a)));
        }
    }

    public enum Availability
    {
        OutOfService = 0,
        TemporarilyUnavailable = 1,
        Available = 2,
    }

    [Register("android/location/LocationListener", DoNotGenerateAcw = true)]
    public interface ILocationListener : IJavaObject
    {
        void OnLocationChanged(Location location);
        void OnProviderDisabled(string provider);
        void OnProviderEnabled(string provider);
        void OnStatusChanged(string provider, Availability status, Bundle extras);
    }

    /// <summary>No fix unless the host sets one with SetLocation (then listeners get it on the main loop).</summary>
    [Register("android/location/LocationManager", DoNotGenerateAcw = true)]
    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";
        public const string NetworkProvider = "network";
        public const string PassiveProvider = "passive";

        /// <summary>
        /// Static, so all LocationManager instances share one fix and one listener list; the
        /// provider, time and distance arguments below are ignored.
        /// </summary>
        static Location last;
        static readonly List<ILocationListener> listeners = new List<ILocationListener>();

        internal LocationManager()
        {
        }

        public static void SetLocation(Location location)
        {
            last = location;
            foreach (var listener in listeners.ToArray())
            {
                var target = listener;
                new Handler().Post(() => target.OnLocationChanged(location));
            }
        }

        public Location GetLastKnownLocation(string provider)
        {
            return last;
        }

        public bool IsProviderEnabled(string provider)
        {
            return last != null;
        }

        public IList<string> GetProviders(bool enabledOnly)
        {
            return enabledOnly && last == null ? new List<string>() : new List<string> { GpsProvider, NetworkProvider };
        }

        public void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener)
        {
            if (listener != null)
            {
                listeners.Add(listener);
            }
        }

        public void RemoveUpdates(ILocationListener listener)
        {
            listeners.Remove(listener);
        }
    }
}

namespace Android.Media
{
    [Register("android/media/AudioManager", DoNotGenerateAcw = true)]
    public class AudioManager : Java.Lang.Object
    {
        internal AudioManager()
        {
        }

        public bool IsMusicActive
        {
            get { return false; }
        }
    }

    [Register("android/media/MediaPlayer", DoNotGenerateAcw = true)]
    public class MediaPlayer : Java.Lang.Object
    {
        [Register("android/media/MediaPlayer$OnCompletionListener", DoNotGenerateAcw = true)]
        public interface IOnCompletionListener : IJavaObject
        {
            void OnCompletion(MediaPlayer mp);
        }

        public MediaPlayer()
        {
        }

        protected MediaPlayer(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public bool IsPlaying { get; private set; }

        public void Start()
        {
            // Only flips the flag: no audio plays and no state is checked, while Android throws
            // for Start or Stop in an invalid state.
            IsPlaying = true;
        }

        public void Stop()
        {
            IsPlaying = false;
        }

        public void Release()
        {
            IsPlaying = false;
        }
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public static class Secure
        {
            public const string AndroidId = "android_id";

            /// <summary>android_id: a stable 16-hex-digit id of the simulated device (derived from the data folder).</summary>
            public static string GetString(ContentResolver resolver, string name)
            {
                return name == AndroidId ? DeviceHash("android_id", 16, false) : null;
            }
        }

        public static class System
        {
            public static string GetString(ContentResolver resolver, string name)
            {
                return null;
            }
        }

        /// <summary>
        /// Exists only in this stub: it hashes the purpose, a bar and AppEnvironment.DataFolder
        /// with SHA-256, then writes each byte as its last decimal digit or as two hex characters
        /// and cuts the text to length. Byte 171 gives "1" or "ab", and a length over 32 digits or
        /// 64 hex characters throws.
        /// </summary>
        internal static string DeviceHash(string purpose, int length, bool digits)
        {
            using (var sha = SHA256.Create())
            {
                var bytes = sha.ComputeHash(Encoding.UTF8.GetBytes(purpose + "|" + AppEnvironment.DataFolder));
                var text = new StringBuilder();
                foreach (var b in bytes)
                {
                    text.Append(digits ? (b % 10).ToString() : b.ToString("x2"));
                }
                return text.ToString().Substring(0, length);
            }
        }
    }
}
