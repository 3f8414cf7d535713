/*
 * Request identifying an app by AppId and AppGuid strings, plus platform and device, for changing
 * content syndication units.
 */
namespace Evtevel.Ads.Core.WebProtocol
{
  public class RequestChangeContentSyndicationUnits
  {
    #region Constructors
    public RequestChangeContentSyndicationUnits()
    {
    }
    #endregion

    #region Properties
    public string AppId { get; set; }

    public string AppGuid { get; set; }

    public string Platform { get; set; }

    public string Device { get; set; }
    #endregion
  }
}
