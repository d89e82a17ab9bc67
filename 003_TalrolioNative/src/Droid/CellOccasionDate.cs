/*
 * Heading cell in the event list. It shows the event's ui_date as weekday, month name and day of
 * month, using invariant-culture English names whatever the device language is.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    public class CellOccasionDate : CoreCell<Occasion>
    {
        public CellOccasionDate() : base(nameof(CellOccasionDate))
        {
        }

        public override int ResourceID => Resource.Layout.cell_occasion_date;

        protected TextView lblDate => GetControl<TextView>(Resource.Id.lblDate);

        public override void BindData(object owner, Context context, Occasion data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                Data = data;
                lblDate.Text = data.ui_date.ToString("dddd, MMMM d", System.Globalization.CultureInfo.InvariantCulture);
            });
        }
    }
}
