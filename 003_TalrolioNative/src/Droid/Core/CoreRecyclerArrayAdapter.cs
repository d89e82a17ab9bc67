/*
 * Keeps recycler rows for a list of items that all share one layout. The adapter copies the given
 * items into its own list, and its item count reads that list. For each new row it makes a cell
 * with the parameterless constructor, inflates the layout into it through Attach, and returns the
 * cell. Binding then hands the owner, context and the item at that position to the cell's
 * BindData.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;

namespace Talrolio.Native.Droid
{
    /// <summary>
    /// A recycler view's row: the view inflated from the adapter's layout, and the item bound to
    /// it.
    /// </summary>
    public abstract class CoreViewHolderCell<T> : RecyclerView.ViewHolder
    {
        /// <summary>
        /// The base gets no item view here; the inflated view comes in later through Attach, so
        /// View and Context stay null until then.
        /// </summary>
        protected CoreViewHolderCell(string trackPrefix) : base(null)
        {
            TrackPrefix = trackPrefix;
        }

        public string TrackPrefix { get; }

        public View View { get; private set; }

        public override View RowView => View;

        public Context Context => View?.Context;

        public T Data { get; set; }

        public ContainerScope Container => ContainerScope.Instance;

        public ITalrolioApp TalrolioApp => Container.TalrolioApp;

        /// <summary>
        /// Must run before the holder is bound: it sets the view that GetControl and Context read,
        /// then lets a subclass fetch its controls once in OnViewCreated.
        /// </summary>
        internal void Attach(View view)
        {
            View = view;
            OnViewCreated(view);
        }

        public virtual void OnViewCreated(View view)
        {
        }

        public abstract void BindData(object owner, Context context, T data);

        public TControl GetControl<TControl>(int id) where TControl : View => View?.FindViewById<TControl>(id);

        public void ExecuteMethod(Action action, [System.Runtime.CompilerServices.CallerMemberName] string method = "") => ExecuteMethod(method, action);

        public void ExecuteMethod(string method, Action action) => CoreUtility.ExecuteMethod(TrackPrefix + "." + method, action);

        public TResult ExecuteFunction<TResult>(string method, Func<TResult> function) => CoreUtility.ExecuteFunction(TrackPrefix + "." + method, function);
    }

    /// <summary>A recycler view's adapter over an array: every row is a TCell inflated from one layout.</summary>
    public class CoreRecyclerArrayAdapter<TCell, T> : RecyclerView.Adapter where TCell : CoreViewHolderCell<T>, new()
    {
        readonly object _owner;
        readonly Context _context;
        readonly int _layout;

        public CoreRecyclerArrayAdapter(object owner, Context context, int layout, IList<T> data)
        {
            _owner = owner;
            _context = context;
            _layout = layout;
            // The items are copied into a new list, so later changes to the caller's list do not
            // reach the adapter; null gives an empty list with a count of zero.
            Data = new List<T>(data ?? new T[0]);
        }

        public List<T> Data { get; private set; }

        public override int ItemCount => Data.Count;

        /// <summary>
        /// Swaps in a fresh copy of the items, or an empty list for null; ItemCount and binding
        /// read the new list from then on.
        /// </summary>
        public void ReplaceData(IList<T> data) => Data = new List<T>(data ?? new T[0]);

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // viewType is not read, so every row is a TCell built from the same layout.
            var cell = new TCell();
            cell.Attach(LayoutInflater.From(_context).Inflate(_layout, parent, false));
            return cell;
        }

        /// <summary>
        /// The cast holds because OnCreateViewHolder only makes TCell holders.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position) => ((TCell)holder).BindData(_owner, _context, Data[position]);
    }
}
