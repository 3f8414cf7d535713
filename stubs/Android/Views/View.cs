// Stand-in for Mono.Android (Android.Views.View): no Android device or Java VM here.
// Views hold their state, nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views.Animations;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    public enum MeasureSpecMode
    {
        Unspecified = 0,
        Exactly = 1073741824,
        AtMost = -2147483648,
    }

    public enum LayerType
    {
        None = 0,
        Software = 1,
        Hardware = 2,
    }

    [Flags]
    public enum StatusBarVisibility
    {
        Visible = 0,
        Hidden = 1,
    }

    [Flags]
    public enum SystemUiFlags
    {
        Visible = 0,
        LowProfile = 1,
        HideNavigation = 2,
        Fullscreen = 4,
        LayoutStable = 256,
        LayoutHideNavigation = 512,
        LayoutFullscreen = 1024,
        Immersive = 2048,
        ImmersiveSticky = 4096,
    }

    public enum FocusSearchDirection
    {
        Backward = 1,
        Forward = 2,
        Left = 17,
        Up = 33,
        Right = 66,
        Down = 130,
    }

    public enum DescendantFocusability
    {
        BeforeDescendants = 131072,
        AfterDescendants = 262144,
        BlockDescendants = 393216,
    }

    public enum OverScrollMode
    {
        Always = 0,
        IfContentScrolls = 1,
        Never = 2,
    }

    public enum FeedbackConstants
    {
        LongPress = 0,
        VirtualKey = 1,
        KeyboardTap = 3,
    }

    public interface IViewParent : IJavaObject
    {
        IViewParent Parent { get; }
        void RequestLayout();
        void RequestDisallowInterceptTouchEvent(bool disallowIntercept);
    }

    public interface IViewManager : IJavaObject
    {
        void AddView(View view, ViewGroup.LayoutParams @params);
        void RemoveView(View view);
        void UpdateViewLayout(View view, ViewGroup.LayoutParams @params);
    }

    [Register("android/view/View", DoNotGenerateAcw = true)]
    public class View : Java.Lang.Object
    {
        public static class MeasureSpec
        {
            const int ModeMask = unchecked((int)0xC0000000);

            public static int MakeMeasureSpec(int size, MeasureSpecMode mode)
            {
                return (size & ~ModeMask) | ((int)mode & ModeMask);
            }

            public static MeasureSpecMode GetMode(int measureSpec)
            {
                return (MeasureSpecMode)(measureSpec & ModeMask);
            }

            public static int GetSize(int measureSpec)
            {
                return measureSpec & ~ModeMask;
            }
        }

        [Register("android/view/View$OnClickListener", DoNotGenerateAcw = true)]
        public interface IOnClickListener : IJavaObject
        {
            void OnClick(View v);
        }

        [Register("android/view/View$OnLongClickListener", DoNotGenerateAcw = true)]
        public interface IOnLongClickListener : IJavaObject
        {
            bool OnLongClick(View v);
        }

        [Register("android/view/View$OnTouchListener", DoNotGenerateAcw = true)]
        public interface IOnTouchListener : IJavaObject
        {
            bool OnTouch(View v, MotionEvent e);
        }

        [Register("android/view/View$OnFocusChangeListener", DoNotGenerateAcw = true)]
        public interface IOnFocusChangeListener : IJavaObject
        {
            void OnFocusChange(View v, bool hasFocus);
        }

        [Register("android/view/View$OnKeyListener", DoNotGenerateAcw = true)]
        public interface IOnKeyListener : IJavaObject
        {
            bool OnKey(View v, Keycode keyCode, KeyEvent e);
        }

        [Register("android/view/View$OnLayoutChangeListener", DoNotGenerateAcw = true)]
        public interface IOnLayoutChangeListener : IJavaObject
        {
            void OnLayoutChange(View v, int left, int top, int right, int bottom, int oldLeft, int oldTop, int oldRight, int oldBottom);
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e)
            {
                Handled = handled;
                Event = e;
            }

            public bool Handled { get; set; }
            public MotionEvent Event { get; private set; }
        }

        public class LongClickEventArgs : EventArgs
        {
            public LongClickEventArgs(bool handled)
            {
                Handled = handled;
            }

            public bool Handled { get; set; }
        }

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus)
            {
                HasFocus = hasFocus;
            }

            public bool HasFocus { get; private set; }
        }

        public class KeyEventArgs : EventArgs
        {
            public KeyEventArgs(bool handled, Keycode keyCode, KeyEvent e)
            {
                Handled = handled;
                KeyCode = keyCode;
                Event = e;
            }

            public bool Handled { get; set; }
            public Keycode KeyCode { get; private set; }
            public KeyEvent Event { get; private set; }
        }

        public class LayoutChangeEventArgs : EventArgs
        {
            public LayoutChangeEventArgs(int left, int top, int right, int bottom, int oldLeft, int oldTop, int oldRight, int oldBottom)
            {
                Left = left;
                Top = top;
                Right = right;
                Bottom = bottom;
                OldLeft = oldLeft;
                OldTop = oldTop;
                OldRight = oldRight;
                OldBottom = oldBottom;
            }

            public int Left { get; private set; }
            public int Top { get; private set; }
            public int Right { get; private set; }
            public int Bottom { get; private set; }
            public int OldLeft { get; private set; }
            public int OldTop { get; private set; }
            public int OldRight { get; private set; }
            public int OldBottom { get; private set; }
        }

        public const int NoId = -1;

        readonly Context context;
        readonly Dictionary<int, Java.Lang.Object> keyedTags = new Dictionary<int, Java.Lang.Object>();
        ViewGroup.LayoutParams layoutParameters;
        ViewStates visibility = ViewStates.Visible;
        Drawable background;
        ViewTreeObserver observer;
        IOnClickListener clickListener;
        IOnLongClickListener longClickListener;
        IOnTouchListener touchListener;
        IOnFocusChangeListener focusListener;
        IOnKeyListener keyListener;
        bool enabled = true;
        bool selected;
        bool pressed;
        bool activated;
        bool focused;
        int[] drawableState;
        int left, top, right, bottom;
        int measuredWidth, measuredHeight;

        public View(Context context)
        {
            this.context = context;
            Id = NoId;
            Alpha = 1f;
            ScaleX = 1f;
            ScaleY = 1f;
        }

        public View(Context context, IAttributeSet attrs)
            : this(context)
        {
            LayoutInflater.ApplyViewAttributes(this, attrs);
        }

        /// <summary>
        /// The defStyle argument is ignored in this stub, and the view gets only what the attribute
        /// set gives it, unlike Android, which also applies the default style.
        /// </summary>
        public View(Context context, IAttributeSet attrs, int defStyle)
            : this(context, attrs)
        {
        }

        /// <summary>
        /// Both defStyleAttr and defStyleRes are ignored in this stub, unlike Android, which
        /// resolves attributes from the given style attribute and style resource.
        /// </summary>
        public View(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            : this(context, attrs)
        {
        }

        protected View(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            Id = NoId;
            Alpha = 1f;
            ScaleX = 1f;
            ScaleY = 1f;
        }

        // ---- identity and state

        public virtual int Id { get; set; }

        /// <summary>The Resource.Id name of this view's id, or null (for dumps and the host).</summary>
        public string IdName
        {
            get { return Id == NoId || Id == 0 ? null : ResourceTable.Current.NameOf(Id); }
        }

        public virtual Java.Lang.Object Tag { get; set; }

        public Java.Lang.Object GetTag(int key)
        {
            Java.Lang.Object value;
            return keyedTags.TryGetValue(key, out value) ? value : null;
        }

        /// <summary>
        /// Any int key is accepted here, unlike Android, which throws IllegalArgumentException for
        /// a key that is not an application resource id.
        /// </summary>
        public void SetTag(int key, Java.Lang.Object tag)
        {
            keyedTags[key] = tag;
        }

        public Context Context
        {
            get { return context ?? Android.App.Application.Context; }
        }

        public Resources Resources
        {
            get { return Context != null ? Context.Resources : Resources.System; }
        }

        internal void SetLayoutParametersQuietly(ViewGroup.LayoutParams value)
        {
            layoutParameters = value;
        }

        public virtual ViewGroup.LayoutParams LayoutParameters
        {
            get { return layoutParameters; }
            set
            {
                layoutParameters = value;
                RequestLayout();
            }
        }

        public virtual ViewStates Visibility
        {
            get { return visibility; }
            set
            {
                if (visibility == value)
                {
                    return;
                }
                visibility = value;
                OnVisibilityChanged(this, value);
                RequestLayout();
            }
        }

        protected virtual void OnVisibilityChanged(View changedView, ViewStates visibility)
        {
        }

        /// <summary>True when this view and all its ancestors are visible.</summary>
        public bool IsShown
        {
            // A detached view whose chain of visible ancestors ends without a window gives true in
            // this stub, unlike Android, which gives false when the chain does not reach a window.
            get
            {
                View current = this;
                while (current != null)
                {
                    if (current.visibility != ViewStates.Visible)
                    {
                        return false;
                    }
                    current = current.Parent as View;
                }
                return true;
            }
        }

        public virtual bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                RefreshDrawableState();
            }
        }

        public virtual bool Selected
        {
            get { return selected; }
            set
            {
                selected = value;
                RefreshDrawableState();
            }
        }

        public virtual bool Pressed
        {
            get { return pressed; }
            set
            {
                pressed = value;
                RefreshDrawableState();
            }
        }

        public virtual bool Activated
        {
            get { return activated; }
            set
            {
                activated = value;
                RefreshDrawableState();
            }
        }

        public virtual bool Clickable { get; set; }
        public virtual bool LongClickable { get; set; }
        public virtual bool Focusable { get; set; }
        public virtual bool FocusableInTouchMode { get; set; }
        public virtual bool SoundEffectsEnabled { get; set; }
        public virtual bool HapticFeedbackEnabled { get; set; }
        public virtual bool KeepScreenOn { get; set; }
        public virtual bool VerticalFadingEdgeEnabled { get; set; }
        public virtual bool HorizontalFadingEdgeEnabled { get; set; }
        public virtual bool VerticalScrollBarEnabled { get; set; }
        public virtual bool HorizontalScrollBarEnabled { get; set; }
        public virtual bool DrawingCacheEnabled { get; set; }
        public virtual bool WillNotDraw { get; private set; }
        public virtual Java.Lang.ICharSequence ContentDescriptionFormatted { get; set; }
        public virtual OverScrollMode OverScrollMode { get; set; }
        public virtual StatusBarVisibility SystemUiVisibility { get; set; }
        public virtual LayerType LayerType { get; private set; }
        public virtual int MinimumHeight { get; private set; }
        public virtual int MinimumWidth { get; private set; }
        public virtual float Elevation { get; set; }

        public string ContentDescription
        {
            get { return ContentDescriptionFormatted == null ? null : ContentDescriptionFormatted.ToString(); }
            set { ContentDescriptionFormatted = value == null ? null : new Java.Lang.String(value); }
        }

        public void SetWillNotDraw(bool willNotDraw)
        {
            WillNotDraw = willNotDraw;
        }

        /// <summary>
        /// The paint argument is ignored; only the layer type is stored.
        /// </summary>
        public void SetLayerType(LayerType layerType, Paint paint)
        {
            LayerType = layerType;
        }

        public void SetMinimumHeight(int minHeight)
        {
            MinimumHeight = minHeight;
        }

        public void SetMinimumWidth(int minWidth)
        {
            MinimumWidth = minWidth;
        }

        public virtual bool HasFocus
        {
            get { return focused; }
        }

        public virtual bool IsFocused
        {
            get { return focused; }
        }

        /// <summary>
        /// Focus is granted and true returned even for a view that is not focusable, hidden or
        /// disabled, unlike Android, which refuses focus and returns false in those cases.
        /// </summary>
        public bool RequestFocus()
        {
            SetFocused(true);
            return true;
        }

        public bool RequestFocus(FocusSearchDirection direction)
        {
            return RequestFocus();
        }

        public bool RequestFocusFromTouch()
        {
            return RequestFocus();
        }

        public virtual void ClearFocus()
        {
            SetFocused(false);
        }

        void SetFocused(bool value)
        {
            if (focused == value)
            {
                return;
            }
            focused = value;
            // The direction passed here is always Forward and the previous rect is always null,
            // since the focus request methods drop their direction argument in this stub.
            OnFocusChanged(value, FocusSearchDirection.Forward, null);
            if (focusListener != null)
            {
                focusListener.OnFocusChange(this, value);
            }
            var handler = FocusChange;
            if (handler != null)
            {
                handler(this, new FocusChangeEventArgs(value));
            }
        }

        protected virtual void OnFocusChanged(bool gainFocus, FocusSearchDirection direction, Rect previouslyFocusedRect)
        {
        }

        // ---- transforms (kept, not applied)

        public virtual float Alpha { get; set; }
        public virtual float TranslationX { get; set; }
        public virtual float TranslationY { get; set; }
        public virtual float ScaleX { get; set; }
        public virtual float ScaleY { get; set; }
        public virtual float PivotX { get; set; }
        public virtual float PivotY { get; set; }
        public virtual float Rotation { get; set; }
        public virtual float RotationX { get; set; }
        public virtual float RotationY { get; set; }

        public virtual float GetX()
        {
            return left + TranslationX;
        }

        public virtual void SetX(float x)
        {
            TranslationX = x - left;
        }

        public virtual float GetY()
        {
            return top + TranslationY;
        }

        public virtual void SetY(float y)
        {
            TranslationY = y - top;
        }

        // ---- background

        public virtual Drawable Background
        {
            get { return background; }
            set { background = value; }
        }

        public void SetBackgroundColor(Color color)
        {
            Background = new ColorDrawable(color);
        }

        public void SetBackgroundDrawable(Drawable d)
        {
            Background = d;
        }

        public void SetBackground(Drawable d)
        {
            Background = d;
        }

        public virtual void SetBackgroundResource(int resid)
        {
            Background = resid == 0 ? null : Resources.GetDrawable(resid);
        }

        // ---- padding

        public virtual int PaddingLeft { get; private set; }
        public virtual int PaddingTop { get; private set; }
        public virtual int PaddingRight { get; private set; }
        public virtual int PaddingBottom { get; private set; }

        /// <summary>
        /// Start and end padding always map to left and right in this stub, unlike Android, which
        /// swaps them when the layout direction is right-to-left.
        /// </summary>
        public int PaddingStart
        {
            get { return PaddingLeft; }
        }

        public int PaddingEnd
        {
            get { return PaddingRight; }
        }

        public virtual void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left;
            PaddingTop = top;
            PaddingRight = right;
            PaddingBottom = bottom;
            RequestLayout();
        }

        public void SetPaddingRelative(int start, int top, int end, int bottom)
        {
            SetPadding(start, top, end, bottom);
        }

        // ---- tree

        public IViewParent Parent { get; internal set; }

        public View RootView
        {
            get
            {
                View current = this;
                while (current.Parent is View parent)
                {
                    current = parent;
                }
                return current;
            }
        }

        public View FindViewById(int id)
        {
            if (id == NoId)
            {
                return null;
            }
            return FindViewTraversal(id);
        }

        public T FindViewById<T>(int id)
            where T : View
        {
            return FindViewById(id) as T;
        }

        protected internal virtual View FindViewTraversal(int id)
        {
            return id == Id ? this : null;
        }

        public View FindViewWithTag(Java.Lang.Object tag)
        {
            return FindViewWithTagTraversal(tag);
        }

        protected internal virtual View FindViewWithTagTraversal(Java.Lang.Object tag)
        {
            return tag != null && tag.Equals(Tag) ? this : null;
        }

        public ViewTreeObserver ViewTreeObserver
        {
            get
            {
                var root = RootView;
                return root.observer ?? (root.observer = new ViewTreeObserver());
            }
        }

        /// <summary>A detached subtree's observer hands its listeners to the tree it joins (as on Android).</summary>
        internal void MergeObserverInto(View newRoot)
        {
            if (observer != null && newRoot != this)
            {
                newRoot.ViewTreeObserver.Merge(observer);
                observer = null;
            }
        }

        public bool IsAttachedToWindow { get; private set; }

        internal void DispatchAttached(bool attached)
        {
            if (IsAttachedToWindow == attached)
            {
                return;
            }
            IsAttachedToWindow = attached;
            if (attached)
            {
                OnAttachedToWindow();
            }
            else
            {
                OnDetachedFromWindow();
            }
            if (this is ViewGroup group)
            {
                for (int i = 0; i < group.ChildCount; i++)
                {
                    group.GetChildAt(i).DispatchAttached(attached);
                }
            }
        }

        protected virtual void OnAttachedToWindow()
        {
        }

        protected virtual void OnDetachedFromWindow()
        {
        }

        protected virtual void OnFinishInflate()
        {
        }

        internal void FinishInflate()
        {
            OnFinishInflate();
        }

        public bool IsInEditMode
        {
            get { return false; }
        }

        /// <summary>
        /// Each read while attached gives a new Binder, so two reads are never the same object,
        /// unlike Android, which returns the window's single token.
        /// </summary>
        public virtual IBinder WindowToken
        {
            get { return IsAttachedToWindow ? new Binder() : null; }
        }

        public IBinder ApplicationWindowToken
        {
            get { return WindowToken; }
        }

        public void BringToFront()
        {
            if (Parent is ViewGroup group)
            {
                group.BringChildToFront(this);
            }
        }

        // ---- main loop

        public Handler Handler
        {
            // A new Handler is returned on every read, even when the view is detached, unlike
            // Android, which returns the attached window's handler or null.
            get { return new Handler(); }
        }

        /// <summary>
        /// The action is posted straight to the main loop even when the view is detached, unlike
        /// Android, which holds such actions until the view is attached.
        /// </summary>
        public bool Post(Action action)
        {
            return new Handler().Post(action);
        }

        public bool Post(Java.Lang.IRunnable action)
        {
            return new Handler().Post(action);
        }

        public bool PostDelayed(Action action, long delayMillis)
        {
            return new Handler().PostDelayed(action, delayMillis);
        }

        public bool PostDelayed(Java.Lang.IRunnable action, long delayMillis)
        {
            return new Handler().PostDelayed(action, delayMillis);
        }

        public bool RemoveCallbacks(Action action)
        {
            new Handler().RemoveCallbacks(action);
            return true;
        }

        public bool RemoveCallbacks(Java.Lang.IRunnable action)
        {
            new Handler().RemoveCallbacks(action);
            return true;
        }

        public void PostInvalidate()
        {
        }

        public void PostInvalidateDelayed(long delayMilliseconds)
        {
        }

        // ---- events and listeners

        public event EventHandler Click;
        public event EventHandler<LongClickEventArgs> LongClick;
        public event EventHandler<TouchEventArgs> Touch;
        public event EventHandler<FocusChangeEventArgs> FocusChange;
        public event EventHandler<KeyEventArgs> KeyPress;
        public event EventHandler<LayoutChangeEventArgs> LayoutChange;

        public void SetOnClickListener(IOnClickListener l)
        {
            clickListener = l;
            if (l != null)
            {
                Clickable = true;
            }
        }

        public void SetOnLongClickListener(IOnLongClickListener l)
        {
            longClickListener = l;
            if (l != null)
            {
                LongClickable = true;
            }
        }

        public void SetOnTouchListener(IOnTouchListener l)
        {
            touchListener = l;
        }

        public void SetOnFocusChangeListener(IOnFocusChangeListener l)
        {
            focusListener = l;
        }

        public void SetOnKeyListener(IOnKeyListener l)
        {
            keyListener = l;
        }

        public bool HasOnClickListeners
        {
            get { return clickListener != null || Click != null; }
        }

        /// <summary>Fires the click listener and Click handlers (as a tap does); false when there were none.</summary>
        public virtual bool PerformClick()
        {
            var handled = false;
            if (clickListener != null)
            {
                clickListener.OnClick(this);
                handled = true;
            }
            var handler = Click;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
                handled = true;
            }
            return handled;
        }

        public bool CallOnClick()
        {
            return PerformClick();
        }

        public virtual bool PerformLongClick()
        {
            var handled = false;
            if (longClickListener != null)
            {
                handled = longClickListener.OnLongClick(this);
            }
            var handler = LongClick;
            if (handler != null)
            {
                var args = new LongClickEventArgs(true);
                handler(this, args);
                handled |= args.Handled;
            }
            return handled;
        }

        public bool PerformHapticFeedback(FeedbackConstants feedbackConstant)
        {
            // Always false, since no feedback is produced in this stub, whereas Android returns
            // true when the feedback was performed.
            return false;
        }

        /// <summary>Delivers a touch: the touch listener/Touch handlers first, then OnTouchEvent.</summary>
        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            if (!enabled)
            {
                return OnTouchEvent(e);
            }
            if (touchListener != null && touchListener.OnTouch(this, e))
            {
                return true;
            }
            var handler = Touch;
            if (handler != null)
            {
                var args = new TouchEventArgs(true, e);
                handler(this, args);
                if (args.Handled)
                {
                    return true;
                }
            }
            return OnTouchEvent(e);
        }

        /// <summary>A tap (down then up on a clickable view) performs a click.</summary>
        public virtual bool OnTouchEvent(MotionEvent e)
        {
            if (!(Clickable || LongClickable || HasOnClickListeners))
            {
                return false;
            }
            if (!enabled)
            {
                return true;
            }
            // Only down, up and cancel are handled: no long-press timeout is posted, so a touch
            // never triggers PerformLongClick here, unlike Android, and moving outside the view
            // does not clear the pressed state.
            switch (e.ActionMasked)
            {
                case MotionEventActions.Down:
                    Pressed = true;
                    break;
                case MotionEventActions.Up:
                    if (pressed)
                    {
                        Pressed = false;
                        PerformClick();
                    }
                    break;
                case MotionEventActions.Cancel:
                    Pressed = false;
                    break;
            }
            return true;
        }

        public virtual bool DispatchKeyEvent(KeyEvent e)
        {
            if (keyListener != null && keyListener.OnKey(this, e.KeyCode, e))
            {
                return true;
            }
            var handler = KeyPress;
            if (handler != null)
            {
                var args = new KeyEventArgs(true, e.KeyCode, e);
                handler(this, args);
                if (args.Handled)
                {
                    return true;
                }
            }
            return e.Action == KeyEventActions.Down ? OnKeyDown(e.KeyCode, e) : OnKeyUp(e.KeyCode, e);
        }

        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            return false;
        }

        public virtual bool OnKeyUp(Keycode keyCode, KeyEvent e)
        {
            return false;
        }

        // ---- drawable state

        public virtual int[] GetDrawableState()
        {
            return drawableState ?? (drawableState = OnCreateDrawableState(0));
        }

        protected virtual int[] OnCreateDrawableState(int extraSpace)
        {
            var states = new List<int>();
            if (enabled)
            {
                states.Add(Android.Resource.Attribute.StateEnabled);
            }
            if (pressed)
            {
                states.Add(Android.Resource.Attribute.StatePressed);
            }
            if (selected)
            {
                states.Add(Android.Resource.Attribute.StateSelected);
            }
            if (focused)
            {
                states.Add(Android.Resource.Attribute.StateFocused);
            }
            if (activated)
            {
                states.Add(Android.Resource.Attribute.StateActivated);
            }
            var result = new int[states.Count + extraSpace];
            states.CopyTo(result);
            return result;
        }

        protected static int[] MergeDrawableStates(int[] baseState, int[] additionalState)
        {
            var i = baseState.Length - 1;
            while (i >= 0 && baseState[i] == 0)
            {
                i--;
            }
            Array.Copy(additionalState, 0, baseState, i + 1, Math.Min(additionalState.Length, baseState.Length - i - 1));
            return baseState;
        }

        public void RefreshDrawableState()
        {
            drawableState = null;
            DrawableStateChanged();
            if (background != null)
            {
                background.SetState(GetDrawableState());
            }
        }

        protected virtual void DrawableStateChanged()
        {
        }

        public virtual void JumpDrawablesToCurrentState()
        {
        }

        // ---- measure and layout (a simple pass; see ViewGroup)

        public int Left { get { return left; } }
        public int Top { get { return top; } }
        public int Right { get { return right; } }
        public int Bottom { get { return bottom; } }
        public int Width { get { return right - left; } }
        public int Height { get { return bottom - top; } }
        public int MeasuredWidth { get { return measuredWidth; } }
        public int MeasuredHeight { get { return measuredHeight; } }
        /// <summary>
        /// The measured-state bits are never set in this stub, so these give the plain size, unlike
        /// Android, which can add the too-small flag.
        /// </summary>
        public int MeasuredWidthAndState { get { return measuredWidth; } }
        public int MeasuredHeightAndState { get { return measuredHeight; } }
        public virtual int ScrollX { get; set; }
        public virtual int ScrollY { get; set; }

        public void Measure(int widthMeasureSpec, int heightMeasureSpec)
        {
            OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }

        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            SetMeasuredDimension(GetDefaultSize(SuggestedMinimumWidth, widthMeasureSpec), GetDefaultSize(SuggestedMinimumHeight, heightMeasureSpec));
        }

        protected int SuggestedMinimumWidth
        {
            get { return Math.Max(MinimumWidth, background == null ? 0 : Math.Max(0, background.MinimumWidth)) + PaddingLeft + PaddingRight; }
        }

        protected int SuggestedMinimumHeight
        {
            get { return Math.Max(MinimumHeight, background == null ? 0 : Math.Max(0, background.MinimumHeight)) + PaddingTop + PaddingBottom; }
        }

        public static int GetDefaultSize(int size, int measureSpec)
        {
            switch (MeasureSpec.GetMode(measureSpec))
            {
                case MeasureSpecMode.Exactly:
                case MeasureSpecMode.AtMost:
                    return MeasureSpec.GetSize(measureSpec);
                default:
                    return size;
            }
        }

        public static int ResolveSize(int size, int measureSpec)
        {
            switch (MeasureSpec.GetMode(measureSpec))
            {
                case MeasureSpecMode.Exactly:
                    return MeasureSpec.GetSize(measureSpec);
                case MeasureSpecMode.AtMost:
                    return Math.Min(size, MeasureSpec.GetSize(measureSpec));
                default:
                    return size;
            }
        }

        /// <summary>
        /// The child's measured state is ignored and the too-small flag is never added, unlike
        /// Android, which sets it when an AtMost limit cuts the size.
        /// </summary>
        public static int ResolveSizeAndState(int size, int measureSpec, int childMeasuredState)
        {
            return ResolveSize(size, measureSpec);
        }

        protected void SetMeasuredDimension(int measuredWidth, int measuredHeight)
        {
            this.measuredWidth = measuredWidth;
            this.measuredHeight = measuredHeight;
        }

        public void Layout(int l, int t, int r, int b)
        {
            int oldL = left, oldT = top, oldR = right, oldB = bottom;
            var changed = l != left || t != top || r != right || b != bottom;
            left = l;
            top = t;
            right = r;
            bottom = b;
            if (changed && (r - l != oldR - oldL || b - t != oldB - oldT))
            {
                OnSizeChanged(r - l, b - t, oldR - oldL, oldB - oldT);
            }
            OnLayout(changed, l, t, r, b);
            if (changed)
            {
                var handler = LayoutChange;
                if (handler != null)
                {
                    handler(this, new LayoutChangeEventArgs(l, t, r, b, oldL, oldT, oldR, oldB));
                }
            }
        }

        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
        }

        protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
        }

        /// <summary>Asks the root for a layout pass on the main loop (coalesced).</summary>
        public virtual void RequestLayout()
        {
            ViewLayoutPass.Request(this);
        }

        /// <summary>
        /// Empty in this stub, unlike Android, which marks the view so its next layout pass
        /// measures it again.
        /// </summary>
        public void ForceLayout()
        {
        }

        public virtual void Invalidate()
        {
        }

        public void Invalidate(Rect dirty)
        {
        }

        public void Invalidate(int l, int t, int r, int b)
        {
        }

        public virtual void Draw(Canvas canvas)
        {
            OnDraw(canvas);
            DispatchDraw(canvas);
        }

        protected virtual void OnDraw(Canvas canvas)
        {
        }

        protected virtual void DispatchDraw(Canvas canvas)
        {
        }

        public void GetHitRect(Rect outRect)
        {
            if (outRect != null)
            {
                outRect.Set(left, top, right, bottom);
            }
        }

        /// <summary>
        /// Offsets add only each ancestor's left and top: scroll offsets, translations and clipping
        /// by the parents are ignored, unlike Android, so the rect can extend past what a device
        /// would show.
        /// </summary>
        public bool GetGlobalVisibleRect(Rect r)
        {
            int x = 0, y = 0;
            View current = this;
            while (current != null)
            {
                x += current.left;
                y += current.top;
                current = current.Parent as View;
            }
            if (r != null)
            {
                r.Set(x, y, x + Width, y + Height);
            }
            return IsShown && Width > 0 && Height > 0;
        }

        /// <summary>
        /// The rect is always the full size of the view with no clipping by ancestors, and the
        /// result depends only on IsShown, unlike Android.
        /// </summary>
        public bool GetLocalVisibleRect(Rect r)
        {
            if (r != null)
            {
                r.Set(0, 0, Width, Height);
            }
            return IsShown;
        }

        public void GetLocationOnScreen(int[] location)
        {
            var rect = new Rect();
            GetGlobalVisibleRect(rect);
            if (location != null && location.Length >= 2)
            {
                location[0] = rect.Left;
                location[1] = rect.Top;
            }
        }

        /// <summary>
        /// Window and screen locations are the same here; Android can give different values when
        /// the window is offset on the screen.
        /// </summary>
        public void GetLocationInWindow(int[] location)
        {
            GetLocationOnScreen(location);
        }

        /// <summary>
        /// Only the values are stored: OnScrollChanged is not called and nothing is redrawn, unlike
        /// Android.
        /// </summary>
        public virtual void ScrollTo(int x, int y)
        {
            ScrollX = x;
            ScrollY = y;
        }

        public void ScrollBy(int x, int y)
        {
            ScrollTo(ScrollX + x, ScrollY + y);
        }

        // ---- drawing cache (no pixels)

        public Bitmap DrawingCache
        {
            // Each read gives a new blank bitmap of at least 1 by 1 pixel, whatever the view
            // holds, unlike Android, which renders the view's content into the cache.
            get { return DrawingCacheEnabled ? Bitmap.CreateBitmap(Math.Max(1, Width), Math.Max(1, Height), Bitmap.Config.Argb8888) : null; }
        }

        public void BuildDrawingCache()
        {
        }

        public void DestroyDrawingCache()
        {
        }

        // ---- animation (ends at once)

        public Android.Views.Animations.Animation Animation { get; set; }

        /// <summary>Starts the animation; it runs to its end on the main loop (after its start offset and duration).</summary>
        public void StartAnimation(Android.Views.Animations.Animation animation)
        {
            Animation = animation;
            if (animation != null)
            {
                animation.RunOn(this);
            }
        }

        public void ClearAnimation()
        {
            if (Animation != null)
            {
                Animation.Cancel();
            }
            Animation = null;
        }

        protected virtual void OnAnimationStart()
        {
        }

        protected virtual void OnAnimationEnd()
        {
        }

        public ViewPropertyAnimator Animate()
        {
            return new ViewPropertyAnimator(this);
        }

        public override string ToString()
        {
            var name = IdName;
            return GetType().Name + (name == null ? string.Empty : " #" + name);
        }
    }

    public interface IBinder : IJavaObject
    {
    }

    [Register("android/os/Binder", DoNotGenerateAcw = true)]
    internal sealed class Binder : Java.Lang.Object, IBinder
    {
    }

    /// <summary>
    /// Runs a simple measure/layout pass on the root of a view tree, posted on the main loop. A root
    /// laid out again within a frame (16 ms) waits for the next frame, so a global-layout listener
    /// that requests layout again cannot spin the loop.
    /// </summary>
    public static class ViewLayoutPass
    {
        const long FrameMillis = 16;
        static readonly HashSet<View> pending = new HashSet<View>();
        static readonly Dictionary<View, long> lastPass = new Dictionary<View, long>();

        /// <summary>The size a root view is laid out to (the screen, from DisplayMetrics defaults).</summary>
        public static int ScreenWidth
        {
            get { return Android.Util.DisplayMetrics.DefaultWidthPixels; }
        }

        public static int ScreenHeight
        {
            get { return Android.Util.DisplayMetrics.DefaultHeightPixels; }
        }

        internal static void Request(View view)
        {
            var root = view.RootView;
            if (!root.IsAttachedToWindow)
            {
                return;
            }
            long delay = 0;
            lock (pending)
            {
                if (!pending.Add(root))
                {
                    return;
                }
                long last;
                if (lastPass.TryGetValue(root, out last))
                {
                    var since = SystemClock.UptimeMillis() - last;
                    delay = since < FrameMillis ? FrameMillis - since : 0;
                }
            }
            new Handler().PostDelayed(() =>
            {
                lock (pending)
                {
                    pending.Remove(root);
                    lastPass[root] = SystemClock.UptimeMillis();
                    if (lastPass.Count > 200)
                    {
                        foreach (var gone in lastPass.Keys.Where(v => !v.IsAttachedToWindow).ToList())
                        {
                            lastPass.Remove(gone);
                        }
                    }
                }
                if (root.IsAttachedToWindow)
                {
                    Run(root);
                }
            }, delay);
        }

        /// <summary>Measures the root at the screen size, lays it out, fires global-layout listeners and draws it.</summary>
        public static void Run(View root)
        {
            var width = View.MeasureSpec.MakeMeasureSpec(ScreenWidth, MeasureSpecMode.Exactly);
            var height = View.MeasureSpec.MakeMeasureSpec(ScreenHeight, MeasureSpecMode.Exactly);
            root.Measure(width, height);
            root.Layout(0, 0, root.MeasuredWidth, root.MeasuredHeight);
            root.ViewTreeObserver.DispatchOnGlobalLayout();
            // A draw pass follows, as on a device; the canvas draws nothing.
            root.Draw(new Canvas());
        }
    }
}
