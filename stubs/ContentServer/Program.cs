// Stand-in for the app's backend and CDN: a small working replacement on loopback.
using System;
using System.IO;
using System.Threading;

namespace LocalContent
{
    /// <summary>
    /// Console start: ContentServer --port N --data DIR.
    /// Runs until Ctrl+C, or until standard input closes when started with --stdin.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 8085;
            string data = null;
            bool untilStdinCloses = false;

            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--port":
                        port = int.Parse(args[++i]);
                        break;
                    case "--data":
                        data = args[++i];
                        break;
                    case "--stdin":
                        untilStdinCloses = true;
                        break;
                    case "-h":
                    case "--help":
                        Console.WriteLine("ContentServer --port N --data DIR [--stdin]");
                        return 0;
                    default:
                        Console.Error.WriteLine("Unknown argument: " + args[i]);
                        return 2;
                }
            }

            if (data == null)
            {
                data = Path.Combine(AppContext.BaseDirectory, "sample");
            }

            if (!Directory.Exists(data))
            {
                Console.Error.WriteLine("Data folder not found: " + data);
                return 2;
            }

            using (var server = new ContentServer(data, port, Console.Out))
            {
                server.Start();
                Console.WriteLine("ContentServer serving " + Path.GetFullPath(data) + " at " + server.BaseUrl);
                Console.WriteLine("Server list: " + server.ServerListUrl);

                var stop = new ManualResetEventSlim(false);
                Console.CancelKeyPress += (s, e) =>
                {
                    e.Cancel = true;
                    stop.Set();
                };

                if (untilStdinCloses)
                {
                    while (Console.In.ReadLine() != null)
                    {
                    }
                    stop.Set();
                }

                stop.Wait();
            }

            return 0;
        }
    }
}
