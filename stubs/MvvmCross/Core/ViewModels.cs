// Stand-in for MvvmCross 3 (Cirrious.MvvmCross.ViewModels): view models, navigation, bundles, commands, app start and loading.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Input;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.Exceptions;
using Cirrious.CrossCore.Platform;
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Platform;
using Cirrious.MvvmCross.Views;

namespace Cirrious.MvvmCross.ViewModels
{
    public interface IMvxNotifyPropertyChanged : INotifyPropertyChanged
    {
        void RaisePropertyChanged<T>(Expression<Func<T>> property);
        void RaisePropertyChanged(string whichProperty);
        void RaisePropertyChanged(PropertyChangedEventArgs changedArgs);
    }

    /// <summary>
    /// INotifyPropertyChanged base; raises synchronously on the calling thread.
    /// </summary>
    public abstract class MvxNotifyPropertyChanged : MvxMainThreadDispatchingObject, IMvxNotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This flag is stored but never read, so RaisePropertyChanged always invokes the handlers
        /// on the calling thread. In MvvmCross, when the flag is set, raising is marshalled to the
        /// UI thread through InvokeOnMainThread.
        /// </summary>
        public bool ShouldAlwaysRaiseInpcOnUserInterfaceThread { get; set; }

        public void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            RaisePropertyChanged(GetPropertyNameFromExpression(property));
        }

        public void RaisePropertyChanged(string whichProperty)
        {
            RaisePropertyChanged(new PropertyChangedEventArgs(whichProperty));
        }

        public void RaiseAllPropertiesChanged()
        {
            RaisePropertyChanged(new PropertyChangedEventArgs(string.Empty));
        }

        public virtual void RaisePropertyChanged(PropertyChangedEventArgs changedArgs)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, changedArgs);
            }
        }

        internal static string GetPropertyNameFromExpression<T>(Expression<Func<T>> property)
        {
            Expression body = property.Body;
            var unary = body as UnaryExpression;
            if (unary != null)
            {
                body = unary.Operand;
            }

            var member = body as MemberExpression;
            if (member == null)
            {
                throw new ArgumentException("Expression must name a property, e.g. () => Property", "property");
            }

            return member.Member.Name;
        }
    }

    /// <summary>
    /// Base of objects that show and close view models through the IMvxViewDispatcher.
    /// </summary>
    public abstract class MvxNavigatingObject : MvxNotifyPropertyChanged
    {
        protected IMvxViewDispatcher ViewDispatcher
        {
            get
            {
                IMvxViewDispatcher dispatcher;
                if (Mvx.TryResolve(out dispatcher))
                {
                    return dispatcher;
                }

                return MvxSingleton<IMvxMainThreadDispatcher>.Instance as IMvxViewDispatcher;
            }
        }

        protected bool ChangePresentation(MvxPresentationHint hint)
        {
            var dispatcher = ViewDispatcher;
            if (dispatcher == null)
            {
                Mvx.Warning("No IMvxViewDispatcher: presentation change {0} dropped", hint);
                return false;
            }

            return dispatcher.ChangePresentation(hint);
        }

        protected bool Close(IMvxViewModel viewModel)
        {
            return ChangePresentation(new MvxClosePresentationHint(viewModel));
        }

        protected bool ShowViewModel<TViewModel>(object parameterValuesObject = null, IMvxBundle presentationBundle = null, MvxRequestedBy requestedBy = null)
            where TViewModel : IMvxViewModel
        {
            return ShowViewModel(typeof(TViewModel), parameterValuesObject, presentationBundle, requestedBy);
        }

        protected bool ShowViewModel<TViewModel>(IDictionary<string, string> parameterValues, IMvxBundle presentationBundle = null, MvxRequestedBy requestedBy = null)
            where TViewModel : IMvxViewModel
        {
            return ShowViewModel(typeof(TViewModel), new MvxBundle(parameterValues), presentationBundle, requestedBy);
        }

        protected bool ShowViewModel<TViewModel>(IMvxBundle parameterBundle, IMvxBundle presentationBundle = null, MvxRequestedBy requestedBy = null)
            where TViewModel : IMvxViewModel
        {
            return ShowViewModel(typeof(TViewModel), parameterBundle, presentationBundle, requestedBy);
        }

        protected bool ShowViewModel(Type viewModelType, object parameterValuesObject = null, IMvxBundle presentationBundle = null, MvxRequestedBy requestedBy = null)
        {
            var bundle = parameterValuesObject as IMvxBundle
                         ?? new MvxBundle(parameterValuesObject.ToSimplePropertyDictionary());
            return ShowViewModel(viewModelType, bundle, presentationBundle, requestedBy);
        }

        protected bool ShowViewModel(Type viewModelType, IMvxBundle parameterBundle, IMvxBundle presentationBundle, MvxRequestedBy requestedBy)
        {
            var request = new MvxViewModelRequest(viewModelType, parameterBundle, presentationBundle, requestedBy);
            var dispatcher = ViewDispatcher;
            if (dispatcher == null)
            {
                Mvx.Warning("No IMvxViewDispatcher: navigation to {0} dropped", viewModelType.Name);
                return false;
            }

            Mvx.Trace("Showing ViewModel {0}", viewModelType.Name);
            return dispatcher.ShowViewModel(request);
        }
    }

    public interface IMvxViewModel
    {
        void Init(IMvxBundle parameters);
        void ReloadState(IMvxBundle state);
        void Start();
        void SaveState(IMvxBundle state);
        MvxRequestedBy RequestedBy { get; set; }
    }

    public abstract class MvxViewModel : MvxNavigatingObject, IMvxViewModel
    {
        protected MvxViewModel()
        {
            RequestedBy = MvxRequestedBy.Unknown;
        }

        public MvxRequestedBy RequestedBy { get; set; }

        public void Init(IMvxBundle parameters)
        {
            InitFromBundle(parameters);
        }

        public void ReloadState(IMvxBundle state)
        {
            ReloadFromBundle(state);
        }

        public virtual void Start()
        {
        }

        public void SaveState(IMvxBundle state)
        {
            SaveStateToBundle(state);
        }

        protected virtual void InitFromBundle(IMvxBundle parameters)
        {
        }

        protected virtual void ReloadFromBundle(IMvxBundle state)
        {
        }

        protected virtual void SaveStateToBundle(IMvxBundle bundle)
        {
        }
    }

    public enum MvxRequestedByType
    {
        Unknown,
        Bookmark,
        AutomatedService,
        UserAction,
        Other
    }

    public class MvxRequestedBy
    {
        public static readonly MvxRequestedBy Unknown = new MvxRequestedBy(MvxRequestedByType.Unknown);
        public static readonly MvxRequestedBy Bookmark = new MvxRequestedBy(MvxRequestedByType.Bookmark);
        public static readonly MvxRequestedBy UserAction = new MvxRequestedBy(MvxRequestedByType.UserAction);

        public MvxRequestedBy()
            : this(MvxRequestedByType.Unknown)
        {
        }

        public MvxRequestedBy(MvxRequestedByType requestedByType, string additionalInfo = null)
        {
            Type = requestedByType;
            AdditionalInfo = additionalInfo;
        }

        public MvxRequestedByType Type { get; set; }
        public string AdditionalInfo { get; set; }
    }

    public interface IMvxBundle
    {
        IDictionary<string, string> Data { get; }
        void Write(object toStore);
        T Read<T>() where T : new();
        object Read(Type type);
        IEnumerable<object> CreateArgumentList(IEnumerable<ParameterInfo> requiredParameters, string debugText);
    }

    /// <summary>
    /// A string dictionary. Arguments are taken from it by parameter name (case-sensitive) and parsed
    /// to the parameter types; a missing name gives the parameter's default (and a trace line).
    /// </summary>
    public class MvxBundle : IMvxBundle
    {
        public MvxBundle()
            : this(null)
        {
        }

        public MvxBundle(IDictionary<string, string> data)
        {
            Data = data ?? new Dictionary<string, string>();
        }

        public IDictionary<string, string> Data { get; private set; }

        public void Write(object toStore)
        {
            foreach (var pair in toStore.ToSimplePropertyDictionary())
            {
                Data[pair.Key] = pair.Value;
            }
        }

        public T Read<T>() where T : new()
        {
            return (T)Read(typeof(T));
        }

        public object Read(Type type)
        {
            var result = Activator.CreateInstance(type);
            foreach (var property in type.GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                string raw;
                if (!property.CanWrite || !Data.TryGetValue(property.Name, out raw))
                {
                    continue;
                }

                if (!MvxStringToTypeParser.TypeSupported(property.PropertyType))
                {
                    continue;
                }

                property.SetValue(result, MvxStringToTypeParser.ReadValue(raw, property.PropertyType, property.Name));
            }

            return result;
        }

        public IEnumerable<object> CreateArgumentList(IEnumerable<ParameterInfo> requiredParameters, string debugText)
        {
            var arguments = new List<object>();
            foreach (var parameter in requiredParameters)
            {
                string raw;
                if (!Data.TryGetValue(parameter.Name, out raw))
                {
                    Mvx.Trace("Missing parameter for call to {0} - missing parameter {1} - asssuming null - this may fail for value types!",
                              debugText, parameter.Name);
                    arguments.Add(parameter.HasDefaultValue ? parameter.DefaultValue : DefaultOf(parameter.ParameterType));
                    continue;
                }

                arguments.Add(MvxStringToTypeParser.ReadValue(raw, parameter.ParameterType, parameter.Name));
            }

            return arguments;
        }

        internal static object DefaultOf(Type type)
        {
            return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
        }
    }

    public static class MvxBundleExtensionMethods
    {
        /// <summary>
        /// Calls every public method of that name: Init(IMvxBundle) gets the bundle itself, a single
        /// complex parameter is read from the bundle, other signatures get their arguments by name.
        /// </summary>
        public static void CallBundleMethods(this object target, string methodName, IMvxBundle bundle)
        {
            var methods = target.GetType()
                .GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy)
                .Where(m => m.Name == methodName && !m.IsAbstract && !m.ContainsGenericParameters)
                .ToList();
            foreach (var method in methods)
            {
                target.CallBundleMethod(method, bundle);
            }
        }

        public static object CallBundleMethod(this object target, MethodInfo method, IMvxBundle bundle)
        {
            var parameters = method.GetParameters();
            bundle = bundle ?? new MvxBundle();
            try
            {
                if (parameters.Length == 1 && parameters[0].ParameterType == typeof(IMvxBundle))
                {
                    return method.Invoke(target, new object[] { bundle });
                }

                if (parameters.Length == 1 && !MvxStringToTypeParser.TypeSupported(parameters[0].ParameterType))
                {
                    return method.Invoke(target, new[] { bundle.Read(parameters[0].ParameterType) });
                }

                var arguments = bundle.CreateArgumentList(parameters, target.GetType().Name + "." + method.Name).ToArray();
                return method.Invoke(target, arguments);
            }
            catch (TargetInvocationException exception)
            {
                throw new MvxException(exception.InnerException ?? exception,
                                       "Exception in {0}.{1}", target.GetType().Name, method.Name);
            }
        }
    }

    public class MvxViewModelRequest
    {
        public MvxViewModelRequest()
        {
        }

        public MvxViewModelRequest(Type viewModelType, IMvxBundle parameterBundle, IMvxBundle presentationBundle, MvxRequestedBy requestedBy)
        {
            ViewModelType = viewModelType;
            ParameterValues = parameterBundle == null ? null : parameterBundle.Data;
            PresentationValues = presentationBundle == null ? null : presentationBundle.Data;
            RequestedBy = requestedBy;
        }

        public Type ViewModelType { get; set; }
        public IDictionary<string, string> ParameterValues { get; set; }
        public IDictionary<string, string> PresentationValues { get; set; }
        public MvxRequestedBy RequestedBy { get; set; }

        public static MvxViewModelRequest GetDefaultRequest(Type viewModelType)
        {
            return new MvxViewModelRequest(viewModelType, null, null, MvxRequestedBy.Unknown);
        }
    }

    public class MvxViewModelRequest<TViewModel> : MvxViewModelRequest where TViewModel : IMvxViewModel
    {
        public MvxViewModelRequest(IMvxBundle parameterBundle, IMvxBundle presentationBundle, MvxRequestedBy requestedBy)
            : base(typeof(TViewModel), parameterBundle, presentationBundle, requestedBy)
        {
        }
    }

    /// <summary>
    /// A request that carries an already created view model.
    /// </summary>
    public class MvxViewModelInstanceRequest : MvxViewModelRequest
    {
        public MvxViewModelInstanceRequest(IMvxViewModel viewModelInstance)
            : base(viewModelInstance.GetType(), null, null, MvxRequestedBy.Unknown)
        {
            ViewModelInstance = viewModelInstance;
        }

        public IMvxViewModel ViewModelInstance { get; private set; }
    }

    public abstract class MvxPresentationHint
    {
    }

    public class MvxClosePresentationHint : MvxPresentationHint
    {
        public MvxClosePresentationHint(IMvxViewModel viewModelToClose)
        {
            ViewModelToClose = viewModelToClose;
        }

        public IMvxViewModel ViewModelToClose { get; private set; }
    }

    public interface IMvxCommand : ICommand
    {
        void RaiseCanExecuteChanged();
        void Execute();
        bool CanExecute();
    }

    public abstract class MvxCommandBase : MvxMainThreadDispatchingObject
    {
        public event EventHandler CanExecuteChanged;

        public void RaiseCanExecuteChanged()
        {
            InvokeOnMainThread(() =>
            {
                var handler = CanExecuteChanged;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            });
        }
    }

    public class MvxCommand : MvxCommandBase, IMvxCommand
    {
        private readonly Func<bool> _canExecute;
        private readonly Action _execute;

        public MvxCommand(Action execute)
            : this(execute, null)
        {
        }

        public MvxCommand(Action execute, Func<bool> canExecute)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public bool CanExecute(object parameter)
        {
            return _canExecute == null || _canExecute();
        }

        public bool CanExecute()
        {
            return CanExecute(null);
        }

        public void Execute(object parameter)
        {
            if (CanExecute(parameter))
            {
                _execute();
            }
        }

        public void Execute()
        {
            Execute(null);
        }
    }

    public class MvxCommand<T> : MvxCommandBase, IMvxCommand
    {
        private readonly Func<T, bool> _canExecute;
        private readonly Action<T> _execute;

        public MvxCommand(Action<T> execute)
            : this(execute, null)
        {
        }

        public MvxCommand(Action<T> execute, Func<T, bool> canExecute)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public bool CanExecute(object parameter)
        {
            return _canExecute == null || _canExecute(Cast(parameter));
        }

        public bool CanExecute()
        {
            return CanExecute(null);
        }

        public void Execute(object parameter)
        {
            if (CanExecute(parameter))
            {
                _execute(Cast(parameter));
            }
        }

        public void Execute()
        {
            Execute(null);
        }

        private static T Cast(object parameter)
        {
            if (parameter == null)
            {
                return default(T);
            }

            if (parameter is T)
            {
                return (T)parameter;
            }

            var raw = parameter as string;
            if (raw != null && MvxStringToTypeParser.TypeSupported(typeof(T)))
            {
                return (T)MvxStringToTypeParser.ReadValue(raw, typeof(T), "parameter");
            }

            return (T)System.Convert.ChangeType(parameter, Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T), CultureInfo.InvariantCulture);
        }
    }

    public interface IMvxAppStart
    {
        void Start(object hint = null);
    }

    public class MvxAppStart<TViewModel> : MvxNavigatingObject, IMvxAppStart where TViewModel : IMvxViewModel
    {
        public void Start(object hint = null)
        {
            if (hint != null)
            {
                Mvx.Trace("Hint ignored in default MvxAppStart");
            }

            ShowViewModel<TViewModel>();
        }
    }

    public interface IMvxViewModelLocator
    {
        IMvxViewModel Load(Type viewModelType, IMvxBundle parameterValues, IMvxBundle savedState);
        bool TryLoad(Type viewModelType, IMvxBundle parameterValues, IMvxBundle savedState, out IMvxViewModel viewModel);
    }

    public interface IMvxViewModelLocatorCollection
    {
        IMvxViewModelLocator FindViewModelLocator(MvxViewModelRequest request);
    }

    /// <summary>
    /// Creates a view model through the IoC container (constructor injection), calls its Init methods with
    /// the parameters (by name), its ReloadState methods with the saved state if any, then Start().
    /// </summary>
    public class MvxDefaultViewModelLocator : IMvxViewModelLocator
    {
        public virtual IMvxViewModel Load(Type viewModelType, IMvxBundle parameterValues, IMvxBundle savedState)
        {
            IMvxViewModel viewModel;
            try
            {
                viewModel = (IMvxViewModel)Mvx.IocConstruct(viewModelType);
            }
            catch (Exception exception)
            {
                throw new MvxException(exception, "Problem creating viewModel of type {0}", viewModelType.Name);
            }

            RunViewModelLifecycle(viewModel, parameterValues, savedState);
            return viewModel;
        }

        public virtual bool TryLoad(Type viewModelType, IMvxBundle parameterValues, IMvxBundle savedState, out IMvxViewModel viewModel)
        {
            try
            {
                viewModel = Load(viewModelType, parameterValues, savedState);
                return true;
            }
            catch (Exception exception)
            {
                Mvx.Warning("Failed to load view model {0}: {1}", viewModelType.Name, exception);
                viewModel = null;
                return false;
            }
        }

        protected void RunViewModelLifecycle(IMvxViewModel viewModel, IMvxBundle parameterValues, IMvxBundle savedState)
        {
            CallCustomInitMethods(viewModel, parameterValues);
            if (savedState != null)
            {
                CallReloadStateMethods(viewModel, savedState);
            }

            viewModel.Start();
        }

        protected virtual void CallCustomInitMethods(IMvxViewModel viewModel, IMvxBundle parameterValues)
        {
            viewModel.CallBundleMethods("Init", parameterValues ?? new MvxBundle());
        }

        protected virtual void CallReloadStateMethods(IMvxViewModel viewModel, IMvxBundle savedState)
        {
            viewModel.CallBundleMethods("ReloadState", savedState);
        }
    }

    public interface IMvxViewModelLoader
    {
        IMvxViewModel LoadViewModel(MvxViewModelRequest request, IMvxBundle savedState);
    }

    /// <summary>
    /// Loads a request's view model through the app's locator (IMvxViewModelLocatorCollection), else the
    /// registered IMvxViewModelLocator, else a default locator.
    /// </summary>
    public class MvxViewModelLoader : IMvxViewModelLoader
    {
        public IMvxViewModel LoadViewModel(MvxViewModelRequest request, IMvxBundle savedState)
        {
            var instanceRequest = request as MvxViewModelInstanceRequest;
            if (instanceRequest != null)
            {
                return instanceRequest.ViewModelInstance;
            }

            var locator = FindLocator(request);
            var parameters = new MvxBundle(request.ParameterValues);
            var viewModel = locator.Load(request.ViewModelType, parameters, savedState);
            viewModel.RequestedBy = request.RequestedBy ?? MvxRequestedBy.Unknown;
            return viewModel;
        }

        /// <summary>
        /// This stub falls back to a registered IMvxViewModelLocator and then to a new
        /// MvxDefaultViewModelLocator. MvvmCross instead resolves IMvxViewModelLocatorCollection
        /// from the container, and it throws MvxException when no locator is found for the request.
        /// </summary>
        private static IMvxViewModelLocator FindLocator(MvxViewModelRequest request)
        {
            IMvxViewModelLocatorCollection collection;
            if (Mvx.TryResolve(out collection))
            {
                var found = collection.FindViewModelLocator(request);
                if (found != null)
                {
                    return found;
                }
            }

            IMvxViewModelLocator locator;
            if (Mvx.TryResolve(out locator))
            {
                return locator;
            }

            return new MvxDefaultViewModelLocator();
        }
    }

    public interface IMvxApplication : IMvxViewModelLocatorCollection
    {
        void LoadPlugins(IMvxPluginManager pluginManager);
        void Initialize();
    }

    public abstract class MvxApplication : IMvxApplication
    {
        private IMvxViewModelLocator _defaultLocator;

        protected IMvxViewModelLocator DefaultLocator
        {
            get { return _defaultLocator ?? (_defaultLocator = CreateDefaultViewModelLocator()); }
        }

        public virtual void LoadPlugins(IMvxPluginManager pluginManager)
        {
        }

        public virtual void Initialize()
        {
        }

        /// <summary>
        /// The locator registered as IMvxViewModelLocator if any, else this app's default locator.
        /// </summary>
        public IMvxViewModelLocator FindViewModelLocator(MvxViewModelRequest request)
        {
            // This stub checks the container for a registered IMvxViewModelLocator first.
            // MvvmCross's MvxApplication returns its lazily created DefaultLocator here without
            // consulting the container.
            IMvxViewModelLocator registered;
            if (Mvx.TryResolve(out registered))
            {
                return registered;
            }

            return DefaultLocator;
        }

        protected virtual IMvxViewModelLocator CreateDefaultViewModelLocator()
        {
            return new MvxDefaultViewModelLocator();
        }

        protected void RegisterAppStart<TViewModel>() where TViewModel : IMvxViewModel
        {
            Mvx.RegisterSingleton<IMvxAppStart>(new MvxAppStart<TViewModel>());
        }

        protected void RegisterAppStart(IMvxAppStart appStart)
        {
            Mvx.RegisterSingleton(appStart);
        }

        protected IEnumerable<Type> CreatableTypes()
        {
            return CreatableTypes(GetType().Assembly);
        }

        protected IEnumerable<Type> CreatableTypes(Assembly assembly)
        {
            return assembly.GetTypes().Where(t => !t.IsAbstract && !t.IsInterface && t.GetConstructors().Any());
        }
    }

    public interface IMvxNavigationSerializer
    {
        IMvxTextSerializer Serializer { get; }
    }

    public class MvxNavigationSerializer : IMvxNavigationSerializer
    {
        private readonly IMvxTextSerializer _serializer;

        public MvxNavigationSerializer(IMvxTextSerializer serializer)
        {
            _serializer = serializer;
        }

        public virtual IMvxTextSerializer Serializer
        {
            get { return _serializer; }
        }
    }

    /// <summary>
    /// Serializes navigation requests with the registered IMvxJsonConverter (looked up at each use).
    /// </summary>
    public class MvxJsonNavigationSerializer : MvxNavigationSerializer
    {
        public MvxJsonNavigationSerializer()
            : base(null)
        {
        }

        public override IMvxTextSerializer Serializer
        {
            get { return Mvx.Resolve<IMvxJsonConverter>(); }
        }
    }
}
