/*
 * Serializable description of one content syndication unit: target platform, device and
 * orientation, placement, provider identifiers, tag and implementation method, with its size as
 * separate Width and Height ints.
 */
using System;
using System.Runtime.Serialization;

namespace Evtevel.Ads.Core.WebProtocol
{
  [DataContract]
  public class ContentSyndicationDto
  {
    #region Constructors
    public ContentSyndicationDto()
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
    public string Placement { get; set; }

    [DataMember]
    public string Place { get; set; }

    [DataMember]
    public string PublisherId { get; set; }

    [DataMember]
    public string UiId { get; set; }

    [DataMember]
    public string ApiKey { get; set; }

    [DataMember]
    public string Tag { get; set; }

    [DataMember]
    public bool IsEnabled { get; set; }

    [DataMember]
    public DateTime DateCreated { get; set; }

    /// <summary>
    /// Width and Height are ints defaulting to 0, unlike the single AdSize string of AdUnitDto such
    /// as 300x250.
    /// </summary>
    [DataMember]
    public int Width { get; set; }

    [DataMember]
    public int Height { get; set; }

    /// <summary>
    /// Provider is a free-text name, not a Provider.Id.
    /// </summary>
    [DataMember]
    public string Provider { get; set; }

    [DataMember]
    public string ImplementationMethod { get; set; }
    #endregion
  }
}
