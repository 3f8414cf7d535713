/*
 * Decides the first screen and how the factory service starts when MvvmCross launches the app.
 * Start stores the start time in settings, reads a push flag from the hint (a bool or a string
 * dictionary), and reads the forceReload and firstLoad flags from settings. A pending force reload
 * publishes RestartAppMessage, blocks for two or three seconds, then hands off to CheckForceStart.
 * Otherwise the splash screen or the main canvas is shown. InitFactoryService chooses blocking or
 * asynchronous factory init on each path.
 */
using Cirrious.MvvmCross.ViewModels;

using Cirrious.CrossCore;
using System.Collections.Generic;
using Synolor.Core.Attributes;
using Evtevel.Core.Services;
using Evtevel.Core.ViewModels;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using Evtevel.Plugin.Device;
using Evtevel.Plugin;
using Evtevel.Core.Messages;
using System.Threading;
using Cirrious.MvvmCross.Plugins.Messenger;
using Evtevel.Plugin.Logger;

namespace Evtevel.Core
{
    public class AppStart
        : MvxNavigatingObject
        , IMvxAppStart
    {
        private readonly bool _showSplashScreen;
        
        private readonly ILog Logger = LogManager.GetLogger("AppStart");

        
        public AppStart(bool showSplashScreen)
        {
            _showSplashScreen = showSplashScreen;
        }
        
        
        /// <summary>
        /// MvvmCross calls Start with the platform's hint. Each path ends by showing a view model
        /// and starting factory init; the force-reload path returns early so the normal navigation
        /// below does not also run.
        /// </summary>
        public void Start(object hint = null)
        {
            var settings = Mvx.Resolve<ISettings>();
            var factoryService = Mvx.Resolve<IFactoryService>();
            var deviceInfo = Mvx.Resolve<IDeviceInfo>();
            settings.AddOrUpdateValue(AttributesStrings.START_TIME, System.DateTime.Now.ToString());
            
            bool isPushNotification = false;
            
            // A bool hint is used directly as the push flag. A dictionary hint needs an
            // IsPushNotification entry equal to "true" ignoring case: "True" sets the flag, while
            // "1", a missing key or any other hint leaves it false.
            if (hint is bool)
            {
                isPushNotification = (bool) hint;
            }
            if (hint is Dictionary<string, string>)
            {
                var parameters = hint as Dictionary<string, string>;
                string isPush;
                parameters.TryGetValue("IsPushNotification", out isPush);
                if (isPush != null)

                {
                    isPushNotification = isPush.ToLower().Equals("true");
                }
            }


           var forceReload = settings.GetValue<bool>("forceReload", false);
            // firstLoad is true when the stored flag is false or absent, the opposite sense of the
            // setting with the same name.
            var firstLoad   = !settings.GetValue("firstLoad", false);

            bool isIOS = (deviceInfo.DeviceOs == DeviceOS.iOS);
            Logger.DebugFormat("forceReload : {0} firstLoad : {1} isPush : {2} isIos : {3}", forceReload,firstLoad,isPushNotification, isIOS, "Start");

            if (forceReload )
            {
                
                // Off iOS the flag is cleared before the restart, so the next Start no longer
                // takes this branch; on iOS it is cleared only after CheckForceStart has run.
                if (!isIOS)
                    settings.AddOrUpdateValue("forceReload", false);
                
                IMvxMessenger msg = Mvx.Resolve<IMvxMessenger>();
                msg.Publish(new RestartAppMessage(this));

                int timeout = 2000;
                if(!isIOS)
                    timeout = 3000;
                
                // Blocks the calling thread for 2000 ms on iOS or 3000 ms elsewhere; the event is
                // never signaled, so the full timeout always elapses.
                new AutoResetEvent(false).WaitOne(timeout);

                CheckForceStart(isIOS, factoryService, isPushNotification);
                if(isIOS)
                    settings.AddOrUpdateValue("forceReload", false);
                
                return;
            }
                
            // The splash is shown when this AppStart was built with it enabled, or on a first iOS
            // launch; factory init is asynchronous here so the splash can appear while loading
            // proceeds.
            if (_showSplashScreen || (firstLoad && isIOS))
            {
                ShowViewModel<SplashScreenViewModel>();
                
                InitFactoryService(factoryService, false);
            }
            else
            {
                // && binds tighter than ||, so init blocks for a first load, a push launch, or an
                // iOS tablet. For example, an Android phone opened normally after its first run
                // uses InitAsync.
                bool isInit = firstLoad || isPushNotification || deviceInfo.IsTablet && isIOS;
                
                InitFactoryService(factoryService, isInit);
                               
               // The parameter dictionary (e.g. a deep link's method, scheme and aid) reaches the
               // main canvas: InitFromBundle when it is created, OnNewIntent when it is running.
               ShowViewModel<MainCanvasViewModel>(hint as Dictionary<string, string>);
            }
            
        }
        /// <summary>
        /// Finishes a force reload. On iOS it shows the splash screen; elsewhere it sets
        /// FORCE_REFRESH in settings and shows the main canvas without the hint parameters. Both
        /// paths use blocking init only for a push launch.
        /// </summary>
        void CheckForceStart(bool isIos,IFactoryService factoryService, bool isPushNotification)
        {

            if (isIos)
            {
                ShowViewModel<SplashScreenViewModel>();
                InitFactoryService(factoryService, isPushNotification );
            }
            else
            {
                InitFactoryService(factoryService, isPushNotification);
                
                var settings = Mvx.Resolve<ISettings>();
                settings.AddOrUpdateValue(AttributesStrings.FORCE_REFRESH, true);
                Mvx.Resolve<ILog>().DebugFormat("Force restarting!! forceRefresh  : {0}", settings.GetValue(AttributesStrings.FORCE_REFRESH, false), null, null, null, "CheckForceStart");
                
                ShowViewModel<MainCanvasViewModel>();
            }
        }

        /// <summary>
        /// Uses blocking Init when isSync is true and InitAsync otherwise.
        /// </summary>
        private static void InitFactoryService(IFactoryService factoryService, bool isSync)
        {
            if (isSync)
            {
                factoryService.Init();
            }
            else
            {
                factoryService.InitAsync();
            }
        }
        
        
    }
}
