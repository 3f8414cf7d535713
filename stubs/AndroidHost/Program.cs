// Stand-in for the Android system launching the app: the console program (options, typed commands).
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;
using System.Threading;

namespace AndroidHost
{
    public static class Program
    {
        const string Usage = @"AndroidHost: starts the app (LorleTo) as Android would and reads commands.
Options:
  --data DIR          start the content server on DIR (a free loopback port unless --port N)
  --server-list URL   use this server-list URL instead (a server running elsewhere)
  --data-dir DIR      the app's data folder (kept between runs; default: a fresh temp folder)
  --commands FILE     read commands from FILE instead of standard input
  --app PATH          the app assembly (default: LorleTo next to this program)
  --log               echo the Android log and the server's requests to standard error
  --open URI          start the app from a link (an ACTION_VIEW intent) instead of its launcher icon
  --start-timeout S   seconds to wait for the app to leave its launcher activity (default 30)
Commands: screen | click <id-name> | item <list-id-name> <n> | swipe <pager-id-name> <n> | pull <id-name> | open <uri>
  | network off|on | push <file> [aid] | notification <n> | back | wait <seconds> | quit";

        public static int Main(string[] args)
        {
            var options = new HostOptions();
            string commands = null;
            for (var i = 0; i < args.Length; i++)
            {
                Func<string> next = () => i + 1 < args.Length ? args[++i] : throw new ArgumentException("missing value after " + args[i]);
                switch (args[i])
                {
                    case "--data": options.ContentData = next(); break;
                    case "--port": options.Port = int.Parse(next(), CultureInfo.InvariantCulture); break;
                    case "--server-list": options.ServerListUrl = next(); break;
                    case "--data-dir": options.DataDir = next(); break;
                    case "--commands": commands = next(); break;
                    case "--app": options.AppAssemblyPath = next(); break;
                    case "--log": options.Log = Console.Error; break;
                    case "--open": options.OpenUri = next(); break;
                    case "--start-timeout": options.StartTimeout = TimeSpan.FromSeconds(double.Parse(next(), CultureInfo.InvariantCulture)); break;
                    default:
                        Console.Error.WriteLine(args[i] == "--help" || args[i] == "-h" ? Usage : "unknown option " + args[i] + "\n" + Usage);
                        return args[i] == "--help" || args[i] == "-h" ? 0 : 2;
                }
            }

            // Lines come from a reader thread so the main loop keeps running (timers, posted work) while the user types.
            var lines = new BlockingCollection<string>();
            var input = commands == null ? Console.In : new StreamReader(commands);
            var reader = new Thread(() =>
            {
                string line;
                while ((line = input.ReadLine()) != null)
                {
                    lines.Add(line);
                }
                lines.CompleteAdding();
            }) { IsBackground = true };

            using (var host = new AndroidHost())
            {
                try
                {
                    host.Start(options);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("host: the app did not start: " + e);
                    return 1;
                }
                if (host.Server != null)
                {
                    Console.WriteLine("host: content server at " + host.Server.BaseUrl);
                }
                Console.WriteLine("host: started " + host.LauncherType.FullName + "; now on " + (host.TopActivity == null ? "nothing" : host.TopActivity.GetType().FullName));
                reader.Start();
                while (!host.AllFinished)
                {
                    string line;
                    if (!lines.TryTake(out line))
                    {
                        if (lines.IsCompleted)
                        {
                            break;
                        }
                        host.RunFor(TimeSpan.FromMilliseconds(50));
                        Console.Write(host.TakeOutput());
                        continue;
                    }
                    if (line.Trim().Equals("quit", StringComparison.OrdinalIgnoreCase))
                    {
                        break;
                    }
                    if (commands != null && line.Trim().Length > 0)
                    {
                        Console.WriteLine("> " + line.Trim());
                    }
                    Console.Write(host.Run(line));
                }
                if (host.AllFinished)
                {
                    Console.WriteLine("host: the app finished its last activity");
                }
                return host.Errors.Count == 0 ? 0 : 1;
            }
        }
    }
}
