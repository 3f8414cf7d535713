/*
 * Builds a vertical list with one row per ActiveArticle. Each row is a horizontal frame holding a
 * square thumbnail with the article title beside it, and tapping the row runs the article's
 * ClickCommand. A black divider is added once, after the first row this control creates. Rows are
 * only appended, so a later Content assignment adds its rows after the existing ones.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Synolor.Droid;
using Evtevel.Core.Models;
using Evtevel.Core.ViewModels;

namespace LorleTo.Controls.Mobile
{
	internal class RelatedArticleContentControl : LinearLayout
	{
		private bool _first = true;
		/// <summary>
		/// Vertical margin above and below each row: 11 dp converted to pixels.
		/// </summary>
		private readonly int _margin = (int)(DroidUtils.DpPxRatio * 11);

		public RelatedArticleContentControl(Context context) : base(context)
		{
		}
		
		public RelatedArticleContentControl(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public List<ActiveArticle> Content
		{
			get
			{
				return null;
			}
			set
			{
				DisplayContent(value);
			}
		}

		private void DisplayContent(IEnumerable<ActiveArticle> value)
		{
			if (value == null) {
				return;
			}
			
			// All sizes are dp scaled to pixels. At a ratio of 2.0 the thumbnail is 146 px square,
			// the gutter is 22 px and the title is 460 - 22 = 438 px wide. Thumbnail, gutter and
			// title together span 73 + 230 dp.
			var headerHeight = (int)(DroidUtils.DpPxRatio * 73d);
			var middleGutter = (int)(DroidUtils.DpPxRatio * 11);
			var titleWidth = (int) (DroidUtils.DpPxRatio * 230) - middleGutter;

			foreach (var article in value) {
				GetTitleArticleFrame (headerHeight, middleGutter, titleWidth, article);
			}
		}

		private void GetTitleArticleFrame(int headerHeight, int gutter, int titleWidth, ActiveArticle article)
		{
            var frame = new LinearLayout(Context) {
		        Orientation = Orientation.Horizontal
		    };
            var frameParams = new LayoutParams (ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            frameParams.SetMargins (0, _margin, 0, _margin);
            frame.LayoutParameters = frameParams;

            var header = InitHeaderImage(headerHeight, headerHeight, article.TheItem);
			var title = InitHeaderText (titleWidth, headerHeight, gutter, article.TheItem);
			frame.AddView (header);
		    frame.AddView (title);

            frame.Click += (sender, e) => article.ClickCommand.Execute();
            AddView (frame);
			// _first is cleared inside AddDivider, so only the first row ever created gets a
			// divider below it.
			if (_first) {
				AddDivider ();
			}
		}

		private void AddDivider ()
		{
			var divider = new View(Context);
			divider.SetBackgroundColor(Color.Black);
			// The thickness is one dp truncated to whole pixels, or 2 px when the ratio is below
			// 1. For example, it is 1 px at a ratio of 1.5 and 2 px at 0.75.
			divider.LayoutParameters = new LayoutParams (ViewGroup.LayoutParams.MatchParent, DroidUtils.DpPxRatio >= 1 ? (int)DroidUtils.DpPxRatio : 2);
			AddView (divider);
			_first = false;
		}

		private TextView InitHeaderText (int titleWidth, int headerHeight, int middleGutter, Article article)
		{
            var textView = new TextView(Context)
            {
                Text = article.Title,
			    LayoutParameters = new LayoutParams(titleWidth, headerHeight)
            };
		    textView.SetTextColor(Color.Black);

            // These parameters replace the ones set in the initializer and add the gutter as a
            // left margin between thumbnail and title.
            var layoutParams = new LayoutParams(titleWidth, headerHeight);
            layoutParams.SetMargins(middleGutter, 0, 0, 0);
		    textView.LayoutParameters = layoutParams;


            return textView;
		}

		private UrlImageFrameControl InitHeaderImage (int headerWidth, int headerHeight, Article article)
		{
            var image = new UrlImageFrameControl(Context)
			{
			    LayoutParameters = new LayoutParams(headerWidth, headerHeight)
			};
			image.SetScaleType(ImageView.ScaleType.FitXy);
			image.ImageUrl = article.ImageUrl;
            return image;
		}
	}
}
