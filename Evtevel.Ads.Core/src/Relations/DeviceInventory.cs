/*
 * Serializable pair of a device id and an inventory id; both default to 0 and nothing here checks
 * them against AdsDb.
 */
using System.Runtime.Serialization;

namespace Evtevel.Ads.Core.Relations
{
  [DataContract]
  public class DeviceInventory
  {
    #region Constructors
    public DeviceInventory()
    {
    }
    #endregion

    #region Properties
    [DataMember]
    public int DeviceId { get; set; }

    [DataMember]
    public int InventoryId { get; set; }
    #endregion
  }
}
