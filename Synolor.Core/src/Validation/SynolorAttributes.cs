namespace Synolor.Core.Validation
{
    /// <summary>
    /// The kinds of style rule tied to properties through the Synolor attribute, as with
    /// TitleFontAttributes. The type is internal, so it cannot be used outside this assembly.
    /// </summary>
    internal enum SynolorAttributes
    {
        Attributes,
        ListAttributes,
        Size,
        Button,
        ButtonFont,
        ButtonStyle,
        CategoryType,
        CategoryPositioning,
        Color,
        Columns,
        Font,
        FontSize,
        FontType,
        HeaderBottomStyle,
        Icon,
        IconImage,
        ImageCaptionFontType,
        ImageCaptionType,
        ImagePhotoCreditType,
        ImageType,
        Margins,
        Orientation,
        OverlayStyle,
        OverlayPadding,
        Position,
        ReadingPaneType,
        SeparatorCrossName,
        SeparatorStyle,
        SidebarSeparatorStyle,
        SocialStyle,
        SideBarStyle,
        GradientOrientation,
        TimestampFormat,
        DisplayLogoInMenu,
        SettingsButtonsBottom,
        DisplayLogoOnHeader,
    }
}
