/*
 * Lists the kinds of menu row views, from channel, gallery, marketplace and widget cells to
 * section headers, fallbacks and fixed items.
 */
namespace LorleTo.Adapters
{
    public enum MenuViewType
    {
        ChannelViewCell,
        GalleryViewCell,
        MarketPlaceViewCell,
        WidgetStandardCell,
        WidgetWebViewCell,
        ChannelSectionCell,
        WidgetSectionCell,
        MarketplaceSectionCell,
        GallerySectionCell,
        SubSectionViewCell,
        UnknownCell,
        FixedMenuItem
    }
}
