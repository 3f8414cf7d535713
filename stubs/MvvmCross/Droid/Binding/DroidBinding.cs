// Stand-in for MvvmCross 3 (Cirrious.MvvmCross.Binding.Droid, .Droid.BindingContext, .Droid.Target): Android binding contexts, BindingInflate (MvxBind on inflated views) and Android target bindings.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;
using Cirrious.CrossCore.Droid.Platform;
using Cirrious.MvvmCross.Binding.Binders;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Bindings;
using Cirrious.MvvmCross.Binding.Bindings.Target;
using Cirrious.MvvmCross.Binding.Bindings.Target.Construction;
using Cirrious.MvvmCross.Binding.Combiners;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Target;
using Cirrious.MvvmCross.Binding.Droid.Views;

namespace Cirrious.MvvmCross.Binding.Droid
{
    /// <summary>
    /// Sets up binding: the target-factory registry (Android targets first, then the app's
    /// FillTargetFactories), the value-converter and value-combiner registries, the text binder.
    /// </summary>
    public class MvxAndroidBindingBuilder
    {
        private readonly Action<IMvxTargetBindingFactoryRegistry> _fillTargetFactories;
        private readonly Action<IMvxValueConverterRegistry> _fillValueConverters;
        private readonly Action<IMvxValueCombinerRegistry> _fillValueCombiners;

        public MvxAndroidBindingBuilder(
            Action<IMvxTargetBindingFactoryRegistry> fillTargetFactories,
            Action<IMvxValueConverterRegistry> fillValueConverters,
            Action<IMvxValueCombinerRegistry> fillValueCombiners)
        {
            _fillTargetFactories = fillTargetFactories;
            _fillValueConverters = fillValueConverters;
            _fillValueCombiners = fillValueCombiners;
        }

        public virtual void DoRegistration()
        {
            Mvx.RegisterSingleton<IMvxBinder>(new MvxFromTextBinder());

            var targets = new MvxTargetBindingFactoryRegistry();
            FillDefaultTargetFactories(targets);
            Mvx.RegisterSingleton<IMvxTargetBindingFactoryRegistry>(targets);
            Mvx.RegisterSingleton<IMvxTargetBindingFactory>(targets);

            var converters = new MvxValueConverterRegistry();
            Mvx.RegisterSingleton<IMvxValueConverterRegistry>(converters);
            Mvx.RegisterSingleton<IMvxValueConverterLookup>(converters);

            var combiners = new MvxValueCombinerRegistry();
            Mvx.RegisterSingleton<IMvxValueCombinerLookup>(combiners);

            if (_fillTargetFactories != null)
            {
                _fillTargetFactories(targets);
            }

            if (_fillValueConverters != null)
            {
                _fillValueConverters(converters);
            }

            if (_fillValueCombiners != null)
            {
                _fillValueCombiners(combiners);
            }

            Mvx.RegisterSingleton<IMvxValueCombinerRegistry>(combiners);
        }

        protected virtual void FillDefaultTargetFactories(IMvxTargetBindingFactoryRegistry registry)
        {
            // Registers only these six Android target bindings. MvvmCross's own builder registers
            // many more, such as seek bar progress and date picker date. Here, any other view
            // property finds a factory only if the app's fill action adds one.
            registry.RegisterFactory(new MvxCustomBindingFactory<TextView>("Text", view => new MvxTextViewTextTargetBinding(view)));
            registry.RegisterFactory(new MvxCustomBindingFactory<View>("Click", view => new MvxViewClickBinding(view)));
            registry.RegisterFactory(new MvxCustomBindingFactory<View>("Visible", view => new MvxViewVisibleBinding(view)));
            registry.RegisterFactory(new MvxCustomBindingFactory<CompoundButton>("Checked", view => new MvxCompoundButtonCheckedTargetBinding(view)));
            registry.RegisterFactory(new MvxCustomBindingFactory<ImageView>("AssetImagePath", view => new MvxImageViewImageTargetBinding(view)));
            registry.RegisterFactory(new MvxCustomBindingFactory<AdapterView>("ItemClick", view => new MvxAdapterViewItemClickTargetBinding(view)));
        }
    }
}

namespace Cirrious.MvvmCross.Binding.Droid.BindingContext
{
    public interface IMvxAndroidBindingContext : IMvxBindingContext
    {
        IMvxLayoutInflater LayoutInflaterHolder { get; set; }
        View BindingInflate(int resourceId, ViewGroup viewGroup);
        View BindingInflate(int resourceId, ViewGroup viewGroup, bool attachToRoot);
    }

    /// <summary>
    /// A binding context that inflates layouts: every inflated view carrying an MvxBind attribute
    /// gets its bindings, registered here with this context's DataContext as source.
    /// </summary>
    public class MvxAndroidBindingContext : MvxBindingContext, IMvxAndroidBindingContext
    {
        private readonly Context _droidContext;

        public MvxAndroidBindingContext(Context droidContext, IMvxLayoutInflater layoutInflater, object source = null)
            : base(source)
        {
            _droidContext = droidContext;
            LayoutInflaterHolder = layoutInflater;
        }

        public IMvxLayoutInflater LayoutInflaterHolder { get; set; }

        protected virtual Context DroidContext
        {
            get { return _droidContext; }
        }

        public virtual View BindingInflate(int resourceId, ViewGroup viewGroup)
        {
            return BindingInflate(resourceId, viewGroup, viewGroup != null);
        }

        public virtual View BindingInflate(int resourceId, ViewGroup viewGroup, bool attachToRoot)
        {
            var inflater = FindInflater(viewGroup);
            return MvxBindingInflater.Inflate(inflater, resourceId, viewGroup, attachToRoot, this);
        }

        private LayoutInflater FindInflater(ViewGroup viewGroup)
        {
            var holder = LayoutInflaterHolder;
            var inflater = holder == null ? null : holder.LayoutInflater;
            if (inflater != null)
            {
                return inflater;
            }

            var context = DroidContext ?? (viewGroup == null ? null : viewGroup.Context);
            if (context == null)
            {
                IMvxAndroidCurrentTopActivity top;
                context = Mvx.TryResolve(out top) && top.Activity != null ? top.Activity : null;
            }

            if (context == null)
            {
                IMvxAndroidGlobals globals;
                context = Mvx.TryResolve(out globals) ? globals.ApplicationContext : null;
            }

            return LayoutInflater.From(context);
        }
    }

    /// <summary>
    /// BindingInflate for every binding-context owner (activities, fragments, list items).
    /// </summary>
    public static class MvxBindingContextOwnerExtensions
    {
        public static View BindingInflate(this IMvxBindingContextOwner owner, int resourceId, ViewGroup viewGroup)
        {
            var context = (IMvxAndroidBindingContext)owner.BindingContext;
            return context.BindingInflate(resourceId, viewGroup);
        }

        public static View BindingInflate(this IMvxBindingContextOwner owner, int resourceId, ViewGroup viewGroup, bool attachToRoot)
        {
            var context = (IMvxAndroidBindingContext)owner.BindingContext;
            return context.BindingInflate(resourceId, viewGroup, attachToRoot);
        }
    }

    /// <summary>
    /// Inflates through a clone of the given LayoutInflater whose Factory2 marks each element it
    /// is asked about as belonging to this inflation; the inflater's ViewCreated event then binds
    /// the views of marked elements (so layouts inflated by other inflaters meanwhile are left alone).
    /// </summary>
    public static class MvxBindingInflater
    {
        public const string BindingAttributeName = "MvxBind";

        private static readonly ConditionalWeakTable<IAttributeSet, IMvxBindingContext> Pending = new ConditionalWeakTable<IAttributeSet, IMvxBindingContext>();
        private static readonly object Gate = new object();
        private static bool _hooked;

        /// <summary>
        /// Short prefixes of view class names in layouts ("Mvx.MvxListView", "cc.MyView"), set by the setup.
        /// </summary>
        public static IDictionary<string, string> ViewNamespaceAbbreviations { get; set; }

        public static View Inflate(LayoutInflater inflater, int resourceId, ViewGroup viewGroup, bool attachToRoot, IMvxBindingContext bindingContext)
        {
            EnsureHooked();
            var clone = inflater.CloneInContext(inflater.Context);
            clone.Factory2 = new MarkingFactory(clone, inflater.Factory2, bindingContext);
            return clone.Inflate(resourceId, viewGroup, attachToRoot);
        }

        /// <summary>Binds one view from its binding text with the context's DataContext (used for views built in code too).</summary>
        public static void BindView(View view, string bindingText, IMvxBindingContext bindingContext)
        {
            if (view == null || string.IsNullOrWhiteSpace(bindingText))
            {
                return;
            }

            IMvxBinder binder;
            if (!Mvx.TryResolve(out binder))
            {
                binder = new MvxFromTextBinder();
            }

            foreach (var binding in binder.Bind(bindingContext.DataContext, view, bindingText))
            {
                bindingContext.RegisterBinding(view, binding);
            }
        }

        private static void EnsureHooked()
        {
            lock (Gate)
            {
                if (_hooked)
                {
                    return;
                }

                LayoutInflater.ViewCreated += OnViewCreated;
                _hooked = true;
            }
        }

        private static void OnViewCreated(View view, IAttributeSet attrs)
        {
            if (attrs == null)
            {
                return;
            }

            IMvxBindingContext bindingContext;
            lock (Gate)
            {
                if (!Pending.TryGetValue(attrs, out bindingContext))
                {
                    return;
                }

                Pending.Remove(attrs);
            }

            var bindingText = attrs.GetAttributeValue(null, BindingAttributeName);
            if (string.IsNullOrWhiteSpace(bindingText))
            {
                return;
            }

            try
            {
                BindView(view, bindingText, bindingContext);
            }
            catch (Exception exception)
            {
                Mvx.Error("Exception binding {0} on {1}: {2}", bindingText, view.GetType().Name, exception);
            }
        }

        private sealed class MarkingFactory : Java.Lang.Object, LayoutInflater.IFactory2
        {
            private readonly LayoutInflater _inflater;
            private readonly LayoutInflater.IFactory2 _inner;
            private readonly IMvxBindingContext _bindingContext;

            public MarkingFactory(LayoutInflater inflater, LayoutInflater.IFactory2 inner, IMvxBindingContext bindingContext)
            {
                _inflater = inflater;
                _inner = inner;
                _bindingContext = bindingContext;
            }

            public View OnCreateView(View parent, string name, Context context, IAttributeSet attrs)
            {
                Mark(attrs);
                var view = _inner == null ? null : _inner.OnCreateView(parent, name, context, attrs);
                return view ?? CreateAbbreviated(name, attrs);
            }

            public View OnCreateView(string name, Context context, IAttributeSet attrs)
            {
                Mark(attrs);
                var view = _inner == null ? null : _inner.OnCreateView(name, context, attrs);
                return view ?? CreateAbbreviated(name, attrs);
            }

            private View CreateAbbreviated(string name, IAttributeSet attrs)
            {
                var abbreviations = ViewNamespaceAbbreviations;
                var dot = name == null ? -1 : name.IndexOf('.');
                string full;
                if (abbreviations == null || dot <= 0 || !abbreviations.TryGetValue(name.Substring(0, dot), out full))
                {
                    return null;
                }

                return _inflater.CreateView(full + name.Substring(dot), null, attrs);
            }

            private void Mark(IAttributeSet attrs)
            {
                if (attrs == null)
                {
                    return;
                }

                lock (Gate)
                {
                    Pending.Remove(attrs);
                    Pending.Add(attrs, _bindingContext);
                }
            }
        }
    }
}

namespace Cirrious.MvvmCross.Binding.Droid.Target
{
    /// <summary>
    /// Base of the Android target bindings (a view as target).
    /// </summary>
    public abstract class MvxAndroidTargetBinding : MvxConvertingTargetBinding
    {
        protected MvxAndroidTargetBinding(object target)
            : base(target)
        {
        }

        protected IMvxAndroidGlobals AndroidGlobals
        {
            get { return Mvx.Resolve<IMvxAndroidGlobals>(); }
        }
    }

    /// <summary>
    /// TextView.Text; two-way for EditText (typing writes back to the source).
    /// </summary>
    public class MvxTextViewTextTargetBinding : MvxAndroidTargetBinding
    {
        private bool _subscribed;

        public MvxTextViewTextTargetBinding(TextView target)
            : base(target)
        {
        }

        protected TextView TextView
        {
            get { return (TextView)Target; }
        }

        public override Type TargetType
        {
            get { return typeof(string); }
        }

        public override MvxBindingMode DefaultMode
        {
            get { return Target is EditText ? MvxBindingMode.TwoWay : MvxBindingMode.OneWay; }
        }

        protected override void SetValueImpl(object target, object value)
        {
            var textView = (TextView)target;
            var text = (string)value ?? string.Empty;
            if (textView.Text != text)
            {
                textView.Text = text;
            }
        }

        public override void SubscribeToEvents()
        {
            if (_subscribed || TextView == null)
            {
                return;
            }

            TextView.AfterTextChanged += OnAfterTextChanged;
            _subscribed = true;
        }

        private void OnAfterTextChanged(object sender, Android.Text.AfterTextChangedEventArgs e)
        {
            FireValueChanged(TextView.Text);
        }

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing && _subscribed && TextView != null)
            {
                TextView.AfterTextChanged -= OnAfterTextChanged;
                _subscribed = false;
            }

            base.Dispose(isDisposing);
        }
    }

    /// <summary>
    /// View.Click runs the bound command (if it can execute); the view is enabled while it can.
    /// </summary>
    public class MvxViewClickBinding : MvxAndroidTargetBinding
    {
        private ICommand _command;

        public MvxViewClickBinding(View view)
            : base(view)
        {
            view.Click += OnClick;
        }

        protected View View
        {
            get { return (View)Target; }
        }

        public override Type TargetType
        {
            get { return typeof(ICommand); }
        }

        public override MvxBindingMode DefaultMode
        {
            get { return MvxBindingMode.OneWay; }
        }

        protected override void SetValueImpl(object target, object value)
        {
            if (_command != null)
            {
                _command.CanExecuteChanged -= OnCanExecuteChanged;
            }

            _command = value as ICommand;
            if (_command != null)
            {
                _command.CanExecuteChanged += OnCanExecuteChanged;
            }

            RefreshEnabled();
        }

        private void OnCanExecuteChanged(object sender, EventArgs e)
        {
            RefreshEnabled();
        }

        private void RefreshEnabled()
        {
            var view = View;
            if (view != null)
            {
                view.Enabled = _command != null && _command.CanExecute(null);
            }
        }

        private void OnClick(object sender, EventArgs e)
        {
            var command = _command;
            if (command != null && command.CanExecute(null))
            {
                command.Execute(null);
            }
        }

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                if (View != null)
                {
                    View.Click -= OnClick;
                }

                if (_command != null)
                {
                    _command.CanExecuteChanged -= OnCanExecuteChanged;
                }
            }

            base.Dispose(isDisposing);
        }
    }

    /// <summary>
    /// Visible from a bool (true: Visible, false: Gone).
    /// </summary>
    public class MvxViewVisibleBinding : MvxAndroidTargetBinding
    {
        public MvxViewVisibleBinding(View view)
            : base(view)
        {
        }

        public override Type TargetType
        {
            get { return typeof(bool); }
        }

        public override MvxBindingMode DefaultMode
        {
            get { return MvxBindingMode.OneWay; }
        }

        protected override void SetValueImpl(object target, object value)
        {
            var visible = (bool)value;
            ((View)target).Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
        }
    }

    /// <summary>
    /// CompoundButton.Checked, two-way.
    /// </summary>
    public class MvxCompoundButtonCheckedTargetBinding : MvxAndroidTargetBinding
    {
        private bool _subscribed;

        public MvxCompoundButtonCheckedTargetBinding(CompoundButton view)
            : base(view)
        {
        }

        public override Type TargetType
        {
            get { return typeof(bool); }
        }

        protected override void SetValueImpl(object target, object value)
        {
            var button = (CompoundButton)target;
            var isChecked = (bool)value;
            if (button.Checked != isChecked)
            {
                button.Checked = isChecked;
            }
        }

        public override void SubscribeToEvents()
        {
            if (_subscribed || Target == null)
            {
                return;
            }

            ((CompoundButton)Target).CheckedChange += OnCheckedChange;
            _subscribed = true;
        }

        private void OnCheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            FireValueChanged(e.IsChecked);
        }

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing && _subscribed && Target != null)
            {
                ((CompoundButton)Target).CheckedChange -= OnCheckedChange;
                _subscribed = false;
            }

            base.Dispose(isDisposing);
        }
    }

    /// <summary>
    /// AdapterView item clicks run the bound command with the clicked item (an MvxListView /
    /// MvxGridView hands the command to its own ItemClick property instead).
    /// </summary>
    public class MvxAdapterViewItemClickTargetBinding : MvxAndroidTargetBinding
    {
        private ICommand _command;

        public MvxAdapterViewItemClickTargetBinding(AdapterView view)
            : base(view)
        {
            if (!(view is IMvxItemClickOwner))
            {
                view.ItemClick += OnItemClick;
            }
        }

        public override Type TargetType
        {
            get { return typeof(ICommand); }
        }

        public override MvxBindingMode DefaultMode
        {
            get { return MvxBindingMode.OneWay; }
        }

        protected override void SetValueImpl(object target, object value)
        {
            _command = value as ICommand;
            var owner = target as IMvxItemClickOwner;
            if (owner != null)
            {
                owner.ItemClick = _command;
            }
        }

        private void OnItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var command = _command;
            if (command == null)
            {
                return;
            }

            var view = (AdapterView)Target;
            var item = MvxItemClickHelper.ItemAt(view, e.Position);
            if (command.CanExecute(item))
            {
                command.Execute(item);
            }
        }
    }

    /// <summary>
    /// ImageView from an asset path ("AssetImagePath"): the asset is decoded to a bitmap.
    /// </summary>
    public class MvxImageViewImageTargetBinding : MvxAndroidTargetBinding
    {
        public MvxImageViewImageTargetBinding(ImageView imageView)
            : base(imageView)
        {
        }

        protected ImageView ImageView
        {
            get { return (ImageView)Target; }
        }

        public override Type TargetType
        {
            get { return typeof(string); }
        }

        public override MvxBindingMode DefaultMode
        {
            get { return MvxBindingMode.OneWay; }
        }

        protected override void SetValueImpl(object target, object value)
        {
            var imageView = (ImageView)target;
            var path = value as string;
            if (string.IsNullOrEmpty(path))
            {
                imageView.SetImageBitmap(null);
                return;
            }

            try
            {
                using (var stream = imageView.Context.Assets.Open(path))
                {
                    imageView.SetImageBitmap(BitmapFactory.DecodeStream(stream));
                }
            }
            catch (Exception exception)
            {
                Mvx.Warning("Cannot load asset image {0}: {1}", path, exception.Message);
                imageView.SetImageBitmap(null);
            }
        }
    }
}
