// Stand-in for Mono.Android (Android.Resource, Android.Manifest: framework resource ids): no Android device or Java VM here.
using System.Collections.Generic;

namespace Android
{
    public sealed class Resource
    {
        public sealed class Attribute
        {
            public const int Checked = 16843014;
            public const int ProgressBarStyleLarge = 16842874;
            public const int ProgressBarStyle = 16842871;
            public const int StateChecked = 16842912;
            public const int StateEnabled = 16842910;
            public const int StateFocused = 16842908;
            public const int StatePressed = 16842919;
            public const int StateSelected = 16842913;
            public const int StateActivated = 16843518;
            public const int ActionBarSize = 16843499;
            public const int SelectableItemBackground = 16843534;
            public const int TextAppearanceMedium = 16842817;
        }

        public sealed class Color
        {
            public const int White = 17170443;
            public const int Black = 17170444;
            public const int Transparent = 17170445;
            public const int HoloBlueLight = 17170450;
            public const int HoloBlueDark = 17170451;
            public const int HoloGreenLight = 17170452;
            public const int HoloGreenDark = 17170453;
            public const int HoloRedLight = 17170454;
            public const int HoloRedDark = 17170455;
            public const int HoloPurple = 17170456;
            public const int HoloOrangeLight = 17170457;
            public const int HoloOrangeDark = 17170458;
            public const int HoloBlueBright = 17170459;

            /// <summary>
            /// Values exists only in this stub: Mono.Android's Resource.Color holds just the const
            /// resource ids above, while this table maps each color name to a packed 32-bit color
            /// value.
            /// </summary>
            internal static readonly Dictionary<string, int> Values = new Dictionary<string, int>
            {
                { "White", unchecked((int)0xffffffff) },
                { "Black", unchecked((int)0xff000000) },
                { "Transparent", 0 },
                { "HoloBlueLight", unchecked((int)0xff33b5e5) },
                { "HoloBlueDark", unchecked((int)0xff0099cc) },
                { "HoloGreenLight", unchecked((int)0xff99cc00) },
                { "HoloGreenDark", unchecked((int)0xff669900) },
                { "HoloRedLight", unchecked((int)0xffff4444) },
                { "HoloRedDark", unchecked((int)0xffcc0000) },
                { "HoloPurple", unchecked((int)0xffaa66cc) },
                { "HoloOrangeLight", unchecked((int)0xffffbb33) },
                { "HoloOrangeDark", unchecked((int)0xffff8800) },
                { "HoloBlueBright", unchecked((int)0xff00ddff) },
            };
        }

        public sealed class Drawable
        {
            public const int IcDialogAlert = 17301543;
            public const int IcDialogInfo = 17301659;
            public const int IcMenuShare = 17301586;
            public const int ListSelectorBackground = 17301602;
        }

        public sealed class Id
        {
            public const int Content = 16908290;
            public const int List = 16908298;
            public const int Text1 = 16908308;
            public const int Text2 = 16908309;
            public const int Home = 16908332;
            public const int Empty = 16908292;
        }

        public sealed class Layout
        {
            public const int SimpleListItem1 = 17367043;
            public const int SimpleListItem2 = 17367044;
            public const int SimpleSpinnerItem = 17367048;
            public const int SimpleSpinnerDropDownItem = 17367049;
            public const int SimpleDropDownItem1Line = 17367050;
        }

        public sealed class String
        {
            public const int Ok = 17039370;
            public const int Cancel = 17039360;
            public const int Yes = 17039379;
            public const int No = 17039369;
        }

        public sealed class Style
        {
            public const int Theme = 16973829;
            public const int ThemeTranslucent = 16973839;
            public const int ThemeHoloLight = 16973934;
            public const int ThemeDialog = 16973835;
        }

        public sealed class Animation
        {
            public const int FadeIn = 17432576;
            public const int FadeOut = 17432577;
            public const int SlideInLeft = 17432578;
            public const int SlideOutRight = 17432579;
        }

        public sealed class Dimension
        {
            public const int AppIconSize = 17104896;
        }
    }

    public sealed class Manifest
    {
        public sealed class Permission
        {
            public const string Internet = "android.permission.INTERNET";
            public const string AccessNetworkState = "android.permission.ACCESS_NETWORK_STATE";
            public const string AccessWifiState = "android.permission.ACCESS_WIFI_STATE";
            public const string ReadPhoneState = "android.permission.READ_PHONE_STATE";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
            public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
            public const string Vibrate = "android.permission.VIBRATE";
            public const string WakeLock = "android.permission.WAKE_LOCK";
            public const string GetAccounts = "android.permission.GET_ACCOUNTS";
        }
    }
}
