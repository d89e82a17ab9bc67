/*
 * Shows only a redemption's public notes: each bind stores the item and writes notes_public,
 * passed through TrimSafe, into lblText.
 */
using Android.Content;
using Android.Widget;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid.Cells.Suzy
{
    public class SuzyCellRedemptionText : CoreCell<SuzyRedemption>
    {
        private bool _initialized;

        public SuzyCellRedemptionText() : base ("SuzyCellRedemptionText")
        {
        }

		/// <summary>
		/// The resource id, must be specified as an override.
		/// </summary>
        public override int ResourceID { get { return Resource.Layout.CellSuzyRedemptionText; } }

        protected TextView lblText { get { return this.GetControl<TextView>(Resource.Id.lblText); } }

        /// <summary>
        /// Sets the one-time flag and nothing else.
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

        public override void BindData(object owner, Context context, SuzyRedemption data)
        {
            ExecuteMethod(() =>
            {
                EnsureInitialized();
                Data = data;

                // Unlike SuzyCellRedemption, this cell needs no fragment or ViewModel; it reads
                // only the item's notes_public.
                lblText.Text = data.notes_public.TrimSafe();
            });
        }
    }
}
