/*
 * Plain metadata for one video, read through VideoItem. VideoComparer matches videos on Title,
 * VideoUrl and ChannelId only.
 */
using System;

namespace Evtevel.Core.Models
{
    public class VideoInfo
    {
        public VideoInfo()
        {
        }

        /// <summary>
        /// VideoItem.Id calls ToString on this value, so a null Id throws there.
        /// </summary>
        public string Id { get; set; }

        public int ParentId { get; set; }

        public int ChannelId { get; set; }

        /// <summary>
        /// VideoComparer and VideoItem both use ChannelId and never this field.
        /// </summary>
        public int OriginalChannelId { get; set; }
        public string ChannelName { get; set; }

        public string Title { get; set; }

        public string Credit { get; set; }

        public string Description { get; set; }

        public string Thumbnail { get; set; }

        public string VideoUrl { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public DateTime PubDate { set; get; }

        public DateTime UpdateDate { set; get; }
    }
}
