namespace LorleTo.Adapters
{
    /// <summary>
    /// Row kinds of the main canvas list; each value is a recycling pool, so rows of one kind
    /// share one layout. ViewTypesCount stays last: it is the number of kinds.
    /// </summary>
    public enum ListItemType
    {
        Advertisement,
        Banner,
        FullImageType,
        FullImageNoImageType,
        Gallery,
        Headline,
        HeadlineNoImage,
        PackageDHeadline,
        PackageDNoImageHeadline,
        PackageDImageLarge,
        PackageDNoImageLarge,
        PackageDSmall,
        Video,
        incMobileLargeCell,
        incMobileLargeCellNoImage,
        incMobileSmallCell,
        ViewTypesCount
    }

    /// <summary>
    /// The Package D row kinds as plain ints, so they can be matched against the int that
    /// GetItemViewType returns.
    /// </summary>
    public static class ViewTypes
    {
        public const int PackageDHeadline = (int)ListItemType.PackageDHeadline;
        public const int PackageDHeadlineNoImage = (int)ListItemType.PackageDNoImageHeadline;
        public const int PackageDLargeCell = (int)ListItemType.PackageDImageLarge;
        public const int PackageDLargeCellNoImage = (int)ListItemType.PackageDNoImageLarge;
        public const int PackageDSmallCell = (int)ListItemType.PackageDSmall;
    }
}
