// Stand-in for MvvmCross 3 (Cirrious.MvvmCross.Droid.FullFragging, .Fragments, .Fragments.EventSource): MvxFragment on Android.App.Fragment, its event source, MvxSimpleLayoutInflater and the library's designer Resource class.
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Cirrious.CrossCore.Core;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Cirrious.MvvmCross.Droid.FullFragging.Fragments.EventSource;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;

namespace Cirrious.MvvmCross.Droid.FullFragging
{
    /// <summary>
    /// Designer resource ids of the Android library (written by the app's Resource.UpdateIdValues).
    /// </summary>
    public partial class Resource
    {
        public partial class String
        {
            public static int ApplicationName = 0;
            public static int Hello = 0;
        }
    }
}

namespace Cirrious.MvvmCross.Droid.FullFragging.Fragments.EventSource
{
    /// <summary>
    /// Only view creation, view destruction and disposal are exposed, unlike the MvvmCross event
    /// source fragment, which also raises events for attach, create, start, resume, pause, stop,
    /// destroy, detach and saving instance state.
    /// </summary>
    public interface IMvxEventSourceFragment
    {
        event EventHandler<MvxValueEventArgs<MvxCreateViewParameters>> CreateViewCalled;
        event EventHandler DestroyViewCalled;
        event EventHandler DisposeCalled;
    }

    public class MvxCreateViewParameters
    {
        public MvxCreateViewParameters(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            Inflater = inflater;
            Container = container;
            SavedInstanceState = savedInstanceState;
        }

        public LayoutInflater Inflater { get; private set; }
        public ViewGroup Container { get; private set; }
        public Bundle SavedInstanceState { get; private set; }
    }

    /// <summary>
    /// A fragment that raises an event when its view is created or destroyed and when disposed.
    /// </summary>
    public class MvxEventSourceFragment : Fragment, IMvxEventSourceFragment
    {
        public MvxEventSourceFragment()
        {
        }

        protected MvxEventSourceFragment(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public event EventHandler<MvxValueEventArgs<MvxCreateViewParameters>> CreateViewCalled;
        public event EventHandler DestroyViewCalled;
        public event EventHandler DisposeCalled;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            Raise(CreateViewCalled, new MvxCreateViewParameters(inflater, container, savedInstanceState));
            return base.OnCreateView(inflater, container, savedInstanceState);
        }

        public override void OnDestroyView()
        {
            Raise(DestroyViewCalled);
            base.OnDestroyView();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Raise(DisposeCalled);
            }

            base.Dispose(disposing);
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void Raise<T>(EventHandler<MvxValueEventArgs<T>> handler, T value)
        {
            if (handler != null)
            {
                handler(this, new MvxValueEventArgs<T>(value));
            }
        }
    }
}

namespace Cirrious.MvvmCross.Droid.FullFragging.Fragments
{
    /// <summary>
    /// Wraps a LayoutInflater as an IMvxLayoutInflater.
    /// </summary>
    public class MvxSimpleLayoutInflater : IMvxLayoutInflater
    {
        private readonly LayoutInflater _layoutInflater;

        public MvxSimpleLayoutInflater(LayoutInflater layoutInflater)
        {
            _layoutInflater = layoutInflater;
        }

        public LayoutInflater LayoutInflater
        {
            get { return _layoutInflater; }
        }
    }

    public interface IMvxFragmentView : IMvxBindingContextOwner, IMvxView
    {
    }

    /// <summary>
    /// A fragment with a binding context whose DataContext is its ViewModel. OnCreateView gives
    /// the context the fragment's inflater, so this.BindingInflate(layoutId, container) binds the
    /// layout against the view model; bindings are cleared when the view is destroyed.
    /// </summary>
    public class MvxFragment : MvxEventSourceFragment, IMvxFragmentView
    {
        private object _dataContext;

        public MvxFragment()
        {
            BindingContext = new MvxFragmentBindingContext(this);
            CreateViewCalled += (sender, args) => EnsureBindingContextIsSet(args.Value.Inflater);
            DestroyViewCalled += (sender, args) => this.ClearAllBindings();
            DisposeCalled += (sender, args) => this.ClearAllBindings();
        }

        protected MvxFragment(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            BindingContext = new MvxFragmentBindingContext(this);
            CreateViewCalled += (sender, args) => EnsureBindingContextIsSet(args.Value.Inflater);
            DestroyViewCalled += (sender, args) => this.ClearAllBindings();
            DisposeCalled += (sender, args) => this.ClearAllBindings();
        }

        public IMvxBindingContext BindingContext { get; set; }

        public object DataContext
        {
            get { return _dataContext; }
            set
            {
                _dataContext = value;
                if (BindingContext != null)
                {
                    BindingContext.DataContext = value;
                }
            }
        }

        public virtual IMvxViewModel ViewModel
        {
            get { return DataContext as IMvxViewModel; }
            set
            {
                DataContext = value;
                OnViewModelSet();
            }
        }

        public virtual void OnViewModelSet()
        {
        }

        public string UniqueImmutableCacheTag
        {
            get { return Tag; }
        }

        private void EnsureBindingContextIsSet(LayoutInflater inflater)
        {
            var androidContext = BindingContext as IMvxAndroidBindingContext;
            if (androidContext == null)
            {
                BindingContext = new MvxFragmentBindingContext(this) { DataContext = _dataContext };
                androidContext = (IMvxAndroidBindingContext)BindingContext;
            }

            if (inflater != null)
            {
                androidContext.LayoutInflaterHolder = new MvxSimpleLayoutInflater(inflater);
            }
        }

        /// <summary>
        /// A binding context inflating in the fragment's activity.
        /// </summary>
        private sealed class MvxFragmentBindingContext : MvxAndroidBindingContext
        {
            private readonly Fragment _fragment;

            public MvxFragmentBindingContext(Fragment fragment)
                : base(null, null)
            {
                _fragment = fragment;
            }

            protected override Context DroidContext
            {
                get { return _fragment.Activity; }
            }
        }
    }
}
