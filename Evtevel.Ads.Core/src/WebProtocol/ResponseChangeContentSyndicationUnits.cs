/*
 * Response to a content syndication change: inherits Error and ErrorCode, and adds the change time
 * and the count of syndication units.
 */
using System;
using System.Runtime.Serialization;

namespace Evtevel.Ads.Core.WebProtocol
{
  public class ResponseChangeContentSyndicationUnits : ObjectErrorCode
  {
    #region Constructors
    public ResponseChangeContentSyndicationUnits()
    {
    }
    #endregion

    #region Properties
    [DataMember]
    public DateTime TimeChanged { get; set; }

    [DataMember]
    public int CsUnitCount { get; set; }
    #endregion
  }
}
