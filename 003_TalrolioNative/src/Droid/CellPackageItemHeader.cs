/*
 * A section header row of the package screen's list: it shows the item's ui_text, coloured dark
 * green when ui_complete is true and dark red otherwise.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Talrolio.Native.Droid.Core;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    public class CellPackageItemHeader : CoreCell<SeatPackageItem>
    {
        #region Constructor

        public CellPackageItemHeader() : base("CellPackageItemHeader")
        {
        }

        #endregion

        #region Properties

        public override int ResourceID => Resource.Layout.cell_package_item_header;

        #endregion

        #region Controls

        protected TextView lblText => GetControl<TextView>(Resource.Id.lblText);

        #endregion
        #region Methods

        private bool _initialized;

        /// <summary>
        /// Holds only the first-bind flag; no setup is done here.
        /// </summary>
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
                // The colour is set on each bind in both branches, so a reused header never keeps
                // the colour of the item it showed before. For example, a complete item followed
                // by an incomplete one turns the text from green to red.
                if(data.ui_complete)
                {
                    lblText.SetTextColor(CoreAssumptions.COLOR_DarkGreen.ConvertHexToColor());
                }
                else
                {
                    lblText.SetTextColor(CoreAssumptions.COLOR_DarkRed.ConvertHexToColor());
                }
            });
        }

        #endregion
    }
}
