/*
 * A list cell that shows one occasion item's ui_text in a single label and has no click handling.
 * EnsureInitialized only sets the flag, so this cell has nothing to set up once.
 */
using Android.Content;
using Android.Graphics;
using Android.Widget;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    public class CellOccasionItemEmpty : CoreCell<OccasionItem>
    {
        public CellOccasionItemEmpty()
            : base("CellOccasionItemEmpty")
        {
        }

        public override int ResourceID
        {
            get { return Resource.Layout.CellOccasionItemEmpty; }
        }

        protected TextView lblText { get { return GetControl<TextView>(Resource.Id.lblText); } }

        private bool _initialized;

        private void EnsureInitialized()
        {
            ExecuteMethod(nameof(this.EnsureInitialized), delegate
            {
                if (_initialized) return;

                _initialized = true;
            });
        }

        public override void BindData(object owner, Context context, OccasionItem data)
        {
            ExecuteMethod(nameof(this.BindData), delegate
            {
                EnsureInitialized();

                this.Data = data;
                // data must not be null. The label is rewritten on every bind, so a reused cell
                // always shows the text of the latest item bound to it.
                this.lblText.Text = data.ui_text;
            });
        }
    }
}
