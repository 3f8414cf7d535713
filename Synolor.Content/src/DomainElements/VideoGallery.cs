/*
 * A gallery content item holding an ordered list of videos.
 */
using Synolor.Content.BasicElements;
using System.Collections.Generic;
using System.Linq;

namespace Synolor.Content.DomainElements
{
    public class VideoGallery : ContentItem
    {
        public List<Video> Videos { get; set; }

        /// <summary>
        /// Mixes in Link.Url, then each video's hash, which folds in its link and rendition URLs. A
        /// changed video URL or a new order changes the result, and Title is not used.
        /// </summary>
        public override int GetHashCode()
        {
            const int p1 = 23; // Prime number used for hashcode calculation
            int hash = 17;
            if (Link != null && Link.Url != null)
                hash = unchecked((hash * p1) + Link.Url.GetHashCode());

            if (Videos != null)
                hash = Videos.Aggregate(hash, (current, image) => unchecked((current * p1) + image.GetHashCode()));

            return hash;
        }
    }
}
