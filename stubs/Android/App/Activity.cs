// Stand-in for Mono.Android (Android.App.Activity, ActionBar): no Android device or Java VM here.
// The lifecycle is driven by ActivityHost.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.App
{
    /// <summary>
    /// Imitates Android's Activity and ActionBar without a device: ActivityHost calls the Perform*
    /// methods, which move State through this enum and run the matching callbacks, and the action
    /// bar only places its custom view and action items in the window.
    /// </summary>
    public enum ActivityState
    {
        Initialized,
        Created,
        Started,
        Resumed,
        Paused,
        Stopped,
        Destroyed,
    }

    /// <summary>
    /// One screen. The host (ActivityHost) creates it and calls the Perform* methods, which run the
    /// lifecycle callbacks (OnCreate, OnStart, OnResume, ...) in Android's order.
    /// </summary>
    [Register("android/app/Activity", DoNotGenerateAcw = true)]
    public class Activity : ContextThemeWrapper
    {
        Window window;
        ActionBar actionBar;
        FragmentManager fragmentManager;
        MenuImpl optionsMenu;
        readonly Dictionary<int, Dialog> managedDialogs = new Dictionary<int, Dialog>();
        string title;

        public Activity()
        {
        }

        protected Activity(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        // ---- state the host drives

        public ActivityState State { get; private set; }
        public bool IsFinishing { get; private set; }
        public bool IsDestroyed { get; private set; }
        public bool IsChangingConfigurations { get; private set; }
        internal int RequestCode { get; set; } = -1;
        internal Activity Caller { get; set; }
        public Result ResultCode { get; private set; }
        public Intent ResultData { get; private set; }

        /// <summary>The [Activity] attribute of this activity's class (null when there is none).</summary>
        public ActivityAttribute ActivityAttribute
        {
            get { return GetType().GetCustomAttributes(typeof(ActivityAttribute), true).OfType<ActivityAttribute>().FirstOrDefault(); }
        }

        public Intent Intent { get; set; }

        public Application Application
        {
            get { return (Application)Application.Context; }
        }

        public override Context ApplicationContext
        {
            get { return Application.Context; }
        }

        public string LocalClassName
        {
            // This gives the full type name, unlike Android, whose getLocalClassName returns the
            // class name relative to the application package.
            get { return GetType().FullName; }
        }

        public ComponentName ComponentName
        {
            get { return new ComponentName(this, GetType()); }
        }

        public ComponentName CallingActivity
        {
            get { return Caller == null || RequestCode < 0 ? null : Caller.ComponentName; }
        }

        public Window Window
        {
            get { return window ?? (window = new Window(this)); }
        }

        public IWindowManager WindowManager
        {
            get { return (IWindowManager)GetSystemService(WindowService); }
        }

        public LayoutInflater LayoutInflater
        {
            get { return LayoutInflater.From(this); }
        }

        public MenuInflater MenuInflater
        {
            get { return new MenuInflater(this); }
        }

        public FragmentManager FragmentManager
        {
            get { return fragmentManager ?? (fragmentManager = new FragmentManager(this)); }
        }

        /// <summary>The action bar (shown unless the window has no title or the theme has no action bar).</summary>
        public ActionBar ActionBar
        {
            get
            {
                if (actionBar == null)
                {
                    var theme = ActivityAttribute == null ? null : ActivityAttribute.Theme;
                    // This stub hides the bar by matching words in the theme name, unlike Android,
                    // which reads the theme's window-title and action-bar attributes.
                    var hidden = Window.HasFeature(WindowFeatures.NoTitle)
                        || (theme != null && (theme.Contains("NoTitle") || theme.Contains("NoActionBar") || theme.Contains("FullScreen") || theme.Contains("Fullscreen") || theme.Contains("Translucent")));
                    actionBar = new ActionBar(this, !hidden);
                }
                return actionBar;
            }
        }

        /// <summary>The options menu made by OnCreateOptionsMenu (null before the host asked for it).</summary>
        public IMenu OptionsMenu
        {
            get { return optionsMenu; }
        }

        public ScreenOrientation RequestedOrientation { get; set; } = ScreenOrientation.Unspecified;

        public string Title
        {
            get { return title ?? (ActivityAttribute == null ? null : Resources != null ? Resolve(ActivityAttribute.Label) : ActivityAttribute.Label); }
            set { title = value; }
        }

        static string Resolve(string text)
        {
            return ResourceTable.Current.ResolveText(text);
        }

        public Java.Lang.ICharSequence TitleFormatted
        {
            get { return Title == null ? null : new Java.Lang.String(Title); }
            set { Title = value == null ? null : value.ToString(); }
        }

        public void SetTitle(int titleId)
        {
            Title = GetString(titleId);
        }

        public View CurrentFocus
        {
            // This is always null in this stub, unlike Android, which returns the view that has
            // focus in the window.
            get { return null; }
        }

        public bool HasWindowFocus
        {
            // Focus follows the Resumed state here, unlike Android, where window focus is tracked
            // by the window and can arrive after resume or be lost while resumed.
            get { return State == ActivityState.Resumed; }
        }

        // ---- content

        public virtual void SetContentView(int layoutResID)
        {
            Window.SetContentView(layoutResID);
            OnContentChanged();
        }

        public virtual void SetContentView(View view)
        {
            Window.SetContentView(view);
            OnContentChanged();
        }

        public virtual void SetContentView(View view, ViewGroup.LayoutParams @params)
        {
            Window.SetContentView(view, @params);
            OnContentChanged();
        }

        public void AddContentView(View view, ViewGroup.LayoutParams @params)
        {
            Window.AddContentView(view, @params);
            OnContentChanged();
        }

        public virtual void OnContentChanged()
        {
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

        public bool RequestWindowFeature(WindowFeatures featureId)
        {
            return Window.RequestFeature(featureId);
        }

        public virtual View OnCreateView(View parent, string name, Context context, IAttributeSet attrs)
        {
            return OnCreateView(name, context, attrs);
        }

        public virtual View OnCreateView(string name, Context context, IAttributeSet attrs)
        {
            return null;
        }

        // ---- navigation

        public override void StartActivity(Intent intent)
        {
            ActivityHost.StartActivity(this, intent, -1, null);
        }

        public override void StartActivity(Intent intent, Bundle options)
        {
            ActivityHost.StartActivity(this, intent, -1, options);
        }

        public virtual void StartActivityForResult(Intent intent, int requestCode)
        {
            ActivityHost.StartActivity(this, intent, requestCode, null);
        }

        public virtual void StartActivityForResult(Type activityType, int requestCode)
        {
            StartActivityForResult(new Intent(this, activityType), requestCode);
        }

        public void SetResult(Result resultCode)
        {
            ResultCode = resultCode;
            ResultData = null;
        }

        public void SetResult(Result resultCode, Intent data)
        {
            ResultCode = resultCode;
            ResultData = data;
        }

        public virtual void Finish()
        {
            if (IsFinishing)
            {
                return;
            }
            IsFinishing = true;
            ActivityHost.Finish(this);
        }

        public void FinishAffinity()
        {
            // Only this activity is finished here, unlike Android, which also finishes the
            // activities below it in the task that share its affinity.
            Finish();
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        public virtual bool OnNavigateUp()
        {
            Finish();
            return true;
        }

        public virtual bool MoveTaskToBack(bool nonRoot)
        {
            // This always returns false and ignores nonRoot, unlike Android, which moves the task
            // to the back and returns true when it did.
            return false;
        }

        public void Recreate()
        {
            // The same instance is torn down and created again here, unlike Android, which builds
            // a new activity instance for the new configuration.
            new Handler().Post(() =>
            {
                var state = new Bundle();
                PerformSaveInstanceState(state);
                PerformPause();
                PerformStop();
                PerformDestroy();
                IsDestroyed = false;
                IsFinishing = false;
                window = null;
                actionBar = null;
                fragmentManager = null;
                PerformCreate(state);
                PerformStart();
                PerformResume();
            });
        }

        /// <summary>
        /// The animations are ignored in this stub, unlike Android, which applies them to the next
        /// transition.
        /// </summary>
        public void OverridePendingTransition(int enterAnim, int exitAnim)
        {
        }

        /// <summary>Runs the action now on the main thread, else posts it to the main loop.</summary>
        public void RunOnUiThread(Action action)
        {
            if (Looper.IsMainThread)
            {
                action();
            }
            else
            {
                new Handler().Post(action);
            }
        }

        public void RunOnUiThread(Java.Lang.IRunnable action)
        {
            RunOnUiThread(action.Run);
        }

        public void ShowDialog(int id)
        {
            Dialog dialog;
            if (!managedDialogs.TryGetValue(id, out dialog))
            {
                dialog = OnCreateDialog(id);
                if (dialog == null)
                {
                    throw new Java.Lang.IllegalArgumentException("Activity#onCreateDialog did not create a dialog for id " + id);
                }
                managedDialogs[id] = dialog;
            }
            OnPrepareDialog(id, dialog);
            dialog.Show();
        }

        public void DismissDialog(int id)
        {
            Dialog dialog;
            if (managedDialogs.TryGetValue(id, out dialog))
            {
                dialog.Dismiss();
            }
        }

        public void RemoveDialog(int id)
        {
            DismissDialog(id);
            managedDialogs.Remove(id);
        }

        protected virtual Dialog OnCreateDialog(int id)
        {
            return null;
        }

        protected virtual void OnPrepareDialog(int id, Dialog dialog)
        {
        }

        // ---- menus

        public virtual bool OnCreateOptionsMenu(IMenu menu)
        {
            return true;
        }

        public virtual bool OnPrepareOptionsMenu(IMenu menu)
        {
            return true;
        }

        public virtual bool OnOptionsItemSelected(IMenuItem item)
        {
            // Home-as-up is handled in this default, so an override that does not call base loses
            // it; Android checks it in onMenuItemSelected instead.
            if (item != null && item.ItemId == Android.Resource.Id.Home && ActionBar.HomeAsUpEnabled)
            {
                return OnNavigateUp();
            }
            return false;
        }

        public virtual bool OnMenuItemSelected(int featureId, IMenuItem item)
        {
            return OnOptionsItemSelected(item);
        }

        public virtual void OnOptionsMenuClosed(IMenu menu)
        {
        }

        public virtual void InvalidateOptionsMenu()
        {
            if (optionsMenu != null)
            {
                new Handler().Post(PerformCreateOptionsMenu);
            }
        }

        public virtual bool OnContextItemSelected(IMenuItem item)
        {
            return false;
        }

        // ---- input

        public virtual bool DispatchTouchEvent(MotionEvent ev)
        {
            if (ev.ActionMasked == MotionEventActions.Down)
            {
                OnUserInteraction();
            }
            if (Window.DecorView.DispatchTouchEvent(ev))
            {
                return true;
            }
            return OnTouchEvent(ev);
        }

        public virtual bool OnTouchEvent(MotionEvent e)
        {
            return false;
        }

        public virtual void OnUserInteraction()
        {
        }

        public virtual bool DispatchKeyEvent(KeyEvent e)
        {
            if (e.Action == KeyEventActions.Down)
            {
                return OnKeyDown(e.KeyCode, e);
            }
            return OnKeyUp(e.KeyCode, e);
        }

        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back)
            {
                e.StartTracking();
                return true;
            }
            return false;
        }

        /// <summary>Back released: runs OnBackPressed (as Android does).</summary>
        public virtual bool OnKeyUp(Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back && !e.IsCanceled)
            {
                OnBackPressed();
                return true;
            }
            return false;
        }

        public virtual bool OnSearchRequested()
        {
            return false;
        }

        public virtual void OnWindowFocusChanged(bool hasFocus)
        {
        }

        public virtual void OnAttachedToWindow()
        {
        }

        public virtual void OnDetachedFromWindow()
        {
        }

        public virtual void OnLowMemory()
        {
        }

        public virtual void OnTrimMemory(TrimMemory level)
        {
        }

        public virtual void OnConfigurationChanged(Configuration newConfig)
        {
        }

        // ---- lifecycle callbacks (called by the Perform* methods)

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnPostCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnRestart()
        {
        }

        protected virtual void OnRestoreInstanceState(Bundle savedInstanceState)
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPostResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnUserLeaveHint()
        {
        }

        protected virtual void OnSaveInstanceState(Bundle outState)
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnNewIntent(Intent intent)
        {
        }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        protected virtual void OnTitleChanged(Java.Lang.ICharSequence title, Android.Graphics.Color color)
        {
        }

        // ---- the host's entry points

        public void PerformCreate(Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState);
            State = ActivityState.Created;
            Application.Dispatch(c => c.OnActivityCreated(this, savedInstanceState));
            FragmentManager.MoveTo(FragmentState.Created);
            if (savedInstanceState != null)
            {
                // Restoring state here and in OnPostCreate runs before OnStart, unlike Android,
                // which calls onRestoreInstanceState and onPostCreate after onStart.
                OnRestoreInstanceState(savedInstanceState);
            }
            OnPostCreate(savedInstanceState);
            FragmentManager.MoveTo(FragmentState.ActivityCreated);
        }

        public void PerformStart()
        {
            OnStart();
            State = ActivityState.Started;
            Application.Dispatch(c => c.OnActivityStarted(this));
            FragmentManager.MoveTo(FragmentState.Started);
        }

        public void PerformRestart()
        {
            OnRestart();
            PerformStart();
        }

        public void PerformResume()
        {
            OnResume();
            State = ActivityState.Resumed;
            Application.Dispatch(c => c.OnActivityResumed(this));
            FragmentManager.MoveTo(FragmentState.Resumed);
            OnPostResume();
            var decor = Window.DecorView;
            if (!decor.IsAttachedToWindow)
            {
                decor.DispatchAttached(true);
                OnAttachedToWindow();
            }
            ViewLayoutPass.Request(decor);
            OnWindowFocusChanged(true);
        }

        public void PerformPause()
        {
            if (State != ActivityState.Resumed)
            {
                return;
            }
            OnWindowFocusChanged(false);
            FragmentManager.MoveTo(FragmentState.Started);
            OnPause();
            State = ActivityState.Paused;
            Application.Dispatch(c => c.OnActivityPaused(this));
        }

        public void PerformUserLeaving()
        {
            OnUserLeaveHint();
        }

        public void PerformSaveInstanceState(Bundle outState)
        {
            OnSaveInstanceState(outState);
            Application.Dispatch(c => c.OnActivitySaveInstanceState(this, outState));
        }

        public void PerformStop()
        {
            if (State == ActivityState.Stopped || State == ActivityState.Destroyed)
            {
                return;
            }
            FragmentManager.MoveTo(FragmentState.ActivityCreated);
            OnStop();
            State = ActivityState.Stopped;
            Application.Dispatch(c => c.OnActivityStopped(this));
        }

        public void PerformDestroy()
        {
            if (State == ActivityState.Destroyed)
            {
                return;
            }
            FragmentManager.MoveTo(FragmentState.Initializing);
            // The activity's dialogs go with its window, whether it manages them or not.
            foreach (var dialog in managedDialogs.Values.Concat(Dialog.Showing.Where(d => d.OwnerActivity == this)).Where(d => d.IsShowing).Distinct().ToArray())
            {
                dialog.Dismiss();
            }
            OnDestroy();
            State = ActivityState.Destroyed;
            IsDestroyed = true;
            Application.Dispatch(c => c.OnActivityDestroyed(this));
            if (window != null && window.DecorView.IsAttachedToWindow)
            {
                OnDetachedFromWindow();
                window.DecorView.DispatchAttached(false);
            }
        }

        public void PerformNewIntent(Intent intent)
        {
            OnNewIntent(intent);
        }

        public void PerformActivityResult(int requestCode, Result resultCode, Intent data)
        {
            OnActivityResult(requestCode, resultCode, data);
        }

        public void PerformConfigurationChanged(Configuration newConfig)
        {
            OnConfigurationChanged(newConfig);
        }

        /// <summary>Builds the options menu: OnCreateOptionsMenu then OnPrepareOptionsMenu (and each fragment's).</summary>
        public void PerformCreateOptionsMenu()
        {
            var menu = new MenuImpl(this);
            var show = OnCreateOptionsMenu(menu);
            FragmentManager.CreateOptionsMenu(menu, MenuInflater);
            if (show)
            {
                OnPrepareOptionsMenu(menu);
            }
            optionsMenu = menu;
            ShowActionItems(menu);
        }

        /// <summary>As the action bar does: the visible items shown as actions appear there by their action views.</summary>
        void ShowActionItems(MenuImpl menu)
        {
            var row = Window.ActionItemsContainer;
            row.RemoveAllViews();
            for (var i = 0; i < menu.Size(); i++)
            {
                var item = menu.GetItem(i) as MenuItemImpl;
                if (item == null || !item.IsVisible || (item.ShowAsActionFlags & (ShowAsAction.Always | ShowAsAction.IfRoom)) == 0)
                {
                    continue;
                }
                var view = item.ActionView;
                if (view == null)
                {
                    continue;
                }
                if (view.Parent is ViewGroup parent)
                {
                    parent.RemoveView(view);
                }
                row.AddView(view);
            }
            row.Visibility = ActionBar.IsShowing && row.ChildCount > 0 ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>Selects an options-menu item by id (as tapping it does): the activity first, then its fragments.</summary>
        public bool PerformOptionsItemSelected(int itemId)
        {
            if (optionsMenu == null)
            {
                PerformCreateOptionsMenu();
            }
            var item = optionsMenu.FindItem(itemId) ?? new MenuItemImpl(this, 0, itemId, 0);
            return OnMenuItemSelected(0, item) || FragmentManager.OptionsItemSelected(item);
        }

        internal void MarkFinishing()
        {
            IsFinishing = true;
        }
    }

    public enum ActionBarNavigationMode
    {
        Standard = 0,
        List = 1,
        Tabs = 2,
    }

    [Flags]
    public enum ActionBarDisplayOptions
    {
        UseLogo = 1,
        ShowHome = 2,
        HomeAsUp = 4,
        ShowTitle = 8,
        ShowCustom = 16,
    }

    /// <summary>The activity's action bar: its custom view is placed in the window above the content.</summary>
    [Register("android/app/ActionBar", DoNotGenerateAcw = true)]
    public class ActionBar : Java.Lang.Object
    {
        [Register("android/app/ActionBar$LayoutParams", DoNotGenerateAcw = true)]
        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height)
                : base(width, height)
            {
                Gravity = GravityFlags.CenterVertical | GravityFlags.Start;
            }

            public LayoutParams(int width, int height, GravityFlags gravity)
                : base(width, height)
            {
                Gravity = gravity;
            }

            public LayoutParams(GravityFlags gravity)
                : this(WrapContent, MatchParent, gravity)
            {
            }

            public LayoutParams(ViewGroup.LayoutParams source)
                : base(source)
            {
                Gravity = source is LayoutParams other ? other.Gravity : GravityFlags.CenterVertical | GravityFlags.Start;
            }

            public LayoutParams(Context c, IAttributeSet attrs)
                : base(c, attrs)
            {
            }

            public GravityFlags Gravity { get; set; }
        }

        readonly Activity activity;
        bool showing;
        View customView;

        internal ActionBar(Activity activity, bool showing)
        {
            this.activity = activity;
            this.showing = showing;
            DisplayOptions = ActionBarDisplayOptions.ShowHome | ActionBarDisplayOptions.ShowTitle;
            Update();
        }

        public bool IsShowing
        {
            get { return showing; }
        }

        public int Height
        {
            // The height is a fixed 56 dp here, unlike Android, which takes it from the theme's
            // action bar size.
            get { return showing ? (int)(56 * activity.Resources.DisplayMetrics.Density) : 0; }
        }

        public Drawable Background { get; private set; }
        public ActionBarDisplayOptions DisplayOptions { get; set; }
        public ActionBarNavigationMode NavigationMode { get; set; }
        public string Subtitle { get; set; }
        public Drawable Icon { get; private set; }
        public Drawable Logo { get; private set; }
        public bool HomeButtonEnabled { get; private set; }

        public string Title
        {
            get { return activity.Title; }
            set { activity.Title = value; }
        }

        public bool HomeAsUpEnabled
        {
            get { return (DisplayOptions & ActionBarDisplayOptions.HomeAsUp) != 0; }
        }

        public View CustomView
        {
            get { return customView; }
        }

        public void Show()
        {
            showing = true;
            Update();
        }

        public void Hide()
        {
            showing = false;
            Update();
        }

        void Update()
        {
            var container = activity.Window.ActionBarContainer;
            // Only the custom view and action items are shown; this stub draws no title, subtitle,
            // icon, logo or up arrow, unlike Android's action bar.
            container.Visibility = showing && customView != null && (DisplayOptions & ActionBarDisplayOptions.ShowCustom) != 0 ? ViewStates.Visible : ViewStates.Gone;
            var items = activity.Window.ActionItemsContainer;
            items.Visibility = showing && items.ChildCount > 0 ? ViewStates.Visible : ViewStates.Gone;
        }

        public void SetBackgroundDrawable(Drawable d)
        {
            Background = d;
            activity.Window.ActionBarContainer.Background = d;
        }

        public void SetCustomView(View view)
        {
            SetCustomView(view, new LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent));
        }

        public void SetCustomView(View view, LayoutParams layoutParams)
        {
            var container = activity.Window.ActionBarContainer;
            container.RemoveAllViews();
            customView = view;
            if (view != null)
            {
                if (view.Parent is ViewGroup parent)
                {
                    parent.RemoveView(view);
                }
                container.AddView(view, new Android.Widget.FrameLayout.LayoutParams(layoutParams ?? new LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent)));
            }
            Update();
        }

        public void SetCustomView(int resId)
        {
            SetCustomView(LayoutInflater.From(activity).Inflate(resId, activity.Window.ActionBarContainer, false));
        }

        void Option(ActionBarDisplayOptions option, bool on)
        {
            DisplayOptions = on ? DisplayOptions | option : DisplayOptions & ~option;
            Update();
        }

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) { Option(ActionBarDisplayOptions.HomeAsUp, showHomeAsUp); }
        public void SetDisplayShowCustomEnabled(bool showCustom) { Option(ActionBarDisplayOptions.ShowCustom, showCustom); }
        public void SetDisplayShowHomeEnabled(bool showHome) { Option(ActionBarDisplayOptions.ShowHome, showHome); }
        public void SetDisplayShowTitleEnabled(bool showTitle) { Option(ActionBarDisplayOptions.ShowTitle, showTitle); }
        public void SetDisplayUseLogoEnabled(bool useLogo) { Option(ActionBarDisplayOptions.UseLogo, useLogo); }
        public void SetHomeButtonEnabled(bool enabled) { HomeButtonEnabled = enabled; }
        public void SetIcon(int resId) { Icon = activity.Resources.GetDrawable(resId); }
        public void SetIcon(Drawable icon) { Icon = icon; }
        public void SetLogo(int resId) { Logo = activity.Resources.GetDrawable(resId); }
        public void SetLogo(Drawable logo) { Logo = logo; }
        public void SetTitle(int resId) { Title = activity.GetString(resId); }
        /// <summary>
        /// These two setters ignore the drawable, unlike Android, which uses it as the split or
        /// stacked bar background.
        /// </summary>
        public void SetSplitBackgroundDrawable(Drawable d) { }
        public void SetStackedBackgroundDrawable(Drawable d) { }
    }
}
