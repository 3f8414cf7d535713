using System.Collections.Generic;

namespace Synolor.Core.SynolorItems
{
    /// <summary>
    /// Read-only name and class of a markup item.
    /// </summary>
    public interface ISynolorItem
    {
        string Name { get; }
        string Class { get; }
    }
    /// <summary>
    /// An ordered list of parsed items, itself an item.
    /// </summary>
    public interface ISynolorItemContainer : IList<ISynolorItem>, ISynolorItem
    {
    }

    public enum SpanType
    {
        Bold,
        Italic,
        BoldItalic,
        Blockquote
    }
}
