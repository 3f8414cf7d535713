// Stand-in for Mono.Android (Android.App.Dialog, AlertDialog, ProgressDialog): no Android device or Java VM here.
// A shown dialog's views are live and recorded.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    [Register("android/app/Dialog", DoNotGenerateAcw = true)]
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        static readonly List<Dialog> showing = new List<Dialog>();

        readonly Context context;
        Window window;
        bool created;
        IDialogInterfaceOnDismissListener dismissListener;
        IDialogInterfaceOnCancelListener cancelListener;

        public Dialog(Context context)
            : this(context, 0)
        {
        }

        public Dialog(Context context, int theme)
        {
            this.context = context;
            ThemeResId = theme;
            Cancelable = true;
            CanceledOnTouchOutside = true;
        }

        protected Dialog(Context context, bool cancelable, IDialogInterfaceOnCancelListener cancelListener)
            : this(context)
        {
            Cancelable = cancelable;
            this.cancelListener = cancelListener;
        }

        protected Dialog(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            Cancelable = true;
        }

        /// <summary>Dialogs showing now, oldest first.</summary>
        public static IList<Dialog> Showing
        {
            get
            {
                lock (showing)
                {
                    return showing.ToList();
                }
            }
        }

        /// <summary>The dialog on top (null when none is showing).</summary>
        public static Dialog TopShowing
        {
            get
            {
                lock (showing)
                {
                    return showing.LastOrDefault();
                }
            }
        }

        public event EventHandler DismissEvent;
        public event EventHandler CancelEvent;
        public event EventHandler ShowEvent;

        public Context Context
        {
            get { return context; }
        }

        public int ThemeResId { get; private set; }
        public bool IsShowing { get; private set; }
        public bool Cancelable { get; private set; }
        public bool CanceledOnTouchOutside { get; private set; }
        public string Title { get; private set; }

        public Window Window
        {
            get { return window ?? (window = new Window(context)); }
        }

        public LayoutInflater LayoutInflater
        {
            get { return LayoutInflater.From(context); }
        }

        public Activity OwnerActivity
        {
            get { return context as Activity; }
        }

        public View CurrentFocus
        {
            // This stub always gives null. Android returns the view in the dialog's window that
            // has focus.
            get { return null; }
        }

        public virtual void SetContentView(int layoutResID)
        {
            Window.SetContentView(layoutResID);
        }

        public virtual void SetContentView(View view)
        {
            Window.SetContentView(view);
        }

        public virtual void SetContentView(View view, ViewGroup.LayoutParams @params)
        {
            Window.SetContentView(view, @params);
        }

        public View FindViewById(int id)
        {
            return Window.FindViewById(id);
        }

        public T FindViewById<T>(int id)
            where T : View
        {
            return FindViewById(id) as T;
        }

        public bool RequestWindowFeature(int featureId)
        {
            return Window.RequestFeature((WindowFeatures)featureId);
        }

        public void SetCancelable(bool flag)
        {
            Cancelable = flag;
        }

        public void SetCanceledOnTouchOutside(bool cancel)
        {
            if (cancel)
            {
                Cancelable = true;
            }
            CanceledOnTouchOutside = cancel;
        }

        public virtual void SetTitle(int titleId)
        {
            Title = context.GetString(titleId);
        }

        public virtual void SetTitle(Java.Lang.ICharSequence title)
        {
            Title = title == null ? null : title.ToString();
        }

        public void SetTitle(string title)
        {
            Title = title;
        }

        public void SetOnDismissListener(IDialogInterfaceOnDismissListener listener)
        {
            dismissListener = listener;
        }

        public void SetOnCancelListener(IDialogInterfaceOnCancelListener listener)
        {
            cancelListener = listener;
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnStop()
        {
        }

        public virtual void Create()
        {
            if (!created)
            {
                created = true;
                OnCreate(null);
            }
        }

        /// <summary>Creates (first time), starts and attaches the dialog's views; it joins Dialog.Showing.</summary>
        public virtual void Show()
        {
            // A dialog hidden with Hide stays Gone when Show is called again in this stub. Android
            // makes the dialog's view visible again in that case.
            if (IsShowing)
            {
                return;
            }
            Create();
            OnStart();
            IsShowing = true;
            Android.Util.Log.Info("Dialog", ToString());
            lock (showing)
            {
                showing.Add(this);
            }
            var decor = Window.DecorView;
            decor.DispatchAttached(true);
            ViewLayoutPass.Run(decor);
            var handler = ShowEvent;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public virtual void Hide()
        {
            Window.DecorView.Visibility = ViewStates.Gone;
        }

        public virtual void Dismiss()
        {
            // This stub dismisses synchronously on the calling thread, listener included. When
            // called from another thread, Android posts the dismissal to the dialog's own thread.
            if (!IsShowing)
            {
                return;
            }
            IsShowing = false;
            lock (showing)
            {
                showing.Remove(this);
            }
            Window.DecorView.DispatchAttached(false);
            OnStop();
            if (dismissListener != null)
            {
                dismissListener.OnDismiss(this);
            }
            var handler = DismissEvent;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public virtual void Cancel()
        {
            if (cancelListener != null)
            {
                cancelListener.OnCancel(this);
            }
            var handler = CancelEvent;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
            Dismiss();
        }

        public virtual void OnBackPressed()
        {
            if (Cancelable)
            {
                Cancel();
            }
        }

        /// <summary>
        /// This stub never consumes a touch, so CanceledOnTouchOutside has no effect. Android
        /// cancels a cancelable, showing dialog when a touch outside it closes it.
        /// </summary>
        public virtual bool OnTouchEvent(MotionEvent e)
        {
            return false;
        }

        /// <summary>Touches go to the dialog's views, then OnTouchEvent.</summary>
        public virtual bool DispatchTouchEvent(MotionEvent ev)
        {
            if (Window.DecorView.DispatchTouchEvent(ev))
            {
                return true;
            }
            return OnTouchEvent(ev);
        }

        public virtual bool OnKeyUp(Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back)
            {
                OnBackPressed();
                return true;
            }
            return false;
        }

        public override string ToString()
        {
            return GetType().Name + (Title == null ? string.Empty : " \"" + Title + "\"");
        }
    }

    /// <summary>An alert: title, message or custom view, and up to three buttons (Button views that run their handler then dismiss).</summary>
    [Register("android/app/AlertDialog", DoNotGenerateAcw = true)]
    public class AlertDialog : Dialog
    {
        readonly Dictionary<DialogButtonType, Button> buttons = new Dictionary<DialogButtonType, Button>();
        TextView messageView;
        LinearLayout panel;

        protected internal AlertDialog(Context context)
            : this(context, 0)
        {
        }

        protected internal AlertDialog(Context context, int theme)
            : base(context, theme)
        {
        }

        public string Message { get; private set; }
        public View CustomView { get; private set; }
        public Drawable Icon { get; private set; }
        internal string[] Items { get; set; }
        internal EventHandler<DialogClickEventArgs> ItemsHandler { get; set; }

        public override string ToString()
        {
            return base.ToString() + (Message == null ? string.Empty : ": " + Message);
        }

        public void SetMessage(string message)
        {
            Message = message;
            if (messageView != null)
            {
                messageView.Text = message;
            }
        }

        public void SetMessage(Java.Lang.ICharSequence message)
        {
            SetMessage(message == null ? null : message.ToString());
        }

        public void SetView(View view)
        {
            CustomView = view;
        }

        public void SetIcon(int resId)
        {
            Icon = Context.Resources.GetDrawable(resId);
        }

        public void SetIcon(Drawable icon)
        {
            Icon = icon;
        }

        public Button GetButton(int whichButton)
        {
            // Create runs first, so a button set through the builder or SetButton is returned even
            // before Show. On Android, the button views exist only once the dialog has been
            // created.
            Create();
            Button button;
            return buttons.TryGetValue((DialogButtonType)whichButton, out button) ? button : null;
        }

        public void SetButton(int whichButton, string text, EventHandler<DialogClickEventArgs> handler)
        {
            AddButton((DialogButtonType)whichButton, text, handler);
        }

        internal void AddButton(DialogButtonType which, string text, EventHandler<DialogClickEventArgs> handler)
        {
            var button = new Button(Context) { Text = text ?? string.Empty };
            button.Click += (s, e) =>
            {
                if (handler != null)
                {
                    handler(this, new DialogClickEventArgs((int)which));
                }
                Dismiss();
            };
            buttons[which] = button;
        }

        /// <summary>Clicks one of the buttons (as a tap does).</summary>
        public bool PerformButtonClick(DialogButtonType which)
        {
            var button = GetButton((int)which);
            return button != null && button.PerformClick();
        }

        /// <summary>Picks a list item (SetItems) as a tap does.</summary>
        public void PerformItemClick(int which)
        {
            if (ItemsHandler != null)
            {
                ItemsHandler(this, new DialogClickEventArgs(which));
            }
            Dismiss();
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            panel = new LinearLayout(Context) { Orientation = Orientation.Vertical };
            if (Title != null)
            {
                panel.AddView(new TextView(Context) { Text = Title, Id = Android.Resource.Id.Text1 });
            }
            if (Message != null)
            {
                messageView = new TextView(Context) { Text = Message, Id = Android.Resource.Id.Text2 };
                panel.AddView(messageView);
            }
            if (Items != null)
            {
                var list = new ListView(Context) { Id = Android.Resource.Id.List };
                list.Adapter = new ArrayAdapter<string>(Context, Android.Resource.Layout.SimpleListItem1, Items);
                list.ItemClick += (s, e) => PerformItemClick(e.Position);
                panel.AddView(list);
            }
            if (CustomView != null)
            {
                if (CustomView.Parent is ViewGroup parent)
                {
                    parent.RemoveView(CustomView);
                }
                panel.AddView(CustomView);
            }
            foreach (var which in new[] { DialogButtonType.Negative, DialogButtonType.Neutral, DialogButtonType.Positive })
            {
                Button button;
                if (buttons.TryGetValue(which, out button))
                {
                    panel.AddView(button);
                }
            }
            SetContentView(panel);
        }

        [Register("android/app/AlertDialog$Builder", DoNotGenerateAcw = true)]
        public class Builder : Java.Lang.Object
        {
            readonly Context context;
            readonly int theme;
            readonly List<Action<AlertDialog>> steps = new List<Action<AlertDialog>>();

            public Builder(Context context)
                : this(context, 0)
            {
            }

            public Builder(Context context, int theme)
            {
                this.context = context;
                this.theme = theme;
            }

            public Context Context
            {
                get { return context; }
            }

            Builder Step(Action<AlertDialog> step)
            {
                steps.Add(step);
                return this;
            }

            string Text(int resId)
            {
                return context.Resources.GetString(resId);
            }

            public Builder SetTitle(string title) { return Step(d => d.SetTitle(title)); }
            public Builder SetTitle(int titleId) { var text = Text(titleId); return Step(d => d.SetTitle(text)); }
            public Builder SetTitle(Java.Lang.ICharSequence title) { return Step(d => d.SetTitle(title)); }
            public Builder SetMessage(string message) { return Step(d => d.SetMessage(message)); }
            public Builder SetMessage(int messageId) { var text = Text(messageId); return Step(d => d.SetMessage(text)); }
            public Builder SetMessage(Java.Lang.ICharSequence message) { return Step(d => d.SetMessage(message)); }
            public Builder SetView(View view) { return Step(d => d.SetView(view)); }
            public Builder SetView(int layoutResId) { return Step(d => d.SetView(LayoutInflater.From(context).Inflate(layoutResId, null))); }
            public Builder SetIcon(int iconId) { return Step(d => d.SetIcon(iconId)); }
            public Builder SetIcon(Drawable icon) { return Step(d => d.SetIcon(icon)); }
            public Builder SetCancelable(bool cancelable) { return Step(d => d.SetCancelable(cancelable)); }
            /// <summary>
            /// This stub ignores the argument. Android uses it to force the inverse background on
            /// the dialog.
            /// </summary>
            public Builder SetInverseBackgroundForced(bool useInverseBackground) { return this; }

            public Builder SetOnCancelListener(IDialogInterfaceOnCancelListener listener) { return Step(d => d.SetOnCancelListener(listener)); }
            public Builder SetOnDismissListener(IDialogInterfaceOnDismissListener listener) { return Step(d => d.SetOnDismissListener(listener)); }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { return Step(d => d.AddButton(DialogButtonType.Positive, text, handler)); }
            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) { var text = Text(textId); return SetPositiveButton(text, handler); }
            public Builder SetPositiveButton(string text, IDialogInterfaceOnClickListener listener) { return SetPositiveButton(text, Wrap(listener)); }
            public Builder SetPositiveButton(int textId, IDialogInterfaceOnClickListener listener) { return SetPositiveButton(textId, Wrap(listener)); }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { return Step(d => d.AddButton(DialogButtonType.Negative, text, handler)); }
            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) { var text = Text(textId); return SetNegativeButton(text, handler); }
            public Builder SetNegativeButton(string text, IDialogInterfaceOnClickListener listener) { return SetNegativeButton(text, Wrap(listener)); }
            public Builder SetNegativeButton(int textId, IDialogInterfaceOnClickListener listener) { return SetNegativeButton(textId, Wrap(listener)); }
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) { return Step(d => d.AddButton(DialogButtonType.Neutral, text, handler)); }
            public Builder SetNeutralButton(int textId, EventHandler<DialogClickEventArgs> handler) { var text = Text(textId); return SetNeutralButton(text, handler); }
            public Builder SetNeutralButton(string text, IDialogInterfaceOnClickListener listener) { return SetNeutralButton(text, Wrap(listener)); }

            public Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler)
            {
                return Step(d =>
                {
                    d.Items = items;
                    d.ItemsHandler = handler;
                });
            }

            public Builder SetItems(int itemsId, EventHandler<DialogClickEventArgs> handler)
            {
                return SetItems(context.Resources.GetStringArray(itemsId), handler);
            }

            static EventHandler<DialogClickEventArgs> Wrap(IDialogInterfaceOnClickListener listener)
            {
                if (listener == null)
                {
                    return null;
                }
                return (sender, e) => listener.OnClick(sender as IDialogInterface, e.Which);
            }

            public AlertDialog Create()
            {
                var dialog = new AlertDialog(context, theme);
                foreach (var step in steps)
                {
                    step(dialog);
                }
                return dialog;
            }

            public AlertDialog Show()
            {
                var dialog = Create();
                dialog.Show();
                return dialog;
            }
        }
    }

    public enum ProgressDialogStyle
    {
        Spinner = 0,
        Horizontal = 1,
    }

    [Register("android/app/ProgressDialog", DoNotGenerateAcw = true)]
    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context)
            : base(context)
        {
            Indeterminate = true;
        }

        public ProgressDialog(Context context, int theme)
            : base(context, theme)
        {
            Indeterminate = true;
        }

        public bool Indeterminate { get; set; }
        public int Max { get; set; } = 100;
        public int Progress { get; set; }

        /// <summary>
        /// This stub ignores the style, and no progress bar is ever shown. Max, Progress and
        /// Indeterminate are plain values here, whereas Android draws a spinner or horizontal bar
        /// from them.
        /// </summary>
        public void SetProgressStyle(ProgressDialogStyle style)
        {
        }

        public static ProgressDialog Show(Context context, string title, string message)
        {
            return Show(context, title, message, false);
        }

        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate)
        {
            return Show(context, title, message, indeterminate, false);
        }

        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate, bool cancelable)
        {
            var dialog = new ProgressDialog(context) { Indeterminate = indeterminate };
            dialog.SetTitle(title);
            dialog.SetMessage(message);
            dialog.SetCancelable(cancelable);
            dialog.Show();
            return dialog;
        }
    }
}
