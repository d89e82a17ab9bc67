/*
 * A cell of the agreement history list that shows the view-all activity text from the owning
 * DocumentsFragment's view model.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Talrolio.Native.Droid.Core;

namespace Talrolio.Native.Droid
{
    public class CellAgreementHistoryViewAll : CoreCell<UIEngageListItem>
    {
        #region Constructor

        public CellAgreementHistoryViewAll() : base("CellAgreementHistoryViewAll")
        {
        }

        #endregion

        #region Properties

        public override int ResourceID => Resource.Layout.cell_agreement_history_view_all;
        protected TextView lblText => GetControl<TextView>(Resource.Id.lblText);

        #endregion
        #region Methods

        private DocumentsFragment _host;
        private bool _initialized;

        /// <summary>
        /// Sets the text only on the cell's first bind. The flag is raised before the host check,
        /// so the owner on that first bind must be a DocumentsFragment for the text to appear.
        /// </summary>
        private void EnsureInitialized()
            => ExecuteMethod(nameof(EnsureInitialized), () =>
            {
                //--- Check ---//

                if (_initialized) return;
                _initialized = true;

                //--- Setup ---//

                if (_host != null)
                {
                    lblText.Text = _host.ViewModel.Text_ViewAllActivity;
                }
            });

        public override void BindData(object owner, Context context, UIEngageListItem data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                //--- Ensure ---//

                _host = owner as DocumentsFragment;
                // The host is assigned just above this call because the text is read through it.
                EnsureInitialized();

                //--- Bind Data ---//

                this.Data = data;
            });
        }

        #endregion
    }
}
