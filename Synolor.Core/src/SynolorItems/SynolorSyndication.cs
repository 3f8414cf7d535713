/*
 * A syndication item that passes the fixed name "Syndication" and the given class type to
 * SynolorItem and keeps its provider.
 */
namespace Synolor.Core.SynolorItems
{
    public class SynolorSyndication : SynolorItem
    {
        public SynolorSyndication(string provider, string classType) : base("Syndication", classType)
        {
            Provider = provider;
        }
        public string Provider { get; set; }
    }
}
