// Stand-in for Mono.Android (Android.Widget.PopupWindow, Toast): no Android device or Java VM here.
// What is shown is recorded.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }

    /// <summary>A toast: Show() records it (Toast.Shown) and writes it to the log.</summary>
    [Register("android/widget/Toast", DoNotGenerateAcw = true)]
    public class Toast : Java.Lang.Object
    {
        static readonly List<Toast> shown = new List<Toast>();

        readonly Context context;

        public Toast(Context context)
        {
            this.context = context;
        }

        /// <summary>Every toast shown so far, oldest first.</summary>
        public static IList<Toast> Shown
        {
            get
            {
                lock (shown)
                {
                    return shown.ToArray();
                }
            }
        }

        /// <summary>Raised when a toast is shown (the host can print it).</summary>
        public static event Action<Toast> ToastShown;

        public string Text { get; private set; }
        public ToastLength Duration { get; set; }
        public View View { get; set; }
        public GravityFlags Gravity { get; private set; }
        public bool IsShowing { get; private set; }

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast(context) { Text = text, Duration = duration };
        }

        public static Toast MakeText(Context context, Java.Lang.ICharSequence text, ToastLength duration)
        {
            return MakeText(context, text == null ? null : text.ToString(), duration);
        }

        public static Toast MakeText(Context context, int resId, ToastLength duration)
        {
            return MakeText(context, context.Resources.GetString(resId), duration);
        }

        public void SetText(string s)
        {
            Text = s;
        }

        public void SetText(int resId)
        {
            Text = context.Resources.GetString(resId);
        }

        /// <summary>
        /// Only the gravity is kept here; the x and y offsets are ignored, unlike Android, which
        /// places the toast by them.
        /// </summary>
        public void SetGravity(GravityFlags gravity, int xOffset, int yOffset)
        {
            Gravity = gravity;
        }

        public void Show()
        {
            IsShowing = true;
            lock (shown)
            {
                shown.Add(this);
            }
            Android.Util.Log.Info("Toast", Text);
            var handler = ToastShown;
            if (handler != null)
            {
                handler(this);
            }
            new Android.OS.Handler().PostDelayed(() => IsShowing = false, Duration == ToastLength.Long ? 3500 : 2000);
        }

        public void Cancel()
        {
            IsShowing = false;
        }
    }

    /// <summary>A popup holding a content view; showing it attaches the content (no window is drawn).</summary>
    [Register("android/widget/PopupWindow", DoNotGenerateAcw = true)]
    public class PopupWindow : Java.Lang.Object
    {
        [Register("android/widget/PopupWindow$OnDismissListener", DoNotGenerateAcw = true)]
        public interface IOnDismissListener : IJavaObject
        {
            void OnDismiss();
        }

        /// <summary>The popups showing now.</summary>
        public static readonly List<PopupWindow> Showing = new List<PopupWindow>();

        IOnDismissListener dismissListener;

        public PopupWindow()
        {
        }

        public PopupWindow(Context context)
        {
        }

        public PopupWindow(View contentView)
            : this(contentView, 0, 0, false)
        {
        }

        public PopupWindow(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public PopupWindow(View contentView, int width, int height)
            : this(contentView, width, height, false)
        {
        }

        public PopupWindow(View contentView, int width, int height, bool focusable)
        {
            ContentView = contentView;
            Width = width;
            Height = height;
            Focusable = focusable;
        }

        public event EventHandler DismissEvent;

        public View ContentView { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public bool Focusable { get; set; }
        public bool OutsideTouchable { get; set; }
        public bool Touchable { get; set; } = true;
        public int AnimationStyle { get; set; }
        public Drawable Background { get; private set; }
        public bool IsShowing { get; private set; }

        /// <summary>The view the popup was shown at.</summary>
        public View Anchor { get; private set; }

        public void SetBackgroundDrawable(Drawable background)
        {
            Background = background;
        }

        public void SetOnDismissListener(IOnDismissListener onDismissListener)
        {
            dismissListener = onDismissListener;
        }

        public void ShowAsDropDown(View anchor)
        {
            ShowAt(anchor);
        }

        /// <summary>
        /// The offsets are ignored in this stub, unlike Android, which shifts the popup by xoff and
        /// yoff from the anchor's corner.
        /// </summary>
        public void ShowAsDropDown(View anchor, int xoff, int yoff)
        {
            ShowAt(anchor);
        }

        /// <summary>
        /// The gravity, x and y are ignored here; Android uses them to place the popup in the
        /// parent's window.
        /// </summary>
        public void ShowAtLocation(View parent, GravityFlags gravity, int x, int y)
        {
            ShowAt(parent);
        }

        void ShowAt(View anchor)
        {
            if (IsShowing)
            {
                return;
            }
            Anchor = anchor;
            IsShowing = true;
            lock (Showing)
            {
                Showing.Add(this);
            }
            if (ContentView != null)
            {
                ContentView.DispatchAttached(true);
                ViewLayoutPass.Run(ContentView);
            }
        }

        /// <summary>
        /// The body is empty in this stub; in Android, Update applies the popup's changed settings
        /// to the window already showing.
        /// </summary>
        public void Update()
        {
        }

        /// <summary>
        /// This stub only stores the size, while Android also resizes a popup that is showing.
        /// </summary>
        public void Update(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public void Dismiss()
        {
            if (!IsShowing)
            {
                return;
            }
            IsShowing = false;
            lock (Showing)
            {
                Showing.Remove(this);
            }
            if (ContentView != null)
            {
                ContentView.DispatchAttached(false);
            }
            if (dismissListener != null)
            {
                dismissListener.OnDismiss();
            }
            var handler = DismissEvent;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
