/*
 * Serializable description of one ad unit sent over the web protocol: target platform, device and
 * orientation, placement and size strings, frequency, backfill, channels and its demand sources.
 * The empty constructor sets nothing, so DemandManager and Channels start null and a reader must
 * treat null as no entries.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Evtevel.Ads.Core.WebProtocol
{
  [DataContract]
  public class AdUnitDto
  {
    #region Constructors
    public AdUnitDto()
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
    public string Orientation { get; set; }

    [DataMember]
    public string Title { get; set; }

    [DataMember]
    public string Description { get; set; }

    [DataMember]
    public string AdPlacement { get; set; }

    [DataMember]
    public string AdType { get; set; }

    [DataMember]
    public string AdPlace { get; set; }

    [DataMember]
    public string AdSize { get; set; }

    [DataMember]
    public bool IsOnFirstEngagement { get; set; }

    [DataMember]
    public int Frequency { get; set; }

    [DataMember]
    public string BackfillBanner { get; set; }

    [DataMember]
    public string BackfillLink { get; set; }

    [DataMember]
    public bool IsEnabled { get; set; }

    [DataMember]
    public List<DemandManagerAttributesDto> DemandManager { get; set; }

    [DataMember]
    public List<string> Channels { get; set; }

    [DataMember]
    public string Appearance { get; set; }

    /// <summary>
    /// ShowAtArticle is a string here, while NativeAdsDto holds the same-named value as int?, so
    /// values need converting between the two.
    /// </summary>
    [DataMember]
    public string ShowAtArticle { get; set; }

    [DataMember]
    public DateTime DateCreated { get; set; }
    #endregion
  }
}
