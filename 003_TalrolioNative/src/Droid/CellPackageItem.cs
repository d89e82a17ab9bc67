/*
 * A row of the package screen's list for one package item: it shows the document name and a status
 * text, and on tap hands the item back to the owning PackageActivity to open. BindData records the
 * activity as host and attaches the click handler once. It then fills both labels on every bind.
 */
using Android.Content;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using Talrolio.Native.Droid.Core;
using Talrolio.SDK.Models;
using System;

namespace Talrolio.Native.Droid
{
    public class CellPackageItem : CoreCell<SeatPackageItem>
    {
        #region Constructor

        public CellPackageItem() : base("CellPackageItem")
        {
        }

        #endregion

        #region Properties

        public override int ResourceID => Resource.Layout.cell_package_item;

        #endregion

        #region Controls

        protected LinearLayout vwRoot => GetControl<LinearLayout>(Resource.Id.vwRoot);
        protected TextView lblDocumentName => GetControl<TextView>(Resource.Id.lblName);
        protected TextView lblStatus => GetControl<TextView>(Resource.Id.lblStatus);

        #endregion
        #region Methods

        private PackageActivity _host;
        private bool _initialized;

        /// <summary>
        /// Runs its setup only on the first bind of this instance, so a reused cell does not stack
        /// click handlers.
        /// </summary>
        private void EnsureInitialized()
            => ExecuteMethod(nameof(EnsureInitialized), () =>
            {
                //--- Check ---//

                if (_initialized) return;
                _initialized = true;

                //--- Setup ---//

                vwRoot.Click += vwRoot_Click;
            });

        public override void BindData(object owner, Context context, SeatPackageItem data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                //--- Ensure ---//

                _host = owner as PackageActivity;
                EnsureInitialized();

                //--- Bind Data ---//

                this.Data = data;

                //--- Assign ---//

                lblDocumentName.Text = data.package_item.name;
                // The status text is built from the host's wording for You and the app's current
                // member ids, so the owner must be a PackageActivity.
                lblStatus.Text = data.GetStatusText( _host.ViewModel.Text_You, _host.TalrolioApp.CurrentMemberIDs );
            });
        }

        /// <summary>
        /// Passes the item bound most recently, since a reused cell's Data is replaced on each
        /// bind.
        /// </summary>
        private void NavigateToDetail()
        => ExecuteMethod(nameof(NavigateToDetail), () =>
        {
            //--- Select ---//
            _host.OnItemSelected(Data);
        });
        private void vwRoot_Touch(object sender, View.TouchEventArgs args)
        {
        }
        private void vwRoot_Click(object sender, EventArgs e)
        {
            NavigateToDetail();
        }

        #endregion
    }
}
