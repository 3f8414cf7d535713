// Stand-in for the Android Support Library v4 (Android.Support.V4.View: ViewPager, PagerAdapter): plain stand-in, a working pager on stubs/Android; pages are asked for and kept, nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.View
{
    /// <summary>
    /// Supplies the pages of a ViewPager. The pager calls StartUpdate, InstantiateItem/DestroyItem,
    /// SetPrimaryItem and FinishUpdate as it moves; NotifyDataSetChanged makes every pager showing
    /// this adapter ask GetItemPosition for each page it holds.
    /// </summary>
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public const int PositionUnchanged = -1;
        public const int PositionNone = -2;
        // The binding also carries the Java field name.
        public const int POSITION_NONE = PositionNone;

        internal event EventHandler DataSetChanged;

        protected PagerAdapter()
        {
        }

        protected PagerAdapter(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public abstract int Count { get; }

        public abstract bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object);

        public virtual void StartUpdate(ViewGroup container)
        {
        }

        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            throw new Java.Lang.RuntimeException("Required method instantiateItem was not overridden");
        }

        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            throw new Java.Lang.RuntimeException("Required method destroyItem was not overridden");
        }

        public virtual void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
        }

        public virtual void FinishUpdate(ViewGroup container)
        {
        }

        public virtual int GetItemPosition(Java.Lang.Object @object)
        {
            return PositionUnchanged;
        }

        public virtual void NotifyDataSetChanged()
        {
            var handler = DataSetChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// Pages left and right. Setting an adapter or a current item makes the pager ask the adapter for
    /// the current page and one page on each side (InstantiateItem), destroy pages further away, and
    /// name the current one primary (SetPrimaryItem). Pages are laid out side by side, one pager
    /// width apart, and the pager is scrolled to the current one. A horizontal drag flips to the
    /// neighbouring page (Dragging, Settling, PageSelected, then Idle).
    /// </summary>
    public class ViewPager : ViewGroup
    {
        public const int ScrollStateIdle = 0;
        public const int ScrollStateDragging = 1;
        public const int ScrollStateSettling = 2;

        const int OffscreenPageLimit = 1;
        const float TouchSlop = 24f;

        sealed class ItemInfo
        {
            public Java.Lang.Object Object;
            public int Position;
        }

        readonly List<ItemInfo> _items = new List<ItemInfo>();
        PagerAdapter _adapter;
        int _currentItem;
        int _scrollState = ScrollStateIdle;
        IOnPageChangeListener _onPageChangeListener;
        bool _isBeingDragged;
        float _downX;
        float _downY;
        float _lastX;
        int _dragStartScrollX;

        public ViewPager(Context context)
            : base(context)
        {
        }

        public ViewPager(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        protected ViewPager(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public event EventHandler<PageSelectedEventArgs> PageSelected;

        public event EventHandler<PageScrollStateChangedEventArgs> PageScrollStateChanged;

        public event EventHandler<PageScrolledEventArgs> PageScrolled;

        public PagerAdapter Adapter
        {
            get { return _adapter; }
            set { SetAdapter(value); }
        }

        public int CurrentItem
        {
            get { return _currentItem; }
            set { SetCurrentItemInternal(value, false, false); }
        }

        public void SetCurrentItem(int item, bool smoothScroll)
        {
            SetCurrentItemInternal(item, smoothScroll, false);
        }

        public void SetOnPageChangeListener(IOnPageChangeListener listener)
        {
            _onPageChangeListener = listener;
        }

        void SetAdapter(PagerAdapter adapter)
        {
            if (_adapter != null)
            {
                _adapter.DataSetChanged -= OnAdapterDataSetChanged;
                _adapter.StartUpdate(this);
                foreach (var item in _items.ToList())
                {
                    _adapter.DestroyItem(this, item.Position, item.Object);
                }
                _adapter.FinishUpdate(this);
                _items.Clear();
                RemoveAllViews();
                _currentItem = 0;
                ScrollTo(0, 0);
            }
            _adapter = adapter;
            if (_adapter != null)
            {
                _adapter.DataSetChanged += OnAdapterDataSetChanged;
                Populate(_currentItem);
                RequestLayout();
            }
        }

        /// <summary>
        /// Moves to a page. When a drag is released (populatePending) the pages are not touched until
        /// the settle ends: PageSelected comes first, then Idle, then the new pages and SetPrimaryItem,
        /// as on a device.
        /// </summary>
        void SetCurrentItemInternal(int item, bool smoothScroll, bool always, bool populatePending = false)
        {
            if (_adapter == null || _adapter.Count <= 0)
            {
                return;
            }
            if (!always && _currentItem == item && _items.Count != 0)
            {
                return;
            }
            if (item < 0)
            {
                item = 0;
            }
            else if (item >= _adapter.Count)
            {
                item = _adapter.Count - 1;
            }
            var dispatchSelected = _currentItem != item;
            _currentItem = item;
            if (!populatePending)
            {
                Populate(item);
            }
            if (smoothScroll)
            {
                SetScrollState(ScrollStateSettling);
            }
            ScrollTo(item * PageWidth, 0);
            if (dispatchSelected)
            {
                DispatchOnPageSelected(item);
            }
            DispatchOnPageScrolled(item, 0f, 0);
            if (smoothScroll)
            {
                // The settle "animation" ends on the next turn of the main loop.
                Post(() =>
                {
                    SetScrollState(ScrollStateIdle);
                    if (populatePending)
                    {
                        Populate(_currentItem);
                        RequestLayout();
                    }
                });
            }
        }

        int PageWidth
        {
            get { return Math.Max(0, Width - PaddingLeft - PaddingRight); }
        }

        void OnAdapterDataSetChanged(object sender, EventArgs e)
        {
            var adapterCount = _adapter.Count;
            var needPopulate = _items.Count < OffscreenPageLimit * 2 + 1 && _items.Count < adapterCount;
            var newCurrItem = _currentItem;
            var isUpdating = false;
            foreach (var item in _items.ToList())
            {
                var newPos = _adapter.GetItemPosition(item.Object);
                if (newPos == PagerAdapter.PositionUnchanged)
                {
                    continue;
                }
                if (newPos == PagerAdapter.PositionNone)
                {
                    _items.Remove(item);
                    if (!isUpdating)
                    {
                        _adapter.StartUpdate(this);
                        isUpdating = true;
                    }
                    _adapter.DestroyItem(this, item.Position, item.Object);
                    needPopulate = true;
                    if (_currentItem == item.Position)
                    {
                        newCurrItem = Math.Max(0, Math.Min(_currentItem, adapterCount - 1));
                    }
                    continue;
                }
                if (item.Position != newPos)
                {
                    if (item.Position == _currentItem)
                    {
                        newCurrItem = newPos;
                    }
                    item.Position = newPos;
                    needPopulate = true;
                }
            }
            if (isUpdating)
            {
                _adapter.FinishUpdate(this);
            }
            _items.Sort((a, b) => a.Position.CompareTo(b.Position));
            if (adapterCount > 0)
            {
                newCurrItem = Math.Max(0, Math.Min(newCurrItem, adapterCount - 1));
            }
            else
            {
                newCurrItem = 0;
            }
            if (needPopulate)
            {
                var changed = newCurrItem != _currentItem;
                _currentItem = newCurrItem;
                Populate(newCurrItem);
                ScrollTo(newCurrItem * PageWidth, 0);
                if (changed && adapterCount > 0)
                {
                    DispatchOnPageSelected(newCurrItem);
                }
                RequestLayout();
            }
        }

        /// <summary>
        /// Keeps the pages from current-1 to current+1: destroys the others, instantiates the missing
        /// ones and names the current page primary. As on a device, nothing happens while the pager
        /// is not attached to a window (no window token); measuring populates it once attached.
        /// </summary>
        void Populate(int newCurrentItem)
        {
            if (_adapter == null || WindowToken == null)
            {
                return;
            }
            _adapter.StartUpdate(this);
            var count = _adapter.Count;
            if (count <= 0)
            {
                foreach (var item in _items.ToList())
                {
                    _adapter.DestroyItem(this, item.Position, item.Object);
                }
                _items.Clear();
                _adapter.FinishUpdate(this);
                return;
            }
            var first = Math.Max(0, newCurrentItem - OffscreenPageLimit);
            var last = Math.Min(count - 1, newCurrentItem + OffscreenPageLimit);
            foreach (var item in _items.ToList())
            {
                if (item.Position < first || item.Position > last)
                {
                    _items.Remove(item);
                    _adapter.DestroyItem(this, item.Position, item.Object);
                }
            }
            for (var position = first; position <= last; position++)
            {
                if (_items.Any(i => i.Position == position))
                {
                    continue;
                }
                var created = _adapter.InstantiateItem(this, position);
                _items.Add(new ItemInfo { Object = created, Position = position });
            }
            _items.Sort((a, b) => a.Position.CompareTo(b.Position));
            var current = _items.FirstOrDefault(i => i.Position == newCurrentItem);
            _adapter.SetPrimaryItem(this, newCurrentItem, current == null ? null : current.Object);
            _adapter.FinishUpdate(this);
        }

        ItemInfo InfoForChild(Android.Views.View child)
        {
            if (_adapter == null)
            {
                return null;
            }
            return _items.FirstOrDefault(i => _adapter.IsViewFromObject(child, i.Object));
        }

        void SetScrollState(int newState)
        {
            if (_scrollState == newState)
            {
                return;
            }
            _scrollState = newState;
            var listener = _onPageChangeListener;
            if (listener != null)
            {
                listener.OnPageScrollStateChanged(newState);
            }
            var handler = PageScrollStateChanged;
            if (handler != null)
            {
                handler(this, new PageScrollStateChangedEventArgs(newState));
            }
        }

        void DispatchOnPageSelected(int position)
        {
            var listener = _onPageChangeListener;
            if (listener != null)
            {
                listener.OnPageSelected(position);
            }
            var handler = PageSelected;
            if (handler != null)
            {
                handler(this, new PageSelectedEventArgs(position));
            }
        }

        void DispatchOnPageScrolled(int position, float offset, int offsetPixels)
        {
            var listener = _onPageChangeListener;
            if (listener != null)
            {
                listener.OnPageScrolled(position, offset, offsetPixels);
            }
            var handler = PageScrolled;
            if (handler != null)
            {
                handler(this, new PageScrolledEventArgs(position, offset, offsetPixels));
            }
        }

        // ---- measure and layout: every page is the pager's size, pages side by side

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            SetMeasuredDimension(GetDefaultSize(0, widthMeasureSpec), GetDefaultSize(0, heightMeasureSpec));
            Populate(_currentItem);
            var childWidth = Math.Max(0, MeasuredWidth - PaddingLeft - PaddingRight);
            var childHeight = Math.Max(0, MeasuredHeight - PaddingTop - PaddingBottom);
            var widthSpec = MeasureSpec.MakeMeasureSpec(childWidth, MeasureSpecMode.Exactly);
            var heightSpec = MeasureSpec.MakeMeasureSpec(childHeight, MeasureSpecMode.Exactly);
            for (var i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                if (child.Visibility != ViewStates.Gone)
                {
                    child.Measure(widthSpec, heightSpec);
                }
            }
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            var pageWidth = Math.Max(0, r - l - PaddingLeft - PaddingRight);
            for (var i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                if (child.Visibility == ViewStates.Gone)
                {
                    continue;
                }
                var info = InfoForChild(child);
                if (info == null)
                {
                    continue;
                }
                var left = PaddingLeft + info.Position * pageWidth;
                child.Layout(left, PaddingTop, left + child.MeasuredWidth, PaddingTop + child.MeasuredHeight);
            }
            if (!_isBeingDragged)
            {
                ScrollTo(_currentItem * pageWidth, 0);
            }
        }

        // ---- dragging

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            switch (ev.ActionMasked)
            {
                case MotionEventActions.Down:
                    _downX = _lastX = ev.GetX();
                    _downY = ev.GetY();
                    _dragStartScrollX = ScrollX;
                    _isBeingDragged = false;
                    return false;
                case MotionEventActions.Move:
                    if (!_isBeingDragged)
                    {
                        var dx = ev.GetX() - _downX;
                        var dy = ev.GetY() - _downY;
                        if (Math.Abs(dx) > TouchSlop && Math.Abs(dx) > Math.Abs(dy))
                        {
                            StartDrag(ev.GetX());
                        }
                    }
                    return _isBeingDragged;
                case MotionEventActions.Up:
                case MotionEventActions.Cancel:
                    return _isBeingDragged;
            }
            return _isBeingDragged;
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            if (_adapter == null || _adapter.Count == 0)
            {
                return false;
            }
            switch (e.ActionMasked)
            {
                case MotionEventActions.Down:
                    _downX = _lastX = e.GetX();
                    _downY = e.GetY();
                    _dragStartScrollX = ScrollX;
                    return true;
                case MotionEventActions.Move:
                    if (!_isBeingDragged && Math.Abs(e.GetX() - _downX) > TouchSlop)
                    {
                        StartDrag(e.GetX());
                    }
                    if (_isBeingDragged)
                    {
                        var pageWidth = Math.Max(1, PageWidth);
                        var maxScroll = (_adapter.Count - 1) * pageWidth;
                        var scrollX = Math.Max(0, Math.Min(maxScroll, _dragStartScrollX - (int)(e.GetX() - _downX)));
                        ScrollTo(scrollX, 0);
                        _lastX = e.GetX();
                        DispatchOnPageScrolled(scrollX / pageWidth, (scrollX % pageWidth) / (float)pageWidth, scrollX % pageWidth);
                    }
                    return true;
                case MotionEventActions.Up:
                    if (_isBeingDragged)
                    {
                        _isBeingDragged = false;
                        EndDrag();
                        var totalDelta = e.GetX() - _downX;
                        var pageWidth = Math.Max(1, PageWidth);
                        var target = _currentItem;
                        if (totalDelta < -pageWidth / 3f)
                        {
                            target = _currentItem + 1;
                        }
                        else if (totalDelta > pageWidth / 3f)
                        {
                            target = _currentItem - 1;
                        }
                        SetCurrentItemInternal(target, true, true, true);
                    }
                    return true;
                case MotionEventActions.Cancel:
                    if (_isBeingDragged)
                    {
                        _isBeingDragged = false;
                        EndDrag();
                        SetCurrentItemInternal(_currentItem, true, true, true);
                    }
                    return true;
            }
            return true;
        }

        void StartDrag(float x)
        {
            _isBeingDragged = true;
            _lastX = x;
            if (Parent != null)
            {
                Parent.RequestDisallowInterceptTouchEvent(true);
            }
            SetScrollState(ScrollStateDragging);
        }

        void EndDrag()
        {
            if (Parent != null)
            {
                Parent.RequestDisallowInterceptTouchEvent(false);
            }
        }

        public interface IOnPageChangeListener : IJavaObject
        {
            void OnPageScrollStateChanged(int state);

            void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);

            void OnPageSelected(int position);
        }

        public class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position)
            {
                Position = position;
            }

            public int Position { get; private set; }
        }

        public class PageScrollStateChangedEventArgs : EventArgs
        {
            public PageScrollStateChangedEventArgs(int state)
            {
                State = state;
            }

            public int State { get; private set; }
        }

        public class PageScrolledEventArgs : EventArgs
        {
            public PageScrolledEventArgs(int position, float positionOffset, int positionOffsetPixels)
            {
                Position = position;
                PositionOffset = positionOffset;
                PositionOffsetPixels = positionOffsetPixels;
            }

            public int Position { get; private set; }

            public float PositionOffset { get; private set; }

            public int PositionOffsetPixels { get; private set; }
        }
    }
}
