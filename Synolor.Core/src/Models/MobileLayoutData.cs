/*
 * Holds a mobile layout's attributes together with the list of article item styles it can point
 * to, and serializes both as data members. IsValid checks that both are present and that the
 * layout's headline image style id and columns style id each match the Id of some entry in the
 * list. A static constructor builds a shared default style list of two entries and a shared
 * Default instance whose StyleAttributes is that same list object, so changing one changes the
 * other.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Synolor.Core.Attributes;
using Synolor.Core.Validation;

namespace Synolor.Core.Models
{
    [DataContract]
    public class MobileLayoutData : IValidAttribute
    {
        private static readonly List<ArticleItemAttributes> _defaultArticleItemAttributes;
        private static readonly MobileLayoutData _default;

        static MobileLayoutData()
        {
            var defaultArticleItemsAttr = new List<ArticleItemAttributes>();
            defaultArticleItemsAttr.Add(ArticleItemAttributes.DefaultMobileAttributes);
            defaultArticleItemsAttr.Add(ArticleItemAttributes.DefaultMobileHeaderAttributes);

            // The list field must be assigned before Default is built, because the initializer
            // reads it through DefaultArticleItemAttributes; in the other order
            // Default.StyleAttributes would be null.
            _defaultArticleItemAttributes=defaultArticleItemsAttr;
            _default = new MobileLayoutData
            {
                StyleAttributes = DefaultArticleItemAttributes,
                MobileLayoutAttributes =MobileLayoutAttributes.DefaultItem
            };
        }

        public MobileLayoutData()
        {
        }

        [SynolorAttribute(SynolorAttributes.Attributes)]
        [DataMember]
        public MobileLayoutAttributes MobileLayoutAttributes { get; set; }

        [DataMember]
        [SynolorAttribute(SynolorAttributes.ListAttributes)]
        public List<ArticleItemAttributes> StyleAttributes { get; set; }

        /// <summary>
        /// Example: with HeadlineImageStyleId 3, ColumnsStyleId 1 and style ids {1, 2}, the
        /// headline check finds no match and the result is false before the validator is reached.
        /// </summary>
        public bool IsValid
        {
            get
            {
                if (MobileLayoutAttributes == null || StyleAttributes == null)
                    return false;

                if (!StyleAttributes.Any(s => s.Id == MobileLayoutAttributes.HeadlineImageStyleId))
                    return false;

                if (!StyleAttributes.Any(s => s.Id == MobileLayoutAttributes.ColumnsStyleId))
                    return false;

                return SynolorAttributeValidator.Validate(this);
            }
        }

        public static List<ArticleItemAttributes> DefaultArticleItemAttributes
        {
            get { return _defaultArticleItemAttributes; }
        }

        public static MobileLayoutData Default
        {
            get { return _default; }
        }
    }
}
