/*
 * Builds the contact text that HockeyApp attaches to crash reports and logs each crash-reporting
 * callback through a named logger. The contact string is built from device info on first read and
 * then cached. The callbacks only write log entries and change nothing else.
 */
using Cirrious.CrossCore;
using Net.Hockeyapp.Android;
using Evtevel.Plugin.Device;
using Evtevel.Plugin.Logger;

namespace LorleTo.Views
{
    internal class LorleToCrashManager : CrashManagerListener
    {
        #region Fields

        private static readonly ILog Logger = LogManager.GetLogger("HockeyAppLogger");

        /// <summary>
        /// Cache for the contact string. It stays null until ContactDetails is first read.
        /// </summary>
        private string _deviceId;

        #endregion

        #region Constructors

        public LorleToCrashManager()
        {
            
        }
        
        #endregion

        #region Methods

        public override string Contact
        {
            get
            {
                return ContactDetails;
            }
        }

        public string ContactDetails
        {
            get
            {
                if (_deviceId != null) return _deviceId;
                // The IDeviceInfo service must be registered with the IoC container before the
                // first read. It is resolved only once, so later device changes are not reflected.
                var deviceInfo = Mvx.Resolve<IDeviceInfo>();
                _deviceId = string.Format("Device ID: {0}, Device name: {1}", deviceInfo.DeviceId, deviceInfo.DeviceName);
                return _deviceId;
            }
        }
        
        /// <summary>
        /// Returning false means the default crash handler is not ignored.
        /// </summary>
        public override bool IgnoreDefaultHandler()
        {
            return false;
        }
        
        public override void OnCrashesSent()
        {
            Logger.Info("Crash sent to HockeyApp server", "OnCrashesSent");
        }
        
        /// <summary>
        /// Failures and user refusals are logged at error level, and the other callbacks at info
        /// level.
        /// </summary>
        public override void OnCrashesNotSent()
        {
            Logger.Error("Crash not sent to HockeyApp server", "OnCrashesNotSent");
        }
        
        public override void OnConfirmedCrashesFound()
        {
            Logger.Info("Confirmed crashes found", "OnConfirmedCrashesFound");
        }
        
        public override void OnUserDeniedCrashes()
        {
            Logger.Error("User denied crashes", "OnUserDeniedCrashes");
        }
        
        public override void OnNewCrashesFound()
        {
            Logger.Info("New Crashes found", "OnNewCrashesFound");
        }
        #endregion

    }
}
