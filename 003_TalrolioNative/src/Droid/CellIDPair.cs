/*
 * Shows one IDPair as a tappable row and reports a tap back to the SingleLineTextEditorDialog that
 * owns the list. BindData stores the data and owner and shows the trimmed name. The click handler
 * then passes the stored Data to the dialog.
 */
using Android.Content;
using Android.Widget;
using Talrolio.SDK;
using System;

namespace Talrolio.Native.Droid
{
    public class CellIDPair : CoreCell<IDPair>
    {
        /// <summary>
        /// Guards EnsureInitialized so that binding this cell again does not add a second Click
        /// handler. A second handler would call SearchCellSelected twice for a single tap.
        /// </summary>
        private bool _initialized;
        private SingleLineTextEditorDialog _dialog;

        public CellIDPair() : base("CellIDPair")
        {
            
        }

        public override int ResourceID
        {
            get
            {
                return Resource.Layout.CellIDPair;
            }
        }

        protected TextView lblText
        {
            get { return this.GetControl<TextView>(Resource.Id.lblText); }
        }

        protected LinearLayout vwRoot
        {
            get { return this.GetControl<LinearLayout>(Resource.Id.vwRoot); }
        }


        private void EnsureInitialized()
        {
            ExecuteMethod("EnsureInitialized", () => {
                if (_initialized) { return; }
                _initialized = true;
                vwRoot.Click += vwRoot_Click;
            });
        }

        public override void BindData(object owner, Context context, IDPair data)
        {
            ExecuteMethod("BindData", () => {
                EnsureInitialized();
                Data = data;
                // The owner is cast with as, so _dialog is null when the owner is not a
                // SingleLineTextEditorDialog.
                _dialog = owner as SingleLineTextEditorDialog;
                lblText.Text = data.name.Trim();
            }); 
        }

        private void vwRoot_Click(object sender, EventArgs e)
        {
            ExecuteMethod("vwRoot_Click", () => {
                _dialog.SearchCellSelected(Data);
            }); 
        }
    }
}
