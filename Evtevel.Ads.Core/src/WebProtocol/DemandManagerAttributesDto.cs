/*
 * Serializable settings for one demand source of an ad unit, carried in the DemandManager list of
 * AdUnitDto and naming its unit by AdUnitId.
 */
using System;
using System.Runtime.Serialization;

namespace Evtevel.Ads.Core.WebProtocol
{
  [DataContract]
  public class DemandManagerAttributesDto
  {
    #region Constructors
    public DemandManagerAttributesDto()
    {
    }
    #endregion

    #region Properties
    [DataMember]
    public int Id { get; set; }

    [DataMember]
    public int AdUnitId { get; set; }

    [DataMember]
    public string Source { get; set; }

    [DataMember]
    public string UnitName { get; set; }

    [DataMember]
    public string Tag { get; set; }

    [DataMember]
    public bool IsInternal { get; set; }

    /// <summary>
    /// Priority, Refresh and Timeout are plain ints with no range or unit enforced here; each is 0
    /// when not set.
    /// </summary>
    [DataMember]
    public int Priority { get; set; }

    [DataMember]
    public int Refresh { get; set; }

    [DataMember]
    public int Timeout { get; set; }

    [DataMember]
    public DateTime DateCreated { get; set; }
    #endregion
  }
}
