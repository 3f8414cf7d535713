/*
 * Static helpers that build and style Android views for article tiles: social bars with like and
 * comment counts, bookmark icons, overlays, titles, timestamps, category labels and grey-out
 * effects. They also read text sizes from dimension resources and send a screenshot with a log
 * email. Typefaces come from a font-manager service held in a static field that is resolved from
 * the Mvx container when the type is first used; several helpers read that field directly. SendLog
 * runs GetScreenshot, then SaveBitmap, then SendEmail, and stops when a step returns nothing.
 * BuildImageBrowseCategory first checks that the channel exists and then builds the label through
 * BuildNormalCategory, SetCategoryTextGravity, SetNormalCategoryAttributes and BuildShortStyle.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Widget;
using Evtevel.Core.Helpers;
using Evtevel.Core.ViewModels;
using LorleTo.Controls.MainCanvas;
using Evtevel.Plugin.FontsManager;
using Evtevel.Plugin.Logger;
using Synolor.Core.Helpers;
using Synolor.Core.Templates;
using Synolor.Droid;
using Evtevel.Core;
using Android.OS;
using Android.Views;
using Android.Views.Animations;
using Android.Views.InputMethods;
using Evtevel.Core.Converters;
using Evtevel.Plugin.Device;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Droid.Platform;
using Android.Runtime;
using Evtevel.Core.Models;
using Android.Text;
using Android.Text.Style;

namespace LorleTo.Utilities
{
    /// <summary>
    /// All public helpers are static. The FontManager property is the one instance member, and it
    /// resolves the service again when the shared static field is null.
    /// </summary>
    internal class DroidViewUtilities
	{
        /// <summary>
        /// Returns the cached font manager, or resolves one from the Mvx container and stores it in
        /// the static field that the static helpers also read.
        /// </summary>
        private IFontManager<Typeface> FontManager { 
			get {
				return _fontManager ?? (_fontManager = Mvx.Resolve<IFontManager<Typeface>>());
			}
		}
		/// <summary>
		/// Resolved during type initialization, so the font-manager service must already be
		/// registered in Mvx when this class is first touched. Static helpers such as
		/// BuildSocialBarViewCell, GetTimestamp and BuildShortStyle call it without a null check.
		/// </summary>
		static IFontManager<Typeface> _fontManager = Mvx.Resolve<IFontManager<Typeface>>();
		
        private static readonly ILog Logger = LogManager.GetLogger("DroidViewUtilities");
		/// <summary>
		/// Updates a social bar whose child views already exist inside view, finding them by
		/// resource id. When comments are enabled it fills and shows the comment count and icon.
		/// Otherwise it moves the like count to the parent's right edge, into the space the comment
		/// block would use. The like count and like icon are shown in both cases.
		/// </summary>
		public static void BuildSocialBarView(global::Android.Views.View view, ActiveArticle article, RelativeLayout socialView, IconAttributes iconFA)
        {

            var fontLike = view.FindViewById<ImageView>(Resource.Id.like_icon);
            var imgComment = view.FindViewById<ImageView>(Resource.Id.comment_icon);
            var cmntCout = view.FindViewById<TextView>(Resource.Id.comments_count);
            var lkCount = view.FindViewById<TextView>(Resource.Id.likes_count);

            if (article.UseComment)
            {
                cmntCout.Text = article.Annotations.CommentsCount.ToString();
                cmntCout.Visibility = ViewStates.Visible;
                imgComment.Visibility = ViewStates.Visible;
            }
            else
            {
                // Assigning new layout params drops every rule the like count had before. This
                // includes the LeftOf comment_icon rule that BuildSocialBarViewCell gives it, so
                // the count can sit at the right edge.
                var layoutParamComment = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                layoutParamComment.AddRule(LayoutRules.AlignParentRight);
                lkCount.LayoutParameters = layoutParamComment;
            }
            lkCount.Text = article.Annotations.Likes.ToString();
            lkCount.Visibility = ViewStates.Visible;
            fontLike.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Same logic as the overload above, but the four views are passed in directly instead of
        /// being looked up by id.
        /// </summary>
        public static void BuildSocialBarView(ImageView likeIcon, ImageView commentIcon, TextView likesCount, TextView commentCount, ActiveArticle article, IconAttributes iconFA)
        {
            if (article.UseComment)
            {
                commentCount.Text = article.Annotations.CommentsCount.ToString();
                commentCount.Visibility = ViewStates.Visible;
                commentIcon.Visibility = ViewStates.Visible;
            }
            else
            {
                var layoutParamComment = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                layoutParamComment.AddRule(LayoutRules.AlignParentRight);
                likesCount.LayoutParameters = layoutParamComment;
            }
            likesCount.Text = article.Annotations.Likes.ToString();
            likesCount.Visibility = ViewStates.Visible;
            likeIcon.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// In bookmarks edit mode the icon gets a state list, so it shows the selected drawable
        /// while pressed and the not-selected one otherwise. Outside edit mode it gets a single
        /// toggle drawable tinted with the view model's colour.
        /// </summary>
        public static void SetBookmarkIcon(Context context, ImageView bookmarkIcon, MainCanvasViewModel contextViewModel)
        {
            var states = new StateListDrawable();
            states.AddState(new[] { Android.Resource.Attribute.StatePressed }, context.Resources.GetDrawable(Resource.Drawable.bookmark_selected));
            // A negated state attribute matches when that state is absent, so this entry covers
            // every non-pressed state.
            states.AddState(new[] { -Android.Resource.Attribute.StatePressed }, context.Resources.GetDrawable(Resource.Drawable.bookmark_not_selected));
            bookmarkIcon.SetImageDrawable(contextViewModel.IsBookmarksChannelEditMode
                                                ? states
                                                : context.Resources.GetDrawable(Resource.Drawable.bookmark_toggle));
            if (contextViewModel.IsBookmarksChannelEditMode)
            {
                // A fully transparent tint leaves the state drawables in their own colours. It
                // also replaces any tint left on the icon from an earlier call made outside edit
                // mode.
                bookmarkIcon.SetColorFilter(Color.Transparent);
		}
            else
            {
                // BookmarkIconColor must be a string that Color.ParseColor accepts, such as
                // "#RRGGBB"; otherwise this call throws.
                bookmarkIcon.SetColorFilter(Color.ParseColor(contextViewModel.BookmarkIconColor));
            }
        }

        /// <summary>
        /// Returns false when the device-info service is not registered or resolving it throws.
        /// Otherwise it returns the service's IsPortrait value.
        /// </summary>
        public static bool IsPortraitOrientation()
        {
            IDeviceInfo device = null;
            try
            {
                // TryResolve leaves device null when no implementation is registered, and the null
                // check below handles that case.
                Mvx.TryResolve<IDeviceInfo>(out device);
            }
            catch (Exception ex)
            {
                device = null;
                Logger.Error("failed initing Mvx " + ex.StackTrace);
            }
            var isPortrait = false;
            if (device != null)
            {
                return isPortrait = device.IsPortrait;
            }
            return isPortrait;
        }

        /// <summary>
        /// Converts the icon and timestamp colour strings and the text size from the attribute
        /// objects, then builds the bar with the default "Serif" typeface.
        /// </summary>
        public static void BuildSocialBarViewCell(Context context, ActiveArticle activeArticle, RelativeLayout social, IconAttributes socialFa, FontAttributes tsFa)
        {
            BuildSocialBarViewCell(context, activeArticle, social, Android.Graphics.Color.ParseColor(socialFa.Color), Android.Graphics.Color.ParseColor(tsFa.Color), tsFa.Size);
        }

        /// <summary>
        /// Adds the social bar's views to social one by one, linking them through resource-id
        /// layout rules. Reading from the right edge, the order is comment count, comment icon,
        /// likes count, like icon. Without comments, the likes count is anchored to the right edge
        /// instead. Each call adds new views, so calling it twice on the same container produces a
        /// second set with the same ids.
        /// </summary>
        public static void BuildSocialBarViewCell(Context context, ActiveArticle activeArticle, RelativeLayout social, Android.Graphics.Color socialColor, Android.Graphics.Color timeStampColor, int textSize, string typeFace = "Serif")
        {
            // The empty style string asks the font manager for the plain face of the named
            // typeface.
            var tf = _fontManager.GetTypeFace(typeFace, string.Empty);
            var padding5 = context.Resources.GetDimensionPixelSize(Resource.Dimension.social_right_padding);
            var padding3 = context.Resources.GetDimensionPixelSize(Resource.Dimension.social_left_padding);
            var padding4 = context.Resources.GetDimensionPixelSize(Resource.Dimension.social_comment_icon_padding);
            //creating like count text    
            var tv = new TextView(context) { Id = Resource.Id.likes_count };
            tv.SetTextColor(timeStampColor);
            tv.Text = activeArticle.Annotations.Likes.ToString();
            // Dip units make the text size follow screen density but not the user's font-scale
            // setting.
            tv.SetTextSize(ComplexUnitType.Dip, textSize);
            tv.SetTypeface(tf, tf.Style);

            var textlayoutParamLike = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            // This refers to comment_icon before that view exists. RelativeLayout resolves sibling
            // ids at layout time, so the order in which views are added does not matter. When
            // comments are off, the else branch below replaces these params.
            textlayoutParamLike.AddRule(LayoutRules.LeftOf, Resource.Id.comment_icon);
            tv.LayoutParameters = textlayoutParamLike;
            tv.SetPadding(0, 0, padding5, 0);
            social.AddView(tv);

            //like icon
            var likeIcon = new ImageView(context) { Id = Resource.Id.like_icon };
            likeIcon.SetImageDrawable(context.Resources.GetDrawable(Resource.Drawable.thumbs_up));
            likeIcon.SetColorFilter(socialColor);
            var imglayoutParamLike = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            imglayoutParamLike.AddRule(LayoutRules.CenterVertical);
            imglayoutParamLike.AddRule(LayoutRules.LeftOf, Resource.Id.likes_count);
            likeIcon.LayoutParameters = imglayoutParamLike;
            // The top padding pushes the icon down to line up with the text, and the right padding
            // sets the gap before the count.
            likeIcon.SetPadding(0, padding4, padding3, 0);
            social.AddView(likeIcon);

            // Only this branch adds the comments_count and comment_icon views that the like views
            // are positioned against.
            if (activeArticle.UseComment)
            {

                //comment count
                var commentCount = new TextView(context) { Id = Resource.Id.comments_count };
                commentCount.SetTextColor(timeStampColor);
                commentCount.Text = activeArticle.Annotations.CommentsCount.ToString();
                commentCount.SetTextSize(ComplexUnitType.Dip, textSize);
                commentCount.SetTypeface(tf, tf.Style);

                var textLayoutParamComment = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                textLayoutParamComment.AddRule(LayoutRules.AlignParentRight);
                commentCount.LayoutParameters = textLayoutParamComment;
                social.AddView(commentCount);
                // comment icon
                var comment = new ImageView(context) { Id = Resource.Id.comment_icon };
                comment.SetImageDrawable(context.Resources.GetDrawable(Resource.Drawable.quote_alt));
                comment.SetColorFilter(socialColor);
                var imgLayoutParamComment = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                imgLayoutParamComment.AddRule(LayoutRules.CenterVertical);
                imgLayoutParamComment.AddRule(LayoutRules.LeftOf, Resource.Id.comments_count);
                comment.LayoutParameters = imgLayoutParamComment;
                comment.SetPadding(0, padding4, padding3, 0);
                social.AddView(comment);
            }
            else
            {
                // Replacing the params removes the LeftOf comment_icon rule, which has no target
                // when comments are off.
                var layoutParamComment = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                layoutParamComment.AddRule(LayoutRules.AlignParentRight);
                tv.LayoutParameters = layoutParamComment;
            }
        }

        /// <summary>
        /// For "Gradient", paints a top-to-bottom gradient from backgroundColors. When none are
        /// given, it uses transparent followed by the transparent_gradient colour twice, with the
        /// centre at 0.4 of the height. Any other style value, including different casing, gets
        /// flat black at alpha 180 of 255, about 71% opaque.
        /// </summary>
        public static void SetOverlayStyle(string style, Android.Views.View v, int[] backgroundColors = null, float yOffset = 0f)
        {
            switch (style)
            {
                case "Gradient":
                    if (backgroundColors == null)
                    {
                        var transParentGradient = v.Resources.GetColor(Resource.Color.transparent_gradient);
                        backgroundColors = new int[] { Color.Transparent.ToArgb(), transParentGradient.ToArgb(), transParentGradient.ToArgb() };
                        // yOffset is overridden only when the colours are defaulted.
                        // Caller-supplied colours keep the caller's yOffset, which is 0 by
                        // default.
                        yOffset = 0.4f;
                    }
                    var gd = new GradientDrawable(GradientDrawable.Orientation.TopBottom, backgroundColors);
                    // The centre is given as fractions of the bounds, so 0.4 places the colour
                    // transition 40% of the way down the view.
                    gd.SetGradientCenter(0f, yOffset);
                    v.SetBackgroundDrawable(gd);
                    break;
                default:
                    var overlayAlpha = Color.Black;
                    overlayAlpha.A = byte.Parse("180");
                    v.SetBackgroundColor(overlayAlpha);
                    break;
            }
        }

        public static EmptyChannelFrameControl BuildEmptyChannelView(Context context, MenuViewModel viewModel)
        {
            var emptyChannelView = new EmptyChannelFrameControl(context, viewModel);
            emptyChannelView.BuildEmptyChannel();
            return emptyChannelView;
		}

        /// <summary>
        /// Overlay variant that takes the view height. "Gradient" uses black at alpha 0, 100 and
        /// 100 with stops at 0, 0.25 and 1, so the overlay fades in over the top quarter and then
        /// stays at about 39% opacity. It turns the title white. "White Plate" sets a white
        /// background and leaves the title colour alone. Any other value gives black at alpha 180
        /// and a white title.
        /// </summary>
        public static void SetOverlayStyle(string style, Android.Views.View v, int height, TextView titleView = null)
        {
            switch (style)
            {
                case "Gradient":
                    var upperOverlayAlpha = Color.Black;
                    var mediumOverlayAlpha = Color.Black;
                    var lowerOverlayAlpha = Color.Black;
                    upperOverlayAlpha.A = byte.Parse("0");
                    mediumOverlayAlpha.A = byte.Parse("51");
                    lowerOverlayAlpha.A = byte.Parse("100");
                    var shader = new GradientShaderDrawable(new[] { upperOverlayAlpha.ToArgb(), lowerOverlayAlpha.ToArgb(), lowerOverlayAlpha.ToArgb() }, new[] { 0f, 0.25f, 1f }, height, Shader.TileMode.Mirror);
                    var gradientDrawable = new PaintDrawable
                    {
                        Shape = new Android.Graphics.Drawables.Shapes.RectShape()                        
                    };
                    // The PaintDrawable asks the shader factory for a shader when its bounds are
                    // set, and fills its rectangle shape with it.
                    gradientDrawable.SetShaderFactory(shader);
                    v.SetBackgroundDrawable(gradientDrawable);
                    if (titleView != null)
                    {
                        titleView.SetTextColor(Color.White);
                    }
                    break;
                case "White Plate":
                    v.SetBackgroundColor(Color.White);
                    break;
                default:
                    var overlayAlpha = Color.Black;
                    overlayAlpha.A = byte.Parse("180");
                    v.SetBackgroundColor(overlayAlpha);
                    if (titleView != null)
                    {
                        titleView.SetTextColor(Color.White);
                    }
                    break;

            }
        }

        /// <summary>
        /// Parses the attribute string into style, size and colour, gets the typeface from the
        /// given font manager for that style, and sets the text. Sp units let the size follow the
        /// user's font-scale setting, unlike the Dip sizes used elsewhere in this class.
        /// </summary>
        public static void SetTextViewAttributes(TextView tv, string fontType, string attrs, IFontManager<Typeface> fontManager, string text)
        {
            var tvattrs = new FontAttributes(attrs);
            var tfTitle = fontManager.GetTypeFace(fontType, tvattrs.Style);
			tv.SetTypeface(tfTitle, tfTitle.Style);
            tv.SetTextSize(ComplexUnitType.Sp, tvattrs.Size);
            tv.SetTextColor(Color.ParseColor(tvattrs.Color));
            tv.Text = text;
        }

        /// <summary>
        /// Maps the padding keyword without regard to case: "none" gives 0, "medium" 10dp, "large"
        /// 15dp, and anything else 5dp. The result is converted to pixels and applied equally to
        /// all four sides. A null size throws on ToLower.
        /// </summary>
        public static void SetImageBrowseContentPadding(string size, Android.Views.View v)
        {
            var contenPadding = 0;

            switch (size.ToLower())
            {
                case "none":
                contenPadding = 0;
                    break;
                case "medium":
                contenPadding = Synolor.Droid.DroidUtils.ConvertDpToPixel(10.0f);
                    break;
                case "large":
				contenPadding = Synolor.Droid.DroidUtils.ConvertDpToPixel(15.0f);
                    break;
                default:
				contenPadding = Synolor.Droid.DroidUtils.ConvertDpToPixel(5.0f);
                    break;
            }
            v.SetPadding(contenPadding, contenPadding, contenPadding, contenPadding);

        }

        /// <summary>
        /// A section wider than one unit (W &gt; 1) uses the bundle title dimension; otherwise it
        /// uses the single-article one. The resource is resolved into a TypedValue and its Float is
        /// returned.
        /// </summary>
        public static float GetArticleTitleTextSize(ArticleSection section, Context context)
        {
            var outValue = new TypedValue();
            context.Resources.GetValue(section.W > 1 ? Resource.Dimension.article_bundle_title : Resource.Dimension.single_article_bundle_title, outValue, true);
            return outValue.Float;
        }

		/// <summary>
		/// Shared by the image-browse and article-cell size setters below to read a dimension
		/// resource as a float.
		/// </summary>
		public static float GetFloatFromDimen(int dimenId, Context context) {
			var outValue = new TypedValue();
			context.Resources.GetValue(dimenId, outValue, true);
			return outValue.Float;
		}

        /// <summary>
        /// Chooses between the wide and "_single" dimension by width: more than 1 uses the wide
        /// size, 1 or less uses the single one. Title type reads the title dimensions, and every
        /// other TextType reads the category dimensions.
        /// </summary>
        public static void SetImageBrowseTextSize(TextType type, int width, TextView textView)
        {
			switch (type) {
			case TextType.Title:
				var titleSizeId = width > 1 ? Resource.Dimension.image_browse_title_size : Resource.Dimension.image_browse_title_size_single;
				textView.SetTextSize(ComplexUnitType.Dip, GetFloatFromDimen(titleSizeId, textView.Context));
				break;
			default:
				var categorySizeId = width > 1 ? Resource.Dimension.image_browse_category_size : Resource.Dimension.image_browse_category_size_single;
				textView.SetTextSize(ComplexUnitType.Dip, GetFloatFromDimen(categorySizeId, textView.Context));
				break;
			}
        }

        /// <summary>
        /// Same width and type rule as SetImageBrowseTextSize, but reads the article-cell dimension
        /// resources.
        /// </summary>
        public static void SetArticleCellTextSize(TextType type, int width, TextView textView)
        {
            switch (type)
            {
                case TextType.Title:
                    var titleSizeId = width > 1 ? Resource.Dimension.article_title_size : Resource.Dimension.article_title_size_single;
					textView.SetTextSize(ComplexUnitType.Dip, GetFloatFromDimen(titleSizeId, textView.Context));
                    break;
                default:
                    var categorySizeId = width > 1 ? Resource.Dimension.article_category_size : Resource.Dimension.article_category_size_single;
					textView.SetTextSize(ComplexUnitType.Dip, GetFloatFromDimen(categorySizeId, textView.Context));
                    break;
            }
        }

		/// <summary>
		/// Always reads the article_annotations dimension, whatever section is passed.
		/// </summary>
		public static float GetRegularAnnotationsFontSize (ArticleSection section, Context context)
		{
			var outValue = new TypedValue ();
			context.Resources.GetValue(Resource.Dimension.article_annotations, outValue, true);
			return outValue.Float;
		}

        /// <summary>
        /// Does nothing unless GreyOutHelper enables grey-out. A saturation of 0 gives greyscale
        /// and 1 leaves colours as they are. Any level below 1 also drops the alpha to 0.85, so 0.3
        /// gives a mostly grey, slightly see-through image, while 1 keeps full opacity.
        /// </summary>
        public static void SetImageSaturation(ImageView image, float saturationLevel)
        {
            if (!GreyOutHelper.ShouldEnableGreyOut())
            {
                return;
            }
            var greyOutColor = new ColorMatrix();
            greyOutColor.SetSaturation(saturationLevel);

            var filter = new ColorMatrixColorFilter(greyOutColor);
            image.SetColorFilter(filter);
            image.Alpha = saturationLevel < 1f ? 0.85f : 1f;
        }

        /// <summary>
        /// A view with no background gets light grey (247, 247, 247). A background that is not a
        /// plain ColorDrawable is left unchanged. A colour background whose channel average is
        /// below 39 is also left as it is. Otherwise each channel is darkened by 8, so (200, 220,
        /// 240) becomes (192, 212, 232).
        /// </summary>
        public static void SetGreyOutBackground(global::Android.Views.View view)
        {
            var currentBackground = view.Background;
            if (currentBackground == null)
            {
                view.SetBackgroundColor(new Android.Graphics.Color(247, 247, 247));
                return;
            }

            var colorDrawable = currentBackground as ColorDrawable;
            if (colorDrawable == null)
            {
                return;
            }
            // Integer division: (10, 40, 70) averages to 40 and is darkened, while (10, 40, 65)
            // averages to 38 and is skipped.
            var colorBrightness = (colorDrawable.Color.R + colorDrawable.Color.G + colorDrawable.Color.B) / 3;
            if (colorBrightness < 39)
            {
                return;
            }
            var colorValue = 8;
            var greyOutColor = new Android.Graphics.Color(colorDrawable.Color.R - colorValue, colorDrawable.Color.G - colorValue, colorDrawable.Color.B - colorValue);
            view.SetBackgroundColor(greyOutColor);
        }

        /// <summary>
        /// Adds change to each of R, G and B and clamps each result to 0..255. The three-argument
        /// Color constructor returns a fully opaque colour, so alpha is not copied from the input.
        /// For "#F0F0F0", a change of +20 gives 260, clamped to 255 (white), and -20 gives 220 on
        /// each channel.
        /// </summary>
        public static Android.Graphics.Color SetColorRGBChanges(String stringColor, int change)
        {
            var currentColor = Android.Graphics.Color.ParseColor(stringColor);
            int incrementColor = currentColor.R + change;
            if (incrementColor < 0)
            {
                incrementColor = 0;
            }
            if (incrementColor > 255)
            {
                incrementColor = 255;
            }
            int incrementColor2 = currentColor.G + change;
            if (incrementColor2 < 0)
            {
                incrementColor2 = 0;
            }
            if (incrementColor2 > 255)
            {
                incrementColor2 = 255;
            }
            int incrementColor3 = currentColor.B + change;
            if (incrementColor3 < 0)
            {
                incrementColor3 = 0;
            }
            if (incrementColor3 > 255)
            {
                incrementColor3 = 255;
            }
            var colorValue = new Android.Graphics.Color(incrementColor, incrementColor2, incrementColor3);
            return colorValue;
        }

        /// <summary>
        /// Sets the given alpha on the title, timestamp and subtitle when each is non-null. It only
        /// does so when GreyOutHelper enables grey-out.
        /// </summary>
        public static void GreyOutViews(global::Android.Views.View title, global::Android.Views.View timeStamp, float level, global::Android.Views.View subtitle = null, global::Android.Views.View category = null)
        {
            if (!GreyOutHelper.ShouldEnableGreyOut())
            {
                return;
            }
            if (title != null)
            {
                title.Alpha = level;
            }
            if (timeStamp != null)
            {
                timeStamp.Alpha = level;
            }
            if (subtitle != null)
            {
                subtitle.Alpha = level;
            }
        }

        /// <summary>
        /// Builds a single-line grey annotation of the form "&lt;simple timestamp&gt; in
        /// &lt;channel name&gt;". When the channel has a colour, only the name is coloured: if the
        /// prefix including " in " is 10 characters and the name is 6, the span covers characters
        /// 10 to 16.
        /// </summary>
        public static void GetTimestampCategory(ActiveArticle article, TextView annotations)
        {
            annotations.SetSingleLine(true);
            annotations.SetTextColor(Android.Graphics.Color.ParseColor("#a6a6a6"));
            annotations.Id = Resource.Id.annotations;

            String timestamp = TimeConverter.GetTimestampByType(article.TheItem.DataPublished, "Simple") + " in ";
            var indexForChannel = timestamp.Length;
            if (!string.IsNullOrEmpty(article.Channel.Color))
            {
                var channelName = new SpannableString(timestamp + article.Channel.Name);
                // ExclusiveExclusive keeps text inserted later at either end of the span from
                // picking up the channel colour.
                channelName.SetSpan(new ForegroundColorSpan(Android.Graphics.Color.ParseColor(article.Channel.Color)), indexForChannel, channelName.Length(), SpanTypes.ExclusiveExclusive);
                annotations.TextFormatted = channelName;
            }
            else
            {
                annotations.Text = timestamp + article.Channel.Name;
            }
        }

        /// <summary>
        /// Formats the publish time with the "Short" converter type and styles the view: single
        /// line, given colour, size in dp, plain face of the typeface, fixed time_stamp id.
        /// </summary>
        public static void GetTimestamp(ActiveArticle article, TextView timeStamp, Android.Graphics.Color timeStampColor, int textSize, string fontType = "Serif")
        {
            timeStamp.SetSingleLine(true);
            timeStamp.SetTextColor(timeStampColor);
            timeStamp.SetTextSize(ComplexUnitType.Dip, textSize);
            timeStamp.Id = Resource.Id.time_stamp;
            var tf = _fontManager.GetTypeFace(fontType, string.Empty);

            timeStamp.SetTypeface(tf, tf.Style);
            string timestamp = TimeConverter.GetTimestampByType(article.TheItem.DataPublished, "Short");
            timeStamp.Text = timestamp;
        }

        /// <summary>
        /// Only styles the running-text view: id, at most two lines, size in dp, tile_text colour
        /// and the plain typeface. The text itself is set elsewhere.
        /// </summary>
        public static void InitRunningText(EllipsizingTextViewSharp _runningText, ActiveArticle _activeArticle, int textSize = 14, string typeface = "Serif")
        {
            var tf = _fontManager.GetTypeFace(typeface, string.Empty);
            _runningText.Id = Resource.Id.running_text;
            _runningText.SetMaxLines(2);
            _runningText.SetTextSize(ComplexUnitType.Dip, textSize);
            _runningText.SetTextColor(_runningText.Resources.GetColor(Resource.Color.tile_text));
            _runningText.SetTypeface(tf, tf.Style);
        }

        /// <summary>
        /// Sets alpha on every non-null view in the list, without checking GreyOutHelper as the
        /// other overload does.
        /// </summary>
        public static void GreyOutViews(IEnumerable<global::Android.Views.View> views, float level)
        {
            views.Where(view => view != null).ToList().ForEach(view => view.Alpha = level);
        }

        /// <summary>
        /// The width is fixed exactly at maxWidth and the height is unspecified, so MeasuredHeight
        /// afterwards is the full height the wrapped text needs at that width.
        /// </summary>
        public static void MeasureTextView(TextView tv, int maxWidth)
        {
            int widthMeasureSpec = Android.Views.View.MeasureSpec.MakeMeasureSpec(maxWidth, MeasureSpecMode.Exactly);
            int heightMeasureSpec = Android.Views.View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
            tv.Measure(widthMeasureSpec, heightMeasureSpec);
        }

        /// <summary>
        /// Measures each other view at width and gives the height left in totalHeight to
        /// limitedTextView as whole lines. If the total is 300 and the others use 180, then 120 is
        /// left: a 40px line height gives 3 lines, and a 50px one gives 2 after integer division.
        /// If less than one line fits, the view is set to Gone instead.
        /// </summary>
        public static void SetTextViewMaxLines(List<TextView> views, TextView limitedTextView, int width, int totalHeight)
        {
            if (limitedTextView == null)
            {
                return;
            }

            var totalHeightUsed = 0;
            foreach (var view in views)
            {
                if (view == null)
                {
                    continue;
                }
                MeasureTextView(view, width);
                totalHeightUsed += view.MeasuredHeight;
            }

            var limitLength = totalHeight - totalHeightUsed;
            if (limitedTextView.LineHeight > limitLength)
            {
                limitedTextView.Visibility = ViewStates.Gone;
                return;
            }
            var maxLines = limitLength / limitedTextView.LineHeight;
            limitedTextView.SetMaxLines(maxLines);
        }
        /// <summary>
        /// Takes a screenshot, saves it and opens an email with it attached. It returns silently
        /// when the screenshot is null or the save returns an empty path. Any exception is
        /// swallowed, so the caller gets no sign of failure.
        /// </summary>
        public static void SendLog()
        {
            try
            {
                Bitmap screenshot = GetScreenshot();
                if (screenshot == null) return;
                string screenshotpath = SaveBitmap(screenshot);
                if (string.IsNullOrEmpty(screenshotpath))
                {
                    return;
                }
                SendEmail(screenshotpath);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Turns on the drawing cache of the current top activity's root decor view and returns the
        /// cached bitmap. The cache is left enabled afterwards. Android returns null here when the
        /// cache cannot be built, and SendLog checks for that.
        /// </summary>
        public static Bitmap GetScreenshot()
        {
            var activity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
            var view = activity.Window.DecorView.RootView;
            view.DrawingCacheEnabled = true;
            return view.DrawingCache;
        }

        /// <summary>
        /// Writes the bitmap to "Evtevel/screenshot.png" on external storage, creating the folder
        /// when it is missing and overwriting any earlier file. It encodes with Bitmap.Compress in
        /// JPEG format at quality 100. It returns the file path, or an empty string when writing
        /// fails.
        /// </summary>
        public static string SaveBitmap(Bitmap bitmap)
        {
            var dirEvtevelLog = System.IO.Path.Combine(Android.OS.Environment.ExternalStorageDirectory.Path, "Evtevel");
            if (!Directory.Exists(dirEvtevelLog))
            {
                // Directory creation sits outside the try block, so a failure here reaches the
                // caller, where SendLog's catch absorbs it.
                Directory.CreateDirectory(dirEvtevelLog);
            }
            var imFilePath = System.IO.Path.Combine(dirEvtevelLog, "screenshot.png");
            try
            {
                using (var writer = new StreamWriter(imFilePath, false))
                {
                    bitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, writer.BaseStream);
                }
                return imFilePath;
            }
            catch (Exception ex)
            {
                // After logging, control falls through to the empty return, which SendLog treats
                // as "stop".
                Logger.InfoFormat("Failed sending log : {0}", ex.StackTrace);
            }

            return string.Empty;
        }

        public static void SendEmail(string imPath)
        {
            // Get the App Settings
            var appSettings = Mvx.Resolve  < IAppSettings>();
            // Get Current Activity
            var curActivity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;            
            var sbSubject = string.Format("Log Data: App {0}({1}), {2}, {3} {4}", appSettings.TitleName, appSettings.AppId, appSettings.AppVersion, DateTime.Now, TimeZone.CurrentTimeZone.StandardName);
            var body = CrashLogHelper.BuildCrashLogBodyText();
            var email = new Intent(Intent.ActionSend);
            email.PutExtra(Intent.ExtraEmail, new string[] { "support@company.example" });
            email.PutExtra(Intent.ExtraSubject, sbSubject);
            email.PutExtra(Intent.ExtraText, body);
            email.SetType("image/png");
            var imguri = Android.Net.Uri.Parse("file://" + imPath);
            email.PutExtra(Intent.ExtraStream, imguri);
            curActivity.StartActivity(email);
        }

        /// <summary>
        /// Forwards to BuildTitle, using the unit's line limits and font type and the section's
        /// title font-attribute string.
        /// </summary>
        public static EllipsizingTextViewSharp BuildImageBrowseTitle(int containerWidth, SingleUnitAttributes _singleUnitAttributes, ArticleSection _articleSection, Context context)
        {
			return BuildTitle (containerWidth, _singleUnitAttributes.TitleMinLines, _singleUnitAttributes.TitleMaxLines, _singleUnitAttributes.FontType, new FontAttributes(_articleSection.Attributes.TitleFontAttributes), context);
        }

		/// <summary>
		/// Creates an ellipsizing title that fills the parent's width, with typeface, colour and
		/// line limits applied, and measures it at exactly containerWidth so its height can be
		/// read. The minimum is capped at the maximum: min 3 with max 2 gives min 2. No text is
		/// set. Any exception is logged and null is returned, so callers must handle null.
		/// </summary>
		public static EllipsizingTextViewSharp BuildTitle(int containerWidth, int minLines, int maxLines, string fontType, FontAttributes titleFA, Context context) {
			try {
				var fontManager = Mvx.Resolve<IFontManager<Typeface>>();
				var titleFont = fontManager.GetTypeFace(fontType, titleFA.Style);
				var titleView = new EllipsizingTextViewSharp(context) {
					LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent)
				};

				titleView.SetTypeface(titleFont, DroidUtils.GetTypefaceStyle(titleFA.Style));
				titleView.SetTextColor(Color.ParseColor(titleFA.Color));
				titleView.SetMaxLines(maxLines);
				titleView.SetMinLines(minLines < maxLines ? minLines : maxLines);
				var widthMeasureSpec = Android.Views.View.MeasureSpec.MakeMeasureSpec(containerWidth, MeasureSpecMode.Exactly);
				var heightMeasureSpec = Android.Views.View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
				titleView.Measure(widthMeasureSpec, heightMeasureSpec);
				return titleView;
			} catch (Exception ex) {
				Logger.Error(new object[] { ex.StackTrace });
			}
			return null;
		}
		
        /// <summary>
        /// Looks up the article's channel among the menu's channels and returns null when none
        /// matches; otherwise it builds a normal category label. articleSection.Item must be an
        /// ActiveArticle, or the dereference that follows throws.
        /// </summary>
        public static TextView BuildImageBrowseCategory(int maxWidth, SingleUnitAttributes _singleUnitAttributes, ArticleSection articleSection, MainCanvasViewModel viewModel, Context context)
        {
            var article = articleSection.Item as ActiveArticle;
            var articleTS = article.TheItem;
            var channel =
                viewModel.MenuViewModel.Channels.Where(ch => ch.TheItem.Id == articleTS.ChannelId).Select(ch => ch.TheItem).FirstOrDefault();
            if (channel == null)
            {
                return null;
            }
            TextView category = BuildNormalCategory(maxWidth, _singleUnitAttributes, articleSection, viewModel, context);
            return category;
        }

        /// <summary>
        /// Builds a line-stroked label with the channel name and id 3. LongStyle3 uses the width_4
        /// stroke with grey stroke and text; other types use the width_3 stroke in the channel
        /// colour. Text gravity follows CategoryTextPosition, and other position values keep the
        /// view's default gravity. The channel must exist, since channel.Name is read without a
        /// null check.
        /// </summary>
        private static TextView BuildStrokedCategory(int maxWidth, SingleUnitAttributes singleUnitAttributes, ArticleSection articleSection, MainCanvasViewModel viewModel, Context context)
        {
            var activeArticle = articleSection.Item as ActiveArticle;
            var channel =
                viewModel.MenuViewModel.Channels.Where(ch => ch.TheItem.Id == activeArticle.TheItem.ChannelId).Select(ch => ch.TheItem).FirstOrDefault();

            // A channel with no colour string falls back to grey; any other string must be
            // accepted by ParseColor.
            var color = channel.Color != null ? Color.ParseColor(channel.Color) : Color.Gray;
            var fontTypeface = DroidUtils.GetSimpleTypeface(singleUnitAttributes.FontType);
            var categoryFA = new FontAttributes(articleSection.Attributes.CategoryFontAttributes);

            var strokedCategory = new LineStrokedTextView(context)
            {
                Text = channel.Name,
                Id = 3,
                LayoutParameters = new RelativeLayout.LayoutParams(maxWidth, ViewGroup.LayoutParams.WrapContent),
                StrokeBorderPadding = 0,
                StrokeTextPadding = 5
            };
            if (singleUnitAttributes.CategoryType == CategoryType.LongStyle3)
            {
                strokedCategory.StrokeWidth = context.Resources.GetDimensionPixelSize(Resource.Dimension.category_stroke_width_4);
                strokedCategory.StrokeColor = Color.Gray;
                strokedCategory.SetTextColor(Color.Gray);
            }
            else
            {
                strokedCategory.StrokeWidth = context.Resources.GetDimensionPixelSize(Resource.Dimension.category_stroke_width_3);
                strokedCategory.StrokeColor = color;
                strokedCategory.SetTextColor(color);
            }

            strokedCategory.SetTextSize(ComplexUnitType.Sp, categoryFA.Size);
            strokedCategory.SetTypeface(fontTypeface, DroidUtils.GetTypefaceStyle(categoryFA.Style));
            switch (singleUnitAttributes.CategoryTextPosition)
            {
                case CategoryTextPosition.Left:
                    strokedCategory.Gravity = GravityFlags.Left;
                    break;
                case CategoryTextPosition.Center:
                    strokedCategory.Gravity = GravityFlags.Center;
                    break;
                case CategoryTextPosition.Right:
                    strokedCategory.Gravity = GravityFlags.Right;
                    break;
            }

            return strokedCategory;
        }

        /// <summary>
        /// Builds the plain category label with the channel name and id 3. It applies gravity, then
        /// the style-specific colours, then typeface, size, side padding and all caps. Because the
        /// typeface is set after SetNormalCategoryAttributes, it takes the place of any typeface
        /// BuildShortStyle chose, while the text and colours from that step remain.
        /// </summary>
        private static TextView BuildNormalCategory(int maxWidth, SingleUnitAttributes singleUnitAttributes, ArticleSection articleSection, MainCanvasViewModel viewModel, Context context)
        {
            var activeArticle = articleSection.Item as ActiveArticle;
            var channel =
                viewModel.MenuViewModel.Channels.Where(ch => ch.TheItem.Id == activeArticle.TheItem.ChannelId).Select(ch => ch.TheItem).FirstOrDefault();            
            var fontTypeface = DroidUtils.GetSimpleTypeface(singleUnitAttributes.FontType);
            var categoryFA = new FontAttributes(articleSection.Attributes.CategoryFontAttributes); ;
            var text = channel.Name;
            var category = new TextView(context)
            {
                Text = text,
                Id = 3
            };
            SetCategoryTextGravity(singleUnitAttributes, category);
            SetNormalCategoryAttributes(channel, singleUnitAttributes, category, context, viewModel);            
            category.SetTypeface(fontTypeface, DroidUtils.GetTypefaceStyle(categoryFA.Style));
            category.SetTextSize(ComplexUnitType.Sp, categoryFA.Size);

            category.SetPadding(DroidAttributes.SINGLE_UNIT_CATEGORY_TEXT_PADDING,0,
                DroidAttributes.SINGLE_UNIT_CATEGORY_TEXT_PADDING, 0);
            category.SetAllCaps(true);
            ViewGroup.LayoutParams layoutParam;
            // This choice uses CategoryMetaType, whereas the style steps use CategoryType.
            // ShortStyle3 and LongStyle3 meta types get a fixed maxWidth; every other meta type
            // wraps its content.
            if (singleUnitAttributes.CategoryMetaType == CategoryMetaType.ShortStyle3 ||
                singleUnitAttributes.CategoryMetaType == CategoryMetaType.LongStyle3)
            {
                layoutParam = new RelativeLayout.LayoutParams(maxWidth, ViewGroup.LayoutParams.WrapContent);
            }
            else
            {
                layoutParam = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            }

            category.LayoutParameters = layoutParam;
            

            return category;
        }

        /// <summary>
        /// The three short category types are styled by BuildShortStyle. Every other type gets a
        /// solid background in the channel colour, or grey when the channel has none.
        /// </summary>
        private static void SetNormalCategoryAttributes(Channel channel, SingleUnitAttributes singleUnitAttributes, TextView category, Context context, MainCanvasViewModel viewModel)
        {
            var color = channel.Color != null ? Color.ParseColor(channel.Color) : Color.Gray;
            switch (singleUnitAttributes.CategoryType)
            {
                case CategoryType.ShortStyle1:
                case CategoryType.ShortStyle2:
                case CategoryType.ShortStyle3:
                    BuildShortStyle(color, channel, singleUnitAttributes, category, viewModel);
                    break;
                default:
                    category.SetBackgroundDrawable(new ColorDrawable(color));
                    break;
            }

        }

        /// <summary>
        /// Android.Graphics.Color is a struct, so setting A changes only this local copy.
        /// Convert.ToByte throws if CATEGORY_OPACITY is outside 0..255. ShortStyle1 gives the
        /// upper-case name in bold italic and the channel colour. ShortStyle2 wraps the name as "|
        /// NAME |" in bold. Any other type gets bold white text on a background of the translucent
        /// channel colour.
        /// </summary>
        private static void BuildShortStyle(Color channelColor, Channel channel, SingleUnitAttributes singleUnitAttributes, TextView category, MainCanvasViewModel viewModel)
        {
            channelColor.A = Convert.ToByte(DroidAttributes.CATEGORY_OPACITY);
            switch (singleUnitAttributes.CategoryType)
            {
                case CategoryType.ShortStyle1:
                    category.Text = channel.Name.ToUpper();
                    var tfShortStyle1 = _fontManager.GetTypeFace(viewModel.ApplicationAttributes.General.GeneralAttrs.FontType, "bold-italic");
                    category.SetTypeface(tfShortStyle1, TypefaceStyle.BoldItalic);
                    category.SetTextColor(channelColor);
                    break;
                case CategoryType.ShortStyle2:
                    category.Text = "| " + channel.Name.ToUpper() + " |";
                    var tfShortStyle2 = _fontManager.GetTypeFace(viewModel.ApplicationAttributes.General.GeneralAttrs.FontType, "bold");
                    category.SetTypeface(tfShortStyle2, TypefaceStyle.Bold);
                    category.SetTextColor(channelColor);
                    break;
                default:
                    var tfShortStyle3 = _fontManager.GetTypeFace(viewModel.ApplicationAttributes.General.GeneralAttrs.FontType, "bold");
                    category.SetTypeface(tfShortStyle3, TypefaceStyle.Bold);
                    category.SetTextColor(Color.White);
                    category.SetBackgroundDrawable(new ColorDrawable(channelColor));
                    break;
            }
        }

        /// <summary>
        /// LongStyle2 and LongStyle4 labels are left-aligned; all other types are centred
        /// horizontally. Every type is centred vertically.
        /// </summary>
        private static void SetCategoryTextGravity(SingleUnitAttributes singleUnitAttributes, TextView category)
        {
            switch (singleUnitAttributes.CategoryType)
            {
                case CategoryType.LongStyle2:
                case CategoryType.LongStyle4:
                    category.Gravity = GravityFlags.Left | GravityFlags.CenterVertical;
                    break;
                default:
                    category.Gravity = GravityFlags.CenterHorizontal | GravityFlags.CenterVertical;
                    break;
            }
        }

        /// <summary>
        /// A light colour (brightness 0.5 or more) is darkened by 8 on each channel, and a dark one
        /// is lightened by 8. Results are clamped to 0..255 and the original alpha is kept. For
        /// example, (0, 0, 250) is dark and becomes (8, 8, 255), because 258 is clamped to 255.
        /// </summary>
        public static void SetBannerBackgroundColor(global::Android.Views.View view, Android.Graphics.Color mainBackgroundColor)
        {
            if (view == null)
            {
                return;
            }

            var isLightBackground = mainBackgroundColor.GetBrightness() >= .5f;
            int colorChange = 8;

            var alpha = mainBackgroundColor.A;
            var red = isLightBackground ? mainBackgroundColor.R - colorChange : mainBackgroundColor.R + colorChange;
            var green = isLightBackground ? mainBackgroundColor.G - colorChange : mainBackgroundColor.G + colorChange;
            var blue = isLightBackground ? mainBackgroundColor.B - colorChange : mainBackgroundColor.B + colorChange;
            var newColor = new Android.Graphics.Color(checkColorRange(red), checkColorRange(green), checkColorRange(blue), alpha);
            view.SetBackgroundColor(newColor);
        }

        /// <summary>
        /// Clamps a channel value into 0..255 so the Color constructor always gets a valid byte
        /// range.
        /// </summary>
        private static int checkColorRange(int channelColor)
        {
            if (channelColor > 255)
            {
                return 255;
            }
            if (channelColor < 0)
            {
                return 0;
            }
            return channelColor;
        }

        /// <summary>
        /// Same keyword-to-dp mapping as SetImageBrowseContentPadding, but the padding is applied
        /// only to the left and right edges.
        /// </summary>
        public static void SetImageBrowseAnnotationsPadding(string overlayPadding, RelativeLayout annotations)
        {
            int padding = 0;
            switch (overlayPadding.ToLower())
            {
                case "none":
                    padding = 0;
                    break;
                case "medium":
                    padding = Synolor.Droid.DroidUtils.ConvertDpToPixel(10.0f);
                    break;
                case "large":
                    padding = Synolor.Droid.DroidUtils.ConvertDpToPixel(15.0f);
                    break;
                default:
                    padding = Synolor.Droid.DroidUtils.ConvertDpToPixel(5.0f);
                    break;
            }

            annotations.SetPadding(padding, 0, padding, 0);
        }

        /// <summary>
        /// An empty or null background colour falls back to "#d9d9d9". The text size is read as a
        /// pixel dimension and set in Px units, so no further density scaling is applied. The label
        /// is white, single-line text on that background, with padding from dimension resources.
        /// </summary>
        public static void GetBackgroundStrokedCategory(TextView category, string backgroundColor, string text)
        {
			backgroundColor = string.IsNullOrEmpty(backgroundColor) ? "#d9d9d9" : backgroundColor;
            var mPaddingTop = category.Resources.GetDimensionPixelSize(Resource.Dimension.padding_top_category);
            var mPaddingSide =  category.Resources.GetDimensionPixelSize(Resource.Dimension.category_side_padding);
            category.SetTextSize(ComplexUnitType.Px, category.Resources.GetDimensionPixelSize(Resource.Dimension.category_text_size));
            category.SetPadding(mPaddingSide, mPaddingTop, mPaddingSide, mPaddingTop);
            category.SetBackgroundColor(Android.Graphics.Color.ParseColor(backgroundColor));
            category.SetTextColor(Color.White);
            category.SetSingleLine(true);
            category.Text = text;
        }
	}
}
