// Stand-in for the Android system launching the app: the host that tests and the console program drive.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cheesebaron.MvxPlugins.Settings;
using Cirrious.CrossCore.Platform;

namespace AndroidHost
{
    /// <summary>How to start the app.</summary>
    public sealed class HostOptions
    {
        /// <summary>Content server data folder; when set the server runs in-process on Port (0 = a free port).</summary>
        public string ContentData { get; set; }
        public int Port { get; set; }

        /// <summary>Server-list URL to use when no content server is started here.</summary>
        public string ServerListUrl { get; set; }

        /// <summary>The app's data folder (kept); null = a fresh temp folder deleted on Dispose.</summary>
        public string DataDir { get; set; }

        /// <summary>The app assembly (default: "LorleTo", loaded by name or from AppAssemblyPath).</summary>
        public Assembly AppAssembly { get; set; }
        public string AppAssemblyPath { get; set; }

        /// <summary>Where the Android log and the server's request lines go (null = nowhere).</summary>
        public TextWriter Log { get; set; }

        /// <summary>A link (e.g. lorleto://article?aid=a102) that starts the app instead of the launcher icon.</summary>
        public string OpenUri { get; set; }

        /// <summary>How long Start waits for the app to leave its launcher activity and settle.</summary>
        public TimeSpan StartTimeout { get; set; } = TimeSpan.FromSeconds(30);
    }

    /// <summary>
    /// Runs the app as Android would: Application.OnCreate, the MainLauncher activity, the main loop
    /// (on the thread that calls Start) and the typed commands. One host per process at a time.
    /// </summary>
    public sealed class AndroidHost : IDisposable
    {
        /// <summary>The app's setting key of the server-list URL (Evtevel.Core.Services.ServerService.SERVERS_LIST_URL_SETTING).</summary>
        public const string ServerListUrlSetting = "ServersListUrl";
        public const string MyIpUrlSetting = "MyIpUrl";

        readonly List<Exception> errors = new List<Exception>();
        readonly StringBuilder output = new StringBuilder();
        bool ownDataDir;
        TextWriter log = TextWriter.Null;

        public LocalContent.ContentServer Server { get; private set; }
        public string DataDir { get; private set; }
        public Assembly AppAssembly { get; private set; }
        public Application Application { get; private set; }
        public Type LauncherType { get; private set; }

        /// <summary>Exceptions that escaped work on the main loop (the host reports them and goes on).</summary>
        public IList<Exception> Errors
        {
            get { return errors.ToList(); }
        }

        public SimpleActivityHost Activities
        {
            get { return ActivityHost.Simple; }
        }

        public Activity TopActivity
        {
            get { return Activities == null ? null : Activities.Top; }
        }

        /// <summary>True once the last activity finished (the app left the screen).</summary>
        public bool AllFinished { get; private set; }

        public void Start(HostOptions options)
        {
            options = options ?? new HostOptions();
            log = options.Log ?? TextWriter.Null;
            Android.Util.Log.Echo = options.Log != null;
            Looper.PrepareMainLooper();
            Looper.UnhandledException = OnUnhandled;
            // The Java side of the vendor SDKs whose bindings the app calls (stubs/Vendors/Droid).
            Com.Ooyala.Android.OoyalaPlayerSide.Register();
            Com.Ixdevia.Android.PressPlusSide.Register();

            ownDataDir = options.DataDir == null;
            DataDir = Path.GetFullPath(options.DataDir ?? Path.Combine(Path.GetTempPath(), "androidhost-" + Guid.NewGuid().ToString("N")));
            Directory.CreateDirectory(DataDir);
            AppEnvironment.DataFolder = DataDir;

            var serverListUrl = options.ServerListUrl;
            if (options.ContentData != null)
            {
                Server = new LocalContent.ContentServer(options.ContentData, options.Port, options.Log);
                Server.Start();
                serverListUrl = Server.ServerListUrl;
            }
            PointSettingsAt(serverListUrl);

            AppAssembly = options.AppAssembly
                ?? (options.AppAssemblyPath != null ? Assembly.LoadFrom(Path.GetFullPath(options.AppAssemblyPath)) : Assembly.Load(new AssemblyName("LorleTo")));
            var resourceType = AppAssembly.GetType(AppAssembly.GetName().Name + ".Resource")
                ?? AppAssembly.GetTypes().FirstOrDefault(t => t.Name == "Resource" && !t.IsNested && t.GetNestedType("Id") != null);
            AppEnvironment.UseAppFolder(Path.GetDirectoryName(AppAssembly.Location), resourceType);

            LauncherType = ActivityHost.FindMainLauncher(AppAssembly);
            if (LauncherType == null)
            {
                throw new InvalidOperationException("No [Activity(MainLauncher = true)] in " + AppAssembly.GetName().Name);
            }
            var activities = new SimpleActivityHost();
            activities.AllFinished += () => AllFinished = true;
            activities.ExternalIntentStarted += (from, intent) => output.Append("host: sent to another app: ").Append(intent.Action)
                .Append(" package=").Append(intent.Package).Append(" subject=\"").Append(Short(Extra(intent, Intent.ExtraSubject)))
                .Append("\" text=\"").Append(Short(Extra(intent, Intent.ExtraText))).AppendLine("\"");
            ActivityHost.Current = activities;
            Application = ActivityHost.CreateApplication(AppAssembly);
            if (options.OpenUri != null)
            {
                Open(options.OpenUri);
            }
            else
            {
                activities.Launch(LauncherType);
            }
            if (WaitUntil(() => AllFinished || (TopActivity != null && TopActivity.GetType() != LauncherType), options.StartTimeout))
            {
                Settle(TimeSpan.FromSeconds(1), options.StartTimeout);
            }
        }

        /// <summary>Writes the server-list URL into the app's settings file (the Cheesebaron store in files/ of the data folder).</summary>
        void PointSettingsAt(string serverListUrl)
        {
            var files = Path.Combine(DataDir, "files");
            Directory.CreateDirectory(files);
            MvxDataFolder.Root = files;
            FileSettings.DefaultFolder = files;
            if (serverListUrl == null)
            {
                return;
            }
            var settings = new FileSettings();
            if (settings.GetValue<string>(ServerListUrlSetting, null) != serverListUrl)
            {
                // The app reuses the addresses it saved from an earlier list (ServerService.InitServerList); make it read the new one.
                settings.DeleteValue("OService");
            }
            settings.AddOrUpdateValue(ServerListUrlSetting, serverListUrl);
            // The app's client IP lookup asks the same server.
            settings.AddOrUpdateValue(MyIpUrlSetting, new Uri(new Uri(serverListUrl), "/myip").ToString());
        }

        void OnUnhandled(Exception e)
        {
            errors.Add(e);
            Console.Error.WriteLine("host: unhandled exception on the main loop: " + e);
            try
            {
                Android.Runtime.AndroidEnvironment.RaiseUnhandled(e);
            }
            catch (Exception inner)
            {
                Console.Error.WriteLine("host: the app's exception handler failed: " + inner.Message);
            }
        }

        /// <summary>Runs the main loop in real time for the span.</summary>
        public void RunFor(TimeSpan span)
        {
            Pump(() => false, span);
        }

        /// <summary>Runs the main loop until the condition holds (checked between work items) or the timeout passes.</summary>
        public bool WaitUntil(Func<bool> condition, TimeSpan timeout)
        {
            return Pump(condition, timeout);
        }

        /// <summary>Runs the loop until the screen stays the same for quiet (at most max); a ticker's text (a text view carrying an animation) does not count.</summary>
        public void Settle(TimeSpan quiet, TimeSpan max)
        {
            var last = Screen(false);
            var since = DateTime.UtcNow;
            var checkedAt = DateTime.UtcNow;
            Pump(() =>
            {
                if (DateTime.UtcNow - checkedAt < TimeSpan.FromMilliseconds(100))
                {
                    return false;
                }
                checkedAt = DateTime.UtcNow;
                var now = Screen(false);
                if (now != last)
                {
                    last = now;
                    since = DateTime.UtcNow;
                }
                return DateTime.UtcNow - since >= quiet;
            }, max);
        }

        /// <summary>The main loop: runs due work until until() holds or the span has passed (layout and draw passes are posted work of the Android stand-in).</summary>
        static bool Pump(Func<bool> until, TimeSpan span)
        {
            var looper = Looper.MainLooper;
            var end = SystemClock.UptimeMillis() + (long)span.TotalMilliseconds;
            while (true)
            {
                looper.RunPending();
                if (until())
                {
                    return true;
                }
                var now = SystemClock.UptimeMillis();
                if (now >= end)
                {
                    return false;
                }
                var wait = Math.Min(Math.Min(end, looper.NextDue ?? long.MaxValue) - now, 25);
                if (wait > 0)
                {
                    System.Threading.Thread.Sleep((int)wait);
                }
            }
        }

        /// <summary>Runs one typed command and answers what it printed.</summary>
        public string Run(string command)
        {
            var parts = (command ?? string.Empty).Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0 || parts[0].StartsWith("#", StringComparison.Ordinal))
            {
                return string.Empty;
            }
            string result;
            try
            {
                result = Execute(parts[0].ToLowerInvariant(), parts.Skip(1).ToArray());
            }
            catch (Exception e)
            {
                result = parts[0] + ": failed: " + e.GetType().Name + ": " + e.Message + "\n";
                log.WriteLine(e);
            }
            Pump(() => false, TimeSpan.Zero);
            return result + TakeOutput();
        }

        /// <summary>What the host printed since the last call: the intents the app sent to other apps.</summary>
        public string TakeOutput()
        {
            var text = output.ToString();
            output.Clear();
            return text;
        }

        static string Extra(Intent intent, string name)
        {
            var value = intent.GetCharSequenceExtra(name);
            return value == null ? intent.GetStringExtra(name) ?? string.Empty : value.ToString();
        }

        string Execute(string verb, string[] args)
        {
            switch (verb)
            {
                case "screen":
                    return Screen();
                case "click":
                    return Click(Arg(args, 0));
                case "item":
                    return Item(Need<AdapterView>(Arg(args, 0)), Number(args, 1));
                case "pull":
                    // A finger pulling the view down from near its top.
                    var pulled = Need<View>(Arg(args, 0));
                    Drag(pulled, pulled.Width / 2f, 50, pulled.Width / 2f, 300);
                    Settle(TimeSpan.FromMilliseconds(300), TimeSpan.FromSeconds(5));
                    return "pull: " + args[0] + "\n";
                case "open":
                    return Open(Arg(args, 0));
                case "type":
                    // The keyboard: the text (the rest of the line) replaces the field's.
                    Need<TextView>(Arg(args, 0)).Text = string.Join(" ", args.Skip(1));
                    return "type: " + args[0] + "\n";
                case "network":
                    // What the device's connectivity reports (MvvmCross reachability asks it).
                    Android.Net.ConnectivityManager.Connected = Arg(args, 0) != "off";
                    return "network: " + (Android.Net.ConnectivityManager.Connected ? "on" : "off") + "\n";
                case "swipe":
                    var pager = Need<View>(Arg(args, 0));
                    var setter = pager.GetType().GetProperty("CurrentItem");
                    if (setter == null)
                    {
                        return "swipe: " + args[0] + " is no ViewPager\n";
                    }
                    // A user's swipe: one sideways drag a page, until the pager shows the page asked for.
                    var target = Number(args, 1);
                    for (int step = 0; step < 20 && (int)setter.GetValue(pager) != target; step++)
                    {
                        var direction = (int)setter.GetValue(pager) < target ? -1 : 1;
                        Drag(pager, pager.Width / 2f, pager.Height / 2f, pager.Width / 2f + direction * pager.Width * 0.6f, pager.Height / 2f);
                        Settle(TimeSpan.FromMilliseconds(200), TimeSpan.FromSeconds(3));
                    }
                    return "swipe: page " + setter.GetValue(pager) + "\n";
                case "back":
                    // A focusable popup takes the back key first and closes.
                    var popup = ShowingPopups().LastOrDefault(p => p.Focusable);
                    if (popup != null)
                    {
                        popup.Dismiss();
                        return "back: popup closed\n";
                    }
                    var handled = Activities.Back();
                    return handled ? "back\n" : "back: not handled\n";
                case "push":
                    return Push(Arg(args, 0), args.Length > 1 ? args[1] : null);
                case "notification":
                    var posted = NotificationManager.Posted;
                    var tapped = Number(args, 0);
                    if (tapped >= posted.Count)
                    {
                        return "notification: no notification " + tapped + "\n";
                    }
                    NotificationManager.Tap(posted[tapped]);
                    return "notification: tapped " + tapped + "\n";
                case "wait":
                    RunFor(TimeSpan.FromSeconds(double.Parse(Arg(args, 0), CultureInfo.InvariantCulture)));
                    return string.Empty;
                case "quit":
                    return string.Empty;
                default:
                    return "unknown command '" + verb + "' (screen, click <id>, item <list-id> <n>, swipe <pager-id> <n>, pull <id>, open <uri>, type <id> <text>, network off|on, push <file> [aid], notification <n>, back, wait <s>, quit)\n";
            }
        }

        /// <summary>A GCM message as Google Play services hands it over: a broadcast to the app's GCM receiver, its data as extras.</summary>
        string Push(string file, string aid)
        {
            var intent = new Intent("com.google.android.c2dm.intent.RECEIVE");
            intent.PutExtra("file", file);
            if (aid != null)
            {
                intent.PutExtra("aid", aid);
            }
            Application.SendBroadcast(intent);
            return "push: " + file + (aid == null ? string.Empty : " " + aid) + "\n";
        }

        /// <summary>A finger dragged across the view from one point to another, the first move 20 px long.</summary>
        static void Drag(View view, float fromX, float fromY, float toX, float toY)
        {
            var step = 20 / (float)Math.Sqrt((toX - fromX) * (toX - fromX) + (toY - fromY) * (toY - fromY));
            var time = SystemClock.UptimeMillis();
            view.DispatchTouchEvent(MotionEvent.Obtain(time, time, MotionEventActions.Down, fromX, fromY, 0));
            view.DispatchTouchEvent(MotionEvent.Obtain(time, time + 10, MotionEventActions.Move, fromX + (toX - fromX) * step, fromY + (toY - fromY) * step, 0));
            view.DispatchTouchEvent(MotionEvent.Obtain(time, time + 20, MotionEventActions.Move, toX, toY, 0));
            view.DispatchTouchEvent(MotionEvent.Obtain(time, time + 30, MotionEventActions.Up, toX, toY, 0));
        }

        /// <summary>A link from outside: an ACTION_VIEW intent to the app's activity whose manifest intent filter takes the link's scheme.</summary>
        string Open(string uri)
        {
            var link = new Intent(Intent.ActionView, Android.Net.Uri.Parse(uri));
            var activity = AppEnvironment.ManifestComponents("activity", Intent.ActionView, link.Scheme).FirstOrDefault();
            if (activity == null)
            {
                return "open: no activity of the app takes " + link.Scheme + " links\n";
            }
            var type = AppAssembly.GetType(activity, true);
            Activities.Launch(type, link);
            return "open: " + uri + " to " + type.Name + "\n";
        }

        static string Arg(string[] args, int index)
        {
            if (index >= args.Length)
            {
                throw new ArgumentException("missing argument " + (index + 1));
            }
            return args[index];
        }

        static int Number(string[] args, int index)
        {
            return int.Parse(Arg(args, index), CultureInfo.InvariantCulture);
        }

        T Need<T>(string idName)
            where T : View
        {
            var view = FindView(idName);
            if (view == null)
            {
                throw new ArgumentException("no visible view with id " + idName);
            }
            if (!(view is T))
            {
                throw new ArgumentException(idName + " is a " + view.GetType().Name + ", not a " + typeof(T).Name);
            }
            return (T)view;
        }

        /// <summary>A tap on a row: the row's outermost view with a click handler (rows bound with "Click ..."), else the list's item click.</summary>
        static string Item(AdapterView list, int position)
        {
            if (position < 0 || position >= list.Count)
            {
                return "item: the list has no row " + position + " (" + list.Count + " rows)\n";
            }
            var row = list.GetChildAt(position - list.FirstVisiblePosition);
            var level = new List<View>();
            if (row != null)
            {
                level.Add(row);
            }
            while (level.Count > 0)
            {
                var target = level.FirstOrDefault(v => v.HasOnClickListeners && v.Visibility == ViewStates.Visible);
                if (target != null)
                {
                    target.PerformClick();
                    return "item: clicked row " + position + " (" + target.GetType().Name + (IdName(target.Id) == null ? string.Empty : " #" + IdName(target.Id)) + ")\n";
                }
                level = level.SelectMany(ShownChildren).ToList();
            }
            if (list.PerformItemClick(position))
            {
                return "item: clicked row " + position + "\n";
            }
            return row == null ? "item: row " + position + " is not built\n" : "item: row " + position + " has no click handler\n";
        }

        string Click(string idName)
        {
            var view = FindView(idName);
            if (view != null)
            {
                return view.PerformClick() ? "click: " + idName + "\n" : "click: " + idName + " has no click handler\n";
            }
            var alert = Dialog.TopShowing as AlertDialog;
            DialogButtonType button;
            if (alert != null && Enum.TryParse(idName, true, out button))
            {
                alert.PerformButtonClick(button);
                return "click: dialog button " + button + "\n";
            }
            var id = ResourceTable.Current.IdOf("id", idName);
            var top = TopActivity;
            if (id != 0 && top != null && top.PerformOptionsItemSelected(id))
            {
                return "click: menu item " + idName + "\n";
            }
            return "click: no visible view or menu item with id " + idName + "\n";
        }

        /// <summary>The first visible view with the id name, or of that class where no id has the name (the showing dialog first, then the top activity).</summary>
        public View FindView(string idName)
        {
            var id = ResourceTable.Current.IdOf("id", idName);
            foreach (var root in Roots())
            {
                var found = Visible(root).FirstOrDefault(v => id == 0 ? v.GetType().Name == idName : v.Id == id);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>Every visible view under the root (the root first), the current ViewPager page only.</summary>
        public static IEnumerable<View> Visible(View root)
        {
            if (root == null || root.Visibility != ViewStates.Visible)
            {
                yield break;
            }
            yield return root;
            foreach (var child in ShownChildren(root))
            {
                foreach (var view in Visible(child))
                {
                    yield return view;
                }
            }
        }

        IEnumerable<View> Roots()
        {
            foreach (var popup in ShowingPopups().Reverse())
            {
                yield return popup.ContentView;
            }
            foreach (var dialog in Dialog.Showing.Reverse())
            {
                yield return dialog.Window.DecorView;
            }
            if (TopActivity != null)
            {
                yield return TopActivity.Window.DecorView;
            }
        }

        static PopupWindow[] ShowingPopups()
        {
            lock (PopupWindow.Showing)
            {
                return PopupWindow.Showing.Where(p => p.ContentView != null).ToArray();
            }
        }

        static IEnumerable<View> ShownChildren(View view)
        {
            var group = view as ViewGroup;
            if (group == null)
            {
                yield break;
            }
            var current = PagerCurrentItem(view);
            // ViewPager keeps its neighbour pages as children too; its private InfoForChild tells which page a child is.
            MethodInfo infoForChild = null;
            for (var type = view.GetType(); current.HasValue && infoForChild == null && type != null; type = type.BaseType)
            {
                infoForChild = type.GetMethod("InfoForChild", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
            }
            for (var i = 0; i < group.ChildCount; i++)
            {
                var child = group.GetChildAt(i);
                if (infoForChild != null)
                {
                    var info = infoForChild.Invoke(view, new object[] { child });
                    var position = info == null ? null : info.GetType().GetField("Position");
                    if (position != null && !Equals(position.GetValue(info), current.Value))
                    {
                        continue;
                    }
                }
                yield return child;
            }
        }

        static int? PagerCurrentItem(View view)
        {
            var property = view.GetType().GetProperty("CurrentItem");
            return view is ViewGroup && property != null && property.PropertyType == typeof(int) ? (int?)property.GetValue(view) : null;
        }

        /// <summary>The top activity's visible view tree (and any showing dialog): class, #id name, text.</summary>
        public string Screen()
        {
            return Screen(true);
        }

        string Screen(bool tickers)
        {
            var text = new StringBuilder();
            var top = TopActivity;
            if (top == null)
            {
                return AllFinished ? "(the app has finished)\n" : "(no activity)\n";
            }
            text.Append("== ").Append(top.GetType().FullName).Append(" (").Append(top.State).Append(')');
            if (!string.IsNullOrEmpty(top.Title))
            {
                text.Append(" title \"").Append(Short(top.Title)).Append('"');
            }
            text.AppendLine(" ==");
            Dump(top.Window.DecorView, 0, text, tickers);
            var menu = top.OptionsMenu;
            for (var i = 0; menu != null && i < menu.Size(); i++)
            {
                var item = menu.GetItem(i);
                if (item.IsVisible)
                {
                    text.Append("menu ").Append(IdName(item.ItemId) ?? item.ItemId.ToString(CultureInfo.InvariantCulture))
                        .Append(" \"").Append(Short(item.TitleFormatted == null ? string.Empty : item.TitleFormatted.ToString())).AppendLine("\"");
                }
            }
            foreach (var popup in ShowingPopups())
            {
                text.AppendLine("== popup ==");
                Dump(popup.ContentView, 0, text, tickers);
            }
            foreach (var toast in Toast.Shown.Where(t => t.IsShowing))
            {
                text.Append("== toast \"").Append(Short(toast.Text)).AppendLine("\" ==");
            }
            foreach (var dialog in Dialog.Showing)
            {
                text.Append("== dialog ").Append(dialog.GetType().Name);
                if (dialog.Title != null)
                {
                    text.Append(" \"").Append(Short(dialog.Title)).Append('"');
                }
                var alert = dialog as AlertDialog;
                if (alert != null && alert.Message != null)
                {
                    text.Append(" message \"").Append(Short(alert.Message)).Append('"');
                }
                text.AppendLine(" ==");
                Dump(dialog.Window.DecorView, 0, text, tickers);
                foreach (DialogButtonType button in Enum.GetValues(typeof(DialogButtonType)))
                {
                    var view = alert == null ? null : alert.GetButton((int)button);
                    if (view != null && !string.IsNullOrEmpty(view.Text))
                    {
                        text.Append("button ").Append(button.ToString().ToLowerInvariant()).Append(" \"").Append(Short(view.Text)).AppendLine("\"");
                    }
                }
            }
            var notifications = NotificationManager.Posted;
            for (var i = 0; i < notifications.Count; i++)
            {
                text.Append("notification ").Append(i).Append(" \"").Append(Short(notifications[i].ContentTitle ?? string.Empty)).Append('"');
                if (notifications[i].ContentText != null)
                {
                    text.Append(" \"").Append(Short(notifications[i].ContentText)).Append('"');
                }
                text.AppendLine();
            }
            return text.ToString();
        }

        static void Dump(View view, int depth, StringBuilder text, bool tickers)
        {
            if (view == null || view.Visibility != ViewStates.Visible)
            {
                return;
            }
            text.Append(' ', depth * 2).Append(view.GetType().Name);
            var name = IdName(view.Id);
            if (name != null)
            {
                text.Append(" #").Append(name);
            }
            var textView = view as TextView;
            if (textView != null && !string.IsNullOrEmpty(textView.Text) && (tickers || textView.Animation == null))
            {
                text.Append(" \"").Append(Short(textView.Text)).Append('"');
            }
            var checkable = view as CompoundButton;
            if (checkable != null)
            {
                text.Append(checkable.Checked ? " [x]" : " [ ]");
            }
            var web = view as Android.Webkit.WebView;
            if (web != null && web.Url != null)
            {
                text.Append(" url=").Append(web.Url);
            }
            if (web != null && web.LoadedData != null)
            {
                // The text the page shows: scripts, styles and tags dropped, on one line.
                var shown = Regex.Replace(web.LoadedData, "<(script|style)[^>]*>.*?</\\1>|<[^>]*>", " ", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                shown = Regex.Replace(System.Net.WebUtility.HtmlDecode(shown), "\\s+", " ").Trim();
                text.Append(" text \"").Append(shown.Length > 200 ? shown.Substring(0, 197) + "..." : shown).Append('"');
            }
            var video = view as VideoView;
            if (video != null && video.VideoUri != null)
            {
                text.Append(" uri=").Append(video.VideoUri);
            }
            var list = view as AdapterView;
            if (list != null)
            {
                text.Append(" (").Append(list.Count).Append(" items)");
            }
            var page = PagerCurrentItem(view);
            if (page.HasValue)
            {
                var adapter = view.GetType().GetProperty("Adapter").GetValue(view);
                var count = adapter == null ? null : adapter.GetType().GetProperty("Count");
                text.Append(" (page ").Append(page.Value).Append(" of ").Append(count == null ? 0 : count.GetValue(adapter)).Append(')');
            }
            if (!view.Enabled)
            {
                text.Append(" (disabled)");
            }
            text.AppendLine();
            foreach (var child in ShownChildren(view))
            {
                Dump(child, depth + 1, text, tickers);
            }
        }

        static string IdName(int id)
        {
            string kind, name;
            return id > 0 && ResourceTable.Current.TryGetName(id, out kind, out name) && kind == "id" ? name : null;
        }

        static string Short(string value)
        {
            value = value.Replace("\r", string.Empty).Replace("\n", "\\n");
            return value.Length > 100 ? value.Substring(0, 97) + "..." : value;
        }

        public void Dispose()
        {
            if (Server != null)
            {
                Server.Dispose();
                Server = null;
            }
            Looper.UnhandledException = null;
            if (ownDataDir && DataDir != null)
            {
                // Background work of the app may still write there; try again when the process ends.
                var folder = DataDir;
                DeleteFolder(folder);
                AppDomain.CurrentDomain.ProcessExit += (sender, args) => DeleteFolder(folder);
            }
        }

        static void DeleteFolder(string folder)
        {
            try
            {
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
            catch (Exception)
            {
                // Files the app still holds stay in the temp folder.
            }
        }
    }
}
