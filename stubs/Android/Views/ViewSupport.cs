// Stand-in for Mono.Android (Android.Views: events, window, display, menus, observers, inflaters): no Android device or Java VM here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    /// <summary>
    /// Imitates Android's view support classes in memory: single-pointer touch and key events, a
    /// tree observer, a property animator that jumps to its end values on the main loop, a window
    /// with a built-in decor tree, a fixed display, a gesture detector that classifies Down, Move
    /// and Up, menus read from XML files, and a soft keyboard reduced to a flag.
    /// </summary>
    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3,
        Outside = 4,
        PointerDown = 5,
        PointerUp = 6,
        HoverMove = 7,
        Scroll = 8,
        Mask = 255,
    }

    [Flags]
    public enum MetaKeyStates
    {
        None = 0,
        ShiftOn = 1,
        AltOn = 2,
    }

    /// <summary>One touch event (single pointer).</summary>
    [Register("android/view/MotionEvent", DoNotGenerateAcw = true)]
    public sealed class MotionEvent : Java.Lang.Object
    {
        float x;
        float y;

        MotionEvent()
        {
        }

        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, MetaKeyStates metaState)
        {
            return new MotionEvent { DownTime = downTime, EventTime = eventTime, Action = action, x = x, y = y, RawX = x, RawY = y, MetaState = metaState };
        }

        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState)
        {
            return Obtain(downTime, eventTime, action, x, y, (MetaKeyStates)metaState);
        }

        public static MotionEvent Obtain(MotionEvent other)
        {
            return new MotionEvent { DownTime = other.DownTime, EventTime = other.EventTime, Action = other.Action, x = other.x, y = other.y, RawX = other.RawX, RawY = other.RawY, MetaState = other.MetaState };
        }

        internal static MotionEvent ObtainAt(MotionEvent other, float x, float y)
        {
            var copy = Obtain(other);
            copy.x = x;
            copy.y = y;
            return copy;
        }

        public MotionEventActions Action { get; set; }

        public MotionEventActions ActionMasked
        {
            get { return Action & MotionEventActions.Mask; }
        }

        public int ActionIndex
        {
            get { return 0; }
        }

        public long DownTime { get; private set; }
        public long EventTime { get; private set; }
        public float RawX { get; private set; }
        public float RawY { get; private set; }
        public MetaKeyStates MetaState { get; private set; }

        /// <summary>
        /// Every event here has exactly one pointer: PointerCount is 1, ActionIndex and pointer ids
        /// are 0, the pointer-index overloads ignore their index and pressure is always 1, whereas
        /// Android reports each pointer.
        /// </summary>
        public int PointerCount
        {
            get { return 1; }
        }

        public float GetX() { return x; }
        public float GetY() { return y; }
        public float GetX(int pointerIndex) { return x; }
        public float GetY(int pointerIndex) { return y; }
        public int GetPointerId(int pointerIndex) { return 0; }
        public float GetPressure() { return 1f; }

        public void SetLocation(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public void OffsetLocation(float deltaX, float deltaY)
        {
            x += deltaX;
            y += deltaY;
        }

        /// <summary>
        /// Does nothing here; Android returns the event to a pool, after which it must not be used.
        /// </summary>
        public void Recycle()
        {
        }

        public override string ToString()
        {
            return "MotionEvent { action=" + Action + ", x=" + x + ", y=" + y + " }";
        }
    }

    public enum Keycode
    {
        Unknown = 0,
        SoftLeft = 1,
        SoftRight = 2,
        Home = 3,
        Back = 4,
        Call = 5,
        Endcall = 6,
        DpadUp = 19,
        DpadDown = 20,
        DpadLeft = 21,
        DpadRight = 22,
        DpadCenter = 23,
        VolumeUp = 24,
        VolumeDown = 25,
        Power = 26,
        Camera = 27,
        Tab = 61,
        Space = 62,
        Enter = 66,
        Del = 67,
        Menu = 82,
        Search = 84,
    }

    public enum KeyEventActions
    {
        Down = 0,
        Up = 1,
        Multiple = 2,
    }

    [Register("android/view/KeyEvent", DoNotGenerateAcw = true)]
    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code)
        {
            Action = action;
            KeyCode = code;
            EventTime = Android.OS.SystemClock.UptimeMillis();
            DownTime = EventTime;
        }

        public KeyEventActions Action { get; private set; }
        public Keycode KeyCode { get; private set; }
        public int RepeatCount { get; set; }
        public long EventTime { get; private set; }
        public long DownTime { get; private set; }
        public MetaKeyStates MetaState { get; set; }

        /// <summary>
        /// IsLongPress, IsTracking and IsCanceled are always false, and StartTracking does not set
        /// tracking as it does on Android.
        /// </summary>
        public bool IsLongPress
        {
            get { return false; }
        }

        public bool IsTracking
        {
            get { return false; }
        }

        public bool IsCanceled
        {
            get { return false; }
        }

        public void StartTracking()
        {
        }
    }

    /// <summary>Global-layout and pre-draw notifications for one view tree (fired after each layout pass).</summary>
    [Register("android/view/ViewTreeObserver", DoNotGenerateAcw = true)]
    public sealed class ViewTreeObserver : Java.Lang.Object
    {
        [Register("android/view/ViewTreeObserver$OnGlobalLayoutListener", DoNotGenerateAcw = true)]
        public interface IOnGlobalLayoutListener : IJavaObject
        {
            void OnGlobalLayout();
        }

        [Register("android/view/ViewTreeObserver$OnPreDrawListener", DoNotGenerateAcw = true)]
        public interface IOnPreDrawListener : IJavaObject
        {
            bool OnPreDraw();
        }

        [Register("android/view/ViewTreeObserver$OnScrollChangedListener", DoNotGenerateAcw = true)]
        public interface IOnScrollChangedListener : IJavaObject
        {
            void OnScrollChanged();
        }

        public class PreDrawEventArgs : EventArgs
        {
            public PreDrawEventArgs(bool handled)
            {
                Handled = handled;
            }

            public bool Handled { get; set; }
        }

        readonly List<IOnGlobalLayoutListener> globalLayoutListeners = new List<IOnGlobalLayoutListener>();
        readonly List<IOnPreDrawListener> preDrawListeners = new List<IOnPreDrawListener>();

        internal ViewTreeObserver()
        {
        }

        public event EventHandler GlobalLayout;
        public event EventHandler<PreDrawEventArgs> PreDraw;
        public event EventHandler ScrollChanged;

        /// <summary>
        /// Always true, even after Merge; Android marks the merged observer dead.
        /// </summary>
        public bool IsAlive
        {
            get { return true; }
        }

        public void AddOnGlobalLayoutListener(IOnGlobalLayoutListener listener)
        {
            if (listener != null)
            {
                globalLayoutListeners.Add(listener);
            }
        }

        public void RemoveGlobalOnLayoutListener(IOnGlobalLayoutListener victim)
        {
            globalLayoutListeners.Remove(victim);
        }

        public void RemoveOnGlobalLayoutListener(IOnGlobalLayoutListener victim)
        {
            globalLayoutListeners.Remove(victim);
        }

        public void AddOnPreDrawListener(IOnPreDrawListener listener)
        {
            if (listener != null)
            {
                preDrawListeners.Add(listener);
            }
        }

        public void RemoveOnPreDrawListener(IOnPreDrawListener victim)
        {
            preDrawListeners.Remove(victim);
        }

        /// <summary>
        /// Scroll-changed listeners are dropped and the ScrollChanged event is never raised here.
        /// </summary>
        public void AddOnScrollChangedListener(IOnScrollChangedListener listener)
        {
        }

        public void RemoveOnScrollChangedListener(IOnScrollChangedListener victim)
        {
        }

        internal void Merge(ViewTreeObserver other)
        {
            globalLayoutListeners.AddRange(other.globalLayoutListeners);
            preDrawListeners.AddRange(other.preDrawListeners);
            GlobalLayout += other.GlobalLayout;
            PreDraw += other.PreDraw;
            ScrollChanged += other.ScrollChanged;
            other.globalLayoutListeners.Clear();
            other.preDrawListeners.Clear();
            other.GlobalLayout = null;
            other.PreDraw = null;
            other.ScrollChanged = null;
        }

        public void DispatchOnGlobalLayout()
        {
            foreach (var listener in globalLayoutListeners.ToArray())
            {
                listener.OnGlobalLayout();
            }
            var handler = GlobalLayout;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
            // Pre-draw listeners and the PreDraw event fire with each global layout here and their
            // answer is ignored; Android dispatches pre-draw separately before drawing and lets a
            // false answer cancel the draw.
            foreach (var listener in preDrawListeners.ToArray())
            {
                listener.OnPreDraw();
            }
            var preDraw = PreDraw;
            if (preDraw != null)
            {
                preDraw(this, new PreDrawEventArgs(true));
            }
        }
    }

    /// <summary>view.Animate(): the end values are applied when the animation "ends" (after its delay and duration on the main loop).</summary>
    [Register("android/view/ViewPropertyAnimator", DoNotGenerateAcw = true)]
    public class ViewPropertyAnimator : Java.Lang.Object
    {
        readonly View view;
        readonly List<Action> changes = new List<Action>();
        long duration = 300;
        long delay;
        Action endAction;
        Action startAction;
        Android.Animation.Animator.IAnimatorListener listener;
        bool scheduled;

        internal ViewPropertyAnimator(View view)
        {
            this.view = view;
        }

        ViewPropertyAnimator Change(Action change)
        {
            changes.Add(change);
            Schedule();
            return this;
        }

        void Schedule()
        {
            if (scheduled)
            {
                return;
            }
            scheduled = true;
            // No frames run: the queued end values are applied all at once after the start delay
            // plus duration, so the view jumps, and the interpolator is ignored.
            new Android.OS.Handler().Post(() =>
            {
                // The start action runs before the start delay here; Android runs it when the
                // animation actually starts, after the delay.
                if (startAction != null)
                {
                    startAction();
                }
                new Android.OS.Handler().PostDelayed(Finish, delay + duration);
            });
        }

        void Finish()
        {
            foreach (var change in changes)
            {
                change();
            }
            if (endAction != null)
            {
                endAction();
            }
            if (listener != null)
            {
                // The listener gets only an end call, with a null animator; Android also reports
                // the start and passes the animator.
                listener.OnAnimationEnd(null);
            }
        }

        public ViewPropertyAnimator Alpha(float value) { return Change(() => view.Alpha = value); }
        public ViewPropertyAnimator AlphaBy(float value) { return Change(() => view.Alpha += value); }
        public ViewPropertyAnimator TranslationX(float value) { return Change(() => view.TranslationX = value); }
        public ViewPropertyAnimator TranslationY(float value) { return Change(() => view.TranslationY = value); }
        public ViewPropertyAnimator TranslationXBy(float value) { return Change(() => view.TranslationX += value); }
        public ViewPropertyAnimator TranslationYBy(float value) { return Change(() => view.TranslationY += value); }
        public ViewPropertyAnimator X(float value) { return Change(() => view.SetX(value)); }
        public ViewPropertyAnimator Y(float value) { return Change(() => view.SetY(value)); }
        public ViewPropertyAnimator ScaleX(float value) { return Change(() => view.ScaleX = value); }
        public ViewPropertyAnimator ScaleY(float value) { return Change(() => view.ScaleY = value); }
        public ViewPropertyAnimator Rotation(float value) { return Change(() => view.Rotation = value); }
        public ViewPropertyAnimator RotationBy(float value) { return Change(() => view.Rotation += value); }

        public ViewPropertyAnimator SetDuration(long value)
        {
            duration = Math.Max(0, value);
            return this;
        }

        public ViewPropertyAnimator SetStartDelay(long value)
        {
            delay = Math.Max(0, value);
            return this;
        }

        public ViewPropertyAnimator SetInterpolator(Android.Animation.ITimeInterpolator interpolator)
        {
            return this;
        }

        public ViewPropertyAnimator WithEndAction(Action runnable)
        {
            endAction = runnable;
            Schedule();
            return this;
        }

        public ViewPropertyAnimator WithStartAction(Action runnable)
        {
            startAction = runnable;
            Schedule();
            return this;
        }

        public ViewPropertyAnimator SetListener(Android.Animation.Animator.IAnimatorListener value)
        {
            listener = value;
            return this;
        }

        public void Start()
        {
            Schedule();
        }

        /// <summary>
        /// Only clears the queued values and end action; the posted finish still runs and still
        /// reports an end to the listener, whereas Android stops the animation and reports a
        /// cancel.
        /// </summary>
        public void Cancel()
        {
            changes.Clear();
            endAction = null;
        }
    }

    [Flags]
    public enum WindowManagerFlags
    {
        AllowLockWhileScreenOn = 1,
        DimBehind = 2,
        BlurBehind = 4,
        NotFocusable = 8,
        NotTouchable = 16,
        NotTouchModal = 32,
        KeepScreenOn = 128,
        LayoutInScreen = 256,
        LayoutNoLimits = 512,
        Fullscreen = 1024,
        ForceNotFullscreen = 2048,
        Secure = 8192,
        TranslucentStatus = 67108864,
        TranslucentNavigation = 134217728,
        DrawsSystemBarBackgrounds = -2147483648,
    }

    public enum WindowFeatures
    {
        OptionsPanel = 0,
        NoTitle = 1,
        Progress = 2,
        LeftIcon = 3,
        RightIcon = 4,
        IndeterminateProgress = 5,
        ContextMenu = 6,
        CustomTitle = 7,
        ActionBar = 8,
        ActionBarOverlay = 9,
        ActionModeOverlay = 10,
    }

    [Flags]
    public enum SoftInput
    {
        StateUnspecified = 0,
        StateUnchanged = 1,
        StateHidden = 2,
        StateAlwaysHidden = 3,
        StateVisible = 4,
        StateAlwaysVisible = 5,
        AdjustUnspecified = 0,
        AdjustResize = 16,
        AdjustPan = 32,
        AdjustNothing = 48,
    }

    [Register("android/view/WindowManager$LayoutParams", DoNotGenerateAcw = true)]
    public class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerLayoutParams()
            : base(MatchParent, MatchParent)
        {
            Alpha = 1f;
        }

        public WindowManagerLayoutParams(int w, int h)
            : base(w, h)
        {
            Alpha = 1f;
        }

        public int X { get; set; }
        public int Y { get; set; }
        public GravityFlags Gravity { get; set; }
        public float DimAmount { get; set; }
        public float Alpha { get; set; }
        public WindowManagerFlags Flags { get; set; }
        public int WindowAnimations { get; set; }
        public SoftInput SoftInputMode { get; set; }
        public float ScreenBrightness { get; set; }
    }

    /// <summary>An activity's or dialog's window: its decor view holds the content; flags and attributes are kept.</summary>
    [Register("android/view/Window", DoNotGenerateAcw = true)]
    public class Window : Java.Lang.Object
    {
        readonly Context context;
        readonly HashSet<WindowFeatures> features = new HashSet<WindowFeatures>();
        FrameLayoutHolder decor;

        public Window(Context context)
        {
            this.context = context;
            Attributes = new WindowManagerLayoutParams();
        }

        public Context Context
        {
            get { return context; }
        }

        public WindowManagerLayoutParams Attributes { get; set; }
        public Drawable BackgroundDrawable { get; private set; }

        /// <summary>The root of the window's views; the content goes in its child with id android:id/content.</summary>
        public View DecorView
        {
            get
            {
                EnsureDecor();
                return decor.Decor;
            }
        }

        internal ViewGroup ContentParent
        {
            get
            {
                EnsureDecor();
                return decor.Content;
            }
        }

        void EnsureDecor()
        {
            if (decor == null)
            {
                decor = new FrameLayoutHolder(context);
            }
        }

        /// <summary>
        /// Always null here.
        /// </summary>
        public View CurrentFocus
        {
            get { return null; }
        }

        public bool HasFeature(WindowFeatures feature)
        {
            return features.Contains(feature);
        }

        /// <summary>
        /// Always succeeds here, even after content is set; Android throws when a feature is
        /// requested after content has been added.
        /// </summary>
        public bool RequestFeature(WindowFeatures featureId)
        {
            features.Add(featureId);
            return true;
        }

        public void AddFlags(WindowManagerFlags flags)
        {
            Attributes.Flags |= flags;
        }

        public void ClearFlags(WindowManagerFlags flags)
        {
            Attributes.Flags &= ~flags;
        }

        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask)
        {
            Attributes.Flags = (Attributes.Flags & ~mask) | (flags & mask);
        }

        public void SetBackgroundDrawable(Drawable drawable)
        {
            BackgroundDrawable = drawable;
            DecorView.Background = drawable;
        }

        public void SetBackgroundDrawableResource(int resId)
        {
            SetBackgroundDrawable(context.Resources.GetDrawable(resId));
        }

        public void SetLayout(int width, int height)
        {
            Attributes.Width = width;
            Attributes.Height = height;
        }

        public void SetGravity(GravityFlags gravity)
        {
            Attributes.Gravity = gravity;
        }

        public void SetSoftInputMode(SoftInput mode)
        {
            Attributes.SoftInputMode = mode;
        }

        public void SetDimAmount(float amount)
        {
            Attributes.DimAmount = amount;
        }

        public void SetWindowAnimations(int resId)
        {
            Attributes.WindowAnimations = resId;
        }

        /// <summary>
        /// SetFeatureInt and SetTitle do nothing here.
        /// </summary>
        public void SetFeatureInt(WindowFeatures featureId, int value)
        {
        }

        public void SetTitle(string title)
        {
        }

        public View FindViewById(int id)
        {
            return DecorView.FindViewById(id);
        }

        public void SetContentView(View view)
        {
            ContentParent.RemoveAllViews();
            if (view != null)
            {
                ContentParent.AddView(view, view.LayoutParameters ?? new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
            }
        }

        public void SetContentView(int layoutResID)
        {
            ContentParent.RemoveAllViews();
            LayoutInflater.From(context).Inflate(layoutResID, ContentParent, true);
        }

        public void SetContentView(View view, ViewGroup.LayoutParams @params)
        {
            ContentParent.RemoveAllViews();
            ContentParent.AddView(view, @params);
        }

        public void AddContentView(View view, ViewGroup.LayoutParams @params)
        {
            ContentParent.AddView(view, @params);
        }

        internal ViewGroup ActionBarContainer
        {
            get
            {
                EnsureDecor();
                return decor.ActionBarContainer;
            }
        }

        /// <summary>The action bar's row of action items: the menu items shown as actions, by their action views.</summary>
        internal ViewGroup ActionItemsContainer
        {
            get
            {
                EnsureDecor();
                return decor.ActionItems;
            }
        }

        sealed class FrameLayoutHolder
        {
            public readonly ViewGroup Decor;
            public readonly ViewGroup ActionBarContainer;
            public readonly ViewGroup ActionItems;
            public readonly ViewGroup Content;

            /// <summary>
            /// The decor is a vertical LinearLayout of an action bar frame, a row of action items
            /// and the content frame with weight 1; Android's decor view is a FrameLayout with its
            /// own inner layout.
            /// </summary>
            public FrameLayoutHolder(Context context)
            {
                Decor = new Android.Widget.LinearLayout(context) { Orientation = Android.Widget.Orientation.Vertical };
                ActionBarContainer = new Android.Widget.FrameLayout(context) { Visibility = ViewStates.Gone };
                ActionItems = new Android.Widget.LinearLayout(context) { Orientation = Android.Widget.Orientation.Horizontal, Visibility = ViewStates.Gone };
                Content = new Android.Widget.FrameLayout(context) { Id = Android.Resource.Id.Content };
                Decor.AddView(ActionBarContainer, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent));
                Decor.AddView(ActionItems, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent));
                Decor.AddView(Content, new Android.Widget.LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, 0, 1f));
            }
        }
    }

    public enum SurfaceOrientation
    {
        Rotation0 = 0,
        Rotation90 = 1,
        Rotation180 = 2,
        Rotation270 = 3,
    }

    [Register("android/view/Display", DoNotGenerateAcw = true)]
    public sealed class Display : Java.Lang.Object
    {
        internal Display()
        {
        }

        /// <summary>
        /// Rotation comes from this shared static field and the size from DisplayMetrics defaults,
        /// not from a device.
        /// </summary>
        public static SurfaceOrientation DefaultRotation = SurfaceOrientation.Rotation0;

        public SurfaceOrientation Rotation
        {
            get { return DefaultRotation; }
        }

        public int Orientation
        {
            get { return (int)Rotation; }
        }

        public int Width
        {
            get { return DisplayMetrics.DefaultWidthPixels; }
        }

        public int Height
        {
            get { return DisplayMetrics.DefaultHeightPixels; }
        }

        public int DisplayId
        {
            get { return 0; }
        }

        public void GetMetrics(DisplayMetrics outMetrics)
        {
            if (outMetrics != null)
            {
                outMetrics.SetTo(Resources.System.DisplayMetrics);
            }
        }

        /// <summary>
        /// Same as GetMetrics here; Android's real metrics also include the area of the system
        /// bars.
        /// </summary>
        public void GetRealMetrics(DisplayMetrics outMetrics)
        {
            GetMetrics(outMetrics);
        }

        public void GetSize(Point outSize)
        {
            if (outSize != null)
            {
                outSize.X = Width;
                outSize.Y = Height;
            }
        }
    }

    [Register("android/view/WindowManager", DoNotGenerateAcw = true)]
    public interface IWindowManager : IViewManager
    {
        Display DefaultDisplay { get; }
    }

    [Register("android/view/WindowManager", DoNotGenerateAcw = true)]
    internal sealed class WindowManagerImpl : Java.Lang.Object, IWindowManager
    {
        static readonly Display display = new Display();
        readonly List<View> windows = new List<View>();

        public Display DefaultDisplay
        {
            get { return display; }
        }

        /// <summary>
        /// Adding a view twice is not checked and removing one never added is ignored; Android
        /// throws in both cases.
        /// </summary>
        public void AddView(View view, ViewGroup.LayoutParams @params)
        {
            if (view != null)
            {
                view.SetLayoutParametersQuietly(@params);
                windows.Add(view);
                view.DispatchAttached(true);
            }
        }

        public void RemoveView(View view)
        {
            if (windows.Remove(view))
            {
                view.DispatchAttached(false);
            }
        }

        public void UpdateViewLayout(View view, ViewGroup.LayoutParams @params)
        {
            view.SetLayoutParametersQuietly(@params);
        }
    }

    [Register("android/view/ContextThemeWrapper", DoNotGenerateAcw = true)]
    public class ContextThemeWrapper : ContextWrapper
    {
        public ContextThemeWrapper()
            : base(null)
        {
        }

        public ContextThemeWrapper(Context @base, int themeResId)
            : base(@base)
        {
            ThemeResId = themeResId;
        }

        protected ContextThemeWrapper(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public int ThemeResId { get; private set; }

        /// <summary>
        /// Only records the id; no theme attributes are applied here.
        /// </summary>
        public override void SetTheme(int resid)
        {
            ThemeResId = resid;
        }
    }

    // ---- gestures

    [Register("android/view/GestureDetector", DoNotGenerateAcw = true)]
    public class GestureDetector : Java.Lang.Object
    {
        [Register("android/view/GestureDetector$OnGestureListener", DoNotGenerateAcw = true)]
        public interface IOnGestureListener : IJavaObject
        {
            bool OnDown(MotionEvent e);
            bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY);
            void OnLongPress(MotionEvent e);
            bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY);
            void OnShowPress(MotionEvent e);
            bool OnSingleTapUp(MotionEvent e);
        }

        [Register("android/view/GestureDetector$OnDoubleTapListener", DoNotGenerateAcw = true)]
        public interface IOnDoubleTapListener : IJavaObject
        {
            bool OnDoubleTap(MotionEvent e);
            bool OnDoubleTapEvent(MotionEvent e);
            bool OnSingleTapConfirmed(MotionEvent e);
        }

        [Register("android/view/GestureDetector$SimpleOnGestureListener", DoNotGenerateAcw = true)]
        public class SimpleOnGestureListener : Java.Lang.Object, IOnGestureListener, IOnDoubleTapListener
        {
            public SimpleOnGestureListener()
            {
            }

            protected SimpleOnGestureListener(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            public virtual bool OnDown(MotionEvent e) { return false; }
            public virtual bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY) { return false; }
            public virtual void OnLongPress(MotionEvent e) { }
            public virtual bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY) { return false; }
            public virtual void OnShowPress(MotionEvent e) { }
            public virtual bool OnSingleTapUp(MotionEvent e) { return false; }
            public virtual bool OnDoubleTap(MotionEvent e) { return false; }
            public virtual bool OnDoubleTapEvent(MotionEvent e) { return false; }
            public virtual bool OnSingleTapConfirmed(MotionEvent e) { return false; }
        }

        /// <summary>
        /// A fixed slop of 24 pixels; Android takes its slop from ViewConfiguration for the device.
        /// </summary>
        const float TouchSlop = 24f;
        readonly IOnGestureListener listener;
        MotionEvent down;
        MotionEvent last;

        /// <summary>
        /// A null listener is accepted and makes OnTouchEvent return false; Android's constructor
        /// throws on a null listener.
        /// </summary>
        public GestureDetector(IOnGestureListener listener)
        {
            this.listener = listener;
        }

        public GestureDetector(Context context, IOnGestureListener listener)
            : this(listener)
        {
        }

        public GestureDetector(Context context, IOnGestureListener listener, Android.OS.Handler handler)
            : this(listener)
        {
        }

        /// <summary>
        /// Stored but never read: no long press or show press is ever reported here.
        /// </summary>
        public bool IsLongpressEnabled { get; set; }

        /// <summary>Down, then Up near it = a tap; Up far from it = a fling; Move = a scroll.</summary>
        public bool OnTouchEvent(MotionEvent ev)
        {
            if (listener == null || ev == null)
            {
                return false;
            }
            switch (ev.ActionMasked)
            {
                case MotionEventActions.Down:
                    down = MotionEvent.Obtain(ev);
                    last = down;
                    return listener.OnDown(ev);
                case MotionEventActions.Move:
                    if (down == null)
                    {
                        return false;
                    }
                    // OnScroll fires on every Move, even inside the slop; Android waits until the
                    // pointer leaves the slop.
                    var scrolled = listener.OnScroll(down, ev, last.GetX() - ev.GetX(), last.GetY() - ev.GetY());
                    last = MotionEvent.Obtain(ev);
                    return scrolled;
                case MotionEventActions.Up:
                    if (down == null)
                    {
                        return false;
                    }
                    var start = down;
                    down = null;
                    var dx = ev.GetX() - start.GetX();
                    var dy = ev.GetY() - start.GetY();
                    if (Math.Abs(dx) < TouchSlop && Math.Abs(dy) < TouchSlop)
                    {
                        // A tap confirms at once, with OnSingleTapConfirmed right after
                        // OnSingleTapUp, and no double tap is detected; Android first waits out
                        // the double-tap timeout.
                        var handled = listener.OnSingleTapUp(ev);
                        if (listener is IOnDoubleTapListener doubleTap)
                        {
                            handled |= doubleTap.OnSingleTapConfirmed(ev);
                        }
                        return handled;
                    }
                    // Any Up beyond the slop is a fling with no minimum velocity, at the average
                    // speed since Down: 300 pixels in 150 ms gives 0.15 s and 2000 pixels per
                    // second; Android measures velocity with a tracker.
                    var seconds = Math.Max(1, ev.EventTime - start.EventTime) / 1000f;
                    return listener.OnFling(start, ev, dx / seconds, dy / seconds);
                default:
                    down = null;
                    return false;
            }
        }
    }

    // ---- menus

    public enum ShowAsAction
    {
        Never = 0,
        IfRoom = 1,
        Always = 2,
        WithText = 4,
        CollapseActionView = 8,
    }

    [Register("android/view/MenuItem", DoNotGenerateAcw = true)]
    public interface IMenuItem : IJavaObject
    {
        int ItemId { get; }
        int GroupId { get; }
        int Order { get; }
        Java.Lang.ICharSequence TitleFormatted { get; }
        bool IsVisible { get; }
        bool IsEnabled { get; }
        bool IsChecked { get; }
        bool IsCheckable { get; }
        Drawable Icon { get; }
        View ActionView { get; }
        ActionProvider ActionProvider { get; }
        bool HasSubMenu { get; }
        ISubMenu SubMenu { get; }
        IMenuItem SetVisible(bool visible);
        IMenuItem SetEnabled(bool enabled);
        IMenuItem SetChecked(bool @checked);
        IMenuItem SetCheckable(bool checkable);
        IMenuItem SetIcon(int iconRes);
        IMenuItem SetIcon(Drawable icon);
        IMenuItem SetTitle(int title);
        IMenuItem SetTitle(Java.Lang.ICharSequence title);
        IMenuItem SetActionView(View view);
        IMenuItem SetActionView(int resId);
        IMenuItem SetActionProvider(ActionProvider actionProvider);
        void SetShowAsAction(ShowAsAction actionEnum);
    }

    [Register("android/view/Menu", DoNotGenerateAcw = true)]
    public interface IMenu : IJavaObject
    {
        IMenuItem Add(Java.Lang.ICharSequence title);
        IMenuItem Add(int groupId, int itemId, int order, Java.Lang.ICharSequence title);
        IMenuItem Add(int groupId, int itemId, int order, int titleRes);
        ISubMenu AddSubMenu(Java.Lang.ICharSequence title);
        void Clear();
        IMenuItem FindItem(int id);
        IMenuItem GetItem(int index);
        bool HasVisibleItems { get; }
        void RemoveItem(int id);
        void RemoveGroup(int groupId);
        void SetGroupVisible(int group, bool visible);
        int Size();
    }

    [Register("android/view/SubMenu", DoNotGenerateAcw = true)]
    public interface ISubMenu : IMenu
    {
        IMenuItem Item { get; }
    }

    public static class IMenuExtensions
    {
        public static IMenuItem Add(this IMenu menu, string title)
        {
            return menu.Add(new Java.Lang.String(title));
        }

        public static IMenuItem Add(this IMenu menu, int groupId, int itemId, int order, string title)
        {
            return menu.Add(groupId, itemId, order, new Java.Lang.String(title));
        }
    }

    public static class IMenuItemExtensions
    {
        public static IMenuItem SetTitle(this IMenuItem item, string title)
        {
            return item.SetTitle(new Java.Lang.String(title));
        }
    }

    /// <summary>An options menu or submenu: the items inflated or added.</summary>
    [Register("android/view/Menu", DoNotGenerateAcw = true)]
    public class MenuImpl : Java.Lang.Object, ISubMenu
    {
        readonly Context context;
        readonly List<MenuItemImpl> items = new List<MenuItemImpl>();

        public MenuImpl(Context context)
        {
            this.context = context;
        }

        internal MenuItemImpl Owner { get; set; }

        public IMenuItem Item
        {
            get { return Owner; }
        }

        public IList<IMenuItem> Items
        {
            get { return items.Cast<IMenuItem>().ToList(); }
        }

        public IMenuItem Add(Java.Lang.ICharSequence title)
        {
            return Add(0, 0, 0, title);
        }

        public IMenuItem Add(int groupId, int itemId, int order, Java.Lang.ICharSequence title)
        {
            var item = new MenuItemImpl(context, groupId, itemId, order) { Title = title == null ? null : title.ToString() };
            // Items stay in insertion order; Android sorts a menu's items by their order value.
            items.Add(item);
            return item;
        }

        public IMenuItem Add(int groupId, int itemId, int order, int titleRes)
        {
            var title = titleRes == 0 ? null : context.Resources.GetString(titleRes);
            return Add(groupId, itemId, order, title == null ? null : new Java.Lang.String(title));
        }

        public ISubMenu AddSubMenu(Java.Lang.ICharSequence title)
        {
            var item = (MenuItemImpl)Add(title);
            item.SubMenuImpl = new MenuImpl(context) { Owner = item };
            return item.SubMenuImpl;
        }

        public void Clear()
        {
            items.Clear();
        }

        public IMenuItem FindItem(int id)
        {
            foreach (var item in items)
            {
                if (item.ItemId == id)
                {
                    return item;
                }
                if (item.SubMenuImpl != null)
                {
                    var found = item.SubMenuImpl.FindItem(id);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }

        public IMenuItem GetItem(int index)
        {
            return items[index];
        }

        public bool HasVisibleItems
        {
            get { return items.Any(i => i.IsVisible); }
        }

        public void RemoveItem(int id)
        {
            items.RemoveAll(i => i.ItemId == id);
        }

        public void RemoveGroup(int groupId)
        {
            items.RemoveAll(i => i.GroupId == groupId);
        }

        public void SetGroupVisible(int group, bool visible)
        {
            foreach (var item in items.Where(i => i.GroupId == group))
            {
                item.SetVisible(visible);
            }
        }

        public int Size()
        {
            return items.Count;
        }
    }

    [Register("android/view/MenuItem", DoNotGenerateAcw = true)]
    public class MenuItemImpl : Java.Lang.Object, IMenuItem
    {
        readonly Context context;
        View actionView;

        internal MenuItemImpl(Context context, int groupId, int itemId, int order)
        {
            this.context = context;
            GroupId = groupId;
            ItemId = itemId;
            Order = order;
            IsVisible = true;
            IsEnabled = true;
        }

        public int ItemId { get; private set; }
        public int GroupId { get; private set; }
        public int Order { get; private set; }
        public string Title { get; set; }
        public bool IsVisible { get; private set; }
        public bool IsEnabled { get; private set; }
        public bool IsChecked { get; private set; }
        public bool IsCheckable { get; private set; }
        public Drawable Icon { get; private set; }
        public ActionProvider ActionProvider { get; private set; }
        public ShowAsAction ShowAsActionFlags { get; private set; }
        internal MenuImpl SubMenuImpl { get; set; }

        public Java.Lang.ICharSequence TitleFormatted
        {
            get { return Title == null ? null : new Java.Lang.String(Title); }
        }

        /// <summary>The action view: set directly, or the one the action provider creates.</summary>
        public View ActionView
        {
            get
            {
                if (actionView == null && ActionProvider != null)
                {
                    actionView = ActionProvider.OnCreateActionView(this);
                }
                return actionView;
            }
        }

        public bool HasSubMenu
        {
            get { return SubMenuImpl != null; }
        }

        public ISubMenu SubMenu
        {
            get { return SubMenuImpl; }
        }

        public IMenuItem SetVisible(bool visible)
        {
            IsVisible = visible;
            if (actionView != null && actionView.Parent != null)
            {
                actionView.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
            }
            return this;
        }
        public IMenuItem SetEnabled(bool enabled) { IsEnabled = enabled; return this; }
        public IMenuItem SetChecked(bool @checked) { IsChecked = @checked; return this; }
        public IMenuItem SetCheckable(bool checkable) { IsCheckable = checkable; return this; }
        public IMenuItem SetIcon(int iconRes) { Icon = iconRes == 0 ? null : context.Resources.GetDrawable(iconRes); return this; }
        public IMenuItem SetIcon(Drawable icon) { Icon = icon; return this; }
        public IMenuItem SetTitle(int title) { Title = context.Resources.GetString(title); return this; }
        public IMenuItem SetTitle(Java.Lang.ICharSequence title) { Title = title == null ? null : title.ToString(); return this; }
        public IMenuItem SetActionView(View view) { actionView = view; return this; }
        public IMenuItem SetActionView(int resId) { actionView = LayoutInflater.From(context).Inflate(resId, null); return this; }
        public IMenuItem SetActionProvider(ActionProvider actionProvider) { ActionProvider = actionProvider; actionView = null; return this; }
        public void SetShowAsAction(ShowAsAction actionEnum) { ShowAsActionFlags = actionEnum; }

        public override string ToString()
        {
            return Title ?? ResourceTable.Current.NameOf(ItemId) ?? ItemId.ToString();
        }
    }

    /// <summary>Reads menu/NAME.xml: items with id, title, icon, visible, enabled, showAsAction, actionLayout, actionProviderClass; nested menus.</summary>
    [Register("android/view/MenuInflater", DoNotGenerateAcw = true)]
    public class MenuInflater : Java.Lang.Object
    {
        readonly Context context;

        public MenuInflater(Context context)
        {
            this.context = context;
        }

        public void Inflate(int menuRes, IMenu menu)
        {
            var path = ResourceTable.Current.FindFile(menuRes);
            if (path == null)
            {
                // A missing menu file only logs a warning here; Android throws a
                // resource-not-found exception.
                ResourceTable.Current.Warn("No menu file for " + (ResourceTable.Current.NameOf(menuRes) ?? menuRes.ToString()));
                return;
            }
            var root = XDocument.Load(path).Root;
            Fill(root, menu, 0);
        }

        void Fill(XElement element, IMenu menu, int groupId)
        {
            XNamespace android = ResourceTable.AndroidNamespace;
            // Only group ids and the item attributes read below are used; others, such as
            // checkable or a group's own visibility, are ignored.
            foreach (var child in element.Elements())
            {
                if (child.Name.LocalName == "group")
                {
                    Fill(child, menu, ResourceTable.Current.IdOfReference((string)child.Attribute(android + "id")));
                    continue;
                }
                if (child.Name.LocalName != "item")
                {
                    continue;
                }
                var idText = (string)child.Attribute(android + "id");
                var id = idText == null ? 0 : ResourceTable.Current.IdOfReference(idText);
                if (id == 0 && idText != null)
                {
                    string kind, name;
                    if (ResourceTable.ParseReference(idText, out kind, out name))
                    {
                        id = ResourceTable.Current.NewId(name);
                    }
                }
                var title = ResourceTable.Current.ResolveText((string)child.Attribute(android + "title"));
                int order;
                int.TryParse((string)child.Attribute(android + "orderInCategory"), out order);
                IMenuItem item;
                var subMenu = child.Element("menu");
                if (subMenu != null)
                {
                    var sub = menu.AddSubMenu(new Java.Lang.String(title ?? string.Empty));
                    item = sub.Item;
                    Fill(subMenu, sub, 0);
                    if (item is MenuItemImpl impl)
                    {
                        SetId(impl, id, groupId, order);
                    }
                }
                else
                {
                    item = menu.Add(groupId, id, order, title == null ? null : new Java.Lang.String(title));
                }
                var visible = (string)child.Attribute(android + "visible");
                if (visible != null)
                {
                    item.SetVisible(visible == "true");
                }
                var enabled = (string)child.Attribute(android + "enabled");
                if (enabled != null)
                {
                    item.SetEnabled(enabled == "true");
                }
                var icon = (string)child.Attribute(android + "icon");
                if (icon != null)
                {
                    var iconId = ResourceTable.Current.IdOfReference(icon);
                    if (iconId != 0)
                    {
                        item.SetIcon(iconId);
                    }
                }
                var show = ((string)child.Attribute(android + "showAsAction")) ?? (string)child.Attributes().FirstOrDefault(a => a.Name.LocalName == "showAsAction");
                if (show != null)
                {
                    var flags = ShowAsAction.Never;
                    foreach (var part in show.Split('|'))
                    {
                        switch (part.Trim())
                        {
                            case "ifRoom": flags |= ShowAsAction.IfRoom; break;
                            case "always": flags |= ShowAsAction.Always; break;
                            case "withText": flags |= ShowAsAction.WithText; break;
                            case "collapseActionView": flags |= ShowAsAction.CollapseActionView; break;
                        }
                    }
                    item.SetShowAsAction(flags);
                }
                var actionLayout = ((string)child.Attribute(android + "actionLayout")) ?? (string)child.Attributes().FirstOrDefault(a => a.Name.LocalName == "actionLayout");
                if (actionLayout != null)
                {
                    var layoutId = ResourceTable.Current.IdOfReference(actionLayout);
                    if (layoutId != 0)
                    {
                        item.SetActionView(layoutId);
                    }
                }
                var providerClass = ((string)child.Attribute(android + "actionProviderClass")) ?? (string)child.Attributes().FirstOrDefault(a => a.Name.LocalName == "actionProviderClass");
                if (providerClass != null)
                {
                    var type = LayoutInflater.FindType(providerClass);
                    if (type != null)
                    {
                        var ctor = type.GetConstructor(new[] { typeof(Context) });
                        if (ctor != null)
                        {
                            item.SetActionProvider((ActionProvider)ctor.Invoke(new object[] { context }));
                        }
                    }
                    else
                    {
                        ResourceTable.Current.Warn("Action provider class not found: " + providerClass);
                    }
                }
            }
        }

        static void SetId(MenuItemImpl item, int id, int groupId, int order)
        {
            typeof(MenuItemImpl).GetProperty("ItemId").SetValue(item, id);
            typeof(MenuItemImpl).GetProperty("GroupId").SetValue(item, groupId);
            typeof(MenuItemImpl).GetProperty("Order").SetValue(item, order);
        }
    }

    [Register("android/view/ActionProvider", DoNotGenerateAcw = true)]
    public abstract class ActionProvider : Java.Lang.Object
    {
        readonly Context context;

        protected ActionProvider(Context context)
        {
            this.context = context;
        }

        protected ActionProvider(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public Context Context
        {
            get { return context; }
        }

        public abstract View OnCreateActionView();

        public virtual View OnCreateActionView(IMenuItem forItem)
        {
            return OnCreateActionView();
        }

        public virtual bool OnPerformDefaultAction()
        {
            return false;
        }

        public virtual bool HasSubMenu()
        {
            return false;
        }

        public virtual void OnPrepareSubMenu(ISubMenu subMenu)
        {
        }
    }

    [Register("android/view/ActionMode", DoNotGenerateAcw = true)]
    public abstract class ActionMode : Java.Lang.Object
    {
        public abstract void Finish();
    }
}

namespace Android.Views.InputMethods
{
    [Flags]
    public enum HideSoftInputFlags
    {
        None = 0,
        ImplicitOnly = 1,
        NotAlways = 2,
    }

    [Flags]
    public enum ShowFlags
    {
        Implicit = 1,
        Forced = 2,
    }

    [Register("android/view/inputmethod/InputMethodManager", DoNotGenerateAcw = true)]
    public sealed class InputMethodManager : Java.Lang.Object
    {
        public bool IsSoftInputShown { get; private set; }

        /// <summary>
        /// The soft keyboard is only a flag here: tokens, views and flags are ignored and each call
        /// succeeds; IsSoftInputShown has no Android counterpart.
        /// </summary>
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags)
        {
            IsSoftInputShown = false;
            return true;
        }

        public bool ShowSoftInput(View view, ShowFlags flags)
        {
            IsSoftInputShown = true;
            return true;
        }

        public void ToggleSoftInput(ShowFlags showFlags, HideSoftInputFlags hideFlags)
        {
            IsSoftInputShown = !IsSoftInputShown;
        }
    }
}
