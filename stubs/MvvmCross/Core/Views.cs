// Stand-in for MvvmCross 3 (Cirrious.MvvmCross.Views): views, presenters, the view dispatcher and the view-model-to-view lookup.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using Cirrious.MvvmCross.ViewModels;

namespace Cirrious.MvvmCross.Views
{
    public interface IMvxView : IMvxDataConsumer
    {
        IMvxViewModel ViewModel { get; set; }
    }

    public interface IMvxViewPresenter
    {
        void Show(MvxViewModelRequest request);
        void ChangePresentation(MvxPresentationHint hint);
    }

    public interface IMvxViewDispatcher : IMvxMainThreadDispatcher
    {
        bool ShowViewModel(MvxViewModelRequest request);
        bool ChangePresentation(MvxPresentationHint hint);
    }

    public interface IMvxViewFinder
    {
        Type GetViewType(Type viewModelType);
    }

    public interface IMvxViewsContainer : IMvxViewFinder
    {
        void AddAll(IDictionary<Type, Type> viewModelViewLookup);
        void Add(Type viewModelType, Type viewType);
        void Add<TViewModel, TView>() where TViewModel : IMvxViewModel where TView : IMvxView;
    }

    /// <summary>
    /// Base of the presenters: Show is the platform's; ChangePresentation understands close hints.
    /// </summary>
    public abstract class MvxViewPresenter : IMvxViewPresenter
    {
        public abstract void Show(MvxViewModelRequest request);

        public virtual void ChangePresentation(MvxPresentationHint hint)
        {
            var close = hint as MvxClosePresentationHint;
            if (close != null)
            {
                Close(close.ViewModelToClose);
                return;
            }

            Mvx.Warning("Hint ignored {0}", hint == null ? "null" : hint.GetType().Name);
        }

        public virtual void Close(IMvxViewModel toClose)
        {
        }
    }

    /// <summary>
    /// Hands requests to the presenter on the main thread (through the given main-thread dispatcher).
    /// </summary>
    public class MvxViewDispatcher : IMvxViewDispatcher
    {
        private readonly IMvxMainThreadDispatcher _mainThreadDispatcher;
        private readonly IMvxViewPresenter _presenter;

        public MvxViewDispatcher(IMvxMainThreadDispatcher mainThreadDispatcher, IMvxViewPresenter presenter)
        {
            _mainThreadDispatcher = mainThreadDispatcher;
            _presenter = presenter;
        }

        public IMvxViewPresenter Presenter
        {
            get { return _presenter; }
        }

        public bool RequestMainThreadAction(Action action)
        {
            if (_mainThreadDispatcher == null)
            {
                action();
                return true;
            }

            return _mainThreadDispatcher.RequestMainThreadAction(action);
        }

        public virtual bool ShowViewModel(MvxViewModelRequest request)
        {
            return RequestMainThreadAction(() => _presenter.Show(request));
        }

        public virtual bool ChangePresentation(MvxPresentationHint hint)
        {
            return RequestMainThreadAction(() => _presenter.ChangePresentation(hint));
        }
    }

    /// <summary>
    /// View-model type to view type. Explicit entries win; otherwise the view is found by name in the
    /// view assemblies: "XViewModel" gives "XView" (also "X" and "XActivity"), among types implementing
    /// IMvxView (or, when ViewBaseType is set, deriving from it); failing that, the view whose ViewModel property has that type.
    /// </summary>
    public class MvxViewsContainer : IMvxViewsContainer
    {
        private readonly Dictionary<Type, Type> _bindingMap = new Dictionary<Type, Type>();
        private readonly List<Assembly> _viewAssemblies = new List<Assembly>();

        public Type ViewBaseType { get; set; }

        public void AddViewAssembly(Assembly assembly)
        {
            lock (_viewAssemblies)
            {
                if (!_viewAssemblies.Contains(assembly))
                {
                    _viewAssemblies.Add(assembly);
                }
            }
        }

        public void AddAll(IDictionary<Type, Type> viewModelViewLookup)
        {
            foreach (var pair in viewModelViewLookup)
            {
                Add(pair.Key, pair.Value);
            }
        }

        public void Add(Type viewModelType, Type viewType)
        {
            lock (_bindingMap)
            {
                _bindingMap[viewModelType] = viewType;
            }
        }

        public void Add<TViewModel, TView>() where TViewModel : IMvxViewModel where TView : IMvxView
        {
            Add(typeof(TViewModel), typeof(TView));
        }

        public virtual Type GetViewType(Type viewModelType)
        {
            if (viewModelType == null)
            {
                return null;
            }

            lock (_bindingMap)
            {
                Type viewType;
                if (_bindingMap.TryGetValue(viewModelType, out viewType))
                {
                    return viewType;
                }
            }

            // When neither an explicit entry nor a naming match exists, this stub returns null.
            // MvvmCross's views container throws KeyNotFoundException for an unknown view model
            // type, and it is filled with view types at setup rather than searched here on demand.
            var found = FindByConvention(viewModelType);
            if (found != null)
            {
                Add(viewModelType, found);
            }

            return found;
        }

        protected virtual IEnumerable<string> CandidateViewNames(Type viewModelType)
        {
            var name = viewModelType.Name;
            if (name.EndsWith("ViewModel", StringComparison.Ordinal))
            {
                var stem = name.Substring(0, name.Length - "ViewModel".Length);
                yield return stem + "View";
                yield return stem;
                yield return stem + "Activity";
            }
            else
            {
                yield return name + "View";
            }
        }

        protected virtual bool IsViewType(Type type)
        {
            if (type.IsAbstract || type.IsInterface)
            {
                return false;
            }

            return ViewBaseType != null ? ViewBaseType.IsAssignableFrom(type) : typeof(IMvxView).IsAssignableFrom(type);
        }

        private Type FindByConvention(Type viewModelType)
        {
            List<Assembly> assemblies;
            lock (_viewAssemblies)
            {
                assemblies = _viewAssemblies.ToList();
            }

            if (assemblies.Count == 0)
            {
                assemblies = AppDomain.CurrentDomain.GetAssemblies().ToList();
            }

            var types = new List<Type>();
            foreach (var assembly in assemblies)
            {
                try
                {
                    types.AddRange(assembly.GetTypes().Where(IsViewType));
                }
                catch (ReflectionTypeLoadException exception)
                {
                    types.AddRange(exception.Types.Where(t => t != null && IsViewType(t)));
                }
            }

            foreach (var candidate in CandidateViewNames(viewModelType))
            {
                var match = types.FirstOrDefault(t => t.Name == candidate);
                if (match != null)
                {
                    return match;
                }
            }

            // As MvvmCross 3's view type finder does, a view also names its view model by the type of
            // its most derived public ViewModel property.
            return types.FirstOrDefault(t => DeclaredViewModelType(t) == viewModelType);
        }

        private static Type DeclaredViewModelType(Type viewType)
        {
            for (var type = viewType; type != null && type != typeof(object); type = type.BaseType)
            {
                var property = type.GetProperty("ViewModel", BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (property != null)
                {
                    return property.PropertyType;
                }
            }

            return null;
        }
    }
}
