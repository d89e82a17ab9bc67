/*
 * A plain text row of the package screen's list that shows the item's ui_text and hides the label
 * when that text is null or empty.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Talrolio.Native.Droid.Core;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    public class CellPackageItemText : CoreCell<SeatPackageItem>
    {
        #region Constructor

        public CellPackageItemText() : base("CellPackageItemText")
        {
        }

        #endregion

        #region Properties

        public override int ResourceID => Resource.Layout.cell_package_item_text;

        #endregion

        #region Controls

        protected TextView lblText => GetControl<TextView>(Resource.Id.lblText);

        #endregion
        #region Methods

        private bool _initialized;

        private void EnsureInitialized()
            => ExecuteMethod(nameof(EnsureInitialized), () =>
            {
                //--- Check ---//

                if (_initialized) return;
                _initialized = true;
            });

        public override void BindData(object owner, Context context, SeatPackageItem data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                //--- Ensure ---//

                EnsureInitialized();

                //--- Bind Data ---//

                this.Data = data;

                //--- Assign ---//

                lblText.Text = data.ui_text;
                // Visibility is recomputed on every bind. A reused cell whose earlier item had
                // text is hidden for an item with empty text, and shown again once text returns.
                lblText.SetGone(string.IsNullOrEmpty(data.ui_text));
            });
        }

        #endregion
    }
}
