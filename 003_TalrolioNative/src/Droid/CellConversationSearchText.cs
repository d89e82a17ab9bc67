/*
 * Renders a plain text row in account search results, showing the item's ui_text.
 * EnsureInitialized only sets its flag, because this row wires no events.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    public class CellConversationSearchText : CoreCell<AccountSimple>
    {
        private bool _initialized = false;

        public CellConversationSearchText() : base("CellConversationSearchText")
        {
        }

        public override int ResourceID { get { return Resource.Layout.CELL_CONVERSATION_SEARCH_TEXT; } }

        /// <summary>
        /// Bound to the lblMessage id in the layout, despite the property's name.
        /// </summary>
        protected TextView lblText { get { return GetControl<TextView>(Resource.Id.lblMessage); } }

        void EnsureInitialized()
        {
            ExecuteMethod("EnsureInitialized", delegate
            {
                if (_initialized)
                    return;

                _initialized = true;
            });
        }

        public override void BindData(object owner, Context context, AccountSimple data)
        {
            base.ExecuteMethod("BindData", delegate
            {
                EnsureInitialized();
                this.Data = data;
                // Only ui_text is shown; no other field of the account is read here.
                lblText.Text = data.ui_text;
            });
        }
    }
}
