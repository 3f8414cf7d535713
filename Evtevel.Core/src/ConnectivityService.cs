/*
 * Tracks whether a host is reachable and publishes a ConnectivityMessage through the messenger
 * each time that state flips. Init runs one check and marks the service initialized. PostInit
 * creates a RepeatedBackgroundTask that calls the same check. Both paths write the shared
 * IsConnected property.
 */
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.Plugins.Network.Reachability;
using Evtevel.Core.Messages;
using Evtevel.Core.Utils;
using Evtevel.Plugin.Logger;
using System.Threading.Tasks;

namespace Evtevel.Core
{
    public class ConnectivityService : IConnectivityService, IService
    {
        private static readonly string ClassTagName = typeof(ConnectivityService).Name;
        private readonly ILog Logger = LogManager.GetLogger(ClassTagName);

        private readonly IMvxReachability _reachability;
        private readonly IMvxMessenger _messenger;

        private RepeatedBackgroundTask _timer;

        public ConnectivityService(IMvxReachability reachability, IMvxMessenger messsenger)
        {
            _reachability = reachability;
            _messenger = messsenger;
        }

        private void CheckConnectivity(object o)
        {
            // The check needs both dependencies, which also keeps the IsConnected setter from
            // calling Publish on a null messenger.
            if (_reachability != null && _messenger != null)
            {
                IsConnected = _reachability.IsHostReachable("google.com");
            }
        }

        public async Task<bool> Init()
        {
            // A second Init returns true at once without checking again.
            if (IsInit)
            {
                return true;
            }

            CheckConnectivity(null);
            IsInit = true;

            return IsInit;
        }

        public void PostInit()
        {
            // Only one background task is ever created; later PostInit calls keep the existing
            // one.
            if (_timer == null)
            {
                _timer = new RepeatedBackgroundTask(CheckConnectivity, null, 5000, 5000);
            }
        }

        #region setter/getters

        private bool _isInit;

        /// <summary>
        /// returns if class has been initialized, if so, then you can safley call functions in the class.
        /// </summary>
        public bool IsInit
        {
            get { return _isInit; }
            set { _isInit = value; }
        }

        private bool _isConnected;

        public bool IsConnected
        {
            get { return _isConnected; }
            set
            {
                // Publishes only on a change. The field starts as false, so a first check that
                // finds the host unreachable publishes nothing, while a reachable result publishes
                // true.
                if (value != _isConnected)
                {
                    _isConnected = value;
                    var connectivityMessage = new ConnectivityMessage(this, value);
                    _messenger.Publish(connectivityMessage);
                }
            }
        }

        #endregion
    }
}
