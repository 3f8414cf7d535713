/*
 * Holds a fixed in-memory catalogue of devices, ad providers and inventory slots, built in full by
 * the constructor. The three lists are exposed as live List instances and searched by id through
 * the Get methods, which return null on a miss. Ids here are the integer values of the AdsDevices,
 * AdsProviders and AdsInventory enums, so a caller can cast an enum member and pass it in. Each
 * AdsDb instance builds its own lists, so changes made through one instance's properties are not
 * seen by another.
 */
using System.Collections.Generic;
using System.Linq;

using Evtevel.Ads.Core.Entities;

namespace Evtevel.Ads.Core
{
  /// <summary>
  /// Ids are unique within each list, but Inventory names repeat (ReadingPaneArticleBanner appears
  /// six times, for 205 to 210), so only Id identifies an entry.
  /// </summary>
  public class AdsDb
  {
    #region Fields
    /// <summary>
    /// Eight devices: the id's tens digit is the OS (1 iOS, 2 Android, 3 Windows8, 4 Web) and its
    /// units digit 1 for phone, 2 for tablet.
    /// </summary>
    private readonly List<Device> _devices;

    /// <summary>
    /// Eight providers with ids 11 to 18 in order, each with a Name and a Link string.
    /// </summary>
    private readonly List<Provider> _providers;

    /// <summary>
    /// Entries are not stored in id order (114 comes before 111, 203 before 201), so nothing may
    /// index into this list by position; look entries up by Id.
    /// </summary>
    private readonly List<Inventory> _inventories;
    #endregion

    #region Constructors
    /// <summary>
    /// Fills all three lists; no other code in the class adds or removes entries.
    /// </summary>
    public AdsDb()
    {
      // devices
      _devices = new List<Device>
      {
        new Device { Id = 11, Type = "Phone", OS = "iOS" },
        new Device { Id = 12, Type = "Tablet", OS = "iOS" },
        new Device { Id = 21, Type = "Phone", OS = "Android" },
        new Device { Id = 22, Type = "Tablet", OS = "Android" },
        new Device { Id = 31, Type = "Phone", OS = "Windows8" },
        new Device { Id = 32, Type = "Tablet", OS = "Windows8" },
        new Device { Id = 41, Type = "Phone", OS = "Web" },
        new Device { Id = 42, Type = "Tablet", OS = "Web" }
      };

      // providers
      _providers = new List<Provider>
      {
        new Provider { Id = 11, Name = "AdMob", Link = "http://www.google.com/ads/admob/"},
        new Provider { Id = 12, Name = "SmartAd", Link = "http://www.smartadserver.com"},
        new Provider { Id = 13, Name = "MoPub", Link = "http://www.mopub.com/"},
        new Provider { Id = 14, Name = "Leadbolt", Link = "https://www.leadboltnetwork.net/publisher/login"},
        new Provider { Id = 15, Name = "InMobi", Link = "http://www.inmobi.com/"},
        new Provider { Id = 16, Name = "HouseAds", Link = "http://www.publisher.example/"},
        new Provider { Id = 17, Name = "AdColony", Link = "http://www.adcolony.com/"},
        new Provider { Id = 18, Name = "Dfp", Link = "https://www.google.com/doubleclick/"},
      };

      // inventories
      _inventories = new List<Inventory>
      {
        new Inventory
        {
          // Size is a width-x-height string such as 728x90 for banners and string.Empty for the
          // full-screen entries (111-114, 211, 301), so check for empty before splitting it;
          // Orientation is Landscape, Portrait or Both.
          Id = 101,
          Name = "MainCanvasLandscapeTopBanner",
          Type = "Independent",
          SubType = "Leaderboard",
          Orientation = "Landscape",
          Placement = "Top",
          Size = "728x90",
          Description = "Banner on top screen in landscape"
        },
        new Inventory
        {
          Id = 102,
          Name = "MainCanvasPortraitTopBanner",
          Type = "Independent",
          SubType = "Full-Size Banner",
          Orientation = "Portrait",
          Placement = "Top",
          Size = "468x60",
          Description = "Banner on top screen in portrait"
        },
        new Inventory
        {
          Id = 103,
          Name = "MainCanvasLandscapeBottomBanner",
          Type = "Independent",
          SubType = "Leaderboard",
          Orientation = "Landscape",
          Placement = "Bottom",
          Size = "728x90",
          Description = "Banner on bottom screen in landscape"
        },
        new Inventory
        {
          Id = 104,
          Name = "MainCanvasPortraitBottomBanner",
          Type = "Independent",
          SubType = "Full-Size Banner",
          Orientation = "Portrait",
          Placement = "Bottom",
          Size = "468x60",
          Description = "Banner on bottom screen in portrait"
        },
        new Inventory
        {
          Id = 105,
          Name = "MainCanvasAdsSectionLandscape",
          Type = "Dependent",
          SubType = "Medium Banner",
          Orientation = "Both",
          Placement = "Center",
          Size = "300x250",
          Description = "Banner on article section"
        },
        new Inventory
        {
          Id = 106,
          Name = "MainCanvasAdsSectionPortrait",
          Type = "Dependent",
          SubType = "Medium Banner",
          Orientation = "Both",
          Placement = "Center",
          Size = "300x250",
          Description = "Banner on article section"
        },
        new Inventory
        {
          Id = 107,
          Name = "MainCanvasAdsSliderLandscape",
          Type = "Independent",
          SubType = "Medium Banner",
          Orientation = "Landscape",
          Placement = "Center",
          Size = "300x250",
          Description = "Slider Banner on main canvas"
        },
        new Inventory
        {
          Id = 108,
          Name = "MainCanvasAdsSliderPortrait",
          Type = "Independent",
          SubType = "Medium Banner",
          Orientation = "Portrait",
          Placement = "Center",
          Size = "300x250",
          Description = "Slider Banner on main canvas"
        },
        new Inventory
        {
          Id = 114,
          Name = "MainCanvasToReadingPaneTransition",
          Type = "Independent",
          SubType = "Full-screen banner",
          Orientation = "Both",
          Placement = "Center",
          Size = string.Empty,
          Description = "Full screen interstital when open article from main canvas"
        },
        new Inventory
        {
          Id = 113,
          Name = "MainCanvasSwipeTransition",
          Type = "Independent",
          SubType = "Full-screen banner",
          Orientation = "Both",
          Placement = "Center",
          Size = string.Empty,
          Description = "Full screen interstital when swipe page on main canvas"
        },
        new Inventory
        {
          Id = 111,
          Name = "MainCanvasSplashScreen",
          Type = "Independent",
          SubType = "Full-screen banner",
          Orientation = "Both",
          Placement = "Center",
          Size = string.Empty,
          Description = "Full screen interstital when open main canvas"
        },
        new Inventory
        {
          Id = 112,
          Name = "MainCanvasSoftExit",
          Type = "Independent",
          SubType = "Full-screen banner",
          Orientation = "Both",
          Placement = "Center",
          Size = string.Empty,
          Description = "Full screen interstital when open again main canvas"
        },
        new Inventory
        {
          Id = 203,
          Name = "ReadingPaneBottomBanner",
          Type = "Independent",
          SubType = "Leaderboard",
          Orientation = "Landscape",
          Placement = "Bottom",
          Size = "728x90",
          Description = "Banner on reading pane bottom screen"
        },
        new Inventory
        {
          Id = 204,
          Name = "ReadingPaneBottomBanner",
          Type = "Independent",
          SubType = "Leaderboard",
          Orientation = "Portrait",
          Placement = "Bottom",
          Size = "728x90",
          Description = "Banner on reading pane bottom screen"
        },
        new Inventory
        {
          Id = 201,
          Name = "ReadingPaneTopBanner",
          Type = "Independent",
          SubType = "Leaderboard",
          Orientation = "Landscape",
          Placement = "Top",
          Size = "728x90",
          Description = "Banner on reading pane top screen"
        },
        new Inventory
        {
          Id = 202,
          Name = "ReadingPaneTopBanner",
          Type = "Independent",
          SubType = "Leaderboard",
          Orientation = "Portrait",
          Placement = "Top",
          Size = "728x90",
          Description = "Banner on reading pane top screen"
        },
        new Inventory
        {
          Id = 205,
          Name = "ReadingPaneArticleBanner",
          Type = "Dependent",
          SubType = "Medium Banner",
          Orientation = "Lanscape",
          Placement = "Center",
          Size = "300x250",
          Description = "Banner inside article text in reading pane"
        },
        new Inventory
        {
          Id = 206,
          Name = "ReadingPaneArticleBanner",
          Type = "Dependent",
          SubType = "Medium Banner",
          Orientation = "Portrait",
          Placement = "Center",
          Size = "300x250",
          Description = "Banner inside article text in reading pane"
        },
        new Inventory
        {
          Id = 207,
          Name = "ReadingPaneArticleBanner",
          Type = "Dependent",
          SubType = "Medium Banner",
          Orientation = "Lanscape",
          Placement = "Bottom",
          Size = "300x250",
          Description = "Banner inside article text in reading pane at the bottom"
        },
        new Inventory
        {
          Id = 208,
          Name = "ReadingPaneArticleBanner",
          Type = "Dependent",
          SubType = "Medium Banner",
          Orientation = "Portrait",
          Placement = "Bottom",
          Size = "300x250",
          Description = "Banner inside article text in reading pane at the bottom"
        },
        new Inventory
        {
          Id = 209,
          Name = "ReadingPaneArticleBanner",
          Type = "Dependent",
          SubType = "Medium Banner",
          Orientation = "Lanscape",
          Placement = "Top",
          Size = "300x250",
          Description = "Banner inside article text in reading pane at the top"
        },
        new Inventory
        {
          Id = 210,
          Name = "ReadingPaneArticleBanner",
          Type = "Dependent",
          SubType = "Medium Banner",
          Orientation = "Portrait",
          Placement = "Top",
          Size = "300x250",
          Description = "Banner inside article text in reading pane at the top"
        },
        new Inventory
        {
          Id = 211,
          Name = "ReadingPaneSwipeArticle",
          Type = "Independent",
          SubType = "Full-screen banner",
          Orientation = "Both",
          Placement = "Center",
          Size = string.Empty,
          Description = "Full screen interstital when changing article from reading pane"
        },
        new Inventory
        {
          Id = 301,
          Name = "EngagementNavigation",
          Type = "Independent",
          SubType = "Full-screen banner",
          Orientation = "Both",
          Placement = "Center",
          Size = string.Empty,
          Description = "Full screen interstital when navigating engagement"
        }
      };
    }
    #endregion

    #region Properties
    /// <summary>
    /// Returns the same list GetDevice searches, not a copy, so adding or removing here changes
    /// what the lookup finds.
    /// </summary>
    public List<Device> Devices
    {
      get
      {
        return _devices;
      }
    }

    /// <summary>
    /// Same live list that GetProvider searches; eight entries.
    /// </summary>
    public List<Provider> Providers
    {
      get
      {
        return _providers;
      }
    }

    /// <summary>
    /// Same live list that GetInventory searches; it holds 24 entries, and the AdsInventory ids 121
    /// and 221-223 are not among them.
    /// </summary>
    public List<Inventory> Inventories
    {
      get
      {
        return _inventories;
      }
    }
    #endregion

    #region Public methods
    // get provider
    public Provider GetProvider(int providerId)
    {
      // Linear scan returning the first provider whose Id matches, or null; e.g. GetProvider(13)
      // returns the third entry, while 19 returns null since ids stop at 18.
      return _providers.Where(p => p.Id == providerId).FirstOrDefault();
    }

    // get device
    public Device GetDevice(int deviceId)
    {
      // Same scan over devices; GetDevice((int)AdsDevices.TabletWeb) passes 42 and returns the
      // last entry, while a bare OS value such as 20 matches nothing.
      return _devices.Where(d => d.Id == deviceId).FirstOrDefault();
    }

    // get inventory
    public Inventory GetInventory(int inventoryId)
    {
      // Same scan over inventories; aliases resolve to their target id, so
      // (int)AdsInventory.ListBanner is 106 and returns MainCanvasAdsSectionPortrait, while
      // index_banner (121) returns null, so check the result before use.
      return _inventories.Where(i => i.Id == inventoryId).FirstOrDefault();
    }
    #endregion
  }
}
