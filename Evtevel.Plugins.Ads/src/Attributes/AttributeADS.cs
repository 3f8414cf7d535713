/*
 * Shared string keys and sizes for the ads plugin: targeting and datapoint key names, ad type
 * names, fixed width and height pairs for rectangular and banner ads, a default radius and the two
 * gender values.
 */
using System.Collections.Generic;


namespace Evtevel.Plugins.Ads.Attributes
{
    /// <summary>
    /// Static class for Ads application level Attribute
    /// </summary>
    public class AttributeADS
    {
        public static string TARGETING_ACTIVE_CHANNEL = "channel";
        public static string RAIDUS = "Radius";
        public static string ADID = "ADID";
        public static string URL = "URL";
        public const string LATITUDE = "Latitude";
        public const string LONGITUDE = "Longitude";
        public const string LOCATION = "Location";
        public const string AGE = "age";
        public const string GENDER = "gender";
        public static string ADTYPE_INTERSTITIAL = "Interstitial";
        public static string ADTYPE_RECTANGULAR = "Rectangular";
        public static string ADTYPE_BANNER = "Banner";
        public static string IS_INTERNAL = "IsInternal";


        /// <summary>
        /// Width and height pairs: 300 by 250 for rectangular ads and 320 by 50 for banners.
        /// </summary>
        public const int RECTANGULAR_W = 300;
        public const int RECTANGULAR_H = 250;
        public const int BANNER_W = 320;
        public const int BANNER_H = 50;

        public const float DEFAULT_RADIUS = 100;

        public const string GENDER_MALE = "male";
        public const string GENDER_FEMALE = "female";

        /// <summary>
        /// Built only from const keys, so its three entries never depend on the order in which
        /// static fields are initialized.
        /// </summary>
        public static IEnumerable<string> DATAPOINT_TYPES = new List<string>
        {
            LOCATION,
            AGE,
            GENDER,
        };
    }
}
