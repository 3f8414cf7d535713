/*
 * Enums whose integer values are the ids of the AdsDb catalogue, so a member can be cast to int
 * and passed to its lookups. Inventory ids are grouped by screen area: 1xx for the main canvas,
 * 2xx for the reading pane, 3xx for navigation.
 */
namespace Evtevel.Ads.Core
{
  public enum AdsDevicesTypes
  {
    Phone = 1,
    Tablet = 2
  }

  /// <summary>
  /// Each value is the AdsDevicesOs value plus the AdsDevicesTypes value, e.g. TabletAndroid 22 =
  /// Android 20 + Tablet 2; these equal Device.Id in AdsDb.
  /// </summary>
  public enum AdsDevices
  {
    PhoneIos = 11,
    TabletIos = 12,
    PhoneAndroid = 21,
    TabletAndroid = 22,
    PhoneWin8 = 31,
    TabletWin8 = 32,
    PhoneWeb = 41,
    TabletWeb = 42,
  }

  public enum AdsDevicesOs
  {
    Ios = 10,
    Android = 20,
    Win8 = 30,
    Web = 40,
  }

  /// <summary>
  /// Values equal Provider.Id in AdsDb, 11 through 18.
  /// </summary>
  public enum AdsProviders
  {
    AdMob = 11,
    SmartAd = 12,
    MoPub = 13,
    Leadbolt = 14,
    InMobi = 15,
    HouseAds = 16,
    AdColony = 17,
    Dfp = 18,
  }

  /// <summary>
  /// Within 101-108 and 201-210 each odd id is the landscape (_L) slot and the next even id the
  /// portrait (_P) one, e.g. 103 and 104.
  /// </summary>
  public enum AdsInventory
  {
    // Banners
    MC_BANNER_TOP_L = 101,
    MC_BANNER_TOP_P = 102,
    MC_BANNER_BOTTOM_L = 103,
    MC_BANNER_BOTTOM_P = 104,
    MC_BANNER_SECTION_L = 105,
    MC_BANNER_SECTION_P = 106,
    MC_BANNER_SLIDER_L = 107,
    MC_BANNER_SLIDER_P = 108,

    // Interstitials
    MC_INT_SPLASH = 111,
    MC_INT_SOFTEXIT = 112,
    MC_INT_PAGE_SWIPE = 113,
    MC_INT_RP = 114,

    RP_BANNER_TOP_L = 201,
    RP_BANNER_TOP_P = 202,
    RP_BANNER_BOTTOM_L = 203,
    RP_BANNER_BOTTOM_P = 204,
    RP_BANNER_ARTICLE_L = 205,
    RP_BANNER_ARTICLE_P = 206,
    RP_BANNER_ARTICLE_BOTTOM_L = 207,
    RP_BANNER_ARTICLE_BOTTOM_P = 208,
    RP_BANNER_ARTICLE_TOP_L = 209,
    RP_BANNER_ARTICLE_TOP_P = 210,
    RP_INT_ARTICLE_SWIPE = 211,
    INT_NAVIGATION = 301,

    // The names the core app uses. Each stands for the inventory of the same place and moment
    // above (portrait where the catalogue has both); places the catalogue lacks get ids of
    // their own.
    MainCenterTopBanner = MC_BANNER_TOP_P,
    MainCenterBottomBanner = MC_BANNER_BOTTOM_P,
    /// <summary>
    /// Because several names share one value, Enum.ToString or GetName on such a value may return
    /// any of them, so compare values, not names.
    /// </summary>
    TopBulletinBanner = MainCenterTopBanner,
    BottomBulletinBanner = MainCenterBottomBanner,
    ListBanner = MC_BANNER_SECTION_P,
    MainCenterRectangleBanner = MC_BANNER_SLIDER_P,
    HomeInitScreenInterstitial = MC_INT_SPLASH,
    SoftAppInterstitial = MC_INT_SOFTEXIT,
    Open5SectionInterstitial = MC_INT_PAGE_SWIPE,
    OpenSectionInterstital = MC_INT_RP,
    FlipArticleInterstital = RP_INT_ARTICLE_SWIPE,
    Open10SectionInterstitial = INT_NAVIGATION,
    reading_pane_top = RP_BANNER_TOP_P,
    reading_pane_bottom = RP_BANNER_BOTTOM_P,
    RectArticle = RP_BANNER_ARTICLE_P,
    RectTopArticle = RP_BANNER_ARTICLE_TOP_P,
    RectBottomArticle = RP_BANNER_ARTICLE_BOTTOM_P,
    /// <summary>
    /// These four ids have no Inventory entry in AdsDb, so GetInventory returns null for them.
    /// </summary>
    index_banner = 121,
    reading_pane_middle = 221,
    longform = 222,
    push_plus_episode_break = 223,
  }
}
