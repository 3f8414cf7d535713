/*
 * Static Android helpers for a sidebar-and-header UI: dp/pixel conversion, typeface and span-based
 * text styling, layered and gradient drawables for headers, section rows and the search row, text
 * fitting, and small string-to-value mappings. The dp/px ratios are read once from the system
 * display metrics when the class is first used. Every size helper here (ConvertDpToPixel,
 * HeaderHeight, MenuItemSize, the spannable builders) scales through those ratios. Screen size in
 * dp is instead computed lazily from an Activity and kept in static fields. Hard-edged row
 * backgrounds pair a PaintDrawable with the nested GradientShaderDrawable, whose repeating
 * vertical gradient draws a separator band at the bottom of each fixed-height tile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.App;
using Android.Content.Res;
using Android.Widget;
using Synolor.Core.Attributes;
using Synolor.Core.Templates;

using Android.Graphics.Drawables;
using Android.Content;
using Synolor.Core.Helpers;

using Android.Content.PM;



namespace Synolor.Droid
{
    public static class DroidUtils
    {
        /// <summary>
        /// Static initializers run in textual order, so these two ratios must stay above
        /// _headerHeight and _menuItemSize. Those fields read DpPxRatio during initialization and
        /// would see 0 if moved above it.
        /// </summary>
        private static readonly float _dpPxRatio = ConvertDpToPixel();
        private static readonly float _pxDpRatio = ConvertPixelsToDp();

        /// <summary>
        /// Zero means "not measured yet". Both sizes are filled together by FillDpScreenSizes on
        /// the first call to either getter, then reused for the life of the process.
        /// </summary>
        private static float _DPScreenWidht = 0;
        private static float _DPScreenHeight = 0;



        /// <summary>
        /// Fixed pixel sizes derived once from dp values. For example, at DensityDpi 320 the ratio
        /// is 2.0, so the header is 94 px and menu items are 34 px.
        /// </summary>
        private static readonly int _headerHeight = (int)(47 * DpPxRatio);
        private static readonly int _menuItemSize = (int)(DroidUtils.DpPxRatio * 17);

        public static float DpPxRatio
        {
            get { return _dpPxRatio; }
        }

        public static float PxDpRatio
        {
            get { return _pxDpRatio; }
        }


        public static int HeaderHeight
        {
            get { return _headerHeight; }
        }

        public static int MenuItemSize
        {
            get { return _menuItemSize; }
        }


        /// <summary>
        /// Measures lazily from the given activity on first use. Later calls ignore their activity
        /// argument and return the cached value.
        /// </summary>
        public static float GetDPScreenWidth(Activity activity)
        {
            if (_DPScreenWidht == 0)
                FillDpScreenSizes(activity);
            return _DPScreenWidht;
        }

        public static float GetDPScreenHeight(Activity act)
        {
            if (_DPScreenHeight == 0)
                FillDpScreenSizes(act);

            return _DPScreenHeight;
        }

        /// <summary>
        /// Takes the default display's pixel size and divides it by the resource density to get dp.
        /// For example, 1080 px wide at density 3.0 gives 360 dp. Both cached fields are written
        /// here, so either getter fills both.
        /// </summary>
        private static void FillDpScreenSizes(Activity act)
        {

            Display display = act.WindowManager.DefaultDisplay;
            DisplayMetrics outMetrics = new DisplayMetrics();
            display.GetMetrics(outMetrics);

            float density = act.Resources.DisplayMetrics.Density;
            _DPScreenHeight = outMetrics.HeightPixels / density;
            _DPScreenWidht = outMetrics.WidthPixels / density;


        }


        /// <summary>
        /// Pixels per dp, found by dividing DensityDpi by the 160 dpi baseline. For example, 480
        /// dpi gives 3.0 and 120 dpi gives 0.75. It reads the system resources, so no Context is
        /// needed during static initialization.
        /// </summary>
        private static float ConvertDpToPixel()
        {
            DisplayMetrics dm = Android.Content.Res.Resources.System.DisplayMetrics;
            float dpPx = 1.0f * (((int)dm.DensityDpi) / 160f);
            return dpPx;
        }

        /// <summary>
        /// Truncates toward zero and then clamps to at least 1 pixel, so 0 dp, negative values and
        /// tiny values all come out as 1. For example, 0.4 dp at ratio 2.0 gives 0.8, which
        /// truncates to 0 and is returned as 1.
        /// </summary>
        public static int ConvertDpToPixel(float dp)
        {
            int dpAsInt = (int)(DroidUtils.DpPxRatio * dp);
            return ((dpAsInt <= 0) ? 1 : dpAsInt);
        }

        /// <summary>
        /// returns true if the text refers to one of the settings or info menu links
        /// </summary>
        public static bool IsInfoLink(string text)
        {
            // This is a substring test, not an equality test, so any text that merely contains one
            // of the four menu strings counts as a match.
            bool result = text.Contains(AttributesStrings.SETTINGS_MENU_CONTACT) || text.Contains(AttributesStrings.SETTINGS_MENU_EULA) ||
                text.Contains(AttributesStrings.SETTINGS_MENU_PRIVACY) || text.Contains(AttributesStrings.INFO_MENU_SUPPORT);

            return result;
        }

        // GS3 specific translation on top of density
        public static int ConvertToEvtevelPixelGS3Units(float px)
        {
            // Applies the dp ratio, then divides by the constant, truncates, and clamps to at
            // least 1 like ConvertDpToPixel. For example, ratio 2.0 and px 10 give 20 / 1.9125 ≈
            // 10.46, which returns 10.
            int walaka = (int)(DroidUtils.DpPxRatio * px / 1.9125);
            return ((walaka <= 0) ? 1 : walaka);
        }

        public static float ConvertPixelsToDp()
        {
            // This is the reciprocal of the dp-to-pixel ratio, dp per pixel. For example, 480 dpi
            // gives about 0.333.
            int dpi = (int)Android.Content.Res.Resources.System.DisplayMetrics.DensityDpi;
            float wolla = 1.0f * (160f / dpi);
            return wolla;
        }

        public static Android.Graphics.Drawables.Drawable BuildSideBarDrawable(SideBarAttributes attributes, Android.Graphics.Color color, int width)
        {
            // A title row that is no taller than an item row gets a plain fill with no edge strip.
            if (attributes.TitleHeight <= attributes.ItemHeight)
                return new ColorDrawable(color);

            ColorDrawable blackDrawable = new ColorDrawable(Android.Graphics.Color.Black);
            // Layer 1, the black layer, is drawn over the colour layer. It is inset from the left
            // by width minus the thick separator, so only a strip of SIDEBAR_THICK_SEPARATOR
            // pixels on the right edge shows black. For example, with width 300 and a 4 px
            // separator, the black covers x = 296 to 300.
            LayerDrawable shapeDrawable = new LayerDrawable(new Android.Graphics.Drawables.ColorDrawable[]
                { new ColorDrawable(color), blackDrawable });

            shapeDrawable.SetLayerInset(1, (width - DroidAttributes.SIDEBAR_THICK_SEPARATOR), 0, 0, 0);

            return shapeDrawable;
        }

        public static Drawable MakeTranslucentBackground()
        {
            // Three colours run from top to bottom: fully transparent, a partly translucent
            // colour, then opaque black, so the bottom of the view ends up dark.
            int[] colors = { Android.Graphics.Color.Transparent.ToArgb(), Android.Graphics.Color.ParseColor("#4C000000").ToArgb(),
                               Android.Graphics.Color.Black.ToArgb() };

            GradientDrawable gd = new GradientDrawable(GradientDrawable.Orientation.TopBottom, colors);
            gd.SetGradientCenter(0, 0.70f);
            return gd;
        }

        /// <summary>
        /// Forces the given group to full width at HeaderHeight, then appends a text view set in
        /// the asset font at 28 dp, converted to raw pixels. The method returns nothing, so callers
        /// use the same view they passed in.
        /// </summary>
        public static void BuildHeader(HeaderAttributes attributes, ViewGroup view)
        {
            PaintDrawable background = new PaintDrawable();
            background.Shape = new Android.Graphics.Drawables.Shapes.RectShape();
            

            // LinearLayout.LayoutParams is used here, so the view is expected to sit inside a
            // LinearLayout parent.
            view.LayoutParameters = new LinearLayout.LayoutParams(Android.Views.ViewGroup.LayoutParams.MatchParent, HeaderHeight);

            TextView textView = new TextView(view.Context);
            textView.Text = "d";
            textView.Gravity = GravityFlags.CenterVertical | GravityFlags.Left;
            var layoutParam = new FrameLayout.LayoutParams(Android.Views.ViewGroup.LayoutParams.WrapContent, Android.Views.ViewGroup.LayoutParams.MatchParent);
            textView.LayoutParameters = layoutParam;
            // The size is given in raw pixels, already scaled by DpPxRatio, so this line does not
            // apply a second density scaling.
            textView.SetTextSize(Android.Util.ComplexUnitType.Px, 28 * DpPxRatio);
            
            Android.Graphics.Typeface typeFace = Android.Graphics.Typeface.CreateFromAsset(view.Context.Assets, "fonts/SYNOLORFamilyB.ttf");
            textView.SetTypeface(typeFace, Android.Graphics.TypefaceStyle.Normal);
            view.AddView(textView);
            int width = textView.Width;
            int w1 = textView.MeasuredWidth;

            

            ImageView imageView = new ImageView(view.Context);
        }

        /// <summary>
        /// this is used for inline text formatting
        /// </summary>
        public static Android.Text.SpannableString GetSpannableText(string text, string fontFamily, string typefaceStyle, int fontSize = -1, string color = null)
        {
            // A non-null colour string is parsed with Color.ParseColor, which throws on a string
            // it cannot parse. Both paths forward to the fontFamily/typefaceStyle overload that
            // takes Color?.
            if (color != null)
                return GetSpannableText(text, fontFamily, typefaceStyle, Android.Graphics.Color.ParseColor(color), fontSize);
            return GetSpannableText(text, fontFamily, typefaceStyle, null, fontSize);
        }

        /// <summary>
        /// this is used for getting text formatting for sidebar items
        /// </summary>
        public static Android.Text.SpannableString GetSpannableText(string text, Android.Graphics.Typeface typeface, int fontSize = -1, Android.Graphics.Color? color = null)
        {
            // Each span covers the whole text and uses ExclusiveExclusive, so characters inserted
            // later at either end stay unstyled.
            Android.Text.SpannableString sbText = new Android.Text.SpannableString(text);
            var typefaceSpan = new CustomTypefaceSpan(string.Empty, typeface);
            sbText.SetSpan(typefaceSpan, 0, sbText.Length(), Android.Text.SpanTypes.ExclusiveExclusive);

            // fontSize is in dp and is converted to pixels for AbsoluteSizeSpan. Zero or negative,
            // including the default of -1, means no size span and the view's own size applies.
            if (fontSize > 0)
            {
                int fs = DroidUtils.ConvertDpToPixel(fontSize);
                sbText.SetSpan(new Android.Text.Style.AbsoluteSizeSpan(fs), 0,
                    sbText.Length(), Android.Text.SpanTypes.ExclusiveExclusive);
            }
            if (color != null)
            {
                sbText.SetSpan(new Android.Text.Style.ForegroundColorSpan(color.Value), 0,
                    sbText.Length(), Android.Text.SpanTypes.ExclusiveExclusive);
            }
            return sbText;
        }

        /// <summary>
        /// this is used for getting text formatting for sidebar items
        /// </summary>
        public static Android.Text.SpannableString GetSpannableText(string text, Android.Graphics.Typeface typeface, string color = null, int fontSize = -1)
        {
            // Parses the colour string when given and forwards to the Typeface overload that takes
            // an int size and Color?. The second call also resolves there, because an int cannot
            // bind to this overload's string colour parameter.
            if (color != null)
                return GetSpannableText(text, typeface, fontSize, Android.Graphics.Color.ParseColor(color));
            return  GetSpannableText(text, typeface, fontSize);
        }

        /// <summary>
        /// this is used for getting text formatting for sidebar items
        /// </summary>
        public static Android.Text.SpannableString GetSpannableText(string text, string fontFamily, string typefaceStyle, Android.Graphics.Color? color = null, int fontSize = -1)
        {
            // Resolves the family and style through GetTypeface, so the family and style strings
            // follow that method's matching rules. The spans are then built exactly as in the
            // Typeface overload.
            Android.Graphics.Typeface tpFace = GetTypeface(fontFamily, typefaceStyle);
            Android.Text.SpannableString sbText = new Android.Text.SpannableString(text);
            var typefaceSpan = new CustomTypefaceSpan(string.Empty, tpFace);
            sbText.SetSpan(typefaceSpan, 0, sbText.Length(), Android.Text.SpanTypes.ExclusiveExclusive);
            if (fontSize > 0)
            {
                int fs = DroidUtils.ConvertDpToPixel(fontSize);
                sbText.SetSpan(new Android.Text.Style.AbsoluteSizeSpan(fs), 0,
                    sbText.Length(), Android.Text.SpanTypes.ExclusiveExclusive);
            }
            if (color != null)
            {
                sbText.SetSpan(new Android.Text.Style.ForegroundColorSpan(color.Value), 0,
                    sbText.Length(), Android.Text.SpanTypes.ExclusiveExclusive);

            }
            return sbText;
            
        }



        /// <summary>
        /// There is no square case here. A 1x1 input returns RectangleSmall_1_2, and so does any
        /// width of 1 or less. A width above 1 with a height of 1 or less returns
        /// RectangleSmall_2_1. For example, (2,2) gives Large, (1,3) gives RectangleSmall_1_2 and
        /// (3,1) gives RectangleSmall_2_1.
        /// </summary>
        public static StandardCellType GetCellType(int w, int h)
        {
            if ((w > 1) && (h > 1))
                return StandardCellType.Large;

            return (w <= 1) ? StandardCellType.RectangleSmall_1_2 : StandardCellType.RectangleSmall_2_1;
        }
        public static StandardCellType GetCellType(ArticleSection section)
        {


            // Both values are the section's size in cells, so sections more than one cell wide
            // and tall are reported as Large.
            int w = section.W;
            int h = section.H;
            // Equal sides that are not both above 1 give SmallSquare. For example, 1x1 is
            // SmallSquare, 1x3 is RectangleSmall_1_2 and 3x1 is RectangleSmall_2_1. A 0x0 section
            // also lands in SmallSquare.
            if ((w > 1) && (h > 1))
                return StandardCellType.Large;
            else if (w == h)
            {
                return StandardCellType.SmallSquare;
            }
            else
                return (w <= 1) ? StandardCellType.RectangleSmall_1_2 : StandardCellType.RectangleSmall_2_1;
        }

        public static StandardCellType GetCellTypeByGrid(ArticleSection section, int width, int height)
        {
            return StandardCellType.Large;
        }





        /// <summary>
        /// This is an extension on the family string. Only the exact family "Serif" chooses the
        /// serif face. Any other family, including "serif" in lower case or null, falls to the sans
        /// branch.
        /// </summary>
        public static Android.Graphics.Typeface GetTypeface(this string fontFamily, string typefaceStyle)
        {
            Android.Graphics.Typeface tp;
            switch (fontFamily)
            {
                case "Serif":
                    // The serif branch lower-cases the style before matching, so "Bold", "BOLD"
                    // and "bold" all give bold serif.
                    switch (typefaceStyle.ToLower())
                    {
                        case "bold":
                            tp = Android.Graphics.Typeface.Create("serif", Android.Graphics.TypefaceStyle.Bold);
                            break;
                        case "italic":
                            tp = Android.Graphics.Typeface.Create("serif", Android.Graphics.TypefaceStyle.Italic);
                            break;
                        case "bold-italic":
                            tp = Android.Graphics.Typeface.Create("serif", Android.Graphics.TypefaceStyle.BoldItalic);
                            break;
                        default:
                            tp = Android.Graphics.Typeface.Create("serif", Android.Graphics.TypefaceStyle.Normal);
                            break;
                    }
                    break;
                default:
                    // The sans branch matches the style case-sensitively, with its own names.
                    // "Bold" gives bold, but "bold" or "Italic" fall to Normal. For example,
                    // BuildTitle passes "bold", which gives bold for a "Serif" family but plain
                    // sans for any other family.
                    switch (typefaceStyle)
                    {
                        case "Bold":
                            tp = Android.Graphics.Typeface.Create("sans", Android.Graphics.TypefaceStyle.Bold);
                            break;
                        case "Regular-Italic":
                            tp = Android.Graphics.Typeface.Create("sans", Android.Graphics.TypefaceStyle.Italic);
                            break;
                        case "Bold-Italic":
                            tp = Android.Graphics.Typeface.Create("sans", Android.Graphics.TypefaceStyle.BoldItalic);
                            break;
                        default:
                            tp = Android.Graphics.Typeface.Create("sans", Android.Graphics.TypefaceStyle.Normal);
                            break;
                    }
                    break;
            }
            return tp;
            
        }


        /// <summary>
        /// With a thin title row, the background comes from the backgroundColor argument over a
        /// thin bottom separator. With a taller title row, the fill comes from
        /// attributes.ItemBackgroundColor instead, over a thick bottom separator.
        /// </summary>
        public static void DrawCustomSectionBackground(int width, View view, int height, string backgroundColor, SideBarAttributes attributes)
        {
            if (attributes.TitleHeight <= attributes.ItemHeight)
                view.SetBackgroundDrawable(MySectionsBackground(height,
                    DroidAttributes.SIDEBAR_THIN_SEPARATOR, backgroundColor, attributes.SeparatorColor));

            else
            {
                var paintDrawable = MySectionsBackground(height, DroidAttributes.SIDEBAR_THICK_SEPARATOR,
                    attributes.ItemBackgroundColor, attributes.SeparatorColor);
                // The black layer is inset from the left by width minus the thick separator, so it
                // covers only the rightmost separator-wide strip, matching BuildSideBarDrawable.
                LayerDrawable sectionDrawable = new LayerDrawable(new Drawable[] { paintDrawable, 
                                                                                        new ColorDrawable(Android.Graphics.Color.Black)} );

                sectionDrawable.SetLayerInset(1, (width - DroidAttributes.SIDEBAR_THICK_SEPARATOR), 0, 0, 0);
                view.SetBackgroundDrawable(sectionDrawable);

            }
        }


        /// <summary>
        /// Same as DrawCustomSectionBackground, except that the taller-title case leaves out the
        /// black right-edge layer and shows only the gradient background.
        /// </summary>
        public static void DrawCustomSectionBackgroundForDebug(int width, View view, int height, 
            string backgroundColor, SideBarAttributes attributes)
        {
            if (attributes.TitleHeight <= attributes.ItemHeight)
                view.SetBackgroundDrawable(MySectionsBackground(height,
                    DroidAttributes.SIDEBAR_THIN_SEPARATOR, backgroundColor, attributes.SeparatorColor));

            else
            {
                var paintDrawable = MySectionsBackground(height, DroidAttributes.SIDEBAR_THICK_SEPARATOR,
                    attributes.ItemBackgroundColor, attributes.SeparatorColor);
                view.SetBackgroundDrawable(paintDrawable);

            }
        }

        /// <summary>
        /// Builds a rectangle whose shader fills the top part with bColor and the bottom
        /// separatorHeight pixels with sColor. Repeated stops at w give a hard edge instead of a
        /// blend.
        /// </summary>
        public static PaintDrawable MySectionsBackground(int totalHeight, int separatorHeight, string bColor, string sColor)
        {
            PaintDrawable background = new PaintDrawable();
            background.Shape = new Android.Graphics.Drawables.Shapes.RectShape();
            Android.Graphics.Color fillColor1 = Android.Graphics.Color.ParseColor(bColor);
            
            Android.Graphics.Color strokeColor = Android.Graphics.Color.ParseColor(sColor);
            // This is the fraction of the band given to the fill. For example, totalHeight 100 and
            // separatorHeight 2 give w = 0.98, so the last 2 px are separator. A separatorHeight
            // of 0 would give w = 1, which is forced to 1 - 1/totalHeight, so at least a one-pixel
            // line always shows.
            float w = 1f - ((float) separatorHeight / (float) totalHeight);
            if (w == 1f)
                w = 1f - 1f / (float) totalHeight;




            // The gradient's length is totalHeight and its mode is Repeat, so a view taller than
            // totalHeight shows the fill-and-separator pattern again every totalHeight pixels.
            background.SetShaderFactory(new GradientShaderDrawable(new int[] { fillColor1.ToArgb(),fillColor1.ToArgb(), strokeColor.ToArgb(), strokeColor.ToArgb() },
                new float[] { 0.0f, w, w, 1f },
                totalHeight, Shader.TileMode.Repeat));
            return background;
        }

        /// <summary>
        /// Only the exact string "Serif" maps to the serif face. Every other value, including null,
        /// maps to sans-serif.
        /// </summary>
        public static Typeface GetSimpleTypeface(string fontFamily)
        {
            Typeface typeface;
            switch (fontFamily)
            {
                case "Serif":
                    typeface = Android.Graphics.Typeface.Serif;
                    break;
                default:
                    typeface = Android.Graphics.Typeface.SansSerif;
                    break;
            }
            return typeface;
        }

        /// <summary>
        /// Matching is case-sensitive. "Bold" gives Bold. "Italic" and "Regular-Italic" both give
        /// Italic. Only the lower-case "bold-italic" gives BoldItalic. Any other spelling gives
        /// Normal.
        /// </summary>
        public static Android.Graphics.TypefaceStyle GetTypefaceStyle(this string style)
        {
            Android.Graphics.TypefaceStyle tps;
            switch (style)
            {
                case "Bold":
                    tps = Android.Graphics.TypefaceStyle.Bold;
                    break;
                case "Italic":
                    tps = Android.Graphics.TypefaceStyle.Italic;
                    break;
                case "bold-italic":
                    tps = Android.Graphics.TypefaceStyle.BoldItalic;
                    break;
                case "Regular-Italic":
                    tps = Android.Graphics.TypefaceStyle.Italic;
                    break;
                default:
                    tps = Android.Graphics.TypefaceStyle.Normal;
                    break;
            }
            return tps;
        }

        public static bool IsBrightColor(Android.Graphics.Color color)
        {
            bool bRes = false;

            float brightness = color.GetBrightness();
            int[] rgb = { color.R, color.G, color.B };
            // Perceived brightness is the square root of a weighted sum of the squared channels,
            // truncated to an int, with the threshold at 200. For example, white gives 255 and is
            // bright. Pure green gives about 211.97, truncated to 211, and is bright. Pure red
            // gives about 125 and is not bright.
            int brightness2 = (int)Java.Lang.Math.Sqrt((rgb[0] * rgb[0] * .241)
                    + (rgb[1] * rgb[1] * .691) + (rgb[2] * rgb[2] * .068));

            // color is light
            if (brightness2 >= 200)
            {
                bRes = true;
            }

            return bRes;

        }

        public static Android.Text.SpannableString GetIconSpannable(string iconLetter, float iconSize, Typeface typeface, 
            Android.Graphics.Color color, bool social = false)
        {
            string value = iconLetter;
            // Social icons ignore iconSize and use the fixed annotations size. Both sizes are dp
            // converted to pixels.
            int fs = social ? ConvertDpToPixel(DroidAttributes.ANNOTATIONS_FONT_SIZE) : ConvertDpToPixel(iconSize);
            // The three inserts go after the first character, two characters before the end, and
            // at the end. For example, "a" becomes "a112", then "a11712", then "a1171257". An
            // empty iconLetter makes the first Insert throw ArgumentOutOfRangeException.
            if (social)
            {
                value = value.Insert(1, "112");
                value = value.Insert(value.Length - 2, "17");
                value = value.Insert(value.Length, "57");
            }
            Android.Text.SpannableString sbIcon = new Android.Text.SpannableString(value);
            var cts = new CustomTypefaceSpan(string.Empty, typeface);
            // Typeface, size and colour spans all cover the full string, including the inserted
            // characters.
            sbIcon.SetSpan(cts, 0, sbIcon.Length(), Android.Text.SpanTypes.ExclusiveExclusive);
            sbIcon.SetSpan(new Android.Text.Style.AbsoluteSizeSpan(fs), 0,
                sbIcon.Length(), Android.Text.SpanTypes.ExclusiveExclusive);
            sbIcon.SetSpan(new Android.Text.Style.ForegroundColorSpan(color), 0,
                sbIcon.Length(), Android.Text.SpanTypes.ExclusiveExclusive);
            return sbIcon;
        }

        /// <summary>
        /// Builds one horizontal row with three children in order: an editable search box, a 1 dp
        /// black vertical divider, and a settings text view. The row has a white background with a
        /// black bottom line.
        /// </summary>
        public static ViewGroup BuildSidebarSearch(Context context, int resId, int width, string text = "Search...")
        {
            LinearLayout placeHolder = GetDefaultLinearLayout(context, Android.Views.ViewGroup.LayoutParams.MatchParent,
                DroidAttributes.SIDEBAR_ROW_HEIGHT);
            Android.Graphics.Drawables.PaintDrawable background = new PaintDrawable();
            background.Shape = new Android.Graphics.Drawables.Shapes.RectShape();
            // Sets where the white ends and the black bottom line begins. Below ratio 1 the line
            // is one pixel of the row height. Otherwise it is 1 dp converted to pixels. For
            // example, ratio 2.0 and a 96 px row give w = 1 - 2/96 ≈ 0.979.
            float w = DroidUtils.DpPxRatio < 1 ? 1f - (1f / DroidAttributes.SIDEBAR_ROW_HEIGHT) :
                1f - DroidUtils.ConvertDpToPixel(1f) / (float)DroidAttributes.SIDEBAR_ROW_HEIGHT;
            
                background.SetShaderFactory(new GradientShaderDrawable(new int[] { Android.Graphics.Color.White.ToArgb(), Android.Graphics.Color.White.ToArgb(),
                    Android.Graphics.Color.Black.ToArgb(), Android.Graphics.Color.Black.ToArgb() },
                    new float[] { 0.0f, w, w, 1f },
                    HeaderHeight, Shader.TileMode.Repeat));
            placeHolder.SetBackgroundDrawable(background);

            EditText searchText = new EditText(context);
            searchText.Hint = text;
            searchText.Gravity = GravityFlags.CenterVertical;
            
            // The search box is 82% of the given width, 12 dp shorter than the row, and carries
            // the configured layout weight, so leftover row space is shared by weight.
            var layoutParam = new LinearLayout.LayoutParams((int)(width * 0.82), 
                DroidAttributes.SIDEBAR_ROW_HEIGHT - ConvertDpToPixel(12),(float)DroidAttributes.MOBILE_SIDEBAR_SEARCH_WEIGHT );
            layoutParam.Gravity = GravityFlags.CenterVertical;
            layoutParam.SetMargins(DroidAttributes.SIDEBAR_CHANNEL_TEXT_PADDING, 0, DroidAttributes.SIDEBAR_CHANNEL_TEXT_PADDING, 0);
            searchText.LayoutParameters = layoutParam;
            // resId must name a drawable in this package. It is loaded through the given context's
            // resources.
            searchText.SetBackgroundDrawable(context.Resources.GetDrawable(resId));
            searchText.SetMaxLines(1);
            searchText.SetPadding(DroidAttributes.MOBILE_CHANNEL_TEXT_BOX_PADDING, 0, 0, 0);
            searchText.SelectAll();
            placeHolder.AddView(searchText);

            TextView vrt_bar = new TextView(context);
            vrt_bar.Gravity = GravityFlags.CenterVertical;
            // The divider is 1 dp wide and spans the row height, with 5 dp margins on both sides.
            LinearLayout.LayoutParams vrt_params = new LinearLayout.LayoutParams(ConvertDpToPixel(1), Android.Views.ViewGroup.LayoutParams.MatchParent);
            vrt_params.SetMargins(ConvertDpToPixel(5), 0, ConvertDpToPixel(5), 0);
            vrt_bar.SetBackgroundColor(Android.Graphics.Color.Black);
            vrt_bar.LayoutParameters = vrt_params;
            vrt_bar.Gravity = GravityFlags.FillVertical | GravityFlags.CenterHorizontal;
            placeHolder.AddView(vrt_bar);

            TextView tv_settings = new TextView(context);
            tv_settings.Text = "n";
            tv_settings.Gravity = GravityFlags.Right | GravityFlags.CenterVertical;
            tv_settings.LayoutParameters = new LinearLayout.LayoutParams(Android.Views.ViewGroup.LayoutParams.WrapContent, Android.Views.ViewGroup.LayoutParams.MatchParent);
            TextView tv_settings1 = tv_settings;
            tv_settings1.SetTextSize(Android.Util.ComplexUnitType.Px, (float)ConvertDpToPixel(32));
            tv_settings1.SetTypeface( Android.Graphics.Typeface.CreateFromAsset(context.Assets, "fonts/SYNOLORFamilyB.ttf"),Android.Graphics.TypefaceStyle.Normal);
            tv_settings1.SetTextColor(Android.Graphics.Color.Black);
            // The fixed id lets other code look up the settings view inside the returned row with
            // FindViewById.
            tv_settings1.Id = DroidAttributes.SETTINGS_ICON_ID;
            placeHolder.AddView(tv_settings1);
            
            return placeHolder;
        }


        /// <summary>
        /// A ShaderFactory that produces a vertical linear gradient for a ShapeDrawable. The
        /// gradient's length is fixed at construction and does not follow the shape's height.
        /// </summary>
        public class GradientShaderDrawable : ShapeDrawable.ShaderFactory
        {
            /// <summary>
            /// Colours and stop positions are handed unchanged to LinearGradient, so both arrays
            /// must be the same length. Stops run from 0 to 1 in ascending order.
            /// </summary>
            private int[] m_ColorPattern;

            private float[] m_GradientStops;

            private int m_SizeTo;
            Android.Graphics.Shader.TileMode m_GradientType;

            public GradientShaderDrawable(int[] colorPattern, float[] gradientStops, int sizeTo, 
                Android.Graphics.Shader.TileMode gradientType = null)
            {
                m_ColorPattern = colorPattern;
                m_GradientStops = gradientStops;
                m_SizeTo = sizeTo;
                // A null tile mode falls back to Clamp, which stretches the last colour past
                // sizeTo instead of repeating the pattern.
                m_GradientType = gradientType??Android.Graphics.Shader.TileMode.Clamp;

            }



            /// <summary>
            /// The drawable calls this when its size changes. The gradient runs straight down the
            /// horizontal centre from y = 0 to y = m_SizeTo, whatever the actual height is.
            /// </summary>
            public override Android.Graphics.Shader Resize(int width, int height)
            {
                return new Android.Graphics.LinearGradient(width / 2, 0, width / 2, m_SizeTo, m_ColorPattern, m_GradientStops, m_GradientType);
            }
        }

        /// <summary>
        /// Same construction as MySectionsBackground: gColor fills the band and sColor paints the
        /// bottom separatorHeight pixels. A zero separator is widened to one pixel, and the pattern
        /// repeats every totalHeight pixels.
        /// </summary>
        public static PaintDrawable GetGradientDrawable(int totalHeight, int separatorHeight, string gColor, string sColor)
        {
            Android.Graphics.Color fillColor1 = Android.Graphics.Color.ParseColor(gColor);
            Android.Graphics.Color strokeColor = Android.Graphics.Color.ParseColor(sColor);
            PaintDrawable background = new PaintDrawable();
            background.Shape = new Android.Graphics.Drawables.Shapes.RectShape();
            float w = 1f - ((float) separatorHeight / (float) totalHeight);
            if (w == 1f)
                w = 1f - 1f / (float) totalHeight;
            background.SetShaderFactory(new GradientShaderDrawable(new int[] { fillColor1.ToArgb(), fillColor1.ToArgb(), strokeColor.ToArgb(), strokeColor.ToArgb() },
                new float[] { 0.0f, w, w, 1f },
                totalHeight, Shader.TileMode.Repeat));
            return background;
        }

        /// <summary>
        /// Case-insensitive extension that maps a size word to pixels. "none" gives 0. "small",
        /// "medium" and "large" give 6, 8 and 10 dp converted to pixels. Any other word is treated
        /// as "small", for example "huge" gives the 6 dp value. A null string throws on ToLower.
        /// </summary>
        public static int MakeDPIntFromStr(this string number)
        {
            var num = 0;
            switch (number.ToLower())
            {
                case "none":
                    num = 0;
                    break;
                case "small":
                    num = ConvertDpToPixel(6);
                    break;
                case "medium":
                    num = ConvertDpToPixel(8);
                    break;
                case "large":
                    num = ConvertDpToPixel(10);
                    break;
                default:
                    num = ConvertDpToPixel(6);
                    break;

            }
            return num;
        }

        public static View GetSeparator(Context context, string color)
        {
            var separatorWidth = DroidAttributes.SIDEBAR_THIN_SEPARATOR;


            // A vertical bar that is SIDEBAR_THICK_SEPARATOR pixels wide and as tall as its
            // LinearLayout parent, filled with the parsed colour.
            View separator = new View(context);
            separator.LayoutParameters = new LinearLayout.LayoutParams(DroidAttributes.SIDEBAR_THICK_SEPARATOR, Android.Views.ViewGroup.LayoutParams.MatchParent);
            separator.SetBackgroundColor(Android.Graphics.Color.ParseColor(color));
            return separator;

        }

        /// <summary>
        /// Counts how many lines of the view's formatted text fit in maxHeight at the given width.
        /// It lays out ever-longer prefixes, stepping 5 characters at a time, until one is too
        /// tall. It then steps back one character at a time until the layout fits, and returns that
        /// layout's line count. If the whole text fits, it returns the line count of the full text.
        /// A negative maxHeight returns 0.
        /// </summary>
        public static int GetMaxLineCount(TextView tv, int maxHeight, int width, bool includePadding = true)
        {
            int lastFit = 0;
            int height = 0;
            int numLines = 0;
            Android.Text.TextPaint paint = tv.Paint;
            int totalLength = tv.Text.Length;
            if (maxHeight < 0) return 0; //prevent out of range exception

            while (height < maxHeight && lastFit <= totalLength)
            {
                // Each pass rebuilds a StaticLayout for the prefix of lastFit characters, keeping
                // spans, with normal alignment, spacing multiplier 1 and no extra spacing, so the
                // measured heights match a plain TextView.
                Android.Text.StaticLayout layout = new Android.Text.StaticLayout(tv.TextFormatted.SubSequenceFormatted(0,(int)((lastFit <= totalLength) ? lastFit : totalLength)), paint, width,
                    Android.Text.Layout.Alignment.AlignNormal, 1, 0, includePadding);
                // Height is refreshed only when the prefix gains a line. Growth inside an existing
                // line cannot change the height, so those passes are skipped.
                if (numLines < layout.LineCount)
                {
                    var prevLines = layout.LineCount - numLines;
                    numLines += prevLines; 
                    height = layout.Height;


                    // Overflow found. For example, with maxHeight 100 and 40 px lines, the prefix
                    // that first wraps to 3 lines (120 px) is trimmed back until it measures 80
                    // px, and 2 is returned.
                    if (height > maxHeight)
                    {
                        if (lastFit <= 0) return lastFit;
                        while (height > maxHeight)
                        {
                            lastFit--;
                            layout = new Android.Text.StaticLayout(tv.TextFormatted.SubSequenceFormatted(0, (int)((lastFit <= totalLength) ? lastFit : totalLength)), paint, width,
                                Android.Text.Layout.Alignment.AlignNormal, 1, 0, includePadding);
                            height = layout.Height;
                        }

                        return layout.LineCount;
                    }
                }
                // The break ends the loop after the full text has been measured once. The step
                // below caps lastFit at totalLength, so the last chunk may be shorter than 5
                // characters.
                if (lastFit == totalLength) break;
                lastFit = (lastFit + 5) <= totalLength ? (lastFit + 5) : totalLength;
            
            }

            return numLines;
        }


        /// <summary>
        /// Null input returns an empty string. Each pass removes the first '&lt;' and the nearest
        /// '&gt;' after it, with everything between. For example, "a&lt;b&gt;c&lt;/b&gt;" becomes
        /// "ac". A '&lt;' with no later '&gt;' ends the loop and is kept with the rest of the text.
        /// </summary>
        public static string StripHtmlTags(string text, bool premium = false)
        {
            if (text == null) return String.Empty;
            int toStart = text.IndexOf('<');
            int toClose = toStart == -1 ? -1 : text.IndexOf('>', toStart);
            while (toStart != -1 && toClose != -1)
            {
                text = text.Remove(toStart, (toClose - toStart) + 1);
                toStart = text.IndexOf('<');
                toClose = toStart == -1 ? -1 : text.IndexOf('>', toStart);
            }
            // Premium text gains "..." unless it already ends with a period. An empty string is
            // left empty, because LastIndexOf gives -1 and Length - 1 is also -1.
            if (premium)
                text = text.LastIndexOf('.') == text.Length - 1 ? text : text + "...";

            return text;
        }


        /// <summary>
        /// Both sizes default to MatchParent. Any explicit pixel size can be passed in instead.
        /// </summary>
        public static LinearLayout GetDefaultLinearLayout(Context context, int width = Android.Views.ViewGroup.LayoutParams.MatchParent,
            int height = Android.Views.ViewGroup.LayoutParams.MatchParent)
        {
            LinearLayout linearLayout = new LinearLayout(context);
            linearLayout.LayoutParameters = new LinearLayout.LayoutParams(width, height);
            return linearLayout;
        }

        /// <summary>
        /// Maps a label to a .NET custom date format string. Matching is case-sensitive. Unknown
        /// labels, and the "Abbreviated" label itself, give "MM/dd/yy hh:mm tt". "Semi Abbreviated"
        /// gives a 12-hour time with no AM/PM marker.
        /// </summary>
        public static string TimestampTypeToFormat(string timestampType)
        {
            switch (timestampType)
            {
                case "Full":
                    return "MM/dd/yyyy ddd hh:mm tt";
                case "Semi Abbreviated":
                    return "hh:mm";
                case "Abbreviated":
                    return "MM/dd/yy hh:mm tt";
                case "Date":
                    return "MM/dd/yy";
            }
            return "MM/dd/yy hh:mm tt";
        }

        public static int getDrawable(Context context, string name)
        {
            // Returns -1 for a null context or an empty name. Otherwise GetIdentifier returns 0
            // when no drawable has that name, so callers must treat both -1 and 0 as missing.
            if (context == null || string.IsNullOrEmpty(name))
                return -1;

            return context.Resources.GetIdentifier(name, "drawable", context.PackageName);


        }

        public static float GetFactoredTextSize(int size, float factorWith)
        {
            // Scales only upward: the size is multiplied by the system screen width in pixels
            // divided by factorWith, but only when that ratio is above 1. For example, width 1440
            // and factorWith 720 turn 14 into 28. A width of 480 leaves 14 unchanged.
            int paramWith = Android.Content.Res.Resources.System.DisplayMetrics.WidthPixels;
            float ratio = paramWith / factorWith;

            return ratio > 1 ? (float)size * ratio : (float)size;
        }

        public static Android.Text.SpannableString BuildTitle(string[] titleNameWords, string iconAttributes, string family)
        {
            string cc = String.Empty;
            // Takes the first character of each word, so {"World", "News"} gives "WN". An empty
            // word makes Substring throw.
            foreach (string ss in titleNameWords)
                cc += ss.Substring(0, 1);

            IconAttributes sidebarIcon = new IconAttributes(iconAttributes);

            // Sends the style "bold" at 35 dp through the string-colour overload. The colour
            // string from IconAttributes is parsed there. As GetTypeface matches it, only the
            // "Serif" family comes out bold.
            return DroidUtils.GetSpannableText(cc, family, "bold", 35, sidebarIcon.Color);
        }

        public static Drawable BuildHeaderDrawable(this HeaderAttributes attributes, bool DropBottomLine = false)
        {
            Drawable bottomDrawable;
            // Base fill from the header's BackgroundColor. When the orientation names a known
            // gradient, a translucent gradient is layered on top of it.
            Drawable colorDrawable = new ColorDrawable(Android.Graphics.Color.ParseColor(attributes.BackgroundColor));
            GradientDrawable mGradientDrawable = BuildHeaderGradient(attributes.GradientOrientation);
            Drawable colorPlusGradDrawable = (mGradientDrawable == null) ? colorDrawable
                : new LayerDrawable(new Drawable[] { colorDrawable, mGradientDrawable });
            // The comparison is case-insensitive. "none" returns the fill alone, with no dark base
            // layer under it.
            if (attributes.BottomStyle.ToLower() == "none")
                return colorPlusGradDrawable;
            if (!DropBottomLine)
            {
                switch (attributes.BottomStyle.ToLower())
                {
                    case "thick underline":
                        bottomDrawable = new InsetDrawable(colorPlusGradDrawable, 0, 0, 0, DroidAttributes.HEADER_BOTTOM_THICK);
                        break;
                    case "medium underline":
                        bottomDrawable = new InsetDrawable(colorPlusGradDrawable, 0, 0, 0, DroidAttributes.HEADER_BOTTOM_MEDIUM);
                        break;
                    default:
                        bottomDrawable = new InsetDrawable(colorPlusGradDrawable, 0, 0, 0, DroidAttributes.HEADER_BOTTOM_THIN);
                        break;
                }
            }
            else
                bottomDrawable = new InsetDrawable(colorPlusGradDrawable, 0, 0, 0, 0);
            // The translucent dark base is drawn first and the inset header on top of it. The
            // bottom inset leaves that many pixels of the base uncovered, and that strip is the
            // underline. With DropBottomLine the inset is 0, so the header covers the base
            // entirely.
            return new LayerDrawable(new Drawable[] { new ColorDrawable(Android.Graphics.Color.ParseColor("#1a000000")), bottomDrawable});
        }

        /// <summary>
        /// Case-insensitive: "horizontal" runs left to right and "vertical" runs top to bottom. Any
        /// other value returns null, which BuildHeaderDrawable treats as having no gradient
        /// overlay. A null string throws on ToLower.
        /// </summary>
        public static GradientDrawable BuildHeaderGradient(string gradientOrientation, bool blackFirst = true)
        {
            Android.Graphics.Drawables.GradientDrawable.Orientation orientation;
            switch (gradientOrientation.ToLower())
            {
                case "horizontal":
                    orientation = Android.Graphics.Drawables.GradientDrawable.Orientation.LeftRight;
                    break;
                case "vertical":
                    orientation = Android.Graphics.Drawables.GradientDrawable.Orientation.TopBottom;
                    break;
                default:
                    return null;
            }
            Android.Graphics.Color black = Android.Graphics.Color.ParseColor("#31000000");
            Android.Graphics.Color white = Android.Graphics.Color.ParseColor("#31ffffff");

            // There are three stops, dark-light-dark by default or light-dark-light when
            // blackFirst is false. Both colours are translucent, so the header's base colour shows
            // through.
            int[] gradient = blackFirst ? new int[]{ black.ToArgb(), white.ToArgb(), black.ToArgb()} :new int[]{ white.ToArgb(), black.ToArgb(), white.ToArgb()} ;
            GradientDrawable g = new GradientDrawable(orientation, gradient);
            g.SetGradientCenter(0, 0.50f);
            return g;
        }



    }
}
