/*
 * Holds one app-wide object that starts the core factory's loading on a background task. It raises
 * Initialized once a loading-change message finds the factory initialized. The subscription is
 * made before the task starts, so a message sent during loading is not missed.
 */
using System;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Messenger;
using Evtevel.Core;
using Evtevel.Core.Services;
using Evtevel.Plugin.Logger;


namespace LorleTo.AppLayer
{
	// Class App is a singleton! access it by using App.Current
	public class App
	{
		protected readonly string LogTag = "!!!!!!! App";
		private static readonly ILog Logger = LogManager.GetLogger("App");
		/// <summary>
		/// Kept in a field because the MvvmCross messenger holds subscriptions weakly, and dropping
		/// the token would end the subscription.
		/// </summary>
		private MvxSubscriptionToken _initializedMessage;
	    public bool RestartMainActivityOnCrash = false;
        
		public event EventHandler<EventArgs> Initialized = delegate {};
		protected App()
		{
	        var factory = Mvx.Resolve<IFactoryService>();
            _initializedMessage = factory.Messenger.SubscribeOnMainThread<LoadingChangedMessage>(OnInitialized);

		    new Task(() =>
		    {
		        factory = Mvx.Resolve<IFactoryService>();

		        // Skipped when the factory has already finished initializing or is loading at this
		        // moment.
		        if (!factory.IsInit && !factory.IsLoading)
		        {
		            factory.Init();
		        }
		    }).Start();
			
            
		}

		public bool IsInitialized {
			get { return Mvx.Resolve<IFactoryService>().IsInit; }
		}

		public bool IsLoading {
			get { return Mvx.Resolve<IFactoryService>().IsLoading; }
		}

		private void OnInitialized(LoadingChangedMessage msg)
		{
            // Any loading-change message that arrives before the factory reports IsInit is
            // ignored.
            if (IsInitialized)
            {
                Initialized(this, new EventArgs());
                Logger.Debug("App initialized, setting Initialized = true");
            }
		}

		public static App Current { get; private set; }

		static App()
		{
            Current = new App();
		}
	}
}
