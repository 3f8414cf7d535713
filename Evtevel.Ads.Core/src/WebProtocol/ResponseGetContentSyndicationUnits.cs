/*
 * Response to a content syndication fetch: inherits Error and ErrorCode and carries the
 * syndication units with a change time; the list starts null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Evtevel.Ads.Core.WebProtocol
{
  [DataContract]
  public class ResponseGetContentSyndicationUnits : ObjectErrorCode
  {
    #region Constructors
    public ResponseGetContentSyndicationUnits()
    {
    }
    #endregion

    #region Properties
    [DataMember]
    public List<ContentSyndicationDto> CsUnits { get; set; }

    [DataMember]
    public DateTime TimeChanged { get; set; }
    #endregion
  }
}
