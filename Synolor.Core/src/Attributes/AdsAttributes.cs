/*
 * Serialisable settings for an ad slot: a numeric id, a name and an inventory id, exposed through
 * DataContract. DefaultAttributes returns one shared preset, TypeId gives a fixed type number, and
 * IsValid passes the instance to SynolorAttributeValidator.
 */
using System.Runtime.Serialization;
using Synolor.Core.Validation;

namespace Synolor.Core.Attributes
{
    [DataContract]
    public class AdsAttributes : IValidAttribute
    {
        public AdsAttributes()
        {
        }

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string InventoryId { get; set; }

        /// <summary>
        /// One instance shared by every caller of DefaultAttributes, so setting a property on it
        /// changes the preset for all later callers.
        /// </summary>
        private static readonly AdsAttributes _defaultAttributes = new AdsAttributes
                                                                              {
                                                                                  Id = 0,
                                                                                  Name = "ad",
                                                                                  InventoryId = string.Empty
                                                                              };

        public static AdsAttributes DefaultAttributes
        {
            get { return _defaultAttributes; }
        }

        /// <summary>
        /// Always 3, where WidgetAttributes returns 2.
        /// </summary>
        public static int TypeId { get { return 3; } }

        /// <summary>
        /// Only properties marked with SynolorAttribute are checked, and this class marks none.
        /// </summary>
        public bool IsValid
        {
            get { return SynolorAttributeValidator.Validate(this); }
        }
    }
}
