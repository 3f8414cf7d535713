/*
 * Compares template layouts by their section sequences, so layouts can be deduplicated or looked
 * up in hashed collections and LINQ set operations.
 */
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
            // Equality is order-sensitive: both lists must have the same length, with equal
            // sections in the same positions.
            return x.Sections.SequenceEqual(y.Sections);
        }

        public int GetHashCode(ITemplateItemsLayout obj)
        {
            // Combines the sections' hashes in order, so layouts that are equal hash alike.
            unchecked
            {
                int hash = 17;
                foreach (object section in obj.Sections)
                {
                    hash = (hash * 31) + (section == null ? 0 : section.GetHashCode());
                }

                return hash;
            }
        }     
    }
}
