/*
 * Hands out template items one at a time from a fixed sequence, ignoring the requested tag. Reset
 * must run before the first GetNextItem, because the enumerator is created only there, and calling
 * it again restarts from the first item. The gallery and video counts are always 0.
 */
using System.Collections.Generic;

namespace Synolor.Core.Templates
{
    public class ItemsTemplateSupplier:ITemplateItemsSupplier
    {
        private IEnumerator<ITemplateItem> _enumerator;
        private readonly IEnumerable<ITemplateItem> _items;

        public ItemsTemplateSupplier(IEnumerable<ITemplateItem> items)
        {
            _items = items;
        }

        public void Reset()
        {
            _enumerator = _items.GetEnumerator();
        }

        public bool GetNextItem(string tag, out ITemplateItem item)
        {
            item = null;
            if (!_enumerator.MoveNext())
                return false;

            item = _enumerator.Current;
            return true;
        }

        public int GalleriesCount { get { return 0;} }
        public int VideosCount { get { return 0;} }
    }
}
