/*
 * A hyperlink with display text, an alternate URL and a title.
 */
namespace Synolor.Content.BasicElements
{
    public class Link : Item
    {
        public string Url { get; set; }
        public string DisplayText { get; set; }
        public string AlternateUrl { get; set; }
        public string Title { get; set; }

        /// <summary>
        /// Only Url feeds the hash, so links that differ only in other fields share a hash while
        /// Item's Equals still tells them apart. A null Url gives 17.
        /// </summary>
        public override int GetHashCode()
        {
            const int p1 = 23; // Prime number used for hashcode calculation
            int hash = 17;
            if (Url != null)
                hash = unchecked((hash * p1) + Url.GetHashCode());
            return hash;
        }
    }
}
