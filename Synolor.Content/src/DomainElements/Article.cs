/*
 * An article: body text, keywords, related links, embedded frames, image lists, a flags object and
 * semantic analysis results.
 */
using Synolor.Content.BasicElements;
using System.Collections.Generic;

namespace Synolor.Content.DomainElements
{
    public class Article : ContentItem
    {
        public List<Link> RelatedLinks { get; set; }
        public string Body { get; set; }
        public List<Frame> Frames { get; set; }
        public List<Image> Images { get; set; }
        public List<Image> GalleryImages { get; set; }
        public List<string> Keywords { get; set; }
        public ArticleProperties Properties { get; set; }

        /// <summary>
        /// Hashes Title alone, while the base class also uses Link.Url. Every untitled article
        /// hashes to 17.
        /// </summary>
        public override int GetHashCode()
        {
            const int p1 = 23; // Prime number used for hashcode calculation
            int hash = 17;
            if (Title != null)
                hash = unchecked((hash * p1) + Title.GetHashCode());
            return hash;
        }

        /// <summary>
        /// Holds the topics and entities found in the text. Reflection equality compares it by
        /// reference, since TextAnalysis does not override Equals.
        /// </summary>
        public TextAnalysis SemanticeAnalysis { get; set; }
    }
}
