namespace Synolor.Droid
{
    /// <summary>
    /// Layout constants of the Android views, in pixels unless noted. The sidebar row height and the
    /// main canvas cell margin are set at run time from the app's dimensions.
    /// </summary>
    public static class DroidAttributes
    {
        public const string TORVEDOR_TYPEFACE_URI = "fonts/torvedor.ttf";

        // Alpha of read (greyed-out) and unread cells, and the saturation of their images.
        public const float SINGLE_UNIT_GREY_OUT_OPACITY_LEVEL = 0.5f;
        public const float SINGLE_UNIT_NORMAL_OPACITY_LEVEL = 1f;
        public const float SINGLE_UNIT_IMAGE_GREY_OUT_SATURATION_LEVEL = 0f;
        public const float SINGLE_UNIT_IMAGE_NORMAL_SATURATION_LEVEL = 1f;

        /// <summary>
        /// Alpha (0-255) of a category's channel colour.
        /// </summary>
        public const int CATEGORY_OPACITY = 204;
        public const int ANNOTATIONS_FONT_SIZE = 12;

        public static int SIDEBAR_ROW_HEIGHT = 48;
        public const int SIDEBAR_THIN_SEPARATOR = 1;
        public const int SIDEBAR_THICK_SEPARATOR = 3;
        public const int SIDEBAR_LOGIN_MARGIN = 6;
        public const int SIDEBAR_CHANNEL_TEXT_PADDING = 12;
        public const float TABLET_SIDEBAR_WIDTH = 320f;
        public const int MOBILE_SIDEBAR_OFFSET = 100;
        public const float MOBILE_SIDEBAR_SEARCH_WEIGHT = 1f;
        public const int MOBILE_CHANNEL_TEXT_BOX_PADDING = 8;
        public const int SETTINGS_ICON_ID = 0x7f7f0001;

        public static int MAIN_CANVAS_CELL_MARGIN = 4;
        public const int MOBILLE_GRID_VIEW_MARGIN = 4;
        public const int SINGLE_UNIT_VERTICAL_MARGIN = 4;
        public const int SINGLE_UNIT_HORIZONTAL_MARGIN = 4;
        public const int SINGLE_UNIT_HORIZONTAL_PADDING = 4;
        public const int SINGLE_UNIT_CATEGORY_TEXT_PADDING = 4;
        public const int SINGLE_UNIT_SUBTITLE_PADDING = 2;
        public const int SINGLE_UNIT_IMAGE_TOP_PADDING = 2;
        public const int IMAGE_VERTICAL_MARGIN = 4;
        public const int IMAGE_WHITE_BORDER_SIZE = 2;
        public const int IMAGE_GREY_BORDER_SIZE = 1;
        public const int TEXT_VERTICAL_MARGIN = 4;
        public const int CATEGORY_VERTICAL_MARGIN = 2;
        public const int TITLE_BOTTOM_MARGIN = 4;
        public const int ANNOTATION_BOTTOM_MARGIN = 4;

        public const int HEADER_BOTTOM_THIN = 1;
        public const int HEADER_BOTTOM_MEDIUM = 2;
        public const int HEADER_BOTTOM_THICK = 4;
    }
}
