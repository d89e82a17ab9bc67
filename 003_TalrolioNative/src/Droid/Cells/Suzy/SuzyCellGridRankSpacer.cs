/*
 * Binds a blank spacer row of a rank grid. It only records the item as Data and sets its one-time
 * flag, writing nothing into lblText.
 */
using Android.Content;
using Android.Widget;
using Talrolio.Native.Droid.Activities.Suzy;
using Talrolio.Native.ViewModel.Suzy;
using Suzy.SDK.Models;

namespace Talrolio.Native.Droid.Cells.Suzy
{
    public class SuzyCellGridRankSpacer : CoreCell<SuzyActionItem>
    {
        private bool _initialized;

        public SuzyCellGridRankSpacer() : base ("SuzyCellGridRankSpacer")
        {
        }

		/// <summary>
		/// The resource id, must be specified as an override.
		/// </summary>
        public override int ResourceID { get { return Resource.Layout.CellSuzyGridRankSpacer; } }

        protected TextView lblText { get { return this.GetControl<TextView>(Resource.Id.lblText); } }

        /// <summary>
        /// Does nothing beyond setting _initialized on the first bind.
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

        /// <summary>
        /// No text or visibility is set here, so the row's appearance comes from its layout
        /// resource.
        /// </summary>
        public override void BindData(object owner, Context context, SuzyActionItem data)
        {
            ExecuteMethod(() =>
            {
                EnsureInitialized();
                Data = data;
            });
        }
    }
}
