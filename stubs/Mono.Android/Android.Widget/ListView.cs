// Stand-in for Android's list views: AdapterView, AbsListView and ListView keep one row view per adapter position
// (built in the next layout pass, a post to the main thread, after an adapter is set or says its data changed);
// AndroidHost's `item ID N` clicks row N.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Database;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context) { }
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemLongClickEventArgs> ItemLongClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;
        public IOnItemClickListener OnItemClickListener { get; set; }

        public virtual IAdapter RawAdapter => null;

        public bool PerformItemClick(View view, int position, long id)
        {
            OnItemClickListener?.OnItemClick(this, view, position, id);
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, view, position, id));
            return OnItemClickListener != null || ItemClick != null;
        }

        public bool PerformItemLongClick(View view, int position, long id)
        {
            if (ItemLongClick == null) return false;
            var args = new ItemLongClickEventArgs(true, this, view, position, id);
            ItemLongClick(this, args);
            return args.Handled;
        }

        protected void OnItemSelected(View view, int position, long id) => ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, view, position, id));

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public class ItemLongClickEventArgs : ItemClickEventArgs
        {
            public ItemLongClickEventArgs(bool handled, AdapterView parent, View view, int position, long id) : base(parent, view, position, id) { Handled = handled; }
            public bool Handled { get; set; }
        }

        public class ItemSelectedEventArgs : ItemClickEventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) : base(parent, view, position, id) { }
        }

        public interface IOnItemClickListener : Android.Runtime.IJavaObject
        {
            void OnItemClick(AdapterView parent, View view, int position, long id);
        }
    }

    public abstract class AdapterView<T> : AdapterView where T : class, IAdapter
    {
        protected AdapterView(Context context) : base(context) { }
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public abstract T Adapter { get; set; }
        public override IAdapter RawAdapter => Adapter;
    }

    public abstract class AbsListView : AdapterView<IListAdapter>
    {
        IListAdapter _adapter;
        readonly Observer _observer;
        readonly List<View> _headers = new List<View>();
        readonly List<View> _footers = new List<View>();

        protected AbsListView(Context context) : base(context) { _observer = new Observer(this); }
        protected AbsListView(Context context, IAttributeSet attrs) : base(context, attrs) { _observer = new Observer(this); }

        public override IListAdapter Adapter
        {
            // Gives back the adapter as it was set, even with headers or footers, whereas
            // Android's ListView then returns a HeaderViewListAdapter wrapping it.
            get => _adapter;
            set
            {
                _adapter?.UnregisterDataSetObserver(_observer);
                _adapter = value;
                _adapter?.RegisterDataSetObserver(_observer);
                RequestRowLayout();
            }
        }

        public event EventHandler<ScrollEventArgs> Scroll;
        public event EventHandler<ScrollStateChangedEventArgs> ScrollStateChanged;
        public void SetOnScrollListener(IOnScrollListener l) => _scrollListener = l;
        IOnScrollListener _scrollListener;

        /// <summary>
        /// Every adapter row counts as visible here, so the first position is always 0 and the last
        /// is Count − 1 (−1 with no adapter), not just the rows on screen as on Android.
        /// </summary>
        public int FirstVisiblePosition => 0;
        public int LastVisiblePosition => (_adapter?.Count ?? 0) - 1;
        public ChoiceMode ChoiceMode { get; set; }
        public bool FastScrollEnabled { get; set; }
        public bool SmoothScrollbarEnabled { get; set; }
        /// <summary>
        /// These selection and scroll calls do nothing in this stub; on Android they move the list
        /// to the position.
        /// </summary>
        public void SetSelection(int position) { }
        public void SmoothScrollToPosition(int position) { }
        public void SmoothScrollToPositionFromTop(int position, int offset) { }
        public void SetSelectionFromTop(int position, int y) { }
        readonly HashSet<int> _checked = new HashSet<int>();
        public void SetItemChecked(int position, bool value)
        {
            // Unlike Android, where a list in ChoiceMode None ignores SetItemChecked, checks are
            // recorded in every mode; Single mode first clears the others.
            if (ChoiceMode == ChoiceMode.Single) _checked.Clear();
            if (value) _checked.Add(position); else _checked.Remove(position);
        }
        public bool IsItemChecked(int position) => _checked.Contains(position);
        public void ClearChoices() => _checked.Clear();
        public bool RequestFocusFromTouch() => RequestFocus();
        public TranscriptMode TranscriptMode { get; set; }

        public void AddHeaderView(View v) { _headers.Add(v); RequestRowLayout(); }
        public void AddFooterView(View v) { _footers.Add(v); RequestRowLayout(); }
        public bool RemoveHeaderView(View v) { var r = _headers.Remove(v); RequestRowLayout(); return r; }
        public bool RemoveFooterView(View v) { var r = _footers.Remove(v); RequestRowLayout(); return r; }
        public int HeaderViewsCount => _headers.Count;
        public int FooterViewsCount => _footers.Count;

        /// <summary>The row views, position by position, as the adapter renders them.</summary>
        public List<View> Rows { get; } = new List<View>();

        bool _layoutRequested;

        /// <summary>As on Android, the rows are built in the next layout pass, once the code that asked has run.</summary>
        void RequestRowLayout()
        {
            if (_layoutRequested) return;
            _layoutRequested = true;
            Android.App.ActivityThread.Current.Post(() => { _layoutRequested = false; Rebuild(); });
        }

        void Rebuild()
        {
            var old = new List<View>(Rows);
            Rows.Clear();
            RemoveAllViews();
            foreach (var h in _headers) AddView(h);
            var count = _adapter?.Count ?? 0;
            // Every row is built in each pass, and only the old row at the same position is passed
            // back as convertView, whereas Android builds just the visible rows and recycles them
            // by view type.
            for (int i = 0; i < count; i++)
            {
                var convert = i < old.Count && _adapter.GetItemViewType(i) >= 0 ? old[i] : null;
                var row = _adapter.GetView(i, convert, this);
                if (row.Parent is ViewGroup p) p.RemoveView(row);
                Rows.Add(row);
                AddView(row);
            }
            foreach (var f in _footers) AddView(f);
            Scroll?.Invoke(this, new ScrollEventArgs(this, 0, count, count));
            _scrollListener?.OnScroll(this, 0, count, count);
        }

        /// <summary>Clicks row N, as a tap on it would: the row's first view that takes taps, else the list's item click.</summary>
        public virtual bool ClickRow(int position) => position >= 0 && position < Rows.Count
            && (Rows[position].FindViewTraversal(v => v.HasClickHandlers)?.PerformClick() ?? PerformItemClick(Rows[position], position + HeaderViewsCount, _adapter.GetItemId(position)));

        public bool LongClickRow(int position) => position >= 0 && position < Rows.Count && PerformItemLongClick(Rows[position], position + HeaderViewsCount, _adapter.GetItemId(position));

        sealed class Observer : DataSetObserver
        {
            readonly AbsListView _list;
            public Observer(AbsListView list) { _list = list; }
            public override void OnChanged() => _list.RequestRowLayout();
            public override void OnInvalidated() => _list.RequestRowLayout();
        }

        public class ScrollEventArgs : EventArgs
        {
            public ScrollEventArgs(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
            { View = view; FirstVisibleItem = firstVisibleItem; VisibleItemCount = visibleItemCount; TotalItemCount = totalItemCount; }
            public AbsListView View { get; }
            public int FirstVisibleItem { get; }
            public int VisibleItemCount { get; }
            public int TotalItemCount { get; }
        }

        public class ScrollStateChangedEventArgs : EventArgs
        {
            public ScrollStateChangedEventArgs(AbsListView view, ScrollState scrollState) { View = view; ScrollState = scrollState; }
            public AbsListView View { get; }
            public ScrollState ScrollState { get; }
        }

        public interface IOnScrollListener : Android.Runtime.IJavaObject
        {
            void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount);
            void OnScrollStateChanged(AbsListView view, ScrollState scrollState);
        }
    }

    public enum ScrollState { Idle = 0, TouchScroll = 1, Fling = 2 }

    public enum ChoiceMode { None = 0, Single = 1, Multiple = 2 }

    public enum TranscriptMode { Disabled = 0, Normal = 1, AlwaysScroll = 2 }

    public class ListView : AbsListView
    {
        public ListView(Context context) : base(context) { }
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ListView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs) { }

        public Android.Graphics.Drawables.Drawable Divider { get; set; }
        public int DividerHeight { get; set; }
    }

    public class GridView : AbsListView
    {
        public GridView(Context context) : base(context) { }
        public GridView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public int NumColumns { get; set; }
        public int ColumnWidth { get; private set; }
        public void SetColumnWidth(int columnWidth) => ColumnWidth = columnWidth;
    }
}
