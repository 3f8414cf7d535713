/*
 * Data contracts for a recommended articles reply. RecommendedArticlesResponseDto carries
 * RecItems, a list of RecommendedArticleResponseDto entries. These extend BasicArticleResponseDto
 * with feed id, feed title, feed icon, a Seconds value, image description and counter fields, all
 * typed as strings.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Evtevel.Core.Dtos
{
    [DataContract]
    public class RecommendedArticleResponseDto : BasicArticleResponseDto
    {
        public RecommendedArticleResponseDto()
        {

        }

        [DataMember]
        public string FeedID { get; set; }

        [DataMember]
        public string FeedTitle { get; set; }

        [DataMember]
        public string FeedIco { get; set; }

        /// <summary>
        /// Kept as a string; nothing in this class parses it to a number.
        /// </summary>
        [DataMember]
        public string Seconds { get; set; }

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
    public class RecommendedArticlesResponseDto : BaseResponseDto
    {
        public RecommendedArticlesResponseDto()
        {

        }

        [DataMember]
        public List<RecommendedArticleResponseDto> RecItems { get; set; }

    }
}
