/*
 * Builds a horizontal article tile from a section's ActiveArticle: category, title and a social
 * bar with a time stamp are always created, then the layout branches on whether the article has an
 * image URL. With an image, a 4:3 image fills the left side at the tile's net height and the text
 * views stack in a column to its right inside _frame. Without one, an excerpt is sized to the
 * leftover height and placed under the title, unless there is no room for it. BuildArticleCell
 * fixes the order, since the Align methods position views by the Ids of views built before them.
 * _runningText stays null when no excerpt is built, and both AlignNoImageView and the
 * property-change handler check for that.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;

using Android.Graphics;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

using Chance.MvvmCross.Plugins.UserInteraction;

using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.ViewModels;

using Evtevel.Core.Models;
using Evtevel.Core.ViewModels;
using LorleTo.Utilities;

using Synolor.Core.Templates;

namespace LorleTo.Controls.MainCanvas.PackageB
{
    public class MediumHorizontalPackageBCell : SmallPackageBCell
    {
        /// <summary>
        /// Excerpt view, created only on the text-only path and only when BuildRunningText finds a
        /// positive height.
        /// </summary>
        protected EllipsizingTextViewSharp _runningText;
        /// <summary>
        /// Pixel margin above and below the excerpt; the height budget for the excerpt subtracts it
        /// twice.
        /// </summary>
        protected int _runningTopBottomMargin;
        protected int _runningTextSize;

        public MediumHorizontalPackageBCell(Context context, Section section, MainCanvasViewModel viewModel) : base(context, section, viewModel)
        {

        }

        /// <summary>
        /// These constructors only pass their arguments to the base class.
        /// </summary>
        public MediumHorizontalPackageBCell(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public MediumHorizontalPackageBCell(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        protected MediumHorizontalPackageBCell(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override void InitViewParams()
        {
            base.InitViewParams();
        }
        protected override void BuildArticleCell()
        {
            // Item must be an ActiveArticle, because the next lines read _activeArticle.TheItem
            // and would fail on the null that the as-cast gives for any other type.
            _activeArticle = ArticleSection.Item as ActiveArticle;
            this.SetPadding(_contentPadding, _contentPadding, _contentPadding, _contentPadding);
            // A null or empty ImageUrl selects the text-only layout, which is the only path that
            // builds an excerpt.
            _hasImage = !string.IsNullOrEmpty(_activeArticle.TheItem.ImageUrl);
            // Category, title and annotations must exist before either Align method runs, because
            // both add these views to _frame and use their Ids in layout rules.
            BuildCategory();
            BuildTitle();
            BuildAnnotations();
            if (_hasImage)
            {
                BuildImageArticleCell();
                AlignView();
            }
            else
            {
                BuildRunningText();
                AlignNoImageView();
            }
        }

        protected virtual void BuildRunningText()
        {
            // For example, _netHeight 200, _titleTopMargin 10 and a margin of 8 give 200 - (10 +
            // 16) = 174 px for the excerpt.
            int height = _netHeight - (_titleTopMargin + 2 * _runningTopBottomMargin);
            // Zero or negative room skips the excerpt entirely, leaving _runningText null.
            if (height <= 0)
            {
                return;
            }
            _runningText = new EllipsizingTextViewSharp(Context);
            DroidViewUtilities.InitRunningText(_runningText, _activeArticle, _runningTextSize, FONT_TYPE);
            // Any line cap is lifted first so that SetTextViewMaxLines can set one from the title,
            // time stamp and category views, the net width and the height budget.
            _runningText.SetMaxLines(int.MaxValue);
            DroidViewUtilities.SetTextViewMaxLines(new List<TextView> { _title, _timeStamp, _category }, _runningText, _netWidth, height);
            _runningText.Text = _activeArticle.ArticleText;
        }
        #region EventHandlers
        /// <summary>
        /// Only ArticleText and IsBookmarkedArticle changes are handled; any other property name is
        /// ignored.
        /// </summary>
        protected override void OnActiveArticlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "ArticleText":
                    // Build subscribes this handler for every tile, so _runningText is null on a
                    // tile without an excerpt.
                    if (_runningText != null)
                        _runningText.Text = _activeArticle.ArticleText;
                    break;
                case "IsBookmarkedArticle":
                    IsBookmarkedArticlePropertyChanged();
                    break;
            }
        }
        #endregion
        protected override void AlignView()
        {
            // The image keeps a 4:3 shape at the full net height, so a height of 180 gives an
            // image 240 px wide.
            int imageWidth = _netHeight * 4 / 3;
            RelativeLayout.LayoutParams imageLayout = new RelativeLayout.LayoutParams(imageWidth, _netHeight);
            // The right margin leaves a gap between the image and the text column beside it.
            imageLayout.SetMargins(0, 0, _contentPadding, 0);
            imageLayout.AddRule(LayoutRules.AlignParentLeft);
            _frame.AddView(_image, imageLayout);

            // Category, title and social bar all use RightOf on the image Id, so they share the
            // column to its right, with the title below the category and the social bar at the
            // bottom.
            RelativeLayout.LayoutParams categoryLayout = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            categoryLayout.AddRule(LayoutRules.AlignParentTop);
            categoryLayout.AddRule(LayoutRules.RightOf, _image.Id);
            _frame.AddView(_category, categoryLayout);

            RelativeLayout.LayoutParams titleLayout = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            titleLayout.SetMargins(0, _titleTopMargin, 0, 0);
            titleLayout.AddRule(LayoutRules.Below, _category.Id);
            titleLayout.AddRule(LayoutRules.RightOf, _image.Id);
            _frame.AddView(_title, titleLayout);

            RelativeLayout.LayoutParams socialLayout = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.WrapContent, RelativeLayout.LayoutParams.WrapContent);
            socialLayout.AddRule(LayoutRules.AlignParentBottom);
            socialLayout.AddRule(LayoutRules.RightOf, _image.Id);
            _frame.AddView(_social, socialLayout);
            // _frame is attached to the cell only after all of its children have been placed.
            AddView(_frame);
        }

        protected override void AlignNoImageView()
        {
            RelativeLayout.LayoutParams categoryLayout = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            categoryLayout.AddRule(LayoutRules.AlignParentTop);
            categoryLayout.AddRule(LayoutRules.AlignParentLeft);
            _frame.AddView(_category, categoryLayout);

            RelativeLayout.LayoutParams titleLayout = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            titleLayout.SetMargins(0, _titleTopMargin, 0, 0);
            titleLayout.AddRule(LayoutRules.Below, _category.Id);
            _frame.AddView(_title, titleLayout);

            // Without an image the social bar spans the full width along the bottom of the frame.
            RelativeLayout.LayoutParams socialLayout = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.MatchParent, RelativeLayout.LayoutParams.WrapContent);
            socialLayout.AddRule(LayoutRules.AlignParentBottom);
            _frame.AddView(_social, socialLayout);

            // When there is no room for an excerpt, the frame is attached to the cell without it.
            if (_runningText == null)
            {
                AddView(_frame);
                return;
            }
            RelativeLayout.LayoutParams runningTextLayout = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            // The same margin counted twice in BuildRunningText's budget sits above and below the
            // excerpt here.
            runningTextLayout.SetMargins(0, _runningTopBottomMargin, 0, _runningTopBottomMargin);
            runningTextLayout.AddRule(LayoutRules.Below, _title.Id);
            _frame.AddView(_runningText, runningTextLayout);
            AddView(_frame);
        }

        protected override void BuildAnnotations()
        {
            // The social bar is a RelativeLayout that receives the bar content from
            // BuildSocialBarViewCell and then the time stamp pinned to its left edge.
            _social = new RelativeLayout(Context) { Id = 2131427433 };
            Color color = Color.ParseColor("#cccccc");
            DroidViewUtilities.BuildSocialBarViewCell(Context, _activeArticle, _social, color, color, 12, FONT_TYPE);

            // The time stamp is built here rather than later because BuildRunningText passes it to
            // SetTextViewMaxLines.
            _timeStamp = new TextView(Context);
            DroidViewUtilities.GetTimestamp(_activeArticle, _timeStamp, color, 12, FONT_TYPE);
            RelativeLayout.LayoutParams timeStampLayout = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.WrapContent, RelativeLayout.LayoutParams.WrapContent);
            timeStampLayout.AddRule(LayoutRules.AlignParentLeft);
            _social.AddView(_timeStamp, timeStampLayout);
        }

        protected override void BuildTitle()
        {
            base.BuildTitle();
            // This tile caps titles at four lines after the base class builds the title.
            _title.SetMaxLines(4);
        }

        protected override void InitLocalParams()
        {
            // GetDimension returns a float that the cast truncates, while GetDimensionPixelSize
            // gives a whole pixel size for the margin.
            _titleTextSizePx = (int)Resources.GetDimension(2131362074);
            _runningTopBottomMargin = Resources.GetDimensionPixelSize(2131362109);
            _runningTextSize = (int)Resources.GetDimension(2131362076);
        }
    }
}
