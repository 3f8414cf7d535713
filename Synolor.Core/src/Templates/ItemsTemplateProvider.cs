/*
 * Builds a list of filled pages from a list of layouts. The first layout is used for the first
 * page and the others rotate for later pages. Each page's empty sections are filled with items
 * requested by tag from a supplier. Filling stops at maxTemplateCount pages, when the supplier
 * runs out, or when a page would hold no article, gallery or video item. An optional last pass
 * fills gaps on the final page with items reused from earlier pages. The result is read-only.
 */
namespace Synolor.Core.Templates
{
    using System.Collections.Generic;
    using System.Linq;
    using Synolor.Core.Attributes;

    public class ItemsTemplateProvider : IList<ITemplateItemsLayout>
    {
        private List<ITemplateItemsLayout> _templateItems;
        private ArticleItemAttributes _articlettributes;

        /// <summary>
        /// The article attributes are collected before filling because UpdateSection needs them
        /// when it turns a section into an ArticleSection.
        /// </summary>
        public ItemsTemplateProvider(List<ITemplateItemsLayout> layouts, ITemplateItemsSupplier itemsSupplier, int maxTemplateCount, bool fillLastPage)
        {
            SetRemoteArticleAttributes(layouts);
            FillTemplateItems(layouts, itemsSupplier, maxTemplateCount, fillLastPage);
        }

        public List<ITemplateItemsLayout> TemplateItems
        {
            get
            {
                return _templateItems;
            }
        }

        /// <summary>
        /// Section count per page, empty sections included.
        /// </summary>
        public List<int> TemplateItemsCount
        {
            get
            {
                return _templateItems.Select(i => i.Count).ToList();
            }
        }

        public override string ToString()
        {
            return _templateItems != null ? string.Format("{0} templates, {1} items", TemplateItems.Count, TemplateItemsCount.Sum()) : base.ToString();
        }

        /// <summary>
        /// Keeps the attributes of the first ArticleSection, in layout order, whose attributes are
        /// not null. The field stays null when there is none.
        /// </summary>
        private void SetRemoteArticleAttributes(List<ITemplateItemsLayout> layouts)
        {
            foreach (var layout in layouts)
            {
                if (_articlettributes != null)
                {
                    break;
                }

                foreach (Section s in layout.Sections)
                {
                    var section = s as ArticleSection;
                    if (section == null || section.Attributes == null)
                    {
                        continue;
                    }

                    _articlettributes = section.Attributes;
                    break;
                }
            }
        }

        private void FillTemplateItems(List<ITemplateItemsLayout> goldenLayouts, ITemplateItemsSupplier itemsProvider, int maxTemplateCount, bool fillLastPage)
        {
            _templateItems = new List<ITemplateItemsLayout>();
            if (itemsProvider != null)
            {
                itemsProvider.Reset();
            }

            // With no layouts the result is an empty list.
            if (goldenLayouts == null || goldenLayouts.Count == 0)
            {
                return;
            }

            bool isLastTemplate = false;
            while (_templateItems.Count < maxTemplateCount && !isLastTemplate)
            {
                var templateItem = ChooseLayout(_templateItems.Count, goldenLayouts);

                var newSections = new List<Section>();
                // Only sections without an item go into newSections. A section that already holds
                // an item is therefore not on the page after UpdateSections.
                foreach (var section in templateItem.Sections)
                {
                    if (section.Item != null)
                    {
                        continue;
                    }

                    ITemplateItem item = null;
                    // When the supplier reports no more items, this page is still finished but no
                    // further page is started. The item may then be null, leaving the section
                    // empty.
                    if (!itemsProvider.GetNextItem(section.Tag, out item))
                    {
                        isLastTemplate = true;
                    }

                    var newSection = UpdateSection(section, item);

                    newSections.Add(newSection);
                }

                templateItem.UpdateSections(newSections);
                // A page with no article, gallery or video item is discarded and ends the loop,
                // even if maxTemplateCount has not been reached.
                if (!templateItem.Sections.Any(s => s is ArticleSection && s.Item != null))
                {
                    if (!templateItem.Sections.Any(s => s is GallerySection && s.Item != null))
                    {
                        if (!templateItem.Sections.Any(s => s is VideoSection && s.Item != null))
                        {
                            break;
                        }
                    }
                }

                _templateItems.Add(templateItem);
            }

            if (!fillLastPage)
            {
                PackLastTemplate();
            }
        }

        /// <summary>
        /// Tags are checked in the order Article, Gallery, Video, and each match wraps the current
        /// section. With several matching tags the last one wins: an item tagged Article and Video
        /// ends in a VideoSection. Article sections use the collected attributes, or
        /// ArticleItemAttributes.Default when none were found.
        /// </summary>
        private Section UpdateSection(Section section, ITemplateItem item)
        {
            if (item != null && item.Tags != null && item.Tags.Contains("Article") && !(section is ArticleSection))
            {
                section = new ArticleSection(_articlettributes ?? ArticleItemAttributes.Default, section);
            }

            if (item != null && item.Tags != null && item.Tags.Contains("Gallery") && !(section is GallerySection))
            {
                section = new GallerySection(null, section);
            }

            if (item != null && item.Tags != null && item.Tags.Contains("Video") && !(section is VideoSection))
            {
                section = new VideoSection(null, section);
            }

            section.SetItem(item);
            return section;
        }

        /// <summary>
        /// Page 0 uses the first layout and later pages cycle through the rest. With three layouts,
        /// pages 1, 2, 3 and 4 use layouts 1, 2, 1 and 2. A single layout serves every page.
        /// Filling works on the clone returned here.
        /// </summary>
        private ITemplateItemsLayout ChooseLayout(int index, List<ITemplateItemsLayout> goldenLayouts)
        {
            var first = goldenLayouts.First();

            // Inner pages rotation
            if (goldenLayouts.Count > 1 && index > 0)
            {
                int itemIndex = ((index - 1) % (goldenLayouts.Count - 1)) + 1;
                first = goldenLayouts[itemIndex];
            }

            return first.Clone();
        }

        /// <summary>
        /// Needs at least two pages. Each empty section on the last page first searches backward
        /// from the second-to-last page for a section with the same tag whose item is not already
        /// on the last page. Failing that, it takes any such section from the second-to-last page.
        /// Placed items show up on the last page at once, so they are not picked again. A candidate
        /// with no item is never chosen, because the empty section being filled matches it.
        /// </summary>
        private void PackLastTemplate()
        {
            if (_templateItems.Count < 2)
            {
                return;
            }

            ITemplateItemsLayout lastLayout = _templateItems.Last();
            var emptySections = lastLayout.Sections.Where(s => s.Item == null);

            foreach (var emptySection in emptySections)
            {
                Section s = null;
                ITemplateItemsLayout templ = null;
                int i = _templateItems.Count - 2;
                do
                {
                    templ = _templateItems[i];

                    bool IsItemIsClone(Section sibling)
                    {
                        return sibling.Tag == emptySection.Tag && !lastLayout.Sections.Any(l => l.Item == sibling.Item);
                    }

                    s = templ.Sections.Where(IsItemIsClone).FirstOrDefault();
                    i--;
                }
                while (s == null && i >= 0);

                if (s == null)
                {
                    templ = _templateItems[_templateItems.Count - 2];

                    bool IsItemIsClone(Section sibling)
                    {
                        return !lastLayout.Sections.Any(l => l.Item == sibling.Item);
                    }

                    s = templ.Sections.Where(IsItemIsClone).FirstOrDefault();
                }

                if (s != null)
                {
                    emptySection.SetItem(s.Item);
                }
            }
        }

        #region IList Implementation

        public IEnumerator<ITemplateItemsLayout> GetEnumerator()
        {
            return _templateItems.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public int Count 
        { 
            get
            {
                return _templateItems.Count;
            } 
        }

        /// <summary>
        /// Counts sections on all pages, empty ones included.
        /// </summary>
        public int ItemsCount
        {
            get
            {
                return _templateItems.Sum(t => t.Count);
            }
        }

        /// <summary>
        /// Only reads are supported. The setter and the other IList members below throw
        /// NotImplementedException.
        /// </summary>
        public ITemplateItemsLayout this[int index]
        {
            get { return _templateItems[index]; }
            set { throw new System.NotImplementedException(); }
        }

        public int IndexOf(ITemplateItemsLayout item)
        {
            throw new System.NotImplementedException();
        }

        public void Insert(int index, ITemplateItemsLayout item)
        {
            throw new System.NotImplementedException();
        }

        public void RemoveAt(int index)
        {
            throw new System.NotImplementedException();
        }

        public void Add(ITemplateItemsLayout item)
        {
            throw new System.NotImplementedException();
        }

        public void Clear()
        {
            throw new System.NotImplementedException();
        }

        public bool Contains(ITemplateItemsLayout item)
        {
            throw new System.NotImplementedException();
        }

        public void CopyTo(ITemplateItemsLayout[] array, int arrayIndex)
        {
            throw new System.NotImplementedException();
        }

        public bool IsReadOnly
        {
            get { throw new System.NotImplementedException(); }
        }

        public bool Remove(ITemplateItemsLayout item)
        {
            throw new System.NotImplementedException();
        }

        #endregion IList Implementation
    }
}
