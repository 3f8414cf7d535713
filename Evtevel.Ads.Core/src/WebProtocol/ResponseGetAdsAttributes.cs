/*
 * Response to an ad-attributes fetch: inherits Error and ErrorCode and carries ad units, data
 * points and native ads with a change time. The constructor sets nothing, so each list is null
 * until filled.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Evtevel.Ads.Core.WebProtocol
{
  public class ResponseGetAdsAttributes : ObjectErrorCode
  {
    #region Constructors
    public ResponseGetAdsAttributes()
    {
    }
    #endregion

    #region Properties
    [DataMember]
    public List<AdUnitDto> AdUnits { get; set; }

    [DataMember]
    public List<DataPointDto> DataPoints { get; set; }

    [DataMember]
    public DateTime TimeChanged { get; set; }

    [DataMember]
    public List<NativeAdsDto> NativeAds { get; set; }
    #endregion

  }
}
