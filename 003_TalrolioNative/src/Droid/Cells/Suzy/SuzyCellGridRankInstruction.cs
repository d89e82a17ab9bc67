/*
 * Shows a rank grid's instruction text. On the first bind of an item, its ui_markdown is parsed
 * through SuzyUtility with 14, cached in ui_text and assigned to lblText.
 */
using Android.Content;
using Android.Widget;
using Talrolio.Native.Droid.Activities.Suzy;
using Talrolio.Native.ViewModel.Suzy;
using Suzy.SDK.Models;

namespace Talrolio.Native.Droid.Cells.Suzy
{
    public class SuzyCellGridRankInstruction : CoreCell<SuzyActionItem>
    {
        private bool _initialized;

        public SuzyCellGridRankInstruction() : base ("SuzyCellGridRankInstruction")
        {
        }

		/// <summary>
		/// The resource id, must be specified as an override.
		/// </summary>
        public override int ResourceID { get { return Resource.Layout.CellSuzyGridRankInstruction; } }

        protected TextView lblText { get { return this.GetControl<TextView>(Resource.Id.lblText); } }

        /// <summary>
        /// Only sets the one-time flag; this cell has no setup work.
        /// </summary>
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

                // Parsing runs only while ui_text is null, so binding the same item again, as
                // happens when the list reuses views, reuses the cached formatted text.
                if (data.ui_text == null)
                    data.ui_text = new SuzyUtility(Context).ParseMarkDown(14, data.ui_markdown);
                lblText.TextFormatted = data.ui_text;
            });
        }
    }
}
