/*
 * Builds a vertical article tile that stacks its views top to bottom, reusing the horizontal
 * cell's fields and excerpt logic. BuildArticleCell always calls AlignView, which chooses between
 * AlignImageView and AlignNoImageViews from _hasImage. In the text-only path the excerpt is built
 * during alignment, not before it. In the image path the height is spent from the top down: the
 * title may be cut to two lines to make room for a 4:3 image, the image is capped at the height
 * left, and the social bar and then the excerpt are added only while enough height remains.
 * _runningText stays null whenever no excerpt is built, and the property-change handler checks for
 * that.
 */
using System.Collections.Generic;
using System.ComponentModel;

using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

using Evtevel.Core.ViewModels;
using LorleTo.Utilities;

using Synolor.Core.Templates;

namespace LorleTo.Controls.MainCanvas.PackageB
{
    public class VerticalPackageBCell : MediumHorizontalPackageBCell
    {
        public VerticalPackageBCell(Context context, Section section, MainCanvasViewModel viewModel) : base(context, section, viewModel)
        {
        }

        public VerticalPackageBCell(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public VerticalPackageBCell(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        protected VerticalPackageBCell(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override void InitLocalParams()
        {
            // ArticleSection.W above 1 selects a different title text size resource than a W of 1
            // or less; the excerpt values match the horizontal cell.
            _titleTextSizePx = (int)Resources.GetDimension(ArticleSection.W > 1 ? 2131362073 : 2131362074);
            _runningTopBottomMargin = Resources.GetDimensionPixelSize(2131362109);
            _runningTextSize = (int)Resources.GetDimension(2131362076);
        }

        /// <summary>
        /// Unlike the horizontal cell, this AlignView handles both cases itself, so
        /// BuildArticleCell can call it unconditionally.
        /// </summary>
        protected override void AlignView()
        {
            if (_hasImage)
            {
                AlignImageView();
                return;
            }
            AlignNoImageViews();
        }

        private void AlignNoImageViews()
        {
            // In the text-only layout the category sits at the top left and the title below it.
            RelativeLayout.LayoutParams categoryLayout = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            categoryLayout.AddRule(LayoutRules.AlignParentTop);
            categoryLayout.AddRule(LayoutRules.AlignParentLeft);
            _frame.AddView(_category, categoryLayout);

            RelativeLayout.LayoutParams titleLayout = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            titleLayout.SetMargins(0, _titleTopMargin, 0, 0);
            titleLayout.AddRule(LayoutRules.Below, _hasImage ? _image.Id : _category.Id);
            _frame.AddView(_title, titleLayout);

            // The social bar here is only as wide as its content, pinned to the bottom of the
            // frame.
            RelativeLayout.LayoutParams socialLayout = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            socialLayout.AddRule(LayoutRules.AlignParentBottom);
            _frame.AddView(_social, socialLayout);

            // If BuildRunningText returns early, _runningText stays null and is not added to
            // _frame.
            BuildRunningText();
            // The layout params are prepared even when there is no excerpt; they are used only if
            // BuildRunningText created one.
            RelativeLayout.LayoutParams runningTextLayout = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            runningTextLayout.SetMargins(0, _runningTopBottomMargin, 0, _runningTopBottomMargin);
            runningTextLayout.AddRule(LayoutRules.Below, _title.Id);
            if (_runningText != null)
            {
                _frame.AddView(_runningText, runningTextLayout);
            }
            AddView(_frame);

        }
        /// <summary>
        /// Unlike the base version, this method does not build the excerpt; the text-only path
        /// builds it inside AlignNoImageViews and the image path inside AlignImageView.
        /// </summary>
        protected override void BuildArticleCell()
        {
            _activeArticle = ArticleSection.Item as ActiveArticle;
            this.SetPadding(_contentPadding, _contentPadding, _contentPadding, _contentPadding);
            _hasImage = !string.IsNullOrEmpty(_activeArticle.TheItem.ImageUrl);
            BuildCategory();
            BuildTitle();
            BuildAnnotations();
            if (_hasImage)
            {
                BuildImageArticleCell();
            }
            AlignView();
        }

        protected override void BuildTitle()
        {
            base.BuildTitle();
            // Titles may take five lines, though AlignImageView can cut them to two when the image
            // would not fit.
            _title.SetMaxLines(5);
        }

        protected override void BuildRunningText()
        {
            // Only the title top margin and the two excerpt margins are taken from _netHeight; for
            // example, 300 - (10 + 2 * 8) = 274 px.
            int height = _netHeight - (_titleTopMargin + 2 * _runningTopBottomMargin);
            if (height <= 0)
            {
                return;
            }
            _runningText = new EllipsizingTextViewSharp(Context);
            DroidViewUtilities.InitRunningText(_runningText, _activeArticle, _runningTextSize, FONT_TYPE);
            _runningText.SetMaxLines(int.MaxValue);
            DroidViewUtilities.SetTextViewMaxLines(new List<TextView> { _title, _timeStamp, _category }, _runningText, _netWidth, height);
            _runningText.Text = _activeArticle.ArticleText;
        }
        protected void AlignImageView()
        {
            // The title is measured at the net width so that MeasuredHeight and LineCount reflect
            // its real wrapping before any heights are decided.
            DroidViewUtilities.MeasureTextView(_title, _netWidth);
            int titleHeight = _title.MeasuredHeight;
            // The image aims for a 4:3 shape across the full width; a net width of 320 gives 240
            // px.
            int imageHeight = (int)(0.75 * _netWidth);
            int remainingHeight = _netHeight - _titleTopMargin - _title.MeasuredHeight;
            // The title is shortened only when the image would not fit and the title has more than
            // two lines; with height 400, margin 10 and a 160 px title, 230 is less than 240, so a
            // five-line title drops to two lines, for example 64 px, leaving 326.
            if (remainingHeight < imageHeight && _title.LineCount > 2)
            {
                _title.SetMaxLines(2);
                DroidViewUtilities.MeasureTextView(_title, _netWidth);
                titleHeight = _title.MeasuredHeight;
                remainingHeight = _netHeight - _titleTopMargin - _title.MeasuredHeight;
            }
            // The image height is the smaller of the target and the remaining height, so 240
            // against 326 gives 240.
            RelativeLayout.LayoutParams imageLayout = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, imageHeight > remainingHeight ? remainingHeight : imageHeight);
            imageLayout.AddRule(LayoutRules.AlignParentTop);
            _frame.AddView(_image, imageLayout);

            RelativeLayout.LayoutParams categoryLayout = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            categoryLayout.AddRule(LayoutRules.AlignParentTop);
            // The category is also aligned to the top left, so it sits over the corner of the
            // image rather than above it.
            categoryLayout.AddRule(LayoutRules.AlignParentLeft);
            _frame.AddView(_category, categoryLayout);

            RelativeLayout.LayoutParams titleLayout = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            titleLayout.SetMargins(0, _titleTopMargin, 0, 0);
            titleLayout.AddRule(LayoutRules.Below, _hasImage ? _image.Id : _category.Id);
            _frame.AddView(_title, titleLayout);
            // The frame is attached before the space checks below, so the image, category and
            // title show even when the rest is dropped.
            AddView(_frame);
			
			DroidViewUtilities.MeasureTextView(_timeStamp, _netWidth);
			// Continuing the example, 326 - 8 - 20 (time stamp) - 240 (image) leaves 58 px; a
			// negative result drops both the social bar and the excerpt.
			remainingHeight = remainingHeight - _runningTopBottomMargin - _timeStamp.MeasuredHeight - imageLayout.Height;
			if (remainingHeight < 0)
			{
				return;
			}

			RelativeLayout.LayoutParams socialLayout = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
			socialLayout.SetMargins(0, _runningTopBottomMargin, 0, 0);
			socialLayout.AddRule(LayoutRules.AlignParentBottom);
			_frame.AddView(_social, socialLayout);
            
            // With less than 10 px left the social bar stays but the excerpt is skipped; 58 px
            // goes on to AddRunningText.
            if (remainingHeight < 10)
            {
                return;
            }
            AddRunningText(imageLayout.Height);
        }

        private void AddRunningText(int imageHeight)
        {
            // The budget is recomputed from all measured parts, so in the example 400 - (10 + 16 +
            // 64 + 20 + 240) = 50 px, and 9 px or less means no excerpt.
            int height = _netHeight - (_titleTopMargin + 2 * _runningTopBottomMargin + _title.MeasuredHeight + _timeStamp.MeasuredHeight + imageHeight);
            if (height <= 9)
            {
                return;
            }
            _runningText = new EllipsizingTextViewSharp(Context);
            DroidViewUtilities.InitRunningText(_runningText, _activeArticle, _runningTextSize, FONT_TYPE);
            _runningText.SetMaxLines(int.MaxValue);
            DroidViewUtilities.SetTextViewMaxLines(new List<TextView> { _title, _timeStamp, _category }, _runningText, _netWidth, height);
            _runningText.Text = _activeArticle.ArticleText;
            // The excerpt is added directly to the cell, with its margins above and below and a
            // rule placing it below the title's Id.
            RelativeLayout.LayoutParams runningTextLayout = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            runningTextLayout.SetMargins(0, _runningTopBottomMargin, 0, _runningTopBottomMargin);
            runningTextLayout.AddRule(LayoutRules.Below, _title.Id );
            AddView(_runningText, runningTextLayout);
        }

        #region EventHandlers
        /// <summary>
        /// Same handling as the horizontal cell: ArticleText refreshes an existing excerpt,
        /// IsBookmarkedArticle updates the bookmark state, and other names are ignored.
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
    }
}
