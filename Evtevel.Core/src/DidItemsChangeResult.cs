/*
 * Pairs a flag for whether items changed with a count of new items, both set by the constructor
 * and writable afterwards.
 */
namespace Evtevel.Core
{
    public class DidItemsChangeResult
    {
        public DidItemsChangeResult(bool didItemsChange, int numberOfNewItems)
        {
            DidItemsChange = didItemsChange;
            NumberOfNewItems = numberOfNewItems;
        }

        public bool DidItemsChange { get; set; }
        public int NumberOfNewItems { get; set; }
    }
}
