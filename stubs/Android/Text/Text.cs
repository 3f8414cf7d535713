// Stand-in for Mono.Android (Android.Text, Android.Text.Style, Android.Text.Method): no Android device or Java VM here.
// Text keeps its spans, nothing is laid out.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Android.Graphics;
using Android.Runtime;

namespace Android.Text
{
    [Flags]
    public enum SpanTypes
    {
        Composing = 256,
        ExclusiveExclusive = 33,
        ExclusiveInclusive = 34,
        InclusiveExclusive = 17,
        InclusiveInclusive = 18,
        Paragraph = 51,
        /// <summary>
        /// Android's SPAN_POINT_MARK is 33, the same value as ExclusiveExclusive. This stub gives
        /// it 18, the value of InclusiveInclusive and MarkPoint.
        /// </summary>
        PointMark = 18,
        MarkMark = 17,
        MarkPoint = 18,
        PointPoint = 34,
    }

    [Flags]
    public enum InputTypes
    {
        Null = 0,
        ClassText = 1,
        ClassNumber = 2,
        ClassPhone = 3,
        ClassDatetime = 4,
        TextVariationEmailAddress = 32,
        TextVariationPassword = 128,
        TextVariationUri = 16,
        TextFlagMultiLine = 131072,
        TextFlagNoSuggestions = 524288,
        TextFlagCapSentences = 16384,
    }

    [Register("android/text/Spanned", DoNotGenerateAcw = true)]
    public interface ISpanned : Java.Lang.ICharSequence
    {
        int GetSpanStart(Java.Lang.Object tag);
        int GetSpanEnd(Java.Lang.Object tag);
        SpanTypes GetSpanFlags(Java.Lang.Object tag);
        Java.Lang.Object[] GetSpans(int start, int end, Java.Lang.Class type);
    }

    [Register("android/text/Spannable", DoNotGenerateAcw = true)]
    public interface ISpannable : ISpanned
    {
        void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags);
        void RemoveSpan(Java.Lang.Object what);
    }

    [Register("android/text/Editable", DoNotGenerateAcw = true)]
    public interface IEditable : ISpannable
    {
        IEditable Append(Java.Lang.ICharSequence text);
        void Clear();
    }

    /// <summary>Text with spans (style objects over character ranges).</summary>
    [Register("android/text/SpannableStringInternal", DoNotGenerateAcw = true)]
    public abstract class SpannedText : Java.Lang.Object, ISpannable
    {
        sealed class Span
        {
            public Java.Lang.Object What;
            public int Start;
            public int End;
            public SpanTypes Flags;
        }

        readonly List<Span> spans = new List<Span>();
        protected string text;

        protected SpannedText(string text)
        {
            this.text = text ?? string.Empty;
        }

        protected SpannedText(Java.Lang.ICharSequence source)
        {
            text = source == null ? string.Empty : source.ToString();
            if (source is SpannedText other)
            {
                spans.AddRange(other.spans.Select(s => new Span { What = s.What, Start = s.Start, End = s.End, Flags = s.Flags }));
            }
        }

        public char CharAt(int index)
        {
            return text[index];
        }

        public int Length()
        {
            return text.Length;
        }

        /// <summary>
        /// This stub drops all spans and returns only the characters, while Android's
        /// SpannableString keeps the spans that fall within the range.
        /// </summary>
        public Java.Lang.ICharSequence SubSequenceFormatted(int start, int end)
        {
            return new SpannableString(text.Substring(start, end - start));
        }

        public string SubSequence(int start, int end)
        {
            return text.Substring(start, end - start);
        }

        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags)
        {
            if (start < 0 || end > text.Length || start > end)
            {
                throw new Java.Lang.IndexOutOfBoundsException(string.Format("setSpan ({0} ... {1}) ends beyond length {2}", start, end, text.Length));
            }
            RemoveSpan(what);
            spans.Add(new Span { What = what, Start = start, End = end, Flags = flags });
        }

        public void RemoveSpan(Java.Lang.Object what)
        {
            spans.RemoveAll(s => ReferenceEquals(s.What, what));
        }

        public int GetSpanStart(Java.Lang.Object tag)
        {
            var span = spans.FirstOrDefault(s => ReferenceEquals(s.What, tag));
            return span == null ? -1 : span.Start;
        }

        public int GetSpanEnd(Java.Lang.Object tag)
        {
            var span = spans.FirstOrDefault(s => ReferenceEquals(s.What, tag));
            return span == null ? -1 : span.End;
        }

        public SpanTypes GetSpanFlags(Java.Lang.Object tag)
        {
            var span = spans.FirstOrDefault(s => ReferenceEquals(s.What, tag));
            return span == null ? 0 : span.Flags;
        }

        /// <summary>
        /// The type argument is ignored, so spans of every class come back, while Android returns
        /// only spans of the given class.
        /// </summary>
        public Java.Lang.Object[] GetSpans(int start, int end, Java.Lang.Class type)
        {
            return spans.Where(s => s.Start < end && s.End > start || s.Start == start).Select(s => s.What).ToArray();
        }

        /// <summary>All spans with their ranges (for inspection).</summary>
        public IList<Tuple<Java.Lang.Object, int, int>> Spans
        {
            get { return spans.Select(s => Tuple.Create(s.What, s.Start, s.End)).ToList(); }
        }

        /// <summary>
        /// Span flags play no part here. A span that starts at the insertion point moves right
        /// unless it starts at 0, and a span that ends there grows, so every append extends each
        /// span ending at the old end. Android moves each span end by its point or mark flag, so an
        /// ExclusiveExclusive span does not grow when text is appended.
        /// </summary>
        protected void Insert(int at, string value, SpannedText source)
        {
            text = text.Substring(0, at) + value + text.Substring(at);
            foreach (var span in spans)
            {
                if (span.Start >= at && span.Start > 0)
                {
                    span.Start += value.Length;
                }
                if (span.End >= at)
                {
                    span.End += value.Length;
                }
            }
            if (source != null)
            {
                spans.AddRange(source.spans.Select(s => new Span { What = s.What, Start = s.Start + at, End = s.End + at, Flags = s.Flags }));
            }
        }

        public IEnumerator<char> GetEnumerator()
        {
            return text.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public override string ToString()
        {
            return text;
        }
    }

    [Register("android/text/SpannableString", DoNotGenerateAcw = true)]
    public class SpannableString : SpannedText
    {
        public SpannableString(string source)
            : base(source)
        {
        }

        public SpannableString(Java.Lang.ICharSequence source)
            : base(source)
        {
        }

        public static SpannableString ValueOf(Java.Lang.ICharSequence source)
        {
            return source as SpannableString ?? new SpannableString(source);
        }
    }

    [Register("android/text/SpannableStringBuilder", DoNotGenerateAcw = true)]
    public class SpannableStringBuilder : SpannedText, IEditable
    {
        public SpannableStringBuilder()
            : base(string.Empty)
        {
        }

        public SpannableStringBuilder(string text)
            : base(text)
        {
        }

        public SpannableStringBuilder(Java.Lang.ICharSequence text)
            : base(text)
        {
        }

        public IEditable Append(Java.Lang.ICharSequence value)
        {
            Insert(text.Length, value == null ? "null" : value.ToString(), value as SpannedText);
            return this;
        }

        public SpannableStringBuilder Append(string value)
        {
            Insert(text.Length, value ?? "null", null);
            return this;
        }

        public SpannableStringBuilder Append(char value)
        {
            Insert(text.Length, value.ToString(), null);
            return this;
        }

        public SpannableStringBuilder Insert(int where, string value)
        {
            Insert(where, value ?? string.Empty, null);
            return this;
        }

        /// <summary>
        /// Only the text is emptied, so spans keep their old ranges, which can now lie past the
        /// end. Android's clear goes through replace, which adjusts or removes the spans.
        /// </summary>
        public void Clear()
        {
            text = string.Empty;
        }
    }

    /// <summary>Html.FromHtml: the text of the markup (tags dropped, breaks and paragraphs as new lines, entities decoded).</summary>
    public static class Html
    {
        /// <summary>
        /// This stub returns only the plain text and makes no StyleSpan, URLSpan or other span for
        /// the markup, unlike Android, which turns tags such as b, i and a into spans.
        /// </summary>
        public static ISpanned FromHtml(string source)
        {
            if (source == null)
            {
                return new SpannableString(string.Empty);
            }
            var text = Regex.Replace(source, @"<\s*br\s*/?\s*>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<\s*/\s*(p|div|h[1-6]|li)\s*>", "\n\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<\s*(script|style)[^>]*>.*?<\s*/\s*\1\s*>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            text = Regex.Replace(text, @"<[^>]*>", string.Empty);
            text = Regex.Replace(text, @"[ \t\r\n]+", m => m.Value.Contains("\n") ? (m.Value.Count(c => c == '\n') > 1 ? "\n\n" : "\n") : " ");
            text = WebUtility.HtmlDecode(text).Trim();
            return new SpannableString(text);
        }

        /// <summary>
        /// The flags are ignored, so legacy and compact modes give the same text, unlike Android,
        /// where compact mode separates blocks with one line break instead of two.
        /// </summary>
        public static ISpanned FromHtml(string source, FromHtmlOptions flags)
        {
            return FromHtml(source);
        }

        /// <summary>
        /// No span is written as a tag here; the whole text is encoded into a single paragraph,
        /// whereas Android emits markup for the spans.
        /// </summary>
        public static string ToHtml(ISpanned text)
        {
            return "<p>" + WebUtility.HtmlEncode(text == null ? string.Empty : text.ToString()) + "</p>";
        }
    }

    public enum FromHtmlOptions
    {
        ModeLegacy = 0,
        ModeCompact = 63,
    }

    public static class TextUtils
    {
        [Register("android/text/TextUtils$TruncateAt", DoNotGenerateAcw = true)]
        public sealed class TruncateAt : Java.Lang.Object
        {
            readonly string name;

            TruncateAt(string name)
            {
                this.name = name;
            }

            public static readonly TruncateAt Start = new TruncateAt("START");
            public static readonly TruncateAt Middle = new TruncateAt("MIDDLE");
            public static readonly TruncateAt End = new TruncateAt("END");
            public static readonly TruncateAt Marquee = new TruncateAt("MARQUEE");

            public override string ToString()
            {
                return name;
            }
        }

        public static bool IsEmpty(string str)
        {
            return string.IsNullOrEmpty(str);
        }

        public static bool IsEmpty(Java.Lang.ICharSequence str)
        {
            return str == null || str.Length() == 0;
        }

        public static string HtmlEncode(string s)
        {
            return WebUtility.HtmlEncode(s);
        }

        public static string Join(string delimiter, IEnumerable tokens)
        {
            return string.Join(delimiter, tokens.Cast<object>());
        }

        public static bool Equals(string a, string b)
        {
            return a == b;
        }
    }

    [Register("android/text/TextPaint", DoNotGenerateAcw = true)]
    public class TextPaint : Paint
    {
        public TextPaint()
        {
        }

        public TextPaint(PaintFlags flags)
            : base(flags)
        {
        }

        public TextPaint(Paint p)
            : base(p)
        {
        }

        public int LinkColor { get; set; }
        public int BgColor { get; set; }
    }

    /// <summary>Text laid out in lines: characters per line estimated from the paint's text size.</summary>
    [Register("android/text/Layout", DoNotGenerateAcw = true)]
    public abstract class Layout : Java.Lang.Object
    {
        [Register("android/text/Layout$Alignment", DoNotGenerateAcw = true)]
        public sealed class Alignment : Java.Lang.Object
        {
            readonly string name;

            Alignment(string name)
            {
                this.name = name;
            }

            public static readonly Alignment AlignNormal = new Alignment("ALIGN_NORMAL");
            public static readonly Alignment AlignOpposite = new Alignment("ALIGN_OPPOSITE");
            public static readonly Alignment AlignCenter = new Alignment("ALIGN_CENTER");

            public override string ToString()
            {
                return name;
            }
        }

        readonly string text;
        readonly Paint paint;
        readonly int width;
        readonly float spacingMult;
        readonly float spacingAdd;
        int[] lineStarts;

        protected Layout(Java.Lang.ICharSequence text, TextPaint paint, int width, Alignment align, float spacingMult, float spacingAdd)
            : this(text == null ? string.Empty : text.ToString(), (Paint)paint, width, spacingMult, spacingAdd)
        {
        }

        internal Layout(string text, Paint paint, int width, float spacingMult, float spacingAdd)
        {
            this.text = text ?? string.Empty;
            this.paint = paint ?? new TextPaint();
            this.width = width;
            this.spacingMult = spacingMult <= 0 ? 1 : spacingMult;
            this.spacingAdd = spacingAdd;
        }

        int[] LineStarts
        {
            get
            {
                if (lineStarts == null)
                {
                    var starts = new List<int> { 0 };
                    var charWidth = Math.Max(1f, paint.TextSize * 0.5f);
                    var perLine = Math.Max(1, (int)(width / charWidth));
                    var column = 0;
                    var lastSpace = -1;
                    for (int i = 0; i < text.Length; i++)
                    {
                        if (text[i] == '\n')
                        {
                            starts.Add(i + 1);
                            column = 0;
                            lastSpace = -1;
                            continue;
                        }
                        if (text[i] == ' ')
                        {
                            lastSpace = i;
                        }
                        column++;
                        if (column > perLine)
                        {
                            var breakAt = lastSpace > starts[starts.Count - 1] ? lastSpace + 1 : i;
                            starts.Add(breakAt);
                            column = i - breakAt + 1;
                            lastSpace = -1;
                        }
                    }
                    lineStarts = starts.ToArray();
                }
                return lineStarts;
            }
        }

        public int LineCount
        {
            get { return text.Length == 0 ? 1 : LineStarts.Length; }
        }

        public int Width
        {
            get { return width; }
        }

        public int Height
        {
            get { return (int)Math.Ceiling(LineCount * LineHeight); }
        }

        float LineHeight
        {
            get { return paint.TextSize * 1.17f * spacingMult + spacingAdd; }
        }

        /// <summary>
        /// This stub builds a new string without spans, whereas Android's Layout returns the
        /// character sequence it was given.
        /// </summary>
        public Java.Lang.ICharSequence TextFormatted
        {
            get { return new Java.Lang.String(text); }
        }

        public string Text
        {
            get { return text; }
        }

        public TextPaint Paint
        {
            get { return paint as TextPaint; }
        }

        public int GetLineStart(int line)
        {
            return line >= LineStarts.Length ? text.Length : LineStarts[line];
        }

        public int GetLineEnd(int line)
        {
            return line + 1 >= LineStarts.Length ? text.Length : LineStarts[line + 1];
        }

        public int GetLineTop(int line)
        {
            return (int)(line * LineHeight);
        }

        public int GetLineBottom(int line)
        {
            return (int)((line + 1) * LineHeight);
        }

        public int GetLineForVertical(int vertical)
        {
            return Math.Max(0, Math.Min(LineCount - 1, (int)(vertical / Math.Max(1, LineHeight))));
        }

        /// <summary>
        /// Alignment is ignored, so every line starts at 0, while Android shifts each line
        /// according to its alignment.
        /// </summary>
        public float GetLineLeft(int line)
        {
            return 0;
        }

        public float GetLineRight(int line)
        {
            return Math.Min(width, GetLineWidth(line));
        }

        public int GetLineBaseline(int line)
        {
            return (int)((line + 1) * LineHeight - paint.TextSize * 0.27f);
        }

        public int GetLineForOffset(int offset)
        {
            var starts = LineStarts;
            for (int i = starts.Length - 1; i >= 0; i--)
            {
                if (offset >= starts[i])
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// This stub never ellipsizes, so it always returns 0, while Android reports the number of
        /// characters hidden by an ellipsis.
        /// </summary>
        public int GetEllipsisCount(int line)
        {
            return 0;
        }

        public float GetLineWidth(int line)
        {
            return (GetLineEnd(line) - GetLineStart(line)) * paint.TextSize * 0.5f;
        }

        /// <summary>
        /// This stub draws nothing, unlike Android, which renders the laid-out text onto the
        /// canvas.
        /// </summary>
        public void Draw(Canvas canvas)
        {
        }
    }

    [Register("android/text/StaticLayout", DoNotGenerateAcw = true)]
    public class StaticLayout : Layout
    {
        public StaticLayout(Java.Lang.ICharSequence source, TextPaint paint, int width, Alignment align, float spacingmult, float spacingadd, bool includepad)
            : base(source == null ? string.Empty : source.ToString(), paint, width, spacingmult, spacingadd)
        {
        }

        public StaticLayout(string source, TextPaint paint, int width, Alignment align, float spacingmult, float spacingadd, bool includepad)
            : base(source, paint, width, spacingmult, spacingadd)
        {
        }

        public StaticLayout(Java.Lang.ICharSequence source, Paint paint, int width, Alignment align, float spacingmult, float spacingadd, bool includepad)
            : base(source == null ? string.Empty : source.ToString(), paint, width, spacingmult, spacingadd)
        {
        }

        public StaticLayout(string source, Paint paint, int width, Alignment align, float spacingmult, float spacingadd, bool includepad)
            : base(source, paint, width, spacingmult, spacingadd)
        {
        }
    }

    [Register("android/text/TextWatcher", DoNotGenerateAcw = true)]
    public interface ITextWatcher : IJavaObject
    {
        void AfterTextChanged(IEditable s);
        void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after);
        void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count);
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int before, int after)
        {
            Text = text;
            Start = start;
            BeforeCount = before;
            AfterCount = after;
        }

        public IEnumerable<char> Text { get; private set; }
        public int Start { get; private set; }
        public int BeforeCount { get; private set; }
        public int AfterCount { get; private set; }
    }

    public class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(IEditable editable)
        {
            Editable = editable;
        }

        public IEditable Editable { get; private set; }
    }
}

namespace Android.Text.Style
{
    [Register("android/text/style/CharacterStyle", DoNotGenerateAcw = true)]
    public abstract class CharacterStyle : Java.Lang.Object
    {
        protected CharacterStyle()
        {
        }

        protected CharacterStyle(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public abstract void UpdateDrawState(TextPaint tp);
    }

    [Register("android/text/style/MetricAffectingSpan", DoNotGenerateAcw = true)]
    public abstract class MetricAffectingSpan : CharacterStyle
    {
        protected MetricAffectingSpan()
        {
        }

        protected MetricAffectingSpan(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public abstract void UpdateMeasureState(TextPaint p);
    }

    [Register("android/text/style/AbsoluteSizeSpan", DoNotGenerateAcw = true)]
    public class AbsoluteSizeSpan : MetricAffectingSpan
    {
        public AbsoluteSizeSpan(int size)
            : this(size, false)
        {
        }

        public AbsoluteSizeSpan(int size, bool dip)
        {
            Size = size;
            Dip = dip;
        }

        public int Size { get; private set; }
        public bool Dip { get; private set; }

        /// <summary>
        /// The Dip flag is ignored, so Size is used as pixels even when Dip is true, while Android
        /// scales it by the display density.
        /// </summary>
        public override void UpdateDrawState(TextPaint ds)
        {
            ds.TextSize = Size;
        }

        public override void UpdateMeasureState(TextPaint ds)
        {
            ds.TextSize = Size;
        }
    }

    [Register("android/text/style/RelativeSizeSpan", DoNotGenerateAcw = true)]
    public class RelativeSizeSpan : MetricAffectingSpan
    {
        public RelativeSizeSpan(float proportion)
        {
            SizeChange = proportion;
        }

        public float SizeChange { get; private set; }

        public override void UpdateDrawState(TextPaint ds)
        {
            ds.TextSize *= SizeChange;
        }

        public override void UpdateMeasureState(TextPaint ds)
        {
            ds.TextSize *= SizeChange;
        }
    }

    [Register("android/text/style/ForegroundColorSpan", DoNotGenerateAcw = true)]
    public class ForegroundColorSpan : CharacterStyle
    {
        public ForegroundColorSpan(Color color)
        {
            ForegroundColor = color.ToArgb();
        }

        public ForegroundColorSpan(int color)
        {
            ForegroundColor = color;
        }

        public int ForegroundColor { get; private set; }

        public override void UpdateDrawState(TextPaint ds)
        {
            ds.Color = new Color(ForegroundColor);
        }
    }

    [Register("android/text/style/BackgroundColorSpan", DoNotGenerateAcw = true)]
    public class BackgroundColorSpan : CharacterStyle
    {
        public BackgroundColorSpan(Color color)
        {
            BackgroundColor = color.ToArgb();
        }

        public int BackgroundColor { get; private set; }

        public override void UpdateDrawState(TextPaint ds)
        {
            ds.BgColor = BackgroundColor;
        }
    }

    [Register("android/text/style/StyleSpan", DoNotGenerateAcw = true)]
    public class StyleSpan : MetricAffectingSpan
    {
        public StyleSpan(TypefaceStyle style)
        {
            Style = style;
        }

        public TypefaceStyle Style { get; private set; }

        public override void UpdateDrawState(TextPaint ds)
        {
            ds.Typeface = Typeface.Create(ds.Typeface, Style);
        }

        public override void UpdateMeasureState(TextPaint paint)
        {
            paint.Typeface = Typeface.Create(paint.Typeface, Style);
        }
    }

    [Register("android/text/style/TypefaceSpan", DoNotGenerateAcw = true)]
    public class TypefaceSpan : MetricAffectingSpan
    {
        public TypefaceSpan(string family)
        {
            Family = family;
        }

        public string Family { get; private set; }

        public override void UpdateDrawState(TextPaint ds)
        {
            ds.Typeface = Typeface.Create(Family, TypefaceStyle.Normal);
        }

        public override void UpdateMeasureState(TextPaint paint)
        {
            paint.Typeface = Typeface.Create(Family, TypefaceStyle.Normal);
        }
    }

    [Register("android/text/style/UnderlineSpan", DoNotGenerateAcw = true)]
    public class UnderlineSpan : CharacterStyle
    {
        public override void UpdateDrawState(TextPaint ds)
        {
            ds.UnderlineText = true;
        }
    }

    [Register("android/text/style/ClickableSpan", DoNotGenerateAcw = true)]
    public abstract class ClickableSpan : CharacterStyle
    {
        public abstract void OnClick(Android.Views.View widget);

        /// <summary>
        /// This stub only underlines, while Android's ClickableSpan also sets the paint color to
        /// the paint's link color.
        /// </summary>
        public override void UpdateDrawState(TextPaint ds)
        {
            ds.UnderlineText = true;
        }
    }

    [Register("android/text/style/URLSpan", DoNotGenerateAcw = true)]
    public class URLSpan : ClickableSpan
    {
        public URLSpan(string url)
        {
            URL = url;
        }

        public string URL { get; private set; }

        /// <summary>Opens the URL with an ACTION_VIEW intent (through the activity host).</summary>
        public override void OnClick(Android.Views.View widget)
        {
            var intent = new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse(URL));
            widget.Context.StartActivity(intent);
        }
    }
}

namespace Android.Text.Method
{
    [Register("android/text/method/MovementMethod", DoNotGenerateAcw = true)]
    public interface IMovementMethod : IJavaObject
    {
    }

    [Register("android/text/method/LinkMovementMethod", DoNotGenerateAcw = true)]
    public class LinkMovementMethod : Java.Lang.Object, IMovementMethod
    {
        static readonly LinkMovementMethod instance = new LinkMovementMethod();

        public static IMovementMethod Instance
        {
            get { return instance; }
        }
    }

    [Register("android/text/method/ScrollingMovementMethod", DoNotGenerateAcw = true)]
    public class ScrollingMovementMethod : Java.Lang.Object, IMovementMethod
    {
        public ScrollingMovementMethod()
        {
        }

        /// <summary>
        /// This stub returns a new object on each call, unlike Android, which returns one shared
        /// instance.
        /// </summary>
        public static IMovementMethod Instance
        {
            get { return new ScrollingMovementMethod(); }
        }
    }

    [Register("android/text/method/TransformationMethod", DoNotGenerateAcw = true)]
    public interface ITransformationMethod : IJavaObject
    {
    }

    [Register("android/text/method/PasswordTransformationMethod", DoNotGenerateAcw = true)]
    public class PasswordTransformationMethod : Java.Lang.Object, ITransformationMethod
    {
        /// <summary>
        /// This stub returns a new object on each call, unlike Android, which returns one shared
        /// instance.
        /// </summary>
        public static PasswordTransformationMethod Instance
        {
            get { return new PasswordTransformationMethod(); }
        }
    }
}

namespace Java.Lang
{
    [Register("java/lang/IndexOutOfBoundsException", DoNotGenerateAcw = true)]
    public class IndexOutOfBoundsException : RuntimeException
    {
        public IndexOutOfBoundsException(string message)
            : base(message)
        {
        }
    }
}
