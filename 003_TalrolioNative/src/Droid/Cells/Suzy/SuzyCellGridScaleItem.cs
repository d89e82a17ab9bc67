/*
 * Shows one row of a scale grid: a header, start and end labels, and a horizontal CoreGridView
 * with one value cell per column of the item. Each bind parses the header markdown once into
 * ui_text and parses the side labels anew. It then rebuilds the grid's adapter over Data.columns.
 * Column width is derived from screen width and column count, and value cells take that width and
 * a fixed height.
 */
using Android.Content;
using Android.Widget;
using Talrolio.Native.Droid.Activities.Suzy;
using Talrolio.Native.ViewModel.Suzy;
using Suzy.SDK.Models;
using System;
using Android.Views;

namespace Talrolio.Native.Droid.Cells.Suzy
{
    public class SuzyCellGridScaleItem : CoreCell<SuzyActionItem>
    {
        private bool _initialized;

        private CoreArrayAdapter<SuzyActionColumn> _valuesAdapter;
        /// <summary>
        /// Row height for value cells, 60 converted by ToDip. It is computed on the first
        /// EnsureInitialized and reused by every ValueCreateCell.
        /// </summary>
        private int _cellHeight;

        public SuzyCellGridScaleItem() : base("SuzyCellGridScaleItem")
        {
        }

		/// <summary>
		/// The resource id, must be specified as an override.
		/// </summary>
        public override int ResourceID { get { return Resource.Layout.CellSuzyGridScaleItem; } }

        protected TextView lblHeader { get { return this.GetControl<TextView>(Resource.Id.lblHeader); } }
        protected TextView lblStart { get { return this.GetControl<TextView>(Resource.Id.lblStart); } }
        protected TextView lblEnd { get { return this.GetControl<TextView>(Resource.Id.lblEnd); } }
        protected CoreGridView gvColumns { get { return this.GetControl<CoreGridView>(Resource.Id.gvColumns); } }

        /// <summary>
        /// Set from the owner on every bind and read by value cells when a value is picked.
        /// </summary>
        public SuzyActionFragment SuzyActionFragment { get; set; }

        /// <summary>
        /// Everything must be initialized here.  This will be called once per each call on the 
        /// adapter's getView.  i.e. Items on the list will be bound to their controls numerous
        /// times.  In order to avoid re-initialization, set a flag.
        /// </summary>
        private void EnsureInitialized()
        {
            ExecuteMethod(() =>
            {
                if (_initialized)
                    return;
                _initialized = true;

                _cellHeight = 60.ToDip(Context);
            });
        }

        public override void BindData(object owner, Context context, SuzyActionItem data)
        {
            ExecuteMethod(() =>
            {
                EnsureInitialized();
                Data = data;

                // Must be set before BindColumns, which passes this fragment's Activity to the
                // adapter.
                SuzyActionFragment = owner as SuzyActionFragment;

                var util = new SuzyUtility(Context);
                if (data.ui_text == null)
                    data.ui_text = util.ParseMarkDown(18, data.ui_markdown);

                // Unlike the header, the left and right labels are not cached; they are parsed on
                // every bind.
                lblStart.TextFormatted = util.ParseMarkDown(14, data.ui_left);
                lblEnd.TextFormatted = util.ParseMarkDown(14, data.ui_right);

                lblHeader.TextFormatted = data.ui_text;

                BindColumns();
            });
        }
        protected void BindColumns()
        {
            ExecuteMethod(() =>
            {
                var screenWidth = Context.GetScreenWidth().ToDip(Context);
                // Example: if the converted screen width is 1080 and 30.ToDip gives 90, then five
                // columns get (1080 - 90) / 5 = 198 each. The integer division drops any
                // remainder, and a column count of zero would divide by zero.
                var desiredWidth = (screenWidth - 30.ToDip(Context)) / Data.columns.Count;

                //items span horizontal
                gvColumns.NumColumns = Data.columns.Count;
                gvColumns.SetColumnWidth(desiredWidth);

                // A new adapter replaces the previous one on each bind, so a reused row shows only
                // its new item's columns.
                _valuesAdapter = new CoreArrayAdapter<SuzyActionColumn>(this, SuzyActionFragment.Activity, Data.columns,
                    (pos, convertView, parent) => ValueCreateCell(pos, convertView, parent),
                    (pos) => ValueGetCellType(pos));

                gvColumns.Adapter = _valuesAdapter;
            });
        }
        protected CoreCell<SuzyActionColumn> ValueCreateCell(int position, View convertView, ViewGroup parent)
        {
            return ExecuteFunction(() =>
            {
                // Width is read from the grid's ColumnWidth after the SetColumnWidth call in
                // BindColumns; height comes from _cellHeight.
                var cell = new SuzyCellGridScaleValue(gvColumns.ColumnWidth, _cellHeight);
                return cell;
            });
        }
        protected Type ValueGetCellType(int position)
        {
            return ExecuteFunction(() =>
            {
                return typeof(SuzyCellGridScaleValue);
            });
        }
    }
}
