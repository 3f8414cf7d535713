/*
 * Drives the running app through the shared "app" fixture to check the gallery, the two video
 * kinds, the in-app browser, the weather widget and deep links end to end, plus two rules the app
 * keeps: the widget filter and unknown article links. Each test hands a lambda to _app.OnMain,
 * which receives the AndroidHost; the lambda issues commands by view id, waits on conditions and
 * returns a string that is asserted once OnMain returns. Most tests call _app.Home() first and
 * restore a known screen afterwards with Home, HomeOnNews or HomeWithMenuClosed. The tests share
 * one fixture, so a test left on Sports or with the menu open would change what the next test
 * sees.
 */
using System;
using System.Linq;
using System.Reflection;
using Android.Webkit;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Views;
using Evtevel.Core.Services;
using Evtevel.Core.ViewModels;
using Evtevel.Plugins.Analytics;
using Evtevel.Plugins.Analytics.Droid;
using Xunit;

namespace LorleTo.Tests
{
    /// <summary>Gallery, video, in-app browser, widgets and deep links, driven through the running app.</summary>
    [Collection("app")]
    public class MediaTests
    {
        /// <summary>
        /// Shared upper bound for the waits. No test in this class checks what WaitUntil returns,
        /// so a wait that runs out only shows up in the final assertion.
        /// </summary>
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(20);

        private readonly AppFixture _app;

        public MediaTests(AppFixture app)
        {
            _app = app;
        }

        /// <summary>
        /// Yields an empty string rather than null when no activity is on top, so wait predicates
        /// such as Top(host) == "VideoView" stay false instead of throwing.
        /// </summary>
        private static string Top(AndroidHost.AndroidHost host)
        {
            return host.TopActivity == null ? string.Empty : host.TopActivity.GetType().Name;
        }

        /// <summary>
        /// Returns null when the id finds no view, or finds one that is not a TextView, so
        /// predicates like TextOf(...) == "1 of 3" can be polled before the view exists.
        /// </summary>
        private static string TextOf(AndroidHost.AndroidHost host, string id)
        {
            var view = host.FindView(id) as TextView;
            return view == null ? null : view.Text;
        }

        /// <summary>Opens the side menu (unless it is open) and waits until the menu row with that id is there.</summary>
        private static void OpenMenuAt(AndroidHost.AndroidHost host, string rowId)
        {
            // The first News headline on screen shows the main canvas has loaded before the menu
            // is touched.
            host.WaitUntil(() => host.Screen().Contains("Storm closes the coast road"), Wait);
            // homeImageView toggles the menu, as HomeWithMenuClosed also relies on, so it is
            // clicked only while menufragment is absent; clicking it with the menu open would
            // close the menu.
            if (host.FindView("menufragment") == null)
            {
                host.Run("click homeImageView");
            }
            host.WaitUntil(() => host.FindView(rowId) != null, Wait);
        }

        /// <summary>Turns the canvas to Sports, closes a showing tip and taps row n (3: the mp4 video, 4: the Ooyala video).</summary>
        private static void TapSportsRow(AndroidHost.AndroidHost host, int row)
        {
            host.WaitUntil(() => host.Screen().Contains("Storm closes the coast road"), Wait);
            // Index 3 of channelListViewPager is where Sports is expected, as the sectionName
            // "Sports" checks in the video tests rely on; HomeOnNews swipes back afterwards.
            host.Run("swipe channelListViewPager 3");
            // Settling first lets a survey started by the swipe become the top activity before Top
            // is read.
            host.Settle(TimeSpan.FromMilliseconds(300), TimeSpan.FromSeconds(5));
            // A swipe that makes the session's third engagement opens the sample's survey.
            if (Top(host) == "InAppMessageView")
            {
                host.Run("back");
            }
            // The tip dialog is closed only after the Sports list shows a headline, because a
            // dialog above the list would take the row tap.
            host.WaitUntil(() => host.Screen().Contains("Coach on the derby"), Wait);
            CloseTip(host);
            host.Run("item main_canvas_list_view " + row);
        }

        private static void CloseTip(AndroidHost.AndroidHost host)
        {
            // Back is sent only when the screen dump shows a dialog, because a back press without
            // one would leave the current activity instead.
            if (host.Screen().Contains("== dialog"))
            {
                host.Run("back");
            }
        }

        /// <summary>Back on the main canvas showing News, as the other tests expect.</summary>
        private void HomeOnNews()
        {
            _app.Home();
            // TapSportsRow leaves the channel pager on Sports, so it is swiped back to index 1,
            // where News is expected.
            _app.OnMain(host => host.Run("swipe channelListViewPager 1"));
        }

        /// <summary>Back on the main canvas with the side menu closed, as the other tests expect.</summary>
        private void HomeWithMenuClosed()
        {
            _app.Home();
            _app.OnMain(host =>
            {
                // The menu is closed with the same homeImageView toggle, and the wait confirms
                // menufragment is gone before the next test starts.
                if (host.FindView("menufragment") != null)
                {
                    host.Run("click homeImageView");
                    host.WaitUntil(() => host.FindView("menufragment") == null, TimeSpan.FromSeconds(5));
                }
                return host.TopActivity;
            });
        }

        [Fact]
        public void GalleryRowOpensTheGalleryPagerAndSwipingShowsEachImagesCaption()
        {
            _app.Home();
            var result = _app.OnMain(host =>
            {
                host.WaitUntil(() => host.Screen().Contains("Winter market in pictures"), Wait);
                // Row 3 of the News list is the gallery entry; the indicator reads "1 of 3" once
                // the first of its three images shows.
                host.Run("item main_canvas_list_view 3");
                host.WaitUntil(() => TextOf(host, "image_indicator") == "1 of 3", Wait);
                var first = Top(host) + "|" + TextOf(host, "gallery_toolbar_title") + "|" + TextOf(host, "image_description");
                // Swiping image_gallery to index 2 moves to the last image, so the indicator
                // becomes "3 of 3" and the caption changes.
                host.Run("swipe image_gallery 2");
                host.WaitUntil(() => TextOf(host, "image_indicator") == "3 of 3", Wait);
                return first + "|" + TextOf(host, "image_indicator") + "|" + TextOf(host, "image_description");
            });
            _app.Home();

            // The parts are joined with "|", so one Equal checks the activity, the title, the
            // first caption, the indicator and the last caption together.
            Assert.Equal("GalleryView|Winter market in pictures|Stalls on the square|3 of 3|The school choir sings", result);
        }

        [Fact]
        public void OoyalaLinkPlaysTheRowsEmbedCodeAndBackPausesThePlayer()
        {
            _app.Home();
            var result = _app.OnMain(host =>
            {
                var tracking = (ProvidersTrackingService)Mvx.Resolve<IAnalyticsTrackingService>();
                // Scans every provider's recorded events for a VIDEO_START whose VideoUrl ends
                // with the expected embed code, proving the tapped row's code reached the player.
                Func<bool> started = () => tracking.Providers.OfType<ProviderTrackingService>().SelectMany(p => p.Events)
                    .Any(e => e.Name == "VIDEO_START" && e.Attributes["VideoUrl"].EndsWith("/0123456789abcdef0123456789abcdef"));
                TapSportsRow(host, 4);
                host.WaitUntil(() => Top(host) == "OoyalaFullScreenActivity" && started(), Wait);
                var activity = host.TopActivity;
                // The player is read by reflection from the activity's non-public instance field
                // "player", so it can still be checked after back moves the activity away.
                var player = (Com.Ooyala.Android.OoyalaPlayer)activity.GetType()
                    .GetField("player", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(activity);
                CloseTip(host);
                host.Run("back");
                host.WaitUntil(() => Top(host) == "MainCanvasView", Wait);
                // The playhead is read once on the canvas and again after 300 ms of running; equal
                // values mean playback stopped.
                var pausedAt = player.PlayheadTime;
                host.RunFor(TimeSpan.FromMilliseconds(300));
                return started() + "|" + (player.PlayheadTime == pausedAt) + "|" + TextOf(host, "sectionName");
            });
            HomeOnNews();

            Assert.Equal("True|True|Sports", result);
        }

        [Fact]
        public void VideoRowPlaysItsLinkInTheVideoViewAndBackReturnsToSports()
        {
            _app.Home();
            var result = _app.OnMain(host =>
            {
                TapSportsRow(host, 3);
                host.WaitUntil(() => Top(host) == "VideoView", Wait);
                // The URI is captured while the VideoView is still on top, before back leaves it.
                var uri = ((VideoView)host.FindView("videoView")).VideoUri.ToString();
                CloseTip(host);
                host.Run("back");
                host.WaitUntil(() => Top(host) == "MainCanvasView", Wait);
                return uri + "|" + TextOf(host, "sectionName");
            });
            HomeOnNews();

            // Only the prefix and the suffix are asserted, because the local server's port is not
            // fixed here.
            Assert.StartsWith("http://127.0.0.1:", result);
            Assert.EndsWith("/videos/derby-goals.mp4|Sports", result);
        }

        [Fact]
        public void WebLinkMenuRowOpensTheBrowserOnTheServersAboutPage()
        {
            _app.Home();
            var result = _app.OnMain(host =>
            {
                OpenMenuAt(host, "item_container");
                host.Run("click item_container");
                host.WaitUntil(() => Top(host) == "BrowserView", Wait);
                // The browser's WebView is looked up while BrowserView is on top, and its Url is
                // read as loaded there.
                var web = (WebView)host.FindView("ContentWebView");
                return TextOf(host, "SectionNameLabel") + "|" + web.Url;
            });
            HomeWithMenuClosed();

            Assert.StartsWith("About this app|http://127.0.0.1:", result);
            Assert.EndsWith("/pages/about.html", result);
        }

        [Fact]
        public void WeatherWidgetRowShowsTheSidebarWeatherAndOpensTheWidgetView()
        {
            _app.Home();
            var result = _app.OnMain(host =>
            {
                OpenMenuAt(host, "webProgressContainer");
                // The sidebar row's own WebView URL is read before the click, to check which
                // sidebar page the row loaded.
                var row = ((WebView)host.FindView("webProgress")).Url;
                host.Run("click webProgressContainer");
                host.WaitUntil(() => Top(host) == "WidgetView", Wait);
                var web = (WebView)host.FindView("widgetWebView");
                // The page asks for the location: the widget's own origin gets it, another origin does not.
                var answers = new GeolocationAnswers();
                // One callback object collects both answers in call order, so "True,False" means
                // the widget's origin was allowed and the other origin refused.
                web.WebChromeClient.OnGeolocationPermissionsShowPrompt("http://weather.example/", answers);
                web.WebChromeClient.OnGeolocationPermissionsShowPrompt("http://elsewhere.example/", answers);
                return row + "|" + TextOf(host, "menuSectionView") + "|" + web.Url + "|" + string.Join(",", answers.Allowed);
            });
            HomeWithMenuClosed();

            Assert.Equal("http://weather.example/Widgets/SidebarWeather.html?BgColor=262626&Color=ffffff|Weather|"
                + "http://weather.example/Widgets/MobileMainWeather.html|True,False", result);
        }

        private sealed class GeolocationAnswers : Java.Lang.Object, GeolocationPermissions.ICallback
        {
            /// <summary>
            /// Only the allow flag of each call is kept, in call order; origin and retain are
            /// ignored.
            /// </summary>
            public readonly System.Collections.Generic.List<bool> Allowed = new System.Collections.Generic.List<bool>();

            public void Invoke(string origin, bool allow, bool retain)
            {
                Allowed.Add(allow);
            }
        }

        [Fact]
        public void DeepLinkWithAnArticleIdOpensThatArticleInTheRunningApp()
        {
            _app.Home();
            var result = _app.OnMain(host =>
            {
                host.WaitUntil(() => host.Screen().Contains("Storm closes the coast road"), Wait);
                host.Run("open lorleto://article?aid=a102");
                host.WaitUntil(() => Top(host) == "ReadingPaneView", Wait);
                // The view model comes from the top activity, which is an IMvxView once the
                // reading pane shows.
                var pane = (ReadingPaneViewModel)((IMvxView)host.TopActivity).ViewModel;
                return Top(host) + "|" + pane.CurrentArticle.TheItem.Id;
            });
            _app.Home();

            Assert.Equal("ReadingPaneView|a102", result);
        }

        // Rules the jobs rest on.

        [Fact]
        public void WidgetCatalogueKeepsOnlyTheServersSwitchedOnWidgetsThatTheAppKnows()
        {
            // This test only reads a service, so it neither moves to a screen nor restores one.
            var titles = _app.OnMain(host =>
            {
                var widgets = Mvx.Resolve<IWidgetService>();
                // The widget list may be null or empty until the catalogue has loaded, so the wait
                // covers both before any titles are read.
                host.WaitUntil(() => widgets.Widgets != null && widgets.Widgets.Any(), Wait);
                return string.Join(",", widgets.Widgets.Select(w => w.Title));
            });

            // getWidgets.json switches Weather on and Coupons off.
            Assert.Equal("Weather", titles);
        }

        [Fact]
        public void DeepLinkToAnArticleTheAppDoesNotHaveLeavesTheMainCanvas()
        {
            _app.Home();
            var result = _app.OnMain(host =>
            {
                host.WaitUntil(() => host.Screen().Contains("Storm closes the coast road"), Wait);
                host.Run("open lorleto://article?aid=nosuch");
                // Waiting past SplashScreen and then settling gives the app time to open a reading
                // pane, if it would, before the top activity is read.
                host.WaitUntil(() => Top(host) != "SplashScreen", Wait);
                host.Settle(TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(10));
                return Top(host);
            });
            _app.Home();

            Assert.Equal("MainCanvasView", result);
        }
    }
}
