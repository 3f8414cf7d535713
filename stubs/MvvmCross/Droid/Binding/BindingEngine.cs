// Stand-in for MvvmCross 3 (Cirrious.MvvmCross.Binding.Binders, .Bindings, .BindingContext): the MvxBind text parser, full bindings and binding contexts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.Exceptions;
using Cirrious.MvvmCross.Binding.Bindings;
using Cirrious.MvvmCross.Binding.Bindings.SourceSteps;
using Cirrious.MvvmCross.Binding.Bindings.Target;
using Cirrious.MvvmCross.Binding.Bindings.Target.Construction;
using Cirrious.MvvmCross.Binding.Combiners;
using Cirrious.MvvmCross.Binding.ExtensionMethods;

namespace Cirrious.MvvmCross.Binding.Bindings
{
    /// <summary>
    /// What feeds a binding: a property path, a literal, or a function (combiner or converter)
    /// applied to other sources.
    /// </summary>
    public class MvxSourceStepDescription
    {
        public string SourcePropertyPath { get; set; }
        public object Literal { get; set; }
        public bool IsLiteral { get; set; }
        public string FunctionName { get; set; }
        public IList<MvxSourceStepDescription> Arguments { get; set; }
        public string ConverterName { get; set; }
        public object ConverterParameter { get; set; }
        public object FallbackValue { get; set; }

        public override string ToString()
        {
            if (IsLiteral)
            {
                return "'" + Literal + "'";
            }

            if (FunctionName != null)
            {
                return FunctionName + "(" + string.Join(", ", Arguments.Select(a => a.ToString())) + ")";
            }

            return SourcePropertyPath;
        }
    }

    public class MvxBindingDescription
    {
        public string TargetName { get; set; }
        public MvxSourceStepDescription Source { get; set; }
        public MvxBindingMode Mode { get; set; }

        public override string ToString()
        {
            return TargetName + " " + Source;
        }
    }

    /// <summary>
    /// One binding from a source path (with converter, combiner, fallback) to a target binding.
    /// The target is set at once and on every source change (on the main thread); two-way
    /// bindings write target changes back to the source.
    /// </summary>
    public class MvxFullBinding : MvxBinding, IMvxUpdateableBinding
    {
        private readonly MvxBindingDescription _description;
        private readonly IMvxSourceStep _sourceStep;
        private readonly IMvxTargetBinding _targetBinding;
        private readonly MvxBindingMode _mode;
        private object _dataContext;
        private bool _isUpdatingSource;

        public MvxFullBinding(MvxBindingDescription description, IMvxTargetBinding targetBinding, IMvxSourceStep sourceStep)
        {
            _description = description;
            _targetBinding = targetBinding;
            _sourceStep = sourceStep;
            _mode = description.Mode == MvxBindingMode.Default ? targetBinding.DefaultMode : description.Mode;
            if (_mode == MvxBindingMode.Default)
            {
                _mode = MvxBindingMode.OneWay;
            }

            _sourceStep.TargetType = _targetBinding.TargetType;
            if (NeedsSourceUpdates)
            {
                _sourceStep.Changed += OnSourceChanged;
            }

            if (NeedsTargetUpdates)
            {
                _targetBinding.SubscribeToEvents();
                _targetBinding.ValueChanged += OnTargetChanged;
            }
        }

        public MvxBindingDescription Description
        {
            get { return _description; }
        }

        public IMvxTargetBinding TargetBinding
        {
            get { return _targetBinding; }
        }

        private bool NeedsSourceUpdates
        {
            get { return _mode == MvxBindingMode.OneWay || _mode == MvxBindingMode.TwoWay; }
        }

        private bool NeedsTargetUpdates
        {
            get { return _mode == MvxBindingMode.TwoWay || _mode == MvxBindingMode.OneWayToSource; }
        }

        public object DataContext
        {
            get { return _dataContext; }
            set
            {
                _dataContext = value;
                _sourceStep.DataContext = value;
                // In this stub only OneTime reads the source directly when the context is set;
                // OneWay and TwoWay get their first target value only if the source step raises
                // Changed. MvvmCross's full binding also sets the target at bind time for those
                // modes.
                if (_mode == MvxBindingMode.OneTime)
                {
                    UpdateTargetFromSource();
                }
            }
        }

        private void OnSourceChanged(object sender, EventArgs e)
        {
            if (_isUpdatingSource)
            {
                return;
            }

            UpdateTargetFromSource();
        }

        private void UpdateTargetFromSource()
        {
            if (_dataContext == null && _description.Source.FallbackValue == null && !_description.Source.IsLiteral)
            {
                return;
            }

            object value;
            try
            {
                value = _sourceStep.GetValue();
            }
            catch (Exception exception)
            {
                Mvx.Warning("Problem reading {0}: {1}", _description, exception.Message);
                return;
            }

            if (value == MvxBindingConstant.DoNothing)
            {
                return;
            }

            if (value == MvxBindingConstant.UnsetValue)
            {
                value = null;
            }

            Action set = () =>
            {
                try
                {
                    _targetBinding.SetValue(value);
                }
                catch (Exception exception)
                {
                    Mvx.Warning("Problem setting target {0}: {1}", _description, exception);
                }
            };
            var dispatcher = MvxSingleton<IMvxMainThreadDispatcher>.Instance;
            if (dispatcher != null)
            {
                dispatcher.RequestMainThreadAction(set);
            }
            else
            {
                set();
            }
        }

        private void OnTargetChanged(object sender, MvxTargetChangedEventArgs e)
        {
            _isUpdatingSource = true;
            try
            {
                _sourceStep.SetValue(e.Value);
            }
            catch (Exception exception)
            {
                Mvx.Warning("Problem writing back {0}: {1}", _description, exception.Message);
            }
            finally
            {
                _isUpdatingSource = false;
            }
        }

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                _sourceStep.Changed -= OnSourceChanged;
                _targetBinding.ValueChanged -= OnTargetChanged;
                _sourceStep.Dispose();
                _targetBinding.Dispose();
            }

            base.Dispose(isDisposing);
        }
    }
}

namespace Cirrious.MvvmCross.Binding.Binders
{
    /// <summary>
    /// Reads binding text in the MvvmCross 3 "Swiss"/"Tibet" form:
    /// "Target Source.Path[, Converter=Name][, ConverterParameter=x][, FallbackValue=y][, Mode=TwoWay]; Target2 ..."
    /// where a source may also be a literal ('text', 12, true, null) or Name(arg, arg, ...) naming a
    /// registered value combiner, or a value converter (first argument the value, second its parameter).
    /// </summary>
    public class MvxBindingDescriptionParser
    {
        private string _text;
        private int _position;

        public IList<MvxBindingDescription> Parse(string text)
        {
            var result = new List<MvxBindingDescription>();
            if (string.IsNullOrWhiteSpace(text))
            {
                return result;
            }

            _text = text;
            _position = 0;
            while (true)
            {
                SkipWhitespace();
                if (AtEnd)
                {
                    break;
                }

                if (Current == ';')
                {
                    _position++;
                    continue;
                }

                result.Add(ParseOne());
            }

            return result;
        }

        private bool AtEnd
        {
            get { return _position >= _text.Length; }
        }

        private char Current
        {
            get { return _text[_position]; }
        }

        private MvxBindingDescription ParseOne()
        {
            var description = new MvxBindingDescription { TargetName = ReadName(), Mode = MvxBindingMode.Default };
            SkipWhitespace();
            if (AtEnd || Current == ';' || Current == ',')
            {
                description.Source = new MvxSourceStepDescription { SourcePropertyPath = string.Empty };
            }
            else
            {
                description.Source = ParseSource();
            }

            SkipWhitespace();
            while (!AtEnd && Current == ',')
            {
                _position++;
                SkipWhitespace();
                var key = ReadName();
                SkipWhitespace();
                if (AtEnd || Current != '=')
                {
                    throw new MvxException("Expected '=' after {0} in binding \"{1}\"", key, _text);
                }

                _position++;
                SkipWhitespace();
                var value = ReadValue();
                ApplyOption(description, key, value);
                SkipWhitespace();
            }

            if (!AtEnd && Current != ';')
            {
                throw new MvxException("Unexpected '{0}' at {1} in binding \"{2}\"", Current, _position, _text);
            }

            return description;
        }

        private static void ApplyOption(MvxBindingDescription description, string key, object value)
        {
            switch (key)
            {
                case "Converter":
                    description.Source.ConverterName = value == null ? null : value.ToString();
                    break;
                case "ConverterParameter":
                    description.Source.ConverterParameter = value;
                    break;
                case "FallbackValue":
                    description.Source.FallbackValue = value;
                    break;
                case "Mode":
                    MvxBindingMode mode;
                    if (value != null && Enum.TryParse(value.ToString(), true, out mode))
                    {
                        description.Mode = mode;
                    }

                    break;
                default:
                    Mvx.Warning("Unknown binding option {0}", key);
                    break;
            }
        }

        private MvxSourceStepDescription ParseSource()
        {
            SkipWhitespace();
            if (!AtEnd && (Current == '\'' || Current == '"' || char.IsDigit(Current) || Current == '-'))
            {
                return new MvxSourceStepDescription { IsLiteral = true, Literal = ReadValue() };
            }

            var path = ReadPath();
            SkipWhitespace();
            if (!AtEnd && Current == '(')
            {
                _position++;
                var arguments = new List<MvxSourceStepDescription>();
                SkipWhitespace();
                while (!AtEnd && Current != ')')
                {
                    arguments.Add(ParseSource());
                    SkipWhitespace();
                    if (!AtEnd && Current == ',')
                    {
                        _position++;
                    }

                    SkipWhitespace();
                }

                if (AtEnd)
                {
                    throw new MvxException("Missing ')' in binding \"{0}\"", _text);
                }

                _position++;
                return new MvxSourceStepDescription { FunctionName = path, Arguments = arguments };
            }

            switch (path)
            {
                case "true":
                    return new MvxSourceStepDescription { IsLiteral = true, Literal = true };
                case "false":
                    return new MvxSourceStepDescription { IsLiteral = true, Literal = false };
                case "null":
                    return new MvxSourceStepDescription { IsLiteral = true, Literal = null };
            }

            return new MvxSourceStepDescription { SourcePropertyPath = path };
        }

        private string ReadName()
        {
            var start = _position;
            while (!AtEnd && (char.IsLetterOrDigit(Current) || Current == '_' || Current == '.'))
            {
                _position++;
            }

            if (start == _position)
            {
                throw new MvxException("Expected a name at {0} in binding \"{1}\"", _position, _text);
            }

            return _text.Substring(start, _position - start);
        }

        private string ReadPath()
        {
            var start = _position;
            var depth = 0;
            while (!AtEnd)
            {
                var c = Current;
                if (c == '[')
                {
                    depth++;
                }
                else if (c == ']')
                {
                    depth--;
                }
                else if (depth == 0 && (c == ',' || c == ';' || c == '(' || c == ')' || char.IsWhiteSpace(c)))
                {
                    break;
                }

                _position++;
            }

            return _text.Substring(start, _position - start).Trim();
        }

        private object ReadValue()
        {
            if (AtEnd)
            {
                return null;
            }

            if (Current == '\'' || Current == '"')
            {
                var quote = Current;
                _position++;
                var builder = new StringBuilder();
                while (!AtEnd && Current != quote)
                {
                    if (Current == '\\' && _position + 1 < _text.Length)
                    {
                        _position++;
                    }

                    builder.Append(Current);
                    _position++;
                }

                if (!AtEnd)
                {
                    _position++;
                }

                return builder.ToString();
            }

            var start = _position;
            while (!AtEnd && Current != ',' && Current != ';' && Current != ')')
            {
                _position++;
            }

            var raw = _text.Substring(start, _position - start).Trim();
            long integer;
            double number;
            if (raw == "null")
            {
                return null;
            }

            if (raw == "true" || raw == "false")
            {
                return raw == "true";
            }

            if (long.TryParse(raw, NumberStyles.Integer, CultureInfo.InvariantCulture, out integer))
            {
                return integer >= int.MinValue && integer <= int.MaxValue ? (object)(int)integer : integer;
            }

            if (double.TryParse(raw, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                return number;
            }

            return raw;
        }

        private void SkipWhitespace()
        {
            while (!AtEnd && char.IsWhiteSpace(Current))
            {
                _position++;
            }
        }
    }

    public interface IMvxBinder
    {
        IEnumerable<IMvxUpdateableBinding> Bind(object source, object target, string bindingText);
    }

    /// <summary>
    /// Binds a target (a view) from binding text: each description gets its target binding from the
    /// IMvxTargetBindingFactoryRegistry, its source step from the path, literal, combiner or
    /// converter, and starts with the given source as DataContext.
    /// </summary>
    public class MvxFromTextBinder : IMvxBinder
    {
        public IEnumerable<IMvxUpdateableBinding> Bind(object source, object target, string bindingText)
        {
            IList<MvxBindingDescription> descriptions;
            try
            {
                descriptions = new MvxBindingDescriptionParser().Parse(bindingText);
            }
            catch (Exception exception)
            {
                Mvx.Error("Cannot read binding \"{0}\": {1}", bindingText, exception.Message);
                return new IMvxUpdateableBinding[0];
            }

            var bindings = new List<IMvxUpdateableBinding>();
            foreach (var description in descriptions)
            {
                var binding = Bind(source, target, description);
                if (binding != null)
                {
                    bindings.Add(binding);
                }
            }

            return bindings;
        }

        public IMvxUpdateableBinding Bind(object source, object target, MvxBindingDescription description)
        {
            var registry = TargetFactories;
            var targetBinding = registry.CreateBinding(target, description.TargetName);
            if (targetBinding == null)
            {
                Mvx.Warning("Failed to create target binding for {0} on {1}", description.TargetName, target == null ? "null" : target.GetType().Name);
                return null;
            }

            var binding = new MvxFullBinding(description, targetBinding, CreateSourceStep(description.Source));
            binding.DataContext = source;
            return binding;
        }

        private static IMvxTargetBindingFactoryRegistry TargetFactories
        {
            get
            {
                IMvxTargetBindingFactoryRegistry registry;
                // If no registry is registered, this stub silently creates an empty one and
                // registers it as a singleton, so every later CreateBinding on it finds no
                // factories. MvvmCross instead resolves the registry it was set up with, and that
                // lookup fails when none is registered.
                if (!Mvx.TryResolve(out registry))
                {
                    registry = new MvxTargetBindingFactoryRegistry();
                    Mvx.RegisterSingleton(registry);
                }

                return registry;
            }
        }

        public static IMvxSourceStep CreateSourceStep(MvxSourceStepDescription description)
        {
            MvxSourceStep step;
            if (description.IsLiteral)
            {
                step = new MvxLiteralSourceStep(description.Literal);
            }
            else if (description.FunctionName != null)
            {
                step = CreateFunctionStep(description);
            }
            else
            {
                step = new MvxPropertyPathSourceStep(description.SourcePropertyPath);
            }

            if (description.ConverterName != null)
            {
                step.Converter = FindConverter(description.ConverterName);
                if (step.Converter == null)
                {
                    Mvx.Warning("Value converter {0} not found", description.ConverterName);
                }
            }

            if (description.ConverterParameter != null)
            {
                step.ConverterParameter = description.ConverterParameter;
            }

            step.FallbackValue = description.FallbackValue;
            return step;
        }

        private static MvxSourceStep CreateFunctionStep(MvxSourceStepDescription description)
        {
            IMvxValueCombinerLookup combiners;
            if (Mvx.TryResolve(out combiners))
            {
                var combiner = combiners.Find(description.FunctionName);
                if (combiner != null)
                {
                    return new MvxCombinerSourceStep(combiner, description.Arguments.Select(CreateSourceStep));
                }
            }

            var converter = FindConverter(description.FunctionName);
            if (converter != null && description.Arguments.Count > 0)
            {
                var inner = description.Arguments[0];
                var innerStep = (MvxSourceStep)CreateSourceStep(inner);
                var wrapped = new MvxCombinerSourceStep(new MvxSingleValueCombiner(), new IMvxSourceStep[] { innerStep })
                {
                    Converter = converter
                };
                if (description.Arguments.Count > 1 && description.Arguments[1].IsLiteral)
                {
                    wrapped.ConverterParameter = description.Arguments[1].Literal;
                }

                return wrapped;
            }

            Mvx.Warning("No combiner or converter named {0}", description.FunctionName);
            return new MvxLiteralSourceStep(MvxBindingConstant.UnsetValue);
        }

        private static IMvxValueConverter FindConverter(string name)
        {
            IMvxValueConverterLookup lookup;
            return Mvx.TryResolve(out lookup) ? lookup.Find(name) : null;
        }

        /// <summary>
        /// Passes its single sub-step's value through (used to apply a converter called as a function).
        /// </summary>
        private class MvxSingleValueCombiner : MvxValueCombiner
        {
            public override bool TryGetValue(IEnumerable<IMvxSourceStep> steps, out object value)
            {
                value = steps.First().GetValue();
                return value != MvxBindingConstant.UnsetValue;
            }

            public override void SetValue(IEnumerable<IMvxSourceStep> steps, object value)
            {
                steps.First().SetValue(value);
            }
        }
    }
}

namespace Cirrious.MvvmCross.Binding.BindingContext
{
    public interface IMvxBindingContext : IMvxDataConsumer
    {
        event EventHandler DataContextChanged;
        void DelayBind(Action action);
        void RegisterBinding(object target, IMvxUpdateableBinding binding);
        void RegisterBindingsWithClearKey(object clearKey, IEnumerable<KeyValuePair<object, IMvxUpdateableBinding>> bindings);
        void ClearBindings(object target);
        void ClearAllBindings();
    }

    public interface IMvxBindingContextOwner
    {
        IMvxBindingContext BindingContext { get; set; }
    }

    /// <summary>
    /// Holds the bindings made for a view (or list row) and hands each a new DataContext.
    /// </summary>
    public class MvxBindingContext : IMvxBindingContext
    {
        private readonly List<KeyValuePair<object, IMvxUpdateableBinding>> _bindings = new List<KeyValuePair<object, IMvxUpdateableBinding>>();
        private readonly List<Action> _delayedActions = new List<Action>();
        private object _dataContext;

        public MvxBindingContext()
        {
        }

        public MvxBindingContext(object dataContext)
        {
            _dataContext = dataContext;
        }

        public event EventHandler DataContextChanged;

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
                OnDataContextChange();
                var handler = DataContextChanged;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        protected virtual void OnDataContextChange()
        {
            List<KeyValuePair<object, IMvxUpdateableBinding>> bindings;
            lock (_bindings)
            {
                bindings = _bindings.ToList();
            }

            foreach (var pair in bindings)
            {
                pair.Value.DataContext = _dataContext;
            }

            if (_dataContext != null)
            {
                List<Action> actions;
                lock (_delayedActions)
                {
                    actions = _delayedActions.ToList();
                    _delayedActions.Clear();
                }

                foreach (var action in actions)
                {
                    action();
                }
            }
        }

        public void DelayBind(Action action)
        {
            if (_dataContext != null)
            {
                action();
                return;
            }

            lock (_delayedActions)
            {
                _delayedActions.Add(action);
            }
        }

        public void RegisterBinding(object target, IMvxUpdateableBinding binding)
        {
            lock (_bindings)
            {
                _bindings.Add(new KeyValuePair<object, IMvxUpdateableBinding>(target, binding));
            }
        }

        public void RegisterBindingsWithClearKey(object clearKey, IEnumerable<KeyValuePair<object, IMvxUpdateableBinding>> bindings)
        {
            foreach (var pair in bindings)
            {
                RegisterBinding(clearKey ?? pair.Key, pair.Value);
            }
        }

        /// <summary>All bindings registered so far (target, binding).</summary>
        public IList<KeyValuePair<object, IMvxUpdateableBinding>> Bindings
        {
            get
            {
                lock (_bindings)
                {
                    return _bindings.ToList();
                }
            }
        }

        public void ClearBindings(object target)
        {
            List<KeyValuePair<object, IMvxUpdateableBinding>> removed;
            lock (_bindings)
            {
                removed = _bindings.Where(p => ReferenceEquals(p.Key, target)).ToList();
                _bindings.RemoveAll(p => ReferenceEquals(p.Key, target));
            }

            foreach (var pair in removed)
            {
                pair.Value.Dispose();
            }
        }

        public void ClearAllBindings()
        {
            List<KeyValuePair<object, IMvxUpdateableBinding>> removed;
            lock (_bindings)
            {
                removed = _bindings.ToList();
                _bindings.Clear();
            }

            foreach (var pair in removed)
            {
                pair.Value.Dispose();
            }
        }
    }

    public static class MvxBindingContextOwnerExtensions
    {
        public static void ClearAllBindings(this IMvxBindingContextOwner owner)
        {
            if (owner != null && owner.BindingContext != null)
            {
                owner.BindingContext.ClearAllBindings();
            }
        }

        public static void ClearBindings(this IMvxBindingContextOwner owner, object target)
        {
            if (owner != null && owner.BindingContext != null)
            {
                owner.BindingContext.ClearBindings(target);
            }
        }

        public static void DelayBind(this IMvxBindingContextOwner owner, Action action)
        {
            owner.BindingContext.DelayBind(action);
        }
    }
}
