/*
 * Names a gallery by Id, Name and GalleryId as a data contract, offers one shared default with Id
 * 0, Name "Gallery" and an empty GalleryId, and reports validity through
 * SynolorAttributeValidator.
 */
using Synolor.Core.Validation;
using System.Runtime.Serialization;

namespace Synolor.Core.Attributes
{
    [DataContract]
    public class GalleryAttributes:IValidAttribute
    {
        private static readonly GalleryAttributes _defaultAttributes = new GalleryAttributes { 
            Id = 0, 
            Name = "Gallery",
            GalleryId = string.Empty
        };

        public static GalleryAttributes DefaultAttributes
        {
            get { return _defaultAttributes; }
        }

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string GalleryId { get; set; }

        public bool IsValid
        {
            get { return SynolorAttributeValidator.Validate(this); }
        }

        /// <summary>
        /// Static and fixed at 4 for every instance; it carries no [DataMember], so it is not
        /// serialized.
        /// </summary>
        public static int TypeId 
        {
            get { return 4; }
        }
    }
}
