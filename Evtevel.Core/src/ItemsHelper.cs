/*
 * Helpers that compare lists of template items. SameItems checks whether two sequences hold the
 * same distinct elements, using a given comparer. GetNumberOfArticlesToAddFromNewList first maps
 * items to id strings with GetIds. It then counts how many items a new list has in front of an
 * unchanged copy of the old list. TemplateItemComparer supplies type-based equality for template
 * items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Synolor.Core.Templates;
using Evtevel.Core.ViewModels;
using Evtevel.Core.Models;

namespace Evtevel.Core
{
    public class ItemsHelper
    {
        public ItemsHelper()
        {

        }

        /// <summary>
        /// Both null gives true, and exactly one null gives false. Except works on sets, so how
        /// often an element repeats is never compared: [a,a,b] and [a,b,b] have equal counts and
        /// empty differences both ways, so the result is true.
        /// </summary>
        public static bool SameItems<T>(IEnumerable<T> l1, IEnumerable<T> l2,IEqualityComparer<T> comparer)
        {
            if (l1 == null || l2 == null)
                return l1 == l2;

            if (l1.Count() != l2.Count())
                return false;

            // Get items in list1 that aren't in list2
            var diff1 = l1.Except(l2, comparer);

            // Check if there's any
            if (diff1.Any())
                return false;
  
            // Get items in list2 that aren't in list1
            var diff2 = l2.Except(l1, comparer);

            // Check if there's any
            if (diff2.Any())
                return false;

            return true;
        }


        /// <summary>
        /// Gives one id string per item, in the same order; any type other than article, gallery or
        /// video becomes "-1", so several unknown items share that same id.
        /// </summary>
        static List<string> GetIds(List<ITemplateItem> items)
        {
            var retunItems = new List<string>();
            foreach (var item in items)
            {
                if (item is ActiveArticle)
                    retunItems.Add((item as ActiveArticle).TheItem.Id);
                else if (item is ActiveGallery)
                    retunItems.Add((item as ActiveGallery).TheItem.Info.Id.ToString());
                else if (item is ActiveVideo)
                    retunItems.Add((item as ActiveVideo).TheItem.Info.Id.ToString());
                else
                    retunItems.Add("-1");
            }
            return retunItems;
        }

        /// <summary>
        /// Returns how many items were added at the front of the new list. Example: old ids [5,6]
        /// and new ids [3,4,5,6]; "5" is found at index 2, the tail [5,6] matches the old list, and
        /// the result is 2. With new ids [3,5,6,7] the tail [5,6,7] does not match, so the result
        /// is 0.
        /// </summary>
        public static int GetNumberOfArticlesToAddFromNewList(List<ITemplateItem> oldItems, List<ITemplateItem> newItems)
        {
            if (oldItems == null || newItems == null)
                return 0;

            // A shorter new list can't end with the whole old list, so nothing is counted.
            if (newItems.Count() < oldItems.Count())
                return 0;

            var oldIds = GetIds(oldItems);
            var newIds = GetIds(newItems);
         
            var firstIdInOldItems = oldIds.FirstOrDefault();
            // An empty old list means every new item is new.
            if (firstIdInOldItems == null)
                return newItems.Count();

            var firstItemInNewItems = newIds.FirstOrDefault(id => id == firstIdInOldItems);
            // If the old head is missing from the new list, the lists can't be lined up, so the
            // result is 0.
            if (firstItemInNewItems == null)
                return 0;

            var firstIdItemInNewItemsIndex = newIds.IndexOf(firstItemInNewItems);

            var newItemsFromIndex = newIds.Skip(firstIdItemInNewItemsIndex).ToList<string>();
         
            // The old list must match the new list's tail exactly, in order and in length; any
            // insertion, removal or reorder after the head gives 0.
            var isEqual = oldIds.SequenceEqual(newItemsFromIndex);

            if (isEqual) 
                return firstIdItemInNewItemsIndex;
            return 0;
     
        }
    }


    internal class TemplateItemComparer : IEqualityComparer<ITemplateItem>
    {
        public TemplateItemComparer()
        {

        }

        /// <summary>
        /// Items of different runtime types are never equal. Any two Banners are equal. Articles
        /// compare their TheItem values with Equals. Any other type, including galleries and
        /// videos, is never equal, not even to itself.
        /// </summary>
        public bool Equals(ITemplateItem i, ITemplateItem j)
        {
            if (i.GetType() != j.GetType())
                return false;

            if (i is Banner)
                return true;
            else if (i is ActiveArticle)
            {
                var fistArticle = (i as ActiveArticle).TheItem;
                var secondArticlevar = j as ActiveArticle;
                if (secondArticlevar == null)
                    return false;

                var secondArticle = secondArticlevar.TheItem;
                var areBothEqual = fistArticle.Equals(secondArticle);

                return areBothEqual;
            }
            return false;
        }

        public int GetHashCode(ITemplateItem obj)
        {
            // Hashes by runtime type, so every pair that Equals says true lands in the same bucket.
            return obj.GetType().GetHashCode();
        }
    }
}
