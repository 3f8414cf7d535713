/*
 * Serializable native ad definition for an app, platform and device, with its placement and the
 * sources that can fill it. The constructor sets nothing, so NativeAdSources starts null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Evtevel.Ads.Core.WebProtocol
{
  [DataContract]
  public class NativeAdsDto
  {
    #region Constructors
    public NativeAdsDto()
    {
    }
    #endregion

    #region Properties
    [DataMember]
    public int Id { get; set; }

    [DataMember]
    public int AppId { get; set; }

    [DataMember]
    public string Platform { get; set; }

    [DataMember]
    public string Device { get; set; }

    [DataMember]
    public string Title { get; set; }

    [DataMember]
    public string Description { get; set; }

    [DataMember]
    public bool IsEnabled { get; set; }

    [DataMember]
    public string AdPlacement { get; set; }

    /// <summary>
    /// Nullable int, so no value is distinct from 0.
    /// </summary>
    [DataMember]
    public int? ShowAtArticle { get; set; }

    [DataMember]
    public List<NativeAdSourceDto> NativeAdSources { get; set; }
    #endregion
  }
}
