/*
 * An ad item that passes the fixed name "Ads" and the given class type to SynolorItem and keeps
 * its provider.
 */
namespace Synolor.Core.SynolorItems
{
    public class SynolorAds : SynolorItem
    {
        public SynolorAds(string provider, string classType)
            : base("Ads", classType)
        {
            Provider = provider;
        }

        public string Provider { get; set; }
    }
}
