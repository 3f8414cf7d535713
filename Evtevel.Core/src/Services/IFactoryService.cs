/*
 * Declares a single access point that hands out the app's services, along with platform plugins
 * such as messaging, reachability, settings and crash reporting, as read-only properties. It also
 * exposes three status flags and starts initialisation through InitAsync.
 */
using Evtevel.Plugin;

namespace Evtevel.Core.Services
{
	public interface IFactoryService : IService
	{
		IChannelManagementService ChannelManagementService { get; }
		IContentService ContentService { get; }
		IServerService ServerService { get; }
		IArticleService ArticleService { get; }
		/// <summary>
		/// RestService and several plugin properties are written with full namespaces because this
		/// file imports only Evtevel.Plugin.
		/// </summary>
		Evtevel.Utils.RestClient.IRestService RestService { get; }
		ISynolorService SynolorService { get; }
		IWidgetService WidgetService { get;  }
		IAdsService AdsService { get; }
		Cirrious.MvvmCross.Plugins.Messenger.IMvxMessenger Messenger { get; }
		IProfiler Profiler { get; }
		Evtevel.Plugin.Device.IAppSettings AppSettings { get; }
		Evtevel.Plugin.Device.IDeviceInfo DeviceInfo { get; }
		IAnnotationsService AnnotationsService { get; }
		IGalleryService GalleryService { get; }
		IEventCollectionService EventsService { get; }
		IUserService UserService { get; }
		Cirrious.MvvmCross.Plugins.Network.Reachability.IMvxReachability Reachability { get; }
		IConnectivityService Connectivity { get; }
		IPaywallService Paywall { get; }
		IAccountInfoService AccountInfoService { get; }
		Chance.MvvmCross.Plugins.UserInteraction.IUserInteraction UserInteraction { get; }
		ISyndicationService SyndicationService { get; }
		IInAppBillingService InAppBillingService { get; }
		IDataService DataService { get; }
		Cheesebaron.MvxPlugins.Settings.Interfaces.ISettings Settings { get; }
		IInAppMessagesService InAppMessagesService { get; }
		ILocationService LocationService { get; }
		Evtevel.Plugin.CrashReports.RayGun.ICrashReportService CrashReportService { get; }
		IToolTipService ToolTipService { get; }
		Evtevel.Plugin.Cryptography.ICryptographyService CryptographyService { get; }
		IPushNotificationService PushNotificationService { get; }
		IDataPointsService DataPointsService { get; }
		ICampaignService CampaignService { get; }

		/// <summary>
		/// All three flags are get-only, so callers can read them through this interface but cannot
		/// set them.
		/// </summary>
		bool IsInitWithConnectivity { get; }
		bool IsFirstLoad { get; }
		bool IsLoading { get; }

		/// <summary>
		/// InitAsync returns void, so it gives callers no Task to await.
		/// </summary>
		void InitAsync();
	}
}
