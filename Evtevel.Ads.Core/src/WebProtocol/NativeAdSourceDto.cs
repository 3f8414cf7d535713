/*
 * Serializable source entry of a native ad, naming its parent by NativeAdId and its app by AppId,
 * with a source and tag.
 */
using System.Runtime.Serialization;

namespace Evtevel.Ads.Core.WebProtocol
{
  [DataContract]
  public class NativeAdSourceDto
  {
    #region Constructors
    public NativeAdSourceDto()
    {
    }
    #endregion

    #region Properties
    [DataMember]
    public int Id { get; set; }

    [DataMember]
    public int NativeAdId { get; set; }

    [DataMember]
    public int AppId { get; set; }

    [DataMember]
    public string Source { get; set; }

    [DataMember]
    public string Tag { get; set; }

    /// <summary>
    /// Nullable, so an unset position stays null rather than 0.
    /// </summary>
    [DataMember]
    public int? Position { get; set; }
    #endregion
  }
}
