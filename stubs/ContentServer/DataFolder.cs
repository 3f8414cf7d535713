// Stand-in for the app's backend and CDN: a small working replacement on loopback.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LocalContent
{
    /// <summary>
    /// Read-only view of the data folder. Files are read on every request, so a test (or a
    /// person) can change the data while the server runs.
    /// </summary>
    public sealed class DataFolder
    {
        public const string ServerToken = "{{server}}";

        private static readonly Regex ChannelFileName = new Regex(@"^Channel_(-?\d+)\.json$", RegexOptions.IgnoreCase);
        private static readonly Regex CampaignFileName = new Regex(@"^Channel_(-?\d+)_campaign_(.+)\.json$", RegexOptions.IgnoreCase);
        private static readonly DateTime SubscriptionEpoch = new DateTime(2012, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public DataFolder(string root)
        {
            Root = Path.GetFullPath(root);
        }

        public string Root { get; private set; }

        /// <summary>
        /// Maps a relative name to a file inside the data folder; null for names that leave it.
        /// </summary>
        public string Resolve(string relativePath)
        {
            if (string.IsNullOrEmpty(relativePath))
            {
                return null;
            }

            var full = Path.GetFullPath(Path.Combine(Root, relativePath.Replace('/', Path.DirectorySeparatorChar)));
            if (!full.StartsWith(Root + Path.DirectorySeparatorChar, StringComparison.Ordinal))
            {
                return null;
            }

            return File.Exists(full) ? full : null;
        }

        public bool Exists(string relativePath)
        {
            return Resolve(relativePath) != null;
        }

        /// <summary>
        /// Text of a data file with the server token replaced by the server's own base URL.
        /// </summary>
        public string ReadText(string relativePath, string baseUrl)
        {
            var path = Resolve(relativePath);
            if (path == null)
            {
                return null;
            }

            return File.ReadAllText(path, Encoding.UTF8).Replace(ServerToken, baseUrl);
        }

        public JToken ReadJson(string relativePath, string baseUrl)
        {
            var text = ReadText(relativePath, baseUrl);
            return text == null ? null : ParseJson(text);
        }

        public static JToken ParseJson(string text)
        {
            using (var reader = new JsonTextReader(new StringReader(text)))
            {
                // Dates and numbers stay as written, so the compact form is the same data.
                reader.DateParseHandling = DateParseHandling.None;
                reader.FloatParseHandling = FloatParseHandling.Decimal;
                return JToken.ReadFrom(reader);
            }
        }

        /// <summary>
        /// One line, no spaces around ':' or ',': the app's text-search parsers (getChannelsNew,
        /// account information) need this form, and every JSON reader accepts it.
        /// </summary>
        public static string Compact(JToken token)
        {
            return token.ToString(Formatting.None);
        }

        #region Channels and articles

        /// <summary>
        /// Channel files Channel_{id}.json in the data folder, by channel id.
        /// </summary>
        public SortedDictionary<int, JObject> LoadChannels(string baseUrl)
        {
            var result = new SortedDictionary<int, JObject>();
            foreach (var file in Directory.GetFiles(Root, "Channel_*.json"))
            {
                var match = ChannelFileName.Match(Path.GetFileName(file));
                if (!match.Success)
                {
                    continue;
                }

                var channel = ReadJson(Path.GetFileName(file), baseUrl) as JObject;
                if (channel != null)
                {
                    result[int.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture)] = channel;
                }
            }

            return result;
        }

        /// <summary>
        /// Campaign variants Channel_{id}_campaign_{campaign}.json of one channel, by campaign id.
        /// </summary>
        public Dictionary<string, JObject> LoadCampaigns(int channelId, string baseUrl)
        {
            var result = new Dictionary<string, JObject>();
            foreach (var file in Directory.GetFiles(Root, "Channel_" + channelId + "_campaign_*.json"))
            {
                var match = CampaignFileName.Match(Path.GetFileName(file));
                if (!match.Success)
                {
                    continue;
                }

                var channel = ReadJson(Path.GetFileName(file), baseUrl) as JObject;
                if (channel != null)
                {
                    result[match.Groups[2].Value] = channel;
                }
            }

            return result;
        }

        public static IEnumerable<JObject> Items(JObject channel)
        {
            var items = channel != null ? channel["Items"] as JArray : null;
            return items == null ? Enumerable.Empty<JObject>() : items.OfType<JObject>();
        }

        /// <summary>
        /// Every item of every channel file, with the id of the channel that holds it.
        /// </summary>
        public IEnumerable<KeyValuePair<int, JObject>> AllItems(string baseUrl)
        {
            foreach (var channel in LoadChannels(baseUrl))
            {
                foreach (var item in Items(channel.Value))
                {
                    yield return new KeyValuePair<int, JObject>(channel.Key, item);
                }
            }
        }

        /// <summary>
        /// An item by id: items/{id}.json when present, else the item of that id in the channels.
        /// </summary>
        public JObject FindItem(string id, string baseUrl)
        {
            var file = ReadJson("items/" + id + ".json", baseUrl) as JObject;
            if (file != null)
            {
                return file;
            }

            return AllItems(baseUrl)
                .Select(p => p.Value)
                .FirstOrDefault(item => string.Equals((string)item["Id"], id, StringComparison.Ordinal));
        }

        /// <summary>
        /// The later of CreatedDate and UpdatedDate, the date the app compares with the status.
        /// </summary>
        public static DateTime? ContentDate(JObject contentItem)
        {
            var created = ReadDate(contentItem, "CreatedDate");
            var updated = ReadDate(contentItem, "UpdatedDate");
            if (created == null)
            {
                return updated;
            }

            if (updated == null)
            {
                return created;
            }

            return updated > created ? updated : created;
        }

        public static DateTime? ReadDate(JObject obj, string name)
        {
            var value = obj != null ? obj[name] : null;
            if (value == null || value.Type == JTokenType.Null)
            {
                return null;
            }

            DateTime date;
            if (DateTime.TryParse(value.ToString(), CultureInfo.InvariantCulture,
                DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out date))
            {
                return date;
            }

            return null;
        }

        public static string FormatDate(DateTime date)
        {
            return date.ToUniversalTime().ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture);
        }

        public DateTime FileDate(string relativePath)
        {
            var path = Resolve(relativePath);
            return path == null ? DateTime.MinValue : File.GetLastWriteTimeUtc(path);
        }

        public static double SecondsSinceSubscriptionEpoch(DateTime utc)
        {
            return (utc - SubscriptionEpoch).TotalSeconds;
        }

        #endregion
    }
}
