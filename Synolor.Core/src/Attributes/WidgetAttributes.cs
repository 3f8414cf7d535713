/*
 * Serialisable settings for a widget slot: id, name and widget id, with a shared preset and a
 * fixed type number of 2, built the same way as AdsAttributes.
 */
using System.Runtime.Serialization;
using Synolor.Core.Validation;

namespace Synolor.Core.Attributes
{
    [DataContract]
    public class WidgetAttributes : IValidAttribute
    {
        public WidgetAttributes()
        {

        }

        /// <summary>
        /// Shared by all DefaultAttributes callers; a change made through it is seen by every later
        /// caller.
        /// </summary>
        private static readonly WidgetAttributes _defaultAttributes = new WidgetAttributes
        {
            Id = 0,
            Name = "Widget",
            WidgetId = string.Empty
        };

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string WidgetId { get; set; }


        public static WidgetAttributes DefaultAttributes
        {
            get { return _defaultAttributes; }
        }

        /// <summary>
        /// No property here carries SynolorAttribute, so this checks only what the validator checks by
        /// type.
        /// </summary>
        public bool IsValid
        {
            get { return SynolorAttributeValidator.Validate(this); }
        }

        public static int TypeId { get { return 2; } }
    }
}
