/*
 * Binds a Conversation's ui_text into a single text label on a plain row that has no tap handling.
 */
using Android.Content;
using Android.Views;
using Talrolio;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
	public class CellConversationText : CoreCell<Conversation>
    {
        bool _initialized;

        public CellConversationText() : base("CellConversationText")
        {
        }

        public override int ResourceID
        {
            get { return Resource.Layout.cell_conversationtext; }
        }

        protected Android.Widget.TextView lblText
        {
            // Reads the control with the lblMessage id from this cell's own layout, exposed here
            // under the name lblText.
            get { return GetControl<Android.Widget.TextView>(Resource.Id.lblMessage); }
        }

        void EnsureInitialized()
        {
            ExecuteMethod(nameof(EnsureInitialized), () =>
            {
                if (_initialized)
                    return;
                _initialized = true;
            });
        }

        public override void BindData(object owner, Context context, Conversation data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                EnsureInitialized();

                Data = data;

                lblText.Text = data.ui_text;
            });
        }
	}
}
