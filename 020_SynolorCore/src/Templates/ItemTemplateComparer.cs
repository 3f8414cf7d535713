namespace Synolor.Core.Templates
{
    using System.Collections.Generic;
    using System.Linq;

    public class ItemTemplateComparer : IEqualityComparer<ITemplateItemsLayout>
    {
        public ItemTemplateComparer()
        {
        }

        public bool Equals(ITemplateItemsLayout x, ITemplateItemsLayout y)
        {
            // Layouts are equal when their sections match in order, using the sections' own
            // Equals.
            return x.Sections.SequenceEqual(y.Sections);
        }

        public int GetHashCode(ITemplateItemsLayout obj)
        {
            // Uses the instance hash, so equal layouts that are different objects mostly hash
            // differently, and hash-based lookups may not pair them.
            return obj.GetHashCode();
        }     
    }
}
