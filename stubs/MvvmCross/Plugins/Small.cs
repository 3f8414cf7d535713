// Stand-in for MvvmCross 3 (Cirrious.MvvmCross.Plugins.Network, .ThreadUtils, .Location, .Email): small plugins.
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Threading;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Plugins;

namespace Cirrious.MvvmCross.Plugins.Network.Reachability
{
    public interface IMvxReachability
    {
        bool IsHostReachable(string host);
    }
}

namespace Cirrious.MvvmCross.Plugins.Network
{
    using Cirrious.MvvmCross.Plugins.Network.Reachability;

    /// <summary>
    /// Reachability here: a host counts as reachable while the machine has a working network interface
    /// (loopback included, since the content server runs on 127.0.0.1).
    /// </summary>
    public class MvxReachability : IMvxReachability
    {
        public bool IsHostReachable(string host)
        {
            if (string.IsNullOrEmpty(host))
            {
                return false;
            }

            try
            {
                foreach (var networkInterface in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (networkInterface.OperationalStatus == OperationalStatus.Up
                        || networkInterface.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                    {
                        return true;
                    }
                }
            }
            catch (Exception)
            {
                return true;
            }

            return false;
        }
    }

    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded()
        {
            MvxPluginLoaderHelper.EnsurePlatformThenDefault<PluginLoader, IMvxReachability>(() => new MvxReachability());
        }
    }
}

namespace Cirrious.MvvmCross.Plugins.Network.Droid
{
    /// <summary>
    /// Designer resource ids of the Android library (written by the app's Resource.UpdateIdValues).
    /// </summary>
    public partial class Resource
    {
        public partial class String
        {
            public static int ApplicationName = 0;
            public static int Hello = 0;
        }
    }
}

namespace Cirrious.MvvmCross.Plugins.ThreadUtils
{
    public interface IMvxThreadSleep
    {
        void Sleep(TimeSpan timeSpan);
    }

    public class MvxThreadSleep : IMvxThreadSleep
    {
        public void Sleep(TimeSpan timeSpan)
        {
            Thread.Sleep(timeSpan);
        }
    }

    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded()
        {
            MvxPluginLoaderHelper.EnsurePlatformThenDefault<PluginLoader, IMvxThreadSleep>(() => new MvxThreadSleep());
        }
    }
}

namespace Cirrious.MvvmCross.Plugins.Location
{
    public class MvxCoordinates
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double? Altitude { get; set; }
        public double Accuracy { get; set; }
        public double? AltitudeAccuracy { get; set; }
    }

    public class MvxGeoLocation
    {
        public MvxGeoLocation()
        {
            Coordinates = new MvxCoordinates();
        }

        public MvxCoordinates Coordinates { get; set; }
        public DateTimeOffset Timestamp { get; set; }
    }

    public enum MvxLocationAccuracy
    {
        Fine,
        Coarse
    }

    public enum MvxLocationErrorCode
    {
        ServiceUnavailable,
        PermissionDenied,
        PositionUnavailable,
        Timeout
    }

    public class MvxLocationError
    {
        public MvxLocationError(MvxLocationErrorCode code)
        {
            Code = code;
        }

        public MvxLocationErrorCode Code { get; private set; }
    }

    public class MvxLocationOptions
    {
        public MvxLocationAccuracy Accuracy { get; set; }
        public TimeSpan TimeBetweenUpdates { get; set; }
        public int MovementThresholdInM { get; set; }
    }

    public interface IMvxLocationWatcher
    {
        void Start(MvxLocationOptions options, Action<MvxGeoLocation> success, Action<MvxLocationError> error);
        void Stop();
        bool Started { get; }
        MvxGeoLocation CurrentLocation { get; }
        MvxGeoLocation LastSeenLocation { get; }
    }

    /// <summary>
    /// No location provider here: a started watcher reports PositionUnavailable once; a test may
    /// push positions through Report.
    /// </summary>
    public class MvxLocationWatcher : IMvxLocationWatcher
    {
        private Action<MvxGeoLocation> _success;

        public bool Started { get; private set; }
        public MvxGeoLocation CurrentLocation { get; private set; }
        public MvxGeoLocation LastSeenLocation { get; private set; }

        public void Start(MvxLocationOptions options, Action<MvxGeoLocation> success, Action<MvxLocationError> error)
        {
            Started = true;
            _success = success;
            if (error != null)
            {
                // The error callback runs synchronously inside Start, before Start returns, and
                // the watcher still counts as started; the platform watcher reports from its
                // location provider later.
                error(new MvxLocationError(MvxLocationErrorCode.PositionUnavailable));
            }
        }

        public void Stop()
        {
            Started = false;
            _success = null;
        }

        public void Report(MvxGeoLocation location)
        {
            CurrentLocation = location;
            LastSeenLocation = location;
            var success = _success;
            if (Started && success != null)
            {
                success(location);
            }
        }
    }

    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded()
        {
            MvxPluginLoaderHelper.EnsurePlatformThenDefault<PluginLoader, IMvxLocationWatcher>(() => new MvxLocationWatcher());
        }
    }
}

namespace Cirrious.MvvmCross.Plugins.Email
{
    public interface IMvxComposeEmailTask
    {
        void ComposeEmail(string to, string cc = null, string subject = null, string body = null, bool isHtml = false);
    }

    public class MvxComposedEmail
    {
        public string To { get; set; }
        public string Cc { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public bool IsHtml { get; set; }
    }

    /// <summary>
    /// The portable fallback (no mail app here): keeps the e-mails asked for.
    /// </summary>
    public class MvxRecordingComposeEmailTask : IMvxComposeEmailTask
    {
        private readonly List<MvxComposedEmail> _emails = new List<MvxComposedEmail>();

        public IList<MvxComposedEmail> Emails
        {
            get
            {
                lock (_emails)
                {
                    return _emails.ToArray();
                }
            }
        }

        public void ComposeEmail(string to, string cc = null, string subject = null, string body = null, bool isHtml = false)
        {
            lock (_emails)
            {
                // Nothing is shown or sent; the call only appends to Emails, whereas the platform
                // task opens a mail composer.
                _emails.Add(new MvxComposedEmail { To = to, Cc = cc, Subject = subject, Body = body, IsHtml = isHtml });
            }

            Mvx.Trace("ComposeEmail to {0}: {1}", to, subject);
        }
    }

    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded()
        {
            MvxPluginLoaderHelper.EnsurePlatformThenDefault<PluginLoader, IMvxComposeEmailTask>(() => new MvxRecordingComposeEmailTask());
        }
    }
}
