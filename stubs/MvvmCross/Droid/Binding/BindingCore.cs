// Stand-in for MvvmCross 3 (Cirrious.MvvmCross.Binding, .Bindings, .Bindings.Target, .Bindings.Target.Construction, .Bindings.SourceSteps, .Combiners, .ExtensionMethods): binding modes, target bindings, source steps, combiners.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;
using Cirrious.CrossCore.Exceptions;
using Cirrious.MvvmCross.Binding.Bindings.SourceSteps;
using Cirrious.MvvmCross.Binding.Bindings.Target;
using Cirrious.MvvmCross.Binding.ExtensionMethods;

namespace Cirrious.MvvmCross.Binding
{
    public enum MvxBindingMode
    {
        Default,
        TwoWay,
        OneWay,
        OneTime,
        OneWayToSource
    }
}

namespace Cirrious.MvvmCross.Binding.Bindings
{
    public interface IMvxBinding : IDisposable
    {
    }

    /// <summary>
    /// A binding whose source is the DataContext it is given.
    /// </summary>
    public interface IMvxUpdateableBinding : IMvxBinding
    {
        object DataContext { get; set; }
    }

    public abstract class MvxBinding : IMvxBinding
    {
        ~MvxBinding()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool isDisposing)
        {
        }
    }
}

namespace Cirrious.MvvmCross.Binding.Bindings.Target
{
    using Cirrious.MvvmCross.Binding.Bindings;

    public class MvxTargetChangedEventArgs : EventArgs
    {
        public MvxTargetChangedEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; private set; }
    }

    public interface IMvxTargetBinding : IMvxBinding
    {
        Type TargetType { get; }
        MvxBindingMode DefaultMode { get; }
        void SetValue(object value);
        void SubscribeToEvents();
        event EventHandler<MvxTargetChangedEventArgs> ValueChanged;
    }

    /// <summary>
    /// Base of the target bindings: holds the target; ValueChanged reports target-side changes
    /// (two-way bindings write them back to the source).
    /// </summary>
    public abstract class MvxTargetBinding : MvxBinding, IMvxTargetBinding
    {
        private readonly object _target;

        protected MvxTargetBinding(object target)
        {
            _target = target;
        }

        protected object Target
        {
            get { return _target; }
        }

        public abstract Type TargetType { get; }

        public virtual MvxBindingMode DefaultMode
        {
            get { return MvxBindingMode.TwoWay; }
        }

        public event EventHandler<MvxTargetChangedEventArgs> ValueChanged;

        public virtual void SubscribeToEvents()
        {
        }

        public abstract void SetValue(object value);

        protected virtual void FireValueChanged(object newValue)
        {
            var handler = ValueChanged;
            if (handler != null)
            {
                handler(this, new MvxTargetChangedEventArgs(newValue));
            }
        }
    }

    /// <summary>
    /// SetValue makes the value safe for TargetType, then calls SetValueImpl(target, value) unless
    /// the target is gone; while it runs, target-side change reports are ignored.
    /// </summary>
    public abstract class MvxConvertingTargetBinding : MvxTargetBinding
    {
        private bool _isUpdatingTarget;

        protected MvxConvertingTargetBinding(object target)
            : base(target)
        {
        }

        protected bool IsUpdatingTarget
        {
            get { return _isUpdatingTarget; }
        }

        public override void SetValue(object value)
        {
            var target = Target;
            if (target == null)
            {
                return;
            }

            var safeValue = MakeSafeValue(value);
            _isUpdatingTarget = true;
            try
            {
                SetValueImpl(target, safeValue);
            }
            finally
            {
                _isUpdatingTarget = false;
            }
        }

        protected abstract void SetValueImpl(object target, object value);

        protected virtual object MakeSafeValue(object value)
        {
            return TargetType.MakeSafeValue(value);
        }

        protected override void FireValueChanged(object newValue)
        {
            if (_isUpdatingTarget)
            {
                return;
            }

            base.FireValueChanged(newValue);
        }
    }

    /// <summary>
    /// A target property found by reflection (e.g. Text, ItemsSource, ImageUrl, Enabled).
    /// </summary>
    public class MvxPropertyInfoTargetBinding : MvxConvertingTargetBinding
    {
        private readonly PropertyInfo _targetPropertyInfo;

        public MvxPropertyInfoTargetBinding(object target, PropertyInfo targetPropertyInfo)
            : base(target)
        {
            _targetPropertyInfo = targetPropertyInfo;
        }

        protected PropertyInfo TargetPropertyInfo
        {
            get { return _targetPropertyInfo; }
        }

        public override Type TargetType
        {
            get { return _targetPropertyInfo.PropertyType; }
        }

        public override MvxBindingMode DefaultMode
        {
            get { return MvxBindingMode.OneWay; }
        }

        protected override void SetValueImpl(object target, object value)
        {
            _targetPropertyInfo.SetValue(target, value, null);
        }
    }

    /// <summary>
    /// A target event (e.g. Click, LongClick): raising it executes the bound ICommand.
    /// </summary>
    public class MvxEventHandlerEventInfoTargetBinding : MvxTargetBinding
    {
        private readonly EventInfo _targetEventInfo;
        private readonly Delegate _handler;
        private System.Windows.Input.ICommand _currentCommand;

        public MvxEventHandlerEventInfoTargetBinding(object target, EventInfo targetEventInfo)
            : base(target)
        {
            _targetEventInfo = targetEventInfo;
            _handler = MvxEventHandlerFactory.Create(targetEventInfo.EventHandlerType, HandleEvent);
            _targetEventInfo.AddEventHandler(target, _handler);
        }

        public override Type TargetType
        {
            get { return typeof(System.Windows.Input.ICommand); }
        }

        public override MvxBindingMode DefaultMode
        {
            get { return MvxBindingMode.OneWay; }
        }

        public override void SetValue(object value)
        {
            _currentCommand = value as System.Windows.Input.ICommand;
        }

        private void HandleEvent(object sender, object args)
        {
            var command = _currentCommand;
            if (command != null && command.CanExecute(null))
            {
                command.Execute(null);
            }
        }

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing && Target != null)
            {
                _targetEventInfo.RemoveEventHandler(Target, _handler);
            }

            base.Dispose(isDisposing);
        }
    }

    /// <summary>
    /// Builds a delegate of any EventHandler-shaped event type calling (sender, args).
    /// </summary>
    public static class MvxEventHandlerFactory
    {
        public static Delegate Create(Type eventHandlerType, Action<object, object> action)
        {
            var invoke = eventHandlerType.GetMethod("Invoke");
            var parameters = invoke.GetParameters();
            if (parameters.Length != 2)
            {
                throw new MvxException("Event type {0} is not (sender, args)", eventHandlerType.Name);
            }

            var relayType = typeof(Relay<>).MakeGenericType(parameters[1].ParameterType);
            var relay = Activator.CreateInstance(relayType, action);
            return Delegate.CreateDelegate(eventHandlerType, relay, relayType.GetMethod("Handle"));
        }

        private sealed class Relay<TArgs>
        {
            private readonly Action<object, object> _action;

            public Relay(Action<object, object> action)
            {
                _action = action;
            }

            public void Handle(object sender, TArgs args)
            {
                _action(sender, args);
            }
        }
    }
}

namespace Cirrious.MvvmCross.Binding.Bindings.Target.Construction
{
    public class MvxTypeAndNamePair
    {
        public MvxTypeAndNamePair(Type type, string name)
        {
            Type = type;
            Name = name;
        }

        public Type Type { get; private set; }
        public string Name { get; private set; }
    }

    public interface IMvxPluginTargetBindingFactory
    {
        IEnumerable<MvxTypeAndNamePair> SupportedTypes { get; }
        IMvxTargetBinding CreateBinding(object target, string targetName);
    }

    public interface IMvxTargetBindingFactory
    {
        IMvxTargetBinding CreateBinding(object target, string targetName);
    }

    public interface IMvxTargetBindingFactoryRegistry : IMvxTargetBindingFactory
    {
        void RegisterFactory(IMvxPluginTargetBindingFactory factory);
    }

    /// <summary>
    /// A named binding for targets of type TTarget (or derived), made by the given function.
    /// </summary>
    public class MvxCustomBindingFactory<TTarget> : IMvxPluginTargetBindingFactory where TTarget : class
    {
        private readonly string _targetName;
        private readonly Func<TTarget, IMvxTargetBinding> _targetBindingCreator;

        public MvxCustomBindingFactory(string targetName, Func<TTarget, IMvxTargetBinding> targetBindingCreator)
        {
            _targetName = targetName;
            _targetBindingCreator = targetBindingCreator;
        }

        public IEnumerable<MvxTypeAndNamePair> SupportedTypes
        {
            get { return new[] { new MvxTypeAndNamePair(typeof(TTarget), _targetName) }; }
        }

        public IMvxTargetBinding CreateBinding(object target, string targetName)
        {
            var castTarget = target as TTarget;
            if (castTarget == null)
            {
                Mvx.Warning("Passing an invalid target for MvxCustomBindingFactory ({0} for {1})", target == null ? "null" : target.GetType().Name, targetName);
                return null;
            }

            return _targetBindingCreator(castTarget);
        }
    }

    /// <summary>
    /// Registered factories by (target type, name); the most derived registered type matching the
    /// target wins (later registrations replace earlier ones for the same pair). Without one, the
    /// target's public property of that name is bound, else its event of that name (to a command).
    /// </summary>
    public class MvxTargetBindingFactoryRegistry : IMvxTargetBindingFactoryRegistry
    {
        private readonly Dictionary<string, Dictionary<Type, IMvxPluginTargetBindingFactory>> _factories =
            new Dictionary<string, Dictionary<Type, IMvxPluginTargetBindingFactory>>();

        public void RegisterFactory(IMvxPluginTargetBindingFactory factory)
        {
            lock (_factories)
            {
                foreach (var pair in factory.SupportedTypes)
                {
                    Dictionary<Type, IMvxPluginTargetBindingFactory> byType;
                    if (!_factories.TryGetValue(pair.Name, out byType))
                    {
                        byType = new Dictionary<Type, IMvxPluginTargetBindingFactory>();
                        _factories[pair.Name] = byType;
                    }

                    byType[pair.Type] = factory;
                }
            }
        }

        public virtual IMvxTargetBinding CreateBinding(object target, string targetName)
        {
            if (target == null || string.IsNullOrEmpty(targetName))
            {
                return null;
            }

            var factory = FindFactory(target.GetType(), targetName);
            if (factory != null)
            {
                var binding = factory.CreateBinding(target, targetName);
                if (binding != null)
                {
                    return binding;
                }
            }

            return CreateReflectionBinding(target, targetName);
        }

        protected virtual IMvxTargetBinding CreateReflectionBinding(object target, string targetName)
        {
            var type = target.GetType();
            var property = FindProperty(type, targetName);
            if (property != null && property.CanWrite && property.GetSetMethod() != null)
            {
                return new MvxPropertyInfoTargetBinding(target, property);
            }

            var eventInfo = type.GetEvent(targetName, BindingFlags.Instance | BindingFlags.Public);
            if (eventInfo != null)
            {
                return new MvxEventHandlerEventInfoTargetBinding(target, eventInfo);
            }

            return null;
        }

        private static PropertyInfo FindProperty(Type type, string name)
        {
            for (var current = type; current != null; current = current.BaseType)
            {
                var property = current.GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (property != null && property.GetIndexParameters().Length == 0)
                {
                    return property;
                }
            }

            return null;
        }

        private IMvxPluginTargetBindingFactory FindFactory(Type targetType, string name)
        {
            lock (_factories)
            {
                Dictionary<Type, IMvxPluginTargetBindingFactory> byType;
                if (!_factories.TryGetValue(name, out byType))
                {
                    return null;
                }

                for (var current = targetType; current != null; current = current.BaseType)
                {
                    IMvxPluginTargetBindingFactory factory;
                    if (byType.TryGetValue(current, out factory))
                    {
                        return factory;
                    }
                }

                foreach (var pair in byType)
                {
                    if (pair.Key.IsAssignableFrom(targetType))
                    {
                        return pair.Value;
                    }
                }

                return null;
            }
        }
    }
}

namespace Cirrious.MvvmCross.Binding.Bindings.SourceSteps
{
    /// <summary>
    /// One source of a binding, read from a DataContext: a property path, a literal or a combiner
    /// over other steps. GetValue gives the value after the step's converter (or
    /// MvxBindingConstant.UnsetValue when the path can't be read).
    /// </summary>
    public interface IMvxSourceStep : IDisposable
    {
        Type TargetType { get; set; }
        Type SourceType { get; }
        object DataContext { get; set; }
        void SetValue(object value);
        event EventHandler Changed;
        object GetValue();
    }

    public abstract class MvxSourceStep : IMvxSourceStep
    {
        private object _dataContext;

        protected MvxSourceStep()
        {
            ConverterCulture = CultureInfo.CurrentUICulture;
        }

        public IMvxValueConverter Converter { get; set; }
        public object ConverterParameter { get; set; }
        public object FallbackValue { get; set; }
        public CultureInfo ConverterCulture { get; set; }
        public Type TargetType { get; set; }

        public virtual Type SourceType
        {
            get { return typeof(object); }
        }

        public object DataContext
        {
            get { return _dataContext; }
            set
            {
                if (ReferenceEquals(_dataContext, value))
                {
                    return;
                }

                _dataContext = value;
                OnDataContextChanged();
            }
        }

        public event EventHandler Changed;

        protected virtual void OnDataContextChanged()
        {
        }

        protected void SendSourcePropertyChanged()
        {
            var handler = Changed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public object GetValue()
        {
            var value = GetSourceValue();
            if (Converter != null && value != MvxBindingConstant.UnsetValue)
            {
                try
                {
                    value = Converter.Convert(value, TargetType ?? typeof(object), ConverterParameter, ConverterCulture);
                }
                catch (Exception exception)
                {
                    Mvx.Warning("Problem converting value with {0}: {1}", Converter.GetType().Name, exception.Message);
                    value = MvxBindingConstant.UnsetValue;
                }
            }

            if (value == MvxBindingConstant.UnsetValue && FallbackValue != null)
            {
                return FallbackValue;
            }

            return value;
        }

        public void SetValue(object value)
        {
            var toSet = value;
            if (Converter != null)
            {
                try
                {
                    toSet = Converter.ConvertBack(value, SourceType, ConverterParameter, ConverterCulture);
                }
                catch (Exception exception)
                {
                    Mvx.Warning("Problem converting back with {0}: {1}", Converter.GetType().Name, exception.Message);
                    return;
                }
            }

            if (toSet == MvxBindingConstant.DoNothing || toSet == MvxBindingConstant.UnsetValue)
            {
                return;
            }

            SetSourceValue(toSet);
        }

        protected abstract object GetSourceValue();

        protected virtual void SetSourceValue(object value)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool isDisposing)
        {
        }
    }

    public class MvxLiteralSourceStep : MvxSourceStep
    {
        private readonly object _literal;

        public MvxLiteralSourceStep(object literal)
        {
            _literal = literal;
        }

        public override Type SourceType
        {
            get { return _literal == null ? typeof(object) : _literal.GetType(); }
        }

        protected override object GetSourceValue()
        {
            return _literal;
        }
    }

    /// <summary>
    /// A property path ("A.B.C", "Items[2]", "" or "." for the DataContext itself). Every object on
    /// the path that raises INotifyPropertyChanged is watched; a change re-reads the path.
    /// </summary>
    public class MvxPropertyPathSourceStep : MvxSourceStep
    {
        private readonly string[] _parts;
        private readonly List<INotifyPropertyChanged> _watched = new List<INotifyPropertyChanged>();

        public MvxPropertyPathSourceStep(string path)
        {
            Path = path ?? string.Empty;
            _parts = SplitPath(Path);
        }

        public string Path { get; private set; }

        public override Type SourceType
        {
            get
            {
                object parent;
                PropertyInfo property;
                string part;
                if (TryWalkToLast(out parent, out part, out property) && property != null)
                {
                    return property.PropertyType;
                }

                var value = GetSourceValue();
                return value == null || value == MvxBindingConstant.UnsetValue ? typeof(object) : value.GetType();
            }
        }

        protected override void OnDataContextChanged()
        {
            Rewatch();
            SendSourcePropertyChanged();
        }

        protected override object GetSourceValue()
        {
            object current = DataContext;
            foreach (var part in _parts)
            {
                if (current == null)
                {
                    return MvxBindingConstant.UnsetValue;
                }

                object next;
                if (!TryReadPart(current, part, out next))
                {
                    return MvxBindingConstant.UnsetValue;
                }

                current = next;
            }

            return current;
        }

        protected override void SetSourceValue(object value)
        {
            object parent;
            PropertyInfo property;
            string part;
            if (!TryWalkToLast(out parent, out part, out property) || property == null || !property.CanWrite)
            {
                Mvx.Warning("Cannot write source path {0}", Path);
                return;
            }

            property.SetValue(parent, property.PropertyType.MakeSafeValue(value), null);
        }

        private bool TryWalkToLast(out object parent, out string lastPart, out PropertyInfo property)
        {
            parent = null;
            lastPart = null;
            property = null;
            if (_parts.Length == 0)
            {
                return false;
            }

            object current = DataContext;
            for (var i = 0; i < _parts.Length - 1; i++)
            {
                object next;
                if (current == null || !TryReadPart(current, _parts[i], out next))
                {
                    return false;
                }

                current = next;
            }

            if (current == null)
            {
                return false;
            }

            parent = current;
            lastPart = _parts[_parts.Length - 1];
            property = lastPart.StartsWith("[", StringComparison.Ordinal) ? null : FindProperty(current.GetType(), lastPart);
            return true;
        }

        private void Rewatch()
        {
            Unwatch();
            object current = DataContext;
            for (var i = 0; i < _parts.Length && current != null; i++)
            {
                var notifying = current as INotifyPropertyChanged;
                if (notifying != null)
                {
                    notifying.PropertyChanged += OnPropertyChanged;
                    _watched.Add(notifying);
                }

                object next;
                if (!TryReadPart(current, _parts[i], out next))
                {
                    break;
                }

                current = next;
            }
        }

        private void Unwatch()
        {
            foreach (var notifying in _watched)
            {
                notifying.PropertyChanged -= OnPropertyChanged;
            }

            _watched.Clear();
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var index = _watched.IndexOf(sender as INotifyPropertyChanged);
            if (index < 0 || index >= _parts.Length)
            {
                return;
            }

            var part = _parts[index];
            if (!string.IsNullOrEmpty(e.PropertyName) && e.PropertyName != part && !part.StartsWith("[", StringComparison.Ordinal))
            {
                return;
            }

            Rewatch();
            SendSourcePropertyChanged();
        }

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                Unwatch();
            }

            base.Dispose(isDisposing);
        }

        private static string[] SplitPath(string path)
        {
            var parts = new List<string>();
            var trimmed = path.Trim();
            if (trimmed.Length == 0 || trimmed == ".")
            {
                return parts.ToArray();
            }

            foreach (var dotted in trimmed.Split('.'))
            {
                var piece = dotted.Trim();
                while (piece.Length > 0)
                {
                    var bracket = piece.IndexOf('[');
                    if (bracket < 0)
                    {
                        parts.Add(piece);
                        break;
                    }

                    if (bracket > 0)
                    {
                        parts.Add(piece.Substring(0, bracket));
                    }

                    var close = piece.IndexOf(']', bracket);
                    if (close < 0)
                    {
                        parts.Add(piece.Substring(bracket) + "]");
                        break;
                    }

                    parts.Add(piece.Substring(bracket, close - bracket + 1));
                    piece = piece.Substring(close + 1);
                }
            }

            return parts.ToArray();
        }

        private static bool TryReadPart(object source, string part, out object value)
        {
            value = null;
            if (part.StartsWith("[", StringComparison.Ordinal))
            {
                var key = part.Substring(1, part.Length - 2).Trim().Trim('\'', '"');
                int index;
                var list = source as IList;
                if (list != null && int.TryParse(key, NumberStyles.Integer, CultureInfo.InvariantCulture, out index))
                {
                    if (index < 0 || index >= list.Count)
                    {
                        return false;
                    }

                    value = list[index];
                    return true;
                }

                var dictionary = source as IDictionary;
                if (dictionary != null)
                {
                    if (!dictionary.Contains(key))
                    {
                        return false;
                    }

                    value = dictionary[key];
                    return true;
                }

                var indexer = source.GetType().GetProperty("Item");
                if (indexer == null)
                {
                    return false;
                }

                var parameterType = indexer.GetIndexParameters()[0].ParameterType;
                value = indexer.GetValue(source, new[] { parameterType.MakeSafeValue(key) });
                return true;
            }

            var property = FindProperty(source.GetType(), part);
            if (property == null || !property.CanRead)
            {
                return false;
            }

            value = property.GetValue(source, null);
            return true;
        }

        private static PropertyInfo FindProperty(Type type, string name)
        {
            for (var current = type; current != null; current = current.BaseType)
            {
                var property = current.GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (property != null && property.GetIndexParameters().Length == 0)
                {
                    return property;
                }
            }

            foreach (var iface in type.GetInterfaces())
            {
                var property = iface.GetProperty(name);
                if (property != null)
                {
                    return property;
                }
            }

            return null;
        }
    }

    /// <summary>
    /// A combiner over sub-steps ("Name(A, B, 'literal')"): changes in any sub-step re-run it.
    /// </summary>
    public class MvxCombinerSourceStep : MvxSourceStep
    {
        private readonly Combiners.IMvxValueCombiner _combiner;
        private readonly List<IMvxSourceStep> _subSteps;

        public MvxCombinerSourceStep(Combiners.IMvxValueCombiner combiner, IEnumerable<IMvxSourceStep> subSteps)
        {
            _combiner = combiner;
            _subSteps = subSteps.ToList();
            foreach (var step in _subSteps)
            {
                step.Changed += (sender, args) => SendSourcePropertyChanged();
            }
        }

        public override Type SourceType
        {
            get { return _combiner.SourceType(_subSteps); }
        }

        protected override void OnDataContextChanged()
        {
            foreach (var step in _subSteps)
            {
                step.DataContext = DataContext;
            }

            SendSourcePropertyChanged();
        }

        protected override object GetSourceValue()
        {
            object value;
            return _combiner.TryGetValue(_subSteps, out value) ? value : MvxBindingConstant.UnsetValue;
        }

        protected override void SetSourceValue(object value)
        {
            _combiner.SetValue(_subSteps, value);
        }

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                foreach (var step in _subSteps)
                {
                    step.Dispose();
                }
            }

            base.Dispose(isDisposing);
        }
    }
}

namespace Cirrious.MvvmCross.Binding.Combiners
{
    public interface IMvxValueCombiner
    {
        Type SourceType(IEnumerable<IMvxSourceStep> steps);
        void SetValue(IEnumerable<IMvxSourceStep> steps, object value);
        bool TryGetValue(IEnumerable<IMvxSourceStep> steps, out object value);
        IEnumerable<Type> SubStepTargetTypes(IEnumerable<IMvxSourceStep> subSteps, Type overallTargetType);
    }

    public abstract class MvxValueCombiner : IMvxValueCombiner
    {
        protected MvxValueCombiner()
        {
        }

        public virtual Type SourceType(IEnumerable<IMvxSourceStep> steps)
        {
            return typeof(object);
        }

        public virtual void SetValue(IEnumerable<IMvxSourceStep> steps, object value)
        {
        }

        public virtual bool TryGetValue(IEnumerable<IMvxSourceStep> steps, out object value)
        {
            value = MvxBindingConstant.UnsetValue;
            return false;
        }

        public virtual IEnumerable<Type> SubStepTargetTypes(IEnumerable<IMvxSourceStep> subSteps, Type overallTargetType)
        {
            return subSteps.Select(step => typeof(object));
        }
    }

    public interface IMvxValueCombinerLookup : IMvxNamedInstanceLookup<IMvxValueCombiner>
    {
    }

    public interface IMvxValueCombinerRegistry : IMvxNamedInstanceRegistry<IMvxValueCombiner>
    {
    }

    public class MvxValueCombinerRegistry : MvxNamedInstanceRegistry<IMvxValueCombiner>, IMvxValueCombinerRegistry, IMvxValueCombinerLookup
    {
    }
}

namespace Cirrious.MvvmCross.Binding.ExtensionMethods
{
    /// <summary>
    /// Non-generic IEnumerable helpers (the adapters' item sources).
    /// </summary>
    public static class MvxEnumerableExtensions
    {
        public static int Count(this IEnumerable enumerable)
        {
            if (enumerable == null)
            {
                return 0;
            }

            var collection = enumerable as ICollection;
            if (collection != null)
            {
                return collection.Count;
            }

            var count = 0;
            var enumerator = enumerable.GetEnumerator();
            while (enumerator.MoveNext())
            {
                count++;
            }

            return count;
        }

        public static object ElementAt(this IEnumerable enumerable, int position)
        {
            if (enumerable == null || position < 0)
            {
                return null;
            }

            var list = enumerable as IList;
            if (list != null)
            {
                return position < list.Count ? list[position] : null;
            }

            var enumerator = enumerable.GetEnumerator();
            for (var i = 0; i <= position; i++)
            {
                if (!enumerator.MoveNext())
                {
                    return null;
                }
            }

            return enumerator.Current;
        }

        public static int GetPosition(this IEnumerable enumerable, object value)
        {
            if (enumerable == null)
            {
                return -1;
            }

            var list = enumerable as IList;
            if (list != null)
            {
                return list.IndexOf(value);
            }

            var index = 0;
            foreach (var item in enumerable)
            {
                if (Equals(item, value))
                {
                    return index;
                }

                index++;
            }

            return -1;
        }
    }

    /// <summary>
    /// Makes a bound value fit a target type (strings from anything, numbers and enums parsed or
    /// converted, null to the type's default).
    /// </summary>
    public static class MvxTypeExtensions
    {
        public static object MakeSafeValue(this Type type, object value)
        {
            if (type == null || type == typeof(object))
            {
                return value;
            }

            if (value == null || value == MvxBindingConstant.UnsetValue || value == MvxBindingConstant.DoNothing)
            {
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }

            if (type.IsInstanceOfType(value))
            {
                return value;
            }

            if (type == typeof(string))
            {
                return value.ToString();
            }

            var underlying = Nullable.GetUnderlyingType(type) ?? type;
            try
            {
                if (underlying.IsEnum)
                {
                    var text = value as string;
                    return text != null ? Enum.Parse(underlying, text, true) : Enum.ToObject(underlying, value);
                }

                if (underlying == typeof(bool) && value is string)
                {
                    return bool.Parse((string)value);
                }

                if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(underlying))
                {
                    return Convert.ChangeType(value, underlying, CultureInfo.InvariantCulture);
                }
            }
            catch (Exception exception)
            {
                Mvx.Warning("Cannot make {0} a {1}: {2}", value, type.Name, exception.Message);
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }

            return value;
        }
    }
}
