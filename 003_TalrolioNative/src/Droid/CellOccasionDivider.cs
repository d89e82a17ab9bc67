/*
 * Separator cell in the event list. It keeps the event as Data and makes the divider view visible
 * on every bind, whatever visibility the recycled view had before.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    public class CellOccasionDivider : CoreCell<Occasion>
    {
        public CellOccasionDivider() : base(nameof(CellOccasionDivider))
        {
        }

        public override int ResourceID => Resource.Layout.cell_occasion_divider;

        protected View vwDivider => GetControl<View>(Resource.Id.vwDivider);

        public override void BindData(object owner, Context context, Occasion data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                Data = data;
                vwDivider.Visibility = ViewStates.Visible;
            });
        }
    }
}
