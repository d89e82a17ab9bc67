/*
 * Plain text cell in the event list. It shows the event's ui_text and falls back to its title only
 * when ui_text is null, so an empty ui_text is still shown as empty.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    public class CellOccasionText : CoreCell<Occasion>
    {
        public CellOccasionText() : base(nameof(CellOccasionText))
        {
        }

        public override int ResourceID => Resource.Layout.cell_occasion_text;

        protected TextView lblText => GetControl<TextView>(Resource.Id.lblText);

        public override void BindData(object owner, Context context, Occasion data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                Data = data;
                lblText.Text = data.ui_text ?? data.title;
            });
        }
    }
}
