namespace LorleTo
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
    public class Resource
    {
        static Resource()
        {
            Android.Runtime.ResourceIdManager.UpdateIdValues();
        }

        public Resource()
        {
        }

        static public void UpdateIdValues()
        {
            global::Gcm.Client.Resource.String.library_name = global::LorleTo.Resource.String.library_name;
            global::Mindscape.Raygun4Net.Xamarin.Android.Resource.String.library_name = global::LorleTo.Resource.String.library_name;
            global::Cirrious.MvvmCross.Droid.FullFragging.Resource.String.ApplicationName = global::LorleTo.Resource.String.ApplicationName;
            global::Cirrious.MvvmCross.Droid.FullFragging.Resource.String.Hello = global::LorleTo.Resource.String.Hello;
            global::Cirrious.MvvmCross.Plugins.Network.Droid.Resource.String.ApplicationName = global::LorleTo.Resource.String.ApplicationName;
            global::Cirrious.MvvmCross.Plugins.Network.Droid.Resource.String.Hello = global::LorleTo.Resource.String.Hello;
            global::Xamarin.InsightsCore.Resource.String.ApplicationName = global::LorleTo.Resource.String.ApplicationName;
            global::Xamarin.InsightsCore.Resource.String.Hello = global::LorleTo.Resource.String.Hello;
            global::Chance.MvvmCross.Plugins.UserInteraction.Droid.Resource.String.library_name = global::LorleTo.Resource.String.library_name;
            global::ModernHttpClient.Resource.String.library_name = global::LorleTo.Resource.String.library_name;
            global::Cheesebaron.MvxPlugins.Settings.Droid.Resource.String.ApplicationName = global::LorleTo.Resource.String.ApplicationName;
            global::Cheesebaron.MvxPlugins.Settings.Droid.Resource.String.Hello = global::LorleTo.Resource.String.Hello;
        }

        public class Animation
        {
            public const int abc_fade_in = 2130968576;
            public const int abc_fade_out = 2130968577;
            public const int abc_slide_in_bottom = 2130968578;
            public const int abc_slide_in_top = 2130968579;
            public const int abc_slide_out_bottom = 2130968580;
            public const int abc_slide_out_top = 2130968581;
            public const int breaking_news_slid_out_animation = 2130968582;
            public const int breaking_news_slide_in_animation = 2130968583;
            public const int fade_in_anim = 2130968584;
            public const int fade_out_anim = 2130968585;
            public const int fadein_content_tooltip = 2130968586;
            public const int fadein_fullscreen_tooltip = 2130968587;
            public const int fadein_tooltip = 2130968588;
            public const int fadeout_content_tooltip = 2130968589;
            public const int fadeout_fullscreen_tooltip = 2130968590;
            public const int fadeout_tooltip = 2130968591;
            public const int go_back_in_rtl = 2130968592;
            public const int go_back_out_ltr = 2130968593;
            public const int image_holder_animation = 2130968594;
            public const int mc_to_rp_out_from_left = 2130968595;
            public const int no_animation = 2130968596;
            public const int rotate_animation = 2130968597;
            public const int rp_from_mc_slide_in_from_right = 2130968598;
            public const int single_unit_fade_in_tablet = 2130968599;
            public const int single_unit_fade_out_tablet = 2130968600;
            public const int spin_animation = 2130968601;
            public const int tool_tip_bubble_in = 2130968602;
            public const int translate_in_top = 2130968603;
            public const int translate_out_bottom = 2130968604;
            public const int translate_out_top = 2130968605;
            public const int zoom_in_root = 2130968606;
            public const int zoom_in_sub = 2130968607;
            public const int zoom_out_root = 2130968608;
            public const int zoom_out_sub = 2130968609;
            // Added for this build (names the code uses that the designer file lacked); fresh values from 0x7f040400.
            public const int FadeIn = 2130969600;
            public const int FadeOut = 2130969601;
            public const int bookmark_icon_shrink = 2130969602;
            public const int bookmark_shrink_animation = 2130969603;
            public const int breaking_news_slide_in = 2130969604;
            public const int breaking_news_slide_out = 2130969605;
            public const int fade_In = 2130969606;
            public const int fade_in = 2130969607;
            public const int menu_slide_in_from_left = 2130969608;
            public const int menu_slide_in_from_right = 2130969609;
            public const int menu_slide_out_to_left = 2130969610;
            public const int menu_slide_out_to_right = 2130969611;
            public const int new_articles_message_slide_in = 2130969612;
            public const int new_articles_message_slide_out = 2130969613;
            public const int packageE_deleteBookmarkListItem_fadeOut = 2130969614;
            public const int pullrefresh_title_slide_in = 2130969615;
            public const int pullrefresh_title_slide_out = 2130969616;
            public const int purchase_animation = 2130969617;
            public const int slide_left_in = 2130969618;
            public const int slide_left_out = 2130969619;
            public const int slide_out_bottom = 2130969620;
            public const int slide_right_in = 2130969621;
            public const int slide_up_fade_in = 2130969622;
            public const int zominA = 2130969623;
            public const int zominB = 2130969624;

            static Animation()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Animation()
            {
            }
        }

        public class Animator
        {
            // Added for this build (names the code uses that the designer file lacked); fresh values from 0x7f0e0400.
            public const int bubble_toolip_appear = 2131624960;
            public const int fade_in_animation = 2131624961;
            public const int fade_in_animation_fullscreen = 2131624962;
            public const int fade_in_animation_text = 2131624963;
            public const int fade_out_animation_fullscreen = 2131624964;
            public const int fadeout = 2131624965;

            static Animator()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Animator()
            {
            }
        }

        public class Array
        {
            public const int pp_card_months = 2131492868;
            public const int pp_card_years = 2131492867;
            public const int pp_countries = 2131492865;
            public const int pp_country_codes = 2131492866;
            public const int pp_states_provinces = 2131492864;
            // Added for this build (names the code uses that the designer file lacked); fresh values from 0x7f0c0400.
            public const int user_title_values = 2131493888;

            static Array()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Array()
            {
            }
        }

        public class Attribute
        {
            public const int MvxBind = 2130772092;
            public const int MvxDropDownItemTemplate = 2130772096;
            public const int MvxItemTemplate = 2130772095;
            public const int MvxLang = 2130772093;
            public const int MvxSource = 2130772097;
            public const int MvxTemplate = 2130772094;
            public const int actionBarDivider = 2130771992;
            public const int actionBarItemBackground = 2130771993;
            public const int actionBarSize = 2130771991;
            public const int actionBarSplitStyle = 2130771989;
            public const int actionBarStyle = 2130771988;
            public const int actionBarTabBarStyle = 2130771985;
            public const int actionBarTabStyle = 2130771984;
            public const int actionBarTabTextStyle = 2130771986;
            public const int actionBarWidgetTheme = 2130771990;
            public const int actionButtonStyle = 2130771999;
            public const int actionDropDownStyle = 2130772048;
            public const int actionLayout = 2130772055;
            public const int actionMenuTextAppearance = 2130771994;
            public const int actionMenuTextColor = 2130771995;
            public const int actionModeBackground = 2130772037;
            public const int actionModeCloseButtonStyle = 2130772036;
            public const int actionModeCloseDrawable = 2130772039;
            public const int actionModeCopyDrawable = 2130772041;
            public const int actionModeCutDrawable = 2130772040;
            public const int actionModeFindDrawable = 2130772045;
            public const int actionModePasteDrawable = 2130772042;
            public const int actionModePopupWindowStyle = 2130772047;
            public const int actionModeSelectAllDrawable = 2130772043;
            public const int actionModeShareDrawable = 2130772044;
            public const int actionModeSplitBackground = 2130772038;
            public const int actionModeStyle = 2130772035;
            public const int actionModeWebSearchDrawable = 2130772046;
            public const int actionOverflowButtonStyle = 2130771987;
            public const int actionProviderClass = 2130772057;
            public const int actionViewClass = 2130772056;
            public const int activityChooserViewStyle = 2130772085;
            public const int adSize = 2130771971;
            public const int adSizes = 2130771972;
            public const int adUnitId = 2130771973;
            public const int auxiliary_view_position = 2130772131;
            public const int background = 2130772024;
            public const int backgroundSplit = 2130772026;
            public const int backgroundStacked = 2130772025;
            public const int borderColor = 2130772133;
            public const int buttonBarButtonStyle = 2130772001;
            public const int buttonBarStyle = 2130772000;
            public const int buttonSize = 2130771968;
            public const int circleCrop = 2130771976;
            public const int colorScheme = 2130771969;
            public const int confirm_logout = 2130772122;
            public const int customNavigationLayout = 2130772027;
            public const int disableChildrenWhenDisabled = 2130772061;
            public const int displayOptions = 2130772017;
            public const int divider = 2130772023;
            public const int dividerHorizontal = 2130772004;
            public const int dividerPadding = 2130772063;
            public const int dividerVertical = 2130772003;
            public const int done_button_background = 2130772116;
            public const int done_button_text = 2130772114;
            public const int dropDownListViewStyle = 2130772010;
            public const int dropdownListPreferredItemHeight = 2130772049;
            public const int ellipsizedMaxLines = 2130772134;
            public const int expandActivityOverflowButtonDrawable = 2130772084;
            public const int externalRouteEnabledDrawable = 2130772087;
            public const int extra_fields = 2130772111;
            public const int fetch_user_info = 2130772123;
            public const int foreground_color = 2130772128;
            public const int height = 2130772015;
            public const int homeAsUpIndicator = 2130771996;
            public const int homeLayout = 2130772028;
            public const int horizontal_alignment = 2130772132;
            public const int icon = 2130772021;
            public const int iconifiedByDefault = 2130772067;
            public const int imageAspectRatio = 2130771975;
            public const int imageAspectRatioAdjust = 2130771974;
            public const int indeterminateProgressStyle = 2130772030;
            public const int initialActivityCount = 2130772083;
            public const int isGallery = 2130772136;
            public const int isLightTheme = 2130772066;
            public const int is_cropped = 2130772127;
            public const int itemPadding = 2130772032;
            public const int listChoiceBackgroundIndicator = 2130772053;
            public const int listPopupWindowStyle = 2130772011;
            public const int listPreferredItemHeight = 2130772005;
            public const int listPreferredItemHeightLarge = 2130772007;
            public const int listPreferredItemHeightSmall = 2130772006;
            public const int listPreferredItemPaddingLeft = 2130772008;
            public const int listPreferredItemPaddingRight = 2130772009;
            public const int login_text = 2130772124;
            public const int logo = 2130772022;
            public const int logout_text = 2130772125;
            public const int mediaRouteButtonStyle = 2130772088;
            public const int mediaRouteConnectingDrawable = 2130772090;
            public const int mediaRouteOffDrawable = 2130772089;
            public const int mediaRouteOnDrawable = 2130772091;
            public const int multi_select = 2130772117;
            public const int navigationMode = 2130772016;
            public const int object_id = 2130772129;
            public const int paddingEnd = 2130772034;
            public const int paddingStart = 2130772033;
            public const int panelMenuListTheme = 2130772052;
            public const int panelMenuListWidth = 2130772051;
            public const int popupMenuStyle = 2130772050;
            public const int popupPromptView = 2130772060;
            public const int preset_size = 2130772126;
            public const int progressBarPadding = 2130772031;
            public const int progressBarStyle = 2130772029;
            public const int prompt = 2130772058;
            public const int queryHint = 2130772068;
            public const int radius_in_meters = 2130772118;
            public const int results_limit = 2130772119;
            public const int scale = 2130772135;
            public const int scopeUris = 2130771970;
            public const int searchDropdownBackground = 2130772069;
            public const int searchResultListItemHeight = 2130772078;
            public const int searchViewAutoCompleteTextView = 2130772082;
            public const int searchViewCloseIcon = 2130772070;
            public const int searchViewEditQuery = 2130772074;
            public const int searchViewEditQueryBackground = 2130772075;
            public const int searchViewGoIcon = 2130772071;
            public const int searchViewSearchIcon = 2130772072;
            public const int searchViewTextField = 2130772076;
            public const int searchViewTextFieldRight = 2130772077;
            public const int searchViewVoiceIcon = 2130772073;
            public const int search_text = 2130772120;
            public const int selectableItemBackground = 2130772002;
            public const int showAsAction = 2130772054;
            public const int showDividers = 2130772062;
            public const int show_pictures = 2130772110;
            public const int show_search_box = 2130772121;
            public const int show_title_bar = 2130772112;
            public const int spinnerDropDownItemStyle = 2130772065;
            public const int spinnerMode = 2130772059;
            public const int spinnerStyle = 2130772064;
            public const int strokeBorderPadding = 2130772137;
            public const int strokeColor = 2130772140;
            public const int strokeTextPadding = 2130772138;
            public const int strokeWidth = 2130772139;
            public const int style = 2130772130;
            public const int subtitle = 2130772018;
            public const int subtitleTextStyle = 2130772020;
            public const int swipeActionLeft = 2130772106;
            public const int swipeActionRight = 2130772107;
            public const int swipeAnimationTime = 2130772099;
            public const int swipeBackView = 2130772104;
            public const int swipeCloseAllItemsWhenMoveList = 2130772102;
            public const int swipeDrawableChecked = 2130772108;
            public const int swipeDrawableUnchecked = 2130772109;
            public const int swipeFrontView = 2130772103;
            public const int swipeMode = 2130772105;
            public const int swipeOffsetLeft = 2130772100;
            public const int swipeOffsetRight = 2130772101;
            public const int swipeOpenOnLongPress = 2130772098;
            public const int textAllCaps = 2130772086;
            public const int textAppearanceLargePopupMenu = 2130771997;
            public const int textAppearanceListItem = 2130772012;
            public const int textAppearanceListItemSmall = 2130772013;
            public const int textAppearanceSearchResultSubtitle = 2130772080;
            public const int textAppearanceSearchResultTitle = 2130772079;
            public const int textAppearanceSmallPopupMenu = 2130771998;
            public const int textColorSearchUrl = 2130772081;
            public const int title = 2130772014;
            public const int titleTextStyle = 2130772019;
            public const int title_bar_background = 2130772115;
            public const int title_text = 2130772113;
            public const int windowActionBar = 2130771977;
            public const int windowActionBarOverlay = 2130771978;
            public const int windowFixedHeightMajor = 2130771983;
            public const int windowFixedHeightMinor = 2130771981;
            public const int windowFixedWidthMajor = 2130771980;
            public const int windowFixedWidthMinor = 2130771982;
            public const int windowSplitActionBar = 2130771979;

            static Attribute()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Attribute()
            {
            }
        }

        public class Boolean
        {
            public const int abc_action_bar_embed_tabs_pre_jb = 2131296256;
            public const int abc_action_bar_expanded_action_views_exclusive = 2131296257;
            public const int abc_config_actionMenuItemAllCaps = 2131296261;
            public const int abc_config_allowActionMenuItemTextWithIcon = 2131296260;
            public const int abc_config_showMenuShortcutsWhenKeyboardPresent = 2131296259;
            public const int abc_split_action_bar_is_narrow = 2131296258;
            public const int default_circle_indicator_centered = 2131296265;
            public const int default_circle_indicator_snap = 2131296266;
            public const int is_tablet = 2131296262;
            public const int settings_show_edit_channel_button = 2131296264;
            public const int use_tablet_sidebar_width = 2131296263;
            // Added for this build (names the code uses that the designer file lacked); fresh values from 0x7f090400.
            public const int isHandset = 2131297280;
            public const int isTablet = 2131297281;
            public const int is_device_tablet = 2131297282;
            public const int phone = 2131297283;

            static Boolean()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Boolean()
            {
            }
        }

        public class Color
        {
            public const int abc_search_url_text_holo = 2131034224;
            public const int abc_search_url_text_normal = 2131034129;
            public const int abc_search_url_text_pressed = 2131034131;
            public const int abc_search_url_text_selected = 2131034130;
            public const int annotations_gray = 2131034178;
            public const int black = 2131034145;
            public const int blue = 2131034218;
            public const int bluego_background_color = 2131034169;
            public const int breakingNewsTickerBackground = 2131034204;
            public const int breakingNewsTickerBackgroundPressed = 2131034205;
            public const int bright = 2131034214;
            public const int caption_black_plate_background = 2131034174;
            public const int caption_gradient_bottom = 2131034173;
            public const int caption_gradient_top = 2131034172;
            public const int caption_white_plate_background = 2131034175;
            public const int catalog_evtevel_browsing_sort_color = 2131034150;
            public const int com_facebook_blue = 2131034134;
            public const int com_facebook_likeboxcountview_border_color = 2131034141;
            public const int com_facebook_likeboxcountview_text_color = 2131034142;
            public const int com_facebook_likebutton_text_color = 2131034140;
            public const int com_facebook_likeview_text_color = 2131034139;
            public const int com_facebook_loginview_text_color = 2131034138;
            public const int com_facebook_picker_search_bar_background = 2131034132;
            public const int com_facebook_picker_search_bar_text = 2131034133;
            public const int com_facebook_usersettingsfragment_connected_shadow_color = 2131034136;
            public const int com_facebook_usersettingsfragment_connected_text_color = 2131034135;
            public const int com_facebook_usersettingsfragment_not_connected_text_color = 2131034137;
            public const int common_action_bar_splitter = 2131034120;
            public const int common_google_signin_btn_text_dark = 2131034225;
            public const int common_google_signin_btn_text_dark_default = 2131034121;
            public const int common_google_signin_btn_text_dark_disabled = 2131034123;
            public const int common_google_signin_btn_text_dark_focused = 2131034124;
            public const int common_google_signin_btn_text_dark_pressed = 2131034122;
            public const int common_google_signin_btn_text_light = 2131034226;
            public const int common_google_signin_btn_text_light_default = 2131034125;
            public const int common_google_signin_btn_text_light_disabled = 2131034127;
            public const int common_google_signin_btn_text_light_focused = 2131034128;
            public const int common_google_signin_btn_text_light_pressed = 2131034126;
            public const int common_plus_signin_btn_text_dark = 2131034227;
            public const int common_plus_signin_btn_text_dark_default = 2131034112;
            public const int common_plus_signin_btn_text_dark_disabled = 2131034114;
            public const int common_plus_signin_btn_text_dark_focused = 2131034115;
            public const int common_plus_signin_btn_text_dark_pressed = 2131034113;
            public const int common_plus_signin_btn_text_light = 2131034228;
            public const int common_plus_signin_btn_text_light_default = 2131034116;
            public const int common_plus_signin_btn_text_light_disabled = 2131034118;
            public const int common_plus_signin_btn_text_light_focused = 2131034119;
            public const int common_plus_signin_btn_text_light_pressed = 2131034117;
            public const int connection_message_color = 2131034188;
            public const int dark = 2131034217;
            public const int default_circle_indicator_fill_color = 2131034221;
            public const int default_circle_indicator_page_color = 2131034222;
            public const int default_circle_indicator_stroke_color = 2131034223;
            public const int empty_channel_color = 2131034180;
            public const int empty_channel_text_color = 2131034181;
            public const int empty_channel_text_color_phone = 2131034182;
            public const int fuligin = 2131034213;
            public const int ga_approve_text = 2131034193;
            public const int ga_approve_text_pressed = 2131034192;
            public const int ga_dividers = 2131034194;
            public const int ga_ok = 2131034190;
            public const int ga_ok_pressed = 2131034191;
            public const int gallery_content_background = 2131034176;
            public const int gallery_icons_color = 2131034177;
            public const int general_error_dialog_button_background_down = 2131034155;
            public const int general_error_dialog_button_background_up = 2131034154;
            public const int gray = 2131034216;
            public const int grey = 2131034148;
            public const int inapp_billing_description_text = 2131034208;
            public const int inapp_billing_divider = 2131034207;
            public const int inapp_billing_lock_grey = 2131034211;
            public const int inapp_billing_lock_white = 2131034210;
            public const int inapp_billing_restore_text_color = 2131034209;
            public const int inapp_billing_title_text = 2131034206;
            public const int inapp_billing_triangle_grey = 2131034212;
            public const int layout_overlay_gray = 2131034189;
            public const int light_blue = 2131034220;
            public const int lightgrey = 2131034147;
            public const int link_row_pressed_color = 2131034197;
            public const int mainText = 2131034146;
            public const int main_canvas_bgnd_color = 2131034164;
            public const int main_canvas_menu_view_bgnd_color = 2131034160;
            public const int main_canvas_menu_view_separator_line_color = 2131034161;
            public const int main_canvas_menu_view_separator_text_color = 2131034162;
            public const int main_featured_drawer_color = 2131034163;
            public const int mobile_main_canvas_background = 2131034170;
            public const int mock_cell_bg = 2131034195;
            public const int mock_cell_item = 2131034196;
            public const int my_evtevel_bgnd_color = 2131034167;
            public const int my_evtevel_followers_count_color = 2131034166;
            public const int no_connection_message_color = 2131034187;
            public const int packageDColorOverlay = 2131034198;
            public const int packageDNoImageCellBackground = 2131034200;
            public const int packageDRunningTextColor = 2131034199;
            public const int packageQColorOverlay = 2131034201;
            public const int packageQNoImageCellBackground = 2131034202;
            public const int packageQRunningTextColor = 2131034203;
            public const int pager_indicator_divider_line = 2131034183;
            public const int pale = 2131034215;
            public const int paywall_lock_color = 2131034152;
            public const int paywall_triangle_color = 2131034151;
            public const int reading_pane_add_comment_button_color = 2131034168;
            public const int reading_pane_search_web_bgnd_color = 2131034165;
            public const int evtevel_light_gray = 2131034186;
            public const int select_channels_view_bgnd_color = 2131034156;
            public const int select_channels_view_choosen_color = 2131034157;
            public const int select_channels_view_disabled_color = 2131034159;
            public const int select_channels_view_unchoosen_color = 2131034158;
            public const int separator_gray = 2131034171;
            public const int share_item_text_color = 2131034153;
            public const int single_unit_gradient_gray = 2131034179;
            public const int title_background = 2131034219;
            public const int tool_tip_gary = 2131034144;
            public const int translucent_background_color = 2131034184;
            public const int transparent = 2131034143;
            public const int video_icon_grey = 2131034185;
            public const int white = 2131034149;
            // Added for this build (names the code uses that the designer file lacked); fresh values from 0x7f050400.
            public const int ActivityBackground = 2131035136;
            public const int BackgroundPressed = 2131035137;
            public const int CHANNEL_CHECKED_BG = 2131035138;
            public const int CHANNEL_CHECKED_CLOSED_BG = 2131035139;
            public const int CHANNEL_UNCHECKED_BG = 2131035140;
            public const int black_plate_caption_background = 2131035141;
            public const int dots_bg = 2131035142;
            public const int gallery_action_bar_bg = 2131035143;
            public const int holo_gray = 2131035144;
            public const int light_gray = 2131035145;
            public const int main_background = 2131035146;
            public const int outer_light_gray = 2131035147;
            public const int package_d_cell_background = 2131035148;
            public const int package_d_cell_no_image_background = 2131035149;
            public const int romw_blue = 2131035150;
            public const int simple_caption_background = 2131035151;
            public const int synolor_redTransparent = 2131035152;
            public const int tile_text = 2131035153;
            public const int transparent_gradient = 2131035154;
            public const int transparent_white = 2131035155;

            static Color()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Color()
            {
            }
        }

        public class Dimension
        {
            public const int abc_action_bar_default_height = 2131361794;
            public const int abc_action_bar_icon_vertical_padding = 2131361795;
            public const int abc_action_bar_progress_bar_size = 2131361802;
            public const int abc_action_bar_stacked_max_height = 2131361801;
            public const int abc_action_bar_stacked_tab_max_width = 2131361793;
            public const int abc_action_bar_subtitle_bottom_margin = 2131361799;
            public const int abc_action_bar_subtitle_text_size = 2131361797;
            public const int abc_action_bar_subtitle_top_margin = 2131361798;
            public const int abc_action_bar_title_text_size = 2131361796;
            public const int abc_action_button_min_width = 2131361800;
            public const int abc_comments_text_count_bottom_padding = 2131361849;
            public const int abc_comments_text_count_size = 2131361848;
            public const int abc_comments_text_size = 2131361847;
            public const int abc_config_prefDialogWidth = 2131361792;
            public const int abc_dropdownitem_icon_width = 2131361808;
            public const int abc_dropdownitem_text_padding_left = 2131361806;
            public const int abc_dropdownitem_text_padding_right = 2131361807;
            public const int abc_gallery_title = 2131361854;
            public const int abc_icon_text_size = 2131361850;
            public const int abc_panel_menu_list_width = 2131361803;
            public const int abc_search_view_preferred_width = 2131361805;
            public const int abc_search_view_text_min_width = 2131361804;
            public const int abc_section_name_size = 2131361853;
            public const int annotation_drawable_top_margin = 2131362053;
            public const int annotation_to_count_margin = 2131362052;
            public const int annotationsFontSize = 2131362049;
            public const int annotationsLargeCellFontSize = 2131362045;
            public const int annotationsTextSizePackageB = 2131362077;
            public const int annotationsTextSizePackageD = 2131362061;
            public const int annotationsTopMargin = 2131362108;
            public const int annotations_in_between_margin = 2131362051;
            public const int arrow_overflow_padding = 2131361925;
            public const int article_cell_icon_padding_right = 2131362039;
            public const int article_cell_icon_padding_top = 2131362040;
            public const int article_cell_subtitle_size_large = 2131362023;
            public const int article_cell_subtitle_size_medium = 2131362024;
            public const int article_cell_title_padding_right = 2131362041;
            public const int article_cell_title_size_large = 2131362021;
            public const int article_cell_title_size_medium = 2131362022;
            public const int backgroundCategroySidePadding = 2131362105;
            public const int backgroundCategroyTextSize = 2131362110;
            public const int backgroundCategroyTopBottomPadding = 2131362106;
            public const int bookmark_tool_tip_arrow_right = 2131361938;
            public const int bookmark_tool_tip_arrow_right_useComment = 2131361939;
            public const int bookmarks_edit_button_text_size = 2131361851;
            public const int brand_logo_height = 2131361864;
            public const int brand_logo_width = 2131361863;
            public const int breaking_news_ticker_height = 2131361960;
            public const int breaking_news_ticker_text_size = 2131361961;
            public const int categoryBoldHighlightedFontSize = 2131362044;
            public const int categoryShortStyle3SidePadding = 2131362042;
            public const int categoryShortStyle3TopBottomPadding = 2131362043;
            public const int categoryTextSizePackageD = 2131362060;
            public const int categoryTextSizePackageQ = 2131362097;
            public const int category_long_style_thick_stroke_width = 2131362015;
            public const int category_long_style_thin_stroke_width = 2131362014;
            public const int com_facebook_likeboxcountview_border_radius = 2131361834;
            public const int com_facebook_likeboxcountview_border_width = 2131361835;
            public const int com_facebook_likeboxcountview_caret_height = 2131361833;
            public const int com_facebook_likeboxcountview_caret_width = 2131361832;
            public const int com_facebook_likeboxcountview_text_padding = 2131361837;
            public const int com_facebook_likeboxcountview_text_size = 2131361836;
            public const int com_facebook_likebutton_compound_drawable_padding = 2131361830;
            public const int com_facebook_likebutton_padding_bottom = 2131361829;
            public const int com_facebook_likebutton_padding_left = 2131361826;
            public const int com_facebook_likebutton_padding_right = 2131361827;
            public const int com_facebook_likebutton_padding_top = 2131361828;
            public const int com_facebook_likebutton_text_size = 2131361831;
            public const int com_facebook_likeview_edge_padding = 2131361824;
            public const int com_facebook_likeview_internal_padding = 2131361825;
            public const int com_facebook_likeview_text_size = 2131361823;
            public const int com_facebook_loginview_compound_drawable_padding = 2131361821;
            public const int com_facebook_loginview_padding_bottom = 2131361820;
            public const int com_facebook_loginview_padding_left = 2131361817;
            public const int com_facebook_loginview_padding_right = 2131361818;
            public const int com_facebook_loginview_padding_top = 2131361819;
            public const int com_facebook_loginview_text_size = 2131361822;
            public const int com_facebook_picker_divider_width = 2131361814;
            public const int com_facebook_picker_place_image_size = 2131361813;
            public const int com_facebook_profilepictureview_preset_size_large = 2131361840;
            public const int com_facebook_profilepictureview_preset_size_normal = 2131361839;
            public const int com_facebook_profilepictureview_preset_size_small = 2131361838;
            public const int com_facebook_tooltip_horizontal_padding = 2131361841;
            public const int com_facebook_usersettingsfragment_profile_picture_height = 2131361816;
            public const int com_facebook_usersettingsfragment_profile_picture_width = 2131361815;
            public const int connection_view_size = 2131361940;
            public const int contentPaddingPackageD = 2131362066;
            public const int contentPaddingPackageQ = 2131362078;
            public const int contentPaddingTablet = 2131362072;
            public const int default_circle_indicator_radius = 2131362111;
            public const int default_circle_indicator_stroke_width = 2131362112;
            public const int torvedor_social_annotations_size = 2131362017;
            public const int dialog_fixed_height_major = 2131361811;
            public const int dialog_fixed_height_minor = 2131361812;
            public const int dialog_fixed_width_major = 2131361809;
            public const int dialog_fixed_width_minor = 2131361810;
            public const int dismiss_button_padding = 2131361922;
            public const int dismiss_button_size = 2131361921;
            public const int empty_channel_message_icon_padding = 2131361889;
            public const int empty_channel_message_icon_padding_bottom = 2131361884;
            public const int empty_channel_message_text_padding = 2131361888;
            public const int empty_channel_message_text_padding_side = 2131361887;
            public const int empty_channel_message_text_size = 2131361886;
            public const int empty_channel_message_text_size_phone = 2131361885;
            public const int fix_menu_item_margin_top = 2131361867;
            public const int fix_menu_item_padding_left = 2131361865;
            public const int fix_menu_item_padding_right = 2131361866;
            public const int full_screen_text_padding_buttom = 2131361928;
            public const int full_screen_text_padding_side = 2131361929;
            public const int full_screen_text_padding_top = 2131361927;
            public const int ga_border_size = 2131361920;
            public const int ga_check_icon_size = 2131361918;
            public const int ga_height_percent = 2131361911;
            public const int ga_padding = 2131361912;
            public const int ga_padding_bottom = 2131361914;
            public const int ga_padding_box = 2131361913;
            public const int ga_padding_checkbox = 2131361916;
            public const int ga_padding_checkbox_offset = 2131361917;
            public const int ga_padding_right = 2131361915;
            public const int ga_text_size = 2131361919;
            public const int ga_width_percent = 2131361910;
            public const int gallery_content_container_padding = 2131361890;
            public const int gallery_content_text_size = 2131361896;
            public const int gallery_icon_size = 2131361897;
            public const int gallery_icon_text_size = 2131361966;
            public const int gallery_icons_margin_sides = 2131361895;
            public const int gallery_image_preview_margin = 2131361891;
            public const int gallery_preview_images_height = 2131361892;
            public const int gallery_preview_images_margin_sides = 2131361894;
            public const int gallery_preview_images_margin_top = 2131361893;
            public const int gridView_separator_margin = 2131361845;
            public const int header_big_shadow_height = 2131361859;
            public const int header_icon_padding_right = 2131361861;
            public const int header_icon_text_size = 2131361862;
            public const int header_light_shadow_height = 2131361858;
            public const int header_small_shadow_height = 2131361860;
            public const int horizontal_list_article_annotation_text_size = 2131361949;
            public const int horizontal_list_article_category_text_size = 2131361948;
            public const int horizontal_list_article_headline_annotations_text_size = 2131361952;
            public const int horizontal_list_article_headline_category_text_size = 2131361951;
            public const int horizontal_list_article_headline_title_text_size = 2131361953;
            public const int horizontal_list_article_image_height = 2131361944;
            public const int horizontal_list_article_image_height_Q = 2131362100;
            public const int horizontal_list_article_image_width = 2131361945;
            public const int horizontal_list_article_image_width_Q = 2131362101;
            public const int horizontal_list_article_separator_size = 2131361950;
            public const int horizontal_list_article_side_padding = 2131361946;
            public const int horizontal_list_article_side_padding_Q = 2131362099;
            public const int horizontal_list_article_title_text_size = 2131361947;
            public const int image_browse_annotations_padding = 2131362032;
            public const int image_browse_annotations_text_padding = 2131362031;
            public const int image_browse_annotations_text_size = 2131362030;
            public const int image_browse_running_text_size = 2131362020;
            public const int image_browse_subtitle_size_large = 2131362027;
            public const int image_browse_subtitle_size_medium = 2131362028;
            public const int image_browse_title_size_large = 2131362025;
            public const int image_browse_title_size_medium = 2131362026;
            public const int inapp_billing_buy_button_height = 2131361991;
            public const int inapp_billing_buy_button_margin = 2131361992;
            public const int inapp_billing_buy_button_text_size = 2131361994;
            public const int inapp_billing_buy_button_width = 2131361990;
            public const int inapp_billing_cancel_button_height = 2131361989;
            public const int inapp_billing_cancel_button_margin = 2131361993;
            public const int inapp_billing_cancel_button_width = 2131361988;
            public const int inapp_billing_channelLockItem_leftPadding = 2131362012;
            public const int inapp_billing_channelLockItem_topPadding = 2131362013;
            public const int inapp_billing_checkbox_padding_bottom = 2131361982;
            public const int inapp_billing_checkbox_padding_left = 2131361981;
            public const int inapp_billing_checkbox_text_size = 2131361980;
            public const int inapp_billing_descripiton_padding = 2131361975;
            public const int inapp_billing_descripiton_text_size = 2131361974;
            public const int inapp_billing_dialog_width = 2131361970;
            public const int inapp_billing_divider_height = 2131361973;
            public const int inapp_billing_premiumIcon_leftPos_padding = 2131362010;
            public const int inapp_billing_premiumIcon_reightPos_padding = 2131362009;
            public const int inapp_billing_price_padding = 2131361976;
            public const int inapp_billing_price_text_size = 2131361978;
            public const int inapp_billing_restore_button_height_phone = 2131362008;
            public const int inapp_billing_restore_button_width_phone = 2131362007;
            public const int inapp_billing_restore_buttons_layout_height = 2131362003;
            public const int inapp_billing_restore_buttons_layout_padding = 2131362004;
            public const int inapp_billing_restore_cancel_button_height = 2131362006;
            public const int inapp_billing_restore_cancel_button_width = 2131362005;
            public const int inapp_billing_restore_padding = 2131361979;
            public const int inapp_billing_restore_text_padding = 2131361985;
            public const int inapp_billing_restore_text_text_size = 2131361984;
            public const int inapp_billing_restore_text_width = 2131361983;
            public const int inapp_billing_retore_button_height = 2131362000;
            public const int inapp_billing_retore_button_margin = 2131362002;
            public const int inapp_billing_retore_button_text_size = 2131362001;
            public const int inapp_billing_retore_button_width = 2131361999;
            public const int inapp_billing_retore_buttons_layout_padding = 2131361995;
            public const int inapp_billing_retore_cancel_button_height = 2131361997;
            public const int inapp_billing_retore_cancel_button_margin = 2131361998;
            public const int inapp_billing_retore_cancel_button_width = 2131361996;
            public const int inapp_billing_subscribe_layout_height = 2131361987;
            public const int inapp_billing_subscribe_layout_width = 2131361986;
            public const int inapp_billing_subscription_type_text_size = 2131361977;
            public const int inapp_billing_title_height = 2131361971;
            public const int inapp_billing_title_text_size = 2131361972;
            public const int inapp_billing_triangleIcon_top_padding = 2131362011;
            public const int item_premium_icon_padding = 2131362016;
            public const int largeCellAnnotationTextSizePackageQ = 2131362081;
            public const int largeCellAnnotationsTopPaddingD = 2131362056;
            public const int largeCellAnnotationsTopPaddingQ = 2131362098;
            public const int largeCellBottomPaddingPackageQ = 2131362083;
            public const int largeCellNoImageTitleTopPaddingPackageD = 2131362068;
            public const int largeCellNoImageTitleTopPaddingPackageQ = 2131362089;
            public const int largeCellPackageDContentPadding = 2131362054;
            public const int largeCellPackageQContentPadding = 2131362095;
            public const int largeCellPackageQSeparatorPadding = 2131362093;
            public const int largeCellPackageTitleBottomPaddingQ = 2131362096;
            public const int largeCellRunningTextTopPaddingPackageD = 2131362069;
            public const int largeCellRunningTextTopPaddingPackageQ = 2131362090;
            public const int largeCellSeparatorPaddingTopPackageD = 2131362070;
            public const int largeCellSeparatorPaddingTopPackageQ = 2131362091;
            public const int largeCellSeparatorPaddingbottomPackageD = 2131362071;
            public const int largeCellSeparatorPaddingbottomPackageQ = 2131362092;
            public const int largeCellSidePaddingPackageQ = 2131362084;
            public const int largeCellTitleTextSizePackageB = 2131362073;
            public const int largeCellTitleTextSizePackageD = 2131362067;
            public const int largeCellTitleTextSizePackageQ = 2131362080;
            public const int largeCellTitleToAnnotationsPaddingD = 2131362055;
            public const int largeCellTitleToAnnotationsPaddingQ = 2131362094;
            public const int largeNoImageCellAnnotationsTopPaddingD = 2131362104;
            public const int largeNoImageCellRunningTopPaddingD = 2131362103;
            public const int largeNoImageCellTitleTopPaddingD = 2131362102;
            public const int largeRunningTextSizePackageD = 2131362059;
            public const int largeTitleFontSize = 2131362047;
            public const int largeTitleTextSizePackageD = 2131362057;
            public const int large_title_font_size = 2131361963;
            public const int link_image_margin_text = 2131361958;
            public const int link_image_margin_text_top = 2131361959;
            public const int link_image_size = 2131361957;
            public const int link_row_bottom_margin = 2131361956;
            public const int link_row_height = 2131361954;
            public const int link_row_top_margin = 2131361955;
            public const int link_row_top_margin_big_unit = 2131361967;
            public const int link_row_top_margin_small_unit = 2131361968;
            public const int list_cell_content_padding_large = 2131362037;
            public const int list_cell_content_padding_medium = 2131362036;
            public const int list_cell_content_padding_small = 2131362035;
            public const int logo_height = 2131361870;
            public const int mediumCellPaddingPackageD = 2131362064;
            public const int mediumCellPaddingPackageQ = 2131362085;
            public const int mediumCellRunningTextFontSizePackageQ = 2131362087;
            public const int mediumCellRunningTextPaddingPackageD = 2131362065;
            public const int mediumCellRunningTextPaddingPackageQ = 2131362086;
            public const int mediumCellTitleFontSizePackageQ = 2131362088;
            public const int mediumCellTitleTextSizePackageB = 2131362074;
            public const int medium_title_font_size = 2131361964;
            public const int new_articles_message_padding_top = 2131361941;
            public const int paywall_lock_padding_left = 2131362033;
            public const int paywall_lock_padding_top = 2131362034;
            public const int progress_margin = 2131361942;
            public const int reading_pane_action_bar_delta = 2131361909;
            public const int reading_pane_native_share_menu_item_padding = 2131361908;
            public const int reading_pane_oberflow_menu_padding = 2131361907;
            public const int reading_pane_overflow_menu_padding_right = 2131361900;
            public const int reading_pane_share_menu_divider_height = 2131361901;
            public const int reading_pane_share_menu_item_image_padding = 2131361906;
            public const int reading_pane_share_menu_item_padding = 2131361904;
            public const int reading_pane_share_menu_padding_left = 2131361903;
            public const int reading_pane_share_menu_padding_right = 2131361902;
            public const int reading_pane_share_menu_padding_up = 2131361899;
            public const int reading_pane_taut_widget_side_padding = 2131361898;
            public const int refresh_button_padding = 2131361852;
            public const int regular_running_text_size = 2131362019;
            public const int regular_si_annotation_text_size = 2131362029;
            public const int runningTextFontSize = 2131362048;
            public const int runningTextTextSizePackageB = 2131362076;
            public const int runningTextTopBottomMargin = 2131362109;
            public const int section_header_left_padding = 2131361856;
            public const int section_header_right_padding = 2131361857;
            public const int section_name_left_padding = 2131361855;
            public const int separator = 2131361843;
            public const int separatorSizePackageD = 2131362062;
            public const int separatorSizePackageQ = 2131362079;
            public const int share_menu_text_size = 2131361905;
            public const int side_margin = 2131361943;
            public const int sidebarWidth = 2131361871;
            public const int sidebar_animation_left = 2131361880;
            public const int sidebar_animation_right = 2131361879;
            public const int sidebar_animation_zero = 2131361881;
            public const int sidebar_cell_padding = 2131361877;
            public const int sidebar_checkable_cell_right_padding = 2131361878;
            public const int sidebar_drop_shadow_width = 2131361883;
            public const int sidebar_edit_padding = 2131361872;
            public const int sidebar_edit_side_padding = 2131361874;
            public const int sidebar_info_version_padding = 2131361873;
            public const int sidebar_logo_padding = 2131361869;
            public const int sidebar_row_height = 2131361842;
            public const int sidebar_sections_bottom_padding = 2131361875;
            public const int sidebar_text_padding = 2131361868;
            public const int sidebar_transition_pivotX = 2131361882;
            public const int sidebar_widget_icon_size = 2131361876;
            public const int sidebar_width = 2131361846;
            public const int single_unit_text_padding = 2131361844;
            public const int smallCellTitleTextSizePackageB = 2131362075;
            public const int smallNoImageCellPaddingPackageD = 2131362063;
            public const int smallSingleUnitContentPadding = 2131362050;
            public const int smallTitleTextFontSize = 2131362046;
            public const int smallTitleTextSizePackageD = 2131362058;
            public const int small_title_font_size = 2131361965;
            public const int standard_social_annotations_size = 2131362018;
            public const int text_factor = 2131361969;
            public const int tickerLabelWidth = 2131361962;
            public const int titleTopMargin = 2131362107;
            public const int titleTopMarginQ = 2131362082;
            public const int title_padding_bookmark = 2131362038;
            public const int tool_tip_actionbar_padding = 2131361932;
            public const int tool_tip_actionbar_padding_top = 2131361931;
            public const int tool_tip_bubble_margin = 2131361926;
            public const int tool_tip_icon_padding_top = 2131361935;
            public const int tool_tip_padding_arrow = 2131361933;
            public const int tool_tip_padding_arrow_right = 2131361934;
            public const int tool_tip_padding_side = 2131361930;
            public const int tool_tip_pushnotification_padding = 2131361937;
            public const int tool_tip_text_padding_left = 2131361936;
            public const int tool_tip_text_size = 2131361923;
            public const int tool_tip_text_size_sml = 2131361924;
            // Added for this build (names the code uses that the designer file lacked); fresh values from 0x7f0a0400.
            public const int BookmarkTextPadding = 2131362816;
            public const int BoolmarkItemRightPadding = 2131362817;
            public const int Category_LongStyle3_LineStrokedTextView_StrokeWidth = 2131362818;
            public const int Category_LongStyle4_5_LineStrokedTextView_StrokeWidth = 2131362819;
            public const int LinkHeight = 2131362820;
            public const int News_title_margin_right = 2131362821;
            public const int SmallArrowLeftMargin = 2131362822;
            public const int SmallArrowRightMargin = 2131362823;
            public const int SmallArrowWidth = 2131362824;
            public const int Standard = 2131362825;
            public const int ToolTipArrowCommentMargin = 2131362826;
            public const int ToolTipArrowOffset = 2131362827;
            public const int ToolTipArrowRightMargin = 2131362828;
            public const int ToolTipArrowRightMarginOverflow = 2131362829;
            public const int actionbar_action_width = 2131362830;
            public const int actionbar_height_fixed = 2131362831;
            public const int analytics_frame_height_percentage = 2131362832;
            public const int analytics_frame_width_percentage = 2131362833;
            public const int analytics_header_height = 2131362834;
            public const int article_annotations = 2131362835;
            public const int article_bundle_title = 2131362836;
            public const int article_category_size = 2131362837;
            public const int article_category_size_single = 2131362838;
            public const int article_maxlayoutwidth = 2131362839;
            public const int article_title_size = 2131362840;
            public const int article_title_size_single = 2131362841;
            public const int base_text_middle = 2131362842;
            public const int bookmark_icon_padding__horizontal = 2131362843;
            public const int bookmark_icon_padding__vertical = 2131362844;
            public const int bookmark_icon_width = 2131362845;
            public const int bookmark_indicator_size = 2131362846;
            public const int bookmarkobtainpadding = 2131362847;
            public const int brand_image_width = 2131362848;
            public const int category_side_padding = 2131362849;
            public const int category_stroke_width_3 = 2131362850;
            public const int category_stroke_width_4 = 2131362851;
            public const int category_text_size = 2131362852;
            public const int cell_content_padding = 2131362853;
            public const int content_padding = 2131362854;
            public const int full_image_blw_caption_blw = 2131362855;
            public const int halfWidth_StaggeredImageBottom_ArticleHeader = 2131362856;
            public const int header_big_shadow = 2131362857;
            public const int header_height = 2131362858;
            public const int header_light_shadow = 2131362859;
            public const int header_small_shadow = 2131362860;
            public const int home_screen_side_padding = 2131362861;
            public const int image_browse_category_size = 2131362862;
            public const int image_browse_category_size_single = 2131362863;
            public const int image_browse_title_size = 2131362864;
            public const int image_browse_title_size_single = 2131362865;
            public const int main_canvas_cell_margin_single = 2131362866;
            public const int manual_popup_padding = 2131362867;
            public const int manual_popup_text_size_small = 2131362868;
            public const int menu_info_width = 2131362869;
            public const int menu_option_overflow_width = 2131362870;
            public const int menu_width = 2131362871;
            public const int package_b_cell_padding = 2131362872;
            public const int package_b_social_top_line_space = 2131362873;
            public const int package_b_title_top_line_space = 2131362874;
            public const int package_d_cell_content_padding = 2131362875;
            public const int package_d_cell_no_image_padding_top = 2131362876;
            public const int package_d_cell_padding = 2131362877;
            public const int package_d_cell_separator_height = 2131362878;
            public const int package_d_cell_separator_margin_bottom = 2131362879;
            public const int package_d_cell_separator_margin_top = 2131362880;
            public const int package_d_cell_title_margin_bottom = 2131362881;
            public const int package_d_cell_title_padding_top = 2131362882;
            public const int package_d_title_text_size = 2131362883;
            public const int package_q_bookmark_title_padding_right = 2131362884;
            public const int package_q_cell_annotations_margin_bottom = 2131362885;
            public const int package_q_cell_content_padding = 2131362886;
            public const int package_q_cell_separator_height = 2131362887;
            public const int padding_for_bookmark = 2131362888;
            public const int padding_top_category = 2131362889;
            public const int readingpane_actionbar_overflow_divider_height = 2131362890;
            public const int readingpane_actionbar_overflow_marginTop = 2131362891;
            public const int row_height_full = 2131362892;
            public const int running_padding = 2131362893;
            public const int separator_height = 2131362894;
            public const int side_menu_width = 2131362895;
            public const int sidebar_icon_size2x = 2131362896;
            public const int sidebar_icon_width_item = 2131362897;
            public const int single_article_bundle_title = 2131362898;
            public const int small_cell_d_medium_layout_pd = 2131362899;
            public const int small_cell_d_padding = 2131362900;
            public const int small_cell_d_right_padding_icon = 2131362901;
            public const int small_cell_d_title_padding_bottom = 2131362902;
            public const int social_comment_icon_padding = 2131362903;
            public const int social_icon_package = 2131362904;
            public const int social_left_padding = 2131362905;
            public const int social_right_padding = 2131362906;
            public const int su_small_padding = 2131362907;
            public const int title_padding = 2131362908;
            public const int title_text_margin = 2131362909;
            public const int title_text_size_small = 2131362910;
            public const int title_text_top_margin_package = 2131362911;
            public const int title_vertical_margin = 2131362912;
            public const int user_name_left_padding = 2131362913;
            public const int widgetCategoryPaddingHorizontal = 2131362914;
            public const int widgetCategoryPaddingLeftHorizontal = 2131362915;
            public const int widgetCategoryPaddingVertical = 2131362916;

            static Dimension()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Dimension()
            {
            }
        }

        public class Drawable
        {
            public const int abc_ab_bottom_solid_dark_holo = 2130837504;
            public const int abc_ab_bottom_solid_light_holo = 2130837505;
            public const int abc_ab_bottom_transparent_dark_holo = 2130837506;
            public const int abc_ab_bottom_transparent_light_holo = 2130837507;
            public const int abc_ab_share_pack_holo_dark = 2130837508;
            public const int abc_ab_share_pack_holo_light = 2130837509;
            public const int abc_ab_solid_dark_holo = 2130837510;
            public const int abc_ab_solid_light_holo = 2130837511;
            public const int abc_ab_stacked_solid_dark_holo = 2130837512;
            public const int abc_ab_stacked_solid_light_holo = 2130837513;
            public const int abc_ab_stacked_transparent_dark_holo = 2130837514;
            public const int abc_ab_stacked_transparent_light_holo = 2130837515;
            public const int abc_ab_transparent_dark_holo = 2130837516;
            public const int abc_ab_transparent_light_holo = 2130837517;
            public const int abc_cab_background_bottom_holo_dark = 2130837518;
            public const int abc_cab_background_bottom_holo_light = 2130837519;
            public const int abc_cab_background_top_holo_dark = 2130837520;
            public const int abc_cab_background_top_holo_light = 2130837521;
            public const int abc_ic_ab_back_holo_dark = 2130837522;
            public const int abc_ic_ab_back_holo_light = 2130837523;
            public const int abc_ic_cab_done_holo_dark = 2130837524;
            public const int abc_ic_cab_done_holo_light = 2130837525;
            public const int abc_ic_clear = 2130837526;
            public const int abc_ic_clear_disabled = 2130837527;
            public const int abc_ic_clear_holo_light = 2130837528;
            public const int abc_ic_clear_normal = 2130837529;
            public const int abc_ic_clear_search_api_disabled_holo_light = 2130837530;
            public const int abc_ic_clear_search_api_holo_light = 2130837531;
            public const int abc_ic_commit_search_api_holo_dark = 2130837532;
            public const int abc_ic_commit_search_api_holo_light = 2130837533;
            public const int abc_ic_go = 2130837534;
            public const int abc_ic_go_search_api_holo_light = 2130837535;
            public const int abc_ic_menu_moreoverflow_normal_holo_dark = 2130837536;
            public const int abc_ic_menu_moreoverflow_normal_holo_light = 2130837537;
            public const int abc_ic_menu_share_holo_dark = 2130837538;
            public const int abc_ic_menu_share_holo_light = 2130837539;
            public const int abc_ic_search = 2130837540;
            public const int abc_ic_search_api_holo_light = 2130837541;
            public const int abc_ic_voice_search = 2130837542;
            public const int abc_ic_voice_search_api_holo_light = 2130837543;
            public const int abc_item_background_holo_dark = 2130837544;
            public const int abc_item_background_holo_light = 2130837545;
            public const int abc_list_divider_holo_dark = 2130837546;
            public const int abc_list_divider_holo_light = 2130837547;
            public const int abc_list_focused_holo = 2130837548;
            public const int abc_list_longpressed_holo = 2130837549;
            public const int abc_list_pressed_holo_dark = 2130837550;
            public const int abc_list_pressed_holo_light = 2130837551;
            public const int abc_list_selector_background_transition_holo_dark = 2130837552;
            public const int abc_list_selector_background_transition_holo_light = 2130837553;
            public const int abc_list_selector_disabled_holo_dark = 2130837554;
            public const int abc_list_selector_disabled_holo_light = 2130837555;
            public const int abc_list_selector_holo_dark = 2130837556;
            public const int abc_list_selector_holo_light = 2130837557;
            public const int abc_menu_dropdown_panel_holo_dark = 2130837558;
            public const int abc_menu_dropdown_panel_holo_light = 2130837559;
            public const int abc_menu_hardkey_panel_holo_dark = 2130837560;
            public const int abc_menu_hardkey_panel_holo_light = 2130837561;
            public const int abc_search_dropdown_dark = 2130837562;
            public const int abc_search_dropdown_light = 2130837563;
            public const int abc_spinner_ab_default_holo_dark = 2130837564;
            public const int abc_spinner_ab_default_holo_light = 2130837565;
            public const int abc_spinner_ab_disabled_holo_dark = 2130837566;
            public const int abc_spinner_ab_disabled_holo_light = 2130837567;
            public const int abc_spinner_ab_focused_holo_dark = 2130837568;
            public const int abc_spinner_ab_focused_holo_light = 2130837569;
            public const int abc_spinner_ab_holo_dark = 2130837570;
            public const int abc_spinner_ab_holo_light = 2130837571;
            public const int abc_spinner_ab_pressed_holo_dark = 2130837572;
            public const int abc_spinner_ab_pressed_holo_light = 2130837573;
            public const int abc_tab_indicator_ab_holo = 2130837574;
            public const int abc_tab_selected_focused_holo = 2130837575;
            public const int abc_tab_selected_holo = 2130837576;
            public const int abc_tab_selected_pressed_holo = 2130837577;
            public const int abc_tab_unselected_pressed_holo = 2130837578;
            public const int abc_textfield_search_default_holo_dark = 2130837579;
            public const int abc_textfield_search_default_holo_light = 2130837580;
            public const int abc_textfield_search_right_default_holo_dark = 2130837581;
            public const int abc_textfield_search_right_default_holo_light = 2130837582;
            public const int abc_textfield_search_right_selected_holo_dark = 2130837583;
            public const int abc_textfield_search_right_selected_holo_light = 2130837584;
            public const int abc_textfield_search_selected_holo_dark = 2130837585;
            public const int abc_textfield_search_selected_holo_light = 2130837586;
            public const int abc_textfield_searchview_holo_dark = 2130837587;
            public const int abc_textfield_searchview_holo_light = 2130837588;
            public const int abc_textfield_searchview_right_holo_dark = 2130837589;
            public const int abc_textfield_searchview_right_holo_light = 2130837590;
            public const int analytics_consent_background = 2130837591;
            public const int app_icon = 2130837592;
            public const int border_background = 2130837593;
            public const int border_line_default = 2130837594;
            public const int box_shadow = 2130837595;
            public const int box_shadow_full_fill = 2130837596;
            public const int breakingnews = 2130837597;
            public const int capsule_normal = 2130837598;
            public const int capsule_press = 2130837599;
            public const int category_rounded_corner = 2130837600;
            public const int checkbox = 2130837601;
            public const int com_facebook_button_blue = 2130837602;
            public const int com_facebook_button_blue_focused = 2130837603;
            public const int com_facebook_button_blue_normal = 2130837604;
            public const int com_facebook_button_blue_pressed = 2130837605;
            public const int com_facebook_button_check = 2130837606;
            public const int com_facebook_button_check_off = 2130837607;
            public const int com_facebook_button_check_on = 2130837608;
            public const int com_facebook_button_grey_focused = 2130837609;
            public const int com_facebook_button_grey_normal = 2130837610;
            public const int com_facebook_button_grey_pressed = 2130837611;
            public const int com_facebook_button_like = 2130837612;
            public const int com_facebook_button_like_background = 2130837613;
            public const int com_facebook_button_like_background_selected = 2130837614;
            public const int com_facebook_button_like_icon = 2130837615;
            public const int com_facebook_button_like_icon_selected = 2130837616;
            public const int com_facebook_button_like_pressed = 2130837617;
            public const int com_facebook_button_like_selected = 2130837618;
            public const int com_facebook_close = 2130837619;
            public const int com_facebook_inverse_icon = 2130837620;
            public const int com_facebook_list_divider = 2130837621;
            public const int com_facebook_list_section_header_background = 2130837622;
            public const int com_facebook_loginbutton_silver = 2130837623;
            public const int com_facebook_logo = 2130837624;
            public const int com_facebook_picker_default_separator_color = 2130837807;
            public const int com_facebook_picker_item_background = 2130837625;
            public const int com_facebook_picker_list_focused = 2130837626;
            public const int com_facebook_picker_list_longpressed = 2130837627;
            public const int com_facebook_picker_list_pressed = 2130837628;
            public const int com_facebook_picker_list_selector = 2130837629;
            public const int com_facebook_picker_list_selector_background_transition = 2130837630;
            public const int com_facebook_picker_list_selector_disabled = 2130837631;
            public const int com_facebook_picker_magnifier = 2130837632;
            public const int com_facebook_picker_top_button = 2130837633;
            public const int com_facebook_place_default_icon = 2130837634;
            public const int com_facebook_profile_default_icon = 2130837635;
            public const int com_facebook_profile_picture_blank_portrait = 2130837636;
            public const int com_facebook_profile_picture_blank_square = 2130837637;
            public const int com_facebook_tooltip_black_background = 2130837638;
            public const int com_facebook_tooltip_black_bottomnub = 2130837639;
            public const int com_facebook_tooltip_black_topnub = 2130837640;
            public const int com_facebook_tooltip_black_xout = 2130837641;
            public const int com_facebook_tooltip_blue_background = 2130837642;
            public const int com_facebook_tooltip_blue_bottomnub = 2130837643;
            public const int com_facebook_tooltip_blue_topnub = 2130837644;
            public const int com_facebook_tooltip_blue_xout = 2130837645;
            public const int com_facebook_top_background = 2130837646;
            public const int com_facebook_top_button = 2130837647;
            public const int com_facebook_usersettingsfragment_background_gradient = 2130837648;
            public const int common_full_open_on_phone = 2130837649;
            public const int common_google_signin_btn_icon_dark = 2130837650;
            public const int common_google_signin_btn_icon_dark_disabled = 2130837651;
            public const int common_google_signin_btn_icon_dark_focused = 2130837652;
            public const int common_google_signin_btn_icon_dark_normal = 2130837653;
            public const int common_google_signin_btn_icon_dark_pressed = 2130837654;
            public const int common_google_signin_btn_icon_light = 2130837655;
            public const int common_google_signin_btn_icon_light_disabled = 2130837656;
            public const int common_google_signin_btn_icon_light_focused = 2130837657;
            public const int common_google_signin_btn_icon_light_normal = 2130837658;
            public const int common_google_signin_btn_icon_light_pressed = 2130837659;
            public const int common_google_signin_btn_text_dark = 2130837660;
            public const int common_google_signin_btn_text_dark_disabled = 2130837661;
            public const int common_google_signin_btn_text_dark_focused = 2130837662;
            public const int common_google_signin_btn_text_dark_normal = 2130837663;
            public const int common_google_signin_btn_text_dark_pressed = 2130837664;
            public const int common_google_signin_btn_text_light = 2130837665;
            public const int common_google_signin_btn_text_light_disabled = 2130837666;
            public const int common_google_signin_btn_text_light_focused = 2130837667;
            public const int common_google_signin_btn_text_light_normal = 2130837668;
            public const int common_google_signin_btn_text_light_pressed = 2130837669;
            public const int common_ic_googleplayservices = 2130837670;
            public const int common_plus_signin_btn_icon_dark = 2130837671;
            public const int common_plus_signin_btn_icon_dark_disabled = 2130837672;
            public const int common_plus_signin_btn_icon_dark_focused = 2130837673;
            public const int common_plus_signin_btn_icon_dark_normal = 2130837674;
            public const int common_plus_signin_btn_icon_dark_pressed = 2130837675;
            public const int common_plus_signin_btn_icon_light = 2130837676;
            public const int common_plus_signin_btn_icon_light_disabled = 2130837677;
            public const int common_plus_signin_btn_icon_light_focused = 2130837678;
            public const int common_plus_signin_btn_icon_light_normal = 2130837679;
            public const int common_plus_signin_btn_icon_light_pressed = 2130837680;
            public const int common_plus_signin_btn_text_dark = 2130837681;
            public const int common_plus_signin_btn_text_dark_disabled = 2130837682;
            public const int common_plus_signin_btn_text_dark_focused = 2130837683;
            public const int common_plus_signin_btn_text_dark_normal = 2130837684;
            public const int common_plus_signin_btn_text_dark_pressed = 2130837685;
            public const int common_plus_signin_btn_text_light = 2130837686;
            public const int common_plus_signin_btn_text_light_disabled = 2130837687;
            public const int common_plus_signin_btn_text_light_focused = 2130837688;
            public const int common_plus_signin_btn_text_light_normal = 2130837689;
            public const int common_plus_signin_btn_text_light_pressed = 2130837690;
            public const int consent_button = 2130837691;
            public const int dotted = 2130837692;
            public const int ic_action_arrow_double = 2130837693;
            public const int ic_action_back = 2130837694;
            public const int ic_action_bookmark = 2130837695;
            public const int ic_action_bookmark_mc_normal = 2130837696;
            public const int ic_action_bookmark_remove_normal = 2130837697;
            public const int ic_action_bookmark_remove_press = 2130837698;
            public const int ic_action_bookmarked = 2130837699;
            public const int ic_action_bookmarks = 2130837700;
            public const int ic_action_bookmarks_empty = 2130837701;
            public const int ic_action_checked = 2130837702;
            public const int ic_action_close = 2130837703;
            public const int ic_action_comment_hollow = 2130837704;
            public const int ic_action_comment_hollow_sml = 2130837705;
            public const int ic_action_comment_solid = 2130837706;
            public const int ic_action_drawer = 2130837707;
            public const int ic_action_gallery = 2130837708;
            public const int ic_action_gallery_sml = 2130837709;
            public const int ic_action_like_hollow = 2130837710;
            public const int ic_action_like_hollow_sml = 2130837711;
            public const int ic_action_like_solid = 2130837712;
            public const int ic_action_list_arrow_right = 2130837713;
            public const int ic_action_lock = 2130837714;
            public const int ic_action_lock_sml = 2130837715;
            public const int ic_action_overflow = 2130837716;
            public const int ic_action_play = 2130837717;
            public const int ic_action_play_sml = 2130837718;
            public const int ic_action_refresh = 2130837719;
            public const int ic_action_search = 2130837720;
            public const int ic_action_settings = 2130837721;
            public const int ic_action_share = 2130837722;
            public const int ic_action_text_resize = 2130837723;
            public const int ic_action_unchecked = 2130837724;
            public const int ic_action_unchecked_press = 2130837725;
            public const int ic_action_unlocked = 2130837726;
            public const int ic_action_unlocked_sml = 2130837727;
            public const int ic_action_web_back = 2130837728;
            public const int ic_action_web_fwd = 2130837729;
            public const int ic_email = 2130837730;
            public const int ic_facebook = 2130837731;
            public const int ic_launcher = 2130837732;
            public const int ic_like = 2130837733;
            public const int ic_tab_back = 2130837734;
            public const int ic_tab_back_selected = 2130837735;
            public const int ic_tab_back_unselected = 2130837736;
            public const int ic_tab_help = 2130837737;
            public const int ic_tab_help_selected = 2130837738;
            public const int ic_tab_help_unselected = 2130837739;
            public const int ic_tab_next = 2130837740;
            public const int ic_tab_next_selected = 2130837741;
            public const int ic_tab_next_unselected = 2130837742;
            public const int ic_tab_nothanks = 2130837743;
            public const int ic_tab_nothanks_selected = 2130837744;
            public const int ic_tab_nothanks_unselected = 2130837745;
            public const int ic_tab_options = 2130837746;
            public const int ic_tab_options_selected = 2130837747;
            public const int ic_tab_options_unselected = 2130837748;
            public const int ic_tab_purchase = 2130837749;
            public const int ic_tab_purchase_selected = 2130837750;
            public const int ic_tab_purchase_unselected = 2130837751;
            public const int ic_tab_signin = 2130837752;
            public const int ic_tab_signin_selected = 2130837753;
            public const int ic_tab_signin_unselected = 2130837754;
            public const int ic_triangle = 2130837755;
            public const int ic_twitter = 2130837756;
            public const int image_holder_icon = 2130837757;
            public const int list_divider = 2130837758;
            public const int list_item_selector = 2130837759;
            public const int list_shadow = 2130837760;
            public const int list_shadow_right_bottom = 2130837761;
            public const int mc_divider = 2130837762;
            public const int mr_ic_audio_vol = 2130837763;
            public const int mr_ic_media_route_connecting_holo_dark = 2130837764;
            public const int mr_ic_media_route_connecting_holo_light = 2130837765;
            public const int mr_ic_media_route_disabled_holo_dark = 2130837766;
            public const int mr_ic_media_route_disabled_holo_light = 2130837767;
            public const int mr_ic_media_route_holo_dark = 2130837768;
            public const int mr_ic_media_route_holo_light = 2130837769;
            public const int mr_ic_media_route_off_holo_dark = 2130837770;
            public const int mr_ic_media_route_off_holo_light = 2130837771;
            public const int mr_ic_media_route_on_0_holo_dark = 2130837772;
            public const int mr_ic_media_route_on_0_holo_light = 2130837773;
            public const int mr_ic_media_route_on_1_holo_dark = 2130837774;
            public const int mr_ic_media_route_on_1_holo_light = 2130837775;
            public const int mr_ic_media_route_on_2_holo_dark = 2130837776;
            public const int mr_ic_media_route_on_2_holo_light = 2130837777;
            public const int mr_ic_media_route_on_holo_dark = 2130837778;
            public const int mr_ic_media_route_on_holo_light = 2130837779;
            public const int pay_wall_background = 2130837780;
            public const int pay_wall_buy_button_bg = 2130837781;
            public const int pay_wall_buy_button_bg_presed = 2130837782;
            public const int pay_wall_buy_button_selector = 2130837783;
            public const int pay_wall_cancel_button_bg = 2130837784;
            public const int pay_wall_cancel_button_bg_presed = 2130837785;
            public const int pay_wall_cancel_button_selector = 2130837786;
            public const int rp_loading_icon = 2130837787;
            public const int rp_shape_comments_count = 2130837788;
            public const int synolor_android_cardshadow_v01e = 2130837789;
            public const int search_border = 2130837790;
            public const int shadow_black_elad = 2130837791;
            public const int shadow_light = 2130837792;
            public const int shadow_test = 2130837793;
            public const int sidebar_shadow = 2130837794;
            public const int splash = 2130837795;
            public const int splash_screen = 2130837796;
            public const int target_abc_logo = 2130837797;
            public const int target_logo = 2130837798;
            public const int tooltip_arrow = 2130837799;
            public const int tooltip_bookmark_sml = 2130837800;
            public const int tooltip_bubble = 2130837801;
            public const int tooltip_push = 2130837802;
            public const int tooltip_settings_sml = 2130837803;
            public const int tooltip_swipe1finger = 2130837804;
            public const int tooltip_swipedelete = 2130837805;
            public const int update_content_message_selector = 2130837806;
            // Added for this build (names the code uses that the designer file lacked); fresh values from 0x7f020400.
            public const int Arrow = 2130838528;
            public const int HomeIconVideo = 2130838529;
            public const int Icon_arrow = 2130838530;
            public const int ImageGradientBottom = 2130838531;
            public const int MainCanvasVideoPlayIconLarge = 2130838532;
            public const int MainCanvasVideoPlayIconSmall = 2130838533;
            public const int Play_button = 2130838534;
            public const int bookmark_not_selected = 2130838535;
            public const int bookmark_selected = 2130838536;
            public const int bookmark_toggle = 2130838537;
            public const int bookmarks_icon = 2130838538;
            public const int bottom_border_dim = 2130838539;
            public const int breaking_news_bottom_separator = 2130838540;
            public const int breaking_news_ticker_separator = 2130838541;
            public const int card_background_selector = 2130838542;
            public const int category_long_style_1_gradient = 2130838543;
            public const int gallery_icon = 2130838544;
            public const int gallery_icon_small = 2130838545;
            public const int ic_action_bookmark_header_white = 2130838546;
            public const int ic_action_bookmark_included = 2130838547;
            public const int ic_action_bookmark_included_header_white = 2130838548;
            public const int ic_action_comments = 2130838549;
            public const int ic_action_like = 2130838550;
            public const int ic_gallerylarge_mipmap = 2130838551;
            public const int ic_gallerysmall_mipmap = 2130838552;
            public const int ic_playvideo_mipmap = 2130838553;
            public const int ic_tooltip_add_bookmarks = 2130838554;
            public const int ic_tooltip_bookmark = 2130838555;
            public const int ic_tooltip_drag = 2130838556;
            public const int ic_tooltip_notifications = 2130838557;
            public const int ic_video_mipmap = 2130838558;
            public const int ic_video_v2 = 2130838559;
            public const int ic_video_v2_small = 2130838560;
            public const int icon_back_browser = 2130838561;
            public const int icon_forward = 2130838562;
            public const int icon_refresh_inverted = 2130838563;
            public const int icon_sidebar = 2130838564;
            public const int listitemdisclosureicon = 2130838565;
            public const int main_canvas_item_border = 2130838566;
            public const int menu_bar_shadow = 2130838567;
            public const int pi_unlocked = 2130838568;
            public const int playicon_transparent = 2130838569;
            public const int playicon_transparent_phone = 2130838570;
            public const int quote_alt = 2130838571;
            public const int settings = 2130838572;
            public const int settings_icon = 2130838573;
            public const int story_background = 2130838574;
            public const int tablet_video_icon = 2130838575;
            public const int thumbs_up = 2130838576;
            public const int toolbar_bookmark = 2130838577;
            public const int toolbar_bookmark_selector = 2130838578;
            public const int typeicon_video_masonry_large = 2130838579;
            public const int typeicon_video_masonry_small = 2130838580;
            public const int vi_locked26 = 2130838581;
            public const int videothumbnail_play_regular = 2130838582;
            public const int videothumbnail_play_small = 2130838583;
            public const int widget_icon_large = 2130838584;
            public const int widget_icon_small = 2130838585;

            static Drawable()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Drawable()
            {
            }
        }

        public class Id
        {
            public const int CommentsWebView = 2131427501;
            public const int MvxBindingTagUnique = 2131427334;
            public const int action_bar = 2131427396;
            public const int action_bar_activity_content = 2131427329;
            public const int action_bar_container = 2131427395;
            public const int action_bar_layout = 2131427523;
            public const int action_bar_overlay_layout = 2131427399;
            public const int action_bar_root = 2131427394;
            public const int action_bar_subtitle = 2131427403;
            public const int action_bar_title = 2131427402;
            public const int action_context_bar = 2131427397;
            public const int action_menu_divider = 2131427330;
            public const int action_menu_presenter = 2131427331;
            public const int action_mode_close_button = 2131427404;
            public const int activity_chooser_view_content = 2131427405;
            public const int adjust_height = 2131427358;
            public const int adjust_width = 2131427359;
            public const int ads_banner_bottom = 2131427550;
            public const int ads_banner_top = 2131427548;
            public const int always = 2131427370;
            public const int annotaition_seperator = 2131427454;
            public const int annotation_container = 2131427453;
            public const int annotation_seperator = 2131427693;
            public const int annotations = 2131427348;
            public const int arrow = 2131427710;
            public const int articleImage = 2131427346;
            public const int article_category = 2131427449;
            public const int article_content_container = 2131427448;
            public const int article_image = 2131427451;
            public const int article_item = 2131427455;
            public const int article_item_content = 2131427442;
            public const int article_item_headline_image = 2131427446;
            public const int article_item_image = 2131427440;
            public const int article_item_image_frame = 2131427439;
            public const int article_item_left_image_frame = 2131427450;
            public const int article_item_right_image_frame = 2131427452;
            public const int article_item_row = 2131427438;
            public const int article_item_row_content = 2131427690;
            public const int article_item_time_stamp = 2131427444;
            public const int article_item_title = 2131427443;
            public const int articleerss = 2131427500;
            public const int auto = 2131427355;
            public const int back_button = 2131427511;
            public const int background_imgae = 2131427686;
            public const int banner_top_gap = 2131427650;
            public const int beginning = 2131427377;
            public const int bookmarks_special_mark = 2131427447;
            public const int border = 2131427689;
            public const int both = 2131427380;
            public const int bottom = 2131427390;
            public const int box_count = 2131427388;
            public const int brand_logo = 2131427552;
            public const int breaking_news_layout = 2131427457;
            public const int breaking_news_ticker = 2131427459;
            public const int browser_button_goback = 2131427463;
            public const int browser_button_goforward = 2131427464;
            public const int browser_button_refresh = 2131427465;
            public const int button = 2131427389;
            public const int button_section = 2131427462;
            public const int category = 2131427586;
            public const int cell_image = 2131427537;
            public const int center = 2131427393;
            public const int channel = 2131427561;
            public const int channel_fragment_list = 2131427469;
            public const int channel_fragment_list_layout = 2131427466;
            public const int channel_title = 2131427665;
            public const int checkIcon = 2131427429;
            public const int check_box = 2131427563;
            public const int checkable_sidebar_row = 2131427562;
            public const int checkbox = 2131427411;
            public const int chevron_right = 2131427579;
            public const int choice = 2131427383;
            public const int collapseActionView = 2131427371;
            public const int com_facebook_body_frame = 2131427492;
            public const int com_facebook_button_xout = 2131427494;
            public const int com_facebook_login_activity_progress_bar = 2131427476;
            public const int com_facebook_picker_activity_circle = 2131427475;
            public const int com_facebook_picker_checkbox = 2131427478;
            public const int com_facebook_picker_checkbox_stub = 2131427482;
            public const int com_facebook_picker_divider = 2131427486;
            public const int com_facebook_picker_done_button = 2131427485;
            public const int com_facebook_picker_image = 2131427479;
            public const int com_facebook_picker_list_section_header = 2131427483;
            public const int com_facebook_picker_list_view = 2131427474;
            public const int com_facebook_picker_profile_pic_stub = 2131427480;
            public const int com_facebook_picker_row_activity_circle = 2131427477;
            public const int com_facebook_picker_search_text = 2131427491;
            public const int com_facebook_picker_title = 2131427481;
            public const int com_facebook_picker_title_bar = 2131427488;
            public const int com_facebook_picker_title_bar_stub = 2131427487;
            public const int com_facebook_picker_top_bar = 2131427484;
            public const int com_facebook_search_bar_view = 2131427490;
            public const int com_facebook_tooltip_bubble_view_bottom_pointer = 2131427496;
            public const int com_facebook_tooltip_bubble_view_text_body = 2131427495;
            public const int com_facebook_tooltip_bubble_view_top_pointer = 2131427493;
            public const int com_facebook_usersettingsfragment_login_button = 2131427499;
            public const int com_facebook_usersettingsfragment_logo_image = 2131427497;
            public const int com_facebook_usersettingsfragment_profile_name = 2131427498;
            public const int commentCount = 2131427434;
            public const int commentIcon = 2131427435;
            public const int connection_problem_message = 2131427505;
            public const int connection_restore_no_messages = 2131427506;
            public const int consent_container = 2131427428;
            public const int contact_us = 2131427340;
            public const int container = 2131427528;
            public const int container_phone_navigation_layout = 2131427503;
            public const int content = 2131427687;
            public const int contentContainer = 2131427668;
            public const int credit = 2131427520;
            public const int ctrlActivityIndicator = 2131427522;
            public const int current_section = 2131427461;
            public const int custom_menu_home = 2131427524;
            public const int custom_menu_home_button = 2131427460;
            public const int custom_search = 2131427551;
            public const int dark = 2131427356;
            public const int data_collection = 2131427339;
            public const int default_activity_button = 2131427407;
            public const int description = 2131427519;
            public const int dialog = 2131427375;
            public const int dialog_agree = 2131427431;
            public const int dialog_consent = 2131427430;
            public const int dialog_content = 2131427427;
            public const int dialog_header = 2131427426;
            public const int disableHome = 2131427364;
            public const int dismiss = 2131427384;
            public const int divider = 2131427691;
            public const int drawer_layout = 2131427545;
            public const int dropdown = 2131427376;
            public const int edit_container = 2131427575;
            public const int edit_query = 2131427414;
            public const int empty_channel = 2131427470;
            public const int empty_channel_icon = 2131427473;
            public const int empty_channel_messege = 2131427472;
            public const int end = 2131427378;
            public const int expand_activities_button = 2131427406;
            public const int expanded_menu = 2131427410;
            public const int fixed_menu_icon = 2131427514;
            public const int fixed_menu_text = 2131427515;
            public const int gallary_gridview = 2131427527;
            public const int gallery = 2131427517;
            public const int gallery_arrow_btn = 2131427534;
            public const int gallery_counter = 2131427533;
            public const int gallery_cover = 2131427525;
            public const int gallery_grid_btn = 2131427532;
            public const int gallery_icon = 2131427526;
            public const int gallery_photographer = 2131427531;
            public const int gallery_photographer_icon = 2131427530;
            public const int gallery_title = 2131427337;
            public const int gallery_view_layout = 2131427516;
            public const int grid_cell = 2131427536;
            public const int grid_view_holder = 2131427555;
            public const int header = 2131427602;
            public const int header_logo = 2131427622;
            public const int header_shadow_layout = 2131427502;
            public const int header_title = 2131427623;
            public const int home = 2131427328;
            public const int homeAsUp = 2131427365;
            public const int icon = 2131427409;
            public const int icon_only = 2131427352;
            public const int ifRoom = 2131427372;
            public const int image = 2131427350;
            public const int image_caption = 2131427529;
            public const int image_container = 2131427535;
            public const int image_content_container = 2131427518;
            public const int imgae_frame_new = 2131427688;
            public const int imgae_frame_overlay = 2131427692;
            public const int in_app_billing_bottom_divider = 2131427703;
            public const int in_app_billing_buy_button = 2131427706;
            public const int in_app_billing_cancel_button = 2131427705;
            public const int in_app_billing_description = 2131427695;
            public const int in_app_billing_restore_button = 2131427709;
            public const int in_app_billing_restore_cancel_button = 2131427708;
            public const int in_app_billing_restore_checkbox = 2131427701;
            public const int in_app_billing_restore_text = 2131427702;
            public const int in_app_billing_title = 2131427694;
            public const int in_app_billing_top_divider = 2131427696;
            public const int inapp_billing_price = 2131427699;
            public const int inapp_billing_prices_layout = 2131427697;
            public const int inapp_billing_restore_buttons_layout = 2131427707;
            public const int inapp_billing_restore_layout = 2131427700;
            public const int inapp_billing_subscribe_buttons_layout = 2131427704;
            public const int inapp_billing_subscription_type = 2131427698;
            public const int inapp_web_view = 2131427541;
            public const int indicator = 2131427521;
            public const int inline = 2131427391;
            public const int item_row_frame = 2131427345;
            public const int labelContainer = 2131427458;
            public const int large = 2131427386;
            public const int left = 2131427381;
            public const int light = 2131427357;
            public const int likeCount = 2131427436;
            public const int likeIcon = 2131427437;
            public const int link_icon = 2131427543;
            public const int link_row = 2131427542;
            public const int link_title = 2131427544;
            public const int listMode = 2131427361;
            public const int list_container = 2131427468;
            public const int list_item = 2131427408;
            public const int list_view_separator = 2131427445;
            public const int loading_content_overlay = 2131427507;
            public const int loading_content_progress = 2131427508;
            public const int loading_message = 2131427684;
            public const int @lock = 2131427343;
            public const int lock_icon = 2131427560;
            public const int logo = 2131427669;
            public const int main_canvas_bookmarks_edit_button = 2131427554;
            public const int main_canvas_channels_pager = 2131427557;
            public const int main_canvas_content = 2131427547;
            public const int main_canvas_edit_bookmarks = 2131427723;
            public const int main_canvas_grid_container = 2131427556;
            public const int main_canvas_manual_refresh = 2131427722;
            public const int main_canvas_manual_refresh_button = 2131427558;
            public const int main_canvas_manual_refresh_progress = 2131427559;
            public const int main_frame = 2131427546;
            public const int media_route_control_frame = 2131427583;
            public const int media_route_disconnect_button = 2131427584;
            public const int media_route_list = 2131427580;
            public const int media_route_volume_layout = 2131427581;
            public const int media_route_volume_slider = 2131427582;
            public const int menu_info_listview = 2131427678;
            public const int menu_info_row = 2131427564;
            public const int menu_info_textsize_row = 2131427567;
            public const int menu_item_simple_seperator_text = 2131427570;
            public const int middle = 2131427379;
            public const int mobile_header_frame = 2131427540;
            public const int mock_empty_channel = 2131427471;
            public const int my_sections_container = 2131427573;
            public const int my_sections_edit = 2131427576;
            public const int my_sections_tag = 2131427574;
            public const int never = 2131427373;
            public const int new_articles_message = 2131427714;
            public const int new_articles_message_text = 2131427715;
            public const int none = 2131427360;
            public const int normal = 2131427362;
            public const int ooyalaPlayer = 2131427585;
            public const int pager = 2131427549;
            public const int phone_navigation_layout = 2131427504;
            public const int picker_subtitle = 2131427489;
            public const int pp_address = 2131427596;
            public const int pp_address_button = 2131427589;
            public const int pp_address_text = 2131427588;
            public const int pp_back = 2131427619;
            public const int pp_card_month = 2131427629;
            public const int pp_card_number = 2131427627;
            public const int pp_card_year = 2131427630;
            public const int pp_cardholder_name = 2131427628;
            public const int pp_city = 2131427597;
            public const int pp_close = 2131427634;
            public const int pp_company_name = 2131427595;
            public const int pp_confirm_email = 2131427609;
            public const int pp_confirm_password = 2131427611;
            public const int pp_country = 2131427599;
            public const int pp_cover_web = 2131427603;
            public const int pp_create_account_root = 2131427607;
            public const int pp_email = 2131427608;
            public const int pp_first_name = 2131427593;
            public const int pp_forgot_password = 2131427643;
            public const int pp_forgot_password_footer = 2131427621;
            public const int pp_forgot_password_header = 2131427618;
            public const int pp_last_name = 2131427594;
            public const int pp_marketing_opt_in = 2131427614;
            public const int pp_new_address_button = 2131427587;
            public const int pp_new_payment_button = 2131427590;
            public const int pp_next = 2131427626;
            public const int pp_next_back = 2131427625;
            public const int pp_no_thanks = 2131427604;
            public const int pp_opt_in_link = 2131427615;
            public const int pp_password = 2131427610;
            public const int pp_payment_button = 2131427592;
            public const int pp_payment_receipt = 2131427632;
            public const int pp_payment_table = 2131427631;
            public const int pp_payment_text = 2131427591;
            public const int pp_payment_thanks = 2131427633;
            public const int pp_phone = 2131427601;
            public const int pp_product_button = 2131427641;
            public const int pp_product_details = 2131427636;
            public const int pp_product_link = 2131427638;
            public const int pp_product_name = 2131427639;
            public const int pp_product_price = 2131427640;
            public const int pp_product_summary = 2131427635;
            public const int pp_purchase = 2131427637;
            public const int pp_security_answer = 2131427613;
            public const int pp_security_question = 2131427612;
            public const int pp_see_options = 2131427606;
            public const int pp_sign_in = 2131427605;
            public const int pp_sign_in_footer = 2131427644;
            public const int pp_sign_in_header = 2131427642;
            public const int pp_state_province = 2131427598;
            public const int pp_submit = 2131427620;
            public const int pp_terms_and_conditions = 2131427616;
            public const int pp_terms_link = 2131427617;
            public const int pp_zip_postal = 2131427600;
            public const int privacy = 2131427341;
            public const int proggres_bar = 2131427683;
            public const int progress = 2131427624;
            public const int progress_circular = 2131427332;
            public const int progress_horizontal = 2131427333;
            public const int pull_refresh_container = 2131427467;
            public const int pull_refresh_text = 2131427553;
            public const int radio = 2131427413;
            public const int reading_pane = 2131427648;
            public const int reading_pane_container = 2131427647;
            public const int reading_pane_fragment_container = 2131427653;
            public const int reading_pane_fragment_scrollview = 2131427654;
            public const int reading_pane_fullscreen_video_view = 2131427652;
            public const int reading_pane_layout = 2131427655;
            public const int reading_pane_main_view = 2131427649;
            public const int reading_pane_pager = 2131427651;
            public const int reading_pane_rotate = 2131427658;
            public const int reading_pane_video_webview = 2131427657;
            public const int reading_pane_webview = 2131427656;
            public const int reveal = 2131427385;
            public const int right = 2131427382;
            public const int rp_bookmark = 2131427725;
            public const int rp_comments = 2131427727;
            public const int rp_like = 2131427726;
            public const int rp_menu_bookmark_item = 2131427659;
            public const int rp_menu_comments_item_text = 2131427660;
            public const int rp_menu_like_item = 2131427661;
            public const int rp_menu_overflow_item = 2131427662;
            public const int rp_menu_share_item = 2131427663;
            public const int rp_menu_text_size_item = 2131427664;
            public const int rp_overflow = 2131427729;
            public const int rp_share = 2131427724;
            public const int rp_textSize = 2131427728;
            public const int runningText = 2131427347;
            public const int search_badge = 2131427416;
            public const int search_bar = 2131427415;
            public const int search_button = 2131427417;
            public const int search_close_btn = 2131427422;
            public const int search_edit_frame = 2131427418;
            public const int search_go_btn = 2131427424;
            public const int search_mag_icon = 2131427419;
            public const int search_plate = 2131427420;
            public const int search_src_text = 2131427421;
            public const int search_voice_btn = 2131427425;
            public const int section_container = 2131427577;
            public const int sections_tag = 2131427578;
            public const int select_channel_list_view = 2131427676;
            public const int separator = 2131427349;
            public const int settingsIcon = 2131427335;
            public const int settings_icon = 2131427566;
            public const int settings_item = 2131427565;
            public const int shadow = 2131427667;
            public const int share_menu_list = 2131427666;
            public const int shortcut = 2131427412;
            public const int showCustom = 2131427366;
            public const int showHome = 2131427367;
            public const int showTitle = 2131427368;
            public const int sidebar_back = 2131427510;
            public const int sidebar_channel_selector = 2131427677;
            public const int sidebar_container = 2131427671;
            public const int sidebar_fragment_container = 2131427670;
            public const int sidebar_login = 2131427674;
            public const int sidebar_marketplaceitem_row = 2131427571;
            public const int sidebar_marketplaceitem_row_text = 2131427572;
            public const int sidebar_menu_fragment = 2131427673;
            public const int sidebar_row = 2131427513;
            public const int sidebar_search = 2131427672;
            public const int sidebar_sections = 2131427675;
            public const int small = 2131427387;
            public const int social = 2131427433;
            public const int splash_frame = 2131427682;
            public const int splash_pic = 2131427681;
            public const int splash_screen_loading_message = 2131427685;
            public const int split_action_bar = 2131427398;
            public const int standard = 2131427353;
            public const int sub_section_container = 2131427509;
            public const int sub_sections_list = 2131427512;
            public const int submit_area = 2131427423;
            public const int tabMode = 2131427363;
            public const int terms = 2131427342;
            public const int text = 2131427456;
            public const int text_container = 2131427711;
            public const int text_sml = 2131427713;
            public const int textsize_icon = 2131427568;
            public const int textsize_text = 2131427569;
            public const int timeStamp = 2131427351;
            public const int timestamp = 2131427432;
            public const int title = 2131427336;
            public const int title_annotation_container = 2131427538;
            public const int title_container = 2131427539;
            public const int toast_layout_root = 2131427645;
            public const int top = 2131427392;
            public const int top_action_bar = 2131427400;
            public const int top_image = 2131427712;
            public const int triangle = 2131427344;
            public const int up = 2131427401;
            public const int useLogo = 2131427369;
            public const int version = 2131427338;
            public const int video_container = 2131427718;
            public const int video_cover = 2131427716;
            public const int video_gallery = 2131427719;
            public const int video_icon = 2131427441;
            public const int video_title = 2131427717;
            public const int weather_widget = 2131427680;
            public const int weather_widget_container = 2131427679;
            public const int web = 2131427646;
            public const int wide = 2131427354;
            public const int widget_frame = 2131427720;
            public const int widgets_web_view = 2131427721;
            public const int withText = 2131427374;
            // Added for this build (names the code uses that the designer file lacked); fresh values from 0x7f0b0400.
            public const int Annotations = 2131428352;
            public const int AnnotationsContainer = 2131428353;
            public const int BackButton = 2131428354;
            public const int BookmarkIcon = 2131428355;
            public const int BtnMenu = 2131428356;
            public const int Bubbletooltip_ArrowImageView = 2131428357;
            public const int Bubbletooltip_Box = 2131428358;
            public const int Bubbletooltip_Dialog = 2131428359;
            public const int Bubbletooltip_Icon = 2131428360;
            public const int Bubbletooltip_TextView = 2131428361;
            public const int Bubbletooltip_TextViewsml = 2131428362;
            public const int Category = 2131428363;
            public const int Content = 2131428364;
            public const int ContentWebView = 2131428365;
            public const int DescriptionHeaderViewS = 2131428366;
            public const int FSToolTipArrow = 2131428367;
            public const int FSToolTipButton = 2131428368;
            public const int GoForwardButton = 2131428369;
            public const int GridCell = 2131428370;
            public const int HeadlineRawCategory = 2131428371;
            public const int Image = 2131428372;
            public const int ImageBrowseAnnotataionsBarId = 2131428373;
            public const int ImageBrowseAnnotataionsTimeStampId = 2131428374;
            public const int ImageBrowseTimeStampId = 2131428375;
            public const int ImageContainer = 2131428376;
            public const int ImageFrameLeft = 2131428377;
            public const int ImageFrameRight = 2131428378;
            public const int ImageView = 2131428379;
            public const int ItemIcon = 2131428380;
            public const int ItemImage = 2131428381;
            public const int ItemTitle = 2131428382;
            public const int ItemTxt = 2131428383;
            public const int LoadingMsg = 2131428384;
            public const int MainCanvasCell = 2131428385;
            public const int MainCanvasFirstHeadlineItemTimestamp = 2131428386;
            public const int MainCanvasFirstHeadlineSocial = 2131428387;
            public const int MainCanvasHeadlineVideoIcon = 2131428388;
            public const int MainCanvasImageFrameLeft = 2131428389;
            public const int MainCanvasImageFrameRight = 2131428390;
            public const int MainCanvasItemOverlay = 2131428391;
            public const int MainCanvasItemRowContainer = 2131428392;
            public const int MainCanvasItemSeperator = 2131428393;
            public const int MainCanvasNormalItemImage = 2131428394;
            public const int MainCanvasNormalItemImageFrame = 2131428395;
            public const int MainCanvasNormalItemTitle = 2131428396;
            public const int MainCanvasNormalItemVideoIcon = 2131428397;
            public const int MainCanvasSingleUnitImage = 2131428398;
            public const int NoImagetitle = 2131428399;
            public const int PackageRunningText = 2131428400;
            public const int PackageTitle = 2131428401;
            public const int ReadingPaneOptionMenuBookmark = 2131428402;
            public const int ReadingPaneOptionMenuComments = 2131428403;
            public const int ReadingPaneOptionMenuFont = 2131428404;
            public const int ReadingPaneOptionMenuLike = 2131428405;
            public const int ReadingPaneOptionMenuMore = 2131428406;
            public const int ReadingPaneOptionShare = 2131428407;
            public const int RefreshButton = 2131428408;
            public const int RightMenuBrowserView = 2131428409;
            public const int RowContainer = 2131428410;
            public const int RowFrame = 2131428411;
            public const int SectionNameLabel = 2131428412;
            public const int SmallPackageAnnotations = 2131428413;
            public const int Social = 2131428414;
            public const int SplashImage = 2131428415;
            public const int TimeStamp = 2131428416;
            public const int Title = 2131428417;
            public const int TouchGuardView = 2131428418;
            public const int VideoIcon = 2131428419;
            public const int address1 = 2131428420;
            public const int address2 = 2131428421;
            public const int adsBanner = 2131428422;
            public const int annotationLayout = 2131428423;
            public const int appIcon = 2131428424;
            public const int arrowLink = 2131428425;
            public const int articleCell_runningtextview = 2131428426;
            public const int backButton = 2131428427;
            public const int back_button_layout = 2131428428;
            public const int backbttn = 2131428429;
            public const int bannerGap = 2131428430;
            public const int bannerLinearLayout = 2131428431;
            public const int bookmark = 2131428432;
            public const int bookmarkIcon = 2131428433;
            public const int bookmarked_icon = 2131428434;
            public const int bottomBannerControl = 2131428435;
            public const int bottomNavigationBar = 2131428436;
            public const int brandLogo = 2131428437;
            public const int button_cancel = 2131428438;
            public const int button_create = 2131428439;
            public const int canvasHeader = 2131428440;
            public const int canvasStatusNewArticlesMessageButtonRootLayout = 2131428441;
            public const int canvasStatusNewArticlesMessageTextView = 2131428442;
            public const int canvasStatusNoConnectionMessage = 2131428443;
            public const int canvasStatusNoConnectionMessageStatusRestored = 2131428444;
            public const int card_cvv = 2131428445;
            public const int card_name = 2131428446;
            public const int card_number = 2131428447;
            public const int card_type = 2131428448;
            public const int channelBreakingNewsLabel = 2131428449;
            public const int channelBreakingNewsTextView = 2131428450;
            public const int channelBreakingNewsTickerRelativeLayout = 2131428451;
            public const int channelListViewPager = 2131428452;
            public const int checkbox_icon = 2131428453;
            public const int checkbox_message = 2131428454;
            public const int city = 2131428455;
            public const int comment_count_text = 2131428456;
            public const int comment_icon = 2131428457;
            public const int comments_count = 2131428458;
            public const int container_content = 2131428459;
            public const int container_description = 2131428460;
            public const int country = 2131428461;
            public const int cover_cancel_button = 2131428462;
            public const int cover_html = 2131428463;
            public const int cover_switch_user = 2131428464;
            public const int create_account_update_email = 2131428465;
            public const int editButton = 2131428466;
            public const int editChannelRowContainer = 2131428467;
            public const int editChannelsCheckBox = 2131428468;
            public const int editChannelsTitle = 2131428469;
            public const int first_name = 2131428470;
            public const int fl_more_container = 2131428471;
            public const int fontFactorReadingPanelButton = 2131428472;
            public const int fullscreen_custom_content = 2131428473;
            public const int gallery_menu_image = 2131428474;
            public const int gallery_toolbar_title = 2131428475;
            public const int galleryicon = 2131428476;
            public const int header_image = 2131428477;
            public const int header_text = 2131428478;
            public const int homeImageView = 2131428479;
            public const int id_icon = 2131428480;
            public const int imageCursor = 2131428481;
            public const int imagePremium = 2131428482;
            public const int image_credit = 2131428483;
            public const int image_description = 2131428484;
            public const int image_gallery = 2131428485;
            public const int image_indicator = 2131428486;
            public const int image_info = 2131428487;
            public const int imageview1 = 2131428488;
            public const int inappWebView = 2131428489;
            public const int initializationLayout = 2131428490;
            public const int itemContainer = 2131428491;
            public const int item_container = 2131428492;
            public const int item_title = 2131428493;
            public const int ivReadingPanelArrowIcon = 2131428494;
            public const int iv_more_image = 2131428495;
            public const int iv_video_icon = 2131428496;
            public const int lastViewedLink = 2131428497;
            public const int lastViewedText = 2131428498;
            public const int last_name = 2131428499;
            public const int like_count_icon = 2131428500;
            public const int like_count_text = 2131428501;
            public const int like_icon = 2131428502;
            public const int likesCounter = 2131428503;
            public const int likes_count = 2131428504;
            public const int list_item_img = 2131428505;
            public const int list_item_text = 2131428506;
            public const int listparent_layout = 2131428507;
            public const int listrow = 2131428508;
            public const int listrow_sizesetting = 2131428509;
            public const int loadingIndicator = 2131428510;
            public const int logoBorderView = 2131428511;
            public const int mainCanvasLayout = 2131428512;
            public const int mainListView = 2131428513;
            public const int main_canvas_item_title = 2131428514;
            public const int main_canvas_list_view = 2131428515;
            public const int main_layout = 2131428516;
            public const int menuBookmaksEdit = 2131428517;
            public const int menuHomeButton = 2131428518;
            public const int menuSectionView = 2131428519;
            public const int menu_info_list = 2131428520;
            public const int menu_item_foo_list = 2131428521;
            public const int menufragment = 2131428522;
            public const int navbar = 2131428523;
            public const int navigationLayout = 2131428524;
            public const int ok = 2131428525;
            public const int ol_gradients_overlay = 2131428526;
            public const int package_d_running_text = 2131428527;
            public const int package_d_vertical_line = 2131428528;
            public const int package_q_image = 2131428529;
            public const int package_q_metadata = 2131428530;
            public const int package_q_running = 2131428531;
            public const int package_q_title = 2131428532;
            public const int password = 2131428533;
            public const int payment_confirmation_done_button = 2131428534;
            public const int payment_confirmation_html = 2131428535;
            public const int payment_confirmation_message = 2131428536;
            public const int pp_progress_bar = 2131428537;
            public const int preview_image_container = 2131428538;
            public const int privacy_policy = 2131428539;
            public const int product_back = 2131428540;
            public const int product_buy = 2131428541;
            public const int product_details = 2131428542;
            public const int product_list_next = 2131428543;
            public const int product_menu_next = 2131428544;
            public const int product_name = 2131428545;
            public const int product_row_fee = 2131428546;
            public const int product_row_name = 2131428547;
            public const int product_select = 2131428548;
            public const int pullRefreshTitle = 2131428549;
            public const int pull_to_refresh = 2131428550;
            public const int readingPaneActionImageView = 2131428551;
            public const int readingPaneBookmarkImageView = 2131428552;
            public const int readingPaneCommentImageView = 2131428553;
            public const int readingPaneFontSizeImageView = 2131428554;
            public const int readingPaneLikeImageView = 2131428555;
            public const int readingPaneShareImageView = 2131428556;
            public const int rlHeader = 2131428557;
            public const int rowContentContainer = 2131428558;
            public const int rowFrame = 2131428559;
            public const int row_container = 2131428560;
            public const int row_image = 2131428561;
            public const int row_title = 2131428562;
            public const int running_text = 2131428563;
            public const int searchIcon = 2131428564;
            public const int sectionName = 2131428565;
            public const int sectionPageIndicator = 2131428566;
            public const int section_item_container = 2131428567;
            public const int section_name = 2131428568;
            public const int security_answer = 2131428569;
            public const int security_question = 2131428570;
            public const int see_options_button = 2131428571;
            public const int settingsButn = 2131428572;
            public const int shareReadingPanelButton = 2131428573;
            public const int sidebarItemContainer = 2131428574;
            public const int sidebarItemTitle = 2131428575;
            public const int sidebar_item_about = 2131428576;
            public const int sidebar_item_checbox = 2131428577;
            public const int sidebar_item_contact_us = 2131428578;
            public const int sidebar_item_icon = 2131428579;
            public const int sidebar_item_recomendapp = 2131428580;
            public const int sidebar_item_reviewapp = 2131428581;
            public const int sidebar_item_title = 2131428582;
            public const int sidebar_item_version = 2131428583;
            public const int signin_back = 2131428584;
            public const int signin_confirm = 2131428585;
            public const int signin_forgot = 2131428586;
            public const int signin_password = 2131428587;
            public const int signin_username = 2131428588;
            public const int sizesetting_icon = 2131428589;
            public const int sizesetting_title = 2131428590;
            public const int small_cell_package_c_image = 2131428591;
            public const int small_cell_package_c_title = 2131428592;
            public const int social_container = 2131428593;
            public const int social_likes = 2131428594;
            public const int spn_subsection_bar = 2131428595;
            public const int staggeredContentContainer = 2131428596;
            public const int state_spinner = 2131428597;
            public const int textView1 = 2131428598;
            public const int textview1 = 2131428599;
            public const int time = 2131428600;
            public const int time_stamp = 2131428601;
            public const int time_stamp_text = 2131428602;
            public const int title_menu_progress = 2131428603;
            public const int title_menu_refresh = 2131428604;
            public const int topBannerControl = 2131428605;
            public const int tvSectionName = 2131428606;
            public const int tv_metadata = 2131428607;
            public const int tv_more_title = 2131428608;
            public const int tv_time_stamp = 2131428609;
            public const int tvw_separator = 2131428610;
            public const int tvw_timestamp = 2131428611;
            public const int tvw_title = 2131428612;
            public const int username = 2131428613;
            public const int vListView1 = 2131428614;
            public const int vMenuItemText = 2131428615;
            public const int videoIcon = 2131428616;
            public const int videoView = 2131428878;
            public const int videoicon = 2131428617;
            public const int viewPager = 2131428618;
            public const int webProgress = 2131428619;
            public const int webProgressContainer = 2131428620;
            public const int widgetWebView = 2131428621;
            public const int widget_icon = 2131428622;
            public const int widget_item_container = 2131428623;
            public const int widget_title = 2131428624;
            public const int zip = 2131428625;

            static Id()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Id()
            {
            }
        }

        public class Integer
        {
            public const int abc_max_action_buttons = 2131230721;
            public const int default_circle_indicator_orientation = 2131230726;
            public const int google_play_services_version = 2131230720;
            public const int largeScreenMax = 2131230725;
            public const int menu_transition_duration = 2131230722;
            public const int normalScreenMax = 2131230724;
            public const int smallScreenMax = 2131230723;
            // Added for this build (names the code uses that the designer file lacked); fresh values from 0x7f080400.
            public const int app_id = 2131231744;
            public const int largeBreakPointScree = 2131231745;
            public const int mediumBreakPointScree = 2131231746;
            public const int smallBreakPointScree = 2131231747;
            public const int smallest_width_of_category_four_for_hide_bookmark = 2131231748;
            public const int smallest_width_of_category_four_for_hide_comment = 2131231749;
            public const int smallest_width_of_category_four_for_hide_like = 2131231750;

            static Integer()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Integer()
            {
            }
        }

        public class Layout
        {
            public const int abc_action_bar_decor = 2130903040;
            public const int abc_action_bar_decor_include = 2130903041;
            public const int abc_action_bar_decor_overlay = 2130903042;
            public const int abc_action_bar_home = 2130903043;
            public const int abc_action_bar_tab = 2130903044;
            public const int abc_action_bar_tabbar = 2130903045;
            public const int abc_action_bar_title_item = 2130903046;
            public const int abc_action_bar_view_list_nav_layout = 2130903047;
            public const int abc_action_menu_item_layout = 2130903048;
            public const int abc_action_menu_layout = 2130903049;
            public const int abc_action_mode_bar = 2130903050;
            public const int abc_action_mode_close_item = 2130903051;
            public const int abc_activity_chooser_view = 2130903052;
            public const int abc_activity_chooser_view_include = 2130903053;
            public const int abc_activity_chooser_view_list_item = 2130903054;
            public const int abc_expanded_menu_layout = 2130903055;
            public const int abc_list_menu_item_checkbox = 2130903056;
            public const int abc_list_menu_item_icon = 2130903057;
            public const int abc_list_menu_item_layout = 2130903058;
            public const int abc_list_menu_item_radio = 2130903059;
            public const int abc_popup_menu_item_layout = 2130903060;
            public const int abc_search_dropdown_item_icons_2line = 2130903061;
            public const int abc_search_view = 2130903062;
            public const int abc_simple_decor = 2130903063;
            public const int analytics_consent_dialog = 2130903064;
            public const int annotation_container = 2130903065;
            public const int article_item = 2130903066;
            public const int article_item_headline = 2130903067;
            public const int article_item_list_full = 2130903068;
            public const int article_item_list_Q = 2130903069;
            public const int article_list_annotation_container = 2130903070;
            public const int article_main_canvas_relative_layout = 2130903071;
            public const int bookmark_menu_item = 2130903072;
            public const int breaking_news_ticker = 2130903073;
            public const int browser_header = 2130903074;
            public const int channel_fragment = 2130903075;
            public const int channels_view_title = 2130903076;
            public const int com_facebook_friendpickerfragment = 2130903077;
            public const int com_facebook_login_activity_layout = 2130903078;
            public const int com_facebook_picker_activity_circle_row = 2130903079;
            public const int com_facebook_picker_checkbox = 2130903080;
            public const int com_facebook_picker_image = 2130903081;
            public const int com_facebook_picker_list_row = 2130903082;
            public const int com_facebook_picker_list_section_header = 2130903083;
            public const int com_facebook_picker_search_box = 2130903084;
            public const int com_facebook_picker_title_bar = 2130903085;
            public const int com_facebook_picker_title_bar_stub = 2130903086;
            public const int com_facebook_placepickerfragment = 2130903087;
            public const int com_facebook_placepickerfragment_list_row = 2130903088;
            public const int com_facebook_search_bar_layout = 2130903089;
            public const int com_facebook_tooltip_bubble = 2130903090;
            public const int com_facebook_usersettingsfragment = 2130903091;
            public const int comments_webview = 2130903092;
            public const int connection_messages_layout = 2130903093;
            public const int first_load_overlay = 2130903094;
            public const int first_sub_section_fragment = 2130903095;
            public const int FirstView = 2130903096;
            public const int fix_menu_item_row = 2130903097;
            public const int gallery = 2130903098;
            public const int gallery_abc_header = 2130903099;
            public const int gallery_cell = 2130903100;
            public const int gallery_grid = 2130903101;
            public const int gallery_image = 2130903102;
            public const int gallery_menu = 2130903103;
            public const int gallery_preview_image = 2130903104;
            public const int grid_article_cell = 2130903105;
            public const int header = 2130903106;
            public const int inappmessage_view = 2130903107;
            public const int link_row = 2130903108;
            public const int list_row = 2130903109;
            public const int main_canvas = 2130903110;
            public const int main_canvas_abc_custom_menu_home = 2130903111;
            public const int main_canvas_bookmarks_edit = 2130903112;
            public const int main_canvas_grid = 2130903113;
            public const int main_canvas_list = 2130903114;
            public const int main_canvas_manual_refresh = 2130903115;
            public const int menu_channel_row = 2130903116;
            public const int menu_info_checkable_row = 2130903117;
            public const int menu_info_standart_row = 2130903118;
            public const int menu_info_textsize_row = 2130903119;
            public const int menu_item_simple_section = 2130903120;
            public const int menu_marketplaceitem_row = 2130903121;
            public const int menu_my_sections = 2130903122;
            public const int menu_section = 2130903123;
            public const int menu_sub_section_row = 2130903124;
            public const int mr_media_route_chooser_dialog = 2130903125;
            public const int mr_media_route_controller_dialog = 2130903126;
            public const int mr_media_route_list_item = 2130903127;
            public const int ooyala = 2130903128;
            public const int packageDAnnotations = 2130903129;
            public const int pp_choose_address = 2130903130;
            public const int pp_choose_address_row = 2130903131;
            public const int pp_choose_payment = 2130903132;
            public const int pp_choose_payment_row = 2130903133;
            public const int pp_confirm_address = 2130903134;
            public const int pp_cover = 2130903135;
            public const int pp_create_account = 2130903136;
            public const int pp_forgot_password = 2130903137;
            public const int pp_header = 2130903138;
            public const int pp_next_back = 2130903139;
            public const int pp_payment = 2130903140;
            public const int pp_payment_confirmation = 2130903141;
            public const int pp_popup = 2130903142;
            public const int pp_product_details = 2130903143;
            public const int pp_product_list = 2130903144;
            public const int pp_product_list_row = 2130903145;
            public const int pp_sign_in = 2130903146;
            public const int pp_toast = 2130903147;
            public const int press_plus_demo = 2130903148;
            public const int reading_pane = 2130903149;
            public const int reading_pane_abc_custom_menu_home = 2130903150;
            public const int reading_pane_fragment_page = 2130903151;
            public const int rp_menu_bookmark_item = 2130903152;
            public const int rp_menu_comments_item = 2130903153;
            public const int rp_menu_like_item = 2130903154;
            public const int rp_menu_overflow_item = 2130903155;
            public const int rp_menu_share_item = 2130903156;
            public const int rp_menu_text_size_item = 2130903157;
            public const int second_sub_section_fragment = 2130903158;
            public const int select_channel_row = 2130903159;
            public const int share_item = 2130903160;
            public const int share_menu = 2130903161;
            public const int share_menu_item = 2130903162;
            public const int sidebar = 2130903163;
            public const int sidebar_container = 2130903164;
            public const int sidebar_content = 2130903165;
            public const int sidebar_edit_channels = 2130903166;
            public const int sidebar_menu_info = 2130903167;
            public const int sidebar_weather_view = 2130903168;
            public const int sidebar_widget_list_item = 2130903169;
            public const int splash = 2130903170;
            public const int SplashScreen = 2130903171;
            public const int staggered_cell_bottom_annotations = 2130903172;
            public const int staggered_cell_image = 2130903173;
            public const int staggered_cell_image_new = 2130903174;
            public const int staggered_cell_no_image = 2130903175;
            public const int StaggeredPackageBNoImageLargeCell = 2130903176;
            public const int staggeredPackageDLargeCell = 2130903177;
            public const int staggeredPackageDNoImageLargeCell = 2130903178;
            public const int staggeredPackageDRowCell = 2130903179;
            public const int staggeredPackageQLargeCell = 2130903180;
            public const int staggeredPackageQNoImageLargeCell = 2130903181;
            public const int standard_list_item_new = 2130903182;
            public const int subscription_dialog = 2130903183;
            public const int support_simple_spinner_dropdown_item = 2130903184;
            public const int tool_tip_bubble = 2130903185;
            public const int tooltip_fullscreen = 2130903186;
            public const int update_articles_message = 2130903187;
            public const int video_cell = 2130903188;
            public const int video_gallery = 2130903189;
            public const int widget_abc_header = 2130903190;
            public const int widget_row = 2130903191;
            public const int widgets_webview = 2130903192;
            // Added for this build (names the code uses that the designer file lacked); fresh values from 0x7f030400.
            public const int ActionBarCustomMenu = 2130904064;
            public const int ActionBarEditTextView = 2130904065;
            public const int BrowserView = 2130904066;
            public const int ChannelItem = 2130904067;
            public const int CoverLayout = 2130904068;
            public const int CreateAccountLayout = 2130904069;
            public const int DefaultItem = 2130904070;
            public const int DetailCustomMenu = 2130904071;
            public const int EditChannelRow = 2130904072;
            public const int GalleryActionBarTitle = 2130904073;
            public const int GalleryView = 2130904074;
            public const int GridItemLayout = 2130904075;
            public const int ImageGalleryItemLayout = 2130904076;
            public const int ImagePreviewItem = 2130904077;
            public const int InAppMessageView = 2130904078;
            public const int MainCanvasFragmentPage = 2130904079;
            public const int MarketplaceItem = 2130904080;
            public const int Ooyala_full_screen_player = 2130904081;
            public const int PaymentConfirmationLayout = 2130904082;
            public const int PaymentLayout = 2130904083;
            public const int ReadingPaneActionOverflowItemLayout = 2130904084;
            public const int ReadingPaneActionOverflowListLayout = 2130904085;
            public const int ReadingPaneActionView = 2130904086;
            public const int ReadingPaneBookmarkActionView = 2130904087;
            public const int ReadingPaneCommentActionView = 2130904088;
            public const int ReadingPaneLikeActionView = 2130904089;
            public const int ReadingPaneShareActionView = 2130904090;
            public const int ReadingPaneTextSizeActionView = 2130904091;
            public const int SectionItem = 2130904092;
            public const int SettingItem = 2130904093;
            public const int ShareItem = 2130904094;
            public const int SubSectionItem = 2130904095;
            public const int SwipeMenu = 2130904096;
            public const int VideoView = 2130904334;
            public const int WeatherItemLayout = 2130904097;
            public const int WidgetActionbarIcon = 2130904098;
            public const int WidgetItem = 2130904099;
            public const int WidgetView = 2130904100;
            public const int action_title_main_refresh = 2130904101;
            public const int analytics_view = 2130904102;
            public const int canvas_base_header = 2130904103;
            public const int first_item = 2130904104;
            public const int in_main_page_canvas_list_layout = 2130904105;
            public const int in_main_page_sub_menu_layout = 2130904106;
            public const int listrow_sectionheader = 2130904107;
            public const int listrow_settings_checkable = 2130904108;
            public const int listrow_settings_size = 2130904109;
            public const int listrow_settings_standart = 2130904110;
            public const int main_canvas_mobile_channel = 2130904111;
            public const int main_list_canvas_single_column = 2130904112;
            public const int note_single_unit = 2130904113;
            public const int package_d_full_row_item = 2130904114;
            public const int product_details = 2130904115;
            public const int product_list = 2130904116;
            public const int product_list_row = 2130904117;
            public const int q_single_unit = 2130904118;
            public const int row_single_unit_cell_single = 2130904119;
            public const int signin = 2130904120;
            public const int simple_item = 2130904121;
            public const int staggered_full_image_item = 2130904122;
            public const int staggered_image_bottom_annotation = 2130904123;
            public const int staggered_image_item = 2130904124;
            public const int staggered_large_package_b_item_no_image = 2130904125;
            public const int staggered_large_package_d_item = 2130904126;
            public const int staggered_large_package_d_item_no_image = 2130904127;
            public const int staggered_large_package_q_item = 2130904128;
            public const int staggered_large_package_q_item_no_image = 2130904129;
            public const int staggered_no_image_item = 2130904130;
            public const int subsection_ssb = 2130904131;
            public const int subsubsection_ssb = 2130904132;
            public const int tooltip = 2130904133;
            public const int video_single_unit = 2130904134;
            public const int view_reading_pane = 2130904135;
            public const int view_reading_pane_actionbar = 2130904136;

            static Layout()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Layout()
            {
            }
        }

        public class Menu
        {
            public const int main_canvas_menu = 2131558400;
            public const int rp_menu = 2131558401;
            public const int rp_menu_overflow = 2131558402;
            // Added for this build (names the code uses that the designer file lacked); fresh values from 0x7f0d0400.
            public const int menufragment_bookmate_option = 2131559424;
            public const int reading_pane_options_menu = 2131559425;

            static Menu()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Menu()
            {
            }
        }

        public class String
        {
            public const int ApplicationName = 2131099706;
            public const int Hello = 2131099705;
            public const int abc_action_bar_home_description = 2131099686;
            public const int abc_action_bar_up_description = 2131099687;
            public const int abc_action_menu_overflow_description = 2131099688;
            public const int abc_action_mode_done = 2131099685;
            public const int abc_activity_chooser_view_see_all = 2131099695;
            public const int abc_activitychooserview_choose_application = 2131099694;
            public const int abc_searchview_description_clear = 2131099691;
            public const int abc_searchview_description_query = 2131099690;
            public const int abc_searchview_description_search = 2131099689;
            public const int abc_searchview_description_submit = 2131099692;
            public const int abc_searchview_description_voice = 2131099693;
            public const int abc_shareactionprovider_share_with = 2131099697;
            public const int abc_shareactionprovider_share_with_application = 2131099696;
            public const int accept = 2131099678;
            public const int actionbar_back = 2131099864;
            public const int actionbar_menu = 2131099861;
            public const int actionbar_share = 2131099859;
            public const int actionbar_text_size = 2131099860;
            public const int analytics_approve = 2131099882;
            public const int analytics_consent_terms = 2131099880;
            public const int analytics_header = 2131099881;
            public const int app_name = 2131099704;
            public const int auth_google_play_services_client_facebook_display_name = 2131099683;
            public const int auth_google_play_services_client_google_display_name = 2131099682;
            public const int back = 2131099870;
            public const int bookmark = 2131099885;
            public const int bookmark_failed = 2131099874;
            public const int bookmark_success = 2131099873;
            public const int bookmarked = 2131099886;
            public const int bookmarks = 2131099887;
            public const int chevron_left = 2131099869;
            public const int chevron_right = 2131099868;
            public const int com_facebook_choose_friends = 2131099725;
            public const int com_facebook_dialogloginactivity_ok_button = 2131099708;
            public const int com_facebook_image_download_unknown_error = 2131099736;
            public const int com_facebook_internet_permission_error_message = 2131099729;
            public const int com_facebook_internet_permission_error_title = 2131099728;
            public const int com_facebook_like_button_liked = 2131099710;
            public const int com_facebook_like_button_not_liked = 2131099709;
            public const int com_facebook_loading = 2131099727;
            public const int com_facebook_loginview_cancel_action = 2131099716;
            public const int com_facebook_loginview_log_in_button = 2131099712;
            public const int com_facebook_loginview_log_out_action = 2131099715;
            public const int com_facebook_loginview_log_out_button = 2131099711;
            public const int com_facebook_loginview_logged_in_as = 2131099713;
            public const int com_facebook_loginview_logged_in_using_facebook = 2131099714;
            public const int com_facebook_logo_content_description = 2131099717;
            public const int com_facebook_nearby = 2131099726;
            public const int com_facebook_picker_done_button_text = 2131099724;
            public const int com_facebook_placepicker_subtitle_catetory_only_format = 2131099722;
            public const int com_facebook_placepicker_subtitle_format = 2131099721;
            public const int com_facebook_placepicker_subtitle_were_here_only_format = 2131099723;
            public const int com_facebook_requesterror_password_changed = 2131099732;
            public const int com_facebook_requesterror_permissions = 2131099734;
            public const int com_facebook_requesterror_reconnect = 2131099733;
            public const int com_facebook_requesterror_relogin = 2131099731;
            public const int com_facebook_requesterror_web_login = 2131099730;
            public const int com_facebook_tooltip_default = 2131099735;
            public const int com_facebook_usersettingsfragment_log_in_button = 2131099718;
            public const int com_facebook_usersettingsfragment_logged_in = 2131099719;
            public const int com_facebook_usersettingsfragment_not_logged_in = 2131099720;
            public const int comment = 2131099890;
            public const int comments_filled_letter = 2131099858;
            public const int comments_hollow_letter = 2131099857;
            public const int comments_view_title = 2131099856;
            public const int common_google_play_services_api_unavailable_text = 2131099669;
            public const int common_google_play_services_enable_button = 2131099655;
            public const int common_google_play_services_enable_text = 2131099654;
            public const int common_google_play_services_enable_title = 2131099653;
            public const int common_google_play_services_install_button = 2131099652;
            public const int common_google_play_services_install_text_phone = 2131099650;
            public const int common_google_play_services_install_text_tablet = 2131099651;
            public const int common_google_play_services_install_title = 2131099649;
            public const int common_google_play_services_invalid_account_text = 2131099664;
            public const int common_google_play_services_invalid_account_title = 2131099663;
            public const int common_google_play_services_network_error_text = 2131099662;
            public const int common_google_play_services_network_error_title = 2131099661;
            public const int common_google_play_services_notification_ticker = 2131099648;
            public const int common_google_play_services_restricted_profile_text = 2131099673;
            public const int common_google_play_services_restricted_profile_title = 2131099672;
            public const int common_google_play_services_sign_in_failed_text = 2131099671;
            public const int common_google_play_services_sign_in_failed_title = 2131099670;
            public const int common_google_play_services_unknown_issue = 2131099684;
            public const int common_google_play_services_unsupported_text = 2131099666;
            public const int common_google_play_services_unsupported_title = 2131099665;
            public const int common_google_play_services_update_button = 2131099667;
            public const int common_google_play_services_update_text = 2131099657;
            public const int common_google_play_services_update_title = 2131099656;
            public const int common_google_play_services_updating_text = 2131099660;
            public const int common_google_play_services_updating_title = 2131099659;
            public const int common_google_play_services_wear_update_text = 2131099658;
            public const int common_open_on_phone = 2131099668;
            public const int common_signin_button_text = 2131099674;
            public const int common_signin_button_text_long = 2131099675;
            public const int connectivity_low = 2131099883;
            public const int connectivity_restored = 2131099884;
            public const int create_calendar_message = 2131099681;
            public const int create_calendar_title = 2131099680;
            public const int decline = 2131099679;
            public const int dismiss_full = 2131099865;
            public const int email = 2131099894;
            public const int empty_channel_message = 2131099879;
            public const int error_no_article = 2131099895;
            public const int facebook = 2131099892;
            public const int gallery_icon = 2131099862;
            public const int googleplayservice_unavailable_error = 2131099906;
            public const int inapp_billing_buy_button = 2131099742;
            public const int inapp_billing_cancel_button = 2131099741;
            public const int inapp_billing_description = 2131099738;
            public const int inapp_billing_general_error = 2131099745;
            public const int inapp_billing_no_subscription_restore_message = 2131099744;
            public const int inapp_billing_receive_products_error = 2131099746;
            public const int inapp_billing_restore_button = 2131099743;
            public const int inapp_billing_restore_text = 2131099740;
            public const int inapp_billing_subscribe_period = 2131099739;
            public const int inapp_billing_subscription_title = 2131099737;
            public const int library_name = 2131099707;
            public const int like = 2131099888;
            public const int like_article_failure = 2131099877;
            public const int like_article_failure_already_liked = 2131099878;
            public const int like_article_success = 2131099876;
            public const int main_canvas_featured_drawer_title_text = 2131099850;
            public const int mr_media_route_button_content_description = 2131099700;
            public const int mr_media_route_chooser_searching = 2131099702;
            public const int mr_media_route_chooser_title = 2131099701;
            public const int mr_media_route_controller_disconnect = 2131099703;
            public const int mr_system_route_name = 2131099698;
            public const int mr_user_route_category_name = 2131099699;
            public const int on_back_press = 2131099908;
            public const int pp_account_creation = 2131099795;
            public const int pp_address = 2131099805;
            public const int pp_address_confirmation = 2131099803;
            public const int pp_all_fields = 2131099796;
            public const int pp_back = 2131099787;
            public const int pp_banner_text = 2131099749;
            public const int pp_card_month = 2131099815;
            public const int pp_card_number = 2131099813;
            public const int pp_card_year = 2131099816;
            public const int pp_cardholder_name = 2131099814;
            public const int pp_choose_address = 2131099828;
            public const int pp_choose_address_lead = 2131099829;
            public const int pp_choose_address_new = 2131099830;
            public const int pp_choose_payment = 2131099831;
            public const int pp_choose_payment_lead = 2131099832;
            public const int pp_choose_payment_new = 2131099833;
            public const int pp_city = 2131099806;
            public const int pp_close = 2131099818;
            public const int pp_company_name = 2131099804;
            public const int pp_confirm_email = 2131099799;
            public const int pp_confirm_password = 2131099800;
            public const int pp_confirmation = 2131099817;
            public const int pp_country = 2131099808;
            public const int pp_dismiss = 2131099755;
            public const int pp_email = 2131099765;
            public const int pp_email_too_long = 2131099773;
            public const int pp_email_too_short = 2131099772;
            public const int pp_first_name = 2131099797;
            public const int pp_forgot_password = 2131099771;
            public const int pp_forgot_password_footer = 2131099785;
            public const int pp_forgot_password_header = 2131099782;
            public const int pp_invalid_country = 2131099780;
            public const int pp_invalid_email = 2131099774;
            public const int pp_invalid_password = 2131099777;
            public const int pp_invalid_phone = 2131099811;
            public const int pp_invalid_security_answer = 2131099779;
            public const int pp_invalid_security_question = 2131099778;
            public const int pp_last_name = 2131099798;
            public const int pp_logo = 2131099747;
            public const int pp_marketing_opt_in = 2131099769;
            public const int pp_next = 2131099788;
            public const int pp_no_thanks = 2131099751;
            public const int pp_no_user_info = 2131099827;
            public const int pp_not_authorized = 2131099761;
            public const int pp_not_authorized_expired = 2131099764;
            public const int pp_not_authorized_server = 2131099762;
            public const int pp_not_authorized_threshold = 2131099763;
            public const int pp_ok = 2131099789;
            public const int pp_opt_in_link = 2131099770;
            public const int pp_password = 2131099766;
            public const int pp_password_too_long = 2131099776;
            public const int pp_password_too_short = 2131099775;
            public const int pp_payment = 2131099812;
            public const int pp_payment_account = 2131099820;
            public const int pp_payment_bill_date = 2131099824;
            public const int pp_payment_email = 2131099819;
            public const int pp_payment_method = 2131099823;
            public const int pp_payment_name = 2131099821;
            public const int pp_payment_product = 2131099822;
            public const int pp_payment_receipt = 2131099825;
            public const int pp_payment_thanks = 2131099826;
            public const int pp_phone = 2131099810;
            public const int pp_plan_options = 2131099786;
            public const int pp_please_select = 2131099793;
            public const int pp_plus = 2131099748;
            public const int pp_product_details = 2131099792;
            public const int pp_purchase = 2131099794;
            public const int pp_reset_password = 2131099783;
            public const int pp_security_answer = 2131099802;
            public const int pp_security_question = 2131099801;
            public const int pp_see_options = 2131099752;
            public const int pp_sign_in = 2131099753;
            public const int pp_sign_in_footer = 2131099757;
            public const int pp_sign_in_header = 2131099756;
            public const int pp_sign_out = 2131099754;
            public const int pp_signed_in = 2131099759;
            public const int pp_signed_in_as = 2131099758;
            public const int pp_signed_out = 2131099760;
            public const int pp_state_province = 2131099807;
            public const int pp_submit = 2131099784;
            public const int pp_subscribe_now = 2131099750;
            public const int pp_tap_here = 2131099791;
            public const int pp_terms_and_conditions = 2131099767;
            public const int pp_terms_link = 2131099768;
            public const int pp_terms_not_checked = 2131099781;
            public const int pp_unknown_user = 2131099834;
            public const int pp_unrecognized = 2131099790;
            public const int pp_zip_postal = 2131099809;
            public const int premium_icon_lock = 2131099866;
            public const int premium_icon_unlock = 2131099867;
            public const int pull_refresh_title = 2131099907;
            public const int reading_pane_add_comment = 2131099852;
            public const int reading_pane_comments = 2131099853;
            public const int reading_pane_rss_also_like_text = 2131099855;
            public const int reading_pane_rss_more_from_text = 2131099854;
            public const int reading_pane_rss_search_the_web_text = 2131099851;
            public const int remove_bookmark = 2131099875;
            public const int resize_text = 2131099891;
            public const int settings = 2131099889;
            public const int settings_about_url = 2131099839;
            public const int settings_app_id = 2131099835;
            public const int settings_app_title = 2131099836;
            public const int settings_contact_url = 2131099838;
            public const int settings_crash_report_service_app_id = 2131099848;
            public const int settings_disqus_regex = 2131099841;
            public const int settings_disqus_url = 2131099840;
            public const int settings_facebook_key = 2131099843;
            public const int settings_hockey_app_id = 2131099847;
            public const int settings_push_notification_sender_ids = 2131099849;
            public const int settings_share_scheme = 2131099837;
            public const int settings_testflight_token = 2131099842;
            public const int settings_twitter_key = 2131099844;
            public const int settings_twitter_redirect_url = 2131099846;
            public const int settings_twitter_secretkey = 2131099845;
            public const int share_article_failure = 2131099872;
            public const int share_article_success = 2131099871;
            public const int store_picture_message = 2131099677;
            public const int store_picture_title = 2131099676;
            public const int tool_tip_bookmark_maincanvas1 = 2131099901;
            public const int tool_tip_bookmark_maincanvas2 = 2131099902;
            public const int tool_tip_bookmark_readingpane = 2131099899;
            public const int tool_tip_bookmark_readingpane_overflow = 2131099900;
            public const int tool_tip_notifications1 = 2131099903;
            public const int tool_tip_notifications2 = 2131099904;
            public const int tool_tip_notifications3 = 2131099905;
            public const int tool_tip_swipe = 2131099896;
            public const int tool_tip_swipe_OK = 2131099897;
            public const int tool_tip_swipe_in_bookmark = 2131099898;
            public const int twitter = 2131099893;
            public const int video_icon = 2131099863;
            // Added for this build (names the code uses that the designer file lacked); fresh values from 0x7f060400.
            public const int ApplicationBranch = 2131100672;
            public const int ApplicationHost = 2131100673;
            public const int ApplicationID = 2131100674;
            public const int Application_Error = 2131100675;
            public const int Application_Facebook_Like_Already_Liked = 2131100676;
            public const int Application_Facebook_Like_Failure = 2131100677;
            public const int Application_Facebook_Like_Success = 2131100678;
            public const int Application_Facebook_Share_Failure = 2131100679;
            public const int Application_Facebook_Share_Success = 2131100680;
            public const int CrashReportsKey = 2131100681;
            public const int DragToolTipBookmarks = 2131100682;
            public const int PixelServiceHost = 2131100683;
            public const int ReadingPanel_Bookmarks = 2131100684;
            public const int YieldManagerBaseUri = 2131100685;
            public const int appName = 2131100686;
            public const int bookmarksTitle = 2131100687;
            public const int btnComments = 2131100688;
            public const int close_confirmation = 2131100689;
            public const int confirmation_account = 2131100690;
            public const int confirmation_email = 2131100691;
            public const int confirmation_name = 2131100692;
            public const int confirmation_next_billing_date = 2131100693;
            public const int confirmation_payment_method = 2131100694;
            public const int confirmation_product = 2131100695;
            public const int create_account_title = 2131100696;
            public const int current_email_1 = 2131100697;
            public const int deepLinkingProtocol = 2131100698;
            public const int deeplink_manual = 2131100699;
            public const int err_badauth = 2131100700;
            public const int err_gen = 2131100701;
            public const int err_ok = 2131100702;
            public const int hockeyappId = 2131100703;
            public const int login_failed = 2131100704;
            public const int ok_button = 2131100705;
            public const int payment_confirmation_title = 2131100706;
            public const int payment_title = 2131100707;
            public const int pp_confirmation_overridable = 2131100708;
            public const int product_details = 2131100709;
            public const int products_offered = 2131100710;
            public const int readingpane_overflow_bookmark = 2131100711;
            public const int readingpane_overflow_bookmarked = 2131100712;
            public const int readingpane_overflow_comments = 2131100713;
            public const int readingpane_overflow_like = 2131100714;
            public const int readingpane_overflow_textresize = 2131100715;
            public const int select_question = 2131100716;
            public const int serverGcmKey = 2131100717;
            public const int sidebar_bookmarks = 2131100718;
            public const int sidebar_settings = 2131100719;
            public const int sign_terms_and_privacy_policy = 2131100720;
            public const int signed_out_message = 2131100721;
            public const int signin = 2131100722;
            public const int signin_option1_title = 2131100723;
            public const int signin_option2_title = 2131100724;
            public const int signin_title = 2131100725;
            public const int status_message1 = 2131100726;
            public const int status_message2 = 2131100727;
            public const int status_message3 = 2131100728;
            public const int string_GooglePlayServicesInitError = 2131100729;
            public const int subscription_failed = 2131100730;
            public const int user_not_authorized = 2131100731;
            public const int utils_filterOkButton = 2131100732;
            public const int valid_pw3 = 2131100733;
            public const int valid_pwbig = 2131100734;
            public const int valid_pwchr = 2131100735;
            public const int valid_un3 = 2131100736;
            public const int valid_unbig = 2131100737;
            public const int valid_unformat = 2131100738;
            public const int welcome_message = 2131100739;

            static String()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private String()
            {
            }
        }

        public class Style
        {
            public const int MyActionBar = 2131165338;
            public const int MyActionBarTabText = 2131165340;
            public const int MyActionBarTitleText = 2131165339;
            public const int NativeShareAlertDialog = 2131165336;
            public const int NoTitleDialog = 2131165333;
            public const int PressPlus = 2131165332;
            public const int EvtevelActionBarTheme = 2131165335;
            public const int EvtevelOverlayActionBarTheme = 2131165337;
            public const int TextAppearance_AppCompat_Base_CompactMenu_Dialog = 2131165284;
            public const int TextAppearance_AppCompat_Base_SearchResult = 2131165294;
            public const int TextAppearance_AppCompat_Base_SearchResult_Subtitle = 2131165296;
            public const int TextAppearance_AppCompat_Base_SearchResult_Title = 2131165295;
            public const int TextAppearance_AppCompat_Base_Widget_PopupMenu_Large = 2131165290;
            public const int TextAppearance_AppCompat_Base_Widget_PopupMenu_Small = 2131165291;
            public const int TextAppearance_AppCompat_Light_Base_SearchResult = 2131165297;
            public const int TextAppearance_AppCompat_Light_Base_SearchResult_Subtitle = 2131165299;
            public const int TextAppearance_AppCompat_Light_Base_SearchResult_Title = 2131165298;
            public const int TextAppearance_AppCompat_Light_Base_Widget_PopupMenu_Large = 2131165292;
            public const int TextAppearance_AppCompat_Light_Base_Widget_PopupMenu_Small = 2131165293;
            public const int TextAppearance_AppCompat_Light_SearchResult_Subtitle = 2131165238;
            public const int TextAppearance_AppCompat_Light_SearchResult_Title = 2131165237;
            public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Large = 2131165233;
            public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Small = 2131165234;
            public const int TextAppearance_AppCompat_SearchResult_Subtitle = 2131165236;
            public const int TextAppearance_AppCompat_SearchResult_Title = 2131165235;
            public const int TextAppearance_AppCompat_Widget_ActionBar_Menu = 2131165211;
            public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle = 2131165191;
            public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle_Inverse = 2131165193;
            public const int TextAppearance_AppCompat_Widget_ActionBar_Title = 2131165190;
            public const int TextAppearance_AppCompat_Widget_ActionBar_Title_Inverse = 2131165192;
            public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle = 2131165215;
            public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle_Inverse = 2131165217;
            public const int TextAppearance_AppCompat_Widget_ActionMode_Title = 2131165214;
            public const int TextAppearance_AppCompat_Widget_ActionMode_Title_Inverse = 2131165216;
            public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Menu = 2131165269;
            public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Subtitle = 2131165271;
            public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Subtitle_Inverse = 2131165273;
            public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Title = 2131165270;
            public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Title_Inverse = 2131165272;
            public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Subtitle = 2131165266;
            public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Subtitle_Inverse = 2131165268;
            public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Title = 2131165265;
            public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Title_Inverse = 2131165267;
            public const int TextAppearance_AppCompat_Widget_Base_DropDownItem = 2131165282;
            public const int TextAppearance_AppCompat_Widget_DropDownItem = 2131165218;
            public const int TextAppearance_AppCompat_Widget_PopupMenu_Large = 2131165231;
            public const int TextAppearance_AppCompat_Widget_PopupMenu_Small = 2131165232;
            public const int TextAppearance_Widget_AppCompat_Base_ExpandedMenu_Item = 2131165283;
            public const int TextAppearance_Widget_AppCompat_ExpandedMenu_Item = 2131165225;
            public const int Theme_AppCompat = 2131165304;
            public const int Theme_AppCompat_Base_CompactMenu = 2131165316;
            public const int Theme_AppCompat_Base_CompactMenu_Dialog = 2131165317;
            public const int Theme_AppCompat_CompactMenu = 2131165309;
            public const int Theme_AppCompat_CompactMenu_Dialog = 2131165310;
            public const int Theme_AppCompat_DialogWhenLarge = 2131165307;
            public const int Theme_AppCompat_Light = 2131165305;
            public const int Theme_AppCompat_Light_DarkActionBar = 2131165306;
            public const int Theme_AppCompat_Light_DialogWhenLarge = 2131165308;
            public const int Theme_Base = 2131165311;
            public const int Theme_Base_AppCompat = 2131165313;
            public const int Theme_Base_AppCompat_Dialog_FixedSize = 2131165320;
            public const int Theme_Base_AppCompat_Dialog_Light_FixedSize = 2131165321;
            public const int Theme_Base_AppCompat_DialogWhenLarge = 2131165318;
            public const int Theme_Base_AppCompat_DialogWhenLarge_Base = 2131165322;
            public const int Theme_Base_AppCompat_Light = 2131165314;
            public const int Theme_Base_AppCompat_Light_DarkActionBar = 2131165315;
            public const int Theme_Base_AppCompat_Light_DialogWhenLarge = 2131165319;
            public const int Theme_Base_AppCompat_Light_DialogWhenLarge_Base = 2131165323;
            public const int Theme_Base_Light = 2131165312;
            public const int Theme_FullScreen_Translucent = 2131165342;
            public const int Theme_IAPTheme = 2131165184;
            public const int Theme_MediaRouter = 2131165326;
            public const int Theme_MediaRouter_Light = 2131165327;
            public const int Theme_Splash = 2131165328;
            public const int Theme_Transparent = 2131165341;
            public const int ThemeLight = 2131165334;
            public const int Widget_AppCompat_ActionBar = 2131165185;
            public const int Widget_AppCompat_ActionBar_Solid = 2131165187;
            public const int Widget_AppCompat_ActionBar_TabBar = 2131165202;
            public const int Widget_AppCompat_ActionBar_TabText = 2131165208;
            public const int Widget_AppCompat_ActionBar_TabView = 2131165205;
            public const int Widget_AppCompat_ActionButton = 2131165196;
            public const int Widget_AppCompat_ActionButton_CloseMode = 2131165198;
            public const int Widget_AppCompat_ActionButton_Overflow = 2131165200;
            public const int Widget_AppCompat_ActionMode = 2131165212;
            public const int Widget_AppCompat_ActivityChooserView = 2131165241;
            public const int Widget_AppCompat_AutoCompleteTextView = 2131165239;
            public const int Widget_AppCompat_Base_ActionBar = 2131165243;
            public const int Widget_AppCompat_Base_ActionBar_Solid = 2131165245;
            public const int Widget_AppCompat_Base_ActionBar_TabBar = 2131165254;
            public const int Widget_AppCompat_Base_ActionBar_TabText = 2131165260;
            public const int Widget_AppCompat_Base_ActionBar_TabView = 2131165257;
            public const int Widget_AppCompat_Base_ActionButton = 2131165248;
            public const int Widget_AppCompat_Base_ActionButton_CloseMode = 2131165250;
            public const int Widget_AppCompat_Base_ActionButton_Overflow = 2131165252;
            public const int Widget_AppCompat_Base_ActionMode = 2131165263;
            public const int Widget_AppCompat_Base_ActivityChooserView = 2131165302;
            public const int Widget_AppCompat_Base_AutoCompleteTextView = 2131165300;
            public const int Widget_AppCompat_Base_DropDownItem_Spinner = 2131165278;
            public const int Widget_AppCompat_Base_ListPopupWindow = 2131165286;
            public const int Widget_AppCompat_Base_ListView_DropDown = 2131165280;
            public const int Widget_AppCompat_Base_ListView_Menu = 2131165285;
            public const int Widget_AppCompat_Base_PopupMenu = 2131165288;
            public const int Widget_AppCompat_Base_ProgressBar = 2131165275;
            public const int Widget_AppCompat_Base_ProgressBar_Horizontal = 2131165274;
            public const int Widget_AppCompat_Base_Spinner = 2131165276;
            public const int Widget_AppCompat_DropDownItem_Spinner = 2131165221;
            public const int Widget_AppCompat_Light_ActionBar = 2131165186;
            public const int Widget_AppCompat_Light_ActionBar_Solid = 2131165188;
            public const int Widget_AppCompat_Light_ActionBar_Solid_Inverse = 2131165189;
            public const int Widget_AppCompat_Light_ActionBar_TabBar = 2131165203;
            public const int Widget_AppCompat_Light_ActionBar_TabBar_Inverse = 2131165204;
            public const int Widget_AppCompat_Light_ActionBar_TabText = 2131165209;
            public const int Widget_AppCompat_Light_ActionBar_TabText_Inverse = 2131165210;
            public const int Widget_AppCompat_Light_ActionBar_TabView = 2131165206;
            public const int Widget_AppCompat_Light_ActionBar_TabView_Inverse = 2131165207;
            public const int Widget_AppCompat_Light_ActionButton = 2131165197;
            public const int Widget_AppCompat_Light_ActionButton_CloseMode = 2131165199;
            public const int Widget_AppCompat_Light_ActionButton_Overflow = 2131165201;
            public const int Widget_AppCompat_Light_ActionMode_Inverse = 2131165213;
            public const int Widget_AppCompat_Light_ActivityChooserView = 2131165242;
            public const int Widget_AppCompat_Light_AutoCompleteTextView = 2131165240;
            public const int Widget_AppCompat_Light_Base_ActionBar = 2131165244;
            public const int Widget_AppCompat_Light_Base_ActionBar_Solid = 2131165246;
            public const int Widget_AppCompat_Light_Base_ActionBar_Solid_Inverse = 2131165247;
            public const int Widget_AppCompat_Light_Base_ActionBar_TabBar = 2131165255;
            public const int Widget_AppCompat_Light_Base_ActionBar_TabBar_Inverse = 2131165256;
            public const int Widget_AppCompat_Light_Base_ActionBar_TabText = 2131165261;
            public const int Widget_AppCompat_Light_Base_ActionBar_TabText_Inverse = 2131165262;
            public const int Widget_AppCompat_Light_Base_ActionBar_TabView = 2131165258;
            public const int Widget_AppCompat_Light_Base_ActionBar_TabView_Inverse = 2131165259;
            public const int Widget_AppCompat_Light_Base_ActionButton = 2131165249;
            public const int Widget_AppCompat_Light_Base_ActionButton_CloseMode = 2131165251;
            public const int Widget_AppCompat_Light_Base_ActionButton_Overflow = 2131165253;
            public const int Widget_AppCompat_Light_Base_ActionMode_Inverse = 2131165264;
            public const int Widget_AppCompat_Light_Base_ActivityChooserView = 2131165303;
            public const int Widget_AppCompat_Light_Base_AutoCompleteTextView = 2131165301;
            public const int Widget_AppCompat_Light_Base_DropDownItem_Spinner = 2131165279;
            public const int Widget_AppCompat_Light_Base_ListPopupWindow = 2131165287;
            public const int Widget_AppCompat_Light_Base_ListView_DropDown = 2131165281;
            public const int Widget_AppCompat_Light_Base_PopupMenu = 2131165289;
            public const int Widget_AppCompat_Light_Base_Spinner = 2131165277;
            public const int Widget_AppCompat_Light_DropDownItem_Spinner = 2131165222;
            public const int Widget_AppCompat_Light_ListPopupWindow = 2131165227;
            public const int Widget_AppCompat_Light_ListView_DropDown = 2131165224;
            public const int Widget_AppCompat_Light_PopupMenu = 2131165229;
            public const int Widget_AppCompat_Light_Spinner_DropDown_ActionBar = 2131165220;
            public const int Widget_AppCompat_ListPopupWindow = 2131165226;
            public const int Widget_AppCompat_ListView_DropDown = 2131165223;
            public const int Widget_AppCompat_ListView_Menu = 2131165230;
            public const int Widget_AppCompat_PopupMenu = 2131165228;
            public const int Widget_AppCompat_ProgressBar = 2131165195;
            public const int Widget_AppCompat_ProgressBar_Horizontal = 2131165194;
            public const int Widget_AppCompat_Spinner_DropDown_ActionBar = 2131165219;
            public const int Widget_MediaRouter_Light_MediaRouteButton = 2131165325;
            public const int Widget_MediaRouter_MediaRouteButton = 2131165324;
            public const int com_facebook_loginview_default_style = 2131165329;
            public const int com_facebook_loginview_silver_style = 2131165330;
            public const int tooltip_bubble_text = 2131165331;
            // Added for this build (names the code uses that the designer file lacked); fresh values from 0x7f070400.
            public const int DialogTheme = 2131166208;

            static Style()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Style()
            {
            }
        }

        public class Styleable
        {
            public static int[] ActionBar = new int[] {
                    2130772014,
                    2130772015,
                    2130772016,
                    2130772017,
                    2130772018,
                    2130772019,
                    2130772020,
                    2130772021,
                    2130772022,
                    2130772023,
                    2130772024,
                    2130772025,
                    2130772026,
                    2130772027,
                    2130772028,
                    2130772029,
                    2130772030,
                    2130772031,
                    2130772032};
            public const int ActionBar_background = 10;
            public const int ActionBar_backgroundSplit = 12;
            public const int ActionBar_backgroundStacked = 11;
            public const int ActionBar_customNavigationLayout = 13;
            public const int ActionBar_displayOptions = 3;
            public const int ActionBar_divider = 9;
            public const int ActionBar_height = 1;
            public const int ActionBar_homeLayout = 14;
            public const int ActionBar_icon = 7;
            public const int ActionBar_indeterminateProgressStyle = 16;
            public const int ActionBar_itemPadding = 18;
            public const int ActionBar_logo = 8;
            public const int ActionBar_navigationMode = 2;
            public const int ActionBar_progressBarPadding = 17;
            public const int ActionBar_progressBarStyle = 15;
            public const int ActionBar_subtitle = 4;
            public const int ActionBar_subtitleTextStyle = 6;
            public const int ActionBar_title = 0;
            public const int ActionBar_titleTextStyle = 5;
            public static int[] ActionBarLayout = new int[] {
                    16842931};
            public const int ActionBarLayout_android_layout_gravity = 0;
            public static int[] ActionBarWindow = new int[] {
                    2130771977,
                    2130771978,
                    2130771979,
                    2130771980,
                    2130771981,
                    2130771982,
                    2130771983};
            public const int ActionBarWindow_windowActionBar = 0;
            public const int ActionBarWindow_windowActionBarOverlay = 1;
            public const int ActionBarWindow_windowFixedHeightMajor = 6;
            public const int ActionBarWindow_windowFixedHeightMinor = 4;
            public const int ActionBarWindow_windowFixedWidthMajor = 3;
            public const int ActionBarWindow_windowFixedWidthMinor = 5;
            public const int ActionBarWindow_windowSplitActionBar = 2;
            public static int[] ActionMenuItemView = new int[] {
                    16843071};
            public const int ActionMenuItemView_android_minWidth = 0;
            public static int[] ActionMenuView;
            public static int[] ActionMode = new int[] {
                    2130772015,
                    2130772019,
                    2130772020,
                    2130772024,
                    2130772026};
            public const int ActionMode_background = 3;
            public const int ActionMode_backgroundSplit = 4;
            public const int ActionMode_height = 0;
            public const int ActionMode_subtitleTextStyle = 2;
            public const int ActionMode_titleTextStyle = 1;
            public static int[] ActivityChooserView = new int[] {
                    2130772083,
                    2130772084};
            public const int ActivityChooserView_expandActivityOverflowButtonDrawable = 1;
            public const int ActivityChooserView_initialActivityCount = 0;
            public static int[] AdsAttrs = new int[] {
                    2130771971,
                    2130771972,
                    2130771973};
            public const int AdsAttrs_adSize = 0;
            public const int AdsAttrs_adSizes = 1;
            public const int AdsAttrs_adUnitId = 2;
            public static int[] CompatTextView = new int[] {
                    2130772086};
            public const int CompatTextView_textAllCaps = 0;
            public static int[] CustomMenuLayout = new int[] {
                    2130772133};
            public const int CustomMenuLayout_borderColor = 0;
            public static int[] EllipsizingTextViewSharp = new int[] {
                    2130772134};
            public const int EllipsizingTextViewSharp_ellipsizedMaxLines = 0;
            public static int[] LineStrokedTextView = new int[] {
                    2130772137,
                    2130772138,
                    2130772139,
                    2130772140};
            public const int LineStrokedTextView_strokeBorderPadding = 0;
            public const int LineStrokedTextView_strokeColor = 3;
            public const int LineStrokedTextView_strokeTextPadding = 1;
            public const int LineStrokedTextView_strokeWidth = 2;
            public static int[] LinearLayoutICS = new int[] {
                    2130772023,
                    2130772062,
                    2130772063};
            public const int LinearLayoutICS_divider = 0;
            public const int LinearLayoutICS_dividerPadding = 2;
            public const int LinearLayoutICS_showDividers = 1;
            public static int[] LoadingImageView = new int[] {
                    2130771974,
                    2130771975,
                    2130771976};
            public const int LoadingImageView_circleCrop = 2;
            public const int LoadingImageView_imageAspectRatio = 1;
            public const int LoadingImageView_imageAspectRatioAdjust = 0;
            public static int[] MediaRouteButton = new int[] {
                    16843071,
                    16843072,
                    2130772087};
            public const int MediaRouteButton_android_minHeight = 1;
            public const int MediaRouteButton_android_minWidth = 0;
            public const int MediaRouteButton_externalRouteEnabledDrawable = 2;
            public static int[] MenuGroup = new int[] {
                    16842766,
                    16842960,
                    16843156,
                    16843230,
                    16843231,
                    16843232};
            public const int MenuGroup_android_checkableBehavior = 5;
            public const int MenuGroup_android_enabled = 0;
            public const int MenuGroup_android_id = 1;
            public const int MenuGroup_android_menuCategory = 3;
            public const int MenuGroup_android_orderInCategory = 4;
            public const int MenuGroup_android_visible = 2;
            public static int[] MenuItem = new int[] {
                    16842754,
                    16842766,
                    16842960,
                    16843014,
                    16843156,
                    16843230,
                    16843231,
                    16843233,
                    16843234,
                    16843235,
                    16843236,
                    16843237,
                    16843375,
                    2130772054,
                    2130772055,
                    2130772056,
                    2130772057};
            public const int MenuItem_actionLayout = 14;
            public const int MenuItem_actionProviderClass = 16;
            public const int MenuItem_actionViewClass = 15;
            public const int MenuItem_android_alphabeticShortcut = 9;
            public const int MenuItem_android_checkable = 11;
            public const int MenuItem_android_checked = 3;
            public const int MenuItem_android_enabled = 1;
            public const int MenuItem_android_icon = 0;
            public const int MenuItem_android_id = 2;
            public const int MenuItem_android_menuCategory = 5;
            public const int MenuItem_android_numericShortcut = 10;
            public const int MenuItem_android_onClick = 12;
            public const int MenuItem_android_orderInCategory = 6;
            public const int MenuItem_android_title = 7;
            public const int MenuItem_android_titleCondensed = 8;
            public const int MenuItem_android_visible = 4;
            public const int MenuItem_showAsAction = 13;
            public static int[] MenuView = new int[] {
                    16842926,
                    16843052,
                    16843053,
                    16843054,
                    16843055,
                    16843056,
                    16843057,
                    18219093};
            public const int MenuView_android_headerBackground = 4;
            public const int MenuView_android_horizontalDivider = 2;
            public const int MenuView_android_itemBackground = 5;
            public const int MenuView_android_itemIconDisabledAlpha = 6;
            public const int MenuView_android_itemTextAppearance = 1;
            public const int MenuView_android_preserveIconSpacing = 7;
            public const int MenuView_android_verticalDivider = 3;
            public const int MenuView_android_windowAnimationStyle = 0;
            public static int[] MvxBinding = new int[] {
                    2130772092,
                    2130772093};
            public const int MvxBinding_MvxBind = 0;
            public const int MvxBinding_MvxLang = 1;
            public static int[] MvxControl = new int[] {
                    2130772094};
            public const int MvxControl_MvxTemplate = 0;
            public static int[] MvxImageView = new int[] {
                    2130772097};
            public const int MvxImageView_MvxSource = 0;
            public static int[] MvxListView = new int[] {
                    2130772095,
                    2130772096};
            public const int MvxListView_MvxDropDownItemTemplate = 1;
            public const int MvxListView_MvxItemTemplate = 0;
            public static int[] SearchView = new int[] {
                    16843039,
                    16843296,
                    16843364,
                    2130772067,
                    2130772068};
            public const int SearchView_android_imeOptions = 2;
            public const int SearchView_android_inputType = 1;
            public const int SearchView_android_maxWidth = 0;
            public const int SearchView_iconifiedByDefault = 3;
            public const int SearchView_queryHint = 4;
            public static int[] SignInButton = new int[] {
                    2130771968,
                    2130771969,
                    2130771970};
            public const int SignInButton_buttonSize = 0;
            public const int SignInButton_colorScheme = 1;
            public const int SignInButton_scopeUris = 2;
            public static int[] Spinner = new int[] {
                    16842927,
                    16843125,
                    16843126,
                    16843362,
                    16843436,
                    16843437,
                    2130772058,
                    2130772059,
                    2130772060,
                    2130772061};
            public const int Spinner_android_dropDownHorizontalOffset = 4;
            public const int Spinner_android_dropDownSelector = 1;
            public const int Spinner_android_dropDownVerticalOffset = 5;
            public const int Spinner_android_dropDownWidth = 3;
            public const int Spinner_android_gravity = 0;
            public const int Spinner_android_popupBackground = 2;
            public const int Spinner_disableChildrenWhenDisabled = 9;
            public const int Spinner_popupPromptView = 8;
            public const int Spinner_prompt = 6;
            public const int Spinner_spinnerMode = 7;
            public static int[] SwipeListView = new int[] {
                    2130772098,
                    2130772099,
                    2130772100,
                    2130772101,
                    2130772102,
                    2130772103,
                    2130772104,
                    2130772105,
                    2130772106,
                    2130772107,
                    2130772108,
                    2130772109};
            public const int SwipeListView_swipeActionLeft = 8;
            public const int SwipeListView_swipeActionRight = 9;
            public const int SwipeListView_swipeAnimationTime = 1;
            public const int SwipeListView_swipeBackView = 6;
            public const int SwipeListView_swipeCloseAllItemsWhenMoveList = 4;
            public const int SwipeListView_swipeDrawableChecked = 10;
            public const int SwipeListView_swipeDrawableUnchecked = 11;
            public const int SwipeListView_swipeFrontView = 5;
            public const int SwipeListView_swipeMode = 7;
            public const int SwipeListView_swipeOffsetLeft = 2;
            public const int SwipeListView_swipeOffsetRight = 3;
            public const int SwipeListView_swipeOpenOnLongPress = 0;
            public static int[] Theme = new int[] {
                    2130772048,
                    2130772049,
                    2130772050,
                    2130772051,
                    2130772052,
                    2130772053};
            public const int Theme_actionDropDownStyle = 0;
            public const int Theme_dropdownListPreferredItemHeight = 1;
            public const int Theme_listChoiceBackgroundIndicator = 5;
            public const int Theme_panelMenuListTheme = 4;
            public const int Theme_panelMenuListWidth = 3;
            public const int Theme_popupMenuStyle = 2;
            public static int[] UrlImageFrameControl = new int[] {
                    2130772135,
                    2130772136,
                    16843037};
            public const int UrlImageFrameControl_isGallery = 1;
            public const int UrlImageFrameControl_scale = 0;
            public static int[] View = new int[] {
                    16842970,
                    2130772033,
                    2130772034};
            public const int View_android_focusable = 0;
            public const int View_paddingEnd = 2;
            public const int View_paddingStart = 1;
            public static int[] com_facebook_friend_picker_fragment = new int[] {
                    2130772117};
            public const int com_facebook_friend_picker_fragment_multi_select = 0;
            public static int[] com_facebook_like_view = new int[] {
                    2130772128,
                    2130772129,
                    2130772130,
                    2130772131,
                    2130772132};
            public const int com_facebook_like_view_auxiliary_view_position = 3;
            public const int com_facebook_like_view_foreground_color = 0;
            public const int com_facebook_like_view_horizontal_alignment = 4;
            public const int com_facebook_like_view_object_id = 1;
            public const int com_facebook_like_view_style = 2;
            public static int[] com_facebook_login_view = new int[] {
                    2130772122,
                    2130772123,
                    2130772124,
                    2130772125};
            public const int com_facebook_login_view_confirm_logout = 0;
            public const int com_facebook_login_view_fetch_user_info = 1;
            public const int com_facebook_login_view_login_text = 2;
            public const int com_facebook_login_view_logout_text = 3;
            public static int[] com_facebook_picker_fragment = new int[] {
                    2130772110,
                    2130772111,
                    2130772112,
                    2130772113,
                    2130772114,
                    2130772115,
                    2130772116};
            public const int com_facebook_picker_fragment_done_button_background = 6;
            public const int com_facebook_picker_fragment_done_button_text = 4;
            public const int com_facebook_picker_fragment_extra_fields = 1;
            public const int com_facebook_picker_fragment_show_pictures = 0;
            public const int com_facebook_picker_fragment_show_title_bar = 2;
            public const int com_facebook_picker_fragment_title_bar_background = 5;
            public const int com_facebook_picker_fragment_title_text = 3;
            public static int[] com_facebook_place_picker_fragment = new int[] {
                    2130772118,
                    2130772119,
                    2130772120,
                    2130772121};
            public const int com_facebook_place_picker_fragment_radius_in_meters = 0;
            public const int com_facebook_place_picker_fragment_results_limit = 1;
            public const int com_facebook_place_picker_fragment_search_text = 2;
            public const int com_facebook_place_picker_fragment_show_search_box = 3;
            public static int[] com_facebook_profile_picture_view = new int[] {
                    2130772126,
                    2130772127};
            public const int com_facebook_profile_picture_view_is_cropped = 1;
            public const int com_facebook_profile_picture_view_preset_size = 0;
            // Added for this build: index of android:scaleType (0x0101011d), appended to UrlImageFrameControl above.
            public const int UrlImageFrameControl_android_scaleType = 2;

            static Styleable()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Styleable()
            {
            }
        }
    }
}
