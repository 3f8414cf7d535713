/*
 * Holds the splash screen until the factory service is ready, then navigates to the main canvas.
 * Either of two signals completes it. One is a LoadingChangedMessage whose sender is an
 * initialized IFactoryService, received on a thread-pool thread. The other is the view reporting
 * that it has appeared while the factory is no longer loading. Either signal sets
 * SplashScreenComplete, and its setter performs the navigation. Init separately computes
 * IsFirstInit from settings and the factory's first-load state.
 */
using Cirrious.MvvmCross.ViewModels;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.Plugins.ThreadUtils;
using Evtevel.Core.Services;
using Evtevel.Core.ViewModels;
using Cheesebaron.MvxPlugins.Settings.Interfaces;

namespace Evtevel.Core
{
    public class SplashScreenViewModel
        : MvxViewModel
    {
        private IMvxMessenger _messenger;
        private ISettings _settings;

        private IMvxThreadSleep _threadUtils;

        private readonly IFactoryService _factoryService;

        private bool _splashScreenComplete;
        private bool _viewDidAppear;
        private bool _isFirstInit;

        /// <summary>
        /// Kept so the subscription stays alive, since MvvmCross messenger subscriptions are weakly
        /// held by default and end when the token is collected.
        /// </summary>
        private MvxSubscriptionToken _factoryServiceManagementToken;

        public SplashScreenViewModel(IMvxMessenger messenger,
            ISettings settings,
            IMvxThreadSleep threadUtils,
            IFactoryService factoryService)
        {
            _messenger = messenger;
            _settings = settings;

            _threadUtils = threadUtils;
            _factoryService = factoryService;
            _factoryServiceManagementToken = _messenger.SubscribeOnThreadPoolThread<LoadingChangedMessage>(OnFactoryReady);
            // Goes through the setter, which calls MoveForwardsIfPossible; with false it returns
            // without navigating.
            SplashScreenComplete = false;
        }





        public bool SplashScreenComplete
        {
            get
            {
                return _splashScreenComplete;
            }
            set
            {
                _splashScreenComplete = value;
                // Every assignment re-evaluates navigation, so each set to true shows the main
                // canvas; callers check !SplashScreenComplete before setting it.
                MoveForwardsIfPossible();
            }
        }

        public bool ViewDidAppear
        {
            get
            {
                return _viewDidAppear;
            }
            set
            {
                _viewDidAppear = value;
                // Covers loading that finished before the view appeared, so completion does not
                // depend on a later LoadingChangedMessage.
                if (_factoryService.IsLoading==false && !SplashScreenComplete)
                {
                    SplashScreenComplete = true;
                }
            }
        }

        public bool IsFirstInit
        {
            get
            {
                return _isFirstInit;
            }
        }

        /// <summary>
        /// MvvmCross calls Init by convention after construction; here it only computes
        /// IsFirstInit.
        /// </summary>
        public void Init()
        {
            ShowFirstLoadMessage();
        }

        private void OnFactoryReady(LoadingChangedMessage msg)
        {
            var factory = msg.Sender as IFactoryService;
            
            // Messages whose sender is not an IFactoryService, or that arrive before the factory
            // reports IsInit, are ignored.
            if (factory!=null && factory.IsInit && !SplashScreenComplete)
            {
                SplashScreenComplete = true;
            }
        }


        private void MoveForwardsIfPossible()
        {
            if (!SplashScreenComplete)
                return;
            // Passes false as the navigation parameter object for MainCanvasViewModel.
            ShowViewModel<MainCanvasViewModel>(false);
        }

        private void ShowFirstLoadMessage()
        {
            // When the stored firstLoad flag is true, the factory's IsFirstLoad decides; when it
            // is false or missing, the launch counts as a first init.
            if (_settings.GetValue<bool>("firstLoad",false))
            {
                _isFirstInit = _factoryService.IsFirstLoad;
            }
            else
            {
                _isFirstInit = true;
            }
        }
    }
}
