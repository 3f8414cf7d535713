/*
 * Holds general appearance settings as a data contract whose Synolor-tagged properties are checked
 * by SynolorAttributeValidator when IsValid is read. Defaults come two ways: CreateDefaultItem
 * builds a new object on each call, while DefaultItem returns one shared static object. Both set
 * only FontType to SANS_SERIF and BackgroundColor to "#ffffff", leaving the other strings null and
 * the numbers 0.
 */
using Synolor.Core.Validation;
using System;
using System.Runtime.Serialization;

namespace Synolor.Core.Attributes
{
    [DataContract]
    public class GeneralAttributes : IValidAttribute
    {
        /// <summary>
        /// A caller may change the returned object freely, whereas changing DefaultItem alters the
        /// defaults that every later reader sees.
        /// </summary>
        public static GeneralAttributes CreateDefaultItem()
        {
            GeneralAttributes result = new GeneralAttributes();
            result.FontType = AttributesStrings.SANS_SERIF;
            result.BackgroundColor = "#ffffff";
            return result;
        }

        private static GeneralAttributes _defaultItem = new GeneralAttributes
        {
            FontType = AttributesStrings.SANS_SERIF,
            BackgroundColor = "#ffffff",
        };

        public static GeneralAttributes DefaultItem
        {
            get { return _defaultItem; }
        }


        [DataMember, SynolorAttribute(SynolorAttributes.FontType)]
        public String FontType { get; set; }
        [DataMember, SynolorAttribute(SynolorAttributes.Color)]
        public String BackgroundColor { get; set; }
        [DataMember, SynolorAttribute(SynolorAttributes.ButtonStyle)]
        public String ButtonStyle { get; set; }
        [DataMember, SynolorAttribute(SynolorAttributes.Color)]
        public String PagerDotsSelectedColor { get; set; }
        [DataMember, SynolorAttribute(SynolorAttributes.Color)]
        public String PagerDotsUnSelectedColor { get; set; }
        /// <summary>
        /// Not tagged with Synolor, so it is not range-checked and a deserialized 0 passes
        /// validation.
        /// </summary>
        [DataMember]
        public double ImageSizeMaxFitFactor { get; set; }
        [DataMember]
        public int AppId { get; set; }

        [DataMember]
        public string PackageName { get; set; }
        [DataMember]
        public int PackageId { get; set; }

        [DataMember, SynolorAttribute(SynolorAttributes.Color)]
        public string SecondaryCategoryFGColor { get; set; }

        [DataMember, SynolorAttribute(SynolorAttributes.Color)]
        public string SecondaryBGColor { get; set; }

        [DataMember, SynolorAttribute(SynolorAttributes.Color)]
        public string SecondaryFGColor { get; set; }

        /// <summary>
        /// Recomputed on each read, so it reflects property changes made after deserialization.
        /// </summary>
        public bool IsValid
        {
            get { return SynolorAttributeValidator.Validate(this); }
        }
    }
}
