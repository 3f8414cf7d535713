namespace Synolor.Core.Templates
{
    /// <summary>
    /// Anything placed on a template grid: a section or a separator.
    /// </summary>
    public interface IGridItem
    {
    }
}
