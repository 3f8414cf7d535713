/*
 * Models a page as a W by H grid of cells that holds rectangular sections and the separator lines
 * between them. A template is filled through one of the Init overloads: from explicit section and
 * separator lists, from sections with separators derived automatically, or from serialized
 * GridData. The GridData path also sets size and orientation and links each section to its left
 * and upper neighbors. Every Init path rejects a section that leaves the grid or overlaps another,
 * using half-open interval tests. Clone copies each section and separator into new objects, so a
 * copy can be filled separately.
 */
namespace Synolor.Core.Templates
{
    using System.Collections.Generic;
    using System.Linq;
    using Synolor.Core.Attributes;
    using Synolor.Core.Models;

    public class GridTemplate : ITemplateItemsGridLayout
    {
        private bool _isPortrait;

        public GridTemplate()
        {
            Sections = new List<Section>();
            Separators = new List<Separator>();
        }

        public GridTemplate(int w, int h)
            : this()
        {
            W = w;
            H = h;
        }

        public GridTemplate(int w, int h, bool isPortrait)
            : this()
        {
            W = w;
            H = h;
            IsPortrait = isPortrait;
        }

        /// <summary>
        /// Sections are copied through their own Clone and separators through the copy constructor,
        /// so later SetItem or neighbor changes here do not touch the source objects. IsPortrait
        /// stays false on this path.
        /// </summary>
        public GridTemplate(int w, int h, IEnumerable<Section> sections, IEnumerable<Separator> separators)
            : this(w, h)
        {
            foreach (var section in sections)
            {
                Sections.Add(section.Clone());
            }

            foreach (var sep in separators)
            {
                Separators.Add(new Separator(sep));
            }
        }

        /// <summary>
        /// True when every section has an item. A template with no sections also counts as filled.
        /// </summary>
        public bool IsFilled
        {
            get
            {
                var emptys = Sections.Where(s => s.Item == null);
                return !emptys.Any();
            }
        }

        public bool IsPortrait
        {
            get
            {
                return _isPortrait;
            }

            private set
            {
                _isPortrait = value;
            }
        }


        public int Count
        {
            get
            {
                return Sections.Count;
            }
        }

        /// <summary>
        /// IsPortrait is copied separately because the list-copying constructor does not take it.
        /// </summary>
        public ITemplateItemsLayout Clone()
        {
            var templ = new GridTemplate(W, H, Sections, Separators);
            templ.IsPortrait = IsPortrait;
            return templ;
        }

        /// <summary>
        /// Replaces the list object rather than its contents, so a list obtained earlier from
        /// Sections no longer reflects this template.
        /// </summary>
        public void UpdateSections(IEnumerable<Section> sections)
        {
            Sections = sections.ToList();
        }

        public List<Section> Sections { get; private set; }
        public List<Separator> Separators { get; private set; }

        public Section GetSection(int index)
        {
            return Sections[index];
        }

        /// <summary>
        /// Validate grid
        /// </summary>
        /// <returns>True if grid complete</returns>
        public bool IsGridComplete
        {
            // Probes every cell with a fresh 1x1 section, and a cell that collides with no section
            // is uncovered. For example, with W=2, H=1 and one 1x1 section at (0,0), the probe at
            // (1,0) hits nothing, so the result is false.
            get
            {
                for (int x = 0; x < W; x++)
                {
                    for (int y = 0; y < H; y++)
                    {
                        var newSection = new ArticleSection(null, null, string.Empty, x, y, 1, 1);
                        if (!Collide(newSection))
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
        }

        public int W { get; private set; }
        public int H { get; private set; }

        /// <summary>
        /// Each section is checked against the bounds and against the sections already accepted
        /// before it is added. The first out-of-bounds or overlapping section returns false and
        /// leaves Sections holding only the earlier ones. A null separator list keeps the existing
        /// separators. Neighbors are not computed on this path.
        /// </summary>
        public bool Init(List<Section> sections, List<Separator> separators)
        {
            Sections.Clear();
            foreach (var section in sections)
            {
                if (!InBounds(section))
                {
                    return false;
                }

                if (Collide(section))
                {
                    return false;
                }

                Sections.Add(section);
            }

            if (separators != null)
            {
                Separators.Clear();
                foreach (var sep in separators)
                {
                    Separators.Add(sep);
                }
            }

            return ValidSections();
        }

        /// <summary>
        /// Separators are derived from the current W and H, so those must already be set.
        /// </summary>
        public bool Init(List<Section> sections, bool isIntersected)
        {
            var separators = BuildSeparators(W, H, sections, isIntersected);
            return Init(sections, separators);
        }

        /// <summary>
        /// Vertical lines are found first. The horizontal pass then sees them in the shared list,
        /// which lets IsSeparatorWall end a horizontal line where it meets a vertical one.
        /// </summary>
        private static List<Separator> BuildSeparators(int w, int h, List<Section> sections, bool isIntersected)
        {
            List<Separator> separators = new List<Separator>();
            FindSeparators(w, h, true, sections, separators, isIntersected);
            FindSeparators(w, h, false, sections, separators, isIntersected);
            return separators;
        }

        /// <summary>
        /// For vertical lines the outer loop walks rows and the inner loop walks columns; for
        /// horizontal lines the roles swap. Skipping j == 0 means no line starts on the left or top
        /// border.
        /// </summary>
        private static void FindSeparators(int w, int h, bool isVertical, List<Section> sections, List<Separator> separators, bool isIntersected)
        {
            int maxI = isVertical ? h : w;
            int maxJ = isVertical ? w : h;
            for (int i = 0; i < maxI; i++)
            {
                for (int j = 0; j < maxJ; j++)
                {
                    if (j == 0)
                    {
                        continue;
                    }

                    int x = isVertical ? j : i;
                    int y = isVertical ? i : j;

                    Separator sep = FindSeparator(x, y, w, h, isVertical, sections, separators, isIntersected);
                    if (sep != null)
                    {
                        separators.Add(sep);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the line starting at grid point (x,y) and running down or right until it would
        /// cut a section, reaches the grid edge, or (when not intersected) meets a crossing
        /// separator. Example with w=h=2, A at (0,0) 1x2 and B at (1,0) 1x2: the vertical candidate
        /// (1,0) passes y=0 and y=1, reaches y=2=h and gets length 2. The horizontal candidate
        /// (0,1) is cut by A at once, so its length 0 gives null.
        /// </summary>
        private static Separator FindSeparator(int x, int y, int w, int h, bool isVertical, List<Section> sections, List<Separator> separators, bool isIntersected)
        {
            // Separator starts inside section
            if (sections.Any(section => section.X < x && x < section.X + section.W && section.Y < y && y < section.Y + section.H))
            {
                return null;
            }

            // A point that an earlier line of this pass already covers is skipped, so each run is
            // emitted once, from its first cell.
            if (isVertical)
            {
                if (separators.Any(separator => separator.Y <= y && y < separator.Y + separator.Length && separator.X == x))
                {
                    return null;
                }
            }
            else
            {
                if (separators.Any(separator => !separator.Vertical && separator.X <= x && x < separator.X + separator.Length && separator.Y == y))
                {
                    return null;
                }
            }

            int startStep = isVertical ? y : x;
            int endBounds = isVertical ? h : w;
            // A section wall stops the line before the current cell. A separator wall stops it
            // after including the current cell, which is why that branch adds 1.
            for (int step = startStep; step <= endBounds; step++)
            {
                int cX = isVertical ? x : step;
                int cY = isVertical ? step : y;
                if (IsSectionWall(cX, cY, w, h, isVertical, sections, separators, isIntersected))
                {
                    int length = step - startStep;
                    return length <= 0 ? null : new Separator(x, y, 1, length, isVertical, "Solid");
                }

                if (IsSeparatorWall(cX, cY, w, h, isVertical, sections, separators, isIntersected))
                {
                    int length = step - startStep + 1;
                    return new Separator(x, y, 1, length, isVertical, "Solid");
                }
            }

            return null;
        }

        /// <summary>
        /// A vertical line at x cuts a section when x lies strictly between the section's left and
        /// right edges and y is one of its rows; the horizontal case swaps the axes. Reaching x ==
        /// w or y == h also ends the line.
        /// </summary>
        private static bool IsSectionWall(int x, int y, int w, int h, bool isVertical, List<Section> sections, List<Separator> separators, bool isIntersected)
        {
            if (x == w || y == h)
            {
                return true;
            }

            if (isVertical)
            {
                if (sections.Any(section => section.X < x && x < section.X + section.W && section.Y <= y && y < section.Y + section.H))
                {
                    return true;
                }
            }
            else
            {
                if (sections.Any(section => section.X <= x && x < section.X + section.W && section.Y < y && y < section.Y + section.H))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// With isIntersected set, lines pass through each other. Otherwise a horizontal line in
        /// row y stops at column x when a vertical separator at x+1 spans row y. The vertical case
        /// looks for a horizontal separator at row y+1 that spans column x.
        /// </summary>
        private static bool IsSeparatorWall(int x, int y, int w, int h, bool isVertical, List<Section> sections, List<Separator> separators, bool isIntersected)
        {
            if (x == w || y == h)
            {
                return true;
            }

            if (isIntersected)
            {
                return false;
            }

            if (isVertical)
            {
                if (separators.Any(separator => !separator.Vertical && separator.X <= x && x < separator.X + separator.Length && separator.Y == y + 1))
                {
                    return true;
                }
            }
            else
            {
                if (separators.Any(separator => separator.Vertical && separator.X == x + 1 && separator.Y <= y && y < separator.Y + separator.Length))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Builds one section per item whose TypeId matches one of the four known attribute types
        /// and skips any other item. An article section takes the attributes whose Id equals the
        /// item's ItemId, or null when none matches. Separators are appended to the existing list,
        /// not replacing it.
        /// </summary>
        public bool Init(GridData gridData)
        {
            IsPortrait = gridData.Layout.Orientation == "Portrait";
            W = gridData.Layout.Width;
            H = gridData.Layout.Height;

            Sections.Clear();
            foreach (GridItem item in gridData.Items)
            {
                if (item.TypeId == ArticleItemAttributes.TypeId)
                {
                    var attributes = gridData.ArticleItems.FirstOrDefault(a => a.Id == item.ItemId);

                    var section = new ArticleSection(attributes, item);
                    Sections.Add(section);
                }

                if (item.TypeId == WidgetAttributes.TypeId)
                {
                    var section = new WidgetSection(null, item);
                    Sections.Add(section);
                }

                if (item.TypeId == AdsAttributes.TypeId)
                {
                    var section = new AdsSection(null, item);
                    Sections.Add(section);
                }

                if (item.TypeId == GalleryAttributes.TypeId)
                {
                    var section = new GallerySection(null, item);
                    Sections.Add(section);
                }
            }

            foreach (GridSeparator sep in gridData.Separators)
            {
                // A vertical separator passes its length as height with width 0, and a horizontal
                // one as width with height 0. The constructor treats a zero width as vertical, so
                // a horizontal entry of length 0 is read back as vertical.
                bool isVertical = sep.Orientation == "Vertical";
                Separators.Add(new Separator(sep.X, sep.Y, isVertical ? 0 : sep.Length, isVertical ? sep.Length : 0, sep.StyleName, sep.Color));
            }

            if (!ValidSections())
            {
                return false;
            }

            CalcSectionNeighbors();
            return true;
        }

        /// <summary>
        /// True when no section has an item, including when there are no sections.
        /// </summary>
        public bool Empty
        {
            get
            {
                var emptys = Sections.Where(s => s.Item != null);
                return !emptys.Any();
            }
        }

        /// <summary>
        /// Checks the links set by CalcSectionNeighbors. A section with no left neighbor must sit
        /// on the left border, and one with no upper neighbor on the top border. A linked neighbor
        /// must end at or before the section's own X or Y. A neighbor Id that matches no section
        /// makes First throw InvalidOperationException.
        /// </summary>
        public bool IsNeighborsCorrect
        {
            get
            {
                foreach (Section s in Sections)
                {
                    if (s.RightOf == -1 && s.X != 0)
                    {
                        return false;
                    }

                    if (s.Below == -1 && s.Y != 0)
                    {
                        return false;
                    }

                    if (s.RightOf != -1)
                    {
                        var right = Sections.First(n => n.Id == s.RightOf);
                        if (right.X + right.W > s.X)
                        {
                            return false;
                        }
                    }

                    if (s.Below != -1)
                    {
                        var below = Sections.First(n => n.Id == s.Below);
                        if (below.Y + below.H > s.Y)
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Each section is tested against all others, so an overlapping pair fails whichever comes
        /// first.
        /// </summary>
        private bool ValidSections()
        {
            foreach (var section in Sections)
            {
                if (!InBounds(section))
                {
                    return false;
                }

                if (Collide(section))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// A sibling becomes the left neighbor when its X+W equals this X, and the upper neighbor
        /// when its Y+H equals this Y; overlap on the other axis is not checked. The scan stops
        /// once both links are found or are not needed at the border, and until then a later match
        /// overwrites an earlier one. Example: A (Id 1) at (0,0) 1x1 and B at (1,0) 1x1 give B
        /// RightOf 1 and Below -1.
        /// </summary>
        private void CalcSectionNeighbors()
        {
            foreach (Section section in Sections)
            {
                int rightOf = -1;
                int below = -1;
                foreach (var sibling in Sections)
                {
                    if (rightOf != -1 || section.X == 0)
                    {
                        if (below != -1 || section.Y == 0)
                        {
                            break;
                        }
                    }

                    if (sibling == section)
                    {
                        continue;
                    }

                    if (sibling.X + sibling.W == section.X)
                    {
                        rightOf = sibling.Id;
                    }

                    if (sibling.Y + sibling.H == section.Y)
                    {
                        below = sibling.Id;
                    }
                }

                section.SetNeighbors(rightOf, below);
            }
        }

        /// <summary>
        /// The far edges may equal W or H, since a section of width W starting at 0 fills the row.
        /// </summary>
        private bool InBounds(Section s)
        {
            if (s.X >= 0 && (s.X + s.W) <= W && s.Y >= 0 && !((s.Y + s.H) > H))
            {
                return true;
            }

            return false;
        }

        private static bool ValueInRange(int value, int min, int max)
        { 
            return value >= min && value < max; 
        }

        /// <summary>
        /// Two sections collide when their half-open spans overlap on both axes, so sections that
        /// only share an edge do not. For example, X=0, W=2 against X=2 gives neither 0 in [2,...)
        /// nor 2 in [0,2). The section itself is skipped by reference.
        /// </summary>
        private bool Collide(Section newSection)
        {
            foreach (var section in Sections)
            {
                if (section == newSection)
                {
                    continue;
                }

                bool xCollide = ValueInRange(section.X, newSection.X, newSection.X + newSection.W) || ValueInRange(newSection.X, section.X, section.X + section.W);
                bool yCollide = ValueInRange(section.Y, newSection.Y, newSection.Y + newSection.H) || ValueInRange(newSection.Y, section.Y, section.Y + section.H);
                if (xCollide && yCollide)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
