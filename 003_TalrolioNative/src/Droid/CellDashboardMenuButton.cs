/*
 * Renders one button-kind entry of the dashboard menu list as a single text label and forwards
 * taps on it to the owning DashboardMenuFragment. The adapter calls BindData with the fragment as
 * owner. BindData wires the click handler once, then stores the item and the owner that the
 * handler reads later.
 */
using System;
using Android.Content;
using Android.Widget;

namespace Talrolio.Native.Droid
{
    public class CellDashboardMenuButton : CoreCell<MenuItem>
    {
        public CellDashboardMenuButton() : base("CellDashboardMenuButton")
        {

        }
        #region CoreCell implementation

        DashboardMenuFragment _menuFragment;

        public override int ResourceID => Resource.Layout.cell_dashboard_menu_button;

        #endregion

        protected TextView lblText => GetControl<TextView>(Resource.Id.lblText);

        bool _initialized;

        /// <summary>
        /// Runs on every bind, but the flag lets only the first call subscribe. A cell reused for
        /// another row therefore keeps one handler and reports each tap once.
        /// </summary>
        private void EnsureInitialized()
        {
            ExecuteMethod(nameof(EnsureInitialized), () =>
            {
                if (_initialized)
                {
                    return;
                }
                _initialized = true;
                lblText.Click += lblText_Click;
            });
        }

        void lblText_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(lblText_Click), () =>
            {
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
                // The owner must be a DashboardMenuFragment; with any other owner, `as` leaves the
                // field null.
                _menuFragment = owner as DashboardMenuFragment;
                lblText.Text = data.text;

            });
        }
        #endregion
    }
}
