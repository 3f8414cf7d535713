/*
 * Plain holder for one overflow list entry: a display name, an image resource id, a layout id and
 * a paint flag, read through getter methods.
 */
namespace LorleTo.Views
{
    public class ListItem
    {
        /// <summary>
        /// Row template of the text-only overflow entries (the bookmark toggles): the overflow row
        /// layout, whose label the adapter binds.
        /// </summary>
        public const int TextViewId = Resource.Layout.ReadingPaneActionOverflowItemLayout;

        private string _name;
        private int _resourceId;
        /// <summary>
        /// The layout id and the paint flag are fixed at construction; only the name and the image
        /// resource have setters.
        /// </summary>
        private int _layoutId;
        private bool _paint;

        public ListItem(string name, int resourceId, int layoutId, bool paint)
        {
            _name = name;
            _resourceId = resourceId;
            _layoutId = layoutId;
            _paint = paint;
        }

        public string GetName()
        {
            return _name;
        }

        public int GetResourceId()
        {
            return _resourceId;
        }

        public int GetLayoutId()
        {
            return _layoutId;
        }

        public bool NeedToPaint()
        {
            return _paint;
        }

        /// <summary>
        /// Replaces the id that GetResourceId returns, so an entry can change its icon without
        /// being rebuilt.
        /// </summary>
        public void SetImageResource(int Id)
        {
            _resourceId = Id;
        }

        public void SetName(string s)
        {
            _name = s;
        }
    }
}
