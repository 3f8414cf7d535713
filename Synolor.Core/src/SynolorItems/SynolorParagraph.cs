/*
 * Container named "Paragraph"; the HTML helper parses the children of each p element into one.
 */
namespace Synolor.Core.SynolorItems
{
    public class SynolorParagraph : SynolorContentItemContainer
    {
        public SynolorParagraph(string classType)
            : base("Paragraph", classType)
        {
        }
    }
}
