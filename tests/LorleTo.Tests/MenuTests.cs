/*
 * UI tests for the drawer menu, channel lists, ticker, settings and connection message, driven
 * through the shared AppFixture. Each test starts with Home and does its taps and waits inside
 * OnMain steps on the app thread. Those steps return the values the test needs, so most assertions
 * run afterwards on the test thread. Several tests undo what they changed (reselecting News,
 * restoring the channel file, switching the network on, clearing the opt-out, re-checking a
 * channel), because every test in the collection sees the same app. Screens are checked as
 * host.Screen() text by substring, through Sees.
 */
using System;
using System.Linq;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Views;
using Evtevel.Core.Services;
using Evtevel.Core.ViewModels;
using Xunit;

namespace LorleTo.Tests
{
    [Collection("app")]
    public class MenuTests
    {
        /// <summary>
        /// Used for each ordinary wait; OpenDrawer gives the canvas list itself up to 60 seconds.
        /// </summary>
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(20);

        private readonly AppFixture _app;

        public MenuTests(AppFixture app)
        {
            _app = app;
        }

        [Fact]
        public void ChoosingAChannelInTheDrawerShowsItsArticles()
        {
            _app.Home();
            // The first step only captures the screen with Business chosen. The assertions on that
            // screen wait until the second step has switched the drawer back to News, so a failed
            // check still leaves News chosen for the next test.
            var screen = _app.OnMain(host =>
            {
                OpenDrawer(host);
                Assert.True(TapRow(host, "Business"), "no Business row in the drawer");
                // Matching the start of the title is enough to know the Business list has loaded;
                // the full title is checked at the end.
                host.WaitUntil(() => Sees(host, "#title \"Bakery"), Timeout);
                return host.Screen();
            });
            _app.OnMain(host =>
            {
                OpenDrawer(host);
                TapRow(host, "News");
                host.WaitUntil(() => Sees(host, "#sectionName \"News\"") && Sees(host, "#title \"Storm closes the coast road\""), Timeout);
                CloseDrawer(host);
                return 0;
            });
            _app.Home();

            Assert.Contains("#sectionName \"Business\"", screen);
            Assert.Contains("#title \"Bakery chain opens third shop\"", screen);
            // With the line before, this shows the captured list held Business's article and not
            // the News headline, so the list was replaced rather than added to.
            Assert.DoesNotContain("#title \"Storm closes the coast road\"", screen);
        }

        [Fact]
        public void TheChannelListFromTheServerHoldsEachEntryOnce()
        {
            // Uses the sample file alone, not the running app. The {{server}} placeholder is
            // replaced before parsing, and the token is written back without formatting before the
            // app's parser reads it.
            var text = System.IO.File.ReadAllText(System.IO.Path.Combine(AppFixture.SampleData, "getChannelsNew.json"));
            var sample = Newtonsoft.Json.Linq.JToken.Parse(text.Replace("{{server}}", "http://127.0.0.1"));

            var parsed = Evtevel.Core.GetChannelsManagementResponseDtoParser.Parse(sample.ToString(Newtonsoft.Json.Formatting.None));

            // Comparing the two title sequences checks count and order, so a title the parser
            // repeats or drops fails the test.
            Assert.Equal(sample["data"].Select(d => (string)d["title"]), parsed.Data.Select(d => d.Title));
        }

        [Fact]
        public void PullingTheChannelDownReloadsItFromTheServer()
        {
            // The copy in the fixture's DataFolder, which the content server serves; its unchanged
            // text is kept so that every rewrite starts from it.
            var file = System.IO.Path.Combine(_app.DataFolder, "Channel_1.json");
            var sample = System.IO.File.ReadAllText(file);
            // Set in finally and asserted only after it, so the file is rewritten and the canvas
            // pulled again even when the first part throws.
            var removed = false;
            try
            {
                _app.Home();
                // The server's channel gains an older article and a later update time.
                System.IO.File.WriteAllText(file, Channel1(sample, "2026-12-13T09:50:00Z", true));
                var screen = _app.OnMain(host =>
                {
                    OpenDrawer(host);
                    TapRow(host, "News");
                    CloseDrawer(host);
                    host.WaitUntil(() => Sees(host, "#sectionName \"News\"") && Sees(host, "#title \"Storm closes the coast road\""), Timeout);
                    // Pulling after the file change makes the canvas fetch the channel again; the
                    // extra article appears only if the app takes the server's later update time.
                    Pull(host);
                    host.WaitUntil(() => Sees(host, "Ferry timetable unchanged"), Timeout);
                    return host.Screen();
                });
                Assert.Contains("Ferry timetable unchanged", screen);
            }
            finally
            {
                // The app keeps a copy at least as new as the server's, so the article is taken out
                // with a later update time; then the file is put back as the sample has it.
                System.IO.File.WriteAllText(file, Channel1(sample, "2026-12-13T10:00:00Z", false));
                // The outcome is returned rather than asserted, and is checked only after the file
                // has been put back and Home has run.
                removed = _app.OnMain(host =>
                {
                    Pull(host);
                    return host.WaitUntil(() => !Sees(host, "Ferry timetable unchanged"), Timeout);
                });
                System.IO.File.WriteAllText(file, Channel1(sample, "2026-12-13T09:40:00Z", false));
                _app.Home();
            }
            Assert.True(removed, "the article taken out on the server stayed on the canvas");
        }

        [Fact]
        public void LosingTheConnectionShowsTheConnectionMessageUntilItComesBack()
        {
            _app.Home();
            try
            {
                // Returns both wait results: whether the no-connection message appeared after the
                // network went off, and whether it went away after the network came back.
                var shown = _app.OnMain(host =>
                {
                    host.WaitUntil(() => Sees(host, "#main_canvas_list_view"), Timeout);
                    host.Run("network off");
                    var off = host.WaitUntil(() => Sees(host, "#canvasStatusNoConnectionMessage"), Timeout);
                    host.Run("network on");
                    return new[] { off, host.WaitUntil(() => !Sees(host, "#canvasStatusNoConnectionMessage"), Timeout) };
                });
                Assert.Equal(new[] { true, true }, shown);
            }
            finally
            {
                // Runs even if the step failed, so the next test does not start offline.
                _app.OnMain(host => host.Run("network on"));
            }
        }

        [Fact]
        public void TheTickerShowsTheBreakingNewsAndItsLabelOpensTheBreakingNewsChannel()
        {
            _app.Home();
            var result = _app.OnMain(host =>
            {
                OpenDrawer(host);
                TapRow(host, "Business");
                host.WaitUntil(() => Sees(host, "#title \"Bakery"), Timeout);
                // The ticker view is waited for before it is fetched. That same view object is
                // then polled until its text reaches the breaking headline.
                host.WaitUntil(() => host.FindView("channelBreakingNewsTextView") != null, Timeout);
                // The ticker runs through the breaking-news channel's articles, one at a time.
                var ticker = (TextView)host.FindView("channelBreakingNewsTextView");
                host.WaitUntil(() => ticker != null && ticker.Text.Contains("Storm closes the coast road"), Timeout);
                // Captured before the label tap, which leaves the Business screen.
                var text = ticker == null ? null : ticker.Text;
                host.Run("click channelBreakingNewsLabel");
                host.WaitUntil(() => Sees(host, "#sectionName \"News\"") && Sees(host, "#title \"Storm closes the coast road\""), Timeout);
                // sectionName now holds the opened channel's name, which must be News.
                return new[] { text, ((TextView)host.FindView("sectionName")).Text };
            });
            _app.Home();

            Assert.Contains("Storm closes the coast road", result[0]);
            Assert.Equal("News", result[1]);
        }

        [Fact]
        public void TheSettingsRowShowsTheSettingsListAndItsPrivacyRowOpensThePrivacyPage()
        {
            _app.Home();
            var result = _app.OnMain(host =>
            {
                OpenDrawer(host);
                TapRow(host, "Settings");
                host.WaitUntil(() => host.FindView("menu_info_list") != null, Timeout);
                // The settings list's visible text views are captured in order before Privacy
                // Policy is tapped.
                var rows = AndroidHost.AndroidHost.Visible(host.FindView("menu_info_list")).OfType<TextView>().Select(t => t.Text).ToList();
                TapRow(host, "Privacy Policy");
                // Waits for the browser activity to be on top, its web view to exist and a URL to
                // be loaded. The && order keeps Url from being read on a null view during early
                // polls.
                host.WaitUntil(() => host.TopActivity.GetType().Name == "BrowserView" && host.FindView("ContentWebView") != null
                    && ((Android.Webkit.WebView)host.FindView("ContentWebView")).Url != null, Timeout);
                var web = (Android.Webkit.WebView)host.FindView("ContentWebView");
                return new { Rows = rows, Activity = host.TopActivity.GetType().Name, Url = web == null ? null : web.Url };
            });
            _app.Home();

            // The first eight rows must match exactly and in this order. The ninth carries the app
            // version, so only its prefix is checked, and the list needs at least nine rows.
            Assert.Equal(new[] { "Preferences", "Article Text Size", "Data Collection", "Allow Notifications", "Info", "Contact Us", "Privacy Policy", "Terms" },
                result.Rows.Take(8));
            Assert.StartsWith("Version ", result.Rows[8]);
            Assert.Equal("BrowserView", result.Activity);
            Assert.EndsWith("/pages/privacy.html", result.Url);
        }

        [Fact]
        public void UncheckingDataCollectionOptsOutOfEventCollection()
        {
            _app.Home();
            var optOut = _app.OnMain(host =>
            {
                OpenDrawer(host);
                TapRow(host, "Settings");
                host.WaitUntil(() => host.FindView("menu_info_list") != null, Timeout);
                TapRow(host, "Data Collection");
                host.WaitUntil(() => host.TopActivity.GetType().Name == "AnalyticsView", Timeout);
                // The state before the click must show collection was on; clicking the box and
                // then ok should close the page and return to the canvas.
                var before = ((CheckBox)host.FindView("checkbox_icon")).Checked;
                host.Run("click checkbox_icon");
                host.Run("click ok");
                host.WaitUntil(() => host.TopActivity.GetType().Name == "MainCanvasView", Timeout);
                var service = Mvx.Resolve<IEventCollectionService>();
                // Reads both the service's OptOut and the stored IsOptOut setting (false when
                // absent), so the test shows the choice was both applied and saved.
                var result = new[] { before, service.OptOut, Mvx.Resolve<Cheesebaron.MvxPlugins.Settings.Interfaces.ISettings>().GetValue("IsOptOut", false) };
                // Turns collection back on for later tests. This runs inside the step, before the
                // assertions, so a failed assertion does not skip it.
                service.OptOut = false;
                return result;
            });
            _app.Home();

            Assert.Equal(new[] { true, true, true }, optOut);
        }

        [Fact]
        public void UncheckingAChannelInTheChannelEditorTakesItOutOfTheMenu()
        {
            _app.Home();
            var result = _app.OnMain(host =>
            {
                OpenDrawer(host);
                // Nothing in the app opens the editor (see the report): it is put where its back button and
                // MenuListFragment expect it, in the drawer's menu frame, bound to the main canvas view model.
                var activity = host.TopActivity;
                var editor = new LorleTo.Fragments.EditChannelsFragment { ViewModel = Canvas(host) };
                // Replacing the menufragment frame puts the editor's rows where TapRow and the row
                // capture look for them; Settle lets the transaction take effect first.
                activity.FragmentManager.BeginTransaction().Replace(LorleTo.Resource.Id.menufragment, editor).Commit();
                host.Settle(TimeSpan.FromMilliseconds(300), TimeSpan.FromSeconds(5));
                var editorRows = AndroidHost.AndroidHost.Visible(host.FindView("menufragment")).OfType<TextView>().Select(t => t.Text).ToList();
                // The first tap unchecks Sports, so the active channels should lack it but still
                // hold News. The second tap checks it again, which also restores the menu for
                // later tests.
                TapRow(host, "Sports");
                var menu = Canvas(host).MenuViewModel;
                // The active channels are the ActiveChannel items across all of the menu view
                // model's grouped sections.
                var inMenu = menu.GroupedMenuSections.SelectMany(g => g.Items).OfType<ActiveChannel>().Select(c => c.Name).ToList();
                TapRow(host, "Sports");
                var inMenuAgain = menu.GroupedMenuSections.SelectMany(g => g.Items).OfType<ActiveChannel>().Select(c => c.Name).ToList();
                // The editor's BACK row leaves the editor before the drawer is closed.
                TapRow(host, "BACK");
                CloseDrawer(host);
                return new { EditorRows = editorRows, InMenu = inMenu, InMenuAgain = inMenuAgain };
            });
            _app.Home();

            Assert.Contains("Sports", result.EditorRows);
            Assert.DoesNotContain("Sports", result.InMenu);
            Assert.Contains("News", result.InMenu);
            Assert.Contains("Sports", result.InMenuAgain);
        }

        /// <summary>
        /// An article block in the sample's layout. It ends in a comma so it can go first in the
        /// Items array, which keeps the JSON valid only if at least one item follows it.
        /// </summary>
        private const string ExtraArticle = @"    {
      ""$type"": ""Synolor.Content.DomainElements.Article, Synolor.Content"",
      ""Id"": ""a109"",
      ""Title"": ""Ferry timetable unchanged"",
      ""Description"": ""The winter ferry keeps its times."",
      ""ContentType"": ""Article"",
      ""CreatedDate"": ""2026-12-10T08:00:00Z"",
      ""Author"": { ""Id"": ""au1"", ""Name"": ""Sample Desk"" },
      ""Link"": { ""Url"": ""{{server}}/articles/a109.html"" },
      ""Body"": ""<p>The winter ferry keeps its times.</p>"",
      ""Metadata"": { ""artId"": ""109"" }
    },";

        /// <summary>The sample's News channel file with the channel's update time and, if asked, the extra article.</summary>
        private static string Channel1(string text, string updated, bool extra)
        {
            // Any earlier insertion is removed first, so the result is the same whether or not the
            // input already holds the extra article.
            text = text.Replace(ExtraArticle + "\n", string.Empty);
            // The pattern needs the UpdatedDate line to be followed directly by the Items array
            // opening, with \n line endings and two-space indentation. Groups 1 and 2 keep the
            // text around the time. For example, with extra true, '"UpdatedDate": "old",\n
            // "Items": [\n' becomes the same text with the new time, followed by ExtraArticle and
            // a newline. If the layout differs, nothing matches and only the removal applies.
            return System.Text.RegularExpressions.Regex.Replace(text, "(\"UpdatedDate\": \")[^\"]*(\",\n  \"Items\": \\[\n)",
                m => m.Groups[1].Value + updated + m.Groups[2].Value + (extra ? ExtraArticle + "\n" : string.Empty));
        }

        private static void Pull(AndroidHost.AndroidHost host)
        {
            // Sends the host's pull gesture to the pull_to_refresh view, the refresh these tests
            // use to fetch the channel again.
            host.Run("pull pull_to_refresh");
        }

        /// <summary>Whether the screen shows the text; the app's survey (an in-app message) may come over the canvas after a few channel choices, and is closed as a reader would.</summary>
        private static bool Sees(AndroidHost.AndroidHost host, string text)
        {
            // Each call may press back once to close the message, so Sees is not read-only; inside
            // a WaitUntil, whichever poll first finds the message closes it.
            if (host.TopActivity != null && host.TopActivity.GetType().Name == "InAppMessageView")
            {
                host.Run("back");
            }
            return host.Screen().Contains(text);
        }

        private static MainCanvasViewModel Canvas(AndroidHost.AndroidHost host)
        {
            // Valid only while the top activity is an MvvmCross view bound to MainCanvasViewModel;
            // otherwise a cast throws InvalidCastException.
            return (MainCanvasViewModel)((IMvxView)host.TopActivity).ViewModel;
        }

        private static bool DrawerOpen(AndroidHost.AndroidHost host)
        {
            // The drawer counts as open whenever its menu fragment's view can be found.
            return host.FindView("menufragment") != null;
        }

        private static void OpenDrawer(AndroidHost.AndroidHost host)
        {
            // Gives the canvas list up to a minute to appear, longer than Timeout, before the
            // drawer is touched.
            host.WaitUntil(() => Sees(host, "#main_canvas_list_view"), TimeSpan.FromSeconds(60));
            if (!DrawerOpen(host))
            {
                // homeImageView toggles the drawer, so it is clicked only when the drawer is
                // closed; CloseDrawer clicks the same button only when the drawer is open.
                host.Run("click homeImageView");
            }
            // vListView1 appearing marks the drawer's list as present for TapRow.
            host.WaitUntil(() => host.FindView("vListView1") != null, Timeout);
        }

        private static void CloseDrawer(AndroidHost.AndroidHost host)
        {
            if (DrawerOpen(host))
            {
                host.Run("click homeImageView");
            }
            // Settles whether or not a click was sent.
            host.Settle(TimeSpan.FromMilliseconds(300), TimeSpan.FromSeconds(5));
        }

        /// <summary>A tap on the visible drawer row showing the text (the row's own click handler, as a finger).</summary>
        private static bool TapRow(AndroidHost.AndroidHost host, string text)
        {
            var menu = host.FindView("menufragment");
            // Takes the first visible text view whose text equals the given text exactly. When
            // there is none, label is null, the loop below does not run and the method returns
            // false.
            var label = AndroidHost.AndroidHost.Visible(menu).OfType<TextView>().FirstOrDefault(t => t.Text == text);
            // Climbs from the label through its parents, stopping before the menu view itself, and
            // clicks the nearest view with a click listener, so a tap on a plain label reaches its
            // row's handler.
            for (View view = label; view != null && view != menu; view = view.Parent as View)
            {
                if (view.HasOnClickListeners)
                {
                    view.PerformClick();
                    host.Settle(TimeSpan.FromMilliseconds(300), TimeSpan.FromSeconds(5));
                    return true;
                }
            }
            // Also reached when no view between the label and the menu has a click listener.
            return false;
        }
    }
}
