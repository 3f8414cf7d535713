/*
 * Plain header for a video gallery. VideoGalleryComparer uses only ChannelId, Title and Update, so
 * the other fields never affect equality.
 */
using System;

namespace Evtevel.Core.Models
{
    public class VideoGalleryInfo
    {
        public VideoGalleryInfo()
        {
        }

        public int Id { get; set; }

        public int ChannelId { get; set; }

        public string ChannelName { get; set; }

        public string Title { get; set; }

        public string Credit { get; set; }

        public string Icon { get; set; }

        public DateTime Date { get; set; }

        public DateTime Update { get; set; }
    }
}
