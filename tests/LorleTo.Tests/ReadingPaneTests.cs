/*
 * Exercises the reading pane end to end through the shared fixture. Each test starts from Home,
 * opens a News article with OpenArticle, drives the pane and its action bar with host commands,
 * gathers values inside the OnMain lambda and asserts them afterwards. The constructor marks the
 * survey done and keeps the earlier value, and Dispose puts that value back; xUnit builds a new
 * instance for every test, so this wraps each test. Page, ReadingPane, PageLoaded and RowOf find
 * the current web page, its view model and the overflow rows; they return null or throw with a
 * screen dump, so a failure carries context.
 */
using System;
using System.Linq;
using Android.Webkit;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Views;
using Evtevel.Core.Services;
using Evtevel.Core.ViewModels;
using Xunit;

namespace LorleTo.Tests
{
    /// <summary>
    /// The reading pane and its action bar: reading and swiping articles, links, bookmarks, text
    /// size, share, like and comments, driven as a user does from the main canvas.
    /// </summary>
    [Collection("app")]
    public class ReadingPaneTests : IDisposable
    {
        /// <summary>
        /// Shared wait limit. OpenArticle asserts its waits, so a timeout there fails at once with
        /// the screen dump, not in a later step.
        /// </summary>
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(20);

        // The sample's in-app survey opens after a few events; these tests read it as answered.
        private const string SurveyDoneKey = "SurveyContentComplete";

        private readonly AppFixture _app;
        private readonly bool _surveyDone;

        public ReadingPaneTests(AppFixture app)
        {
            _app = app;
            // The old flag is read before it is overwritten with true, so Dispose can restore
            // exactly what was there, including the default false when the key was unset.
            _surveyDone = _app.OnMain(host =>
            {
                var settings = Mvx.Resolve<ISettings>();
                var done = settings.GetValue(SurveyDoneKey, false);
                settings.AddOrUpdateValue(SurveyDoneKey, true);
                return done;
            });
        }

        public void Dispose()
        {
            // Restores the value the constructor captured, leaving the setting as it was before
            // this test.
            _app.OnMain(host => Mvx.Resolve<ISettings>().AddOrUpdateValue(SurveyDoneKey, _surveyDone));
        }

        [Fact]
        public void TappingAnArticleShowsItsHtmlAndSwipingShowsTheNext()
        {
            _app.Home();
            var pages = _app.OnMain(host =>
            {
                OpenArticle(host, 0);
                var first = Page(host).LoadedData;
                host.Run("swipe pager 1");
                // The wait looks for the next article's text, not just for non-null data, because
                // the first page already has data.
                host.WaitUntil(() => Page(host).LoadedData != null && Page(host).LoadedData.Contains("bus timetable"), Timeout);
                return new[] { host.TopActivity.GetType().Name, first, Page(host).LoadedData, ReadingPane(host).CurrentArticle.TheItem.Id };
            });
            _app.Home();

            Assert.Equal("ReadingPaneView", pages[0]);
            Assert.Contains("The coast road between the harbour and the lighthouse is closed", pages[1]);
            Assert.Contains("From January buses on the main line run every ten minutes", pages[2]);
            Assert.Equal("a102", pages[3]);
        }

        [Fact]
        public void ALinkToAnotherArticleOpensItInANewReadingPane()
        {
            _app.Home();
            var opened = _app.OnMain(host =>
            {
                OpenArticle(host, 0);
                var first = host.TopActivity;
                // The link is taken from the pane's own item a103 and followed inside the page's
                // WebView.
                var link = ReadingPane(host).Items.First(a => a.TheItem.Id == "a103").TheItem.ArticleUrl;
                Page(host).NavigateTo(link);
                // The wait requires a different top activity, which shows a new reading pane
                // opened rather than the pager moving.
                host.WaitUntil(() => host.TopActivity != first && Page(host) != null && Page(host).LoadedData != null, Timeout);
                return ReadingPane(host).CurrentArticle.TheItem.Id + "\n" + Page(host).LoadedData;
            });
            _app.Home();

            Assert.StartsWith("a103\n", opened);
            Assert.Contains("the town library opens on Sundays", opened);
        }

        [Fact]
        public void LosingTheConnectionInTheReadingPaneIsReportedUntilItComesBack()
        {
            _app.Home();
            try
            {
                var changes = _app.OnMain(host =>
                {
                    OpenArticle(host, 0);
                    var pane = ReadingPane(host);
                    var seen = new System.Collections.Generic.List<bool>();
                    // Each HasConnectivityProblems change is recorded with its value at that
                    // moment, so one off/on cycle should give exactly true, then false.
                    pane.PropertyChanged += (sender, e) =>
                    {
                        if (e.PropertyName == "HasConnectivityProblems")
                        {
                            seen.Add(pane.HasConnectivityProblems);
                        }
                    };
                    host.Run("network off");
                    // Counting events, not reading the flag, makes sure each transition was
                    // raised.
                    host.WaitUntil(() => seen.Count == 1, Timeout);
                    host.Run("network on");
                    host.WaitUntil(() => seen.Count == 2, Timeout);
                    return seen;
                });
                Assert.Equal(new[] { true, false }, changes);
            }
            finally
            {
                // Runs even when a wait or the assertion fails, so later tests never start with
                // the network off.
                _app.OnMain(host => host.Run("network on"));
                _app.Home();
            }
        }

        [Fact]
        public void BookmarkingAnArticleShowsItInTheBookmarksChannelAndRemovingTakesItOut()
        {
            _app.Home();
            var result = _app.OnMain(host =>
            {
                // Row 1 is bookmarked and the data service is read at once; a102 is expected in
                // the list.
                OpenArticle(host, 1);
                host.Run("click readingPaneBookmarkImageView");
                var saved = Mvx.Resolve<IDataService>().LoadBookmarksChannel().Select(a => a.Id).ToList();
                host.Run("back");
                host.WaitUntil(() => host.TopActivity.GetType().Name == "MainCanvasView", Timeout);
                var canvas = (MainCanvasViewModel)((IMvxView)host.TopActivity).ViewModel;
                // The bookmarks channel is opened through the menu view model's command instead of
                // a tap.
                canvas.MenuViewModel.OpenBookmarksChannelCommand.Execute(null);
                host.WaitUntil(() => host.Screen().Contains("#sectionName \"Bookmarks\""), Timeout);
                var bookmarks = host.Screen();

                // The only bookmark is at row 0, and tapping the bookmark icon again removes it.
                host.Run("item main_canvas_list_view 0");
                host.WaitUntil(() => Page(host) != null && Page(host).LoadedData != null, Timeout);
                host.Run("click readingPaneBookmarkImageView");
                var left = Mvx.Resolve<IDataService>().LoadBookmarksChannel().Select(a => a.Id).ToList();
                host.Run("back");
                // The wait also needs the removed headline to disappear, which shows the canvas
                // refreshed its bookmarks list.
                host.WaitUntil(() => host.TopActivity.GetType().Name == "MainCanvasView"
                    && !host.Screen().Contains("Council agrees new bus timetable"), Timeout);
                var emptied = host.Screen();
                // Switching back to News keeps OpenArticle's precondition true for the tests that
                // follow.
                canvas.MenuViewModel.ChooseToggleChannelCommand.Execute(canvas.MenuViewModel.Channels.First(c => c.Name == "News").TheItem.Id);
                host.Settle(TimeSpan.FromMilliseconds(300), TimeSpan.FromSeconds(5));
                return new object[] { saved, bookmarks, left, emptied };
            });
            _app.Home();

            Assert.Contains("a102", (System.Collections.Generic.List<string>)result[0]);
            Assert.Contains("Council agrees new bus timetable", (string)result[1]);
            // The News headline must be absent, proving the list shown belongs to the bookmarks
            // channel.
            Assert.DoesNotContain("Storm closes the coast road", (string)result[1]);
            Assert.DoesNotContain("a102", (System.Collections.Generic.List<string>)result[2]);
            Assert.DoesNotContain("Council agrees new bus timetable", (string)result[3]);
        }

        [Fact]
        public void ResizeTextCyclesTheTextSizeSettingAndTheShownPageFollows()
        {
            _app.Home();
            var result = _app.OnMain(host =>
            {
                var settings = Mvx.Resolve<ISettings>();
                // textSize is set to 2 first, so the sequence is known: three taps give 3, then 0,
                // then 1, which shows the setting wraps to 0 after 3.
                settings.AddOrUpdateValue("textSize", 2);
                OpenArticle(host, 0);
                // Waiting for a first evaluated script means the page is ready to take the font
                // changes.
                host.WaitUntil(() => PageLoaded(host), Timeout);
                var sizes = new System.Collections.Generic.List<int>();
                host.Run("click readingPaneActionImageView");
                for (int i = 0; i < 3; i++)
                {
                    // The overflow list stays open for Resize Text.
                    host.Run("item menu_item_foo_list " + RowOf(host, "Resize Text"));
                    // The setting is read after every tap, so the list holds each step of the
                    // cycle.
                    sizes.Add(settings.GetValue<int>("textSize", -1));
                }
                host.Run("back");
                return new object[] { sizes, string.Join("\n", Page(host).EvaluatedScripts) };
            });
            _app.Home();

            Assert.Equal(new[] { 3, 0, 1 }, (System.Collections.Generic.List<int>)result[0]);
            var scripts = (string)result[1];
            // The three sizes must reach the page as changeFont calls with 28, 14 and 18; only
            // their presence is checked, not their order.
            Assert.Contains("changeFont(28)", scripts);
            Assert.Contains("changeFont(14)", scripts);
            Assert.Contains("changeFont(18)", scripts);
        }

        [Fact]
        public void ShareListsTheSendTargetsAndSendsTheArticleLinkToTheChosenApp()
        {
            _app.Home();
            var result = _app.OnMain(host =>
            {
                OpenArticle(host, 0);
                host.Run("click shareReadingPanelButton");
                // host.Run returns a description of what the command caused, here the intent sent
                // to the chosen app, which the regex below matches.
                return new[] { host.Screen(), host.Run("item GridView 1") };
            });
            _app.Home();

            Assert.Contains("== dialog AlertDialog \"Share\"", result[0]);
            Assert.Contains("\"Email\"", result[0]);
            Assert.Contains("\"Notes\"", result[0]);
            // Grid item 1 is expected to be the Notes target, getting a SEND with the article's
            // link on the local server.
            Assert.Matches("sent to another app: android.intent.action.SEND package=com.example.notes .* text=\"http://127.0.0.1:\\d+/articles/a101.html\"", result[1]);
        }

        [Fact]
        public void LikeAsksFacebookToSignInAndStopsThereWhenTheUserIsNotLoggedIn()
        {
            _app.Home();
            var result = _app.OnMain(host =>
            {
                OpenArticle(host, 0);
                var pane = host.TopActivity;
                host.Run("click readingPaneActionImageView");
                host.Run("item menu_item_foo_list " + RowOf(host, "Like"));
                host.Settle(TimeSpan.FromMilliseconds(300), TimeSpan.FromSeconds(5));
                var session = Xamarin.Facebook.Session.ActiveSession;
                // Like should create a session but, with no user logged in, leave it closed, keep
                // the same pane on top and show no popup.
                return new object[] { session != null, session != null && session.IsOpened, host.TopActivity == pane, host.Screen() };
            });
            _app.Home();

            Assert.True((bool)result[0], "Like did not open a Facebook session");
            Assert.False((bool)result[1]);
            Assert.True((bool)result[2]);
            Assert.DoesNotContain("== popup ==", (string)result[3]);
        }

        [Fact]
        public void CommentsOpenTheDisqusThreadOfTheArticle()
        {
            _app.Home();
            var url = _app.OnMain(host =>
            {
                OpenArticle(host, 0);
                host.Run("click readingPaneActionImageView");
                host.Run("item menu_item_foo_list " + RowOf(host, "Comments"));
                host.WaitUntil(() => host.TopActivity.GetType().Name == "CommentsView", Timeout);
                host.Settle(TimeSpan.FromMilliseconds(300), TimeSpan.FromSeconds(5));
                // The comments page's WebView is searched under the activity's decor view; null
                // comes back when none is found, so NotNull reports that case plainly.
                var web = AndroidHost.AndroidHost.Visible(host.TopActivity.Window.DecorView).OfType<WebView>().FirstOrDefault();
                return web == null ? null : web.Url;
            });
            _app.Home();

            Assert.NotNull(url);
            Assert.StartsWith("http://comments.example/disqus.html?forum=lorleto-sample&identifier=", url);
            // The article URL is passed URL-encoded, and \d+ allows for whatever port the local
            // server has.
            Assert.Matches("&url=http%3A%2F%2F127\\.0\\.0\\.1%3A\\d+%2Farticles%2Fa101\\.html", url);
        }

        private static void OpenArticle(AndroidHost.AndroidHost host, int row)
        {
            // The list to be tapped is the News channel's, as the app starts.
            host.WaitUntil(() => host.Screen().Contains("#sectionName \"News\"") && host.FindView("main_canvas_list_view") != null
                && AndroidHost.AndroidHost.Visible(host.FindView("main_canvas_list_view")).OfType<Android.Widget.TextView>().Any(t => t.Text == "Storm closes the coast road"), Timeout);
            // The selected channel is checked on the view model as well, failing with the screen
            // dump when an earlier test left another channel selected.
            Assert.True(host.WaitUntil(() => host.TopActivity is IMvxView view && view.ViewModel is MainCanvasViewModel canvas
                && canvas.MenuViewModel.SelectedChannel != null && canvas.MenuViewModel.SelectedChannel.Name == "News", Timeout),
                "the main canvas is not on the News channel\n" + host.Screen());
            host.Run("item main_canvas_list_view " + row);
            // The article counts as shown only once ReadingPaneView is on top and its page has
            // loaded data.
            Assert.True(host.WaitUntil(() => host.TopActivity.GetType().Name == "ReadingPaneView" && Page(host) != null && Page(host).LoadedData != null, Timeout),
                "the reading pane did not show the article\n" + host.Screen());
        }

        private static ReadingPaneViewModel ReadingPane(AndroidHost.AndroidHost host)
        {
            return (ReadingPaneViewModel)((IMvxView)host.TopActivity).ViewModel;
        }

        /// <summary>The web view of the reading pane's current page.</summary>
        private static WebView Page(AndroidHost.AndroidHost host)
        {
            var pager = host.FindView("pager");
            // Returns null while there is no pager, so callers test Page(host) != null before
            // reading LoadedData.
            return pager == null ? null : AndroidHost.AndroidHost.Visible(pager).OfType<WebView>().FirstOrDefault();
        }

        private static bool PageLoaded(AndroidHost.AndroidHost host)
        {
            // True once the current page has evaluated at least one script.
            return Page(host) != null && Page(host).EvaluatedScripts.Any();
        }

        private static int RowOf(AndroidHost.AndroidHost host, string label)
        {
            var list = (Android.Widget.ListView)host.FindView("menu_item_foo_list");
            Assert.NotNull(list);
            // Returns the index of the first child row holding a TextView whose text equals label
            // exactly. If none matches, it throws with the screen dump, so a missing menu entry
            // fails with context instead of tapping a wrong row.
            for (int i = 0; i < list.ChildCount; i++)
            {
                if (AndroidHost.AndroidHost.Visible(list.GetChildAt(i)).OfType<Android.Widget.TextView>().Any(t => t.Text == label))
                {
                    return i;
                }
            }
            throw new InvalidOperationException("no overflow row " + label + "\n" + host.Screen());
        }
    }
}
