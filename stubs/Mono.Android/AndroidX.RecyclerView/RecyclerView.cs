// Stand-in for AndroidX's RecyclerView: a list whose adapter creates and binds view holders; this device keeps one
// bound row view per position (rebuilt when the adapter reports a change).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
    public class RecyclerView : ViewGroup
    {
        Adapter _adapter;

        public RecyclerView(Context context) : base(context) { }
        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public LayoutManager GetLayoutManager() => _layout;
        LayoutManager _layout;
        public void SetLayoutManager(LayoutManager layout) => _layout = layout;
        public Adapter GetAdapter() => _adapter;

        public void SetAdapter(Adapter adapter)
        {
            if (_adapter != null) _adapter.Owner = null;
            _adapter = adapter;
            if (adapter != null) adapter.Owner = this;
            Rebuild();
        }

        public bool NestedScrollingEnabled { get; set; }
        public bool HasFixedSize { get; private set; }
        public void SetHasFixedSize(bool hasFixedSize) => HasFixedSize = hasFixedSize;
        /// <summary>
        /// Scrolling, item decorations and scroll listeners do nothing in this stub. AndroidX
        /// scrolls the list, draws the decorations and calls the listeners.
        /// </summary>
        public void ScrollToPosition(int position) { }
        public void SmoothScrollToPosition(int position) { }
        public void AddItemDecoration(ItemDecoration decor) { }
        public void AddOnScrollListener(OnScrollListener listener) { }

        internal void Rebuild()
        {
            RemoveAllViews();
            if (_adapter == null) return;
            for (int i = 0; i < _adapter.ItemCount; i++)
            {
                var holder = _adapter.OnCreateViewHolder(this, _adapter.GetItemViewType(i));
                holder.AdapterPosition = i;
                _adapter.OnBindViewHolder(holder, i);
                if (holder.ItemView.Parent is ViewGroup p) p.RemoveView(holder.ItemView);
                AddView(holder.ItemView);
            }
        }

        public abstract class Adapter : Java.Lang.Object
        {
            internal RecyclerView Owner { get; set; }
            public abstract int ItemCount { get; }
            public virtual int GetItemViewType(int position) => 0;
            public virtual long GetItemId(int position) => -1;
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            /// <summary>
            /// Every notify call rebuilds the whole list here, whatever position or range it names.
            /// AndroidX updates only the named items.
            /// </summary>
            public void NotifyDataSetChanged() => Owner?.Rebuild();
            public void NotifyItemChanged(int position) => Owner?.Rebuild();
            public void NotifyItemInserted(int position) => Owner?.Rebuild();
            public void NotifyItemRemoved(int position) => Owner?.Rebuild();
            public void NotifyItemRangeChanged(int start, int count) => Owner?.Rebuild();
            public void NotifyItemRangeInserted(int start, int count) => Owner?.Rebuild();
            public void NotifyItemRangeRemoved(int start, int count) => Owner?.Rebuild();
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView) { _itemView = itemView; }
            View _itemView;
            public View ItemView => _itemView ?? RowView;
            /// <summary>The row view of a holder made before its view was known.</summary>
            public virtual View RowView => null;
            public int AdapterPosition { get; internal set; }
            public int LayoutPosition => AdapterPosition;
        }

        public abstract class LayoutManager : Java.Lang.Object { }

        public abstract class ItemDecoration : Java.Lang.Object { }

        public abstract class OnScrollListener : Java.Lang.Object
        {
            public virtual void OnScrolled(RecyclerView recyclerView, int dx, int dy) { }
            public virtual void OnScrollStateChanged(RecyclerView recyclerView, int newState) { }
        }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;

        public LinearLayoutManager(Context context) : this(context, Vertical, false) { }
        public LinearLayoutManager(Context context, int orientation, bool reverseLayout) { Orientation = orientation; ReverseLayout = reverseLayout; }

        public int Orientation { get; set; }
        public bool ReverseLayout { get; set; }
        /// <summary>
        /// This always returns 0. AndroidX returns the first position actually on screen, or -1
        /// when there is none.
        /// </summary>
        public int FindFirstVisibleItemPosition() => 0;
        public void ScrollToPositionWithOffset(int position, int offset) { }
    }
}
