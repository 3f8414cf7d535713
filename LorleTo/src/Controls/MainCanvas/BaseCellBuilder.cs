/*
 * Declares a build contract for cells, plus image border styles and image-versus-text order.
 */
namespace LorleTo.Controls.MainCanvas
{
    internal interface ICellBuilder
    {
        void Build();
    }

    internal enum ImageBorderType
    {
        Standard,
        DropShadow,
        WhiteBorder,
        GrayBorder,
        BlackBorder
    }

    internal enum ImagePosition
    {
        BelowText,
        AboveText
    }
}
