using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Talrolio.Native.Droid.Core;
using System;

namespace Talrolio.Native.Droid
{
    /// <summary>
    /// Header cell for one section of the dashboard package list; the pending flag of each item
    /// bound sets its colours and title.
    /// </summary>
    public class CellPackageHeader : CoreCell<UIEngageListItem>
    {
        #region Constructor

        private bool _pending;

        public CellPackageHeader(bool pending) : base("CellPackageHeader")
        {
            _pending = pending;
        }

        #endregion

        #region Properties

        public override int ResourceID => Resource.Layout.cell_package_header;

        #endregion

        #region Controls

        protected TextView lblText => GetControl<TextView>(Resource.Id.lblText);
        protected TextView lblIcon => GetControl<TextView>(Resource.Id.lblIcon);
        protected LinearLayout vwBackground => GetControl<LinearLayout>(Resource.Id.vwBackground);

        #endregion
        #region Methods

        private bool _initialized;
        private IEngageDashboardHost _host;

        /// <summary>
        /// Runs once per cell instance and header kind, so style and title are not redone when the
        /// cell is reused for another item of the same kind.
        /// </summary>
        private void EnsureInitialized()
            => ExecuteMethod(nameof(EnsureInitialized), () =>
            {
                //--- Check ---//

                if (_initialized) return;
                // Set before styling so a repeat call returns early even if a later step throws
                // inside ExecuteMethod.
                _initialized = true;

                //--- Apply Style ---//

                if (!_pending)
                {
                    vwBackground.SetBackgroundColor(Color.White);
                    lblText.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
                    lblIcon.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
                }

                else
                {
                    vwBackground.SetBackgroundColor(Color.Transparent);
                    lblText.SetTextColor(CoreAssumptions.COLOR_DarkRed.ConvertHexToColor());
                    lblIcon.SetTextColor(CoreAssumptions.COLOR_DarkRed.ConvertHexToColor());
                }

                //--- Apply Text ---//

                if (_host != null)
                {
                    if (!_pending)
                        lblText.Text = _host.Text_CompletedDocuments.ToUpper();
                    else
                        lblText.Text = _host.Text_PendingDocuments.ToUpper();
                }
            });

        public override void BindData(object owner, Context context, UIEngageListItem data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                //--- Bind Data ---//

                _host = owner as IEngageDashboardHost;
                // A cell reused for the other header (the list shares one cell type for both) is
                // styled again for it.
                var pending = data.kind == UIEngageListItem.Kind.pending_header;
                _initialized &= pending == _pending;
                _pending = pending;
                // The host must be assigned before this call, since initialization reads it to
                // choose the title text.
                EnsureInitialized();
                this.Data = data;
            });
        }

        #endregion
    }
}
