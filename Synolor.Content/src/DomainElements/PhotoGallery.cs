/*
 * A gallery content item holding an ordered list of images.
 */
using Synolor.Content.BasicElements;
using System.Collections.Generic;
using System.Linq;

namespace Synolor.Content.DomainElements
{
    public class PhotoGallery : ContentItem
    {
        public List<Image> Images { get; set; }

        /// <summary>
        /// Mixes in Link.Url, then Title, then each image's hash (its DefaultLink URL) in order.
        /// With no link, no title and no images the result stays 17.
        /// </summary>
        public override int GetHashCode()
        {
            const int p1 = 23; // Prime number used for hashcode calculation
            int hash = 17;
            if (Link != null && Link.Url != null)
                hash = unchecked((hash * p1) + Link.Url.GetHashCode());
            if (Title != null)
                hash = unchecked((hash * p1) + Title.GetHashCode());

            if (Images != null)
                hash = Images.Aggregate(hash, (current, image) => unchecked((current * p1) + image.GetHashCode()));

            return hash;
        }
    }
}
