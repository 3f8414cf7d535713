/*
 * Serializable row linking a device id and a provider id with ad type and subtype held as free
 * strings rather than the AdTypes enum.
 */
using System.Runtime.Serialization;

namespace Evtevel.Ads.Core.Relations
{
  [DataContract]
  public class DeviceProvider
  {
    #region Constructors
    public DeviceProvider()
    {
    }
    #endregion

    #region Properties
    [DataMember]
    public int DeviceId { get; set; }

    [DataMember]
    public int ProviderId { get; set; }

    [DataMember]
    public string AdType { get; set; }

    [DataMember]
    public string AdSubType { get; set; }
    #endregion
  }
}
