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
    public enum SpanType
    {
        Bold,
        Italic,
        BoldItalic,
        Blockquote
    }
}
