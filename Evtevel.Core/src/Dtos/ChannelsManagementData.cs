/*
 * Data contract for one channel's management data: display fields plus a raw Type string that the
 * computed ChannelType property maps onto the ChannelType enum. ChannelType has no DataMember
 * attribute and is worked out again from Type on each read, and ToString shows it next to the
 * Title.
 */
using System;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Evtevel.Core.Dtos
{
    /// <summary>
    /// Implements Get news list for pagemanagement data
    /// </summary>
    [DataContract]
    public class ChannelsManagementData
    {
        public ChannelsManagementData()
        {

        }

        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public int CategoryId { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string Header { get; set; }

        [DataMember]
        public string Descr { get; set; }

        [DataMember]
        public string Bgcolor { get; set; }

        [DataMember]
        public string Imgurl { get; set; }

        [DataMember]
        public bool Breakingnews { get; set; }

        [DataMember]
        public bool Activatepaywall { get; set; }

        [DataMember]
        public string WebLinkUrl { get; set; }

        [DataMember]
        public bool IsExternalBrowser { get; set; }

        /// <summary>
        /// Raw channel kind as received. Only its case-insensitive match against the enum names
        /// matters, as worked out in ChannelType.
        /// </summary>
        [DataMember]
        public string Type { get; set; }

        public override string ToString()
        {
            return string.Format("[Title={0}, ChannelType={1}]", Title, ChannelType);
        }

        /// <summary>
        /// Lowers both Type and each enum name before comparing them, in the order Feed, WebLink,
        /// PhotoGallery, VideoGallery, Widget. So "weblink" and "WEBLINK" both give WebLink, while
        /// a value matching none of them, such as "Article", gives Other.
        /// </summary>
        public ChannelType ChannelType
        {
            get
            {
                // A missing or empty Type falls back to Feed rather than Other.
                if (string.IsNullOrEmpty(this.Type))
                {
                    return ChannelType.Feed;
                }

                if (this.Type.ToLower().Equals(Enum.GetName(typeof(ChannelType), ChannelType.Feed).ToLower()))
                {
                    return ChannelType.Feed;
                }
                else if (this.Type.ToLower().Equals(Enum.GetName(typeof(ChannelType), ChannelType.WebLink).ToLower()))
                {
                    return ChannelType.WebLink;
                }
                else if (this.Type.ToLower().Equals(Enum.GetName(typeof(ChannelType), ChannelType.PhotoGallery).ToLower()))
                {
                    return ChannelType.PhotoGallery;

                }
                else if (this.Type.ToLower().Equals(Enum.GetName(typeof(ChannelType), ChannelType.VideoGallery).ToLower()))
                {
                    return ChannelType.VideoGallery;

                }
                else if (this.Type.ToLower().Equals(Enum.GetName(typeof(ChannelType), ChannelType.Widget).ToLower()))
                {
                    return ChannelType.Widget;
                }
                else
                {
                    return ChannelType.Other;
                }
            }
            
        }

    }
}
