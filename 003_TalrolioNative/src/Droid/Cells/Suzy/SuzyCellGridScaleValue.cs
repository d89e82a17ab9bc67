/*
 * One selectable value in a scale grid row, created by SuzyCellGridScaleItem with a given width
 * and height. When its view is created or reused and DesiredWidth is positive, the view gets
 * LinearLayout parameters of that size. Each bind shows the column's answer text, colors the cell
 * by is_selected and keeps the owning row cell. A tap sends the row item and this column to the
 * row's fragment ViewModel through SetGridScaleValue.
 */
using Android.Content;
using Android.Graphics;
using Android.Widget;
using Talrolio.Native.Droid.Activities.Suzy;
using Talrolio.Native.ViewModel.Suzy;
using System;

namespace Talrolio.Native.Droid.Cells.Suzy
{
    public class SuzyCellGridScaleValue : CoreCell<SuzyActionColumn>
    {
        private bool _initialized;

        /// <summary>
        /// The row cell that owns this value; it is null when the owner passed to BindData is not a
        /// SuzyCellGridScaleItem.
        /// </summary>
        private SuzyCellGridScaleItem _parentCell;

        public SuzyCellGridScaleValue(int desiredWidth, int desiredHeight)
            : base ("SuzyCellGridScaleValue")
        {
            DesiredWidth = desiredWidth;
            DesiredHeight = desiredHeight;
        }

        protected RelativeLayout vwMain { get { return this.GetControl<RelativeLayout>(Resource.Id.vwMain); } }
        protected TextView lblValue { get { return this.GetControl<TextView>(Resource.Id.lblValue); } }

		/// <summary>
		/// The resource id, must be specified as an override.
		/// </summary>
        public override int ResourceID { get { return Resource.Layout.CellSuzyGridScaleValue; } }

        public int DesiredWidth { get; set; }
        public int DesiredHeight { get; set; }

        /// <summary>
        /// A cheap width measurement cache since this is in a grid.
        /// </summary>
        public override void OnViewCreatedOrConverted(IArrayAdapter adapter, int position, Android.Views.View view)
        {
            ExecuteMethod(() =>
            {
                base.OnViewCreatedOrConverted(adapter, position, view);

                if (DesiredWidth > 0)
                {
                    // Only the width is compared, so the params are replaced when they are missing
                    // or have another width, but not when only the height differs.
                    if (view.LayoutParameters == null || view.LayoutParameters.Width != DesiredWidth)
                    {
                        view.LayoutParameters = new Android.Widget.LinearLayout.LayoutParams(DesiredWidth, DesiredHeight);
                        // Layout is requested only outside the adapter's measuring pass.
                        if (!adapter.IsMeasuring)
                            View.RequestLayout();
                    }
                }
            });
        }

        #region Initialization and Event Handlers
        protected void EnsureInitialized(object owner, Context context)
        {
            ExecuteMethod(() =>
            {
                if (_initialized)
                    return;
                _initialized = true;

                vwMain.Click += vwMain_Click;
            });
        }

        public override void BindData(object owner, Context context, SuzyActionColumn item)
        {
            ExecuteMethod(() =>
            {
                Data = item;
                // Data and _parentCell are set on every bind, and SelectValue reads both at tap
                // time.
                _parentCell = owner as SuzyCellGridScaleItem;

                EnsureInitialized(owner, context);

                lblValue.Text = item.gridItem.answer_text;

                // Selected values get white text on round_purple and others get black on
                // round_white. Both branches set both properties, so reused views do not keep an
                // old state.
                if (Data.is_selected)
                {
                    lblValue.SetTextColor(Color.White);
                    vwMain.SetBackgroundResource(Resource.Drawable.round_purple);
                }
                else
                {
                    lblValue.SetTextColor(Color.Black);
                    vwMain.SetBackgroundResource(Resource.Drawable.round_white);
                }
            });
        }
        protected void SelectValue()
        {
            ExecuteMethod(() =>
            {
                // This cell does not recolor itself here; its look changes only when is_selected
                // is read on a later bind.
                _parentCell.SuzyActionFragment.ViewModel.SetGridScaleValue(_parentCell.Data, Data);
            });
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaches the handler that EnsureInitialized attached once, before base disposal.
                vwMain.Click -= vwMain_Click;
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Events
        protected void vwMain_Click(object sender, EventArgs e)
        {
            ExecuteMethod(() =>
            {
                SelectValue();
            });
        }
        #endregion
    }
}
