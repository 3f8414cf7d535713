using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Widget;
using Evtevel.Core.ViewModels;
using LorleTo.Utilities;

namespace LorleTo.Controls.MainCanvas
{
    /// <summary>
    /// A TextView that ellipsizes over several lines: when the text needs more lines than the
    /// view allows, it is cut at the last whole word that fits and ends with an ellipsis. The line
    /// limit is MaxLines, or the ellipsizedMaxLines attribute when a layout sets it.
    /// </summary>
    public class EllipsizingTextViewSharp : TextView
    {
        private const string ELLIPSIS = "\u2026";

        private string _fullText = string.Empty;
        private bool _isStale;
        private bool _programmaticChange;

        protected EllipsizingTextViewSharp(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            Init(null);
        }

        public EllipsizingTextViewSharp(Context context)
            : base(context)
        {
            Init(null);
        }

        public EllipsizingTextViewSharp(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Init(attrs);
        }

        public EllipsizingTextViewSharp(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            Init(attrs);
        }

        private void Init(IAttributeSet attrs)
        {
            Ellipsize = TextUtils.TruncateAt.End;
            if (attrs != null)
            {
                var attrsArray = Context.ObtainStyledAttributes(attrs, Resource.Styleable.EllipsizingTextViewSharp);
                var maxLines = attrsArray.GetInt(Resource.Styleable.EllipsizingTextViewSharp_ellipsizedMaxLines, 0);
                attrsArray.Recycle();
                if (maxLines > 0)
                {
                    SetMaxLines(maxLines);
                }
            }
            _fullText = Text ?? string.Empty;
            _isStale = true;
            TextChanged += OnTextChanged;
        }

        /// <summary>
        /// The text as last set by the caller, before any ellipsizing.
        /// </summary>
        public string FullText
        {
            get { return _fullText; }
        }

        /// <summary>
        /// Styles the view as an article's running text (see DroidViewUtilities.InitRunningText).
        /// </summary>
        public void InitRunningText(ActiveArticle activeArticle, int textSize, string typeface)
        {
            DroidViewUtilities.InitRunningText(this, activeArticle, textSize, typeface);
            _isStale = true;
        }

        /// <summary>
        /// Measures the view at exactly maxWidth with unbounded height and ellipsizes its text for
        /// that width, so MeasuredHeight reflects the lines actually shown.
        /// </summary>
        public void MeasureTextView(int maxWidth)
        {
            EllipsizeFor(maxWidth - PaddingLeft - PaddingRight);
            DroidViewUtilities.MeasureTextView(this, maxWidth);
        }

        private void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            if (_programmaticChange)
            {
                return;
            }
            _fullText = Text ?? string.Empty;
            _isStale = true;
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);
            _isStale = true;
        }

        protected override void OnDraw(Canvas canvas)
        {
            if (_isStale)
            {
                EllipsizeFor(Width - PaddingLeft - PaddingRight);
            }
            base.OnDraw(canvas);
        }

        private void EllipsizeFor(int availableWidth)
        {
            if (availableWidth <= 0)
            {
                return;
            }
            _isStale = false;
            var workingText = _fullText;
            var maxLines = MaxLines;
            if (maxLines > 0 && maxLines < int.MaxValue && CreateLayout(workingText, availableWidth).LineCount > maxLines)
            {
                var layout = CreateLayout(workingText, availableWidth);
                workingText = workingText.Substring(0, layout.GetLineEnd(maxLines - 1)).TrimEnd();
                // Drops whole words from the end until the text and the ellipsis fit the lines.
                while (workingText.Length > 0 && CreateLayout(workingText + ELLIPSIS, availableWidth).LineCount > maxLines)
                {
                    var lastSpace = workingText.LastIndexOf(' ');
                    workingText = lastSpace > 0 ? workingText.Substring(0, lastSpace).TrimEnd() : workingText.Substring(0, workingText.Length - 1);
                }
                workingText += ELLIPSIS;
            }
            if (workingText != Text)
            {
                _programmaticChange = true;
                try
                {
                    Text = workingText;
                }
                finally
                {
                    _programmaticChange = false;
                }
            }
        }

        private Layout CreateLayout(string workingText, int availableWidth)
        {
            return new StaticLayout(workingText, Paint, availableWidth, Layout.Alignment.AlignNormal, LineSpacingMultiplier, LineSpacingExtra, false);
        }
    }
}
