/*
 * Base MvvmCross application that registers the view model locator, the JSON converter and the
 * app's service interfaces in the Mvx IoC container, leaving subclasses to register the
 * IMvxAppStart. This constructor runs before any derived constructor body, so every service is
 * registered by the time a subclass's InitialiseStartNavigation runs. Most services use lazy
 * singleton registration and are built on first resolve. Version exposes a cached string cut from
 * the assembly's full name.
 */
using System.Reflection;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Platform;
using Cirrious.MvvmCross.ViewModels;
using Evtevel.Core.Services;
using Evtevel.Core.MvvmCross;

namespace Evtevel.Core
{
    public abstract class BaseEvtevelApp : MvxApplication
    {

        
        /// <summary>
        /// Subclasses implement this to register the IMvxAppStart singleton; both derived apps call
        /// it from their own constructors.
        /// </summary>
        protected abstract void InitialiseStartNavigation();
        
        protected BaseEvtevelApp()
        {

            // These two are registered as ready-built instances. Each service below is built only
            // when first resolved, and its own constructor dependencies are resolved from the
            // container at that time.
            Mvx.RegisterSingleton<IMvxViewModelLocator>(new CustomViewModelLocator());
            Mvx.RegisterSingleton<IMvxJsonConverter>(new JsonConverterWithNewParsers());
            Mvx.LazyConstructAndRegisterSingleton<IContentService, ContentService>();
            Mvx.LazyConstructAndRegisterSingleton<IChannelManagementService, ChannelManagementService>();
            Mvx.LazyConstructAndRegisterSingleton<IDataService, DataService>();
            Mvx.LazyConstructAndRegisterSingleton<IServerService, ServerService>();
            Mvx.LazyConstructAndRegisterSingleton<ISynolorService, SynolorService>();
            Mvx.LazyConstructAndRegisterSingleton<IEventCollectionService, EventCollectionService>();
            Mvx.LazyConstructAndRegisterSingleton<IArticleService, ArticleService>();
            Mvx.LazyConstructAndRegisterSingleton<IWidgetService, WidgetService>();
            Mvx.LazyConstructAndRegisterSingleton<IGalleryService, GalleriesService>();
            Mvx.LazyConstructAndRegisterSingleton<IAdsService, AdsService>();
            Mvx.LazyConstructAndRegisterSingleton<ISyndicationService, SyndicationService>();
            Mvx.LazyConstructAndRegisterSingleton<IAnnotationsService, AnnotationsClientService>();
            Mvx.LazyConstructAndRegisterSingleton<IUserService, UserService>();
            Mvx.LazyConstructAndRegisterSingleton<IPaywallService, PaywallService>();
            Mvx.LazyConstructAndRegisterSingleton<IAccountInfoService, AccountInfoService>();
            Mvx.LazyConstructAndRegisterSingleton<IInAppMessagesService, InAppMessagesService>();
            Mvx.LazyConstructAndRegisterSingleton<ILocationService, LocationService>();
            Mvx.LazyConstructAndRegisterSingleton<IInAppBillingService, InAppBillingService>();
            Mvx.LazyConstructAndRegisterSingleton<IConnectivityService, ConnectivityService>();
            Mvx.LazyConstructAndRegisterSingleton<IToolTipService, ToolTipService>();
            Mvx.LazyConstructAndRegisterSingleton<IPushNotificationService, PushNotificationService>();
            Mvx.LazyConstructAndRegisterSingleton<IDataPointsService, DataPointsService>();
            Mvx.LazyConstructAndRegisterSingleton<IThirdPartySDKPasiveActivationService, ThirdPartySDKPasiveActivationService>();
            Mvx.LazyConstructAndRegisterSingleton<ICampaignService, CampaignsService>();
            Mvx.LazyConstructAndRegisterSingleton<IFactoryService, FactoryService>();
        }

        private void RegisterCrashReportService()
        {
        }

        /// <summary>
        /// Registers an MvxCustomAppStart that opens TViewModel, as an alternative to the AppStart
        /// the derived apps register.
        /// </summary>
        protected void RegisterAppStart<TViewModel>() where TViewModel : IMvxViewModel
        {
            Mvx.RegisterSingleton<IMvxAppStart>(new MvxCustomAppStart<TViewModel>());
        }

        /// <summary>
        /// Cache for Version, filled on the first read. The check has no lock, so concurrent first
        /// reads may each compute the same string.
        /// </summary>
        private static string _version = null;
        /// <summary>
        /// Returns the application's version taken from the assembly's full name
        /// </summary>
        public static string Version
        {
            get
            {
                if (_version == null)
                {
                    var assemblyName = typeof(BaseEvtevelApp).GetTypeInfo().Assembly.FullName.Split(new[]{','});
                    _version = assemblyName[1].Replace('=',' ');
                }
                return _version;
            }
        }
    }
}
