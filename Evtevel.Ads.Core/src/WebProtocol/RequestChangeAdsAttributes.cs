/*
 * Request identifying an app by AppId and AppGuid strings, plus platform and device, for changing
 * ad attributes.
 */
namespace Evtevel.Ads.Core.WebProtocol
{
  public class RequestChangeAdsAttributes
  {
    #region Constructors
    public RequestChangeAdsAttributes()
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
