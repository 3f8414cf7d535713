/*
 * Abstract base for a rectangular block of grid cells. It holds a position and size in cells, a
 * tag used to request items, the placed item, an Id, and the Ids of the neighbors to the left and
 * above. Geometry and Id are set only by constructors, neighbor links also by SetNeighbors, and
 * the item by SetItem.
 */
namespace Synolor.Core.Templates
{
    using Synolor.Core.Models;

    public abstract class Section : IGridItem
    {
        protected Section(ITemplateItem item, string tag, int x, int y, int w, int h)
        {
            X = x;
            Y = y;
            W = w;
            H = h;
            Tag = tag;
            Item = item;
        }

        protected Section(ITemplateItem item, int id, int rightOfId, int belowId, string tag, int x, int y, int w, int h)
            : this(item, tag, x, y, w, h)
        {
            Below = belowId;
            RightOf = rightOfId;
            Id = id;
        }

        /// <summary>
        /// A section read from grid data starts with no item, and both neighbor links are -1,
        /// meaning none.
        /// </summary>
        protected Section(GridItem gridItem)
            : this(null, gridItem.Id, -1, -1, gridItem.Tags, gridItem.X, gridItem.Y, gridItem.W, gridItem.H)
        {
        }

        protected Section(ITemplateItem item)
        {
            Item = item;
        }

        /// <summary>
        /// Copies every field. The item reference is shared, not cloned.
        /// </summary>
        protected Section(Section s)
        {
            X = s.X;
            Y = s.Y;
            W = s.W;
            H = s.H;
            Tag = s.Tag;
            Item = s.Item;
            Id = s.Id;
            Below = s.Below;
            RightOf = s.RightOf;
        }

        public int X { get; private set; }
        public int Y { get; private set; }
        public int W { get; private set; }
        public int H { get; private set; }
        public string Tag { get; set; }
        public int Id { get; private set; }
        public int Below { get; private set; }
        public int RightOf { get; private set; }
        public ITemplateItem Item { get; private set; }

        public abstract Section Clone();

        public void SetNeighbors(int rightOf, int below)
        {
            RightOf = rightOf;
            Below = below;
        }

        public void SetItem(ITemplateItem item)
        {
            Item = item;
        }

        /// <summary>
        /// Id and neighbor Ids are shown modulo 100 to keep the text short.
        /// </summary>
        public override string ToString()
        {
            return string.Format(
                "{0}, {1}, [{2},{3},{4},{5}], [{6},{7}], {8}",
                Id % 100,
                Tag,
                X,
                Y,
                W,
                H,
                RightOf % 100,
                Below % 100,
                Item);
        }
    }
}
