/*
 * Shows a form's payload as plain text in the cell_form_text layout; it attaches no handlers, so
 * binding only stores the item and sets the text.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using DK.Ostebaronen.Droid.ViewPagerIndicator;
using Java.Lang;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    public class CellFormText : CoreCell<SDK.Models.Form>
    {
        #region Public Constructors

        public CellFormText()
            : base("CellFormText")
        {
        }

        #endregion Public Constructors

        #region Public Properties

        public override int ResourceID => Resource.Layout.cell_form_text;

        #endregion Public Properties

        #region Protected Properties

        protected TextView lblText => GetControl<TextView>(Resource.Id.lblText);

        #endregion Protected Properties

        #region Public Methods

        /// <summary>
        /// Data is stored before the label is set, and the payload is assigned as it is, with no
        /// trimming or formatting.
        /// </summary>
        public override void BindData(object owner, Context context, Form data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                EnsureInitialized();
                Data = data;
                lblText.Text = data.payload;
            });
        }

        #endregion Public Methods

        #region Private Methods

        #endregion Private Methods

        #region Private Fields

        private bool _initialized;

        #endregion Private Fields

        #region Private Methods

        /// <summary>
        /// Only flips _initialized on the first call; later calls return at once, and there is
        /// nothing else to set up for this cell.
        /// </summary>
        private void EnsureInitialized()
        {
            ExecuteMethod(nameof(EnsureInitialized), () =>
            {
                if (_initialized)
                {
                    return;
                }

                _initialized = true;
            });
        }

        #endregion Private Methods
    }
}
