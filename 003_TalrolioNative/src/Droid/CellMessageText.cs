/*
 * Displays a Message's text in a list cell inflated from the Cell_MessageText layout. BindData
 * first runs EnsureInitialized, then stores the message in Data and writes its text into lblText.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Talrolio.Native.Droid.Core.Controls;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    public class CellMessageText : CoreCell<Message>
    {
        /// <summary>
        /// Set on the first EnsureInitialized call and never cleared, so every later call on this
        /// cell returns at once.
        /// </summary>
        private bool _initialized;

        public CellMessageText() : base("CellMessageText")
        {
        }

        //Data
        public override int ResourceID => Resource.Layout.Cell_MessageText;

        //References
        protected TextView lblText => GetControl<TextView>(Resource.Id.lblText);

        //Initialization
        private void EnsureInitialized()
        {
            ExecuteMethod(nameof(EnsureInitialized), () => {
                //Checking
                if (_initialized)
                    return;
                _initialized = true;
            });
        }

        //Events
        public override void BindData(object owner, Android.Content.Context context, Message data)
        {
            ExecuteMethod(nameof(BindData), () => {
                //EnsureInitialized
                EnsureInitialized();

                //Set data 
                Data = data;

                //Bind the data
                lblText.Text = data.text;
            });
        }
    }
}
