// Stand-in for the app's backend and CDN: a small working replacement on loopback.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace LocalContent
{
    /// <summary>
    /// The app's backend and CDN on one loopback port: serves the files of a data folder and
    /// answers the service calls from that data. Start in-process with
    /// <c>new ContentServer(dataFolder, port).Start()</c> (port 0 picks a free one); the app is
    /// pointed at <see cref="ServerListUrl"/>.
    /// </summary>
    public sealed class ContentServer : IDisposable
    {

        private readonly DataFolder _data;
        private readonly TextWriter _log;
        private readonly object _logLock = new object();
        private HttpListener _listener;
        private Task _loop;
        private int _requestCount;

        public ContentServer(string dataFolder, int port)
            : this(dataFolder, port, Console.Out)
        {
        }

        public ContentServer(string dataFolder, int port, TextWriter log)
        {
            if (!Directory.Exists(dataFolder))
            {
                throw new DirectoryNotFoundException("Data folder not found: " + dataFolder);
            }

            _data = new DataFolder(dataFolder);
            _log = log;
            Port = port;
            State = new BackendState();
        }

        /// <summary>
        /// The port; after Start it is the one really bound (also when 0 was asked for).
        /// </summary>
        public int Port { get; private set; }

        /// <summary>
        /// http://127.0.0.1:PORT (no trailing slash).
        /// </summary>
        public string BaseUrl
        {
            get { return "http://127.0.0.1:" + Port; }
        }

        /// <summary>
        /// The address the app's server-list setting must hold.
        /// </summary>
        public string ServerListUrl
        {
            get { return BaseUrl + "/servip/server_addresses.json"; }
        }

        public string DataFolder
        {
            get { return _data.Root; }
        }

        /// <summary>
        /// Devices, tokens, statistics pings, purchases and push registrations seen so far.
        /// </summary>
        public BackendState State { get; private set; }

        public int RequestCount
        {
            get { return _requestCount; }
        }

        public void Start()
        {
            if (_listener != null)
            {
                return;
            }

            if (Port == 0)
            {
                Port = FindFreePort();
            }

            _listener = new HttpListener();
            _listener.Prefixes.Add(BaseUrl + "/");
            _listener.Start();
            _loop = Task.Run(AcceptLoop);
        }

        public void Dispose()
        {
            var listener = _listener;
            _listener = null;
            if (listener != null)
            {
                try
                {
                    listener.Stop();
                    listener.Close();
                }
                catch (ObjectDisposedException)
                {
                }
            }

            if (_loop != null)
            {
                try
                {
                    _loop.Wait(2000);
                }
                catch (AggregateException)
                {
                }
            }
        }

        private static int FindFreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private async Task AcceptLoop()
        {
            while (true)
            {
                var listener = _listener;
                if (listener == null || !listener.IsListening)
                {
                    return;
                }

                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync().ConfigureAwait(false);
                }
                catch (Exception)
                {
                    return;
                }

                var unused = Task.Run(() => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            Interlocked.Increment(ref _requestCount);
            var request = context.Request;
            Reply reply;
            try
            {
                reply = new Router(this, request).Route();
            }
            catch (Exception ex)
            {
                reply = Reply.Text(500, "Server error: " + ex.Message);
            }

            Log(string.Format(CultureInfo.InvariantCulture, "{0:HH:mm:ss.fff} {1} {2} -> {3} ({4} bytes)",
                DateTime.Now, request.HttpMethod, request.RawUrl, reply.Status, reply.Body.Length));

            try
            {
                var response = context.Response;
                response.StatusCode = reply.Status;
                response.ContentType = reply.ContentType;
                if (reply.Location != null)
                {
                    response.RedirectLocation = reply.Location;
                }

                response.ContentLength64 = reply.Body.Length;
                response.OutputStream.Write(reply.Body, 0, reply.Body.Length);
                response.OutputStream.Close();
            }
            catch (Exception)
            {
                // The client went away; nothing to tell it.
            }
        }

        private void Log(string line)
        {
            if (_log == null)
            {
                return;
            }

            lock (_logLock)
            {
                _log.WriteLine(line);
                _log.Flush();
            }
        }

        internal DataFolder Data
        {
            get { return _data; }
        }

        /// <summary>
        /// One response: status, content type and body.
        /// </summary>
        internal sealed class Reply
        {
            public int Status { get; set; }
            public string ContentType { get; set; }
            public byte[] Body { get; set; }
            public string Location { get; set; }

            public static Reply Json(JToken token)
            {
                return Json(LocalContent.DataFolder.Compact(token));
            }

            public static Reply Json(string json)
            {
                return new Reply { Status = 200, ContentType = "application/json; charset=utf-8", Body = Encoding.UTF8.GetBytes(json) };
            }

            public static Reply Text(int status, string text)
            {
                return new Reply { Status = status, ContentType = "text/plain; charset=utf-8", Body = Encoding.UTF8.GetBytes(text) };
            }

            public static Reply Bytes(byte[] body, string contentType)
            {
                return new Reply { Status = 200, ContentType = contentType, Body = body };
            }

            public static Reply NotFound(string what)
            {
                return Text(404, "Not found: " + what);
            }
        }
    }
}
