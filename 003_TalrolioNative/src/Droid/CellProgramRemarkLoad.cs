/*
 * Renders the "Load Previous" row at the top of a remark list and asks the remarks activity's view
 * model for more data when the row is tapped. BindData runs one-time setup and captures the owning
 * activity. The tap passes OnGettingMore as a callback, so the label shows a loading status while
 * fetching and returns to "Load Previous" afterward. BindData must have run before a tap, because
 * the click handler reads the captured activity.
 */
using System;
using Android.Views;
using Android.Widget;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid {

    public class CellProgramRemarkLoad : CoreCell<ProgramRemark> {
        #region Properties
        /// <summary>
        /// Guards EnsureInitialized so the label text and click handler are set once per cell
        /// instance, even when a recycled cell is bound again.
        /// </summary>
        private bool _initialized = false;
        /// <summary>
        /// Reassigned on every BindData from the owner, and null when the owner is not a
        /// ProgramRemarksActivity.
        /// </summary>
        private ProgramRemarksActivity _activity;

        public CellProgramRemarkLoad()
            : base("CellProgramRemarkLoad") {
        }

        public override int ResourceID {
            get { return Resource.Layout.CellProgramRemarkLoad; }
        }

        protected TextView lblText { get { return GetControl<TextView>(Resource.Id.lblText); } }
        protected LinearLayout vwRoot { get { return GetControl<LinearLayout>(Resource.Id.vwRoot); } }

        #endregion

        private void EnsureInitialized() {
            ExecuteMethod("EnsureInitialized", delegate {
                if (_initialized) return;
                _initialized = true;

                lblText.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.Cell_ProgramRemarkLoad__Text, "Load Previous");

                // Handlers
                vwRoot.Click += vwRoot_Click;
            });
        }

        public override void BindData(object owner, Android.Content.Context context, ProgramRemark data) {
            ExecuteMethod("BindData", delegate {
                EnsureInitialized();
                _activity = owner as ProgramRemarksActivity;
            });
        }

        protected void OnGettingMore(bool gettingMore) {
            // Runs on the main thread because it changes a view. True shows the loading status and
            // false restores the default label.
            ExecuteMethodOnMainThread("OnGettingMore", delegate {
                if (gettingMore) {
                    lblText.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.HUD_Loading__Status, "Loading..");
                } else {
                    lblText.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.Cell_ProgramRemarkLoad__Text, "Load Previous");
                }
            });
        }

        private void vwRoot_Click(object sender, EventArgs e) {
            ExecuteMethod("vwRoot_Click", delegate {
                _activity.ViewModel.DoGetMoreData(true, OnGettingMore);
            });
        }
    }
}
