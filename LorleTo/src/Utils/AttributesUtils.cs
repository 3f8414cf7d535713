/*
 * Turns an article section's string settings and the app's general attributes into a
 * SingleUnitAttributes layout description for a single article cell, and sizes the header shadow
 * view. BuildSingleUnitAttributes first calls ValidateImageSize to decide whether the article's
 * image is large enough to show, and that result controls where the category is placed. It then
 * maps each lower-cased setting through its own switch, and GetCategoryImagePosition turns the
 * position phrase into combined flags. Settings that match no case leave the matching property at
 * its default value. BuildHeaderShadow stands on its own: it picks a shadow height from resources
 * and hides the view for any unknown style.
 */
using System;
using System.Collections.Generic;
using Synolor.Core.Attributes;
using Synolor.Core.Helpers;
using Synolor.Core.Templates;
using Synolor.Droid;
using Evtevel.Core.ViewModels;
using LorleTo.Controls.MainCanvas;
using Android.Graphics;

namespace LorleTo.Utils
{
    class AttributesUtils
    {
        private static Dictionary<string, int> gg;

        public AttributesUtils()
        {
        }

        public static SingleUnitAttributes BuildSingleUnitAttributes(ArticleSection articleSection, MainCanvasViewModel viewModel, int netContainerWidth, int remainingHeight)
        {
            // If Item is not an ActiveArticle, the `as` cast gives null, and ValidateImageSize is
            // then called with no image URL, so it returns false and the cell is built without an
            // image.
            var article = articleSection.Item as Evtevel.Core.ViewModels.ActiveArticle;

            var singleUnitAttributes = new SingleUnitAttributes
            {
                FontType = viewModel.ApplicationAttributes != null ? viewModel.ApplicationAttributes.General.GeneralAttrs.FontType : "Serif"
            };

            // The factor falls back to 0 when no application attributes are set.
            double imageFitSizeFactor = viewModel?.ApplicationAttributes?.General.GeneralAttrs.ImageSizeMaxFitFactor ?? 0;
            // The width and height passed in are the space the image must fill, and the result
            // decides both HasImage and whether the category may sit on the image.
            var hasImage = ValidateImageSize(netContainerWidth, remainingHeight, imageFitSizeFactor, article);

            singleUnitAttributes.HasImage = hasImage;

            // The comparison ignores case, so "On Image" also matches, but it takes effect only
            // when the image passed validation; any other value, or a missing image, puts the
            // category on top. A null CategoryPositioning throws at ToLower.
            if (articleSection.Attributes.CategoryPositioning.ToLower().Equals("on image") && hasImage)
            {
                //category on image
                singleUnitAttributes.CategoryLayoutPosition = CategoryLayoutPosition.OnImage;
            }
            else
            {
                //category on top
                singleUnitAttributes.CategoryLayoutPosition = CategoryLayoutPosition.OnTop;
            }

            // A value other than "below", "above" or "full" leaves ImagePosition, ViewType and the
            // title line limits at their defaults. "full" sets no ImagePosition and fixes the
            // title at exactly two lines.
            switch (articleSection.Attributes.ImagePosition.ToLower())
            {
                case "below":
                    singleUnitAttributes.ImagePosition = ImagePosition.BelowText;
                    singleUnitAttributes.ViewType = SingleUnitViewType.Standard;
                    singleUnitAttributes.TitleMinLines = 1;
                    singleUnitAttributes.TitleMaxLines = 3;
                    break;
                case "above":
                    singleUnitAttributes.ImagePosition = ImagePosition.AboveText;
                    singleUnitAttributes.ViewType = SingleUnitViewType.Standard;
                    singleUnitAttributes.TitleMinLines = 1;
                    singleUnitAttributes.TitleMaxLines = 3;
                    break;
                case "full":
                    // AnnotationPosition is compared with exact case, so "below image" selects
                    // Hero, not Large.
                    singleUnitAttributes.ViewType = articleSection.Attributes.AnnotationPosition == "Below Image" ? SingleUnitViewType.Large : SingleUnitViewType.Hero;
                    singleUnitAttributes.TitleMinLines = 2;
                    singleUnitAttributes.TitleMaxLines = 2;
                    break;
            }

            // Only these three values give an underlined caption; every other value, including
            // "simple caption", which the second caption switch below reads, places the caption on
            // the image.
            switch (articleSection.Attributes.ImageCaptionType.ToLower())
            {
                case "simple":
                case "dotted underlined":
                case "dashed underlined":
                    singleUnitAttributes.CaptionPosition = CaptionPosition.Underlined;
                    break;
                default:
                    singleUnitAttributes.CaptionPosition = CaptionPosition.OnImage;
                    break;
            }

            // Left is the default; of the category types below, only long styles 3 and 5 change it
            // to Center.
            singleUnitAttributes.CategoryTextPosition = CategoryTextPosition.Left;

            // An unrecognised category type leaves CategoryType, CategoryMetaType and
            // CategoryContainerPosition unset. Long styles share the LongNormal meta type, and
            // short styles use Short.
            switch (articleSection.Attributes.CategoryType.ToLower())
            {
                case "long style 1":
                    singleUnitAttributes.CategoryType = CategoryType.LongStyle1;
                    singleUnitAttributes.CategoryMetaType = CategoryMetaType.LongNormal;
                    singleUnitAttributes.CategoryContainerPosition = CategoryContainerPosition.Center;
                    break;
                case "long style 2":
                    singleUnitAttributes.CategoryType = CategoryType.LongStyle2;
                    singleUnitAttributes.CategoryMetaType = CategoryMetaType.LongNormal;
                    singleUnitAttributes.CategoryContainerPosition = CategoryContainerPosition.Center;
                    break;
                case "long style 3":
                    singleUnitAttributes.CategoryType = CategoryType.LongStyle3;
                    singleUnitAttributes.CategoryMetaType = CategoryMetaType.LongNormal;
                    singleUnitAttributes.CategoryTextPosition = CategoryTextPosition.Center;
                    singleUnitAttributes.CategoryContainerPosition = CategoryContainerPosition.Center;
                    break;
                case "long style 4":
                    singleUnitAttributes.CategoryType = CategoryType.LongStyle4;
                    singleUnitAttributes.CategoryMetaType = CategoryMetaType.LongNormal;
                    singleUnitAttributes.CategoryContainerPosition = CategoryContainerPosition.Center;
                    break;
                case "long style 5":
                    singleUnitAttributes.CategoryType = CategoryType.LongStyle5;
                    singleUnitAttributes.CategoryMetaType = CategoryMetaType.LongNormal;
                    singleUnitAttributes.CategoryTextPosition = CategoryTextPosition.Center;
                    singleUnitAttributes.CategoryContainerPosition = CategoryContainerPosition.Center;
                    break;
                case "short style 1":
                    singleUnitAttributes.CategoryType = CategoryType.ShortStyle1;
                    singleUnitAttributes.CategoryMetaType = CategoryMetaType.Short;
                    singleUnitAttributes.CategoryContainerPosition = CategoryContainerPosition.Left;
                    break;
                case "short style 2":
                    singleUnitAttributes.CategoryType = CategoryType.ShortStyle2;
                    singleUnitAttributes.CategoryMetaType = CategoryMetaType.Short;
                    singleUnitAttributes.CategoryContainerPosition = CategoryContainerPosition.Left;
                    break;
                case "short style 3":
                    singleUnitAttributes.CategoryType = CategoryType.ShortStyle3;
                    singleUnitAttributes.CategoryMetaType = CategoryMetaType.Short;
                    singleUnitAttributes.CategoryContainerPosition = CategoryContainerPosition.Center;
                    break;
                default:
                    break;
            }

            //override category type for the image layout pos and when image not visible
            if (!hasImage && singleUnitAttributes.CategoryLayoutPosition == CategoryLayoutPosition.OnImage)
            {
                singleUnitAttributes.CategoryType = CategoryType.ShortStyle3;
                singleUnitAttributes.CategoryMetaType = CategoryMetaType.Short;
            }

            // The same ImageCaptionType string is read a second time, here to pick the caption
            // style. Values not listed leave CaptionType at its default.
            switch (articleSection.Attributes.ImageCaptionType.ToLower())
            {
                case "simple caption":
                    singleUnitAttributes.CaptionType = CaptionType.Simple;
                    break;
                case "black plate":
                    singleUnitAttributes.CaptionType = CaptionType.BlackPlate;
                    break;
            }

            // An unrecognised ImageType leaves ImageBorderType at its default.
            switch (articleSection.Attributes.ImageType.ToLower())
            {
                case "standard":
                    singleUnitAttributes.ImageBorderType = ImageBorderType.Standard;
                    break;
                case "drop shadow":
                    singleUnitAttributes.ImageBorderType = ImageBorderType.DropShadow;
                    break;
                case "white border":
                    singleUnitAttributes.ImageBorderType = ImageBorderType.WhiteBorder;
                    break;
                case "grey border":
                    singleUnitAttributes.ImageBorderType = ImageBorderType.GrayBorder;
                    break;
            }

            // A null or empty setting becomes string.Empty, which keeps ToLower in
            // GetCategoryImagePosition from throwing and gives the default position.
            var position = !string.IsNullOrEmpty(articleSection.Attributes.CategoryImagePositioning) ? articleSection.Attributes.CategoryImagePositioning : string.Empty;
            //override category metadata position when image is not visible and the category is on image
            if (!hasImage && singleUnitAttributes.CategoryLayoutPosition == CategoryLayoutPosition.OnImage)
            {
                singleUnitAttributes.CategoryImagePosition = CategoryImagePosition.Top | CategoryImagePosition.Left;
            }
            else
            {
                singleUnitAttributes.CategoryImagePosition = GetCategoryImagePosition(position);
            }

            return singleUnitAttributes;
        }

        /// <summary>
        /// The checks run in this order: with no article, the answer depends only on imageUrl; an
        /// article without an image URL fails; an image with unknown (zero) dimensions passes.
        /// Otherwise each dimension must pass the fit test below.
        /// </summary>
        public static bool ValidateImageSize(int width, int height, double factor, ActiveArticle article, string imageUrl = null)
        {
            var imageSizeFactor = GetImageSizeFactor(factor);

            // for native ads, we have only the url so we need to load the bitmap to get the width and height
            // article will be null for native ads
            if (article == null)
            {
                return !string.IsNullOrEmpty(imageUrl);
            }

            if (string.IsNullOrEmpty(article.TheItem.ImageUrl))
            {
                return false;
            }

            if (article.TheItem.ImageHeight == 0 || article.TheItem.ImageWidth == 0)
            {
                return !string.IsNullOrEmpty(article.TheItem.ImageUrl);
            }

            var isHeightFit = false;

            var isWidthFit = false;

            // Both target dimensions are multiplied by the value ConvertPixelsToDp returns and cut
            // to int before they are compared with the article's stored image size.
            float currentDensity = Synolor.Droid.DroidUtils.ConvertPixelsToDp();

            height = (int)(height * currentDensity);
            width = (int)(width * currentDensity);

            // A dimension fits when the image is already at least as large as the target, or when
            // enlarging it by the size factor reaches the target. For example, a height of 200
            // times 2 gives 400; an image 300 high with a factor of 1.5 gives 450, so it fits, but
            // with a factor of 1.2 it gives 360 and fails.
            if (article.TheItem.ImageHeight < height)
            {
                isHeightFit = (( article.TheItem.ImageHeight) * imageSizeFactor >= height);
            }
            else
            {
                isHeightFit = true;
            }
            if (article.TheItem.ImageWidth < width)
            {
                isWidthFit = ((article.TheItem.ImageWidth) * imageSizeFactor >= width);
            }
            else
            {
                isWidthFit = true;
            }

            // Both dimensions must fit; one short side rejects the image.
            return (isHeightFit && isWidthFit);
        }

        private static double GetImageSizeFactor(double factor)
        {
            return AttributesStrings.IMAGE_SIZE_MAX_FIT_FACTOR;
        }

        /// <summary>
        /// The phrase is matched without regard to case and becomes a vertical flag ORed with a
        /// horizontal one. Any other phrase, including the empty string, gives
        /// default(CategoryImagePosition). A null argument throws at ToLower.
        /// </summary>
        public static CategoryImagePosition GetCategoryImagePosition(string position)
        {
            switch (position.ToLower())
            {
                case "top left":
                    return CategoryImagePosition.Top | CategoryImagePosition.Left;
                case "top right":
                    return CategoryImagePosition.Top | CategoryImagePosition.Right;
                case "bottom right":
                    return CategoryImagePosition.Bottom | CategoryImagePosition.Right;
                case "bottom left":
                    return CategoryImagePosition.Bottom | CategoryImagePosition.Left;
                default:
                    return default(CategoryImagePosition);
            }
        }

        /// <summary>
        /// BottomStyle is matched with exact case. The three shadow styles share one drawable and
        /// differ only in the height taken from dimension resources. Any other value, including
        /// null, hides the view.
        /// </summary>
        public static void BuildHeaderShadow(Android.Views.View headerView, HeaderAttributes attributes)
        {
            var resources = headerView.Context.Resources;
            switch (attributes.BottomStyle)
            {
                case "Light Shadow":
                    // The view's layout parameters are replaced with new RelativeLayout
                    // parameters: full parent width and the shadow height in pixels. Any margins
                    // or rules set earlier on the view are lost.
                    headerView.LayoutParameters = new Android.Widget.RelativeLayout.LayoutParams(Android.Views.ViewGroup.LayoutParams.MatchParent, resources.GetDimensionPixelSize(Resource.Dimension.header_light_shadow));
                    headerView.Visibility = Android.Views.ViewStates.Visible;
                    headerView.SetBackgroundDrawable(headerView.Resources.GetDrawable(Resource.Drawable.menu_bar_shadow));
                    break;
                case "Big Shadow":
                    headerView.LayoutParameters = new Android.Widget.RelativeLayout.LayoutParams(Android.Views.ViewGroup.LayoutParams.MatchParent, resources.GetDimensionPixelSize(Resource.Dimension.header_big_shadow));
                    headerView.Visibility = Android.Views.ViewStates.Visible;
                    headerView.SetBackgroundDrawable(headerView.Resources.GetDrawable(Resource.Drawable.menu_bar_shadow));
                    break;
                case "Small Shadow":
                    headerView.LayoutParameters = new Android.Widget.RelativeLayout.LayoutParams(Android.Views.ViewGroup.LayoutParams.MatchParent, resources.GetDimensionPixelSize(Resource.Dimension.header_small_shadow));
                    headerView.Visibility = Android.Views.ViewStates.Visible;
                    headerView.SetBackgroundDrawable(headerView.Resources.GetDrawable(Resource.Drawable.menu_bar_shadow));
                    break;
                default:
                    headerView.Visibility = Android.Views.ViewStates.Gone;
                    break;
            }
        }
    }
}
