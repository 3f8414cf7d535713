/*
 * Plain data holder for one house banner: HouseAdsSdk fills it, and HouseAd reads Icon for the
 * image to show.
 */
namespace Evtevel.Plugins.Ads.Proxy
{
    public class HouseAdBanner
    {
        public HouseAdBanner(string name, string type, string icon, string link)
        {
            Name = name;
            Type = type;
            Icon = icon;
            Link = link;
        }

        public string Name { get; set; }

        public string Type { get; set; }

        public string Icon { get; set; }

        public string Link { get; set; }
    }

}
