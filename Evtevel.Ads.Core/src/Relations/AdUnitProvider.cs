/*
 * Serializable record tying an ad unit id to a provider id, plus the AdId string for that pairing;
 * all three members are data members.
 */
using System.Runtime.Serialization;

namespace Evtevel.Ads.Core.Relations
{
  [DataContract]
  public class AdUnitProvider
  {
    #region Constructors
    public AdUnitProvider()
    {
    }
    #endregion

    #region Properties
    [DataMember]
    public int AdUnitId { get; set; }

    [DataMember]
    public int ProviderId { get; set; }

    [DataMember]
    public string AdId { get; set; }
    #endregion
  }
}
