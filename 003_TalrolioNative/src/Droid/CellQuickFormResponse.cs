/*
 * Shows one form response as three text lines: the target, the question, and the response as
 * displayed. BindData copies those three fields straight into the labels. EnsureInitialized only
 * sets its flag, because nothing is wired.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    public class CellQuickFormResponse : CoreCell<FormResponseData>
    {
        private bool _initialized = false;

        public CellQuickFormResponse() : base("CellQuickFormResponse")
        {
        }

        public override int ResourceID { get { return Resource.Layout.CELL_QUICK_FORM_RESPONSE; } }

        protected TextView lblTarget { get { return GetControl<TextView>(Resource.Id.lblTarget); } }
        protected TextView lblQuestion { get { return GetControl<TextView>(Resource.Id.lblQuestion); } }
        /// <summary>
        /// The answer label uses the lblMessage id in the layout.
        /// </summary>
        protected TextView lblAnswer { get { return GetControl<TextView>(Resource.Id.lblMessage); } }

        void EnsureInitialized()
        {
            ExecuteMethod("EnsureInitialized", delegate
            {
                if (_initialized)
                    return;

                _initialized = true;
            });
        }

        public override void BindData(object owner, Context context, FormResponseData data)
        {
            base.ExecuteMethod("BindData", delegate
            {
                EnsureInitialized();
                this.Data = data;

                lblTarget.Text = data.dash_target;
                lblQuestion.Text = data.dash_question;
                // response_display is shown as is, with no formatting added here.
                lblAnswer.Text = data.response_display;
            });
        }
    }
}
