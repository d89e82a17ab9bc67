/*
 * A plain text row of the documents list that shows the bound item's text field.
 */
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using Talrolio.Native.Droid.Core;
using Java.Lang;

namespace Talrolio.Native.Droid
{
    public class CellStandardText : CoreCell<UIEngageListItem>
    {
        #region Constructor

        public CellStandardText() : base("CellStandardText")
        {
        }

        #endregion

        #region Properties

        public override int ResourceID => Resource.Layout.cell_standard_text;
        protected TextView lblText => GetControl<TextView>(Resource.Id.lblText);

        #endregion
        #region Methods

        private DocumentsFragment _host;
        private bool _initialized;

        /// <summary>
        /// Sets only the first-bind flag; the row has no handlers to attach.
        /// </summary>
        private void EnsureInitialized()
         => ExecuteMethod(nameof(EnsureInitialized), () =>
         {
             //--- Check ---//

             if (_initialized) return;
             _initialized = true;
         });

        /// <summary>
        /// The text is reassigned on every bind, so a reused row shows only its current item. The
        /// owner is kept as a DocumentsFragment when it is one and is null otherwise.
        /// </summary>
        public override void BindData(object owner, Context context, UIEngageListItem data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                //--- Ensure ---//

                _host = owner as DocumentsFragment;
                EnsureInitialized();

                //--- Bind Data ---//

                this.Data = data;

                //--- Assign ---//

                lblText.Text = data.text;
            });
        }

        #endregion
    }
}
