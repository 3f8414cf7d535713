/*
 * Reads link statistics for a URL from the Facebook Graph fql endpoint. GetUrlData writes an FQL
 * select over link_stat, percent-escapes it, sends it through the base RestClient as a GET with a
 * q parameter, and returns the first row of the reply. The data contracts map the reply's
 * snake_case keys onto the counter properties.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Evtevel.Utils.RestClient;

namespace Evtevel.Plugin.Social.SocialNetworksService.RestClients.Facebook
{
    /// <summary>
    /// One row of link_stat; each JsonProperty binds a snake_case key such as share_count to its
    /// property.
    /// </summary>
    [DataContract]
    public class FacebookUrlAnnotationData
    {
        [DataMember]
        public string Url { get; set; }

        [JsonProperty("share_count"), DataMember]
        public int ShareCount { get; set; }

        [JsonProperty("like_count"), DataMember]
        public int LikeCount { get; set; }

        [JsonProperty("comment_count"), DataMember]
        public int CommentCount { get; set; }

        [JsonProperty("total_count"), DataMember]
        public int TotalCount { get; set; }

        [JsonProperty("click_count"), DataMember]
        public int ClickCount { get; set; }
    }

    [DataContract]
    public class FacebookGetUrlDataResponse
    {
        [DataMember]
        public List<FacebookUrlAnnotationData> Data { get; set; }
    }

    public class FacebookRestClient : RestClient
    {
        /// <summary>
        /// Relative calls such as "fql" resolve against the Graph base address passed here.
        /// </summary>
        public FacebookRestClient(IRestService restService)
            : base(restService, new System.Uri("https://graph.facebook.com"))
        {
        }

        public async Task<FacebookUrlAnnotationData> GetUrlData(string url, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The URL is placed directly inside the single-quoted literal of the query.
            var query = string.Format(
                   "select total_count,like_count,comment_count,share_count,click_count from link_stat where url='{0}'",
                   url);

            // The whole query text is percent-escaped before it goes into the parameter
            // dictionary.
            query = System.Uri.EscapeDataString(query);

            var queryParams = new Dictionary<string, string>
            {
                {"q", query},{"format", "json"}
            };

            var response = await CreateGetRequest<FacebookGetUrlDataResponse>(
                    "fql",
                    queryParams, cancellationToken);

            // Returns null when the reply, its Data list, or the list's contents are missing; when
            // there are several rows, only the first is used.
            if (response != null &&
                response.Data != null &&
                response.Data.Count > 0)
            {
                return response.Data.First();
            }

            return null;
        }
    }
}
