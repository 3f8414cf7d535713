namespace Evtevel.Core.Helper
{
    /// <summary>
    /// Where a clicked URL comes from: an ordinary link, or a syndication provider's unit.
    /// </summary>
    public enum UrlSourceTypes
    {
        None,
        SyndicationProvider
    }
}
