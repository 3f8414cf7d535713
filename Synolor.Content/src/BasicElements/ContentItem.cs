/*
 * Base shape for published content: title, description, dates, author, links, thumbnail, content
 * type and free-form metadata. Its hash uses only the primary link URL and the title.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;

namespace Synolor.Content.BasicElements
{
    public class ContentItem : Item
    {
        public Author Author { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Copyright { get; set; }
        public DateTime? CreatedDate { get; set; }
        public DateTime? UpdatedDate { get; set; }
        public Link Link { get; set; }
        public List<Link> Links { get; set; }
        public Image Thumbnail { get; set; }
        /// <summary>
        /// JSON writes and reads the content type as its member name, for example "Article", rather
        /// than its number.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public ContentType ContentType { get; set; }
        public Dictionary<string, string> Metadata { get; set; }

        /// <summary>
        /// Starts at 17 and applies hash*23+part for Link.Url, then for Title, skipping any null
        /// part, so an item with neither hashes to 17. Equals still comes from Item and compares
        /// every property.
        /// </summary>
        public override int GetHashCode()
        {
            const int p1 = 23; // Prime number used for hashcode calculation
            int hash = 17;
            if (Link != null && Link.Url != null)
                hash = unchecked((hash * p1) + Link.Url.GetHashCode());
            if (Title != null)
                hash = unchecked((hash * p1) + Title.GetHashCode());
            return hash;
        }
    }
}
