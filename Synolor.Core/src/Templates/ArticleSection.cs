/*
 * A Section subtype that carries article attributes alongside the grid geometry. Each constructor
 * passes its geometry arguments to the matching Section constructor and stores the attributes
 * reference as given.
 */
namespace Synolor.Core.Templates
{
    using Synolor.Core.Attributes;
    using Synolor.Core.Models;

    public class ArticleSection : Section
    {
        public ArticleSection(ArticleItemAttributes attributes, Section s)
            : base(s)
        {
            Attributes = attributes;
        }

        public ArticleSection(ArticleItemAttributes attributes, GridItem gridItemAttributes)
            : base(gridItemAttributes)
        {
            Attributes = attributes;
        }

        public ArticleSection(ArticleItemAttributes attributes, ITemplateItem item, string tag, int x, int y, int w, int h)
            : base(item, tag, x, y, w, h)
        {
            Attributes = attributes;
        }

        /// <summary>
        /// Only the item is set here. Position, size, Id and the neighbor fields stay at their zero
        /// defaults.
        /// </summary>
        public ArticleSection(ArticleItemAttributes attributes, ITemplateItem item)
            :
            base(item)
        {
            Attributes = attributes;
        }

        public ArticleSection(ArticleItemAttributes attributes, ITemplateItem item, int id, int rightOfId, int belowId, string tag, int x, int y, int w, int h)
            : base(item, id, rightOfId, belowId, tag, x, y, w, h)
        {
            Attributes = attributes;
        }


        public ArticleItemAttributes Attributes { get; set; }

        /// <summary>
        /// The copy shares the same Attributes object with the original. Geometry, tag, item and
        /// neighbor links come from Section's copy constructor.
        /// </summary>
        public override Section Clone()
        {
            return new ArticleSection(Attributes, this);
        }
    }
}
