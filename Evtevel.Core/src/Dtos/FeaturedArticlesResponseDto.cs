/*
 * Data contracts for a featured articles reply. FeaturedArticlesResponseDto holds a FeedDto, whose
 * Articles list is read from the JSON key "entries". Each entry is a FeaturedArticleResponseDto
 * that adds channel, feed, image description and counter fields to BasicArticleResponseDto.
 * Pageviews, Credibility and Comments are strings.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Evtevel.Core.Dtos
{
    [DataContract]
    public class FeaturedArticleResponseDto : BasicArticleResponseDto
    {
        public FeaturedArticleResponseDto()
        {

        }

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
    public class FeedDto
    {
        public FeedDto()
        {

        }

        /// <summary>
        /// Json.NET reads this list from "entries", so Articles is the C# name only, not the wire
        /// name.
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "entries")]
        public List<FeaturedArticleResponseDto> Articles { get; set; }
    }

    [DataContract]
    public class FeaturedArticlesResponseDto : BaseResponseDto
    {
        public FeaturedArticlesResponseDto()
        {

        }

        [DataMember]
        public FeedDto Feed { get; set; }
    }
}
