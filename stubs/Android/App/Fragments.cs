// Stand-in for Mono.Android (Android.App.Fragment, FragmentManager, FragmentTransaction): no Android device or Java VM here.
// Fragments follow their activity's lifecycle.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.App
{
    internal enum FragmentState
    {
        Initializing = 0,
        Created = 1,
        ActivityCreated = 2,
        Started = 3,
        Resumed = 4,
    }

    [Register("android/app/Fragment", DoNotGenerateAcw = true)]
    public class Fragment : Java.Lang.Object
    {
        internal FragmentState state;
        internal int containerId;
        bool hasOptionsMenu;

        public Fragment()
        {
        }

        protected Fragment(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public Activity Activity { get; internal set; }
        public FragmentManager FragmentManager { get; internal set; }
        public Bundle Arguments { get; set; }
        public View View { get; private set; }
        public string Tag { get; internal set; }
        public int Id { get; internal set; }
        public bool IsAdded { get; internal set; }
        public bool IsDetached { get; internal set; }
        public bool IsRemoving { get; internal set; }
        public bool IsHidden { get; internal set; }
        public bool IsInLayout { get; internal set; }
        /// <summary>
        /// Stored only; no code in this file reads RetainInstance, so a retained fragment is
        /// destroyed and detached like any other.
        /// </summary>
        public bool RetainInstance { get; set; }
        public virtual bool UserVisibleHint { get; set; } = true;
        public bool MenuVisibility { get; private set; } = true;

        public bool IsVisible
        {
            // Here a fragment counts as visible without being attached to a window, unlike
            // Android, which also requires the view to have a window token.
            get { return IsAdded && !IsHidden && View != null && View.Visibility == ViewStates.Visible; }
        }

        public bool IsResumed
        {
            get { return state == FragmentState.Resumed; }
        }

        public Resources Resources
        {
            get
            {
                if (Activity == null)
                {
                    throw new Java.Lang.IllegalStateException("Fragment " + this + " not attached to Activity");
                }
                return Activity.Resources;
            }
        }

        public Context Context
        {
            get { return Activity; }
        }

        public FragmentManager ChildFragmentManager
        {
            // The child manager starts in Initializing and nothing in this class moves it on, so
            // child fragments get no lifecycle callbacks, unlike Android, where the child manager
            // follows the parent fragment's state.
            get { return childManager ?? (childManager = new FragmentManager(Activity)); }
        }

        FragmentManager childManager;

        public LayoutInflater LayoutInflater
        {
            get { return LayoutInflater.From(Activity); }
        }

        public string GetString(int resId)
        {
            return Resources.GetString(resId);
        }

        public string GetString(int resId, params Java.Lang.Object[] formatArgs)
        {
            return Resources.GetString(resId, formatArgs);
        }

        /// <summary>
        /// Only stores the flag, unlike Android, which also invalidates the activity's options menu
        /// when the fragment is added and not hidden.
        /// </summary>
        public void SetHasOptionsMenu(bool hasMenu)
        {
            hasOptionsMenu = hasMenu;
        }

        internal bool HasOptionsMenu
        {
            get { return hasOptionsMenu; }
        }

        /// <summary>
        /// Only stores the value; Android also invalidates the options menu when the fragment has a
        /// menu and is added and not hidden.
        /// </summary>
        public void SetMenuVisibility(bool menuVisible)
        {
            MenuVisibility = menuVisible;
        }

        public void StartActivity(Intent intent)
        {
            // A detached fragment fails here with a NullReferenceException on Activity, unlike
            // Android, which throws IllegalStateException saying the fragment is not attached.
            Activity.StartActivity(intent);
        }

        public void StartActivityForResult(Intent intent, int requestCode)
        {
            Activity.StartActivityForResult(intent, requestCode);
        }

        public static Fragment Instantiate(Context context, string fname)
        {
            return Instantiate(context, fname, null);
        }

        public static Fragment Instantiate(Context context, string fname, Bundle args)
        {
            var type = LayoutInflater.FindType(fname);
            if (type == null || !typeof(Fragment).IsAssignableFrom(type))
            {
                throw new InstantiationException("Unable to instantiate fragment " + fname + ": make sure class name exists");
            }
            // Passing true lets a non-public parameterless constructor be used, while Android
            // requires a public empty constructor and throws InstantiationException otherwise.
            var fragment = (Fragment)Activator.CreateInstance(type, true);
            fragment.Arguments = args;
            return fragment;
        }

        [Register("android/app/Fragment$InstantiationException", DoNotGenerateAcw = true)]
        public class InstantiationException : Android.Util.AndroidRuntimeException
        {
            public InstantiationException(string msg)
                : base(msg)
            {
            }
        }

        // ---- callbacks

        public virtual void OnAttach(Activity activity)
        {
        }

        public virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return null;
        }

        public virtual void OnViewCreated(View view, Bundle savedInstanceState)
        {
        }

        public virtual void OnActivityCreated(Bundle savedInstanceState)
        {
        }

        public virtual void OnViewStateRestored(Bundle savedInstanceState)
        {
        }

        public virtual void OnStart()
        {
        }

        public virtual void OnResume()
        {
        }

        public virtual void OnPause()
        {
        }

        public virtual void OnStop()
        {
        }

        public virtual void OnDestroyView()
        {
        }

        public virtual void OnDestroy()
        {
        }

        public virtual void OnDetach()
        {
        }

        public virtual void OnSaveInstanceState(Bundle outState)
        {
        }

        public virtual void OnHiddenChanged(bool hidden)
        {
        }

        public virtual void OnConfigurationChanged(Configuration newConfig)
        {
        }

        public virtual void OnLowMemory()
        {
        }

        public virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
        }

        public virtual void OnPrepareOptionsMenu(IMenu menu)
        {
        }

        public virtual bool OnOptionsItemSelected(IMenuItem item)
        {
            return false;
        }

        public virtual void OnInflate(Activity activity, IAttributeSet attrs, Bundle savedInstanceState)
        {
        }

        // ---- state machine

        internal void MoveTo(FragmentState target, ViewGroup containerOverride = null)
        {
            while (state < target)
            {
                switch (state)
                {
                    case FragmentState.Initializing:
                        OnAttach(Activity);
                        OnCreate(null);
                        var container = containerOverride ?? (containerId == 0 ? null : Activity.FindViewById(containerId) as ViewGroup);
                        var view = OnCreateView(LayoutInflater.From(Activity), container, null);
                        View = view;
                        if (view != null)
                        {
                            if (container != null && view.Parent == null && !IsInLayout)
                            {
                                container.AddView(view);
                            }
                            if (IsHidden)
                            {
                                view.Visibility = ViewStates.Gone;
                            }
                            OnViewCreated(view, null);
                        }
                        state = FragmentState.Created;
                        break;
                    case FragmentState.Created:
                        OnActivityCreated(null);
                        OnViewStateRestored(null);
                        state = FragmentState.ActivityCreated;
                        break;
                    case FragmentState.ActivityCreated:
                        OnStart();
                        state = FragmentState.Started;
                        break;
                    case FragmentState.Started:
                        OnResume();
                        state = FragmentState.Resumed;
                        break;
                }
            }
            while (state > target)
            {
                switch (state)
                {
                    case FragmentState.Resumed:
                        OnPause();
                        state = FragmentState.Started;
                        break;
                    case FragmentState.Started:
                        OnStop();
                        state = FragmentState.ActivityCreated;
                        break;
                    case FragmentState.ActivityCreated:
                    case FragmentState.Created:
                        OnDestroyView();
                        if (View != null && View.Parent is ViewGroup parent)
                        {
                            parent.RemoveView(View);
                        }
                        View = null;
                        OnDestroy();
                        OnDetach();
                        state = FragmentState.Initializing;
                        break;
                }
            }
        }

        /// <summary>A &lt;fragment android:name="..."&gt; element of a layout: creates the fragment in the activity and answers its view.</summary>
        internal static View InflateFragment(Context context, IAttributeSet attrs, ViewGroup parent)
        {
            var name = attrs.GetAttributeValue(ResourceTable.AndroidNamespace, "name") ?? attrs.ClassAttribute ?? attrs.GetAttributeValue(null, "class");
            var activity = context as Activity;
            if (activity == null)
            {
                throw new InflateException("A <fragment> can only be inflated in an activity: " + name);
            }
            var fragment = Instantiate(activity, name);
            var idText = attrs.GetAttributeValue(ResourceTable.AndroidNamespace, "id");
            fragment.Id = idText == null ? 0 : LayoutInflater.ResolveId(idText);
            fragment.Tag = attrs.GetAttributeValue(ResourceTable.AndroidNamespace, "tag");
            fragment.IsInLayout = true;
            fragment.OnInflate(activity, attrs, null);
            activity.FragmentManager.AddInLayout(fragment, parent);
            // A layout fragment whose OnCreateView returns null gets an empty placeholder View
            // here, unlike Android, which throws IllegalStateException because the fragment did
            // not create a view.
            var view = fragment.View ?? new View(activity);
            if (fragment.Id != 0)
            {
                view.Id = fragment.Id;
            }
            return view;
        }

        public override string ToString()
        {
            return GetType().Name + (Tag == null ? string.Empty : " (" + Tag + ")");
        }
    }

    [Register("android/app/FragmentManager", DoNotGenerateAcw = true)]
    public class FragmentManager : Java.Lang.Object
    {
        [Register("android/app/FragmentManager$OnBackStackChangedListener", DoNotGenerateAcw = true)]
        public interface IOnBackStackChangedListener : IJavaObject
        {
            void OnBackStackChanged();
        }

        readonly Activity activity;
        readonly List<Fragment> added = new List<Fragment>();
        readonly List<FragmentTransaction> backStack = new List<FragmentTransaction>();
        readonly List<FragmentTransaction> pending = new List<FragmentTransaction>();
        readonly List<IOnBackStackChangedListener> listeners = new List<IOnBackStackChangedListener>();
        FragmentState state;
        bool executing;

        internal FragmentManager(Activity activity)
        {
            this.activity = activity;
        }

        public event EventHandler BackStackChanged;

        /// <summary>Fragments currently added, in order.</summary>
        public IList<Fragment> Fragments
        {
            get { return added.ToList(); }
        }

        public int BackStackEntryCount
        {
            get { return backStack.Count; }
        }

        public bool IsDestroyed
        {
            get { return activity != null && activity.IsDestroyed; }
        }

        public FragmentTransaction BeginTransaction()
        {
            return new FragmentTransaction(this);
        }

        public Fragment FindFragmentById(int id)
        {
            return added.LastOrDefault(f => f.Id == id || f.containerId == id);
        }

        public Fragment FindFragmentByTag(string tag)
        {
            return tag == null ? null : added.LastOrDefault(f => f.Tag == tag);
        }

        public void AddOnBackStackChangedListener(IOnBackStackChangedListener listener)
        {
            listeners.Add(listener);
        }

        public void RemoveOnBackStackChangedListener(IOnBackStackChangedListener listener)
        {
            listeners.Remove(listener);
        }

        internal void Schedule(FragmentTransaction transaction)
        {
            pending.Add(transaction);
            new Handler().Post(() => ExecutePendingTransactions());
        }

        /// <summary>Runs committed transactions now; true when there were any.</summary>
        public bool ExecutePendingTransactions()
        {
            // A nested call returns false here, unlike Android, which throws IllegalStateException
            // on recursive entry.
            if (executing)
            {
                return false;
            }
            executing = true;
            var any = false;
            try
            {
                while (pending.Count > 0)
                {
                    var transaction = pending[0];
                    pending.RemoveAt(0);
                    transaction.Run(false);
                    if (transaction.BackStackName != null || transaction.AddedToBackStack)
                    {
                        backStack.Add(transaction);
                        NotifyBackStack();
                    }
                    any = true;
                }
            }
            finally
            {
                executing = false;
            }
            return any;
        }

        public void PopBackStack()
        {
            new Handler().Post(() => PopBackStackImmediate());
        }

        public bool PopBackStackImmediate()
        {
            ExecutePendingTransactions();
            if (backStack.Count == 0)
            {
                return false;
            }
            var last = backStack[backStack.Count - 1];
            backStack.RemoveAt(backStack.Count - 1);
            last.Run(true);
            NotifyBackStack();
            return true;
        }

        void NotifyBackStack()
        {
            foreach (var listener in listeners.ToArray())
            {
                listener.OnBackStackChanged();
            }
            var handler = BackStackChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        internal void AddFragment(Fragment fragment, int containerId, string tag)
        {
            // Adding a fragment that is already added is ignored here, unlike Android, which
            // throws IllegalStateException.
            if (added.Contains(fragment))
            {
                return;
            }
            fragment.Activity = activity;
            fragment.FragmentManager = this;
            fragment.containerId = containerId;
            if (containerId != 0 && fragment.Id == 0)
            {
                fragment.Id = containerId;
            }
            if (tag != null)
            {
                fragment.Tag = tag;
            }
            fragment.IsAdded = true;
            fragment.IsRemoving = false;
            added.Add(fragment);
            fragment.MoveTo(state);
        }

        internal void AddInLayout(Fragment fragment, ViewGroup parent)
        {
            fragment.Activity = activity;
            fragment.FragmentManager = this;
            fragment.IsAdded = true;
            added.Add(fragment);
            fragment.MoveTo(state < FragmentState.Created ? FragmentState.Created : state, parent);
        }

        internal void RemoveFragment(Fragment fragment)
        {
            if (!added.Remove(fragment))
            {
                return;
            }
            fragment.IsRemoving = true;
            fragment.MoveTo(FragmentState.Initializing);
            fragment.IsAdded = false;
        }

        internal void ShowFragment(Fragment fragment, bool show)
        {
            if (fragment.IsHidden == !show)
            {
                return;
            }
            fragment.IsHidden = !show;
            if (fragment.View != null)
            {
                fragment.View.Visibility = show ? ViewStates.Visible : ViewStates.Gone;
            }
            fragment.OnHiddenChanged(!show);
        }

        internal IEnumerable<Fragment> InContainer(int containerId)
        {
            return added.Where(f => f.containerId == containerId).ToList();
        }

        internal void MoveTo(FragmentState target)
        {
            state = target;
            foreach (var fragment in added.ToArray())
            {
                fragment.MoveTo(target);
            }
            if (target == FragmentState.Initializing)
            {
                added.Clear();
            }
        }

        internal void CreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            foreach (var fragment in added.Where(f => f.HasOptionsMenu && f.MenuVisibility && !f.IsHidden).ToArray())
            {
                fragment.OnCreateOptionsMenu(menu, inflater);
                fragment.OnPrepareOptionsMenu(menu);
            }
        }

        internal bool OptionsItemSelected(IMenuItem item)
        {
            return added.Where(f => f.HasOptionsMenu && f.MenuVisibility && !f.IsHidden).ToArray().Any(f => f.OnOptionsItemSelected(item));
        }
    }

    public enum FragmentTransit
    {
        None = 0,
        EnterMask = 4096,
        ExitMask = 8192,
        FragmentOpen = 4097,
        FragmentClose = 8194,
        FragmentFade = 4099,
    }

    /// <summary>Add/Replace/Remove/Show/Hide/Attach/Detach, run on the main loop after Commit (or at ExecutePendingTransactions).</summary>
    [Register("android/app/FragmentTransaction", DoNotGenerateAcw = true)]
    public class FragmentTransaction : Java.Lang.Object
    {
        sealed class Operation
        {
            public string Kind;
            public int ContainerId;
            public Fragment Fragment;
            public string Tag;
            public List<Fragment> Removed = new List<Fragment>();
        }

        readonly FragmentManager manager;
        readonly List<Operation> operations = new List<Operation>();
        bool committed;

        internal FragmentTransaction(FragmentManager manager)
        {
            this.manager = manager;
        }

        internal string BackStackName { get; private set; }
        internal bool AddedToBackStack { get; private set; }

        public bool IsEmpty
        {
            get { return operations.Count == 0; }
        }

        FragmentTransaction Op(string kind, int containerId, Fragment fragment, string tag)
        {
            operations.Add(new Operation { Kind = kind, ContainerId = containerId, Fragment = fragment, Tag = tag });
            return this;
        }

        public FragmentTransaction Add(Fragment fragment, string tag) { return Op("add", 0, fragment, tag); }
        public FragmentTransaction Add(int containerViewId, Fragment fragment) { return Op("add", containerViewId, fragment, null); }
        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag) { return Op("add", containerViewId, fragment, tag); }
        public FragmentTransaction Replace(int containerViewId, Fragment fragment) { return Op("replace", containerViewId, fragment, null); }
        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag) { return Op("replace", containerViewId, fragment, tag); }
        public FragmentTransaction Remove(Fragment fragment) { return Op("remove", 0, fragment, null); }
        public FragmentTransaction Hide(Fragment fragment) { return Op("hide", 0, fragment, null); }
        public FragmentTransaction Show(Fragment fragment) { return Op("show", 0, fragment, null); }
        /// <summary>
        /// Detach is recorded as a remove, so the fragment is fully destroyed and detached and
        /// IsDetached is never set, unlike Android, which only destroys the view and keeps the
        /// fragment in the manager; Attach likewise re-creates it from scratch.
        /// </summary>
        public FragmentTransaction Detach(Fragment fragment) { return Op("remove", 0, fragment, null); }
        public FragmentTransaction Attach(Fragment fragment) { return Op("add", fragment == null ? 0 : fragment.containerId, fragment, null); }

        public FragmentTransaction AddToBackStack(string name)
        {
            AddedToBackStack = true;
            BackStackName = name;
            return this;
        }

        public FragmentTransaction DisallowAddToBackStack()
        {
            AddedToBackStack = false;
            return this;
        }

        /// <summary>
        /// Animations, transitions and bread crumb titles are ignored here, unlike Android, which
        /// records them on the transaction.
        /// </summary>
        public FragmentTransaction SetCustomAnimations(int enter, int exit)
        {
            return this;
        }

        public FragmentTransaction SetCustomAnimations(int enter, int exit, int popEnter, int popExit)
        {
            return this;
        }

        public FragmentTransaction SetTransition(FragmentTransit transit)
        {
            return this;
        }

        public FragmentTransaction SetBreadCrumbTitle(string text)
        {
            return this;
        }

        /// <summary>
        /// Always returns 0, unlike Android, which returns the back stack index when the
        /// transaction is added to the back stack and -1 otherwise; no saved-state check is made,
        /// so CommitAllowingStateLoss behaves the same.
        /// </summary>
        public int Commit()
        {
            if (committed)
            {
                throw new Java.Lang.IllegalStateException("commit already called");
            }
            committed = true;
            manager.Schedule(this);
            return 0;
        }

        public int CommitAllowingStateLoss()
        {
            return Commit();
        }

        internal void Run(bool reverse)
        {
            if (!reverse)
            {
                foreach (var op in operations)
                {
                    switch (op.Kind)
                    {
                        case "add":
                            manager.AddFragment(op.Fragment, op.ContainerId, op.Tag);
                            break;
                        case "replace":
                            op.Removed.Clear();
                            foreach (var old in manager.InContainer(op.ContainerId))
                            {
                                if (old != op.Fragment)
                                {
                                    op.Removed.Add(old);
                                    manager.RemoveFragment(old);
                                }
                            }
                            manager.AddFragment(op.Fragment, op.ContainerId, op.Tag);
                            break;
                        case "remove":
                            manager.RemoveFragment(op.Fragment);
                            break;
                        case "hide":
                            manager.ShowFragment(op.Fragment, false);
                            break;
                        case "show":
                            manager.ShowFragment(op.Fragment, true);
                            break;
                    }
                }
                return;
            }
            foreach (var op in Enumerable.Reverse(operations))
            {
                switch (op.Kind)
                {
                    case "add":
                        manager.RemoveFragment(op.Fragment);
                        break;
                    case "replace":
                        manager.RemoveFragment(op.Fragment);
                        foreach (var old in op.Removed)
                        {
                            manager.AddFragment(old, old.containerId, old.Tag);
                        }
                        break;
                    case "remove":
                        manager.AddFragment(op.Fragment, op.Fragment.containerId, op.Fragment.Tag);
                        break;
                    case "hide":
                        manager.ShowFragment(op.Fragment, true);
                        break;
                    case "show":
                        manager.ShowFragment(op.Fragment, false);
                        break;
                }
            }
        }
    }
}

namespace Android.Util
{
    [Register("android/util/AndroidRuntimeException", DoNotGenerateAcw = true)]
    public class AndroidRuntimeException : Java.Lang.RuntimeException
    {
        public AndroidRuntimeException(string name)
            : base(name)
        {
        }
    }
}
