// Stand-in for Mono.Android (Android.Widget adapters and adapter views): no Android device or Java VM here.
// Setting an adapter builds its rows as children.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Database;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Database
{
    [Register("android/database/DataSetObserver", DoNotGenerateAcw = true)]
    public abstract class DataSetObserver : Java.Lang.Object
    {
        protected DataSetObserver()
        {
        }

        protected DataSetObserver(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public virtual void OnChanged()
        {
        }

        public virtual void OnInvalidated()
        {
        }
    }

    [Register("android/database/ICursor", DoNotGenerateAcw = true)]
    public interface ICursor : IJavaObject
    {
        int Count { get; }
        bool MoveToNext();
        string GetString(int columnIndex);
        int GetColumnIndex(string columnName);
        void Close();
    }
}

namespace Android.Widget
{
    [Register("android/widget/Adapter", DoNotGenerateAcw = true)]
    public interface IAdapter : IJavaObject
    {
        int Count { get; }
        bool HasStableIds { get; }
        bool IsEmpty { get; }
        int ViewTypeCount { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        int GetItemViewType(int position);
        View GetView(int position, View convertView, ViewGroup parent);
        void RegisterDataSetObserver(DataSetObserver observer);
        void UnregisterDataSetObserver(DataSetObserver observer);
    }

    [Register("android/widget/ListAdapter", DoNotGenerateAcw = true)]
    public interface IListAdapter : IAdapter
    {
        bool AreAllItemsEnabled();
        bool IsEnabled(int position);
    }

    [Register("android/widget/SpinnerAdapter", DoNotGenerateAcw = true)]
    public interface ISpinnerAdapter : IAdapter
    {
        View GetDropDownView(int position, View convertView, ViewGroup parent);
    }

    [Register("android/widget/SectionIndexer", DoNotGenerateAcw = true)]
    public interface ISectionIndexer : IJavaObject
    {
        int GetPositionForSection(int sectionIndex);
        int GetSectionForPosition(int position);
        Java.Lang.Object[] GetSections();
    }

    [Register("android/widget/Filterable", DoNotGenerateAcw = true)]
    public interface IFilterable : IJavaObject
    {
    }

    [Register("android/widget/BaseAdapter", DoNotGenerateAcw = true)]
    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        readonly List<DataSetObserver> observers = new List<DataSetObserver>();

        protected BaseAdapter()
        {
        }

        protected BaseAdapter(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public virtual bool HasStableIds
        {
            get { return false; }
        }

        public virtual bool IsEmpty
        {
            get { return Count == 0; }
        }

        public virtual int ViewTypeCount
        {
            get { return 1; }
        }

        public virtual int GetItemViewType(int position)
        {
            return 0;
        }

        public virtual bool AreAllItemsEnabled()
        {
            return true;
        }

        public virtual bool IsEnabled(int position)
        {
            return true;
        }

        public virtual View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            return GetView(position, convertView, parent);
        }

        public virtual void RegisterDataSetObserver(DataSetObserver observer)
        {
            // A null or already registered observer is skipped without error in this stub.
            // Android's DataSetObservable throws IllegalArgumentException for null and
            // IllegalStateException for a duplicate.
            if (observer != null && !observers.Contains(observer))
            {
                observers.Add(observer);
            }
        }

        public virtual void UnregisterDataSetObserver(DataSetObserver observer)
        {
            // Removing an observer that was never registered does nothing here. Android throws
            // IllegalStateException in that case, and IllegalArgumentException for null.
            observers.Remove(observer);
        }

        public virtual void NotifyDataSetChanged()
        {
            // Observers are called here in the order they were registered. Android's Observable
            // calls them from the last registered back to the first.
            foreach (var observer in observers.ToArray())
            {
                observer.OnChanged();
            }
        }

        public virtual void NotifyDataSetInvalidated()
        {
            foreach (var observer in observers.ToArray())
            {
                observer.OnInvalidated();
            }
        }
    }

    [Register("android/widget/BaseAdapter", DoNotGenerateAcw = true)]
    public abstract class BaseAdapter<T> : BaseAdapter
    {
        protected BaseAdapter()
        {
        }

        protected BaseAdapter(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public abstract T this[int position] { get; }

        public override Java.Lang.Object GetItem(int position)
        {
            return JavaValue(this[position]);
        }

        internal static Java.Lang.Object JavaValue(object value)
        {
            if (value == null)
            {
                return null;
            }
            if (value is Java.Lang.Object javaObject)
            {
                return javaObject;
            }
            return new JavaHolder(value);
        }
    }

    /// <summary>A managed value handed to Java code (GetItem of a generic adapter).</summary>
    [Register("mono/android/JavaObject", DoNotGenerateAcw = true)]
    public sealed class JavaHolder : Java.Lang.Object
    {
        public JavaHolder(object instance)
        {
            Instance = instance;
        }

        public object Instance { get; private set; }

        public override string ToString()
        {
            return Instance == null ? "null" : Instance.ToString();
        }
    }

    /// <summary>Rows from a list of items: each row is the resource layout with its TextView showing item.ToString().</summary>
    [Register("android/widget/ArrayAdapter", DoNotGenerateAcw = true)]
    public class ArrayAdapter<T> : BaseAdapter<T>, IFilterable
    {
        readonly Context context;
        readonly int resource;
        readonly int fieldId;
        readonly List<T> items;
        int dropDownResource;

        public ArrayAdapter(Context context, int textViewResourceId)
            : this(context, textViewResourceId, 0, new List<T>())
        {
        }

        public ArrayAdapter(Context context, int textViewResourceId, T[] objects)
            : this(context, textViewResourceId, 0, (IList<T>)objects)
        {
        }

        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects)
            : this(context, textViewResourceId, 0, objects)
        {
        }

        public ArrayAdapter(Context context, int resource, int textViewResourceId, IList<T> objects)
        {
            this.context = context;
            this.resource = resource;
            fieldId = textViewResourceId;
            items = objects == null ? new List<T>() : new List<T>(objects);
            dropDownResource = resource;
        }

        public ArrayAdapter(Context context, int resource, int textViewResourceId, T[] objects)
            : this(context, resource, textViewResourceId, (IList<T>)objects)
        {
        }

        protected ArrayAdapter(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            items = new List<T>();
        }

        public Context Context
        {
            get { return context; }
        }

        public bool NotifyOnChange { get; set; } = true;

        public override int Count
        {
            get { return items.Count; }
        }

        public override T this[int position]
        {
            get { return items[position]; }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public int GetPosition(T item)
        {
            return items.IndexOf(item);
        }

        public void Add(T item)
        {
            items.Add(item);
            Changed();
        }

        public void AddAll(ICollection<T> collection)
        {
            items.AddRange(collection);
            Changed();
        }

        public void Insert(T item, int index)
        {
            items.Insert(index, item);
            Changed();
        }

        public void Remove(T item)
        {
            items.Remove(item);
            Changed();
        }

        public void Clear()
        {
            items.Clear();
            Changed();
        }

        public void Sort(IComparer<T> comparer)
        {
            items.Sort(comparer);
            Changed();
        }

        void Changed()
        {
            if (NotifyOnChange)
            {
                NotifyDataSetChanged();
            }
        }

        public void SetDropDownViewResource(int resource)
        {
            dropDownResource = resource;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            return CreateRow(position, convertView, parent, resource);
        }

        public override View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            return CreateRow(position, convertView, parent, dropDownResource);
        }

        View CreateRow(int position, View convertView, ViewGroup parent, int layout)
        {
            var view = convertView ?? LayoutInflater.From(context ?? (parent == null ? null : parent.Context)).Inflate(layout, parent, false);
            var text = fieldId == 0 ? view as TextView : view.FindViewById<TextView>(fieldId);
            // When fieldId is 0 and the layout root is not a TextView, this stub falls back to a
            // child with the id Text1. Android's ArrayAdapter throws IllegalStateException
            // straight away in that case.
            if (text == null)
            {
                text = view.FindViewById<TextView>(Android.Resource.Id.Text1);
            }
            if (text == null)
            {
                throw new Java.Lang.IllegalStateException("ArrayAdapter requires the resource ID to be a TextView");
            }
            var item = items[position];
            // A null item shows the text "null" here. Android's ArrayAdapter calls toString on the
            // item, so a null item fails with NullPointerException.
            text.Text = item == null ? "null" : item.ToString();
            return view;
        }
    }

    [Register("android/widget/ArrayAdapter", DoNotGenerateAcw = true)]
    public class ArrayAdapter : ArrayAdapter<Java.Lang.Object>
    {
        public ArrayAdapter(Context context, int textViewResourceId)
            : base(context, textViewResourceId)
        {
        }

        public ArrayAdapter(Context context, int textViewResourceId, IList objects)
            : base(context, textViewResourceId, objects == null ? null : objects.Cast<object>().Select(JavaValue).ToList())
        {
        }

        public ArrayAdapter(Context context, int textViewResourceId, Java.Lang.Object[] objects)
            : base(context, textViewResourceId, objects)
        {
        }

        public static ArrayAdapter CreateFromResource(Context context, int textArrayResId, int textViewResId)
        {
            return new ArrayAdapter(context, textViewResId, context.Resources.GetStringArray(textArrayResId));
        }

        protected ArrayAdapter(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }

    public enum ChoiceMode
    {
        None = 0,
        Single = 1,
        Multiple = 2,
        MultipleModal = 3,
    }

    public enum ScrollState
    {
        Idle = 0,
        TouchScroll = 1,
        Fling = 2,
    }

    public enum StretchMode
    {
        NoStretch = 0,
        SpacingWidth = 1,
        ColumnWidth = 2,
        SpacingWidthUniform = 3,
    }

    public enum TranscriptMode
    {
        Disabled = 0,
        Normal = 1,
        AlwaysScroll = 2,
    }

    /// <summary>
    /// A view whose children come from an adapter: setting the adapter (and each data-set change)
    /// asks it for every row's view (GetView, passing an old row of the same type for reuse) and
    /// keeps them as children; PerformItemClick fires ItemClick.
    /// </summary>
    [Register("android/widget/AdapterView", DoNotGenerateAcw = true)]
    public abstract class AdapterView : ViewGroup
    {
        [Register("android/widget/AdapterView$OnItemClickListener", DoNotGenerateAcw = true)]
        public interface IOnItemClickListener : IJavaObject
        {
            void OnItemClick(AdapterView parent, View view, int position, long id);
        }

        [Register("android/widget/AdapterView$OnItemLongClickListener", DoNotGenerateAcw = true)]
        public interface IOnItemLongClickListener : IJavaObject
        {
            bool OnItemLongClick(AdapterView parent, View view, int position, long id);
        }

        [Register("android/widget/AdapterView$OnItemSelectedListener", DoNotGenerateAcw = true)]
        public interface IOnItemSelectedListener : IJavaObject
        {
            void OnItemSelected(AdapterView parent, View view, int position, long id);
            void OnNothingSelected(AdapterView parent);
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; private set; }
            public View View { get; private set; }
            public int Position { get; private set; }
            public long Id { get; private set; }
        }

        public class ItemLongClickEventArgs : EventArgs
        {
            public ItemLongClickEventArgs(bool handled, AdapterView parent, View view, int position, long id)
            {
                Handled = handled;
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public bool Handled { get; set; }
            public AdapterView Parent { get; private set; }
            public View View { get; private set; }
            public int Position { get; private set; }
            public long Id { get; private set; }
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; private set; }
            public View View { get; private set; }
            public int Position { get; private set; }
            public long Id { get; private set; }
        }

        public class NothingSelectedEventArgs : EventArgs
        {
            public NothingSelectedEventArgs(AdapterView parent)
            {
                Parent = parent;
            }

            public AdapterView Parent { get; private set; }
        }

        public const int InvalidPosition = -1;
        public const long InvalidRowId = long.MinValue;

        /// <summary>Most rows built for one adapter (a long list only gets its first rows).</summary>
        public static int MaxRows = 500;

        sealed class Observer : DataSetObserver
        {
            readonly AdapterView owner;

            public Observer(AdapterView owner)
            {
                this.owner = owner;
            }

            public override void OnChanged()
            {
                owner.Populate();
            }

            public override void OnInvalidated()
            {
                owner.Populate();
            }
        }

        readonly Observer observer;
        bool populating;
        View emptyView;

        protected AdapterView(Context context)
            : base(context)
        {
            observer = new Observer(this);
        }

        protected AdapterView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            observer = new Observer(this);
        }

        protected AdapterView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            observer = new Observer(this);
        }

        protected AdapterView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            observer = new Observer(this);
        }

        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemLongClickEventArgs> ItemLongClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;
        public event EventHandler<NothingSelectedEventArgs> NothingSelected;

        public IOnItemClickListener OnItemClickListener { get; set; }
        public IOnItemLongClickListener OnItemLongClickListener { get; set; }
        public IOnItemSelectedListener OnItemSelectedListener { get; set; }

        internal IAdapter RawAdapter { get; private set; }

        internal void SetRawAdapter(IAdapter adapter)
        {
            if (RawAdapter != null)
            {
                RawAdapter.UnregisterDataSetObserver(observer);
            }
            if (!ReferenceEquals(RawAdapter, adapter))
            {
                // A new adapter gets none of the old adapter's rows as convertView (Android clears its recycler).
                RemoveAllViewsInLayout();
            }
            RawAdapter = adapter;
            if (adapter != null)
            {
                adapter.RegisterDataSetObserver(observer);
            }
            Populate();
        }

        public int Count
        {
            get { return RawAdapter == null ? 0 : RawAdapter.Count; }
        }

        public View EmptyView
        {
            get { return emptyView; }
            set
            {
                emptyView = value;
                UpdateEmptyView();
            }
        }

        void UpdateEmptyView()
        {
            if (emptyView != null)
            {
                var empty = RawAdapter == null || RawAdapter.IsEmpty;
                emptyView.Visibility = empty ? ViewStates.Visible : ViewStates.Gone;
                base.Visibility = empty ? ViewStates.Gone : ViewStates.Visible;
            }
        }

        public virtual int FirstVisiblePosition { get; protected set; }

        public int LastVisiblePosition
        {
            get { return FirstVisiblePosition + ChildCount - 1; }
        }

        public int SelectedItemPosition { get; protected set; } = InvalidPosition;

        public long SelectedItemId
        {
            get { return RawAdapter == null || SelectedItemPosition < 0 || SelectedItemPosition >= RawAdapter.Count ? InvalidRowId : RawAdapter.GetItemId(SelectedItemPosition); }
        }

        public Java.Lang.Object SelectedItem
        {
            get { return RawAdapter == null || SelectedItemPosition < 0 || SelectedItemPosition >= RawAdapter.Count ? null : RawAdapter.GetItem(SelectedItemPosition); }
        }

        public View SelectedView
        {
            get { return GetChildAt(SelectedItemPosition - FirstVisiblePosition); }
        }

        public Java.Lang.Object GetItemAtPosition(int position)
        {
            return RawAdapter == null || position < 0 || position >= RawAdapter.Count ? null : RawAdapter.GetItem(position);
        }

        public long GetItemIdAtPosition(int position)
        {
            return RawAdapter == null || position < 0 || position >= RawAdapter.Count ? InvalidRowId : RawAdapter.GetItemId(position);
        }

        public int GetPositionForView(View view)
        {
            var current = view;
            while (current != null && current.Parent != this)
            {
                current = current.Parent as View;
            }
            var index = current == null ? -1 : IndexOfChild(current);
            return index < 0 ? InvalidPosition : FirstVisiblePosition + index;
        }

        public virtual void SetSelection(int position)
        {
            SelectedItemPosition = position;
            FirstVisiblePosition = Math.Max(0, Math.Min(position, Math.Max(0, Count - 1)));
            Populate();
            FireSelected();
        }

        internal void FireSelected()
        {
            var position = SelectedItemPosition;
            if (RawAdapter == null || position < 0 || position >= RawAdapter.Count)
            {
                if (OnItemSelectedListener != null)
                {
                    OnItemSelectedListener.OnNothingSelected(this);
                }
                var nothing = NothingSelected;
                if (nothing != null)
                {
                    nothing(this, new NothingSelectedEventArgs(this));
                }
                return;
            }
            var view = SelectedView;
            var id = RawAdapter.GetItemId(position);
            if (OnItemSelectedListener != null)
            {
                OnItemSelectedListener.OnItemSelected(this, view, position, id);
            }
            var handler = ItemSelected;
            if (handler != null)
            {
                handler(this, new ItemSelectedEventArgs(this, view, position, id));
            }
        }

        /// <summary>Rebuilds the rows from the adapter (old rows are offered back as convertView by view type).</summary>
        protected internal virtual void Populate()
        {
            if (populating)
            {
                return;
            }
            populating = true;
            try
            {
                var adapter = RawAdapter;
                var recycled = new Dictionary<int, Queue<View>>();
                for (int i = 0; i < ChildCount; i++)
                {
                    var old = GetChildAt(i);
                    var type = old.GetTag(RowTypeKey) is Java.Lang.Integer t ? t.IntValue() : 0;
                    Queue<View> queue;
                    if (!recycled.TryGetValue(type, out queue))
                    {
                        recycled[type] = queue = new Queue<View>();
                    }
                    queue.Enqueue(old);
                }
                RemoveAllViewsInLayout();
                if (adapter != null)
                {
                    var count = adapter.Count;
                    var first = Math.Max(0, Math.Min(FirstVisiblePosition, Math.Max(0, count - 1)));
                    FirstVisiblePosition = first;
                    for (int position = first; position < count && position - first < MaxRows; position++)
                    {
                        var type = adapter.GetItemViewType(position);
                        Queue<View> queue;
                        View convert = type >= 0 && recycled.TryGetValue(type, out queue) && queue.Count > 0 ? queue.Dequeue() : null;
                        var row = GetRowView(adapter, position, convert);
                        if (row == null)
                        {
                            throw new Java.Lang.NullPointerException("Adapter.GetView returned null for position " + position);
                        }
                        row.SetTag(RowTypeKey, new Java.Lang.Integer(type));
                        if (row.Parent is ViewGroup oldParent)
                        {
                            oldParent.RemoveView(row);
                        }
                        AddViewInLayout(row, -1, row.LayoutParameters ?? GenerateDefaultLayoutParams());
                    }
                }
                UpdateEmptyView();
                RequestLayout();
            }
            finally
            {
                populating = false;
            }
        }

        internal const int RowTypeKey = 0x7e000001;

        protected virtual View GetRowView(IAdapter adapter, int position, View convertView)
        {
            return adapter.GetView(position, convertView, this);
        }

        /// <summary>Fires the item-click listener and ItemClick handlers for a row (as a tap on it does).</summary>
        public virtual bool PerformItemClick(View view, int position, long id)
        {
            var handled = false;
            if (OnItemClickListener != null)
            {
                OnItemClickListener.OnItemClick(this, view, position, id);
                handled = true;
            }
            var handler = ItemClick;
            if (handler != null)
            {
                handler(this, new ItemClickEventArgs(this, view, position, id));
                handled = true;
            }
            return handled;
        }

        /// <summary>Clicks the row at the adapter position (its view when it is built).</summary>
        public bool PerformItemClick(int position)
        {
            var view = GetChildAt(position - FirstVisiblePosition);
            return PerformItemClick(view, position, GetItemIdAtPosition(position));
        }

        public bool PerformItemLongClick(View view, int position, long id)
        {
            var handled = false;
            if (OnItemLongClickListener != null)
            {
                handled = OnItemLongClickListener.OnItemLongClick(this, view, position, id);
            }
            var handler = ItemLongClick;
            if (handler != null)
            {
                var args = new ItemLongClickEventArgs(true, this, view, position, id);
                handler(this, args);
                handled |= args.Handled;
            }
            return handled;
        }

        /// <summary>A tap on a row performs the item click (unless the row itself handled it).</summary>
        public override bool DispatchTouchEvent(MotionEvent e)
        {
            if (e.ActionMasked == MotionEventActions.Up)
            {
                for (int i = ChildCount - 1; i >= 0; i--)
                {
                    var child = GetChildAt(i);
                    var x = e.GetX() - child.Left;
                    var y = e.GetY() - child.Top;
                    if (x >= 0 && y >= 0 && x < child.Width && y < child.Height)
                    {
                        if (!child.DispatchTouchEvent(MotionEvent.ObtainAt(e, x, y)))
                        {
                            var position = FirstVisiblePosition + i;
                            PerformItemClick(child, position, GetItemIdAtPosition(position));
                        }
                        return true;
                    }
                }
            }
            return base.DispatchTouchEvent(e);
        }

        public void SetOnItemClickListener(IOnItemClickListener listener)
        {
            OnItemClickListener = listener;
        }

        public void SetOnItemLongClickListener(IOnItemLongClickListener listener)
        {
            OnItemLongClickListener = listener;
        }

        public void SetOnItemSelectedListener(IOnItemSelectedListener listener)
        {
            OnItemSelectedListener = listener;
        }
    }

    [Register("android/widget/AdapterView", DoNotGenerateAcw = true)]
    public abstract class AdapterView<T> : AdapterView
        where T : class, IAdapter
    {
        protected AdapterView(Context context)
            : base(context)
        {
        }

        protected AdapterView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        protected AdapterView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
        }

        protected AdapterView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public virtual T Adapter
        {
            get { return RawAdapter as T; }
            set { SetRawAdapter(value); }
        }
    }

    [Register("android/widget/AbsListView", DoNotGenerateAcw = true)]
    public abstract class AbsListView : AdapterView<IListAdapter>
    {
        [Register("android/widget/AbsListView$LayoutParams", DoNotGenerateAcw = true)]
        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int w, int h)
                : base(w, h)
            {
            }

            /// <summary>
            /// viewType is dropped in this stub. Android's AbsListView.LayoutParams keeps it in its
            /// viewType field.
            /// </summary>
            public LayoutParams(int w, int h, int viewType)
                : base(w, h)
            {
            }

            public LayoutParams(ViewGroup.LayoutParams source)
                : base(source)
            {
            }

            public LayoutParams(Context c, IAttributeSet attrs)
                : base(c, attrs)
            {
            }
        }

        [Register("android/widget/AbsListView$OnScrollListener", DoNotGenerateAcw = true)]
        public interface IOnScrollListener : IJavaObject
        {
            void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount);
            void OnScrollStateChanged(AbsListView view, ScrollState scrollState);
        }

        public class ScrollStateChangedEventArgs : EventArgs
        {
            public ScrollStateChangedEventArgs(AbsListView view, ScrollState scrollState)
            {
                View = view;
                ScrollState = scrollState;
            }

            public AbsListView View { get; private set; }
            public ScrollState ScrollState { get; private set; }
        }

        public class ScrollEventArgs : EventArgs
        {
            public ScrollEventArgs(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
            {
                View = view;
                FirstVisibleItem = firstVisibleItem;
                VisibleItemCount = visibleItemCount;
                TotalItemCount = totalItemCount;
            }

            public AbsListView View { get; private set; }
            public int FirstVisibleItem { get; private set; }
            public int VisibleItemCount { get; private set; }
            public int TotalItemCount { get; private set; }
        }

        IOnScrollListener scrollListener;
        readonly HashSet<int> checkedPositions = new HashSet<int>();

        protected AbsListView(Context context)
            : base(context)
        {
        }

        protected AbsListView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        protected AbsListView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
        }

        protected AbsListView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public event EventHandler<ScrollStateChangedEventArgs> ScrollStateChanged;
        public event EventHandler<ScrollEventArgs> Scroll;

        public Color CacheColorHint { get; set; }
        public ChoiceMode ChoiceMode { get; set; }
        public Drawable Selector { get; set; }
        public bool FastScrollEnabled { get; set; }
        public bool SmoothScrollbarEnabled { get; set; }
        public bool StackFromBottom { get; set; }
        public bool ScrollingCacheEnabled { get; set; }
        public TranscriptMode TranscriptMode { get; set; }
        public bool TextFilterEnabled { get; set; }
        public bool DrawSelectorOnTop { get; set; }

        public void SetSelector(int resID)
        {
            Selector = Resources.GetDrawable(resID);
        }

        public void SetOnScrollListener(IOnScrollListener l)
        {
            scrollListener = l;
        }

        public int CheckedItemPosition
        {
            // This returns the lowest checked position in any choice mode. Android returns a
            // position only in single choice mode with exactly one item checked, and
            // InvalidPosition otherwise.
            get { return checkedPositions.Count == 0 ? InvalidPosition : checkedPositions.Min(); }
        }

        public int CheckedItemCount
        {
            get { return checkedPositions.Count; }
        }

        public void SetItemChecked(int position, bool value)
        {
            // Positions are recorded here even when ChoiceMode is None. Android's SetItemChecked
            // returns without any change in that mode.
            if (ChoiceMode == ChoiceMode.Single && value)
            {
                checkedPositions.Clear();
            }
            if (value)
            {
                checkedPositions.Add(position);
            }
            else
            {
                checkedPositions.Remove(position);
            }
            var child = GetChildAt(position - FirstVisiblePosition);
            if (child is ICheckable checkable)
            {
                checkable.Checked = value;
            }
        }

        public bool IsItemChecked(int position)
        {
            return checkedPositions.Contains(position);
        }

        public void ClearChoices()
        {
            checkedPositions.Clear();
        }

        /// <summary>Scrolling moves the first shown row (fires scroll-state and scroll events); a row already shown stays where it is, as on a device.</summary>
        public virtual void SmoothScrollToPosition(int position)
        {
            if (position >= FirstVisiblePosition && position <= LastVisiblePosition)
            {
                return;
            }
            ReportScrollState(ScrollState.Fling);
            SetSelectionFromTop(position, 0);
            ReportScrollState(ScrollState.Idle);
        }

        public void SmoothScrollToPositionFromTop(int position, int offset)
        {
            // offset is ignored here. Android scrolls the item to that many pixels below the
            // list's top edge.
            SmoothScrollToPosition(position);
        }

        /// <summary>
        /// Empty body: nothing scrolls and no scroll events fire. Android scrolls the list by
        /// distance pixels over duration milliseconds.
        /// </summary>
        public void SmoothScrollBy(int distance, int duration)
        {
        }

        public void SetSelectionFromTop(int position, int y)
        {
            // y is ignored in this stub. Android places the item y pixels below the list's top
            // edge.
            FirstVisiblePosition = Math.Max(0, position);
            Populate();
            var handler = Scroll;
            var count = Count;
            if (scrollListener != null)
            {
                scrollListener.OnScroll(this, FirstVisiblePosition, ChildCount, count);
            }
            if (handler != null)
            {
                handler(this, new ScrollEventArgs(this, FirstVisiblePosition, ChildCount, count));
            }
        }

        public void ReportScrollState(ScrollState state)
        {
            if (scrollListener != null)
            {
                scrollListener.OnScrollStateChanged(this, state);
            }
            var handler = ScrollStateChanged;
            if (handler != null)
            {
                handler(this, new ScrollStateChangedEventArgs(this, state));
            }
        }

        public override ViewGroup.LayoutParams GenerateLayoutParams(IAttributeSet attrs)
        {
            return new LayoutParams(Context, attrs);
        }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams()
        {
            return new LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent);
        }

        protected override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p)
        {
            return new LayoutParams(p);
        }

        protected override bool CheckLayoutParams(ViewGroup.LayoutParams p)
        {
            return p is LayoutParams;
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            var width = MeasureSpec.GetSize(widthMeasureSpec);
            var total = 0;
            for (int i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                var lp = child.LayoutParameters ?? GenerateDefaultLayoutParams();
                child.Measure(GetChildMeasureSpec(widthMeasureSpec, PaddingLeft + PaddingRight, lp.Width), GetChildMeasureSpec(MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified), 0, lp.Height));
                total += child.MeasuredHeight;
            }
            SetMeasuredDimension(ResolveSize(Math.Max(width, SuggestedMinimumWidth), widthMeasureSpec), ResolveSize(Math.Max(total + PaddingTop + PaddingBottom, SuggestedMinimumHeight), heightMeasureSpec));
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            var y = PaddingTop;
            for (int i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                child.Layout(PaddingLeft, y, PaddingLeft + child.MeasuredWidth, y + child.MeasuredHeight);
                y += child.MeasuredHeight;
            }
        }
    }

    [Register("android/widget/ListView", DoNotGenerateAcw = true)]
    public class ListView : AbsListView
    {
        readonly List<View> headers = new List<View>();
        readonly List<View> footers = new List<View>();

        public ListView(Context context)
            : base(context)
        {
        }

        public ListView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            var divider = LayoutInflater.Attr(attrs, "divider");
            if (divider != null)
            {
                Divider = LayoutInflater.DrawableOf(divider);
            }
            var height = LayoutInflater.Attr(attrs, "dividerHeight");
            if (height != null)
            {
                DividerHeight = (int)LayoutInflater.Dimension(height);
            }
        }

        public ListView(Context context, IAttributeSet attrs, int defStyle)
            : this(context, attrs)
        {
        }

        protected ListView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Divider and DividerHeight are only stored: rows are stacked with no gap and no divider
        /// drawn. Android's ListView draws the divider and adds its height between rows.
        /// </summary>
        public Drawable Divider { get; set; }
        public int DividerHeight { get; set; }
        public bool ItemsCanFocus { get; set; }
        public bool HeaderDividersEnabled { get; set; }
        public bool FooterDividersEnabled { get; set; }

        public int HeaderViewsCount
        {
            get { return headers.Count; }
        }

        public int FooterViewsCount
        {
            get { return footers.Count; }
        }

        public void AddHeaderView(View v)
        {
            headers.Add(v);
        }

        public void AddHeaderView(View v, Java.Lang.Object data, bool isSelectable)
        {
            // data and isSelectable are ignored here. Android keeps data as the header's item and
            // uses isSelectable to decide whether the header can be selected or clicked.
            headers.Add(v);
        }

        public bool RemoveHeaderView(View v)
        {
            return headers.Remove(v);
        }

        public void AddFooterView(View v)
        {
            footers.Add(v);
        }

        public void AddFooterView(View v, Java.Lang.Object data, bool isSelectable)
        {
            footers.Add(v);
        }

        public bool RemoveFooterView(View v)
        {
            return footers.Remove(v);
        }

        protected internal override void Populate()
        {
            // Headers and footers become child views but not adapter positions, so Count and
            // Adapter describe the adapter alone. Android's ListView wraps its adapter in a
            // HeaderViewListAdapter, where headers take the first positions and count toward
            // Count.
            base.Populate();
            var index = 0;
            foreach (var header in headers)
            {
                if (header.Parent == null)
                {
                    AddViewInLayout(header, index++, header.LayoutParameters ?? GenerateDefaultLayoutParams());
                }
            }
            foreach (var footer in footers)
            {
                if (footer.Parent == null)
                {
                    AddViewInLayout(footer, -1, footer.LayoutParameters ?? GenerateDefaultLayoutParams());
                }
            }
        }
    }

    [Register("android/widget/GridView", DoNotGenerateAcw = true)]
    public class GridView : AbsListView
    {
        public const int AutoFit = -1;

        public GridView(Context context)
            : base(context)
        {
            NumColumns = 1;
        }

        public GridView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            int columns;
            var text = LayoutInflater.AttrValue(attrs, "numColumns");
            NumColumns = text == "auto_fit" ? AutoFit : int.TryParse(text, out columns) ? columns : 1;
        }

        public GridView(Context context, IAttributeSet attrs, int defStyle)
            : this(context, attrs)
        {
        }

        protected GridView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            NumColumns = 1;
        }

        public int NumColumns { get; private set; }
        public int ColumnWidth { get; private set; }
        public int HorizontalSpacing { get; private set; }
        public int VerticalSpacing { get; private set; }
        public StretchMode StretchMode { get; set; } = StretchMode.ColumnWidth;
        public GravityFlags Gravity { get; private set; }

        public void SetNumColumns(int numColumns) { NumColumns = numColumns; RequestLayout(); }
        public void SetColumnWidth(int columnWidth) { ColumnWidth = columnWidth; RequestLayout(); }
        public void SetHorizontalSpacing(int horizontalSpacing) { HorizontalSpacing = horizontalSpacing; }
        public void SetVerticalSpacing(int verticalSpacing) { VerticalSpacing = verticalSpacing; }
        public void SetGravity(GravityFlags gravity) { Gravity = gravity; }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            // With AutoFit and no column width, this stub lays out one column. Android's GridView
            // uses two columns in that case.
            var columns = NumColumns > 0 ? NumColumns : Math.Max(1, ColumnWidth > 0 ? (r - l) / Math.Max(1, ColumnWidth + HorizontalSpacing) : 1);
            var cellWidth = (r - l - PaddingLeft - PaddingRight - (columns - 1) * HorizontalSpacing) / columns;
            var y = PaddingTop;
            var rowHeight = 0;
            for (int i = 0; i < ChildCount; i++)
            {
                var column = i % columns;
                if (column == 0 && i > 0)
                {
                    y += rowHeight + VerticalSpacing;
                    rowHeight = 0;
                }
                var child = GetChildAt(i);
                var x = PaddingLeft + column * (cellWidth + HorizontalSpacing);
                child.Layout(x, y, x + cellWidth, y + child.MeasuredHeight);
                rowHeight = Math.Max(rowHeight, child.MeasuredHeight);
            }
        }
    }

    [Register("android/widget/AbsSpinner", DoNotGenerateAcw = true)]
    public abstract class AbsSpinner : AdapterView<ISpinnerAdapter>
    {
        protected AbsSpinner(Context context)
            : base(context)
        {
        }

        protected AbsSpinner(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        protected AbsSpinner(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
        }

        protected AbsSpinner(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>Setting the adapter selects its first item (ItemSelected fires on the main loop).</summary>
        public override ISpinnerAdapter Adapter
        {
            get { return base.Adapter; }
            set
            {
                SelectedItemPosition = value != null && value.Count > 0 ? 0 : InvalidPosition;
                FirstVisiblePosition = 0;
                base.Adapter = value;
                new Android.OS.Handler().Post(FireSelected);
            }
        }

        public override void SetSelection(int position)
        {
            if (position == SelectedItemPosition)
            {
                return;
            }
            SelectedItemPosition = position;
            FireSelected();
        }

        public void SetSelection(int position, bool animate)
        {
            SetSelection(position);
        }
    }

    /// <summary>A spinner shows the selected item's row only.</summary>
    [Register("android/widget/Spinner", DoNotGenerateAcw = true)]
    public class Spinner : AbsSpinner
    {
        public Spinner(Context context)
            : base(context)
        {
        }

        public Spinner(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public Spinner(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
        }

        protected Spinner(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public string Prompt { get; set; }

        public override void SetSelection(int position)
        {
            base.SetSelection(position);
            FirstVisiblePosition = Math.Max(0, position);
            Populate();
        }

        protected internal override void Populate()
        {
            var keep = MaxRows;
            try
            {
                MaxRows = 1;
                FirstVisiblePosition = Math.Max(0, SelectedItemPosition);
                base.Populate();
            }
            finally
            {
                MaxRows = keep;
            }
        }
    }

    [Register("android/widget/Gallery", DoNotGenerateAcw = true)]
    public class Gallery : AbsSpinner, GestureDetector.IOnGestureListener
    {
        [Register("android/widget/Gallery$LayoutParams", DoNotGenerateAcw = true)]
        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int w, int h)
                : base(w, h)
            {
            }

            public LayoutParams(ViewGroup.LayoutParams source)
                : base(source)
            {
            }

            public LayoutParams(Context c, IAttributeSet attrs)
                : base(c, attrs)
            {
            }
        }

        readonly GestureDetector gestures;

        public Gallery(Context context)
            : base(context)
        {
            gestures = new GestureDetector(context, this);
        }

        public Gallery(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            gestures = new GestureDetector(context, this);
        }

        public Gallery(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            gestures = new GestureDetector(context, this);
        }

        protected Gallery(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            gestures = new GestureDetector(this);
        }

        public int Spacing { get; private set; }

        public void SetSpacing(int spacing)
        {
            Spacing = spacing;
        }

        /// <summary>
        /// Empty body: unselected items keep full opacity here. Android's Gallery draws them at
        /// this alpha.
        /// </summary>
        public void SetUnselectedAlpha(float unselectedAlpha)
        {
        }

        /// <summary>
        /// Empty body. In Android this chooses whether selection callbacks fire while a fling is
        /// still moving.
        /// </summary>
        public void SetCallbackDuringFling(bool shouldCallback)
        {
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            return gestures.OnTouchEvent(e);
        }

        public virtual bool OnDown(MotionEvent e)
        {
            return true;
        }

        /// <summary>A fling moves the selection one item left or right.</summary>
        public virtual bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
        {
            var next = SelectedItemPosition + (velocityX < 0 ? 1 : -1);
            if (next >= 0 && next < Count)
            {
                SetSelection(next);
            }
            return true;
        }

        /// <summary>
        /// Empty body: a long press does nothing here. Android's Gallery performs the item long
        /// click on the pressed item.
        /// </summary>
        public virtual void OnLongPress(MotionEvent e)
        {
        }

        public virtual bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY)
        {
            return true;
        }

        public virtual void OnShowPress(MotionEvent e)
        {
        }

        public virtual bool OnSingleTapUp(MotionEvent e)
        {
            // This clicks the selected item wherever the tap lands. Android's Gallery clicks the
            // tapped item, after scrolling it into the selection.
            var position = SelectedItemPosition;
            if (position >= 0)
            {
                PerformItemClick(SelectedView, position, GetItemIdAtPosition(position));
            }
            return true;
        }

        public override ViewGroup.LayoutParams GenerateLayoutParams(IAttributeSet attrs)
        {
            return new LayoutParams(Context, attrs);
        }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams()
        {
            return new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
        }
    }

    public class RadioGroup : LinearLayout
    {
        [Register("android/widget/RadioGroup$OnCheckedChangeListener", DoNotGenerateAcw = true)]
        public interface IOnCheckedChangeListener : IJavaObject
        {
            void OnCheckedChanged(RadioGroup group, int checkedId);
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(int checkedId)
            {
                CheckedId = checkedId;
            }

            public int CheckedId { get; private set; }
        }

        public RadioGroup(Context context)
            : base(context)
        {
            Orientation = Orientation.Vertical;
            CheckedRadioButtonId = View.NoId;
        }

        public RadioGroup(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            CheckedRadioButtonId = View.NoId;
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public int CheckedRadioButtonId { get; private set; }

        public void Check(int id)
        {
            // Passing the same id again fires CheckedChange again here. Android's RadioGroup
            // returns early when that valid id is already checked.
            CheckedRadioButtonId = id;
            // Only the other buttons are unchecked: the button with this id is not set checked in
            // this stub. Android's Check also checks that button.
            for (int i = 0; i < ChildCount; i++)
            {
                if (GetChildAt(i) is RadioButton button && button.Id != id && button.Checked)
                {
                    button.Checked = false;
                }
            }
            var handler = CheckedChange;
            if (handler != null)
            {
                handler(this, new CheckedChangeEventArgs(id));
            }
        }

        public void ClearCheck()
        {
            Check(View.NoId);
        }
    }
}
