// Stand-in for Mono.Android (Android.Widget text, button, image and progress views): no Android device or Java VM here.
// Views keep their state, nothing is drawn.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public interface ICheckable : IJavaObject
    {
        bool Checked { get; set; }
        void Toggle();
    }

    [Register("android/widget/TextView", DoNotGenerateAcw = true)]
    public class TextView : View
    {
        [Register("android/widget/TextView$BufferType", DoNotGenerateAcw = true)]
        public sealed class BufferType : Java.Lang.Object
        {
            readonly string name;

            BufferType(string name)
            {
                this.name = name;
            }

            public static readonly BufferType Normal = new BufferType("NORMAL");
            public static readonly BufferType Spannable = new BufferType("SPANNABLE");
            public static readonly BufferType Editable = new BufferType("EDITABLE");

            public override string ToString()
            {
                return name;
            }
        }

        public class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(bool handled, Android.Views.InputMethods.ImeAction actionId, KeyEvent e)
            {
                Handled = handled;
                ActionId = actionId;
                Event = e;
            }

            public bool Handled { get; set; }
            public Android.Views.InputMethods.ImeAction ActionId { get; private set; }
            public KeyEvent Event { get; private set; }
        }

        Java.Lang.ICharSequence text = new Java.Lang.String(string.Empty);
        readonly TextPaint paint = new TextPaint();
        readonly List<ITextWatcher> watchers = new List<ITextWatcher>();
        ColorStateList textColors = ColorStateList.ValueOf(Color.Black);

        public TextView(Context context)
            : base(context)
        {
            Init();
        }

        public TextView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Init();
            ApplyTextAttributes(attrs);
        }

        public TextView(Context context, IAttributeSet attrs, int defStyle)
            : this(context, attrs)
        {
        }

        protected TextView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            Init();
        }

        void Init()
        {
            paint.TextSize = TypedValue.ApplyDimension(ComplexUnitType.Sp, 14, Resources.DisplayMetrics);
            MaxLines = int.MaxValue;
            IncludeFontPadding = true;
            LineSpacingMultiplier = 1f;
        }

        void ApplyTextAttributes(IAttributeSet attrs)
        {
            if (attrs == null)
            {
                return;
            }
            var textValue = LayoutInflater.AttrValue(attrs, "text");
            if (textValue != null)
            {
                Text = textValue;
            }
            var hint = LayoutInflater.AttrValue(attrs, "hint");
            if (hint != null)
            {
                Hint = hint;
            }
            var color = LayoutInflater.Attr(attrs, "textColor");
            if (color != null)
            {
                var parsed = LayoutInflater.ColorOf(color);
                if (parsed.HasValue)
                {
                    SetTextColor(parsed.Value);
                }
            }
            var size = LayoutInflater.Attr(attrs, "textSize");
            if (size != null)
            {
                SetTextSize(ComplexUnitType.Px, LayoutInflater.Dimension(size));
            }
            var style = LayoutInflater.AttrValue(attrs, "textStyle");
            var family = LayoutInflater.AttrValue(attrs, "fontFamily") ?? LayoutInflater.AttrValue(attrs, "typeface");
            if (style != null || family != null)
            {
                var typefaceStyle = TypefaceStyle.Normal;
                if (style != null && style.Contains("bold"))
                {
                    typefaceStyle |= TypefaceStyle.Bold;
                }
                if (style != null && style.Contains("italic"))
                {
                    typefaceStyle |= TypefaceStyle.Italic;
                }
                SetTypeface(family == null ? Typeface.Default : Typeface.Create(family, TypefaceStyle.Normal), typefaceStyle);
            }
            var gravity = LayoutInflater.AttrValue(attrs, "gravity");
            if (gravity != null)
            {
                Gravity = LayoutInflater.ParseGravity(gravity);
            }
            int number;
            if (int.TryParse(LayoutInflater.AttrValue(attrs, "maxLines"), out number))
            {
                SetMaxLines(number);
            }
            if (int.TryParse(LayoutInflater.AttrValue(attrs, "lines"), out number))
            {
                SetLines(number);
            }
            if (int.TryParse(LayoutInflater.AttrValue(attrs, "minLines"), out number))
            {
                SetMinLines(number);
            }
            if (LayoutInflater.Bool(attrs, "singleLine") == true)
            {
                SetSingleLine(true);
            }
            if (LayoutInflater.Bool(attrs, "textAllCaps") == true)
            {
                SetAllCaps(true);
            }
            switch (LayoutInflater.AttrValue(attrs, "ellipsize"))
            {
                case "end": Ellipsize = TextUtils.TruncateAt.End; break;
                case "start": Ellipsize = TextUtils.TruncateAt.Start; break;
                case "middle": Ellipsize = TextUtils.TruncateAt.Middle; break;
                case "marquee": Ellipsize = TextUtils.TruncateAt.Marquee; break;
            }
        }

        // ---- text

        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<TextChangedEventArgs> BeforeTextChanged;
        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;
        public event EventHandler<EditorActionEventArgs> EditorAction;

        public string Text
        {
            get { return text == null ? string.Empty : text.ToString(); }
            set { TextFormatted = new Java.Lang.String(value ?? string.Empty); }
        }

        public virtual Java.Lang.ICharSequence TextFormatted
        {
            get { return text; }
            set { SetTextInternal(value ?? new Java.Lang.String(string.Empty)); }
        }

        void SetTextInternal(Java.Lang.ICharSequence value)
        {
            var old = Text;
            if (BeforeTextChanged != null)
            {
                BeforeTextChanged(this, new TextChangedEventArgs(old, 0, old.Length, value.ToString().Length));
            }
            foreach (var watcher in watchers.ToArray())
            {
                watcher.BeforeTextChanged(text, 0, old.Length, value.ToString().Length);
            }
            text = value;
            OnTextChanged(value, 0, old.Length, value.ToString().Length);
            var changed = TextChanged;
            if (changed != null)
            {
                changed(this, new TextChangedEventArgs(value.ToString(), 0, old.Length, value.ToString().Length));
            }
            foreach (var watcher in watchers.ToArray())
            {
                watcher.OnTextChanged(value, 0, old.Length, value.ToString().Length);
            }
            // Handlers and watchers get a fresh copy, so editing it does not change the view's
            // text, unlike Android, where afterTextChanged receives the view's own editable
            // buffer.
            var editable = new SpannableStringBuilder(value);
            var after = AfterTextChanged;
            if (after != null)
            {
                after(this, new AfterTextChangedEventArgs(editable));
            }
            foreach (var watcher in watchers.ToArray())
            {
                watcher.AfterTextChanged(editable);
            }
            RequestLayout();
        }

        protected virtual void OnTextChanged(Java.Lang.ICharSequence text, int start, int lengthBefore, int lengthAfter)
        {
        }

        /// <summary>
        /// The buffer type is ignored here, unlike Android, which uses it to decide whether the
        /// stored text is spannable or editable.
        /// </summary>
        public void SetText(string value, BufferType type)
        {
            Text = value;
        }

        public void SetText(Java.Lang.ICharSequence value, BufferType type)
        {
            TextFormatted = value;
        }

        public void SetText(int resid)
        {
            Text = Resources.GetString(resid);
        }

        public void SetText(char[] value, int start, int len)
        {
            Text = new string(value, start, len);
        }

        public void Append(string value)
        {
            Append(new Java.Lang.String(value ?? string.Empty));
        }

        public void Append(Java.Lang.ICharSequence value)
        {
            var builder = new SpannableStringBuilder(text);
            builder.Append(value);
            TextFormatted = builder;
        }

        public int Length()
        {
            return Text.Length;
        }

        public void AddTextChangedListener(ITextWatcher watcher)
        {
            if (watcher != null)
            {
                watchers.Add(watcher);
            }
        }

        public void RemoveTextChangedListener(ITextWatcher watcher)
        {
            watchers.Remove(watcher);
        }

        /// <summary>Fires EditorAction as the keyboard's action key would.</summary>
        public void OnEditorAction(Android.Views.InputMethods.ImeAction actionCode)
        {
            var handler = EditorAction;
            if (handler != null)
            {
                // Only the event is raised, with no key event. Unlike Android, an unhandled Next
                // or Done action here neither moves focus nor closes the keyboard.
                handler(this, new EditorActionEventArgs(true, actionCode, null));
            }
        }

        public Java.Lang.ICharSequence HintFormatted { get; set; }

        public string Hint
        {
            get { return HintFormatted == null ? null : HintFormatted.ToString(); }
            set { HintFormatted = value == null ? null : new Java.Lang.String(value); }
        }

        public void SetHint(int resid)
        {
            Hint = Resources.GetString(resid);
        }

        // ---- appearance

        public TextPaint Paint
        {
            get { return paint; }
        }

        public PaintFlags PaintFlags
        {
            get { return paint.Flags; }
            set { paint.Flags = value; }
        }

        public Typeface Typeface
        {
            get { return paint.Typeface; }
            set { paint.Typeface = value; }
        }

        public virtual void SetTypeface(Typeface tf, TypefaceStyle style)
        {
            paint.Typeface = tf == null ? Typeface.DefaultFromStyle(style) : (tf.Style == style ? tf : Typeface.Create(tf, style));
        }

        public virtual void SetTypeface(Typeface tf)
        {
            paint.Typeface = tf;
        }

        /// <summary>Text size in pixels (set in scaled pixels, as Android's setTextSize(float)).</summary>
        public float TextSize
        {
            get { return paint.TextSize; }
            set { SetTextSize(ComplexUnitType.Sp, value); }
        }

        public void SetTextSize(ComplexUnitType unit, float size)
        {
            paint.TextSize = TypedValue.ApplyDimension(unit, size, Resources.DisplayMetrics);
            RequestLayout();
        }

        public void SetTextColor(Color color)
        {
            textColors = ColorStateList.ValueOf(color);
            paint.Color = color;
        }

        public void SetTextColor(ColorStateList colors)
        {
            textColors = colors ?? ColorStateList.ValueOf(Color.Black);
            paint.Color = new Color(textColors.DefaultColor);
        }

        public ColorStateList TextColors
        {
            get { return textColors; }
        }

        public int CurrentTextColor
        {
            get { return textColors.GetColorForState(GetDrawableState(), textColors.DefaultColor); }
        }

        public void SetHintTextColor(Color color)
        {
            HintTextColor = color;
        }

        public Color HintTextColor { get; private set; }
        public Color LinkTextColor { get; private set; }

        public void SetLinkTextColor(Color color)
        {
            LinkTextColor = color;
        }

        public virtual GravityFlags Gravity { get; set; } = GravityFlags.Top | GravityFlags.Start;

        public TextUtils.TruncateAt Ellipsize { get; set; }

        public void SetEllipsize(TextUtils.TruncateAt where)
        {
            Ellipsize = where;
        }

        public int MaxLines { get; private set; }
        public int MinLines { get; private set; }
        public int MaxWidth { get; private set; }
        public int MaxHeight { get; private set; }
        public int MinWidth { get; private set; }
        public bool IsSingleLine { get; private set; }
        public bool AllCaps { get; private set; }
        public float LineSpacingExtra { get; private set; }
        public float LineSpacingMultiplier { get; private set; }
        public bool IncludeFontPadding { get; private set; }
        public int CompoundDrawablePadding { get; set; }
        public bool LinksClickable { get; set; }
        public bool HorizontallyScrolling { get; private set; }
        public int Ems { get; private set; }
        public IMovementMethod MovementMethod { get; set; }
        public ITransformationMethod TransformationMethod { get; set; }
        public InputTypes InputType { get; set; }
        public Android.Views.InputMethods.ImeAction ImeOptions { get; set; }
        public int AutoLinkMask { get; set; }
        public bool TextIsSelectable { get; set; }

        public void SetMaxLines(int maxlines) { MaxLines = maxlines; }
        public void SetMinLines(int minlines) { MinLines = minlines; }
        public void SetLines(int lines) { MaxLines = lines; MinLines = lines; }
        public void SetMaxWidth(int maxpixels) { MaxWidth = maxpixels; }
        public void SetMaxHeight(int maxpixels) { MaxHeight = maxpixels; }
        public void SetMinWidth(int minpixels) { MinWidth = minpixels; }
        public void SetWidth(int pixels) { MinWidth = pixels; MaxWidth = pixels; }
        public void SetHeight(int pixels) { SetMinimumHeight(pixels); MaxHeight = pixels; }
        public void SetEms(int ems) { Ems = ems; }
        public void SetAllCaps(bool allCaps) { AllCaps = allCaps; }
        public void SetLineSpacing(float add, float mult) { LineSpacingExtra = add; LineSpacingMultiplier = mult; }
        public void SetIncludeFontPadding(bool includepad) { IncludeFontPadding = includepad; }
        public void SetHorizontallyScrolling(bool whether) { HorizontallyScrolling = whether; }
        /// <summary>
        /// This does nothing in this stub, unlike Android, which applies the style's text size,
        /// color and typeface.
        /// </summary>
        public void SetTextAppearance(Context context, int resid) { }
        /// <summary>
        /// No shadow is stored or applied here, unlike Android, which sets a shadow on the text
        /// paint.
        /// </summary>
        public void SetShadowLayer(float radius, float dx, float dy, Color color) { }
        public void SetRawInputType(InputTypes type) { InputType = type; }

        public void SetSingleLine()
        {
            SetSingleLine(true);
        }

        public void SetSingleLine(bool singleLine)
        {
            IsSingleLine = singleLine;
            MaxLines = singleLine ? 1 : int.MaxValue;
        }

        /// <summary>The text as shown (all caps applied).</summary>
        public string DisplayedText
        {
            get { return AllCaps ? Text.ToUpper(CultureInfo.CurrentCulture) : Text; }
        }

        public Drawable[] GetCompoundDrawables()
        {
            return compound;
        }

        Drawable[] compound = new Drawable[4];

        public void SetCompoundDrawablesWithIntrinsicBounds(Drawable left, Drawable top, Drawable right, Drawable bottom)
        {
            compound = new[] { left, top, right, bottom };
        }

        public void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom)
        {
            compound = new[] { left, top, right, bottom }.Select(id => id == 0 ? null : Resources.GetDrawable(id)).ToArray();
        }

        public void SetCompoundDrawables(Drawable left, Drawable top, Drawable right, Drawable bottom)
        {
            compound = new[] { left, top, right, bottom };
        }

        // ---- layout

        /// <summary>The text laid out at the view's width (null before the first layout, as on Android).</summary>
        public Layout Layout
        {
            get
            {
                var width = Width - PaddingLeft - PaddingRight;
                if (width <= 0)
                {
                    return null;
                }
                // Each read builds a new layout from the current width instead of returning the
                // layout kept from the last measure pass.
                return new StaticLayout(DisplayedText, paint, width, Android.Text.Layout.Alignment.AlignNormal, LineSpacingMultiplier, LineSpacingExtra, IncludeFontPadding);
            }
        }

        public int LineCount
        {
            get
            {
                var layout = Layout;
                return layout == null ? 0 : Math.Min(layout.LineCount, MaxLines);
            }
        }

        public int LineHeight
        {
            // The height is a fixed multiple of the text size, unlike Android, which derives it
            // from the paint's font metrics before applying the spacing multiplier and extra.
            get { return (int)Math.Round(paint.TextSize * 1.17f * LineSpacingMultiplier + LineSpacingExtra); }
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // The width ignores MaxWidth, MinWidth and Ems, which Android applies when measuring.
            var textWidth = (int)Math.Ceiling(paint.MeasureText(DisplayedText)) + PaddingLeft + PaddingRight;
            var width = ResolveSize(Math.Max(textWidth, SuggestedMinimumWidth), widthMeasureSpec);
            var available = Math.Max(1, width - PaddingLeft - PaddingRight);
            var lines = DisplayedText.Length == 0 ? 1 : new StaticLayout(DisplayedText, paint, available, Android.Text.Layout.Alignment.AlignNormal, LineSpacingMultiplier, LineSpacingExtra, IncludeFontPadding).LineCount;
            lines = Math.Max(Math.Min(lines, MaxLines), Math.Max(1, MinLines));
            var height = lines * LineHeight + PaddingTop + PaddingBottom;
            SetMeasuredDimension(width, ResolveSize(Math.Max(height, SuggestedMinimumHeight), heightMeasureSpec));
        }

        public override string ToString()
        {
            return base.ToString() + " \"" + DisplayedText + "\"";
        }
    }

    [Register("android/widget/Button", DoNotGenerateAcw = true)]
    public class Button : TextView
    {
        public Button(Context context)
            : base(context)
        {
            Clickable = true;
            Gravity = GravityFlags.Center;
        }

        public Button(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            // A button inflated from attributes keeps the top-start gravity unless the XML sets
            // one, unlike Android, where the default button style centers the text.
            Clickable = true;
        }

        public Button(Context context, IAttributeSet attrs, int defStyle)
            : this(context, attrs)
        {
        }

        protected Button(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }

    [Register("android/widget/EditText", DoNotGenerateAcw = true)]
    public class EditText : TextView
    {
        public EditText(Context context)
            : base(context)
        {
            Focusable = true;
            Clickable = true;
        }

        public EditText(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Focusable = true;
            Clickable = true;
        }

        public EditText(Context context, IAttributeSet attrs, int defStyle)
            : this(context, attrs)
        {
        }

        protected EditText(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public int SelectionStart { get; private set; }
        public int SelectionEnd { get; private set; }

        public void SelectAll()
        {
            SetSelection(0, Text.Length);
        }

        public void SetSelection(int index)
        {
            SetSelection(index, index);
        }

        public void SetSelection(int start, int stop)
        {
            SelectionStart = start;
            SelectionEnd = stop;
        }

        public IEditable EditableText
        {
            // Each read returns a new copy, so edits to it never reach the view, unlike Android,
            // which returns the view's own editable buffer.
            get { return new SpannableStringBuilder(TextFormatted); }
        }
    }

    [Register("android/widget/AutoCompleteTextView", DoNotGenerateAcw = true)]
    public class AutoCompleteTextView : EditText
    {
        public AutoCompleteTextView(Context context)
            : base(context)
        {
        }

        public AutoCompleteTextView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }
    }

    [Register("android/widget/CompoundButton", DoNotGenerateAcw = true)]
    public abstract class CompoundButton : Button, ICheckable
    {
        [Register("android/widget/CompoundButton$OnCheckedChangeListener", DoNotGenerateAcw = true)]
        public interface IOnCheckedChangeListener : IJavaObject
        {
            void OnCheckedChanged(CompoundButton buttonView, bool isChecked);
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked)
            {
                IsChecked = isChecked;
            }

            public bool IsChecked { get; private set; }
        }

        bool isChecked;
        IOnCheckedChangeListener listener;

        protected CompoundButton(Context context)
            : base(context)
        {
        }

        protected CompoundButton(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            var value = LayoutInflater.Bool(attrs, "checked");
            if (value.HasValue)
            {
                isChecked = value.Value;
            }
        }

        protected CompoundButton(Context context, IAttributeSet attrs, int defStyle)
            : this(context, attrs)
        {
        }

        protected CompoundButton(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public virtual bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                {
                    return;
                }
                isChecked = value;
                RefreshDrawableState();
                if (listener != null)
                {
                    listener.OnCheckedChanged(this, value);
                }
                var handler = CheckedChange;
                if (handler != null)
                {
                    handler(this, new CheckedChangeEventArgs(value));
                }
            }
        }

        public Drawable ButtonDrawable { get; private set; }

        public void SetButtonDrawable(Drawable d)
        {
            ButtonDrawable = d;
        }

        public void SetButtonDrawable(int resid)
        {
            ButtonDrawable = resid == 0 ? null : Resources.GetDrawable(resid);
        }

        public void SetOnCheckedChangeListener(IOnCheckedChangeListener l)
        {
            listener = l;
        }

        public virtual void Toggle()
        {
            Checked = !Checked;
        }

        /// <summary>A click toggles the state, then runs the click handlers.</summary>
        public override bool PerformClick()
        {
            Toggle();
            return base.PerformClick();
        }

        protected override int[] OnCreateDrawableState(int extraSpace)
        {
            var state = base.OnCreateDrawableState(extraSpace + 1);
            if (isChecked)
            {
                MergeDrawableStates(state, new[] { Android.Resource.Attribute.StateChecked });
            }
            return state;
        }
    }

    [Register("android/widget/CheckBox", DoNotGenerateAcw = true)]
    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context)
            : base(context)
        {
        }

        public CheckBox(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public CheckBox(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
        }

        protected CheckBox(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }

    [Register("android/widget/RadioButton", DoNotGenerateAcw = true)]
    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context)
            : base(context)
        {
        }

        public RadioButton(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        protected RadioButton(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>A radio button only turns on when toggled; its group turns the others off.</summary>
        public override void Toggle()
        {
            if (!Checked)
            {
                Checked = true;
                if (Parent is RadioGroup group)
                {
                    group.Check(Id);
                }
            }
        }
    }

    [Register("android/widget/ToggleButton", DoNotGenerateAcw = true)]
    public class ToggleButton : CompoundButton
    {
        public ToggleButton(Context context)
            : base(context)
        {
        }

        public ToggleButton(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }
    }

    [Register("android/widget/Switch", DoNotGenerateAcw = true)]
    public class Switch : CompoundButton
    {
        public Switch(Context context)
            : base(context)
        {
        }

        public Switch(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }
    }

    [Register("android/widget/ImageView", DoNotGenerateAcw = true)]
    public class ImageView : View
    {
        [Register("android/widget/ImageView$ScaleType", DoNotGenerateAcw = true)]
        public sealed class ScaleType : Java.Lang.Object
        {
            readonly string name;

            ScaleType(string name)
            {
                this.name = name;
            }

            public static readonly ScaleType Matrix = new ScaleType("MATRIX");
            public static readonly ScaleType FitXy = new ScaleType("FIT_XY");
            public static readonly ScaleType FitStart = new ScaleType("FIT_START");
            public static readonly ScaleType FitCenter = new ScaleType("FIT_CENTER");
            public static readonly ScaleType FitEnd = new ScaleType("FIT_END");
            public static readonly ScaleType Center = new ScaleType("CENTER");
            public static readonly ScaleType CenterCrop = new ScaleType("CENTER_CROP");
            public static readonly ScaleType CenterInside = new ScaleType("CENTER_INSIDE");

            internal static ScaleType FromXml(string value)
            {
                switch (value)
                {
                    case "matrix": return Matrix;
                    case "fitXY": return FitXy;
                    case "fitStart": return FitStart;
                    case "fitCenter": return FitCenter;
                    case "fitEnd": return FitEnd;
                    case "center": return Center;
                    case "centerCrop": return CenterCrop;
                    case "centerInside": return CenterInside;
                    default: return null;
                }
            }

            public override string ToString()
            {
                return name;
            }
        }

        Drawable drawable;
        ScaleType scaleType = ScaleType.FitCenter;

        public ImageView(Context context)
            : base(context)
        {
        }

        public ImageView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            var src = LayoutInflater.Attr(attrs, "src");
            if (src != null)
            {
                SetImageDrawable(LayoutInflater.DrawableOf(src));
            }
            var scale = ScaleType.FromXml(LayoutInflater.AttrValue(attrs, "scaleType"));
            if (scale != null)
            {
                scaleType = scale;
            }
            var adjust = LayoutInflater.Bool(attrs, "adjustViewBounds");
            if (adjust.HasValue)
            {
                AdjustViewBounds = adjust.Value;
            }
        }

        public ImageView(Context context, IAttributeSet attrs, int defStyle)
            : this(context, attrs)
        {
        }

        protected ImageView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public Drawable Drawable
        {
            get { return drawable; }
        }

        public bool AdjustViewBounds { get; private set; }
        public ColorFilter ColorFilter { get; private set; }
        public Android.Graphics.Matrix ImageMatrix { get; set; }
        public int ImageAlpha { get; private set; } = 255;
        public bool CropToPadding { get; set; }
        public int MaxHeight { get; private set; }
        public int MaxWidth { get; private set; }

        /// <summary>The resource id of the image set by SetImageResource (0 otherwise).</summary>
        public int ImageResourceId { get; private set; }

        /// <summary>The URI of the image set by SetImageURI (null otherwise).</summary>
        public Android.Net.Uri ImageUri { get; private set; }

        public virtual void SetImageDrawable(Drawable value)
        {
            drawable = value;
            ImageResourceId = value == null ? 0 : value.ResourceId;
            ImageUri = null;
            RequestLayout();
        }

        public virtual void SetImageBitmap(Bitmap bm)
        {
            SetImageDrawable(bm == null ? null : new BitmapDrawable(Resources, bm));
        }

        public virtual void SetImageResource(int resId)
        {
            SetImageDrawable(resId == 0 ? null : Resources.GetDrawable(resId));
            ImageResourceId = resId;
        }

        public virtual void SetImageURI(Android.Net.Uri uri)
        {
            Bitmap bitmap = null;
            if (uri != null && uri.Scheme == "file")
            {
                bitmap = BitmapFactory.DecodeFile(uri.Path);
            }
            // Only file URIs are decoded here, and any other scheme gives an empty drawable.
            // Android also resolves content and resource URIs through the content resolver.
            SetImageDrawable(bitmap == null ? new BitmapDrawable() : new BitmapDrawable(Resources, bitmap));
            ImageUri = uri;
        }

        public void SetScaleType(ScaleType value)
        {
            scaleType = value ?? ScaleType.FitCenter;
        }

        public ScaleType GetScaleType()
        {
            return scaleType;
        }

        public void SetAdjustViewBounds(bool adjustViewBounds)
        {
            AdjustViewBounds = adjustViewBounds;
        }

        public void SetMaxHeight(int maxHeight)
        {
            MaxHeight = maxHeight;
        }

        public void SetMaxWidth(int maxWidth)
        {
            MaxWidth = maxWidth;
        }

        public void SetColorFilter(Color color)
        {
            ColorFilter = new PorterDuffColorFilter(color, PorterDuff.Mode.SrcAtop);
        }

        public void SetColorFilter(Color color, PorterDuff.Mode mode)
        {
            ColorFilter = new PorterDuffColorFilter(color, mode);
        }

        public void SetColorFilter(ColorFilter cf)
        {
            ColorFilter = cf;
        }

        public void ClearColorFilter()
        {
            ColorFilter = null;
        }

        public void SetImageAlpha(int alpha)
        {
            ImageAlpha = alpha;
        }

        public void SetAlpha(int alpha)
        {
            ImageAlpha = alpha;
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // The measured size ignores MaxWidth, MaxHeight and AdjustViewBounds, which Android
            // applies when measuring.
            var w = drawable == null ? 0 : Math.Max(0, drawable.IntrinsicWidth);
            var h = drawable == null ? 0 : Math.Max(0, drawable.IntrinsicHeight);
            SetMeasuredDimension(
                ResolveSize(Math.Max(w + PaddingLeft + PaddingRight, SuggestedMinimumWidth), widthMeasureSpec),
                ResolveSize(Math.Max(h + PaddingTop + PaddingBottom, SuggestedMinimumHeight), heightMeasureSpec));
        }

        public override string ToString()
        {
            return base.ToString() + (drawable == null ? " (no image)" : " [" + drawable + "]");
        }
    }

    [Register("android/widget/ImageButton", DoNotGenerateAcw = true)]
    public class ImageButton : ImageView
    {
        public ImageButton(Context context)
            : base(context)
        {
            Clickable = true;
            Focusable = true;
        }

        public ImageButton(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Clickable = true;
            Focusable = true;
        }

        protected ImageButton(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }

    [Register("android/widget/ProgressBar", DoNotGenerateAcw = true)]
    public class ProgressBar : View
    {
        public ProgressBar(Context context)
            : base(context)
        {
            Indeterminate = true;
            Max = 100;
        }

        public ProgressBar(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            var indeterminate = LayoutInflater.Bool(attrs, "indeterminate");
            Indeterminate = !indeterminate.HasValue || indeterminate.Value;
            int max;
            Max = int.TryParse(LayoutInflater.AttrValue(attrs, "max"), out max) ? max : 100;
            int progress;
            if (int.TryParse(LayoutInflater.AttrValue(attrs, "progress"), out progress))
            {
                Progress = progress;
            }
        }

        public ProgressBar(Context context, IAttributeSet attrs, int defStyle)
            : this(context, attrs)
        {
        }

        protected ProgressBar(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public bool Indeterminate { get; set; }
        public int Max { get; set; }
        /// <summary>
        /// Any value is stored as given, unlike Android's setProgress, which clamps it to the bar's
        /// range.
        /// </summary>
        public int Progress { get; set; }
        public int SecondaryProgress { get; set; }
        public Drawable IndeterminateDrawable { get; set; }
        public Drawable ProgressDrawable { get; set; }

        public void IncrementProgressBy(int diff)
        {
            // Only the upper end is clamped, so a negative step can push progress below zero,
            // which Android's version prevents.
            Progress = Math.Min(Max, Progress + diff);
        }
    }

    [Register("android/widget/SeekBar", DoNotGenerateAcw = true)]
    public class SeekBar : ProgressBar
    {
        public SeekBar(Context context)
            : base(context)
        {
            Indeterminate = false;
        }

        public SeekBar(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Indeterminate = false;
        }
    }
}

namespace Android.Views.InputMethods
{
    public enum ImeAction
    {
        ImeNull = 0,
        Unspecified = 0,
        None = 1,
        Go = 2,
        Search = 3,
        Send = 4,
        Next = 5,
        Done = 6,
        Previous = 7,
    }
}
