using Android.Content;
using Android.Widget;
using Talrolio.Native.Droid.Activities.Suzy;
using Talrolio.Native.ViewModel.Suzy;
using Suzy.SDK.Models;

namespace Talrolio.Native.Droid.Cells.Suzy
{
    /// <summary>
    /// Empty spacer row in the scale grid list; it only stores its item.
    /// </summary>
    public class SuzyCellGridScaleSpacer : CoreCell<SuzyActionItem>
    {
        private bool _initialized;

        public SuzyCellGridScaleSpacer() : base ("SuzyCellGridScaleSpacer")
        {
        }

		/// <summary>
		/// The resource id, must be specified as an override.
		/// </summary>
        public override int ResourceID { get { return Resource.Layout.CellSuzyGridScaleSpacer; } }

        protected TextView lblText { get { return this.GetControl<TextView>(Resource.Id.lblText); } }

        /// <summary>
        /// Everything must be initialized here.  This will be called once per each call on the 
        /// adapter's getView.  i.e. Items on the list will be bound to their controls numerous
        /// times.  In order to avoid re-initialization, set a flag.
        /// </summary>
        private void EnsureInitialized()
        {
            // Nothing to set up yet; the flag keeps the same once-only pattern as the other cells.
            ExecuteMethod(() =>
            {
                if (_initialized)
                    return;
                _initialized = true;

            });
        }

        /// <summary>
        /// The spacer has no content to fill, but Data is kept so the adapter can read the bound
        /// item.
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
