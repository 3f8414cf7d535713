/*
 * Lists the kinds of content. The XmlEnum attributes fix each member's XML text to its own name.
 */
using System.Xml.Serialization;

namespace Synolor.Content.BasicElements
{
    public enum ContentType : int
    {
        [XmlEnum("Article")]
        Article,
        [XmlEnum("Event")]
        Event,
        [XmlEnum("PhotoGallery")]
        PhotoGallery,
        [XmlEnum("VideoGallery")]
        VideoGallery,
        [XmlEnum("Video")]
        Video,
    }
}
