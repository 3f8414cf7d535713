/*
 * Data contracts for a subscribed articles reply. The outer DTO keeps the "entries" array as a raw
 * JToken. SubscribedArticleResponseDto describes one entry, extending BasicArticleResponseDto with
 * channel, feed, image description and counter fields.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Evtevel.Core.Dtos
{
    [DataContract]
    public class SubscribedArticleResponseDto : BasicArticleResponseDto
    {
        public SubscribedArticleResponseDto()
        {

        }

        /// <summary>
        /// Overrides the base Link so that Json.NET fills it from the JSON key "url" instead of
        /// "Link".
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "url")]
        public override string Link { get; set; }

        [DataMember]
        public string ChannelID { get; set; }

        [DataMember]
        public string FeedID { get; set; }

        [DataMember]
        public string ImageDescription { get; set; }

        [DataMember]
        public string ArtID { get; set; }

        [DataMember]
        public string Pageviews { get; set; }

        [DataMember]
        public string Credibility { get; set; }

        [DataMember]
        public string Comments { get; set; }
    }

    [DataContract]
    public class SubscribedArticlesResponseDto : BaseResponseDto
    {
        public SubscribedArticlesResponseDto()
        {

        }

        [DataMember]
        [JsonProperty(PropertyName = "entries")]
        public JToken Articles { get; set; }
    }
}
