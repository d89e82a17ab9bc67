/*
 * Renders a header entry of the dashboard menu list as one text label, using the same
 * bind-then-forward pattern as the button cell with its own layout. Taps still reach
 * DashboardMenuFragment.OnItemSelected. Its header case does nothing, so a tap here only closes
 * the menus.
 */
using System;
using Android.Content;
using Android.Widget;

namespace Talrolio.Native.Droid
{
    public class CellDashboardMenuHeader : CoreCell<MenuItem>
    {
        public CellDashboardMenuHeader() : base("CellDashboardMenuHeader")
        {

        }
        #region CoreCell implementation

        DashboardMenuFragment _menuFragment;

        public override int ResourceID => Resource.Layout.cell_dashboard_menu_header;

        #endregion

        protected TextView lblText => GetControl<TextView>(Resource.Id.lblText);

        bool _initialized;

        private void EnsureInitialized()
        {
            ExecuteMethod(nameof(EnsureInitialized), () =>
            {
                if (_initialized)
                {
                    return;
                }
                _initialized = true;
                // Subscribed once per cell instance, guarded by _initialized, so recycled header
                // cells do not stack handlers.
                lblText.Click += lblText_Click;
            });
        }

        void lblText_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(lblText_Click), () =>
            {
                // Reads Data at tap time, so it reports whichever item the reused cell was bound
                // to last.
                _menuFragment.OnItemSelected(Data);
            });
        }

        #region CoreCell implementation

        public override void BindData(object owner, Context context, MenuItem data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                EnsureInitialized();
                Data = data;
                _menuFragment = owner as DashboardMenuFragment;
                lblText.Text = data.text;

            });
        }
        #endregion
    }
}
