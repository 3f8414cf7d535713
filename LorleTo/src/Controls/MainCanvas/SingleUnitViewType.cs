/*
 * Layout variants for a single unit cell, from standard to hero.
 */
namespace LorleTo.Controls.MainCanvas
{
    internal enum SingleUnitViewType
    {
        Standard,
        ImageView,
        ImageViewBottomAnnotations,
        ImageViewOnImageAnnotations,
        Large,
        Hero
    }
}
