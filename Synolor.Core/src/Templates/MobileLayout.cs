/*
 * Resolves a MobileLayoutData into its layout attributes plus the two style entries that the
 * layout points to by id. Null data leaves every property null, and a null style list sets only
 * MobileLayoutAttributes.
 */
using Synolor.Core.Attributes;
using Synolor.Core.Models;

namespace Synolor.Core.Templates
{
    public class MobileLayout
    {
        public MobileLayout(MobileLayoutData mobileLayoutData)
        {
            if (mobileLayoutData == null)
                return;

            MobileLayoutAttributes = mobileLayoutData.MobileLayoutAttributes;
            
            if (mobileLayoutData.StyleAttributes == null)
                return;

            // A style entry can fill both roles when the two ids are equal; if several entries
            // share an id, the last one in the list wins, so with ids {2, 2} the second entry is
            // used.
            foreach (var styleAttributese in mobileLayoutData.StyleAttributes)
            {
                if(mobileLayoutData.MobileLayoutAttributes.ColumnsStyleId==styleAttributese.Id)
                    ColumnAttributes = styleAttributese;
                
                if(mobileLayoutData.MobileLayoutAttributes.HeadlineImageStyleId==styleAttributese.Id)
                    HeadlineAttributes = styleAttributese;
            }
        }
        
        public MobileLayoutAttributes MobileLayoutAttributes { get; set; }
        public ArticleItemAttributes HeadlineAttributes { get; set; }
        public ArticleItemAttributes ColumnAttributes { get; set; }
    }
}
