// Stand-in for MvvmCross 3 (Cirrious.MvvmCross.Droid.Views): MvxActivity, MvxSplashScreenActivity, the Android presenter, view-model loading from intents and the activity lifecycle adapter.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.Droid.Platform;
using Cirrious.CrossCore.Droid.Views;
using Cirrious.CrossCore.Exceptions;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Cirrious.MvvmCross.Droid.Platform;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;

namespace Cirrious.MvvmCross.Droid.Views
{
    public interface IMvxStartActivityForResult
    {
        void MvxInternalStartActivityForResult(Intent intent, int requestCode);
    }

    /// <summary>
    /// An Android view (activity) of a view model.
    /// </summary>
    public interface IMvxAndroidView : IMvxView, IMvxLayoutInflater, IMvxStartActivityForResult
    {
    }

    public interface IMvxAndroidSplashScreenActivity
    {
        void InitializationComplete();
    }

    public interface IMvxAndroidViewPresenter : IMvxViewPresenter
    {
    }

    /// <summary>
    /// Loads a view's view model from the intent that started it: a request serialized in the
    /// extras ("MvxLaunchData"), an in-memory view model ("MvxSubViewModelKey"), or, without
    /// either (e.g. the launcher intent), the default request for the view's view-model type.
    /// </summary>
    public interface IMvxAndroidViewModelLoader
    {
        IMvxViewModel Load(Intent intent, IMvxBundle savedState);
        IMvxViewModel Load(Intent intent, IMvxBundle savedState, Type viewModelTypeHint);
    }

    public interface IMvxAndroidViewModelRequestTranslator
    {
        Intent GetIntentFor(MvxViewModelRequest request);
        Tuple<Intent, int> GetIntentWithKeyFor(IMvxViewModel existingViewModelToUse);
        void RemoveSubViewModelWithKey(int key);
    }

    /// <summary>
    /// Request to intent and back. Requests travel as text made by the navigation serializer
    /// (type name, parameter and presentation values, requested-by); view-model instances stay
    /// in memory under an integer key.
    /// </summary>
    public class MvxAndroidViewsContainer : MvxViewsContainer, IMvxAndroidViewModelLoader, IMvxAndroidViewModelRequestTranslator
    {
        public const string ExtrasKey = "MvxLaunchData";
        public const string SubViewModelKey = "MvxSubViewModelKey";

        private static readonly Dictionary<int, IMvxViewModel> SubViewModels = new Dictionary<int, IMvxViewModel>();
        private static int _nextKey;

        private readonly Context _applicationContext;

        public MvxAndroidViewsContainer(Context applicationContext)
        {
            _applicationContext = applicationContext;
        }

        public virtual IMvxViewModel Load(Intent intent, IMvxBundle savedState)
        {
            return Load(intent, savedState, null);
        }

        public virtual IMvxViewModel Load(Intent intent, IMvxBundle savedState, Type viewModelTypeHint)
        {
            // A null intent here falls through to loading the view model named by the type hint.
            // MvvmCross 3 instead logs an error and returns null for a null intent.
            if (intent == null || intent.Action == Intent.ActionMain || intent.Extras == null
                || (!intent.HasExtra(ExtrasKey) && !intent.HasExtra(SubViewModelKey)))
            {
                return CreateViewModelFromType(viewModelTypeHint, savedState);
            }

            if (intent.HasExtra(SubViewModelKey))
            {
                var key = intent.GetIntExtra(SubViewModelKey, 0);
                lock (SubViewModels)
                {
                    IMvxViewModel existing;
                    if (SubViewModels.TryGetValue(key, out existing))
                    {
                        return existing;
                    }
                }

                // When a sub-view-model key has no stored view model, this stub only warns and
                // falls back to the type hint. MvvmCross 3 throws an MvxException when the
                // embedded view model is not found.
                Mvx.Warning("Sub view model {0} not found", key);
                return CreateViewModelFromType(viewModelTypeHint, savedState);
            }

            var text = intent.GetStringExtra(ExtrasKey);
            var request = MvxViewModelRequestText.Read(text);
            if (request == null)
            {
                return CreateViewModelFromType(viewModelTypeHint, savedState);
            }

            var loader = Mvx.Resolve<IMvxViewModelLoader>();
            return loader.LoadViewModel(request, savedState);
        }

        private static IMvxViewModel CreateViewModelFromType(Type viewModelType, IMvxBundle savedState)
        {
            if (viewModelType == null || !typeof(IMvxViewModel).IsAssignableFrom(viewModelType) || viewModelType.IsAbstract)
            {
                return null;
            }

            var loader = Mvx.Resolve<IMvxViewModelLoader>();
            return loader.LoadViewModel(MvxViewModelRequest.GetDefaultRequest(viewModelType), savedState);
        }

        public virtual Intent GetIntentFor(MvxViewModelRequest request)
        {
            var viewType = GetViewType(request.ViewModelType);
            if (viewType == null)
            {
                throw new MvxException("View Type not found for " + request.ViewModelType);
            }

            var intent = new Intent(_applicationContext, viewType);
            intent.PutExtra(ExtrasKey, MvxViewModelRequestText.Write(request));
            intent.AddFlags(ActivityFlags.NewTask);
            return intent;
        }

        public virtual Tuple<Intent, int> GetIntentWithKeyFor(IMvxViewModel existingViewModelToUse)
        {
            var request = new MvxViewModelRequest(existingViewModelToUse.GetType(), null, null, MvxRequestedBy.Unknown);
            var intent = GetIntentFor(request);
            int key;
            lock (SubViewModels)
            {
                key = ++_nextKey;
                SubViewModels[key] = existingViewModelToUse;
            }

            intent.RemoveExtra(ExtrasKey);
            intent.PutExtra(SubViewModelKey, key);
            return Tuple.Create(intent, key);
        }

        public virtual void RemoveSubViewModelWithKey(int key)
        {
            lock (SubViewModels)
            {
                SubViewModels.Remove(key);
            }
        }
    }

    /// <summary>
    /// A view-model request as text: through the registered navigation serializer, as a record
    /// with the view-model type's assembly-qualified name.
    /// </summary>
    public static class MvxViewModelRequestText
    {
        public class Record
        {
            public string ViewModelTypeName { get; set; }
            public Dictionary<string, string> ParameterValues { get; set; }
            public Dictionary<string, string> PresentationValues { get; set; }
            public MvxRequestedByType RequestedByType { get; set; }
            public string RequestedByAdditionalInfo { get; set; }
        }

        public static string Write(MvxViewModelRequest request)
        {
            var record = new Record
            {
                ViewModelTypeName = request.ViewModelType == null ? null : request.ViewModelType.AssemblyQualifiedName,
                ParameterValues = request.ParameterValues == null ? null : new Dictionary<string, string>(request.ParameterValues),
                PresentationValues = request.PresentationValues == null ? null : new Dictionary<string, string>(request.PresentationValues),
                RequestedByType = request.RequestedBy == null ? MvxRequestedByType.Unknown : request.RequestedBy.Type,
                RequestedByAdditionalInfo = request.RequestedBy == null ? null : request.RequestedBy.AdditionalInfo
            };
            return Serializer.SerializeObject(record);
        }

        public static MvxViewModelRequest Read(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }

            Record record;
            try
            {
                record = Serializer.DeserializeObject<Record>(text);
            }
            catch (Exception exception)
            {
                Mvx.Error("Cannot read view model request {0}: {1}", text, exception.Message);
                return null;
            }

            var type = record == null || record.ViewModelTypeName == null ? null : Type.GetType(record.ViewModelTypeName, false);
            if (type == null)
            {
                Mvx.Error("View model type not found in request {0}", text);
                return null;
            }

            return new MvxViewModelRequest
            {
                ViewModelType = type,
                ParameterValues = record.ParameterValues ?? new Dictionary<string, string>(),
                PresentationValues = record.PresentationValues,
                RequestedBy = new MvxRequestedBy(record.RequestedByType, record.RequestedByAdditionalInfo)
            };
        }

        private static Cirrious.CrossCore.Platform.IMvxTextSerializer Serializer
        {
            get
            {
                IMvxNavigationSerializer navigation;
                if (Mvx.TryResolve(out navigation) && navigation.Serializer != null)
                {
                    return navigation.Serializer;
                }

                return Mvx.Resolve<Cirrious.CrossCore.Platform.IMvxJsonConverter>();
            }
        }
    }

    /// <summary>
    /// Shows a view-model request by starting the activity named after the view model (through the
    /// current top activity); closing a view model finishes the activity showing it.
    /// </summary>
    public class MvxAndroidViewPresenter : MvxViewPresenter, IMvxAndroidViewPresenter
    {
        protected Activity Activity
        {
            get { return Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity; }
        }

        public override void Show(MvxViewModelRequest request)
        {
            var intent = CreateIntentForRequest(request);
            Show(intent);
        }

        protected virtual void Show(Intent intent)
        {
            var activity = Activity;
            if (activity == null)
            {
                Mvx.Warning("Cannot Resolve current top activity");
                return;
            }

            activity.StartActivity(intent);
        }

        protected Intent CreateIntentForRequest(MvxViewModelRequest request)
        {
            var requestTranslator = Mvx.Resolve<IMvxAndroidViewModelRequestTranslator>();
            var instanceRequest = request as MvxViewModelInstanceRequest;
            if (instanceRequest != null)
            {
                return requestTranslator.GetIntentWithKeyFor(instanceRequest.ViewModelInstance).Item1;
            }

            return requestTranslator.GetIntentFor(request);
        }

        public override void Close(IMvxViewModel viewModel)
        {
            var activity = Activity;
            var currentView = activity as IMvxView;
            if (currentView == null)
            {
                Mvx.Warning("Ignoring close for viewmodel - rootframe has no current page");
                return;
            }

            if (currentView.ViewModel != viewModel)
            {
                Mvx.Warning("Ignoring close for viewmodel - rootframe's current page is not the view for the requested viewmodel");
                return;
            }

            activity.Finish();
        }
    }

    /// <summary>
    /// The view dispatcher of Android: main-thread work on the main loop, requests to the presenter.
    /// </summary>
    public class MvxAndroidViewDispatcher : MvxAndroidMainThreadDispatcher, IMvxViewDispatcher
    {
        private readonly IMvxAndroidViewPresenter _presenter;

        public MvxAndroidViewDispatcher(IMvxAndroidViewPresenter presenter)
        {
            _presenter = presenter;
        }

        public bool ShowViewModel(MvxViewModelRequest request)
        {
            return RequestMainThreadAction(() => _presenter.Show(request));
        }

        public bool ChangePresentation(MvxPresentationHint hint)
        {
            return RequestMainThreadAction(() => _presenter.ChangePresentation(hint));
        }
    }

    /// <summary>
    /// The in-memory view models of activities that saved their state (restored on re-create).
    /// </summary>
    public static class MvxSingleViewModelCache
    {
        public const string BundleCacheKey = "__mvxVMCacheKey";

        private static IMvxViewModel _cached;
        private static int _cachedKey;
        private static int _nextKey;

        public static void Cache(IMvxViewModel viewModel, Bundle bundle)
        {
            var key = ++_nextKey;
            _cached = viewModel;
            _cachedKey = key;
            bundle.PutInt(BundleCacheKey, key);
        }

        public static IMvxViewModel GetAndClear(Bundle bundle)
        {
            if (bundle == null || _cached == null)
            {
                return null;
            }

            var key = bundle.GetInt(BundleCacheKey);
            var cached = key == _cachedKey ? _cached : null;
            _cached = null;
            return cached;
        }
    }

    /// <summary>
    /// What the MvvmCross activities do at each lifecycle step (AddEventListeners hooks it up):
    /// setup on create (except the splash screen), the view model loaded from the intent when
    /// none was given, the lifetime monitor told of create/start/resume/pause/stop/destroy,
    /// bindings cleared on destroy.
    /// </summary>
    public static class MvxActivityViewExtensions
    {
        public static void AddEventListeners(this IMvxEventSourceActivity activity)
        {
            if (activity is IMvxAndroidView)
            {
                new MvxActivityAdapter(activity);
            }
        }

        public static void EnsureSetupInitialized(this IMvxAndroidView androidView)
        {
            if (androidView is IMvxAndroidSplashScreenActivity)
            {
                return;
            }

            var activity = androidView as Activity;
            if (activity == null)
            {
                return;
            }

            var setup = MvxAndroidSetupSingleton.EnsureSingletonAvailable(activity.ApplicationContext);
            setup.EnsureInitialized(androidView.GetType());
        }

        public static void OnViewCreate(this IMvxAndroidView androidView, Bundle bundle)
        {
            if (androidView.ViewModel != null)
            {
                return;
            }

            if (!MvxAndroidSetupSingleton.IsInitialized)
            {
                return;
            }

            var cached = MvxSingleViewModelCache.GetAndClear(bundle);
            var viewModel = cached ?? androidView.LoadViewModel(bundle);
            if (viewModel != null)
            {
                androidView.ViewModel = viewModel;
            }
        }

        public static IMvxViewModel LoadViewModel(this IMvxAndroidView androidView, Bundle savedState)
        {
            // The splash screen shows no view model of its own.
            if (androidView is IMvxAndroidSplashScreenActivity)
            {
                return null;
            }

            var activity = androidView as Activity;
            var viewModelType = androidView.FindAssociatedViewModelTypeOrNull();
            IMvxAndroidViewModelLoader loader;
            if (!Mvx.TryResolve(out loader))
            {
                return null;
            }

            // This stub passes null as the saved state, so the bundle given to LoadViewModel never
            // reaches the loader. MvvmCross 3 passes the saved state through to Load.
            return loader.Load(activity == null ? null : activity.Intent, null, viewModelType);
        }

        /// <summary>
        /// The view model type of a view: the type of its most derived ViewModel property if that
        /// names a concrete view model, else the view model named after it (XView / XActivity / X
        /// -> XViewModel).
        /// </summary>
        public static Type FindAssociatedViewModelTypeOrNull(this IMvxView view)
        {
            if (view == null)
            {
                return null;
            }

            for (var type = view.GetType(); type != null && type != typeof(object); type = type.BaseType)
            {
                var property = type.GetProperty("ViewModel", BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (property != null && typeof(IMvxViewModel).IsAssignableFrom(property.PropertyType)
                    && property.PropertyType != typeof(IMvxViewModel) && !property.PropertyType.IsAbstract)
                {
                    return property.PropertyType;
                }
            }

            return MvxViewModelByNameLookup.Find(view.GetType());
        }

        public static void OnLifetimeEvent(this IMvxAndroidView androidView, Action<IMvxAndroidActivityLifetimeListener, Activity> report)
        {
            var activity = androidView as Activity;
            if (activity == null)
            {
                return;
            }

            IMvxAndroidActivityLifetimeListener listener;
            if (!Mvx.TryResolve(out listener))
            {
                listener = MvxAndroidLifetimeMonitor.Instance;
            }

            report(listener, activity);
        }
    }

    /// <summary>
    /// View models by name, across the loaded assemblies (those of the app first).
    /// </summary>
    public static class MvxViewModelByNameLookup
    {
        public static Type Find(Type viewType)
        {
            var names = new List<string>();
            var name = viewType.Name;
            if (name.EndsWith("View", StringComparison.Ordinal))
            {
                names.Add(name.Substring(0, name.Length - 4) + "ViewModel");
            }

            if (name.EndsWith("Activity", StringComparison.Ordinal))
            {
                names.Add(name.Substring(0, name.Length - 8) + "ViewModel");
            }

            names.Add(name + "ViewModel");
            var assemblies = new List<Assembly>();
            IMvxApplication app;
            if (Mvx.TryResolve(out app))
            {
                assemblies.Add(app.GetType().Assembly);
            }

            assemblies.AddRange(AppDomain.CurrentDomain.GetAssemblies().Where(a => !assemblies.Contains(a)));
            foreach (var candidate in names)
            {
                foreach (var assembly in assemblies)
                {
                    Type[] types;
                    try
                    {
                        types = assembly.GetTypes();
                    }
                    catch (ReflectionTypeLoadException exception)
                    {
                        types = exception.Types.Where(t => t != null).ToArray();
                    }

                    var match = types.FirstOrDefault(t => t.Name == candidate && typeof(IMvxViewModel).IsAssignableFrom(t) && !t.IsAbstract);
                    if (match != null)
                    {
                        return match;
                    }
                }
            }

            return null;
        }
    }

    /// <summary>
    /// Listens to an event-source activity that is an IMvxAndroidView.
    /// </summary>
    public class MvxActivityAdapter
    {
        private readonly IMvxEventSourceActivity _eventSource;

        public MvxActivityAdapter(IMvxEventSourceActivity eventSource)
        {
            _eventSource = eventSource;
            eventSource.CreateWillBeCalled += (sender, args) => OnCreateWillBeCalled(args.Value);
            eventSource.CreateCalled += (sender, args) => OnCreateCalled(args.Value);
            eventSource.StartCalled += (sender, args) => AndroidView.OnLifetimeEvent((listener, activity) => listener.OnStart(activity));
            eventSource.RestartCalled += (sender, args) => AndroidView.OnLifetimeEvent((listener, activity) => listener.OnRestart(activity));
            eventSource.ResumeCalled += (sender, args) => AndroidView.OnLifetimeEvent((listener, activity) => listener.OnResume(activity));
            eventSource.PauseCalled += (sender, args) => AndroidView.OnLifetimeEvent((listener, activity) => listener.OnPause(activity));
            eventSource.StopCalled += (sender, args) => AndroidView.OnLifetimeEvent((listener, activity) => listener.OnStop(activity));
            eventSource.DestroyCalled += (sender, args) => OnDestroyCalled();
            eventSource.DisposeCalled += (sender, args) => ClearBindings();
            eventSource.SaveInstanceStateCalled += (sender, args) => OnSaveInstanceState(args.Value);
        }

        protected IMvxAndroidView AndroidView
        {
            get { return (IMvxAndroidView)_eventSource; }
        }

        protected virtual void OnCreateWillBeCalled(Bundle bundle)
        {
            AndroidView.EnsureSetupInitialized();
            AndroidView.OnLifetimeEvent((listener, activity) => listener.OnCreate(activity));
        }

        protected virtual void OnCreateCalled(Bundle bundle)
        {
            AndroidView.OnViewCreate(bundle);
        }

        protected virtual void OnDestroyCalled()
        {
            AndroidView.OnLifetimeEvent((listener, activity) => listener.OnDestroy(activity));
            ClearBindings();
        }

        protected virtual void OnSaveInstanceState(Bundle bundle)
        {
            var viewModel = AndroidView.ViewModel;
            if (viewModel == null || bundle == null)
            {
                return;
            }

            MvxSingleViewModelCache.Cache(viewModel, bundle);
        }

        private void ClearBindings()
        {
            var owner = _eventSource as IMvxBindingContextOwner;
            if (owner != null)
            {
                owner.ClearAllBindings();
            }
        }
    }

    /// <summary>
    /// The view of one view model: its ViewModel is the DataContext of its binding context, so
    /// SetContentView(layoutId) binding-inflates the layout against it. Without a ViewModel set
    /// before OnCreate, the view model comes from the starting intent.
    /// </summary>
    public abstract class MvxActivity : MvxEventSourceActivity, IMvxAndroidView, IMvxBindingContextOwner
    {
        protected MvxActivity()
        {
            BindingContext = new MvxAndroidBindingContext(this, this);
            this.AddEventListeners();
        }

        protected MvxActivity(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            BindingContext = new MvxAndroidBindingContext(this, this);
            this.AddEventListeners();
        }

        public object DataContext
        {
            get { return BindingContext.DataContext; }
            set { BindingContext.DataContext = value; }
        }

        public IMvxViewModel ViewModel
        {
            get { return DataContext as IMvxViewModel; }
            set
            {
                DataContext = value;
                OnViewModelSet();
            }
        }

        public IMvxAndroidBindingContext BindingContext { get; set; }

        IMvxBindingContext IMvxBindingContextOwner.BindingContext
        {
            get { return BindingContext; }
            set { BindingContext = (IMvxAndroidBindingContext)value; }
        }

        public void MvxInternalStartActivityForResult(Intent intent, int requestCode)
        {
            StartActivityForResult(intent, requestCode);
        }

        protected virtual void OnViewModelSet()
        {
        }

        public override void SetContentView(int layoutResId)
        {
            var view = this.BindingInflate(layoutResId, null);
            SetContentView(view);
        }
    }

    /// <summary>
    /// The first screen: shows its layout, runs the MvvmCross setup (first part at once, the rest
    /// posted on the main loop), then calls TriggerFirstNavigate (default: IMvxAppStart.Start()).
    /// </summary>
    public abstract class MvxSplashScreenActivity : MvxActivity, IMvxAndroidSplashScreenActivity
    {
        protected const int NoContent = 0;

        private readonly int _resourceId;
        private bool _isResumed;
        private bool _navigated;

        protected MvxSplashScreenActivity(int resourceId = NoContent)
        {
            _resourceId = resourceId;
        }

        protected virtual void RequestWindowFeatures()
        {
            RequestWindowFeature(WindowFeatures.NoTitle);
        }

        protected override void OnCreate(Bundle bundle)
        {
            RequestWindowFeatures();
            var setup = MvxAndroidSetupSingleton.EnsureSingletonAvailable(ApplicationContext);
            setup.InitializeFromSplashScreen(this);
            base.OnCreate(bundle);
            if (_resourceId != NoContent)
            {
                SetContentView(_resourceId);
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            _isResumed = true;
            var setup = MvxAndroidSetupSingleton.EnsureSingletonAvailable(ApplicationContext);
            setup.InitializeFromSplashScreen(this);
        }

        protected override void OnPause()
        {
            _isResumed = false;
            var setup = MvxAndroidSetupSingleton.EnsureSingletonAvailable(ApplicationContext);
            setup.RemoveSplashScreen(this);
            base.OnPause();
        }

        public virtual void InitializationComplete()
        {
            lock (this)
            {
                // The _navigated flag means this stub navigates at most once per splash activity.
                // MvvmCross 3 calls TriggerFirstNavigate on every InitializationComplete that
                // arrives while the splash screen is resumed.
                if (!_isResumed || _navigated)
                {
                    return;
                }

                _navigated = true;
            }

            TriggerFirstNavigate();
        }

        protected virtual void TriggerFirstNavigate()
        {
            var starter = Mvx.Resolve<IMvxAppStart>();
            starter.Start();
        }
    }

    /// <summary>
    /// The old Fragging base of fragment activities (here on Android.App.Activity).
    /// </summary>
    public abstract class MvxEventSourceFragmentActivity : MvxEventSourceActivity
    {
        protected MvxEventSourceFragmentActivity()
        {
        }

        protected MvxEventSourceFragmentActivity(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
