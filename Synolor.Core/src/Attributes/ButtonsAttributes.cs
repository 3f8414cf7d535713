using Synolor.Core.Validation;
using System;
using System.Runtime.Serialization;

namespace Synolor.Core.Attributes
{
    /// <summary>
    /// Only [DataMember] properties are serialized. Each Synolor tag names the kind of value the
    /// validator checks that property against.
    /// </summary>
    [DataContract]
    public class ButtonsAttributes:IValidAttribute
    {
        [DataMember, SynolorAttribute(SynolorAttributes.Color)]
        public String BackgroundColor { get; set; }
        [DataMember, SynolorAttribute(SynolorAttributes.Color)]
        public String TextColor { get; set; }
        [DataMember, SynolorAttribute(SynolorAttributes.ButtonStyle)]
        public String ButtonStyle { get; set; }
        [SynolorAttribute(SynolorAttributes.ButtonFont), DataMember]
        public string ButtonFont { get; set; }

        /// <summary>
        /// Evaluated on every read, so it reflects the current property values.
        /// </summary>
        public bool IsValid
        {
            get { return SynolorAttributeValidator.Validate(this); }
        }
    }
}
