using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Evtevel.Core.Dtos
{
    /// <summary>
    /// The result code of a server answer.
    /// </summary>
    public enum ResponseCode
    {
        Successful = 0
    }

    /// <summary>
    /// The part every server answer shares: its result code, and a comment when it failed.
    /// </summary>
    [DataContract]
    public class BaseResponseDto
    {
        public BaseResponseDto()
        {
        }

        [DataMember]
        [JsonProperty(PropertyName = "result")]
        public ResponseCode Result { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "comment")]
        public string Comment { get; set; }
    }

    /// <summary>
    /// The fields every article of a feed answer (featured, recommended, subscribed) has.
    /// </summary>
    [DataContract]
    public class BasicArticleResponseDto
    {
        public BasicArticleResponseDto()
        {
        }

        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string Body { get; set; }

        [DataMember]
        public string Author { get; set; }

        [DataMember]
        public string DataPublished { get; set; }

        [DataMember]
        public string ImageUrl { get; set; }

        [DataMember]
        public virtual string Link { get; set; }
    }

    /// <summary>
    /// The articles related to an article.
    /// </summary>
    [DataContract]
    public class ArticleRelatedResponseDto : BaseResponseDto
    {
        public ArticleRelatedResponseDto()
        {
        }
    }

    /// <summary>
    /// A banner group of the ads management answer.
    /// </summary>
    [DataContract]
    public class BannerGroup
    {
    }

    /// <summary>
    /// A device platform of the ads management answer.
    /// </summary>
    [DataContract]
    public class DevicePlatform
    {
    }

    /// <summary>
    /// The kind of a subscription; only per-date subscriptions are checked.
    /// </summary>
    public enum SubscriptionType
    {
        SubscriptionPerDate = 1
    }

    /// <summary>
    /// The device family a purchase is for.
    /// </summary>
    public enum SubscriptionDeviceType
    {
    }
}
