/*
 * Lays out the sections of a template grid as child views and draws separator lines between them.
 * Sizes come from scaling grid units to the view builder's pixel template size, and positions from
 * RelativeLayout rules on each section's edges and its RightOf/Below neighbor ids. The constructor
 * computes CellMargin and the separator paint before AddItems, because AlignView and OnDraw depend
 * on both. Without a template, only the builder's default view is added. Created views are kept in
 * _views so Dispose can release them, and OnDraw rescales separator coordinates to the container's
 * current size on each pass.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Evtevel.Core.ViewModels;
using Synolor.Core.Attributes;
using Synolor.Core.Templates;
using Synolor.Droid;
using System;

namespace LorleTo.Controls.MainCanvas
{
    using AttributesStrings = Synolor.Core.Attributes.AttributesStrings;

    internal sealed class GridViewLayout : RelativeLayout
    {
        private readonly ViewGroup _container;
        private readonly List<View> _views = new List<View>();
        private Animation _fadeInAnim;
        private readonly Paint _paint;
        private static Random _rand;
        private bool _shouldAnimat = true;

        #region Constructor

        public GridViewLayout(Context context, ViewGroup container, ITemplateItemsGridLayout templateProvider, IViewBuilder viewBuilder, MainCanvasViewModel viewModel)
            : base(context)
        {
            TemplateItems = templateProvider;
            _container = container;
            ViewModel = viewModel;
            // ViewGroups skip OnDraw by default; separators are drawn there, so drawing must be
            // enabled.
            SetWillNotDraw(false);
            ViewBuilder = viewBuilder;
            _paint = new Paint();
            LayoutParameters = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

            // Margins and paint need the template; with none, CellMargin stays 0 and DrawBorder
            // false.
            if (TemplateItems != null)
            {
                SetCellMargins();
                InitPaint();
            }

            AddItems();
        }

        /// <summary>
        /// JNI handle constructor used by the Android runtime to wrap an existing Java object; it
        /// does none of the setup above.
        /// </summary>
        public GridViewLayout(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        #endregion


        #region public properties

        public int CellMargin { get; private set; }
        #region Separator
        public int SeparatorWidth { get; private set; }
        public bool DrawBorder { get; set; }
        private bool IsImageView { get; set; }
        private int SeparatorSubtract { get; set; }
        #endregion
        private MainCanvasViewModel ViewModel { get; set; }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _paint.Dispose();

                if (Background != null)
                {
                    // Detaches the background drawable's callback so it no longer points at this
                    // view.
                    Background.SetCallback(null);
                }

                // All views need to be disposed since the gridview implementation manually adds the views
                // and therefor the container doesn't know about them and can't manage the their deletion
                foreach (var view in _views)
                {
                    view.DestroyDrawingCache();
                    view.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private void InitPaint()
        {
            // Only the first separator styles the paint; without any, a zero-width black "Solid"
            // one is used.
            var separator = TemplateItems.Separators.Count > 0 ? TemplateItems.Separators[0] : new Separator(0, 0, 0, 0, "Solid", "#000000");

            _paint.SetStyle(Paint.Style.Stroke);
            // An empty color gives black; a value without "#" gets one prepended before parsing.
            _paint.Color = separator.Color != string.Empty ? Color.ParseColor(separator.Color.Contains("#") ? separator.Color : "#" + separator.Color) : Color.Black;
            _paint.StrokeWidth = 1;

            // make it an even amount so it splits nicely
            SeparatorWidth = (separator.Width % 2) == 0 ? separator.Width : (separator.Width + 1);
            // Half the even width, used to center a line on its grid position, e.g. width 3
            // becomes 4 and shifts by 2.
            SeparatorSubtract = (SeparatorWidth / 2);

            // A null type counts as "None", which returns before the stroke width is set; "Solid"
            // and unknown types fall through to a plain continuous line.
            switch (separator.Type ?? "None")
            {
                case "None":
                    DrawBorder = false;
                    return;
                case "Dotted":
                    _paint.SetPathEffect(new DashPathEffect(new float[] { 2, 2 }, 0));
                    break;
                case "Dashed":
                    _paint.SetPathEffect(new DashPathEffect(new float[] { 3, 5 }, 0));
                    break;
            }

            _paint.StrokeWidth = SeparatorWidth;
            DrawBorder = true;
        }

        #region Properties
        public ITemplateItemsGridLayout TemplateItems {get; private set;}
        public IViewBuilder ViewBuilder { get; private set; }
        #endregion

        #region Draw

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            if (!DrawBorder)
            {
                return;
            }

            var height = _container.Height;
            var width = _container.Width;
            float startx, starty, stopx, stopy;

            // Lines are shifted back by half their width unless IsImageView is true.
            var seperatorWidthModifier = IsImageView ? 0 : SeparatorSubtract;

            foreach (var separator in TemplateItems.Separators)
            {
                if (separator.Vertical)
                {
                    // Grid units scale to pixels, e.g. X=1 on a 3-column grid in a 900px container
                    // puts the line at 300px minus the shift.
                    startx = ((float)(separator.X * width) / TemplateItems.W) - seperatorWidthModifier;
                    starty = ((float)(separator.Y * height) / TemplateItems.H) + CellMargin;
                    stopx = startx;
                    // The line starts one CellMargin below its scaled start and its end is pulled
                    // in by two margins, so it stops short of the cell edges.
                    stopy = (((float)(separator.Length * height) / TemplateItems.H) + starty) - (2 * CellMargin);
                }
                else
                {
                    startx = ((float)(separator.X * width) / TemplateItems.W) + CellMargin;
                    starty = ((float)(separator.Y * height) / TemplateItems.H) - seperatorWidthModifier;
                    // Horizontal lines are inset the same way, with the half-width shift also
                    // taken off the end.
                    stopx = ((float)(separator.Length * width) / TemplateItems.W) + startx - (2 * CellMargin) - seperatorWidthModifier;
                    stopy = starty;
                }

                var path = new Path();
                path.MoveTo(startx, starty);
                path.LineTo(stopx, stopy);

                canvas.DrawPath(path, _paint);
            }
        }

        #endregion

        #region private methods

        private void AddItems()
        {
            if (TemplateItems == null)
            {
                var defaultView = ViewBuilder.GetItemView(null, null);
                _views.Add(defaultView);
                AddView(defaultView);
            }
            else
            {
                foreach (var section in TemplateItems.Sections)
                {
                    // Sections without an item get no view and leave no gap-filler.
                    if (section.Item == null) continue;

                    var p = AlignView(section, TemplateItems, ViewBuilder);
                    var view = ViewBuilder.GetItemView(section, p);

                    // A null view stops the loop, so no later section is added.
                    if (view == null) return;
                    // Giving the view the section's id lets later sections' RightOf and Below
                    // rules refer to it.
                    view.Id = section.Id;

                    _views.Add(view);

                    AddView(view);

                    if (ViewModel.ShouldAnimateArticleCells)
                    {
                        _rand = _rand ?? new Random();
                        // One fade-in animation is loaded once and started on each new view.
                        _fadeInAnim = _fadeInAnim ?? AnimationUtils.LoadAnimation(Context, Resource.Animation.fade_in);
                        view.StartAnimation(_fadeInAnim);
                    }
                }
            }
        }

        private void ValidateAndSetMargins(RelativeLayout.LayoutParams lParams, Section section)
        {
            var articleSection = section as ArticleSection;

            // Article padding
            if (articleSection != null && AttributesStrings.PACKAGE_Q.Contains(articleSection.Tag))
            {
                var isImage = articleSection.H > 1;

                if (isImage)
                {
                    // Tall article cells (H greater than 1) get a bottom margin only.
                    lParams.SetMargins(0, 0, 0, CellMargin);
                    return;
                }

                if (articleSection.W == 1 && articleSection.H == 1)
                {
                    // Single Article template so that image can sit flush to the container on the sides
                    var margin = CellMargin;
                    var marginR = margin;
                    var marginL = margin;
                    var marginT = margin;
                    var marginB = margin;

                    if (section.X == 0)
                    {
                        // Outer edges get double spacing on left, right and top, while the bottom
                        // row gets none; with CellMargin 5 a top-left cell gets 10, 10, 5, 5.
                        marginL = CellMargin * 2;
                    }

                    if (section.X + section.W == TemplateItems.W)
                    {
                        marginR = CellMargin * 2;
                    }

                    if (section.Y == 0)
                    {
                        marginT = CellMargin * 2;
                    }

                    if (section.Y + section.H == TemplateItems.H)
                    {
                        marginB = 0;
                    }

                    lParams.SetMargins(marginL, marginT, marginR, marginB);
                    return;
                }

                // Wider single-row articles get double spacing on three sides and a single margin
                // at the bottom.
                lParams.SetMargins(CellMargin * 2, CellMargin * 2, CellMargin * 2, CellMargin);
                return;
            }


            // Banner and web ads
            var marginR2 = CellMargin;
            var marginL2 = CellMargin;
            var marginT2 = CellMargin;
            var marginB2 = CellMargin;

            // Left and right stay at CellMargin on every column; only the first and last rows
            // double their top or bottom margin.
            if (section.X == 0)
            {
                marginL2 = CellMargin;
            }

            if (section.X + section.W == TemplateItems.W)
            {
                marginR2 = CellMargin;
            }

            if (section.Y == 0)
            {
                marginT2 = CellMargin * 2;
            }

            if (section.Y + section.H == TemplateItems.H)
            {
                marginB2 = CellMargin * 2;
            }

            lParams.SetMargins(marginL2, marginT2, marginR2, marginB2);
        }

        private void SetCellMargins()
        {
            foreach (var section in TemplateItems.Sections)
            {
                var articleSection = section as ArticleSection;
                if (articleSection != null)
                {
                    // The first article with a PACKAGE_B or PACKAGE_D tag ends the scan, keeping
                    // whatever CellMargin was set before it, 0 if none.
                    if (AttributesStrings.PACKAGE_B.Contains(articleSection.Tag) || AttributesStrings.PACKAGE_D.Contains(articleSection.Tag))
                    {
                        return;
                    }

                    try
                    {
                        if (AttributesStrings.PACKAGE_Q.Contains(articleSection.Tag))
                        {
                            // A PACKAGE_Q article takes the margin from a dimension resource and
                            // scanning continues, so a later article can still override it.
                            CellMargin = Resources.GetDimensionPixelSize(Resource.Dimension.main_canvas_cell_margin_single);
                        }
                        else
                        {
                            var ogMargin = 10;
                            // Made even and halved, so 10 becomes 5 dp before conversion to
                            // pixels; the result is also stored globally, and the scan stops.
                            ogMargin = (ogMargin % 2) == 0 ? ogMargin : (ogMargin + 1);
                            CellMargin = ogMargin / 2;
                            CellMargin = DroidUtils.ConvertDpToPixel(CellMargin);
                            DroidAttributes.MAIN_CANVAS_CELL_MARGIN = CellMargin;
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.ErrorFormat("Failed building FragmentPage : {0}", ex.StackTrace);
                    }
                }
            }
        }

        private RelativeLayout.LayoutParams AlignView(Section section, ITemplateItemsGridLayout templateItems, IViewBuilder viewBuilder)
        {
            //initialize default view size
            //How wide and tall each template is (size in droid render surface)
            var width = (section.W * viewBuilder.TemplateWidth) / templateItems.W;
            var height = (section.H * viewBuilder.TemplateHeight) / templateItems.H;

            var p = new RelativeLayout.LayoutParams(width, height);

            // Article cells with (1 height) && (2-> width) has a image and a content (L and R on Template)
            // Article cells with (greater 2 height) has a image and a content (S, T on Template)
            // Article cells with (1 height) && (1 width) has just a content (G on Template)
            ValidateAndSetMargins(p, section);

            if (AttributesStrings.PACKAGE_Q.Contains(section.Tag))
            {
                var isImage = section.H > 1;

                if (isImage)
                {
                }
                else
                {
                    if (section.W == 1 && section.H == 1)
                    {
                        // Single-cell article size shares the width left after 2*CellMargin per
                        // column gap, e.g. 900px, 3 columns, margin 5 gives (900-40)/3 = 286.
                        width = (viewBuilder.TemplateWidth - (templateItems.W + 1) * 2 * CellMargin) / templateItems.W;
                        height = (viewBuilder.TemplateHeight - (templateItems.H + 2) * CellMargin) / templateItems.H;
                    }
                    else
                    {
                        height = viewBuilder.TemplateHeight / templateItems.H - 2 * CellMargin;
                    }
                }

                // New params were created, so margins are applied again to them.
                p = new RelativeLayout.LayoutParams(width, height);
                ValidateAndSetMargins(p, section);
            }
            else
            {
                // magic to make grid fit
                p.Width -= CellMargin * 2;
                p.Height -= p.TopMargin + p.BottomMargin;
            }

            // Cells on the first column or row are pinned to the parent; the others are placed
            // against the neighbor ids, with -1 meaning none.
            if (section.X == 0)
            {
                p.AddRule(LayoutRules.AlignParentLeft);
            }

            if (section.Y == 0)
            {
                p.AddRule(LayoutRules.AlignParentTop);
            }

            if (section.RightOf != -1)
            {
                p.AddRule(LayoutRules.RightOf, section.RightOf);
            }

            if (section.Below != -1)
            {
                p.AddRule(LayoutRules.Below, section.Below);
            }

            return p;
        }

        #endregion

        protected static readonly Evtevel.Plugin.Logger.ILog Logger = Evtevel.Plugin.Logger.LogManager.GetLogger("GridViewLayout");
    }
}
