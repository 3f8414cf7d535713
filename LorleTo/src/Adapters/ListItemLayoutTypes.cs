/*
 * Layout choices for list items: annotation styles and cell types.
 */
namespace LorleTo.Adapters
{
    public enum AnnotationType
    {
        Standard,
        FullImageRegular,
        FullImageBottom,
        NoImageRegular
    }

    public enum CellType
    {
        FullImage,
        Standard,
        Mixed
    }
}
