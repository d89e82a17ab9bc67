/*
 * A footer cell of the package list whose binding only stores the item as Data and fills no view.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Talrolio.Native.Droid.Core;

namespace Talrolio.Native.Droid
{
    public class CellPackageFooter : CoreCell<UIEngageListItem>
    {
        #region Constructor

        public CellPackageFooter() : base("CellPackageFooter")
        {
        }

        #endregion

        #region Properties

        public override int ResourceID => Resource.Layout.cell_package_footer;

        #endregion
        #region Methods

        /// <summary>
        /// Nothing in the layout depends on the item, so a reused footer needs no reset.
        /// </summary>
        public override void BindData(object owner, Context context, UIEngageListItem data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                //--- Bind Data ---//

                this.Data = data;
            });
        }

        #endregion
    }
}
