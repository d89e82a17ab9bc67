// Stand-in for Android's adapters: they hand rows (views) to list views and tell them when the data changed.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Database;
using Android.Views;

namespace Android.Widget
{
    public interface IAdapter : Android.Runtime.IJavaObject
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
        int GetItemViewType(int position);
        int ViewTypeCount { get; }
        bool HasStableIds { get; }
        bool IsEmpty { get; }
        void RegisterDataSetObserver(DataSetObserver observer);
        void UnregisterDataSetObserver(DataSetObserver observer);
    }

    public interface IListAdapter : IAdapter
    {
        bool AreAllItemsEnabled();
        bool IsEnabled(int position);
    }

    public interface ISpinnerAdapter : IAdapter
    {
        View GetDropDownView(int position, View convertView, ViewGroup parent);
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        readonly List<DataSetObserver> _observers = new List<DataSetObserver>();

        protected BaseAdapter() { }
        protected BaseAdapter(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual int GetItemViewType(int position) => 0;
        public virtual int ViewTypeCount => 1;
        public virtual bool HasStableIds => false;
        public virtual bool IsEmpty => Count == 0;
        public virtual bool AreAllItemsEnabled() => true;
        public virtual bool IsEnabled(int position) => true;
        public virtual View GetDropDownView(int position, View convertView, ViewGroup parent) => GetView(position, convertView, parent);

        public void RegisterDataSetObserver(DataSetObserver observer) => _observers.Add(observer);
        public void UnregisterDataSetObserver(DataSetObserver observer) => _observers.Remove(observer);

        public virtual void NotifyDataSetChanged()
        {
            foreach (var o in _observers.ToArray()) o.OnChanged();
        }

        public virtual void NotifyDataSetInvalidated()
        {
            foreach (var o in _observers.ToArray()) o.OnInvalidated();
        }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        protected BaseAdapter() { }
        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) => this[position] as Java.Lang.Object;
    }

    public class ArrayAdapter<T> : BaseAdapter<T>
    {
        readonly List<T> _items;
        readonly Context _context;
        readonly int _resource;

        public ArrayAdapter(Context context, int resource) : this(context, resource, new List<T>()) { }
        public ArrayAdapter(Context context, int resource, IList<T> objects) { _context = context; _resource = resource; _items = new List<T>(objects); }
        public ArrayAdapter(Context context, int resource, T[] objects) : this(context, resource, (IList<T>)objects) { }

        public Context Context => _context;
        public override int Count => _items.Count;
        public override T this[int position] => _items[position];
        public override long GetItemId(int position) => position;
        public void Add(T item) { _items.Add(item); NotifyDataSetChanged(); }
        public void AddAll(ICollection<T> items) { _items.AddRange(items); NotifyDataSetChanged(); }
        public void Clear() { _items.Clear(); NotifyDataSetChanged(); }
        public void Insert(T item, int index) { _items.Insert(index, item); NotifyDataSetChanged(); }
        public void Remove(T item) { _items.Remove(item); NotifyDataSetChanged(); }
        public int GetPosition(T item) => _items.IndexOf(item);
        public void SetDropDownViewResource(int resource) { }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // The layout resource given to the constructor is ignored: each row is a plain
            // TextView with id Text1, whereas Android's ArrayAdapter inflates that resource.
            var view = convertView as TextView ?? new TextView(_context) { Id = Android.Resource.Id.Text1 };
            view.Text = _items[position]?.ToString();
            return view;
        }
    }
}

namespace Android.Widget
{
    /// <summary>The untyped ArrayAdapter that the app's own adapters extend.</summary>
    public class ArrayAdapter : BaseAdapter
    {
        public ArrayAdapter(Context context, int resource) { Context = context; _resource = resource; }
        public Context Context { get; }
        readonly int _resource;
        /// <summary>
        /// With no item list, Count stays 0 and GetItem gives null unless a subclass overrides
        /// them, and GetView returns the recycled view as given, unlike Android's ArrayAdapter,
        /// which keeps items and inflates its resource.
        /// </summary>
        public override int Count => 0;
        public override Java.Lang.Object GetItem(int position) => null;
        public override long GetItemId(int position) => position;
        public override View GetView(int position, View convertView, ViewGroup parent) => convertView;
    }
}
