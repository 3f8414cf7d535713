/*
 * VideoGallery pairs a VideoGalleryInfo header with its list of VideoItem. The two comparers
 * define value equality for galleries and videos. VideoGalleryComparer checks channel, title and
 * update time, then passes the video lists to ItemsHelper.SameItems with a VideoComparer. Both
 * comparers hash on Title alone, which stays consistent with Equals because equal objects always
 * share a title.
 */
using System.Collections.Generic;
using Synolor.Core.Templates;

namespace Evtevel.Core.Models
{
    public class VideoGallery
    {
        public VideoGallery()
        {
        }

        public VideoGalleryInfo Info { get; set; }

        public List<VideoItem> Videos { get; set; }

        public List<string> Tags
        {
            get
            {
                // A new list is built on every read, so anything added to the returned list is
                // lost.
                return new List<string> { "VideoGallery" };
            }
        }
    }

    internal class VideoGalleryComparer : IEqualityComparer<VideoGallery>
    {
        public VideoGalleryComparer()
        {
        }

        public bool Equals(VideoGallery i, VideoGallery j)
        {
            // Info must be non-null on both sides. Id, ChannelName, Credit, Icon and Date play no
            // part in equality.
            return i.Info.ChannelId == j.Info.ChannelId &&
                i.Info.Title == j.Info.Title &&
                i.Info.Update == j.Info.Update &&
                ItemsHelper.SameItems(i.Videos, j.Videos, new VideoComparer());
        }


        public int GetHashCode(VideoGallery a)
        {
            // Galleries with the same title share a hash bucket and are then told apart by Equals.
            // A null Title throws here.
            return a.Info.Title.GetHashCode();
        }
    }

    internal class VideoComparer : IEqualityComparer<VideoItem>
    {
        public VideoComparer()
        {
        }

        public bool Equals(VideoItem i, VideoItem j)
        {
            return i.Info.Title == j.Info.Title &&
                i.Info.VideoUrl == j.Info.VideoUrl &&
                i.Info.ChannelId == j.Info.ChannelId;
        }


        public int GetHashCode(VideoItem a)
        {
            return a.Info.Title.GetHashCode();
        }
    }
}
