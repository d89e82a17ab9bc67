/*
 * A dashboard row for one seat package: it shows the package name and a completion status, colours
 * a highlight strip from the package and shades the background by item kind. On tap it asks the
 * dashboard host to open the package. The click handler and the visible highlight are set up once
 * per cell instance, while labels and colours are set on every bind.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Talrolio.Native.Droid.Core;
using System;

namespace Talrolio.Native.Droid
{
    public class CellPackagePending : CoreCell<UIEngageListItem>
    {
        #region Constructor

        public CellPackagePending() : base("CellPackagePending")
        {
        }

        #endregion

        #region Properties

        public override int ResourceID => Resource.Layout.cell_package_pending;

        #endregion

        #region Controls

        protected LinearLayout vwRoot => GetControl<LinearLayout>(Resource.Id.vwRoot);
        protected TextView lblName => GetControl<TextView>(Resource.Id.lblName);
        protected TextView lblStatus => GetControl<TextView>(Resource.Id.lblStatus);
        protected RelativeLayout vwHighlight => GetControl<RelativeLayout>(Resource.Id.vwHighlight);
        protected LinearLayout vwBackground => GetControl<LinearLayout>(Resource.Id.vwBackground);

        #endregion
        #region Methods

        private bool _initialized;
        private IEngageDashboardHost _host;

        private void EnsureInitialized()
            => ExecuteMethod(nameof(EnsureInitialized), () =>
            {
                //--- Check ---//

                if (_initialized) return;
                _initialized = true;

                //--- Setup ---//

                vwRoot.Click += vwRoot_Click;
                // The highlight starts visible; BindData changes only its colour, not its
                // visibility.
                vwHighlight.SetGone(false);
            });

        /// <summary>
        /// Reads _host and Data at click time, so the tap goes to the host and package of the
        /// latest bind.
        /// </summary>
        private void NavigateToDetail()
            => ExecuteMethod(nameof(NavigateToDetail), () =>
            {
                //--- Select ---//
                _host.OnItemSelected( Data.seat_package );
            });

        public override void BindData(object owner, Context context, UIEngageListItem data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                //--- Ensure ---//

                EnsureInitialized();

                //--- Bind Data ---//
                this.Data = data;
                // Here the host is assigned after EnsureInitialized, which works because the setup
                // does not read the host.
                _host = owner as IEngageDashboardHost;

                //--- Assign ---//

                lblName.Text = data.seat_package.package_name;
                // The status format text comes from the host, so the owner must implement
                // IEngageDashboardHost.
                lblStatus.Text = data.seat_package.GetStatusText( _host.Text_OfCompletedFormat );
                vwHighlight.SetBackgroundColor(data.seat_package.GetGutterColor().ConvertHexToColor());
                
                // For a complete_document item, the gutter colour set just above is replaced by
                // white and the background is white too. Any other kind keeps the gutter colour on
                // a grey background. Both colours are written on every bind, so a reused row takes
                // the look of its new item.
                if(data.kind == UIEngageListItem.Kind.complete_document)
                {
                    vwHighlight.SetBackgroundColor(Color.White);
                    vwBackground.SetBackgroundColor(Color.White);
                }
                else
                {
                    vwBackground.SetBackgroundColor(CoreAssumptions.COLOR_BackGrey.ConvertHexToColor());
                }

            });
        }
        private void vwRoot_Click(object sender, EventArgs e)
        {
            NavigateToDetail();
        }
        private void vwRoot_Touch(object sender, View.TouchEventArgs args)
        {
            
            
        }

        #endregion
    }
}
