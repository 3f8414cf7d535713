/*
 * Pairs reading pane attributes with the attributes of the article item shown in the pane,
 * serialized as data members.
 */
using System.Runtime.Serialization;
using Synolor.Core.Attributes;
using Synolor.Core.Validation;

namespace Synolor.Core.Models
{
    [DataContract]
    public class ReadingPaneData:IValidAttribute
    {
        [SynolorAttribute(SynolorAttributes.Attributes)]
        [DataMember]
        public ReadingPaneAttributes ReadingPaneAttributes { get; set; }

        [SynolorAttribute(SynolorAttributes.Attributes)]
        [DataMember]
        public ArticleItemAttributes ArticleItem { get; set; }

        public bool IsValid
        {
            get
            {
                // Either part missing makes the data invalid outright; only when both are set does
                // the result come from SynolorAttributeValidator.
                if (ReadingPaneAttributes == null||ArticleItem==null)
                    return false;

                return SynolorAttributeValidator.Validate(this);
            }
        }
    }
}
