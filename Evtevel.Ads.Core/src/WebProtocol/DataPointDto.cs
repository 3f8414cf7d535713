/*
 * Serializable data point for an app and platform, pairing type and ad type strings with a decimal
 * Price, a UserId and a creation time.
 */
using System;
using System.Runtime.Serialization;

namespace Evtevel.Ads.Core.WebProtocol
{
  [DataContract]
  public class DataPointDto
  {
    #region Constructors
    public DataPointDto()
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
    public string Type { get; set; }

    [DataMember]
    public string AdType { get; set; }

    [DataMember]
    public bool IsEnabled { get; set; }

    /// <summary>
    /// decimal keeps price values exact, free of binary floating-point rounding.
    /// </summary>
    [DataMember]
    public decimal Price { get; set; }

    [DataMember]
    public int UserId { get; set; }

    [DataMember]
    public DateTime DateCreated { get; set; }
    #endregion
  }
}
