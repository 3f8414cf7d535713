/*
 * Builds a resolved ad unit from an ad unit transfer object and an ads configuration. The
 * constructor copies the unit's attributes and parses its "WxH" size. It then looks up an
 * inventory and a device by fixed ids, chosen by exact string matches on the transfer object's
 * fields. Finally it turns the unit's demand entries into Demand objects for providers found in
 * the configuration, highest priority first. CreateHouseAdUnit builds a fallback unit with a
 * single house demand instead. Properties have private setters, so only the constructor and the
 * factory assign them.
 */
#region
using System;
using System.Collections.Generic;
using System.Linq;
using Evtevel.Ads.Core.Entities;
using Evtevel.Ads.Core.WebProtocol;
using Evtevel.Plugin.Logger;

#endregion

namespace Evtevel.Ads.Core.Objects
{
    public class AdUnitObject
    {
        /// <summary>
        /// Only StringToAdTypesConverter writes to this logger, when an ad type string cannot be
        /// parsed.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof (AdUnitObject).Name);

        /// <summary>
        /// Checked before the enum parse, so a "Leaderboard" ad type becomes AdTypes.Banner without
        /// going through Enum.TryParse.
        /// </summary>
        private const string LEADERBOARD = "Leaderboard";

        /// <summary>
        /// Leaves every property null; CreateHouseAdUnit relies on it to fill properties through an
        /// object initializer.
        /// </summary>
        public AdUnitObject()
        {
        }

        /// <summary>
        /// Steps run in a fixed order: attributes, size, inventory, device, then demands. A null
        /// DemandManager leaves Demands as an empty list rather than null.
        /// </summary>
        public AdUnitObject(AdUnitDto adUnit, AdsConfiguration configuration)
        {
            // A null AdPlace becomes an empty Position. Type goes through
            // StringToAdTypesConverter, so an unknown string yields AdTypes.Undefined and a logged
            // error instead of an exception.
            AdUnitAttributes = new AdUnit
            {
                Id = adUnit.Id,
                AppId = adUnit.AppId,
                Enable = adUnit.IsEnabled,
                Frequency = adUnit.Frequency,
                DateCreated = adUnit.DateCreated,
                Position = adUnit.AdPlace ?? string.Empty,
                ShowAt = adUnit.ShowAtArticle,
                Name = adUnit.Title,
                ShowOnFirstEngagement = adUnit.IsOnFirstEngagement,
                Type = StringToAdTypesConverter(adUnit.AdType),
            };

            // "300x250" splits into two parts, giving Width 300 and Height 250. A null or empty
            // size, an uppercase "X", or "300x250x1" does not produce exactly two parts, so Width
            // and Height keep their defaults. int.Parse throws a FormatException if either part is
            // not a number, as in "axb".
            var adSizeCoordinates = (adUnit.AdSize ?? string.Empty).Split('x');
            if (adSizeCoordinates.Length == 2)
            {
                AdUnitAttributes.Width = int.Parse(adSizeCoordinates[0]);
                AdUnitAttributes.Height = int.Parse(adSizeCoordinates[1]);
            }

            // Either lookup returns null when no rule matches or the matching id is absent from
            // the configuration.
            Inventory = SelectInventory(configuration, adUnit);
            Device = SelectDevice(configuration, adUnit);
            Demands = new List<Demand>();

            if (adUnit.DemandManager != null)
            {
                // OrderByDescending is stable, so demands with equal priority keep their original
                // relative order in the resulting list.
                foreach (var demand in
                    adUnit.DemandManager.OrderByDescending(d => d.Priority))
                {
                    // Providers are matched by name, ignoring case. The demand's Source is
                    // replaced with the provider's own Name, and if several providers share a name
                    // the first one wins.
                    var provider =
                        configuration.Providers.Where(p => p.Name.Equals(demand.Source, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
                    // A demand whose source names no configured provider is dropped silently.
                    if (provider == null)
                    {
                        continue;
                    }

                    var newDemand = new Demand
                    {
                        Source = provider.Name,
                        Tag = demand.Tag,
                        UnitName = demand.UnitName,
                        Priority = demand.Priority,
                        Timeout = demand.Timeout,
                        Refresh = demand.Refresh,
                        IsInternal = demand.IsInternal,
                    };

                    // Zero counts as unset; a negative timeout or refresh is kept as it is.
                    if (newDemand.Timeout == 0)
                    {
                        newDemand.Timeout = 2000; // default load time out
                    }

                    if (newDemand.Refresh == 0)
                    {
                        newDemand.Refresh = 60000; // default refresh
                    }

                    Demands.Add(newDemand);
                }
            }
        }

        public Inventory Inventory { get; private set; }

        public List<Demand> Demands { get; private set; }

        public AdUnit AdUnitAttributes { get; private set; }

        public Device Device { get; private set; }

        /// <summary>
        /// Unlike the constructor, this matches the provider name "HouseAds" exactly and
        /// case-sensitively. It returns null when no such provider exists, even though Inventory
        /// and Device were already assigned. Inventory is always the entry with id 106, whatever
        /// the device, and it is null if that id is missing. Only Enable is set among the
        /// attributes.
        /// </summary>
        public static AdUnitObject CreateHouseAdUnit(Device device, AdsConfiguration configuration)
        {
            var adUnit = new AdUnitObject
            {
                AdUnitAttributes = new AdUnit
                {
                    Enable = true,
                },
                Inventory = configuration.Inventories.Where(a => a.Id == 106).FirstOrDefault(),
                Device = device
            };

            adUnit.Demands = new List<Demand>();
            var provider = configuration.Providers.Where(p => p.Name == "HouseAds").FirstOrDefault();
            if (provider == null)
            {
                return null;
            }

            // The house demand refreshes at 30000, half the constructor's default of 60000. Its
            // Priority, Tag and UnitName keep their type defaults.
            var houseDemand = new Demand
            {
                Source = provider.Name,
                Timeout = 2000,
                Refresh = 30000
            };

            adUnit.Demands.Add(houseDemand);
            return adUnit;
        }

        /// <summary>
        /// Works as an ordered rule table that returns the first match. All equality tests are
        /// exact and case-sensitive. AdPlace uses substring checks, so one place can set several
        /// flags at once. For example, Main Canvas, Portrait and "Intext Top" sets both isInText
        /// and isTop, and resolves to 106 before the later top rule for 102 is reached.
        /// </summary>
        private Inventory SelectInventory(AdsConfiguration configuration, AdUnitDto adUnit)
        {
            bool isMainCanvas = adUnit.AdPlacement == "Main Canvas";
            bool isReadingPane = adUnit.AdPlacement == "Reading Pane";
            bool isInterstitial = adUnit.AdPlacement == "Interstitial";
            bool isAdTypeRectangular = adUnit.AdType == "Rectangular";
            bool isAppearanceDependent = adUnit.Appearance == "Dependent";

            bool isSplash = adUnit.AdPlace == "Splash Screen";
            bool isNavigation = adUnit.AdPlace == "Navigation";
            bool isSoftExit = adUnit.AdPlace == "Soft Exit";

            // A null AdPlace is treated as empty, which makes all three substring flags false.
            bool isInText = (adUnit.AdPlace ?? string.Empty).Contains("Intext");
            bool isTop = (adUnit.AdPlace ?? string.Empty).Contains("Top");
            bool isBottom = (adUnit.AdPlace ?? string.Empty).Contains("Bottom");

            bool isOrientationLandscape = adUnit.Orientation == "Landscape";
            bool isOrientationPortrait = adUnit.Orientation == "Portrait";
            // On the main canvas, a Dependent appearance is enough for this rule even when the
            // place is not in-text.
            if (isMainCanvas)
            {
                if (isOrientationPortrait)
                {
                    if (isInText || isAppearanceDependent)
                    {
                        return configuration.Inventories.Where(a => a.Id == 106).FirstOrDefault();
                    }
                    
                }
            }
            if (isMainCanvas)
            {
                if (isOrientationLandscape)
                {
                    if (isInText || isAppearanceDependent)
                    {
                        return configuration.Inventories.Where(a => a.Id == 105).FirstOrDefault();
                    }
                    
                }
            }
           
            // The reading-pane in-text rules ignore appearance and ad type, unlike the later
            // reading-pane rules.
            if (isReadingPane)
            {
                if (isOrientationLandscape)
                {
                    if (isInText)
                    {
                        return configuration.Inventories.Where(a => a.Id == 205).FirstOrDefault();
                    }
                }
            }
            if (isReadingPane)
            {
                if (isOrientationPortrait)
                {
                    if (isInText)
                    {
                        return configuration.Inventories.Where(a => a.Id == 206).FirstOrDefault();
                    }
                }
            }

            // These four rules need the raw AdType string "Rectangular" (not the converted enum)
            // plus a top or bottom place. The later rules for 201–204 explicitly exclude
            // rectangular, so for a given pane, position and orientation exactly one of the two
            // groups applies.
            if (isReadingPane)
            {
                if (isOrientationLandscape)
                {
                    if (isAdTypeRectangular)
                    {
                        if (isBottom)
                        {
                            return configuration.Inventories.Where(a => a.Id == 207).FirstOrDefault();
                        }
                    }
                }
            }
            if (isReadingPane)
            {
                if (isOrientationPortrait)
                {
                    if (isAdTypeRectangular)
                    {
                        if (isBottom)
                        {
                            return configuration.Inventories.Where(a => a.Id == 208).FirstOrDefault();
                        }
                    }
                }
            }
            if (isReadingPane)
            {
                if (isOrientationLandscape)
                {
                    if (isAdTypeRectangular)
                    {
                        if (isTop)
                        {
                            return configuration.Inventories.Where(a => a.Id == 209).FirstOrDefault();
                        }
                    }
                }
            }
            if (isReadingPane)
            {
                if (isOrientationPortrait)
                {
                    if (isAdTypeRectangular)
                    {
                        if (isTop)
                        {
                            return configuration.Inventories.Where(a => a.Id == 210).FirstOrDefault();
                        }
                    }
                }
            }
            // The main-canvas top and bottom rules check no ad type. A unit with neither
            // orientation set falls past them.
            if (isMainCanvas)
            {
                if (isTop)
                {
                    if (isOrientationLandscape)
                    {
                        return configuration.Inventories.Where(a => a.Id == 101).FirstOrDefault();
                    }
                }
            }
            if (isMainCanvas)
            {
                if (isBottom)
                {
                    if (isOrientationLandscape)
                    {
                        return configuration.Inventories.Where(a => a.Id == 103).FirstOrDefault();
                    }
                }
            }
            if (isMainCanvas)
            {
                if (isTop)
                {
                    if (isOrientationPortrait)
                    {
                        return configuration.Inventories.Where(a => a.Id == 102).FirstOrDefault();
                    }
                }
            }
            if (isMainCanvas)
            {
                if (isBottom)
                {
                    if (isOrientationPortrait)
                    {
                        return configuration.Inventories.Where(a => a.Id == 104).FirstOrDefault();
                    }
                }
            }
            // The non-rectangular reading-pane rules. For example, Reading Pane, Bottom, Portrait
            // with an AdType of "Banner" reaches 204.
            if (isReadingPane)
            {
                if (isTop)
                {
                    if (isOrientationLandscape)
                    {
                        if (!isAdTypeRectangular)
                        {
                            return configuration.Inventories.Where(a => a.Id == 201).FirstOrDefault();
                        }
                    }
                }
            }
            if (isReadingPane)
            {
                if (isBottom)
                {
                    if (isOrientationLandscape)
                    {
                        if (!isAdTypeRectangular)
                        {
                            return configuration.Inventories.Where(a => a.Id == 203).FirstOrDefault();
                        }
                    }
                }
            }
            if (isReadingPane)
            {
                if (isTop)
                {
                    if (isOrientationPortrait)
                    {
                        if (!isAdTypeRectangular)
                        {
                            return configuration.Inventories.Where(a => a.Id == 202).FirstOrDefault();
                        }
                    }
                }
            }
            if (isReadingPane)
            {
                if (isBottom)
                {
                    if (isOrientationPortrait)
                    {
                        if (!isAdTypeRectangular)
                        {
                            return configuration.Inventories.Where(a => a.Id == 204).FirstOrDefault();
                        }
                    }
                }
            }
            // Navigation is matched on the exact AdPlace value with no orientation check, so "Top
            // Navigation" would not match here.
            if (isMainCanvas)
            {
                if (isNavigation)
                {
                    return configuration.Inventories.Where(a => a.Id == 113).FirstOrDefault();
                }
            }
            if (isReadingPane)
            {
                if (isNavigation)
                {
                    return configuration.Inventories.Where(a => a.Id == 211).FirstOrDefault();
                }
            }
            // The interstitial rules look only at the placement and the exact place: Navigation,
            // Soft Exit or Splash Screen.
            if (isInterstitial)
            {
                if (isNavigation)
                {
                    return configuration.Inventories.Where(a => a.Id == 301).FirstOrDefault();
                }
            }
            if (isInterstitial)
            {
                if (isSoftExit)
                {
                    return configuration.Inventories.Where(a => a.Id == 112).FirstOrDefault();
                }
            }
            if (isInterstitial)
            {
                if (isSplash)
                {
                    return configuration.Inventories.Where(a => a.Id == 111).FirstOrDefault();
                }
            }
            // Reached for any unlisted combination, such as a Main Canvas unit with no orientation
            // and no in-text, dependent, top, bottom or navigation flag.
            return null;
        }

        /// <summary>
        /// Maps the exact Device and Platform pair to one of six device ids. For example, Tablet
        /// with Android selects 22. Any other value, or a different letter case, returns null.
        /// </summary>
        private Device SelectDevice(AdsConfiguration configuration, AdUnitDto adUnit)
        {
            if (adUnit.Device == "Phone" && adUnit.Platform == "iOS")
            {
                return configuration.Devices.Where(d => d.Id == 11).FirstOrDefault();
            }

            if (adUnit.Device == "Tablet" && adUnit.Platform == "iOS")
            {
                return configuration.Devices.Where(d => d.Id == 12).FirstOrDefault();
            }

            if (adUnit.Device == "Phone" && adUnit.Platform == "Android")
            {
                return configuration.Devices.Where(d => d.Id == 21).FirstOrDefault();
            }

            if (adUnit.Device == "Tablet" && adUnit.Platform == "Android")
            {
                return configuration.Devices.Where(d => d.Id == 22).FirstOrDefault();
            }

            if (adUnit.Device == "Phone" && adUnit.Platform == "Web")
            {
                return configuration.Devices.Where(d => d.Id == 41).FirstOrDefault();
            }

            if (adUnit.Device == "Tablet" && adUnit.Platform == "Web")
            {
                return configuration.Devices.Where(d => d.Id == 42).FirstOrDefault();
            }

            return null;
        }

        private AdTypes StringToAdTypesConverter(string stringAdType)
        {
            if (stringAdType == LEADERBOARD)
            {
                return AdTypes.Banner;
            }
            AdTypes adTypes;
            // Enum.TryParse is called without ignoreCase, so matching is case-sensitive. A null
            // string also fails here and returns Undefined.
            if (!Enum.TryParse(stringAdType, out adTypes))
            {
                Logger.ErrorFormat("Could not parse string '{0}' to AdTypes Enum", stringAdType);
                return AdTypes.Undefined;
            }
            return adTypes;
        }

        /// <summary>
        /// string.Format renders a null Inventory, AdUnitAttributes or Device as an empty string,
        /// so this works on units from either construction path.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}, {1}, {2}", Inventory, AdUnitAttributes, Device);
        }
    }
}
