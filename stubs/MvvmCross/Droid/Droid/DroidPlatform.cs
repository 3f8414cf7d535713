// Stand-in for MvvmCross 3 (Cirrious.MvvmCross.Droid.Platform): MvxAndroidSetup (the Android setup sequence) and the setup singleton the activities use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;
using Cirrious.CrossCore.Droid;
using Cirrious.CrossCore.Droid.Platform;
using Cirrious.CrossCore.Exceptions;
using Cirrious.CrossCore.Platform;
using Cirrious.MvvmCross.Binding.Bindings.Target.Construction;
using Cirrious.MvvmCross.Binding.Combiners;
using Cirrious.MvvmCross.Binding.Droid;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.Platform;
using Cirrious.MvvmCross.Views;

namespace Cirrious.MvvmCross.Droid.Platform
{
    /// <summary>
    /// The Android setup. On top of the portable sequence (IoC, InitializeFirstChance, trace,
    /// bootstraps, plugins, CreateApp + Initialize, views container, view dispatcher, navigation
    /// serializer, InitializeLastChance) it registers the Android globals, the top-activity
    /// monitor, the main-loop dispatcher with the view presenter (CreateViewPresenter), the
    /// intent-based view-model loader, and at the end the binding registries (Android targets,
    /// FillTargetFactories, FillValueConverters, FillValueCombiners).
    /// </summary>
    public abstract class MvxAndroidSetup : MvxSetup, IMvxAndroidGlobals
    {
        private readonly Context _applicationContext;

        protected MvxAndroidSetup(Context applicationContext)
        {
            _applicationContext = applicationContext;
        }

        public Context ApplicationContext
        {
            get { return _applicationContext; }
        }

        public virtual string ExecutableNamespace
        {
            get { return GetType().Namespace; }
        }

        public virtual Assembly ExecutableAssembly
        {
            get { return GetType().Assembly; }
        }

        protected override IMvxTrace CreateDebugTrace()
        {
            return new MvxAndroidTrace();
        }

        /// <summary>
        /// The Android globals and the top-activity monitor are there from the start (services
        /// made in InitializeFirstChance may ask for them).
        /// </summary>
        protected override void InitializeIoC()
        {
            base.InitializeIoC();
            Mvx.RegisterSingleton<IMvxAndroidGlobals>(this);
            var monitor = MvxAndroidLifetimeMonitor.Instance;
            Mvx.RegisterSingleton<IMvxAndroidCurrentTopActivity>(monitor);
            Mvx.RegisterSingleton<IMvxAndroidActivityLifetimeListener>(monitor);
        }

        protected override void InitializePlatformServices()
        {
            if (_applicationContext != null && _applicationContext.FilesDir != null)
            {
                MvxDataFolder.Root = _applicationContext.FilesDir.Path;
            }

            base.InitializePlatformServices();
        }

        /// <summary>
        /// Value converters are looked for in the view assemblies and the view-model (app) assemblies.
        /// </summary>
        protected override IEnumerable<Assembly> ValueConverterAssemblies
        {
            get { return GetViewAssemblies().Concat(GetViewModelAssemblies()).Distinct().ToArray(); }
        }

        protected override void InitializeViewsContainer()
        {
            var container = (MvxAndroidViewsContainer)CreateViewsContainer();
            Mvx.RegisterSingleton<IMvxViewsContainer>(container);
            Mvx.RegisterSingleton<IMvxViewFinder>(container);
            Mvx.RegisterSingleton<IMvxAndroidViewModelLoader>(container);
            Mvx.RegisterSingleton<IMvxAndroidViewModelRequestTranslator>(container);
        }

        protected override IMvxViewsContainer CreateViewsContainer()
        {
            var container = new MvxAndroidViewsContainer(_applicationContext);
            foreach (var assembly in GetViewAssemblies())
            {
                container.AddViewAssembly(assembly);
            }

            return container;
        }

        protected override IMvxViewDispatcher CreateViewDispatcher()
        {
            var presenter = CreateViewPresenter();
            Mvx.RegisterSingleton<IMvxAndroidViewPresenter>(presenter);
            Mvx.RegisterSingleton<IMvxViewPresenter>(presenter);
            return new MvxAndroidViewDispatcher(presenter);
        }

        protected virtual IMvxAndroidViewPresenter CreateViewPresenter()
        {
            return new MvxAndroidViewPresenter();
        }

        protected override void InitializeLastChance()
        {
            InitializeBindingBuilder();
            base.InitializeLastChance();
        }

        protected virtual void InitializeBindingBuilder()
        {
            MvxBindingInflater.ViewNamespaceAbbreviations = ViewNamespaceAbbreviations;
            var builder = CreateBindingBuilder();
            builder.DoRegistration();
        }

        protected virtual MvxAndroidBindingBuilder CreateBindingBuilder()
        {
            return new MvxAndroidBindingBuilder(FillTargetFactories, FillValueConverters, FillValueCombiners);
        }

        protected virtual void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
        {
        }

        protected virtual void FillValueCombiners(IMvxValueCombinerRegistry registry)
        {
        }

        /// <summary>
        /// Short prefixes for view class names in layouts ("Mvx.MvxListView").
        /// </summary>
        protected virtual IDictionary<string, string> ViewNamespaceAbbreviations
        {
            get
            {
                return new Dictionary<string, string>
                {
                    { "Mvx", "Cirrious.MvvmCross.Binding.Droid.Views" }
                };
            }
        }
    }

    /// <summary>
    /// The process-wide setup: found as the (first) non-abstract MvxAndroidSetup subclass named
    /// "Setup" (else any) in the loaded assemblies and built with the application context. The
    /// splash screen runs the setup; other activities created first run it synchronously.
    /// </summary>
    public class MvxAndroidSetupSingleton
    {
        private static readonly object Gate = new object();
        private static MvxAndroidSetupSingleton _instance;

        private readonly MvxAndroidSetup _setup;
        private bool _initialized;
        private bool _initializing;
        private IMvxAndroidSplashScreenActivity _currentSplashScreen;

        private MvxAndroidSetupSingleton(MvxAndroidSetup setup)
        {
            _setup = setup;
        }

        public static bool IsInitialized
        {
            get
            {
                var instance = _instance;
                return instance != null && instance._initialized;
            }
        }

        public MvxAndroidSetup Setup
        {
            get { return _setup; }
        }

        public static MvxAndroidSetupSingleton EnsureSingletonAvailable(Context applicationContext)
        {
            lock (Gate)
            {
                if (_instance == null)
                {
                    _instance = new MvxAndroidSetupSingleton(CreateSetup(applicationContext));
                }

                return _instance;
            }
        }

        /// <summary>
        /// Forgets the setup (a later activity builds and runs a new one); for tests and restarts.
        /// </summary>
        public static void Reset()
        {
            lock (Gate)
            {
                _instance = null;
            }
        }

        public virtual void EnsureInitialized(Type requiredBy)
        {
            lock (Gate)
            {
                if (_initialized || _initializing)
                {
                    return;
                }

                _initializing = true;
            }

            try
            {
                _setup.Initialize();
            }
            finally
            {
                lock (Gate)
                {
                    _initializing = false;
                }
            }

            lock (Gate)
            {
                _initialized = true;
            }
        }

        public virtual void InitializeFromSplashScreen(IMvxAndroidSplashScreenActivity splashScreen)
        {
            lock (Gate)
            {
                _currentSplashScreen = splashScreen;
            }

            if (!_initialized)
            {
                EnsureInitialized(splashScreen == null ? null : splashScreen.GetType());
            }

            IMvxAndroidSplashScreenActivity current;
            lock (Gate)
            {
                current = _currentSplashScreen;
            }

            if (current != null && _initialized)
            {
                // As in MvvmCross 3, the splash hears of it off the main thread, so the app start
                // may wait on its services without holding up the main loop.
                System.Threading.ThreadPool.QueueUserWorkItem(ignored => current.InitializationComplete());
            }
        }

        public virtual void RemoveSplashScreen(IMvxAndroidSplashScreenActivity splashScreen)
        {
            lock (Gate)
            {
                if (ReferenceEquals(_currentSplashScreen, splashScreen))
                {
                    _currentSplashScreen = null;
                }
            }
        }

        private static MvxAndroidSetup CreateSetup(Context applicationContext)
        {
            var setupType = FindSetupType();
            if (setupType == null)
            {
                throw new MvxException("Could not find a Setup class for application");
            }

            try
            {
                return (MvxAndroidSetup)Activator.CreateInstance(setupType, applicationContext);
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException.MvxWrap("Failed to create Setup {0}", setupType.FullName);
            }
        }

        private static Type FindSetupType()
        {
            var candidates = new List<Type>();
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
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

                candidates.AddRange(types.Where(t => typeof(MvxAndroidSetup).IsAssignableFrom(t) && !t.IsAbstract));
            }

            return candidates.FirstOrDefault(t => t.Name == "Setup") ?? candidates.FirstOrDefault();
        }
    }
}
