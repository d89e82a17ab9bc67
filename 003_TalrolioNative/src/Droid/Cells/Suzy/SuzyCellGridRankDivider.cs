/*
 * Renders a divider row for a ranked grid. Each bind parses the item's markdown into formatted
 * text, caches it on the item and shows it in lblText. It also toggles the top and bottom views
 * from the item's ui_top and ui_bottom flags.
 */
using Android.Content;
using Android.Text;
using Android.Views;
using Android.Widget;
using Talrolio.Native.Droid.Activities.Suzy;
using Talrolio.Native.ViewModel.Suzy;

namespace Talrolio.Native.Droid.Cells.Suzy
{
    public class SuzyCellGridRankDivider : CoreCell<SuzyActionItem>
    {
        private bool _initialized;

        public SuzyCellGridRankDivider() : base("SuzyCellGridRankDivider")
        {
        }

		/// <summary>
		/// The resource id, must be specified as an override.
		/// </summary>
        public override int ResourceID { get { return Resource.Layout.CellSuzyGridRankDivider; } }

        protected TextView lblText { get { return this.GetControl<TextView>(Resource.Id.lblText); } }
        protected View vwTop { get { return this.GetControl<View>(Resource.Id.vwTop); } }
        protected View vwBottom { get { return this.GetControl<View>(Resource.Id.vwBottom); } }

        private void EnsureInitialized()
        {
            ExecuteMethod(() =>
            {
                if (_initialized)
                    return;
                _initialized = true;

            });
        }

        public override void BindData(object owner, Context context, SuzyActionItem data)
        {
            ExecuteMethod(() =>
            {
                EnsureInitialized();
                Data = data;

                // ui_text is cached on the data item, so markdown is parsed only on the first bind
                // of that item. A later change to ui_markdown is not shown until ui_text is set
                // back to null.
                if (data.ui_text == null)
                    data.ui_text = new SuzyUtility(Context).ParseMarkDown(12, data.ui_markdown);

                lblText.TextFormatted = data.ui_text;

                // The flags are negated: ui_bottom true passes false to SetGone, and ui_bottom
                // false passes true.
                vwBottom.SetGone(!data.ui_bottom);
                vwTop.SetGone(!data.ui_top);
            });
        }
    }
}
