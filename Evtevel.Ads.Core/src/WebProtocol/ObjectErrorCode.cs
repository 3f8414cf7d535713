/*
 * Base for response types, holding an Error message and ErrorCode result.
 */
using System.Runtime.Serialization;

namespace Evtevel.Ads.Core.WebProtocol
{
  /// <summary>
  /// Empty Namespace keeps the serialized element out of any XML namespace derived from the CLR
  /// namespace.
  /// </summary>
  [DataContract(Namespace = "")]
  public class ObjectErrorCode
  {
    #region Constructors
    public ObjectErrorCode()
    {
    }
    #endregion

    #region Properties
    [DataMember]
    public string Error { get; set; }

    [DataMember]
    public ErrorCode ErrorCode { get; set; }
    #endregion
  }
}
