using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using Android.Webkit;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Messenger;
using Evtevel.Core;
using Evtevel.Core.Events;
using Evtevel.Core.Messages;
using Evtevel.Core.Services;
using Evtevel.Core.ViewModels;
using Evtevel.Plugins.Analytics;
using Evtevel.Plugins.Analytics.Droid;
using Mindscape.Raygun4Net;
using Xunit;

namespace LorleTo.Tests
{
    [Collection("app")]
    public class ServicesTests
    {
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(30);

        private readonly AppFixture _app;

        public ServicesTests(AppFixture app)
        {
            _app = app;
        }

        private static string Top(AndroidHost.AndroidHost host)
        {
            return host.TopActivity == null ? null : host.TopActivity.GetType().Name;
        }

        private static void WaitForCanvas(AndroidHost.AndroidHost host)
        {
            // The session's survey may come up on its own over the canvas: the reader closes it.
            if (host.WaitUntil(() => Top(host) == "InAppMessageView", TimeSpan.FromSeconds(1)))
            {
                host.Run("back");
            }
            host.WaitUntil(() => Top(host) == "MainCanvasView" && host.Screen().Contains("#title"), Wait);
        }

        private static void ChooseChannel(AndroidHost.AndroidHost host, string name)
        {
            var title = AndroidHost.AndroidHost.Visible(host.TopActivity.Window.DecorView).OfType<Android.Widget.TextView>()
                .First(v => v.Id == LorleTo.Resource.Id.sidebarItemTitle && v.Text == name);
            ((View)title.Parent).PerformClick();
            // A section change counts as engagement: the session's survey may come up; the reader closes it.
            if (host.WaitUntil(() => Top(host) == "InAppMessageView", TimeSpan.FromSeconds(2)))
            {
                host.Run("back");
            }
        }

        // The premium article of the sample opens the subscription screen for an unpaid reader;
        // the store answers "not bought", so the article stays closed; back returns to Business.
        [Fact]
        public void PremiumArticleOpensSubscriptionsAndStaysLockedWhenTheStoreSaysNotBought()
        {
            _app.Home();
            var result = _app.OnMain(host =>
            {
                var billing = Mvx.Resolve<IInAppBillingService>();
                host.WaitUntil(() => billing.AvailablePurchase != null && billing.AvailablePurchase.Count > 0, TimeSpan.FromSeconds(60));
                WaitForCanvas(host);
                host.Run("click homeImageView");
                host.Settle(TimeSpan.FromMilliseconds(300), TimeSpan.FromSeconds(5));
                ChooseChannel(host, "Business");
                OpenRow(host, "Harbour plan: the full numbers");
                host.WaitUntil(() => Top(host) == "InAppBillingView", Wait);
                var offered = host.Screen();
                host.Run("item inapp_billing_prices_layout 0");
                host.Settle(TimeSpan.FromMilliseconds(500), TimeSpan.FromSeconds(5));
                var answered = new object[] { offered, host.Screen(), Top(host), host.Server.State.Purchases.Count, billing.IsSubscribed };
                // A tooltip the canvas shows meanwhile takes the first back.
                BackToCanvas(host);
                var back = host.Screen();
                // The canvas is left on the first channel again.
                host.Run("click homeImageView");
                host.Settle(TimeSpan.FromMilliseconds(300), TimeSpan.FromSeconds(5));
                ChooseChannel(host, "News");
                host.WaitUntil(() => host.Screen().Contains("#sectionName \"News\""), TimeSpan.FromSeconds(10));
                return answered.Append(back).ToArray();
            });
            _app.Home();

            Assert.Contains("Monthly subscription", (string)result[0]);
            Assert.Contains("Yearly subscription", (string)result[0]);
            Assert.Contains("not bought", (string)result[1]);
            Assert.Equal("InAppBillingView", result[2]);
            Assert.Equal(0, result[3]);
            Assert.False((bool)result[4]);
            Assert.Contains("#sectionName \"Business\"", (string)result[5]);
        }

        // The metered paywall: past the free articles the PressPlus meter shows its cover; cancelling
        // it tells the paywall service and the reading pane goes back to the canvas.
        [Fact]
        public void ReadingPastTheFreeArticlesShowsTheCoverAndCancelReturnsToTheCanvas()
        {
            _app.Home();
            var result = _app.OnMain(host =>
            {
                WaitForCanvas(host);
                var canceled = 0;
                var token = Mvx.Resolve<IMvxMessenger>().Subscribe<PressPlusCanceledMessage>(m => canceled++);
                // The News articles, which the other tests read, come first, so the meter counts them before it closes.
                OpenRow(host, "Storm closes the coast road");
                host.Run("swipe pager 1");
                host.Run("swipe pager 2");
                BackToCanvas(host);
                host.Run("click homeImageView");
                host.Settle(TimeSpan.FromMilliseconds(300), TimeSpan.FromSeconds(5));
                ChooseChannel(host, "Business");
                OpenRow(host, "Bakery chain opens third shop");
                BackToCanvas(host);
                OpenRow(host, "Rates stay the same this month");
                host.WaitUntil(() => Top(host) == "Cover" && host.Screen().Contains("free articles"), Wait);
                var cover = host.Screen();
                host.Run("click cover_cancel_button");
                host.WaitUntil(() => Top(host) == "MainCanvasView", Wait);
                var back = new object[] { cover, canceled, host.Screen(), 0 };
                token.Dispose();
                // The cover is drawn twice (OnCreate, then its task), and one tap on switch user opens one sign-in.
                OpenRow(host, "Rates stay the same this month");
                host.WaitUntil(() => Top(host) == "Cover" && host.Screen().Contains("free articles"), Wait);
                host.Settle(TimeSpan.FromMilliseconds(300), TimeSpan.FromSeconds(5));
                host.Run("click cover_switch_user");
                host.WaitUntil(() => Top(host) == "SignIn", Wait);
                back[3] = host.Activities.Activities.Count(a => a.GetType().Name == "SignIn");
                BackToCanvas(host);
                host.Run("click homeImageView");
                host.Settle(TimeSpan.FromMilliseconds(300), TimeSpan.FromSeconds(5));
                ChooseChannel(host, "News");
                host.WaitUntil(() => host.Screen().Contains("#sectionName \"News\""), TimeSpan.FromSeconds(10));
                return back;
            });
            _app.Home();

            Assert.Contains("You have read the 4 free articles", (string)result[0]);
            // The sign-in title goes to the cover's header; the cancel button keeps its label.
            Assert.Contains("#header_text \"Sign in\"", (string)result[0]);
            Assert.Contains("#cover_cancel_button \"Cancel\"", (string)result[0]);
            Assert.Equal(1, result[1]);
            Assert.Contains("#sectionName \"Business\"", (string)result[2]);
            Assert.Equal(1, result[3]);
        }

        private static void OpenRow(AndroidHost.AndroidHost host, string title)
        {
            host.WaitUntil(() => host.Screen().Contains(title), Wait);
            var rows = host.Screen().Split('\n').Where(l => l.Contains("#title")).ToList();
            host.Run("item main_canvas_list_view " + rows.FindIndex(l => l.Contains(title)));
            host.WaitUntil(() => Top(host) != "MainCanvasView", Wait);
            host.Settle(TimeSpan.FromMilliseconds(300), TimeSpan.FromSeconds(5));
        }

        /// <summary>Back closes a first tip or the survey, then the reading pane.</summary>
        private static void BackToCanvas(AndroidHost.AndroidHost host)
        {
            for (int i = 0; i < 5 && Top(host) != "MainCanvasView"; i++)
            {
                host.Run("back");
                host.Settle(TimeSpan.FromMilliseconds(300), TimeSpan.FromSeconds(5));
            }
        }

        // The server subscription: purchases offered by the content server, nothing bought.
        [Fact]
        public void InAppBillingReadsPurchasesAndNoSubscriptionFromTheServer()
        {
            _app.Home();
            var result = _app.OnMain(host =>
            {
                var billing = Mvx.Resolve<IInAppBillingService>();
                host.WaitUntil(() => billing.AvailablePurchase != null && billing.AvailablePurchase.Count > 0
                    && Mvx.Resolve<ISettings>().Contains("subscription"), TimeSpan.FromSeconds(60));
                return new object[]
                {
                    billing.AvailablePurchase == null ? "" : string.Join(",", billing.AvailablePurchase.Select(p => p.Id)),
                    billing.IsSubscribed, Mvx.Resolve<ISettings>().GetValue<string>("availablePurchase", null)
                };
            });

            Assert.Equal("lorleto.monthly,lorleto.yearly", result[0]);
            Assert.False((bool)result[1]);
            Assert.Contains("lorleto.yearly", (string)result[2]);
        }

        // The ads configuration comes from the server; the ad SDK answers no fill, banners stay
        // empty and the canvas goes on showing its articles.
        [Fact]
        public void AdsConfigurationLoadsAndEmptyBannersLeaveTheCanvasWorking()
        {
            _app.Home();
            var result = _app.OnMain(host =>
            {
                WaitForCanvas(host);
                var ads = Mvx.Resolve<IAdsService>();
                host.WaitUntil(() => ads.AdsConfiguration != null, TimeSpan.FromSeconds(60));
                var banner = (ViewGroup)host.FindView("topBannerControl");
                return new object[] { ads.AdsConfiguration != null, ads.GetMainCanvasBanners(), banner, Top(host), host.Screen() };
            });

            Assert.True((bool)result[0], (string)result[4]);
            Assert.NotNull(result[2]);
            Assert.DoesNotContain(AndroidHost.AndroidHost.Visible((View)result[2]), v => v is WebView || v.GetType().Name.Contains("AdView"));
            Assert.Equal("MainCanvasView", result[3]);
            Assert.Contains("#title", (string)result[4]);
        }

        // Registration: from the start, the id GCM hands the app's GCM service reaches the
        // content server's push endpoint.
        [Fact]
        public void PushRegistrationSendsTheHandleToThePushServer()
        {
            _app.Home();
            var result = _app.OnMain(host =>
            {
                var push = Mvx.Resolve<IPushNotificationService>();
                var settings = Mvx.Resolve<ISettings>();
                host.WaitUntil(() => push.PnsHandleToken != null && settings.Contains("NotificationHubId")
                    && host.Server.State.PushRegistrations.Any(r => r.Handle == push.PnsHandleToken), Wait);
                var registration = host.Server.State.PushRegistrations.FirstOrDefault(r => r.Handle == push.PnsHandleToken);
                return new object[]
                {
                    registration == null ? null : registration.RegistrationId, settings.GetValue<string>("NotificationHubId", null),
                    push.PnsHandleToken, settings.GetValue<string>("PushHandleToken", null)
                };
            });

            Assert.NotNull(result[0]);
            Assert.Equal(result[0], result[1]);
            Assert.Equal(result[2], result[3]);
        }

        // Opening: a GCM message shows a notification; its tap brings the app up with the push
        // file's article in the reading pane.
        [Fact]
        public void OpeningAPushOpensItsArticle()
        {
            _app.Home();
            var screen = _app.OnMain(host =>
            {
                WaitForCanvas(host);
                host.Run("push breaking-a101 a101");
                host.WaitUntil(() => host.Screen().Contains("notification 0"), Wait);
                host.Run("notification 0");
                host.WaitUntil(() => Top(host) == "ReadingPaneView" && host.Screen().Contains("/articles/a101.html"), Wait);
                return Top(host) + "\n" + host.Screen();
            });
            _app.Home();

            Assert.True(screen.StartsWith("ReadingPaneView"), screen);
            Assert.Contains("/articles/a101.html", screen);
        }

        // After enough engagement the "Content" survey of the sample opens in the in-app
        // message view's WebView, rendered from its template (once a session: if an earlier step of
        // this session already drew it, its try is counted).
        [Fact]
        public void ContentSurveyOpensAfterEnoughArticleReads()
        {
            _app.Home();
            var result = _app.OnMain(host =>
            {
                WaitForCanvas(host);
                var settings = Mvx.Resolve<ISettings>();
                var earlier = settings.GetValue("SurveyContentTry", 0) > 0;
                string html = null;
                Func<bool> shown = () =>
                {
                    if (Top(host) == "InAppMessageView")
                    {
                        html = ((WebView)host.FindView("inappWebView")).LoadedData ?? "";
                    }
                    return html != null;
                };
                var until = DateTime.UtcNow.AddSeconds(60);
                while (!earlier && DateTime.UtcNow < until && !shown())
                {
                    if (host.Screen().Contains("== dialog"))
                    {
                        host.Run("back");
                    }
                    host.Run("item main_canvas_list_view 0");
                    host.Settle(TimeSpan.FromMilliseconds(500), TimeSpan.FromSeconds(5));
                    if (shown())
                    {
                        break;
                    }
                    host.Run("back");
                    host.Settle(TimeSpan.FromMilliseconds(500), TimeSpan.FromSeconds(5));
                }
                return new object[] { earlier, settings.GetValue("SurveyContentTry", 0), html };
            });
            _app.Home();

            Assert.Equal(1, result[1]);
            if (!(bool)result[0])
            {
                Assert.Contains("OnSubmitContent", (string)result[2]);
            }
        }

        // The main canvas asks the tooltip service for its tip (how to swipe on a phone); the view
        // shows it and the reader's tap dismisses it for good.
        [Fact]
        public void MainCanvasShowsItsTooltipUntilTheReaderDismissesIt()
        {
            _app.Home();
            var result = _app.OnMain(host =>
            {
                WaitForCanvas(host);
                var tips = Mvx.Resolve<IToolTipService>();
                Func<bool> clicked = () => new ToolTipDataService(Mvx.Resolve<Cirrious.MvvmCross.Plugins.Sqlite.ISQLiteConnectionFactory>()).Repository[ToolTipsTypes.HowToSwipe].Clicked;
                host.WaitUntil(() => tips.IsInit && (host.Screen().Contains("== dialog CustomFullScreenToolTip") || clicked()), TimeSpan.FromSeconds(60));
                var screen = host.Screen();
                if (screen.Contains("== dialog CustomFullScreenToolTip"))
                {
                    host.Run("click FSToolTipButton");
                    host.Settle(TimeSpan.FromMilliseconds(300), TimeSpan.FromSeconds(5));
                }
                return new object[] { clicked(), tips.ToolTipIsVisibleNow, screen, host.Screen() };
            });

            Assert.True((bool)result[0], (string)result[2]);
            Assert.False((bool)result[1]);
            Assert.DoesNotContain("== dialog CustomFullScreenToolTip", (string)result[3]);
        }

        // Events logged by the app reach the analytics providers, including the cold-start open
        // event, though the client IP lookup (icanhazip.com) cannot leave the machine.
        [Fact]
        public void EventsReachTheAnalyticsProviders()
        {
            _app.Home();
            var names = _app.OnMain(host =>
            {
                WaitForCanvas(host);
                var tracking = (ProvidersTrackingService)Mvx.Resolve<IAnalyticsTrackingService>();
                host.WaitUntil(() => tracking.Providers.OfType<ProviderTrackingService>()
                    .Any(p => p.Events.Any(e => e.Name.Contains("Open"))), TimeSpan.FromSeconds(40));
                return tracking.Providers.OfType<ProviderTrackingService>().SelectMany(p => p.Events.Select(e => e.Name)).Distinct().ToList();
            });

            Assert.Contains("AppInited", names);
            Assert.Contains(names, n => n.Contains("Open"));
        }

        // An exception escaping the main loop is published as an UnhandledException system event.
        [Fact]
        public void UnhandledExceptionIsPublishedAsSystemEvent()
        {
            _app.Home();
            var result = _app.OnMain(host =>
            {
                var events = new List<EventNames>();
                var token = Mvx.Resolve<IMvxMessenger>().Subscribe<SystemEventMessage>(m => events.Add(m.Event));
                Exception rethrown = null;
                try
                {
                    Android.Runtime.AndroidEnvironment.RaiseUnhandled(new InvalidOperationException("services test crash"));
                }
                catch (Exception e)
                {
                    rethrown = e;
                }
                token.Dispose();
                return new object[] { events, rethrown, RaygunClient.Current != null && Mvx.Resolve<Evtevel.Plugin.CrashReports.RayGun.ICrashReportService>().IsAttached };
            });

            Assert.Contains(EventNames.UnhandledException, (List<EventNames>)result[0]);
            Assert.NotNull(result[1]);
            Assert.True((bool)result[2]);
        }

    }
}
