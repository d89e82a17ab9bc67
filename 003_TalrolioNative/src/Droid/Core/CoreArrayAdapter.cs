using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Talrolio.Native.Droid
{
    /// <summary>
    /// A list's adapter over a list of items, rendering each with the cell its owner picks for the
    /// position; a row view is reused for an item of the same cell type.
    /// </summary>
    public class CoreArrayAdapter<T> : ArrayAdapter, IArrayAdapter
    {
        readonly Func<int, View, ViewGroup, CoreCell<T>> _cellCreate;
        readonly Func<int, Type> _cellGetType;
        readonly List<Type> _cellTypes = new List<Type>();

        public CoreArrayAdapter(object owner, Context context, List<T> data, Func<int, View, ViewGroup, CoreCell<T>> cellCreate, Func<int, Type> cellGetType)
            : base(context, 0)
        {
            Owner = owner;
            Data = data ?? new List<T>();
            _cellCreate = cellCreate;
            _cellGetType = cellGetType;
        }

        public object Owner { get; }

        public List<T> Data { get; private set; }

        public bool IsMeasuring { get; set; }

        public override int Count => Data.Count;

        public override Java.Lang.Object GetItem(int position) => null;

        public override long GetItemId(int position) => position;

        /// <summary>Rows can be swiped open to show their actions (or not); rows are not swiped here.</summary>
        public void IntializeRevealLayout(bool enabled)
        {
        }

        /// <summary>
        /// Sizes a list that sits inside a scrolling screen to the height of all its rows, so it
        /// does not scroll on its own. The tracker is the model the rows belong to; width, when
        /// given, is the width rows are measured at.
        /// </summary>
        public void ExpandToWrapContent(ListView list, object tracker, int width = 0, Action onMeasured = null)
        {
            CoreUtility.ExecuteMethod("CoreArrayAdapter.ExpandToWrapContent", () =>
            {
                IsMeasuring = true;
                var height = 0;
                for (var i = 0; i < Count; i++)
                {
                    var row = GetView(i, null, list);
                    row.Measure(width > 0 ? View.MeasureSpec.MakeMeasureSpec(width, MeasureSpecMode.AtMost) : 0, 0);
                    height += row.MeasuredHeight;
                }
                IsMeasuring = false;
                var layout = list.LayoutParameters ?? new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, height);
                layout.Height = height + (list is ListView lv ? lv.DividerHeight * Math.Max(0, Count - 1) : 0);
                list.LayoutParameters = layout;
                list.RequestLayout();
                onMeasured?.Invoke();
            });
        }

        /// <summary>Takes the row out and redraws.</summary>
        public void Remove(T item)
        {
            if (Data.Remove(item)) NotifyDataSetChanged();
        }

        /// <summary>Takes the owner's new list; NotifyDataSetChanged then redraws.</summary>
        public void ReplaceData(List<T> data) => Data = data ?? new List<T>();

        public override int ViewTypeCount => 20;

        public override int GetItemViewType(int position)
        {
            var type = _cellGetType(position);
            var index = _cellTypes.IndexOf(type);
            if (index < 0)
            {
                _cellTypes.Add(type);
                index = _cellTypes.Count - 1;
            }
            return index;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            return CoreUtility.ExecuteFunction("CoreArrayAdapter.GetView", () =>
            {
                var cell = convertView?.GetTag(Resource.Id.ViewHolder) as CoreCell<T>;
                if (cell == null || cell.GetType() != _cellGetType(position))
                {
                    cell = _cellCreate(position, convertView, parent);
                    cell.CreateView(Context, parent);
                }
                cell.OnViewCreatedOrConverted(this, position, cell.View);
                cell.Owner = Owner;
                cell.BindData(Owner, Context, Data[position]);
                return cell.View;
            });
        }
    }

    /// <summary>An adapter whose rows all use one cell type.</summary>
    public class CoreArrayAdapter<T, TCell> : CoreArrayAdapter<T> where TCell : CoreCell<T>, new()
    {
        public CoreArrayAdapter(object owner, Context context, List<T> data)
            : base(owner, context, data, (position, convertView, parent) => new TCell(), position => typeof(TCell))
        {
        }
    }
}

namespace Talrolio.Native.Droid.Core.Controls
{
    /// <summary>
    /// A list adapter whose items are grouped under header rows: items with the same header
    /// identifier share one header, made by the header cell functions (a sticky-header list asks
    /// for them; the lists here show the rows alone).
    /// </summary>
    public class CoreArrayHeaderAdapter<T> : CoreArrayAdapter<T>
    {
        public CoreArrayHeaderAdapter(object owner, Context context, List<T> data, Func<int, View, ViewGroup, CoreCell<T>> cellCreate, Func<int, Type> cellGetType,
            Func<int, View, ViewGroup, CoreCell<T>> headerCreate, Func<int, Type> headerGetType, Func<int, long> headerGetIdentifier)
            : base(owner, context, data, cellCreate, cellGetType)
        {
        }
    }
}
