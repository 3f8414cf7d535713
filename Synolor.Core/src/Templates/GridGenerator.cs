/*
 * Builds grid layouts for content items. Each layout factory creates a GridTemplate of a given
 * width and height and fills a list of sections placed by cell position and size, each carrying
 * its own id plus the ids of the sections to its left and above it (-1 where there is none). It
 * then adds separator lines and hands both lists to the template's Init. Fixed layouts are spelled
 * out by hand, while CreateSimpleGrid and CreateXGrid compute positions and ids from a step size;
 * the gallery, bookmarks and video helpers all delegate to CreateSimpleGrid with one-cell items.
 * CreateGalrinexView returns a plain data model instead of a template, and the only shared state
 * is the thread-static bookmark attributes that CreateSimpleGrid reads for article sections.
 */
using System.Collections.Generic;
using Synolor.Core.Attributes;

namespace Synolor.Core.Templates
{
    public class GridGenerator
    {
        /// <summary>
        /// Per thread: CreateBookmarksGrid sets it for the duration of its own CreateSimpleGrid
        /// call and clears it afterwards, so other ARTICLE grids and other threads do not see
        /// these attributes.
        /// </summary>
        [System.ThreadStatic]
        private static ArticleItemAttributes _articlesectionAtt; 

        /// <summary>
        /// Every factory is static, so an instance carries no state of its own.
        /// </summary>
        public GridGenerator()
        {
        }

        /// <summary>
        /// Fixed 3-wide, 2-tall layout: a "big" 2x2 section at (0,0) and two "small" 1x1 sections
        /// stacked in column 2, with one vertical line at x=2 and one short horizontal line between
        /// the two small cells. Returns null if Init rejects the lists.
        /// </summary>
        public static ITemplateItemsGridLayout CreateTestGrid()
        {

            var gridTemplate = new GridTemplate(3, 2);
            var articleSections = new List<Section>();

            // Ids start at 10000001. The first section has no neighbours, s2 names s1 as its left
            // neighbour, and s3 names s1 on the left and s2 above it.
            var s1 =
                  new ArticleSection(null, null, 10000001, -1, -1, "big", 0, 0, 2, 2);
            articleSections.Add(s1);

            var s2 =
                  new ArticleSection(null, null, 10000002, 10000001, -1, "small", 2, 0, 1, 1);
            articleSections.Add(s2);

            var s3 =
                  new ArticleSection(null, null, 10000003, 10000001,  10000002, "small", 2, 1, 1, 1);
            articleSections.Add(s3);

            var separators = new List<Separator>();

            // Separators are given as an origin followed by an extent: (2,0) with extent 0 by 2 is
            // the vertical line at x=2, and (2,1) with extent 1 by 0 is the horizontal line
            // between the small cells.
            var line1 = new Separator(2, 0, 0, 2, null, null);
            separators.Add(line1);
            var line2 = new Separator(2, 1, 1, 0, null, null);
            separators.Add(line2);


            if (gridTemplate.Init(articleSections, separators))
                return gridTemplate;
            else
                return null;
        }

        /// <summary>
        /// Fixed 7-wide, 8-tall layout of fourteen sections that together cover all 56 cells
        /// without overlap. Two "big" 4x4 blocks sit at (0,0) and (3,4), four "medium" 2x2 blocks
        /// and eight "small" 1x1 cells fill the gaps, and 16+16+16+8 = 56.
        /// </summary>
        public static ITemplateItemsGridLayout CreateCurrentGrid()
        {

            var gridTemplate = new GridTemplate(7, 8);
            var articleSections = new List<Section>();

            var s1 =
                  new ArticleSection(null, null, 10000001, -1, -1, "big", 0, 0, 4, 4);
            articleSections.Add(s1);

            var s2 =
                  new ArticleSection(null, null, 10000002, 10000001, -1, "small", 4, 0, 1, 1);
            articleSections.Add(s2);

            var s3 =
                  new ArticleSection(null, null, 10000003, 10000001,  10000002, "small", 4, 1, 1, 1);
            articleSections.Add(s3);

            var s4 =
                new ArticleSection(null, null, 10000004, 10000002, -1, "medium", 5, 0, 2, 2);
            articleSections.Add(s4);


            var s5 =
                  new ArticleSection(null, null, 10000005, 10000001, 10000003, "medium", 4, 2, 2, 2);
            articleSections.Add(s5);

            var s6 =
                  new ArticleSection(null, null, 10000006, 10000005, 10000004, "small", 6, 2, 1, 1);
            articleSections.Add(s6);

            var s7 =
                  new ArticleSection(null, null, 10000007, 10000005, 10000006, "small", 6, 3, 1, 1);
            articleSections.Add(s7);

            var s8 =
                  new ArticleSection(null, null, 10000008, -1, 10000001, "medium", 0, 4, 2, 2);
            articleSections.Add(s8);

            var s9 =
                  new ArticleSection(null, null, 10000009, 10000008, 10000001, "small", 2, 4, 1, 1);
            articleSections.Add(s9);

            var s10 =
                  new ArticleSection(null, null, 10000010, 10000008, 10000009, "small", 2, 5, 1, 1);
            articleSections.Add(s10);

            var s11 =
                  new ArticleSection(null, null, 10000011, -1,  10000008, "small", 0, 6, 1, 1);
            articleSections.Add(s11);

            var s12 =
                  new ArticleSection(null, null, 10000012, -1, 10000011, "small", 0, 7, 1, 1);
            articleSections.Add(s12);


            var s13 =
                  new ArticleSection(null, null, 10000013, 10000011, 10000008, "medium", 1, 6, 2, 2);
            articleSections.Add(s13);


            // s14 fills the bottom-right block from (3,4) to (6,7), so its right and bottom edges
            // meet the grid edges at x=7 and y=8.
            var s14 =
                  new ArticleSection(null, null, 10000014, 10000009, 10000005, "big", 3, 4, 4, 4);
            articleSections.Add(s14);


            var separators = new List<Separator>();

            // Separators mostly come in pairs around a stack of small cells: a vertical line along
            // its side plus a one-cell horizontal line between the two cells. For example, (4,0)
            // running down 4 and (4,1) running across 1 separate s2 and s3.
            var line1 = new Separator(4, 0, 0, 4, null, null);
            separators.Add(line1);
            var line2 = new Separator(4, 1, 1, 0, null, null);
            separators.Add(line2);

            var line3 = new Separator(5, 0, 0, 2, null, null);
            separators.Add(line3);
            var line4 = new Separator(4, 2, 3, 0, null, null);
            separators.Add(line4);

            var line5 = new Separator(6, 2, 0, 2, null, null);
            separators.Add(line5);
            var line6 = new Separator(6, 3, 1, 0, null, null);
            separators.Add(line6);


            // The line at y=4 spans the full width of 7 and divides the top half of the layout
            // from the bottom half.
            var line7 = new Separator(0, 4, 7, 0, null, null);
            separators.Add(line7);
            var line8 = new Separator(0, 6, 3, 0, null, null);
            separators.Add(line8);


            var line9 = new Separator(2, 4, 0, 2, null, null);
            separators.Add(line9);
            var line10 = new Separator(2, 5, 1, 0, null, null);
            separators.Add(line10);

            var line11 = new Separator(3, 4, 0, 4, null, null);
            separators.Add(line11);
            var line12 = new Separator(1, 6, 0, 2, null, null);
            separators.Add(line12);
            var line13 = new Separator(0, 7, 1, 0, null, null);
            separators.Add(line13);


            if (gridTemplate.Init(articleSections, separators))
                return gridTemplate;
            else
                return null;
        }

        /// <summary>
        /// Fixed 8x8 layout of ten sections covering all 64 cells: "big" 4x4 blocks at (0,0) and
        /// (4,4), with the other two quadrants each split into four "medium" 2x2 blocks. Separators
        /// here use the five-argument constructor with a single null after the origin and extent.
        /// </summary>
        public static ITemplateItemsGridLayout CreateWindowsGrid()
        {

            var gridTemplate = new GridTemplate(8, 8);
            var articleSections = new List<Section>();

            var s1 =
                  new ArticleSection(null, null, 10000001, -1, -1, "big", 0, 0, 4, 4);
            articleSections.Add(s1);

            var s2 =
                  new ArticleSection(null, null, 10000002, 10000001, -1, "medium", 4, 0, 2, 2);
            articleSections.Add(s2);

            var s3 =
                  new ArticleSection(null, null, 10000003, 10000002, -1, "medium", 6, 0, 2, 2);
            articleSections.Add(s3);

            var s4 =
                new ArticleSection(null, null, 10000004, 10000001, 10000002, "medium", 4, 2, 2, 2);
            articleSections.Add(s4);


            var s5 =
                  new ArticleSection(null, null, 10000005, 10000004, 10000003, "medium", 6, 2, 2, 2);
            articleSections.Add(s5);

            var s6 =
                  new ArticleSection(null, null, 10000006, -1, 10000001, "medium", 0, 4, 2, 2);
            articleSections.Add(s6);

            var s7 =
                  new ArticleSection(null, null, 10000007, 10000006, 10000001, "medium", 2, 4, 2, 2);
            articleSections.Add(s7);

            var s8 =
                  new ArticleSection(null, null, 10000008, -1, 10000006, "medium", 0, 6, 2, 2);
            articleSections.Add(s8);

            var s9 =
                  new ArticleSection(null, null, 10000009, 10000008, 10000007, "medium", 2, 6, 2, 2);
            articleSections.Add(s9);

            var s10 =
                  new ArticleSection(null, null, 10000010, 10000007, 10000004, "big", 4, 4, 4, 4);
            articleSections.Add(s10);

            var separators = new List<Separator>();

            // A full-height line at x=4 and a half-height line at x=6 split the top-right
            // quadrant, and the line at (4,2) of width 4 completes that split.
            var line1 = new Separator(4, 0, 0, 8, null);
            separators.Add(line1);
            var line2 = new Separator(6, 0, 0, 4, null);
            separators.Add(line2);

            var line3 = new Separator(4, 2, 4, 0, null);
            separators.Add(line3);

            // The full-width line at y=4 separates the top and bottom halves. The lines at y=6 and
            // x=2 split the bottom-left quadrant into its four 2x2 blocks.
            var line6 = new Separator(0, 4, 8, 0, null);
            separators.Add(line6);
            
            var line7 = new Separator(0, 6, 4, 0, null);
            separators.Add(line7);

            var line11 = new Separator(2, 4, 0, 4, null);
            separators.Add(line11);

            if (gridTemplate.Init(articleSections, separators))
                return gridTemplate;
            else
                return null;
        }



        /// <summary>
        /// Fills the grid with square sections of side itemSize in steps of itemSize, making
        /// ArticleSection, GallerySection or VideoSection according to itemsType. For ARTICLE it
        /// also adds separators between every row and column of sections, and it returns null if
        /// Init rejects the lists. Example: w=3, h=2, itemSize=1 yields six sections with ids
        /// 10000000 to 10000005 and, for ARTICLE, vertical lines at x=1 and x=2 plus a horizontal
        /// line at y=1.
        /// </summary>
        public static ITemplateItemsGridLayout CreateSimpleGrid(int w, int h, int itemSize, bool isPortrait, ItemsTemplateType itemsType, string color = null, string type = null, string articleSectionTag = "")
        {

            // isPortrait is handed to the template, and the loops below read the template's W and
            // H rather than w and h.
            var gridTemplate = new GridTemplate(w, h, isPortrait);
            var articleSections = new List<Section>();
            
            // Each id is this base plus the cell index y*W+x of the section's top-left corner, so
            // ids stay distinct even when itemSize skips cells.
            var startId = 10000000;
            // Gallery and video sections get "Gallery" or "Video" as their style string; article
            // sections use articleSectionTag instead.
            var galleryExt = itemsType == ItemsTemplateType.GALLERY ? "Gallery" :
                             itemsType == ItemsTemplateType.VIDEO ? "Video" :
                             string.Empty;
            

            // x is the outer loop, so sections are added column by column: for a 3x2 grid the
            // order is (0,0), (0,1), (1,0), (1,1), (2,0), (2,1).
            for (var x = 0; x < gridTemplate.W; x += itemSize)
            {
                for (var y = 0; y < gridTemplate.H; y += itemSize)
                {
                    // Example with W=4 and itemSize=2: the section at (2,2) gets 10000000+2*4+2 =
                    // 10000010. Its left neighbour at (0,2) is 10000008 and its top neighbour at
                    // (2,0) is 10000002, matching the ids those sections were given.
                    var curId = startId + (y*gridTemplate.W + x);
                    var leftId = -1;
                    var topId = -1;

                    // Sections in column 0 keep leftId -1, and those in row 0 keep topId -1.
                    if (x > 0)
                    {
                        leftId = startId + (y*gridTemplate.W + x - itemSize);
                    }

                    if (y > 0)
                    {
                        topId = startId + ((y - itemSize)*gridTemplate.W + x);
                    }

                    // Article sections take the thread-static attributes, which are null unless
                    // this call comes from CreateBookmarksGrid on the same thread. Gallery and
                    // video sections get null attributes.
                    var section = itemsType == ItemsTemplateType.ARTICLE ? 
                                (Section)new ArticleSection(_articlesectionAtt, null, curId, leftId, topId, articleSectionTag, x, y, itemSize, itemSize) : 
                                itemsType == ItemsTemplateType.GALLERY ?
                                (Section)new GallerySection(null, null, curId, leftId, topId, galleryExt, x, y, itemSize, itemSize) :

                                itemsType == ItemsTemplateType.VIDEO ?
                                new VideoSection(null, null, curId, leftId, topId, galleryExt, x, y, itemSize, itemSize) :
                                null;

                    articleSections.Add(section);
                }
            }


            var separators = new List<Separator>();

            // Only article grids get separators; gallery and video grids pass an empty list to
            // Init.
            if (itemsType == ItemsTemplateType.ARTICLE)
            {
                // Vertical lines sit at every multiple of itemSize strictly inside the width and
                // run the full height, and the next loop does the same for horizontal lines across
                // the full width. With W=4 and itemSize=2 this gives a single vertical line at
                // x=2.
                for (var x = itemSize; x < gridTemplate.W; x += itemSize)
                {
                    // When both type and color are null, the five-argument constructor is used
                    // with null. If either one is set, both are passed through, so a missing one
                    // arrives as null.
                    var line = type == null && color == null ? new Separator(x, 0, 0, gridTemplate.H, null) : new Separator(x, 0, 0, gridTemplate.H, type, color);
                    separators.Add(line);
                }
                

                for (var y = itemSize; y < gridTemplate.H; y += itemSize)
                {
                    var line = type == null && color == null ? new Separator(0, y, gridTemplate.W, 0, null) : new Separator(0, y, gridTemplate.W, 0, type, color);
                    separators.Add(line);
                }
            }

            if (gridTemplate.Init(articleSections, separators))
                return gridTemplate;
            else
                return null;
        }

        /// <summary>
        /// Places square sections only on the diagonal where x equals y, styled "small", "medium"
        /// or "big" for itemSize 1, 2 or 4, with an empty style for any other size, and adds no
        /// separators. With w=h=4 and itemSize=2 this makes two sections: 10000000 at (0,0) and
        /// 10000010 at (2,2). In a non-square grid the diagonal stops at the shorter side.
        /// </summary>
        public static ITemplateItemsGridLayout CreateXGrid(int w, int h, int itemSize)
        {

            var gridTemplate = new GridTemplate(w, h);
            var articleSections = new List<Section>();

            var startId = 10000000;

            var sectionStyle = string.Empty;
            if (itemSize == 1)
                sectionStyle = "small";

            if (itemSize == 2)
                sectionStyle = "medium";

            if (itemSize == 4)
                sectionStyle = "big";

            for (var x = 0; x < gridTemplate.W; x += itemSize)
            {
                for (var y = 0; y < gridTemplate.H; y += itemSize)
                {
                    // Cells off the diagonal are skipped, and ids use the same y*W+x formula as
                    // CreateSimpleGrid.
                    if (x != y)
                        continue;

                    var curId = startId + (y * gridTemplate.W + x);
                    var leftId = -1;
                    var topId = -1;

                    if (x > 0)
                    {
                        // topId and leftId are both computed as the id of the previous diagonal
                        // section, one step up and to the left. In the example above, the section
                        // at (2,2) gets 10000000 for both, and since x equals y the two branches
                        // always fire together.
                        topId = startId + ((y - itemSize) * gridTemplate.W + x - itemSize);
                    }

                    if (y > 0)
                    {
                        leftId = startId + ((y - itemSize) * gridTemplate.W + x - itemSize);
                    }

                    // Because topId and leftId hold the same value, the order in which they are
                    // passed does not change the result.
                    var section = new ArticleSection(null, null, curId, topId, leftId, sectionStyle, x, y, itemSize, itemSize);

                    articleSections.Add(section);
                }
            }

            // Separators are passed as null, and the template is returned whether or not Init
            // succeeds.
            if (gridTemplate.Init(articleSections, null))
                return gridTemplate;
            else
                return gridTemplate;
        }




        /// <summary>
        /// Maps 1 to 4 onto the four fixed Galrinex layouts; any other value returns null.
        /// </summary>
        public static ITemplateItemsGridLayout CreateGalrinexGrid(int i)
        {
            if (i == 1)
                return CreateGalrinexGrid1();
            if (i == 2)
                return CreateGalrinexGrid2();
            if (i == 3)
                return CreateGalrinexGrid3();
            if (i == 4)
                return CreateGalrinexGrid4();
            return null;
        }

        /// <summary>
        /// Fixed 4-wide, 2-tall layout: two 1x1 cells stacked in column 0, a 2x2 block at (1,0),
        /// and two 1x1 cells stacked in column 3. Each section's attributes start from
        /// CreateDefaultItem, and some are given their own colours and fonts.
        /// </summary>
        public static ITemplateItemsGridLayout CreateGalrinexGrid1()
        {
            var gridTemplate = new GridTemplate(4, 2);
            var articleSections = new List<Section>();

            var style = string.Empty;

            var s1 =
                new ArticleSection(null, null, 10000001, -1, -1, style, 0, 0, 1, 1);
            // The attributes are built from the default item and overridden field by field before
            // being assigned to the section.
            var s1Attributes = ArticleItemAttributes.CreateDefaultItem();
            s1Attributes.TitleFontAttributes = "Large,#000000,Bold";
            s1Attributes.SubtitleFontAttributes = "Medium,#000000,Bold";
            s1Attributes.BackgroundColor = "#000000";
            s1.Attributes = s1Attributes;
            articleSections.Add(s1);

            var s2 =
                  new ArticleSection(null, null, 10000002, -1, 10000001, style, 0, 1, 1, 1);
            var s2Attributes = ArticleItemAttributes.CreateDefaultItem();
            s2Attributes.BackgroundColor = "#51A3AD"; 
            s2.Attributes = s2Attributes;
            articleSections.Add(s2);

            var s2_1 =
                new ArticleSection(null, null, 10000003, 10000001, -1, style, 1, 0, 2, 2);
            var s2_1Attributes = ArticleItemAttributes.CreateDefaultItem();
            s2_1Attributes.BackgroundColor = "#51A3AD"; 
            s2_1.Attributes = s2_1Attributes;
            articleSections.Add(s2_1);

            // s3 sets its attributes through an object initializer and s4 through the
            // constructor's first argument. Both start from CreateDefaultItem with no overrides.
            var s3 =
                  new ArticleSection(null, null, 10000004, 10000003, -1, style, 3, 0, 1, 1) { Attributes = ArticleItemAttributes.CreateDefaultItem() };
            articleSections.Add(s3);

            var s4 = new ArticleSection(ArticleItemAttributes.CreateDefaultItem(), null, 10000005, 10000003, 10000004, style, 3, 1, 1, 1);
            articleSections.Add(s4);



            var separators = new List<Separator>();
            // Full-height vertical lines at x=1 and x=3 frame the 2x2 block, and one-cell
            // horizontal lines at y=1 split each side column.
            var line1 = new Separator(1, 0, 0, 2, null);
            separators.Add(line1);
            var line2 = new Separator(3, 0, 0, 2, null);
            separators.Add(line2);
            var line3 = new Separator(0, 1, 1, 0, null);
            separators.Add(line3);
            var line4 = new Separator(3, 1, 1, 0, null);
            separators.Add(line4);


            if (gridTemplate.Init(articleSections, separators))
                return gridTemplate;
            else
                return null;

        }

        /// <summary>
        /// Fixed 3x2 layout: a 1x2 column at x=0, two 1x1 cells stacked at x=1, and another 1x2
        /// column at x=2, all with an empty style and null attributes. CreateGalrinexView describes
        /// the same shape as plain data.
        /// </summary>
        public static ITemplateItemsGridLayout CreateGalrinexGrid2()
        {
            var gridTemplate = new GridTemplate(3, 2);
            var articleSections = new List<Section>();


            var style = string.Empty;
           
            var s1 =
                new ArticleSection(null, null, 10000001, -1, -1, style, 0, 0, 1, 2);
            articleSections.Add(s1);

            var s2 =
                  new ArticleSection(null, null, 10000002, 10000001, -1, style, 1, 0, 1, 1);
            articleSections.Add(s2);

            var s2_1 =
                new ArticleSection(null, null, 10000003, 10000001, 10000002, style, 1, 1, 1, 1);
            articleSections.Add(s2_1);

            var s3 =
                  new ArticleSection(null, null, 10000004, 10000002, -1, style, 2, 0, 1, 2);
            
            articleSections.Add(s3);


            var separators = new List<Separator>();
            var line1 = new Separator(1, 0, 0, 2, null);
            separators.Add(line1);
            var line2 = new Separator(2, 0, 0, 2, null);
            separators.Add(line2);
            var line3 = new Separator(1, 1, 1, 0, null);
            separators.Add(line3);
            


            if (gridTemplate.Init(articleSections, separators))
                return gridTemplate;
            else
                return null;

        }

        /// <summary>
        /// Fixed 4x4 layout: a 2x2 block at (0,0) and two 1x2 columns at x=2 and x=3 fill the top
        /// half. Four 2x1 sections styled "horizontal" fill rows 2 and 3.
        /// </summary>
        public static ITemplateItemsGridLayout CreateGalrinexGrid3()
        {
            var gridTemplate = new GridTemplate(4, 4);
            var articleSections = new List<Section>();


            var startId = 10000000;

            var style = string.Empty;

            var a1 =
                  new ArticleSection(null, null, startId + 1, -1, -1, style, 0, 0, 2, 2);
            articleSections.Add(a1);

            var a2 =
                  new ArticleSection(null, null, startId + 2, startId+1, -1, style, 2, 0, 1, 2);
            articleSections.Add(a2);

            var a3 =
                  new ArticleSection(null, null, startId + 3, startId+2, -1, style, 3,0,1,2);
            articleSections.Add(a3);
            

            var a4 =
              new ArticleSection(null, null, startId + 4, -1, startId+1, "horizontal", 0, 2, 2, 1);
            articleSections.Add(a4);

            var a5 =
                  new ArticleSection(null, null, startId + 5, startId + 4, startId+2, "horizontal", 2, 2, 2, 1);
            articleSections.Add(a5);

            var a6 =
                  new ArticleSection(null, null, startId + 6, -1, startId + 4, "horizontal", 0, 3, 2, 1);
            articleSections.Add(a6);

             var a7 =
              new ArticleSection(null, null, startId + 7, startId + 6, startId + 5, "horizontal", 2, 3, 2, 1);
            articleSections.Add(a7);

            var separators = new List<Separator>();
            // These separators use the overload that takes a bool as its fifth argument: true for
            // the two lines starting in row 0 at x=2 and x=3, and false for the four starting in
            // rows 2 and 3.
            var line1 = new Separator(2, 0, 1,4, true);
            separators.Add(line1);
            var line2 = new Separator(3, 0, 1, 2, true);
            separators.Add(line2);

            var line3 = new Separator(0, 2, 1, 2, false);
            separators.Add(line3);
            var line4 = new Separator(0, 3, 1, 2, false);
            separators.Add(line4);

            var line5 = new Separator(2, 2, 1, 2, false);
            separators.Add(line5);
            var line6 = new Separator(2, 3, 1, 2, false);
            separators.Add(line6);



            if (gridTemplate.Init(articleSections, separators))
                return gridTemplate;
            else
                return null;

        }


        /// <summary>
        /// Fixed 4-wide, 5-tall layout of eight sections covering all 20 cells. Column 0 has a 1x2
        /// section over three 1x1 cells, columns 1 and 3 are single 1x5 sections, and column 2 has
        /// a 1x2 over a 1x3.
        /// </summary>
        public static ITemplateItemsGridLayout CreateGalrinexGrid4()
        {
            var gridTemplate = new GridTemplate(4, 5);
            var articleSections = new List<Section>();


            var startId = 10000000;

            var style = string.Empty;

            var a1 =
                  new ArticleSection(null, null, startId + 1, -1, -1, style, 0, 0, 1, 2);
            articleSections.Add(a1);

            var a2 =
                  new ArticleSection(null, null, startId + 2, -1, startId+1, style, 0, 2, 1, 1);
            articleSections.Add(a2);

            var a3 =
                  new ArticleSection(null, null, startId + 3, -1, startId + 2, style, 0, 3, 1, 1);
            articleSections.Add(a3);

            var a4 =
                new ArticleSection(null, null, startId + 4, -1, startId + 3, style, 0, 4, 1, 1);
            articleSections.Add(a4);

            var a5 =
              new ArticleSection(null, null, startId + 5, startId + 1, -1, style, 1, 0, 1, 5);
            articleSections.Add(a5);

            var a6 =
                  new ArticleSection(null, null, startId + 6, startId + 5, -1, style, 2, 0, 1, 2);
            articleSections.Add(a6);

            var a7 =
                  new ArticleSection(null, null, startId + 7, startId + 5, startId + 6, style, 2, 2, 1, 3);
            articleSections.Add(a7);

            var a8 =
              new ArticleSection(null, null, startId + 8, startId + 6, -1, style, 3, 0, 1, 5);
            articleSections.Add(a8);


            // Three full-height lines divide the columns, three one-cell lines split column 0
            // below its tall section, and the line at (2,2) splits column 2 between its two
            // sections.
            var separators = new List<Separator>();
            var line1 = new Separator(1, 0, 0, 5, null);
            separators.Add(line1);
            var line2 = new Separator(2, 0, 0, 5, null);
            separators.Add(line2);
            var line3 = new Separator(3, 0, 0, 5, null);
            separators.Add(line3);

            var line4 = new Separator(0, 2, 1, 0, null);
            separators.Add(line4);
            var line5 = new Separator(0, 3, 1, 0, null);
            separators.Add(line5);
            var line6 = new Separator(0, 4, 1, 0, null);
            separators.Add(line6);

            var line7 = new Separator(2, 2, 1, 0, null);
            separators.Add(line7);


            if (gridTemplate.Init(articleSections, separators))
                return gridTemplate;
            else
                return null;

        }

        /// <summary>
        /// Builds the 3x2 shape of CreateGalrinexGrid2 as a Models.GridData instead of a template.
        /// It holds a layout record with grid id 1, four grid items giving the same rectangles, a
        /// single ArticleItemAttributes with id 1, and an empty separator list.
        /// </summary>
        public static Models.GridData CreateGalrinexView()
        {
            var id = 1;
            const int gridId = 1;

            var articleItems = new List<ArticleItemAttributes>
                                   {new ArticleItemAttributes {Id = id}};
            var tid = ArticleItemAttributes.TypeId;

            var separators = new List<Models.GridSeparator>();

            var layout = new Models.GridLayout()
            {
                Width = 3,
                Height = 2,
                Id = gridId
            };
            
            // Every item carries the same grid id, article item id 1 and the ArticleItemAttributes
            // type id, so all four cells refer to the same article item.
            var items = new List<Models.GridItem>
                            {
                                new Models.GridItem {Id = 0, X = 0, Y = 0, W = 1, H = 2, GridId = gridId, ItemId = id, TypeId = tid},
                                new Models.GridItem {Id = 1, X = 1, Y = 0, W = 1, H = 1, GridId = gridId, ItemId = id, TypeId = tid},
                                new Models.GridItem {Id = 2, X = 1, Y = 1, W = 1, H = 1, GridId = gridId, ItemId = id, TypeId = tid},
                                new Models.GridItem {Id = 0, X = 2, Y = 0, W = 1, H = 2, GridId = gridId, ItemId = id, TypeId = tid},
                            };
                                

            var view = new Models.GridData()
            {
                ArticleItems = articleItems,
                Layout = layout,
                Items = items,
                Separators = separators
            };

            return view;
        }



        /// <summary>
        /// Makes one 1x1 GallerySection per cell, styled "Gallery", with no separators, since
        /// CreateSimpleGrid only adds those for article grids.
        /// </summary>
        public static ITemplateItemsLayout CreateGalleryGrid(int w, int h, bool isPortrait)
        {

            var galleryGrid = CreateSimpleGrid(w, h, 1, isPortrait, ItemsTemplateType.GALLERY);

            return galleryGrid;
        }


        /// <summary>
        /// Makes one-cell article sections that carry att and use tag as their style string,
        /// separated by lines built from the given color and type.
        /// </summary>
        public static ITemplateItemsLayout CreateBookmarksGrid(int w, int h, bool isPortrait, ArticleItemAttributes att, string color, string type, string tag)
        {
                // The attributes are stored in the static field before the build because
                // CreateSimpleGrid reads them from there; they are cleared after the build.
                _articlesectionAtt = att;
        
            ITemplateItemsGridLayout bookmarksGrid;
            // The finally block clears the attributes even if CreateSimpleGrid throws, so a failed
            // build cannot leave them set for a later article grid on this thread.
            try
            {
                bookmarksGrid = CreateSimpleGrid(w, h, 1, isPortrait, ItemsTemplateType.ARTICLE, color, type, tag);
            }
            finally
            {
                _articlesectionAtt = null;
            }

            return bookmarksGrid;
        }

      

        /// <summary>
        /// Makes one 1x1 VideoSection per cell, styled "Video", with no separators.
        /// </summary>
        public static ITemplateItemsLayout CreateVideosGrid(int w, int h, bool isPortrait)
        {

            var glideGrid = CreateSimpleGrid(w, h, 1, isPortrait, ItemsTemplateType.VIDEO);

            return glideGrid;
        }
    }
}
