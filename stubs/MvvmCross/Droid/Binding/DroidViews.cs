// Stand-in for MvvmCross 3 (Cirrious.MvvmCross.Binding.Droid.Views): MvxAdapter, MvxListView, MvxGridView and bound list item views.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Input;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.Droid.Platform;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.ExtensionMethods;

namespace Cirrious.MvvmCross.Binding.Droid.Views
{
    public interface IMvxLayoutInflater
    {
        LayoutInflater LayoutInflater { get; }
    }

    public interface IMvxListItemView
    {
        int TemplateId { get; }
        View Content { get; }
        object DataContext { get; set; }
    }

    public interface IMvxAdapter : IListAdapter, ISpinnerAdapter
    {
        int ItemTemplateId { get; set; }
        IEnumerable ItemsSource { get; set; }
        object GetRawItem(int position);
        int GetPosition(object value);
        void NotifyDataSetChanged();
    }

    /// <summary>
    /// A list/grid view whose ItemClick is a command run with the clicked item.
    /// </summary>
    public interface IMvxItemClickOwner
    {
        ICommand ItemClick { get; set; }
    }

    /// <summary>
    /// A plain Java.Lang.Object carrying a .NET item (what GetItem hands to Android).
    /// </summary>
    public class MvxJavaContainer : Java.Lang.Object
    {
        public MvxJavaContainer(object obj)
        {
            Object = obj;
        }

        public object Object { get; private set; }

        public override string ToString()
        {
            return Object == null ? string.Empty : Object.ToString();
        }
    }

    /// <summary>
    /// Adapter over an IEnumerable item source (collection changes refresh it). Each row is the
    /// item template inflated with the item as DataContext (an MvxListItemView), reused when the
    /// recycled view has the same template.
    /// </summary>
    public class MvxAdapter : BaseAdapter, IMvxAdapter
    {
        private readonly Context _context;
        private readonly IMvxAndroidBindingContext _bindingContext;
        private IEnumerable _itemsSource;
        private INotifyCollectionChanged _subscribedCollection;

        public MvxAdapter(Context context)
            : this(context, new MvxAndroidBindingContext(context, null))
        {
        }

        public MvxAdapter(Context context, IMvxAndroidBindingContext bindingContext)
        {
            _context = context;
            _bindingContext = bindingContext ?? new MvxAndroidBindingContext(context, null);
            SimpleViewLayoutId = Android.Resource.Layout.SimpleListItem1;
        }

        protected MvxAdapter(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public Context Context
        {
            get { return _context; }
        }

        protected IMvxAndroidBindingContext BindingContext
        {
            get { return _bindingContext; }
        }

        public int SimpleViewLayoutId { get; set; }

        public int ItemTemplateId { get; set; }

        public IEnumerable ItemsSource
        {
            get { return _itemsSource; }
            set { SetItemsSource(value); }
        }

        protected virtual void SetItemsSource(IEnumerable value)
        {
            if (ReferenceEquals(_itemsSource, value) && value != null)
            {
                return;
            }

            if (_subscribedCollection != null)
            {
                _subscribedCollection.CollectionChanged -= OnItemsSourceCollectionChanged;
                _subscribedCollection = null;
            }

            _itemsSource = value;
            _subscribedCollection = value as INotifyCollectionChanged;
            if (_subscribedCollection != null)
            {
                _subscribedCollection.CollectionChanged += OnItemsSourceCollectionChanged;
            }

            NotifyDataSetChanged();
        }

        protected virtual void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            var dispatcher = MvxSingleton<IMvxMainThreadDispatcher>.Instance;
            if (dispatcher != null)
            {
                dispatcher.RequestMainThreadAction(NotifyDataSetChanged);
            }
            else
            {
                NotifyDataSetChanged();
            }
        }

        public override int Count
        {
            get { return _itemsSource.Count(); }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return new MvxJavaContainer(GetRawItem(position));
        }

        public virtual object GetRawItem(int position)
        {
            return _itemsSource.ElementAt(position);
        }

        public virtual int GetPosition(object item)
        {
            return _itemsSource.GetPosition(item);
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            return GetView(position, convertView, parent, ItemTemplateId);
        }

        protected virtual View GetView(int position, View convertView, ViewGroup parent, int templateId)
        {
            if (_itemsSource == null)
            {
                Mvx.Warning("GetView called when ItemsSource is null");
                return null;
            }

            var source = GetRawItem(position);
            return GetBindableView(convertView, source, templateId);
        }

        protected virtual View GetSimpleView(View convertView, object dataContext)
        {
            var textView = convertView as TextView;
            if (textView == null)
            {
                textView = (TextView)LayoutInflater.From(_context).Inflate(SimpleViewLayoutId, null);
            }

            textView.Text = dataContext == null ? string.Empty : dataContext.ToString();
            return textView;
        }

        protected virtual View GetBindableView(View convertView, object dataContext)
        {
            return GetBindableView(convertView, dataContext, ItemTemplateId);
        }

        protected virtual View GetBindableView(View convertView, object dataContext, int templateId)
        {
            if (templateId == 0)
            {
                return GetSimpleView(convertView, dataContext);
            }

            var listItem = convertView as IMvxListItemView;
            if (listItem != null && listItem.TemplateId == templateId)
            {
                listItem.DataContext = dataContext;
                return convertView;
            }

            return CreateBindableView(dataContext, templateId);
        }

        protected virtual View CreateBindableView(object dataContext, int templateId)
        {
            return new MvxListItemView(_context, _bindingContext.LayoutInflaterHolder ?? new MvxContextLayoutInflater(_context), dataContext, templateId);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _subscribedCollection != null)
            {
                _subscribedCollection.CollectionChanged -= OnItemsSourceCollectionChanged;
                _subscribedCollection = null;
            }

            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// The LayoutInflater of a context (when no other inflater holder is known).
    /// </summary>
    public class MvxContextLayoutInflater : IMvxLayoutInflater
    {
        private readonly Context _context;

        public MvxContextLayoutInflater(Context context)
        {
            _context = context;
        }

        public LayoutInflater LayoutInflater
        {
            get { return LayoutInflater.From(_context); }
        }
    }

    /// <summary>
    /// A FrameLayout with its own binding context: the template is binding-inflated into it.
    /// </summary>
    public abstract class MvxBaseListItemView : FrameLayout, IMvxBindingContextOwner, IMvxListItemView
    {
        private readonly IMvxAndroidBindingContext _bindingContext;
        private readonly int _templateId;

        protected MvxBaseListItemView(Context context, IMvxLayoutInflater layoutInflater, object dataContext, int templateId)
            : base(context)
        {
            _templateId = templateId;
            _bindingContext = new MvxAndroidBindingContext(context, layoutInflater, dataContext);
        }

        protected MvxBaseListItemView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public IMvxBindingContext BindingContext
        {
            get { return _bindingContext; }
            set { throw new NotImplementedException("BindingContext is readonly in the list item"); }
        }

        protected IMvxAndroidBindingContext AndroidBindingContext
        {
            get { return _bindingContext; }
        }

        public int TemplateId
        {
            get { return _templateId; }
        }

        public View Content { get; protected set; }

        public object DataContext
        {
            get { return _bindingContext == null ? null : _bindingContext.DataContext; }
            set
            {
                if (_bindingContext != null)
                {
                    _bindingContext.DataContext = value;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.ClearAllBindings();
            }

            base.Dispose(disposing);
        }
    }

    public class MvxListItemView : MvxBaseListItemView
    {
        public MvxListItemView(Context context, IMvxLayoutInflater layoutInflater, object dataContext, int templateId)
            : base(context, layoutInflater, dataContext, templateId)
        {
            Content = AndroidBindingContext.BindingInflate(templateId, this);
            if (ReferenceEquals(Content, this))
            {
                Content = ChildCount > 0 ? GetChildAt(0) : null;
            }
        }

        protected MvxListItemView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }

    internal static class MvxItemTemplateHelper
    {
        /// <summary>
        /// Looks the attribute up by its bare name with a null namespace, so only an unprefixed
        /// MvxItemTemplate is found. MvvmCross reads the app-namespace attribute
        /// (local:MvxItemTemplate) through its styleable attribute ids. With no attribute set the
        /// template id is 0, so rows come out as simple text views.
        /// </summary>
        public static int ReadTemplateId(IAttributeSet attrs, string name)
        {
            return attrs == null ? 0 : attrs.GetAttributeResourceValue(null, name, 0);
        }

        public static MvxAdapter CreateAdapter(Context context)
        {
            var bindingContext = new MvxAndroidBindingContext(context, new MvxContextLayoutInflater(context));
            return new MvxAdapter(context, bindingContext);
        }
    }

    internal static class MvxItemClickHelper
    {
        public static object ItemAt(AdapterView view, int position)
        {
            var adapterView = view as AdapterView<IListAdapter>;
            var mvxAdapter = adapterView == null ? null : adapterView.Adapter as IMvxAdapter;
            if (mvxAdapter != null)
            {
                return mvxAdapter.GetRawItem(position);
            }

            var item = view.GetItemAtPosition(position);
            var container = item as MvxJavaContainer;
            return container != null ? container.Object : item;
        }

        /// <summary>
        /// A null item still goes to CanExecute and Execute here. MvvmCross's list and grid views
        /// return without running the command when the clicked position holds null.
        /// </summary>
        public static void Execute(ICommand command, AdapterView view, int position)
        {
            if (command == null)
            {
                return;
            }

            var item = ItemAt(view, position);
            if (command.CanExecute(item))
            {
                command.Execute(item);
            }
        }
    }

    /// <summary>
    /// A ListView over an MvxAdapter: MvxItemTemplate (layout attribute) names the row template,
    /// ItemsSource feeds the adapter, ItemClick is a command run with the clicked item.
    /// </summary>
    public class MvxListView : ListView, IMvxItemClickOwner
    {
        public MvxListView(Context context, IAttributeSet attrs)
            : this(context, attrs, MvxItemTemplateHelper.CreateAdapter(context))
        {
        }

        public MvxListView(Context context, IAttributeSet attrs, MvxAdapter adapter)
            : base(context, attrs)
        {
            if (adapter != null)
            {
                adapter.ItemTemplateId = MvxItemTemplateHelper.ReadTemplateId(attrs, "MvxItemTemplate");
            }

            Adapter = adapter;
            base.ItemClick += (sender, args) => MvxItemClickHelper.Execute(ItemClick, this, args.Position);
        }

        protected MvxListView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public new IMvxAdapter Adapter
        {
            get { return base.Adapter as IMvxAdapter; }
            set
            {
                var existing = Adapter;
                if (existing == value)
                {
                    return;
                }

                // Copies the old adapter's ItemsSource and ItemTemplateId only into a new adapter
                // that has none. MvvmCross copies both whenever there are old and new adapters,
                // which overwrites what the new adapter already held.
                if (existing != null && value != null)
                {
                    if (value.ItemsSource == null)
                    {
                        value.ItemsSource = existing.ItemsSource;
                    }

                    if (value.ItemTemplateId == 0)
                    {
                        value.ItemTemplateId = existing.ItemTemplateId;
                    }
                }

                base.Adapter = value;
            }
        }

        public IEnumerable ItemsSource
        {
            get { return Adapter == null ? null : Adapter.ItemsSource; }
            set
            {
                if (Adapter != null)
                {
                    Adapter.ItemsSource = value;
                }
            }
        }

        public int ItemTemplateId
        {
            get { return Adapter == null ? 0 : Adapter.ItemTemplateId; }
            set
            {
                if (Adapter != null)
                {
                    Adapter.ItemTemplateId = value;
                }
            }
        }

        public new ICommand ItemClick { get; set; }
    }

    /// <summary>
    /// A GridView over an MvxAdapter (as MvxListView).
    /// </summary>
    public class MvxGridView : GridView, IMvxItemClickOwner
    {
        public MvxGridView(Context context, IAttributeSet attrs)
            : this(context, attrs, MvxItemTemplateHelper.CreateAdapter(context))
        {
        }

        public MvxGridView(Context context, IAttributeSet attrs, MvxAdapter adapter)
            : base(context, attrs)
        {
            if (adapter != null)
            {
                adapter.ItemTemplateId = MvxItemTemplateHelper.ReadTemplateId(attrs, "MvxItemTemplate");
            }

            Adapter = adapter;
            base.ItemClick += (sender, args) => MvxItemClickHelper.Execute(ItemClick, this, args.Position);
        }

        protected MvxGridView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public new IMvxAdapter Adapter
        {
            get { return base.Adapter as IMvxAdapter; }
            set
            {
                var existing = Adapter;
                if (existing == value)
                {
                    return;
                }

                // Copies only missing values, as in MvxListView, where MvvmCross copies both
                // values every time.
                if (existing != null && value != null)
                {
                    if (value.ItemsSource == null)
                    {
                        value.ItemsSource = existing.ItemsSource;
                    }

                    if (value.ItemTemplateId == 0)
                    {
                        value.ItemTemplateId = existing.ItemTemplateId;
                    }
                }

                base.Adapter = value;
            }
        }

        public IEnumerable ItemsSource
        {
            get { return Adapter == null ? null : Adapter.ItemsSource; }
            set
            {
                if (Adapter != null)
                {
                    Adapter.ItemsSource = value;
                }
            }
        }

        public int ItemTemplateId
        {
            get { return Adapter == null ? 0 : Adapter.ItemTemplateId; }
            set
            {
                if (Adapter != null)
                {
                    Adapter.ItemTemplateId = value;
                }
            }
        }

        public new ICommand ItemClick { get; set; }
    }
}
