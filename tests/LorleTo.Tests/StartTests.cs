/*
 * Drives the running app through the shared "app" fixture. Each test passes a lambda to OnMain,
 * which works on the host: it waits on the screen dump, runs input commands or resolves services
 * from the Mvx container. The lambda returns plain values, and the asserts run on those values
 * once OnMain has returned. The tests cover the first channel's titles at start, a swipe to the
 * Business page and back, and the concrete class behind each registered service interface.
 */
using System;
using System.Linq;
using Cirrious.CrossCore;
using Evtevel.Core;
using Evtevel.Core.Services;
using Evtevel.Plugins.Analytics;
using Xunit;

namespace LorleTo.Tests
{
    /// <summary>
    /// Every class in the "app" collection shares one AppFixture and xUnit runs them one after
    /// another, so UI state left by one test is what the next one sees.
    /// </summary>
    [Collection("app")]
    public class StartTests
    {
        private readonly AppFixture _app;

        public StartTests(AppFixture app)
        {
            _app = app;
        }

        [Fact]
        public void StartShowsTheFirstChannelsArticleTitlesOnTheMainCanvas()
        {
            // This test does not call Home first, unlike the other two, and takes the app as it
            // stands.
            var screen = _app.OnMain(host =>
            {
                host.WaitUntil(() => host.Screen().Contains("Storm closes the coast road"), TimeSpan.FromSeconds(30));
                // The activity name comes first so StartsWith can check which screen is on top.
                // The result of WaitUntil is ignored, so a timeout only shows up as a failing
                // Contains.
                return host.TopActivity.GetType().Name + "\n" + host.Screen();
            });

            Assert.StartsWith("MainCanvasView", screen);
            Assert.Contains("Storm closes the coast road", screen);
            Assert.Contains("Council agrees new bus timetable", screen);
        }

        [Fact]
        public void SwipingTheCanvasShowsTheNextChannelWithItsArticles()
        {
            _app.Home();
            var screen = _app.OnMain(host =>
            {
                host.Run("swipe channelListViewPager 2");
                host.WaitUntil(() => host.Screen().Contains("Bakery chain opens third shop"), TimeSpan.FromSeconds(20));
                var shown = host.Screen();
                // Swiping back to page 1 after the capture leaves the canvas on its first channel
                // for later tests in the collection.
                host.Run("swipe channelListViewPager 1");
                return shown;
            });

            Assert.Contains("\"Business\"", screen);
            Assert.Contains("Bakery chain opens third shop", screen);
            // The check looks for the full "#title" line, so it only fails if the News article is
            // still listed as a row.
            Assert.DoesNotContain("#title \"Storm closes the coast road\"", screen);
        }

        [Fact]
        public void EveryRegisteredServiceResolvesToItsClassWithItsDependencies()
        {
            var resolved = _app.OnMain(host => new object[]
            {
                Mvx.Resolve<IContentService>(), Mvx.Resolve<IChannelManagementService>(), Mvx.Resolve<IDataService>(),
                Mvx.Resolve<IServerService>(), Mvx.Resolve<ISynolorService>(), Mvx.Resolve<IEventCollectionService>(),
                Mvx.Resolve<IArticleService>(), Mvx.Resolve<IWidgetService>(), Mvx.Resolve<IGalleryService>(),
                Mvx.Resolve<IAdsService>(), Mvx.Resolve<ISyndicationService>(), Mvx.Resolve<IAnnotationsService>(),
                Mvx.Resolve<IUserService>(), Mvx.Resolve<IPaywallService>(), Mvx.Resolve<IAccountInfoService>(),
                Mvx.Resolve<IInAppMessagesService>(), Mvx.Resolve<ILocationService>(), Mvx.Resolve<IInAppBillingService>(),
                Mvx.Resolve<IConnectivityService>(), Mvx.Resolve<IToolTipService>(), Mvx.Resolve<IPushNotificationService>(),
                Mvx.Resolve<IDataPointsService>(), Mvx.Resolve<IThirdPartySDKPasiveActivationService>(),
                Mvx.Resolve<ICampaignService>(), Mvx.Resolve<IFactoryService>(), Mvx.Resolve<IAnalyticsTrackingService>()
            });

            // The expected names line up one-to-one with the resolved array, so a new service
            // needs an entry at the same position in both. Several class names differ from their
            // interface names, for example GalleriesService and ProvidersTrackingService.
            Assert.Equal(new[]
            {
                "ContentService", "ChannelManagementService", "DataService", "ServerService", "SynolorService",
                "EventCollectionService", "ArticleService", "WidgetService", "GalleriesService", "AdsService",
                "SyndicationService", "AnnotationsClientService", "UserService", "PaywallService", "AccountInfoService",
                "InAppMessagesService", "LocationService", "InAppBillingService", "ConnectivityService", "ToolTipService",
                "PushNotificationService", "DataPointsService", "ThirdPartySDKPasiveActivationService", "CampaignsService",
                "FactoryService", "ProvidersTrackingService"
            }, resolved.Select(service => service.GetType().Name));
        }
    }
}
