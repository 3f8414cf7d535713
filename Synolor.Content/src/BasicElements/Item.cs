/*
 * Root of all element types: an Id, plus equality and hashing that compare or sum every property
 * through reflection.
 */
using System.Xml.Serialization;

namespace Synolor.Content.BasicElements
{
    /// <summary>
    /// Lets XmlSerializer handle these subclasses wherever an Item is declared.
    /// </summary>
    [XmlInclude(typeof(DomainElements.Article))]
    [XmlInclude(typeof(Video))]
    [XmlInclude(typeof(DomainElements.PhotoGallery))]
    [XmlInclude(typeof(Image))]
    public class Item
    {
        public string Id { get; set; }

        public override bool Equals(object obj)
        {
            return ReflectionUtils.EqualProperties(obj, this);
        }

        public override int GetHashCode()
        {
            return ReflectionUtils.CalcHashCode(this);
        }
    }
}
