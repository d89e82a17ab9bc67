/*
 * Shows a fixed, localized empty-state message for a remark list with no comments; BindData
 * ignores the data it is given and sets the text only on the first bind.
 */
using Android.Widget;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid {
    public class CellProgramRemarkNoData : CoreCell<ProgramRemark> {

        #region Properties
        /// <summary>
        /// Keeps the message from being set again each time a recycled cell is bound.
        /// </summary>
        private bool _initialized = false;

        public CellProgramRemarkNoData()
            : base("CellProgramRemarkNoData") {
        }

        public override int ResourceID {
            get { return Resource.Layout.CellProgramRemarkNoData; }
        }

        protected TextView lblText { get { return GetControl<TextView>(Resource.Id.lblText); } }

        #endregion

        private void EnsureInitialized() {
            ExecuteMethod("EnsureInitialized", delegate {
                if (_initialized) return;
                _initialized = true;

                lblText.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.Cell_ProgramRemarkNodata__Text, "No Comments Found, why not be the first?");
            });
        }

        public override void BindData(object owner, Android.Content.Context context, ProgramRemark data) {
            ExecuteMethod("BindData", delegate {
                EnsureInitialized();
            });
        }
    }
}
