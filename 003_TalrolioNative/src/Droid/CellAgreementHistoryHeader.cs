/*
 * A header cell of the agreement history list that shows the document activity title from the
 * owning DocumentsFragment's view model.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Talrolio.Native.Droid.Core;

namespace Talrolio.Native.Droid
{
    public class CellAgreementHistoryHeader : CoreCell<UIEngageListItem>
    {
        #region Constructor

        public CellAgreementHistoryHeader() : base("CellAgreementHistoryHeader")
        {
        }

        #endregion

        #region Properties

        public override int ResourceID => Resource.Layout.cell_agreement_history_header;
        protected TextView lblText => GetControl<TextView>(Resource.Id.lblText);

        #endregion
        #region Methods

        private DocumentsFragment _host;
        private bool _initialized;

        /// <summary>
        /// Sets the title only on the cell's first bind. The flag is raised before the host check,
        /// so if that first owner is not a DocumentsFragment the title stays as the layout left it.
        /// </summary>
        private void EnsureInitialized()
            => ExecuteMethod(nameof(EnsureInitialized), () =>
            {
                //--- Check ---//

                if (_initialized) return;
                _initialized = true;

                //--- Setup ---//

                if(_host != null)
                {
                    lblText.Text = _host.ViewModel.Text_Document_Activity;
                }
            });

        public override void BindData(object owner, Context context, UIEngageListItem data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                //--- Ensure ---//

                _host = owner as DocumentsFragment;
                // The host is assigned just above this call because the title is read through it.
                EnsureInitialized();

                //--- Bind Data ---//

                this.Data = data;
            });
        }

        #endregion
    }
}
