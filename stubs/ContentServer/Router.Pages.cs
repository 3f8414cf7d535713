// Stand-in for the app's backend and CDN: a small working replacement on loopback.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace LocalContent
{
    /// <summary>
    /// Answers computed from the channel files: the photo/video gallery list (getGalleries.json)
    /// and a plain web page per article (the sample's article links point here, so opening an
    /// article in the browser stays on loopback).
    /// </summary>
    internal sealed partial class Router
    {
        /// <summary>
        /// getGalleries.json (when the data folder has none): per channel its PhotoGallery items
        /// with their images, and its Video items as one video gallery. Keys as the app's
        /// GalleriesResponseDto and its text parser read them ("galleries" before
        /// "videogalleries").
        /// </summary>
        private ContentServer.Reply Galleries()
        {
            var data = new JArray();
            DateTime newest = DateTime.MinValue;
            foreach (var channel in _data.LoadChannels(_baseUrl))
            {
                var galleries = new JArray();
                var videos = new JArray();
                foreach (var item in DataFolder.Items(channel.Value))
                {
                    var type = ((string)item["$type"] ?? string.Empty);
                    var contentType = (string)item["ContentType"] ?? string.Empty;
                    var date = DataFolder.ReadDate(item, "CreatedDate") ?? DateTime.MinValue;
                    var update = DataFolder.ContentDate(item) ?? date;
                    if (update > newest)
                    {
                        newest = update;
                    }

                    if (type.Contains(".PhotoGallery") || contentType == "PhotoGallery")
                    {
                        var images = new JArray();
                        foreach (var image in (item["Images"] as JArray ?? new JArray()).OfType<JObject>())
                        {
                            var big = LinkUrl(image["DefaultLink"]);
                            images.Add(new JObject
                            {
                                ["title"] = (string)image["Title"] ?? string.Empty,
                                ["copyright"] = (string)image["Copyright"] ?? string.Empty,
                                ["credit"] = (string)image["Credit"] ?? string.Empty,
                                ["desciption"] = (string)image["Description"] ?? string.Empty,
                                ["smallImage"] = LinkUrl(image["ThumbnailLink"]) ?? big ?? string.Empty,
                                ["bigImage"] = big ?? string.Empty
                            });
                        }

                        galleries.Add(new JObject
                        {
                            ["title"] = (string)item["Title"] ?? string.Empty,
                            ["description"] = (string)item["Description"] ?? string.Empty,
                            ["url"] = LinkUrl(item["Link"]) ?? string.Empty,
                            ["author"] = item["Author"] != null ? (string)item["Author"]["Name"] ?? string.Empty : string.Empty,
                            ["icon"] = item["Thumbnail"] != null ? LinkUrl(item["Thumbnail"]["DefaultLink"]) ?? string.Empty : string.Empty,
                            ["date"] = DataFolder.FormatDate(date),
                            ["update"] = DataFolder.FormatDate(update),
                            ["images"] = images
                        });
                    }
                    else if (type.Contains(".Video,") || type.EndsWith(".Video"))
                    {
                        var link = (item["VideoLinks"] as JArray ?? new JArray()).OfType<JObject>().FirstOrDefault();
                        videos.Add(new JObject
                        {
                            ["title"] = (string)item["Title"] ?? string.Empty,
                            ["credit"] = (string)item["Copyright"] ?? string.Empty,
                            ["desciption"] = (string)item["Description"] ?? string.Empty,
                            ["thumbnail"] = item["Thumbnail"] != null ? LinkUrl(item["Thumbnail"]["DefaultLink"]) ?? string.Empty : string.Empty,
                            ["videoUrl"] = LinkUrl(link) ?? string.Empty,
                            ["width"] = link != null && link["Width"] != null ? (int)link["Width"] : 0,
                            ["height"] = link != null && link["Height"] != null ? (int)link["Height"] : 0,
                            ["pubDate"] = DataFolder.FormatDate(date),
                            ["updateDate"] = DataFolder.FormatDate(update)
                        });
                    }
                }

                if (galleries.Count == 0 && videos.Count == 0)
                {
                    continue;
                }

                var videoGalleries = new JArray();
                if (videos.Count > 0)
                {
                    var first = videos.OfType<JObject>().First();
                    videoGalleries.Add(new JObject
                    {
                        ["title"] = (string)channel.Value["Title"] ?? "Videos",
                        ["credit"] = string.Empty,
                        ["icon"] = first["thumbnail"],
                        ["date"] = first["pubDate"],
                        ["update"] = first["updateDate"],
                        ["videos"] = videos
                    });
                }

                data.Add(new JObject
                {
                    ["channelID"] = channel.Key,
                    ["channelName"] = (string)channel.Value["Title"] ?? string.Empty,
                    ["galleries"] = galleries,
                    ["videogalleries"] = videoGalleries
                });
            }

            return ContentServer.Reply.Json(new JObject
            {
                ["uniqueId"] = newest == DateTime.MinValue ? "0" : newest.Ticks.ToString(CultureInfo.InvariantCulture),
                ["data"] = data
            });
        }

        private static string LinkUrl(JToken link)
        {
            var obj = link as JObject;
            return obj != null ? (string)obj["Url"] : null;
        }

        /// <summary>
        /// /articles/{id}.html: the article's title, author, date and body as a page.
        /// </summary>
        private ContentServer.Reply ArticlePage()
        {
            var id = LastSegment;
            var dot = id.LastIndexOf('.');
            if (dot > 0)
            {
                id = id.Substring(0, dot);
            }

            var item = _data.FindItem(id, _baseUrl);
            if (item == null)
            {
                return DataFile(string.Join("/", _segments));
            }

            var html = new StringBuilder();
            html.Append("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>");
            html.Append(WebUtility.HtmlEncode((string)item["Title"] ?? id));
            html.Append("</title></head><body><h1>");
            html.Append(WebUtility.HtmlEncode((string)item["Title"] ?? id));
            html.Append("</h1>");
            var author = item["Author"] != null ? (string)item["Author"]["Name"] : null;
            var date = DataFolder.ReadDate(item, "CreatedDate");
            if (author != null || date != null)
            {
                html.Append("<p class=\"byline\">");
                html.Append(WebUtility.HtmlEncode(string.Join(", ", new[] { author, date != null ? date.Value.ToString("d MMMM yyyy", CultureInfo.InvariantCulture) : null }.Where(s => !string.IsNullOrEmpty(s)))));
                html.Append("</p>");
            }

            html.Append((string)item["Body"] ?? "<p>" + WebUtility.HtmlEncode((string)item["Description"] ?? string.Empty) + "</p>");
            html.Append("</body></html>");
            return new ContentServer.Reply { Status = 200, ContentType = "text/html; charset=utf-8", Body = Encoding.UTF8.GetBytes(html.ToString()) };
        }
    }
}
