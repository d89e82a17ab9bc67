/*
 * Shows a scale grid's question text. It is parsed from data.grid.question with 18 through
 * SuzyUtility on the first bind and kept in the item's ui_text for later binds.
 */
using Android.Content;
using Android.Widget;
using Talrolio.Native.Droid.Activities.Suzy;
using Talrolio.Native.ViewModel.Suzy;
using Suzy.SDK.Models;

namespace Talrolio.Native.Droid.Cells.Suzy
{
    public class SuzyCellGridScalePrompt : CoreCell<SuzyActionItem>
    {
        private bool _initialized;

        public SuzyCellGridScalePrompt() : base ("SuzyCellGridScalePrompt")
        {
        }

		/// <summary>
		/// The resource id, must be specified as an override.
		/// </summary>
        public override int ResourceID { get { return Resource.Layout.CellSuzyGridScalePrompt; } }

        protected TextView lblText { get { return this.GetControl<TextView>(Resource.Id.lblText); } }

        /// <summary>
        /// Only records that the first bind happened; nothing is wired here.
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

                // data.grid is read only while ui_text is still null, so an item whose ui_text is
                // already set can be bound without a grid.
                if (data.ui_text == null)
                    data.ui_text = new SuzyUtility(Context).ParseMarkDown(18, data.grid.question);
                lblText.TextFormatted = data.ui_text;
            });
        }
    }
}
