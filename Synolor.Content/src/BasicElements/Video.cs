/*
 * A video content item carrying one link per available rendition.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Synolor.Content.BasicElements
{
    public class Video : ContentItem
    {
        public List<VideoLink> VideoLinks { get; set; }

        /// <summary>
        /// Starts at 17, mixes in Link.Url, then folds in each VideoLink's hash, which is its Url,
        /// in list order as current*23+hash. Reordering the links therefore changes the result.
        /// </summary>
        public override int GetHashCode()
        {
            const int p1 = 23; // Prime number used for hashcode calculation
            int hash = 17;
            if (Link != null && Link.Url != null)
                hash = unchecked((hash * p1) + Link.Url.GetHashCode());

            if (VideoLinks != null)
                hash = VideoLinks.Aggregate(hash, (current, image) => unchecked((current * p1) + image.GetHashCode()));

            return hash;
        }

        /// <summary>
        /// One rendition of the video, with Length kept as text.
        /// </summary>
        public class VideoLink : Link
        {
            public int Width { get; set; }
            public int Height { get; set; }
            public string Type { get; set; }
            public string Length { get; set; }
        }
    }
}
