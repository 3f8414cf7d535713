/*
 * Declares the contracts for laying out template items into sections. A layout exposes its
 * sections and fill state and can clone itself, and a grid layout adds separators, W and H. A
 * sorter orders items, and a supplier hands out items by tag, reporting through a bool whether one
 * was found.
 */
using System.Collections.Generic;

namespace Synolor.Core.Templates
{
    public interface ITemplateItemsGridLayout : ITemplateItemsLayout
    {
        List<Separator> Separators { get; }
        int W { get; }
        int H { get; }
    }
    public interface ITemplateItemsLayout
    {
        ITemplateItemsLayout Clone();
        bool IsFilled { get; }
        bool IsGridComplete { get; }
        bool IsPortrait { get; }
        int Count { get; }
        List<Section> Sections { get; }
        Section GetSection(int index);
        void UpdateSections(IEnumerable<Section> sections);
    }

    public interface ITemplateItemsSorter
    {
        IEnumerable<ITemplateItem> Sort(IEnumerable<ITemplateItem> items);
    }

    public interface ITemplateItemsSupplier
    {
        void Reset();
        bool GetNextItem(string tag, out ITemplateItem item);
    }

    public interface ITemplateItem
    {
        List<string> Tags { get; }
    }

    /// <summary>
    /// Numbering starts at 1, so GALLERY is 2 and VIDEO is 3.
    /// </summary>
    public enum ItemsTemplateType
    {
        ARTICLE = 1,
        GALLERY,
        VIDEO
    }
}
