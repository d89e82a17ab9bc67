/*
 * Shows one named option as a label and a check glyph that toggles the bound pair's ui_selected
 * flag. A tap on either the label or the glyph flips the flag on the ValuePair itself and redraws
 * the glyph. The new state therefore lives on the data object, not in the cell.
 */
using System;
using Android.Views;
using Android.Widget;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid {

    public class CellPushSetting : CoreCell<ValuePair> {
        /// <summary>
        /// Glyph strings written into lblCheck for the unselected and selected states.
        /// </summary>
        private const string CHECK_OPEN = "\uf096";
        private const string CHECK_SELECTED = "\uf046";

        #region Properties
        private bool _initialized = false;

        public CellPushSetting()
            : base("CellPushSetting") {
        }

        public override int ResourceID {
            get { return Resource.Layout.CellPushSetting; }
        }

        protected TextView lblText { get { return GetControl<TextView>(Resource.Id.lblText); } }
        protected TextView lblCheck { get { return GetControl<TextView>(Resource.Id.lblCheck); } }

        #endregion

        private void EnsureInitialized() {
            ExecuteMethod("EnsureInitialized", delegate {
                // Attaches the tap handlers once; a rebound recycled cell would otherwise toggle
                // twice per tap.
                if (_initialized) return;
                _initialized = true;

                // Handlers
                lblCheck.Click += lblCheck_Click;
                lblText.Click += lblCheck_Click;
            });
        }

        public override void BindData(object owner, Android.Content.Context context, ValuePair data) {
            ExecuteMethod("BindData", delegate {
                EnsureInitialized();
                Data = data;

                // Prep
                lblText.Text = data.name.Trim();
                // Check
                BindSelected();
            });
        }

        private void BindSelected() {
            ExecuteMethod("BindSelected", delegate {
                if (Data.ui_selected) {
                    lblCheck.Text = CHECK_SELECTED;
                } else {
                    lblCheck.Text = CHECK_OPEN;
                }
            });
        }

        private void ToggleChecked() {
            ExecuteMethod("ToggleChecked", delegate {
                // Changes the bound object directly, so the state shows again if the cell is later
                // bound to the same pair.
                Data.ui_selected = !Data.ui_selected;
                BindSelected();
            });
        }

        private void lblCheck_Click(object sender, EventArgs e) {
            ToggleChecked();
        }
    }
}
