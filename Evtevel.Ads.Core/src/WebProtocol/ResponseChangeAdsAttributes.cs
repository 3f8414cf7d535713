/*
 * Response to an ad-attributes change: inherits Error and ErrorCode, and adds the change time and
 * the count of ad units.
 */
using System;
using System.Runtime.Serialization;

namespace Evtevel.Ads.Core.WebProtocol
{
  [DataContract]
  public class ResponseChangeAdsAttributes : ObjectErrorCode
  {
    #region Constructors
    public ResponseChangeAdsAttributes()
    {
    }
    #endregion

    #region Properties
    [DataMember]
    public DateTime TimeChanged { get; set; }

    [DataMember]
    public int AdUnitCount { get; set; }
    #endregion
  }
}
