/*
 * Gathers the app's fixed text and a few numbers into one class: display labels, status and
 * empty-state messages, option names, hex colour codes, single-character icon values, format
 * strings, layout fractions and a nested table of tip texts. Fields marked const are compile-time
 * constants copied into the code that uses them. The many public static fields are read at run
 * time and can be reassigned by any caller, which changes the value for the whole process. Several
 * fields share the same text, so a value alone cannot say which field it came from.
 */
using Synolor.Core.Models;
using System;
using System.Collections.Generic;

namespace Synolor.Core.Attributes
{
    public class AttributesStrings
    {
        public static string IPAD = "iPad";

        public static string SANS_SERIF = "Sans Serif";

        public static string SERIF = "Serif";


        /// <summary>
        /// Colour values are six-digit hex strings with a leading '#'; DEFAULT_CATEGORY_COLOR uses
        /// lowercase digits and DEFAULT_BOOKMARK_ICON_COLOR uppercase, so an ordinal comparison
        /// between colour strings treats case as significant.
        /// </summary>
        public static string BLACK = "#000000";

        public static string DEFAULT_CATEGORY_COLOR = "#4071ac";
        public static string DEFAULT_BOOKMARK_ICON_COLOR = "#D74C4F";

        public static string CENTER = "Center";
        public static string RIGHT = "Right";
        public static string LEFT = "Left";

        public static string FLAT_FRAMED = "Flat Framed";
        public static string FLAT_HOVERING = "Flat Hovering";
        public static string BEVELED_HOVERING = "Beveled Hovering";

        public static string START_TIME = "Start time";

        /// <summary>
        /// Declared const, unlike most neighbours, so it can appear in switch case labels and
        /// attribute arguments, which a static field cannot.
        /// </summary>
        public const string ALLOW_PUSH_NOTIFICATIONS = "AllowPushNotifications";

        public static string SOLID = "Solid";
        public static string DASHED = "Dashed";
        public static string DOTTED = "Dotted";

        public static string LOADING_CONTENT = "Loading content...";
        public static string GALLERIES_LOADED = "Galleries loaded...";
        public static string WIDGETS_LOADED = "Widgets loaded...";
        public static string CHANNELS_LOADED = "Channels loaded...";
        public static string MARKET_PLACE_LOADED = "Market place loaded...";
        public static string SYNOLOR_MANAGEMENT_LOADED = "Synolor management loaded...";
        public static string ITEMS_LOADED = "Items loaded...";

        public static string NEW_CONTANT_AVAILABLE_MESSAGE = "New content available";
        public static string CONNECTION_RESTORED_NO_NEW_ITEMS = "Connection restored";
        public static string READING_OFFLINE = "You're reading offline.";
        public static string NEW_ITEMS = "You have new items.";

        public static string NO_ITEMS_IN_CHANNEL = "No items to display in this channel";
        public static string NO_ITEMS_IN_BOOKMARKS = "You have no bookmarks";

        /// <summary>
        /// NONE and HEADER_NONE hold the same text "None", so a stored "None" matches both.
        /// </summary>
        public static string NONE = "None";
        public static string SMALL = "Small";
        public static string MEDIUM = "Medium";
        public static string LARGE = "Large";

        public static string ABOVE = "Above";
        public static string BELOW = "Below";
        public static string TOP = "Top";
        public static string BOTTOM = "Bottom";

        /// <summary>
        /// These hold the same text as LEFT, RIGHT, ABOVE and BELOW above, so either set of fields
        /// matches the same stored value.
        /// </summary>
        public static string IMAGE_POSITION_LEFT = "Left";
        public static string IMAGE_POSITION_RIGHT = "Right";
        public static string IMAGE_POSITION_ABOVE = "Above";
        public static string IMAGE_POSITION_BELOW = "Below";
        public static string IMAGE_POSITION_FULL = "Full";

        /// <summary>
        /// Const so that IMAGE_CAPTION_BLACK_PLATE can be initialised from OVERLAY_BLACK_PLATE and
        /// so these names can serve as switch labels.
        /// </summary>
        public const string OVERLAY_GRADIENT = "Gradient";
        public const string OVERLAY_BLACK_PLATE = "Black Plate";
        public const string OVERLAY_WHITE_PLATE = "White Plate";

        public static string ANNOTATIONS_BLOCK_POSITION_TOP = "Top";
        public static string ANNOTATIONS_BLOCK_POSITION_CENTER = "Center";
        public static string ANNOTATIONS_BLOCK_POSITION_BOTTOM = "Bottom";
        /// <summary>
        /// Same text as the const ON_IMAGE further down, "On Image".
        /// </summary>
        public static string ANNOTATIONS_BLOCK_POSITION_ON_IMAGE = "On Image";
        public static string ANNOTATIONS_BLOCK_POSITION_BELOW_IMAGE = "Below Image";

        public static string STANDARD = "Standard";
        public static string DROP_SHADOW = "Drop Shadow";
        public static string WHITE_BORDER = "White Border";
        public static string GREY_BORDER = "Grey Border";

        /// <summary>
        /// Begins and ends with a space, so it can be concatenated between a caption and a name
        /// without adding separators.
        /// </summary>
        public static string PHOTO_BY = " Photo by: ";

        public static string IMAGE_CAPTION_SIMPLE = "Simple";
        public static string IMAGE_CAPTION_SOLID_UNDERLINED = "Solid Underlined";
        public static string IMAGE_CAPTION_DOTTED_UNDERLINED = "Dotted Underlined";
        /// <summary>
        /// Copies the const OVERLAY_BLACK_PLATE, so the caption option and the overlay option hold
        /// the identical text "Black Plate"; a static initializer may read a const wherever it is
        /// declared.
        /// </summary>
        public static string IMAGE_CAPTION_BLACK_PLATE = OVERLAY_BLACK_PLATE;

        public static string TEXTUAL = "Textual";
        public static string ICON = "Icon";


        public const string ON_TOP = "On Top";
        public const string ON_IMAGE = "On Image";
        public const string ON_OVERLAY = "On Overlay";
        public const string ON_BOTTOM = "On Bottom";

        public static string CATEGORY_ON_IMAGE_TOP_LEFT = "Top Left";
        public static string CATEGORY_ON_IMAGE_TOP_RIGHT = "Top Right";
        public static string CATEGORY_ON_IMAGE_BOTTOM_LEFT = "Bottom Left";
        public static string CATEGORY_ON_IMAGE_BOTTOM_RIGHT = "Bottom Right";

        /// <summary>
        /// Single-character icon values; PLAY_ICON_TORVEDOR shares "g" with PREMIUM_ICON_UNLOCK and
        /// CAMERA_ICON_TORVEDOR shares "b" with SETTINGS_ICON, so the same character is reused
        /// under different names.
        /// </summary>
        public static string PLAY_ICON_TORVEDOR = "g";
        public static string GRIF_ICON_TORVEDOR = "h";

        public static string CAMERA_ICON_TORVEDOR = "b";

        public static string HEADER_HORIZONRAL_GRADIENT_ORIENTATION = "Horizontal";
        public static string HEADER_VERTICAL_GRADIENT_ORIENTATION = "Vertical";


        public static string HEADER_LIGHT_SHADOW = "Light Shadow";
        public static string HEADER_SMALL_SHADOW = "Small Shadow";
        public static string HEADER_BIG_SHADOW = "Big Shadow";
        public static string HEADER_THIN_UNDERLINE = "Thin Underline";
        public static string HEADER_THICK_UNDERLINE = "Thick Underline";
        public static string HEADER_DOUBLE_UNDERLINE = "Double Underline";
        public static string HEADER_MEDIUM_UNDERLINE = "Medium Underline";
        public static string HEADER_NONE = "None";

        public static string PORTRAIT = "Potrait";
        public static string LANDSCAPE = "Landscape";

        /// <summary>
        /// readonly fixes only the list reference; entries can still be added or removed through
        /// the shared list. PACKAGE_D and PACKAGE_B hold eight codes each and PACKAGE_Q four, and
        /// List.Contains on them matches exactly and case-sensitively.
        /// </summary>
        public static readonly List<string> PACKAGE_D = new List<string> { "D1TL", "D2TL", "D3TL", "D4TL", "D1TP", "D2TP", "D3TP", "D4TP" };
        public static readonly List<string> PACKAGE_B = new List<string> { "B1TL", "B2TL", "B3TL", "B4TL", "B1TP", "B2TP", "B3TP", "B4TP" };
        public static readonly List<string> PACKAGE_Q = new List<string> { "Q1TL", "Q2TL", "Q1TP", "Q2TP" };

        public static readonly string CONTENT_ALLOCATION_TAG = "ContentAllocation";

        /// <summary>
        /// Four ascending sizes from 14 to 28, so valid indexes are 0 to 3. The array is neither
        /// readonly nor const, so both the reference and its elements can be changed at run time.
        /// </summary>
        public static int[] TEXT_SIZE_ARRAY = { 14, 18, 22, 28 };

        public static double PHOTO_GALLERY_MAX_WIDTH_TAB = 0.8;
        public static double PHOTO_GALLERY_MAX_WIDTH_PHONE = 0.84;

        public static double PHOTO_GALLERY_EMBED_HEIGHT_RATIO_TAB = 0.8125;
        public static double PHOTO_GALLERY_EMBED_HEIGHT_RATIO_PHONE = 0.98;

        public static string TEXT_SIZE_KEY = "textSize";



        /// <summary>
        /// Reads Length on every call instead of caching it, so it reports 4 for the initial array
        /// and follows any reassignment of TEXT_SIZE_ARRAY; an index i is in range when 0 &lt;= i
        /// &lt; SizeOfTextSizeArray.
        /// </summary>
        public static int SizeOfTextSizeArray
        {
            get { return TEXT_SIZE_ARRAY.Length; }
        }

        public static string CAN_NOT_OPEN_ARTICLE_MESSAGE = "Can't open article. Looks like it does not exist";

        public static string TOP_EMBED_POS_ABOVE_TITLE = "Above Title";

        public static string RELATED_ARTICLES = "RELATED ARTICLES";



        public static string BLACK_STYLE = "Black Style";

        public static string WHITE_STYLE = "White Style";
        
        public static string BACK = "Back";

        public static string LOGIN = "LOGIN";

        public static string SIGN_UP = "SIGN UP";

        public static string EDIT = "EDIT";

        public static string ALL_SECTIONS = "All Sections";

        public static string ALL_CHANNELS = "All Channels";

        public static string SECTIONS = "SECTIONS";

        public static string WIDGETS = "WIDGETS";

        public static string MARKET_PLACE = "MORE";

        public static string GALLERIES = "GALLERIES";

        public static string BOOKMARKS = "Bookmarks";

        public static string SELECT_ALL = "Select All";

        public static string AUTHENTICATION_LOGIN = "Login";

        public static string AUTHENTICATION_CANCEL = "Cancel";

        public static string WIDGETS_WEATHER = "Weather";


        public static string TORVEDOR_FONT = "TORVEDORFont";
        public static string MENU_ICON = "M";
        public static string BOOKMARK_CHANNEL_ICON = "r";
        public static string X_ICON = "W";
        public static string COMMENTS_ICON = "E";
        public static string LIKES_ICON = "H";
        public static string SHARES_ICON = "J";
        public static string VIDEO_ICON = "I";
        public static string GALLERY_ICON = "K";
        public static string PHOTO_ICON = "c";
        public static string BOOKMARK_ON_ICON = "z";
        public static string BOOKMARK_OFF_ICON = "y";


        /// <summary>
        /// Composite format strings: string.Format(SHARE_SUBJECT_TEXT_LONG, "A", "B") yields
        /// "Interesting article from A : B", and giving the long form only one argument throws
        /// FormatException because {1} has nothing to fill it.
        /// </summary>
        public static string SHARE_SUBJECT_TEXT_LONG = "Interesting article from {0} : {1}";
        public static string SHARE_SUBJECT_TEXT_SHORT = "Interesting article from {0}";
        public static string SHARE_PHOTO_TEXT = "User has Shared an Interesting Photo";


        //Settings icons
        public static string CHECKED_ICON = "T";
        /// <summary>
        /// Together with CHECKED_ICON above, these are single characters; ENTER_ICON and
        /// FORWARD_ICON both hold "U", TEXT_SIZE_ICON and TEXT_SIZER both "F", and
        /// WIDGETS_COUPONS_ICON and REFRESH_ICON both "a".
        /// </summary>
        public static string UNCHECKED_ICON = "R";
        public static string SEARCH_ICON = "S";
        public static string INFO_ICON = "G";
        public static string SETTINGS_ICON = "b";
        public static string TEXT_SIZE_ICON = "F";
        public static string ENTER_ICON = "U";
        public static string WIDGETS_SPORT_ICON = "e";
        public static string WIDGETS_COUPONS_ICON = "a";

        public static string BACK_ICON = "P";
        public static string PREVIOUS_ICON = "V";
        public static string REFRESH_ICON = "a";
        public static string FORWARD_ICON = "U";
        public static string TEXT_SIZER = "F";

        /// <summary>
        /// Unlike the static icon fields above, these are const and can be used as switch labels.
        /// </summary>
        public const string ACTIONBAR_BACK = "Y";
        public const string FACEBOOK_ICON = "A";
        public const string GOOGLE_PLUS_ICON = "B";
        public const string TWITTER_ICON = "C";
        public const string EMAIL_ICON = "D";


        //Premium icon
        public static string PREMIUM_ICON_LOCK = "f";
        public static string PREMIUM_ICON_UNLOCK = "g";
        public static string PREMIUM_ICON_BACKGOUND = "j";
        /// <summary>
        /// The default GeneralAttributes objects never set their own ImageSizeMaxFitFactor, so it
        /// stays 0 there rather than taking this 1.3.
        /// </summary>
        public static double IMAGE_SIZE_MAX_FIT_FACTOR = 1.3;

        //Settings menu strings
        public static string INFO_MENU_ABOUT = "Contact Us";
        /// <summary>
        /// With INFO_MENU_ABOUT above, which holds "Contact Us" like SETTINGS_MENU_CONTACT, the
        /// info and settings menus repeat the same texts for privacy and terms.
        /// </summary>
        public static string INFO_MENU_PRIVACY = "Privacy Policy";
        public static string INFO_MENU_EULA = "Terms";
        public static string INFO_MENU_SUPPORT = "Help";
        public static string INFO_MENU_GOOGLE_ANALITYCS = "Data Collection";

        public static string SETTINGS_MENU_PREFERENCES_SECTION = "Preferences";
        public static string SETTINGS_MENU_TEXT_SIZE = "Article Text Size";
        public static string SETTINGS_MENU_INFO_SECTION = "Info";
        public static string SETTINGS_MENU_ABOUT = "About Us";
        public static string SETTINGS_MENU_CONTACT = "Contact Us";
        public static string SETTINGS_MENU_PRIVACY = "Privacy Policy";
        public static string SETTINGS_MENU_EULA = "Terms";
        public static string SETTINGS_MENU_VERSION = "Version";
        public static string SETTINGS_MENU_ALLOW_NOTIFICATIONS = "Allow Notifications";

        /// <summary>
        /// Contains a "\n", so it renders on two lines wherever newlines are honoured.
        /// </summary>
        public const string FIRST_LOADING_MESSAGE = "We are initializing the app on your device for the first time.\nThis may take a few seconds, thank you for your patience.";

        /// <summary>
        /// Timestamp option names; TimestampSimple holds "Simple", the same text as
        /// IMAGE_CAPTION_SIMPLE.
        /// </summary>
        public const string TimestampSemiAbbreviated = "Semi Abbreviated";
        public const string TimestampSimple = "Simple";
        public const string TimeStampAbbreviated = "Abbreviated";
        public const string TimestampFull = "Full";
        public const string TimestampShort = "Short";
        public const string TimestampShortIn = "Short in";
        public const string TimeStampShortEnUs = "Short en us";
        public const string AMTimeStamp = "AM";
        public const string PMTimeStamp = "PM";

        

        public static string SUB_SECTIONS_PATH = "SubSectionsPath";
        public static string IS_FROM_TICKER = "IsFromTicker";
        /// <summary>
        /// A three-character separator: string.Join with it over "A" and "B" gives "A&lt;=&gt;B",
        /// and splitting back needs a string separator overload rather than a single char.
        /// </summary>
        public static string SUS_SECTIONS_PATH_SEPARATOR = "<=>";

        public static string BASIC_FONT = "SYNOLORBasic";

        /// <summary>
        /// A one-element array; its element can be replaced at run time because neither the field
        /// nor the array is read-only.
        /// </summary>
        public static string[] RAYGUN_VIEWMODEL_INIT_FAIL_TAG = { "ViewModel Failed Init" };


        /// <summary>
        /// The static constructor runs once, before the first access to tips, and fills five
        /// entries. Dictionary.Add throws ArgumentException on a repeated key, so the keys must
        /// stay distinct. Reading a missing key through the indexer throws KeyNotFoundException,
        /// which TryGetValue avoids.
        /// </summary>
        public static class TipsStrings
        {
            public static Dictionary<string, string> tips = new Dictionary<string, string>();
            static TipsStrings()
            {
                tips.Add("HowToSwipe", "Swipe left & right\nto switch channels");
                tips.Add("HowToSwipeBookmarkChannel", "Swipe left & right\nto remove bookmarked article");
                tips.Add("HowToReadBookMarked", "You can access your\nBookmarks from the menu");
                // This value holds two wordings separated by a semicolon, unlike the other tips,
                // which hold one.
                tips.Add("HowToBookMark", "You can bookmark the\narticle for offline reading;Tap menu to bookmark\nthe article for offline reading");
                tips.Add("HowToReadPushNotification", "Control push notifications\nfrom the menu.\n\n*Notifications should also be\n enabled in the device settings.");

            }
        }

        public static string FORCE_REFRESH = "forceRefresh";
        public static string DONE = "Done";
        /// <summary>
        /// EDIT_MODE holds "Edit" while EDIT holds "EDIT", so the two match only under a
        /// case-insensitive comparison.
        /// </summary>
        public static string EDIT_MODE = "Edit";

    }
}
