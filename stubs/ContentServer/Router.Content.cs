// Stand-in for the app's backend and CDN: a small working replacement on loopback.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace LocalContent
{
    /// <summary>
    /// Channel contents, channel status, items, item id by URL, annotations and push files: all
    /// read from or computed from the channel files of the data folder.
    /// </summary>
    internal sealed partial class Router
    {
        private const string AllChannelsFile = "AllChannels.json";
        private const int AllChannelsId = -1;

        #region Channels (E5, E6)

        private ContentServer.Reply Content()
        {
            var name = LastSegment;
            if (string.Equals(name, "ChannelsStatus.json", StringComparison.OrdinalIgnoreCase))
            {
                return _data.Exists(name) ? DataFile(name) : ChannelsStatus();
            }

            if (string.Equals(name, AllChannelsFile, StringComparison.OrdinalIgnoreCase) && !_data.Exists(name))
            {
                return ContentServer.Reply.Json(DataFolder.Compact(ComputeAllChannels()));
            }

            return CdnFile(name);
        }

        /// <summary>
        /// One entry per channel file: the channel's date (the later of CreatedDate and
        /// UpdatedDate, as the app compares it; else the file's time), its item count and its
        /// campaign variants; plus the AllChannels entry (id -1).
        /// </summary>
        private ContentServer.Reply ChannelsStatus()
        {
            var list = new JArray();
            var channels = _data.LoadChannels(_baseUrl);
            foreach (var channel in channels)
            {
                if (channel.Key == AllChannelsId)
                {
                    continue;
                }

                var fileName = "Channel_" + channel.Key + ".json";
                var entry = StatusEntry(channel.Key, channel.Value, fileName);

                var campaigns = _data.LoadCampaigns(channel.Key, _baseUrl);
                if (campaigns.Count > 0)
                {
                    var byCampaign = new JObject();
                    foreach (var campaign in campaigns)
                    {
                        byCampaign[campaign.Key] = StatusEntry(channel.Key, campaign.Value, "Channel_" + channel.Key + "_campaign_" + campaign.Key + ".json");
                    }

                    entry["Campaigns"] = byCampaign;
                }

                list.Add(entry);
            }

            if (channels.Count > 0 || _data.Exists(AllChannelsFile))
            {
                var all = _data.Exists(AllChannelsFile) ? _data.ReadJson(AllChannelsFile, _baseUrl) as JObject : ComputeAllChannels();
                list.Add(StatusEntry(AllChannelsId, all, AllChannelsFile));
            }

            return ContentServer.Reply.Json(list);
        }

        private JObject StatusEntry(int channelId, JObject channel, string fileName)
        {
            var date = DataFolder.ContentDate(channel) ?? _data.FileDate(fileName);
            return new JObject
            {
                ["ChannelId"] = channelId,
                ["UpdateDate"] = DataFolder.FormatDate(date),
                ["ItemsCount"] = DataFolder.Items(channel).Count(),
                ["Campaigns"] = null
            };
        }

        /// <summary>
        /// AllChannels when the data folder has no file for it: every channel's items, newest
        /// first, each marked with the channel it comes from (Metadata "channelId").
        /// </summary>
        private JObject ComputeAllChannels()
        {
            var items = new List<Tuple<DateTime, JObject>>();
            DateTime? newest = null;
            foreach (var channel in _data.LoadChannels(_baseUrl))
            {
                var channelDate = DataFolder.ContentDate(channel.Value);
                if (channelDate != null && (newest == null || channelDate > newest))
                {
                    newest = channelDate;
                }

                foreach (var item in DataFolder.Items(channel.Value))
                {
                    var copy = (JObject)item.DeepClone();
                    var metadata = copy["Metadata"] as JObject;
                    if (metadata == null)
                    {
                        metadata = new JObject();
                        copy["Metadata"] = metadata;
                    }

                    if (metadata["channelId"] == null)
                    {
                        metadata["channelId"] = channel.Key.ToString(CultureInfo.InvariantCulture);
                    }

                    items.Add(Tuple.Create(DataFolder.ContentDate(item) ?? DateTime.MinValue, copy));
                }
            }

            var all = new JObject
            {
                ["Id"] = AllChannelsId.ToString(CultureInfo.InvariantCulture),
                ["Title"] = "All",
                ["ContentType"] = "Article"
            };
            if (newest != null)
            {
                all["CreatedDate"] = DataFolder.FormatDate(newest.Value);
            }

            all["Items"] = new JArray(items.OrderByDescending(i => i.Item1).Select(i => (JToken)i.Item2));
            return all;
        }

        #endregion

        #region Items (E7, E8)

        /// <summary>
        /// /items/{appId}/{id}.json: items/{id}.json, else the item of that id in the channels.
        /// </summary>
        private ContentServer.Reply Item()
        {
            var id = LastSegment;
            if (id.EndsWith(".json", StringComparison.OrdinalIgnoreCase))
            {
                id = id.Substring(0, id.Length - ".json".Length);
            }

            var item = _data.FindItem(id, _baseUrl);
            if (item == null)
            {
                return ContentServer.Reply.NotFound("item " + id);
            }

            return ContentServer.Reply.Json(DataFolder.Compact(item));
        }

        /// <summary>
        /// /engine/articles/getItemId?customerId=A&amp;uri=URL: the id of the article whose link
        /// (Url or AlternateUrl) is URL, as a JSON string. The app does not encode URL, so
        /// everything after "uri=" is the URL.
        /// </summary>
        private ContentServer.Reply ItemIdByUrl()
        {
            if (!string.Equals(LastSegment, "getItemId", StringComparison.OrdinalIgnoreCase))
            {
                return ContentServer.Reply.NotFound(string.Join("/", _segments));
            }

            var index = _rawQuery.IndexOf("uri=", StringComparison.OrdinalIgnoreCase);
            if (index < 0)
            {
                return ContentServer.Reply.Text(400, "uri is missing");
            }

            var url = NormalizeUrl(Unescape(_rawQuery.Substring(index + 4)));
            foreach (var pair in _data.AllItems(_baseUrl))
            {
                var link = pair.Value["Link"] as JObject;
                if (link == null)
                {
                    continue;
                }

                if (NormalizeUrl((string)link["Url"]) == url || NormalizeUrl((string)link["AlternateUrl"]) == url)
                {
                    return ContentServer.Reply.Json(new JValue((string)pair.Value["Id"]));
                }
            }

            return ContentServer.Reply.NotFound("article with url " + url);
        }

        private static string NormalizeUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return null;
            }

            return url.Trim().TrimEnd('/').ToLowerInvariant();
        }

        #endregion

        #region Annotations (E16)

        private static readonly string[] AnnotationNames = { "CommentsCount", "Likes", "PlusOne", "Tweets", "Shares" };

        /// <summary>
        /// /core/getAnnotations: per article real URL (Link.AlternateUrl, else Link.Url, as the app
        /// keys them) the counts from the article's Metadata (CommentsCount, Likes, PlusOne,
        /// Tweets, Shares; 0 when absent).
        /// </summary>
        private ContentServer.Reply Annotations()
        {
            if (!string.Equals(LastSegment, "getAnnotations", StringComparison.OrdinalIgnoreCase))
            {
                return ContentServer.Reply.NotFound(string.Join("/", _segments));
            }

            var annotations = new JObject();
            foreach (var pair in _data.AllItems(_baseUrl))
            {
                var link = pair.Value["Link"] as JObject;
                if (link == null)
                {
                    continue;
                }

                var realUrl = (string)link["AlternateUrl"];
                if (string.IsNullOrEmpty(realUrl))
                {
                    realUrl = (string)link["Url"];
                }

                if (string.IsNullOrEmpty(realUrl) || annotations[realUrl] != null)
                {
                    continue;
                }

                var metadata = pair.Value["Metadata"] as JObject;
                var counts = new JObject();
                foreach (var name in AnnotationNames)
                {
                    int count = 0;
                    var value = metadata != null ? metadata.Properties().FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)) : null;
                    if (value != null)
                    {
                        int.TryParse(value.Value.ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out count);
                    }

                    counts[name] = count;
                }

                annotations[realUrl] = counts;
            }

            return ContentServer.Reply.Json(new JObject { ["Annotations"] = annotations });
        }

        #endregion

        #region Push files (E17) and data points (E20)

        /// <summary>
        /// /push/{name}.json: push/{name}.json in the data folder.
        /// </summary>
        private ContentServer.Reply PushFile()
        {
            var rest = string.Join("/", _segments.Skip(1));
            return DataFile("push/" + rest);
        }

        private ContentServer.Reply DataPoints()
        {
            var rest = string.Join("/", _segments.Skip(1));
            return DataFile("datapoints/" + rest);
        }

        #endregion
    }
}
