/*
 * An image content item with several sized links, a default link, a thumbnail link and a credit
 * line.
 */
using System;
using System.Collections.Generic;

namespace Synolor.Content.BasicElements
{
    public class Image : ContentItem
    {
        public List<ImageLink> ImageLinks { get; set; }
        public ImageLink DefaultLink { get; set; }
        public ImageLink ThumbnailLink { get; set; }
        public string Credit { get; set; }

        /// <summary>
        /// Hashes only DefaultLink, whose own hash comes from its Url, so images with the same
        /// default URL get the same hash. With no default link the result is 17.
        /// </summary>
        public override int GetHashCode()
        {
            const int p1 = 23; // Prime number used for hashcode calculation
            int hash = 17;
            if (DefaultLink != null)
                hash = unchecked((hash * p1) + DefaultLink.GetHashCode());
            return hash;
        }

        /// <summary>
        /// One rendition of an image that adds dimensions, a type and center coordinates to Link.
        /// Its hash still comes from Url alone.
        /// </summary>
        public class ImageLink : Link
        {
            public int Width { get; set; }
            public int Height { get; set; }
            public string Type { get; set; }
            public int CenterX { get; set; }
            public int CenterY { get; set; }
        }
    }
}
