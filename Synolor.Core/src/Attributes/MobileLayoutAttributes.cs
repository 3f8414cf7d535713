/*
 * Describes a mobile list layout (column count, headline image, gutters, separators, breaking-news
 * flag and margins) as a data contract whose Synolor-tagged properties are validated through
 * IsValid.
 */
using Synolor.Core.Validation;
using System;
using System.Runtime.Serialization;

namespace Synolor.Core.Attributes
{
    [DataContract]
    public class MobileLayoutAttributes : IValidAttribute
    {
        /// <summary>
        /// One shared mutable instance: every DefaultItem reader gets this same object, so setting
        /// a property on it changes the default for all. GuttersWidth is 3 although Gutters is
        /// false, and Margins takes MEDIUM while being checked as an OverlayPadding value.
        /// </summary>
        private static MobileLayoutAttributes _defaultItem = new MobileLayoutAttributes
        {
            Columns = 1,
            ColumnsStyleId = 100,
            HeadlineImage = true,
            HeadlineImageStyleId = 101,
            Gutters = false,
            GuttersWidth = 3,
            Separators = true,
            SeparatorsWidth = 1,
            SeparatorsColor = AttributesStrings.BLACK,
            SeparatorsStyle = AttributesStrings.DOTTED,
            BreakingNews = false,
            Margins = AttributesStrings.MEDIUM
        };

        public static MobileLayoutAttributes DefaultItem
        {
            get { return _defaultItem; }
        }

        /// <summary>
        /// Columns is the only numeric property here with a Synolor tag, so ColumnsStyleId,
        /// HeadlineImageStyleId and the widths pass IsValid with any value, including 0 or
        /// negatives.
        /// </summary>
        [DataMember, SynolorAttribute(SynolorAttributes.Columns)]
        public Int32 Columns { get; set; }
        [DataMember]
        public Int32 ColumnsStyleId { get; set; }
        [DataMember]
        public Boolean HeadlineImage { get; set; }
        [DataMember]
        public Int32 HeadlineImageStyleId { get; set; }
        [DataMember]
        public Boolean Gutters { get; set; }
        /// <summary>
        /// A double, unlike the Int32 SeparatorsWidth, so a gutter width may be fractional.
        /// </summary>
        [DataMember]
        public double GuttersWidth { get; set; }
        [DataMember]
        public Boolean Separators { get; set; }
        [DataMember]
        public Int32 SeparatorsWidth { get; set; }
        [DataMember, SynolorAttribute(SynolorAttributes.Color)]
        public String SeparatorsColor { get; set; }
        [DataMember, SynolorAttribute(SynolorAttributes.SeparatorStyle)]
        public String SeparatorsStyle { get; set; }
        [DataMember]
        public Boolean BreakingNews { get; set; }
        [DataMember, SynolorAttribute(SynolorAttributes.OverlayPadding)]
        public String Margins { get; set; }

        /// <summary>
        /// Has no Synolor tag, so it is never validated and stays null in DefaultItem.
        /// </summary>
        [DataMember]
        public String PackageType { get; set; }


        public bool IsValid
        {
            get
            {
                // Validity currently depends only on the per-property Synolor checks. Any
                // cross-field rule would go after this early return.
                if (!SynolorAttributeValidator.Validate(this))
                    return false;

                return true;
            }
        }

    }
}
