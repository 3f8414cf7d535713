// Stand-in for the app's backend and CDN: a small working replacement on loopback.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace LocalContent
{
    /// <summary>
    /// Maps one request to its answer. The first path segment names the service the server list
    /// points at (see ServerList); a ":port" the app appends to an address is dropped.
    /// </summary>
    internal sealed partial class Router
    {
        private const int ResultRequestNotValid = -1;
        private const int ResultDataNotFound = -2;

        private readonly ContentServer _server;
        private readonly HttpListenerRequest _request;
        private readonly DataFolder _data;
        private readonly string _baseUrl;
        private readonly string _authority;
        private readonly List<string> _segments;
        private readonly string _rawQuery;

        public Router(ContentServer server, HttpListenerRequest request)
        {
            _server = server;
            _request = request;
            _data = server.Data;

            var url = request.Url;
            _authority = url.Host + ":" + url.Port;
            _baseUrl = "http://" + _authority;

            var raw = request.RawUrl ?? "/";
            var queryStart = raw.IndexOf('?');
            var path = queryStart >= 0 ? raw.Substring(0, queryStart) : raw;
            _rawQuery = queryStart >= 0 ? raw.Substring(queryStart + 1) : string.Empty;

            _segments = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(Uri.UnescapeDataString)
                .ToList();

            // "o:8001" (OService address + the app's fixed port) is the service "o".
            if (_segments.Count > 0)
            {
                var colon = _segments[0].IndexOf(':');
                if (colon == 0)
                {
                    _segments.RemoveAt(0);
                }
                else if (colon > 0)
                {
                    _segments[0] = _segments[0].Substring(0, colon);
                }
            }
        }

        private string Method
        {
            get { return _request.HttpMethod.ToUpperInvariant(); }
        }

        private string LastSegment
        {
            get { return _segments.Count > 0 ? _segments[_segments.Count - 1] : string.Empty; }
        }

        public ContentServer.Reply Route()
        {
            if (_segments.Count == 0)
            {
                return Index();
            }

            if (string.Equals(LastSegment, "server_addresses.json", StringComparison.OrdinalIgnoreCase))
            {
                return ServerList();
            }

            switch (_segments[0].ToLowerInvariant())
            {
                case "o":
                case "r":
                    return ServiceCall();
                case "s":
                    return Statistics();
                case "cdn":
                case "oldcdn":
                case "ads":
                case "designer":
                    return CdnFile(LastSegment);
                case "content":
                    return Content();
                case "items":
                    return Item();
                case "engine":
                    return ItemIdByUrl();
                case "articles":
                    return ArticlePage();
                case "core":
                    return Annotations();
                case "push":
                    return PushFile();
                case "pushfront":
                    return PushRegistration();
                case "datapoints":
                    return DataPoints();
                case "_server":
                    return ServerState();
                case "myip":
                    // The client IP lookup: the address the request came from.
                    return ContentServer.Reply.Text(200, _request.RemoteEndPoint.Address.ToString());
                default:
                    return StaticFile(string.Join("/", _segments));
            }
        }

        #region Server list (E1)

        /// <summary>
        /// Every address points at this server, computed from the address the request came to.
        /// The app prefixes "http://" and adds ":8000"/":8001" to SService/OService/ReportService,
        /// which here land in the first path segment ("o:8001") on the same port.
        /// </summary>
        private ContentServer.Reply ServerList()
        {
            var h = _authority;
            var list = new JObject
            {
                ["OService"] = Addr(h + "/o"),
                ["SService"] = Addr(h + "/s"),
                ["ReportService"] = Addr(h + "/r"),
                ["CDN_BASE"] = Addr(h + "/cdn/"),
                ["EVTEVEL_DESIGNER_WEB_IP"] = Addr(h + "/designer/"),
                ["ADS_SOURCE_URL"] = Addr(h + "/ads/"),
                ["OLD_CDN_BASE_URL"] = Addr(h + "/oldcdn/"),
                ["PUSH_URL"] = Addr(h + "/push/"),
                ["PUSH_FRONT_URL"] = Addr(h + "/pushfront"),
                ["DATAPOINTS_FRONT_URL"] = Addr(h + "/datapoints"),
                ["EVTEVEL_CORE_URL"] = Addr(h + "/core"),
                ["CONTENT3_BASE_URL"] = Addr(h + "/content/"),
                ["ITEMS3_BASE_URL"] = Addr(h + "/items/[%APPID%]/[%IID%].json"),
                ["CONTENTENGINE_API"] = Addr(h + "/engine")
            };
            return ContentServer.Reply.Json(list);
        }

        private static JObject Addr(string address)
        {
            return new JObject { ["addr"] = address };
        }

        #endregion

        #region CDN files (E2, E9-E15)

        /// <summary>
        /// A CDN file by its name (the last path segment), with the -Change files computed from
        /// their full file when the data folder has none.
        /// </summary>
        private ContentServer.Reply CdnFile(string name)
        {
            if (_data.Exists(name))
            {
                return DataFile(name);
            }

            if (string.Equals(name, "getDisplayAds-Change.json", StringComparison.OrdinalIgnoreCase))
            {
                return AdsChange();
            }

            if (string.Equals(name, "getSynolorAttributes-Change.json", StringComparison.OrdinalIgnoreCase))
            {
                return AttributesChange();
            }

            if (string.Equals(name, "getContentSyndication-Change.json", StringComparison.OrdinalIgnoreCase))
            {
                return SyndicationChange();
            }

            if (string.Equals(name, "getGalleries.json", StringComparison.OrdinalIgnoreCase))
            {
                return Galleries();
            }

            // getDisplayAds-{os}-{type}.json falls back to the one file for every device.
            if (name.StartsWith("getDisplayAds-", StringComparison.OrdinalIgnoreCase) && _data.Exists("getDisplayAds.json"))
            {
                return DataFile("getDisplayAds.json");
            }

            if (name.StartsWith("getContentSyndication-", StringComparison.OrdinalIgnoreCase) && _data.Exists("getContentSyndication.json"))
            {
                return DataFile("getContentSyndication.json");
            }

            return ContentServer.Reply.NotFound(name);
        }

        private string FindAdsFile()
        {
            if (_data.Exists("getDisplayAds.json"))
            {
                return "getDisplayAds.json";
            }

            return Directory.GetFiles(_data.Root, "getDisplayAds-*.json")
                .Select(Path.GetFileName)
                .Where(f => !f.Equals("getDisplayAds-Change.json", StringComparison.OrdinalIgnoreCase))
                .OrderBy(f => f, StringComparer.Ordinal)
                .FirstOrDefault();
        }

        private ContentServer.Reply AdsChange()
        {
            var file = FindAdsFile();
            if (file == null)
            {
                return ContentServer.Reply.NotFound("getDisplayAds.json");
            }

            var ads = _data.ReadJson(file, _baseUrl) as JObject;
            var units = ads != null ? ads["AdUnits"] as JArray : null;
            var changed = DataFolder.ReadDate(ads, "TimeChanged") ?? DataFolder.ReadDate(ads, "LastTimeChanged") ?? _data.FileDate(file);
            return ContentServer.Reply.Json(new JObject
            {
                ["ErrorCode"] = "Successful",
                ["TimeChanged"] = DataFolder.FormatDate(changed),
                ["AdUnitCount"] = units != null ? units.Count : 0
            });
        }

        private ContentServer.Reply AttributesChange()
        {
            const string file = "getSynolorAttributes.json";
            if (!_data.Exists(file))
            {
                return ContentServer.Reply.NotFound(file);
            }

            var attributes = _data.ReadJson(file, _baseUrl) as JObject;
            var changed = DataFolder.ReadDate(attributes, "TimeChanged") ?? _data.FileDate(file);
            return ContentServer.Reply.Json(new JObject
            {
                ["ErrorCode"] = "Successful",
                ["TimeChanged"] = DataFolder.FormatDate(changed)
            });
        }

        private ContentServer.Reply SyndicationChange()
        {
            var query = Query();
            var platform = Get(query, "Platform");
            var device = Get(query, "Device");
            var os = string.Equals(platform, "iOS", StringComparison.OrdinalIgnoreCase) || string.Equals(platform, "Ios", StringComparison.OrdinalIgnoreCase) ? "iOS" : "Android";
            var candidates = new List<string>();
            if (!string.IsNullOrEmpty(device))
            {
                candidates.Add("getContentSyndication-" + os + "-" + device + ".json");
            }

            candidates.Add("getContentSyndication-" + os + "-Phone.json");
            candidates.Add("getContentSyndication-" + os + "-Tablet.json");
            candidates.Add("getContentSyndication.json");
            var file = candidates.FirstOrDefault(_data.Exists);
            if (file == null)
            {
                return ContentServer.Reply.NotFound("getContentSyndication-" + os + "-*.json");
            }

            var units = _data.ReadJson(file, _baseUrl) as JObject;
            var list = units != null ? units["CsUnits"] as JArray : null;
            var changed = DataFolder.ReadDate(units, "TimeChanged") ?? _data.FileDate(file);
            return ContentServer.Reply.Json(new JObject
            {
                ["ErrorCode"] = "Successful",
                ["TimeChanged"] = DataFolder.FormatDate(changed),
                ["CsUnitCount"] = list != null ? list.Count : 0
            });
        }

        #endregion

        #region Files

        /// <summary>
        /// A data file: JSON compacted to one line, text with {{server}} replaced, other files as
        /// bytes.
        /// </summary>
        private ContentServer.Reply DataFile(string relativePath)
        {
            var path = _data.Resolve(relativePath);
            if (path == null)
            {
                return ContentServer.Reply.NotFound(relativePath);
            }

            var extension = Path.GetExtension(path).ToLowerInvariant();
            switch (extension)
            {
                case ".json":
                    var text = _data.ReadText(relativePath, _baseUrl);
                    try
                    {
                        return ContentServer.Reply.Json(DataFolder.ParseJson(text));
                    }
                    catch (Exception)
                    {
                        return ContentServer.Reply.Json(text);
                    }
                case ".css":
                    return TextFile(relativePath, "text/css; charset=utf-8");
                case ".html":
                case ".htm":
                    return TextFile(relativePath, "text/html; charset=utf-8");
                case ".js":
                    return TextFile(relativePath, "application/javascript; charset=utf-8");
                case ".txt":
                    return TextFile(relativePath, "text/plain; charset=utf-8");
                case ".png":
                    return ContentServer.Reply.Bytes(File.ReadAllBytes(path), "image/png");
                case ".jpg":
                case ".jpeg":
                    return ContentServer.Reply.Bytes(File.ReadAllBytes(path), "image/jpeg");
                case ".gif":
                    return ContentServer.Reply.Bytes(File.ReadAllBytes(path), "image/gif");
                case ".svg":
                    return TextFile(relativePath, "image/svg+xml");
                case ".mp4":
                    return ContentServer.Reply.Bytes(File.ReadAllBytes(path), "video/mp4");
                default:
                    return ContentServer.Reply.Bytes(File.ReadAllBytes(path), "application/octet-stream");
            }
        }

        private ContentServer.Reply TextFile(string relativePath, string contentType)
        {
            var text = _data.ReadText(relativePath, _baseUrl);
            return new ContentServer.Reply { Status = 200, ContentType = contentType, Body = Encoding.UTF8.GetBytes(text) };
        }

        private ContentServer.Reply StaticFile(string relativePath)
        {
            return DataFile(relativePath);
        }

        private ContentServer.Reply Index()
        {
            var text = new StringBuilder();
            text.AppendLine("ContentServer: stand-in for the app's backend and CDN.");
            text.AppendLine("Data folder: " + _data.Root);
            text.AppendLine("Server list: " + _baseUrl + "/servip/server_addresses.json");
            text.AppendLine("State: " + _baseUrl + "/_server/state");
            return ContentServer.Reply.Text(200, text.ToString());
        }

        #endregion

        #region Query helpers

        private Dictionary<string, string> Query()
        {
            return ParsePairs(_rawQuery, false);
        }

        private Dictionary<string, string> Form()
        {
            string body;
            using (var reader = new StreamReader(_request.InputStream, _request.ContentEncoding ?? Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }

            return ParsePairs(body, true);
        }

        private string Body()
        {
            using (var reader = new StreamReader(_request.InputStream, _request.ContentEncoding ?? Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// The app appends values without encoding them, so only '&amp;' splits pairs and only the
        /// first '=' splits a pair.
        /// </summary>
        private static Dictionary<string, string> ParsePairs(string text, bool plusIsSpace)
        {
            var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (string.IsNullOrEmpty(text))
            {
                return result;
            }

            foreach (var pair in text.Split('&'))
            {
                if (pair.Length == 0)
                {
                    continue;
                }

                var eq = pair.IndexOf('=');
                var key = eq >= 0 ? pair.Substring(0, eq) : pair;
                var value = eq >= 0 ? pair.Substring(eq + 1) : string.Empty;
                if (plusIsSpace)
                {
                    key = key.Replace('+', ' ');
                    value = value.Replace('+', ' ');
                }

                result[Unescape(key)] = Unescape(value);
            }

            return result;
        }

        private static string Unescape(string value)
        {
            try
            {
                return Uri.UnescapeDataString(value);
            }
            catch (Exception)
            {
                return value;
            }
        }

        private static string Get(Dictionary<string, string> values, string key)
        {
            string value;
            return values.TryGetValue(key, out value) ? value : null;
        }

        private static JObject Result(bool successful, string comment)
        {
            return new JObject
            {
                ["Result"] = successful ? (JToken)"Successful" : ResultDataNotFound,
                ["Comment"] = comment ?? string.Empty
            };
        }

        #endregion
    }
}
