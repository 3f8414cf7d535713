/*
 * Holds per-article flags and keeps default reference equality, because it does not derive from
 * Item.
 */
namespace Synolor.Content.DomainElements
{
    public class ArticleProperties
    {
        public bool HasHeadlineImage { get; set; }
    }
}
