/*
 * Binds the date heading row of a program's assignment list, showing the date and its weekday in
 * upper case.
 */
using Android.Content;
using Android.Graphics;
using Android.Widget;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    public class CellProgramAssignmentDate : CoreCell<SDK.Models.Assignment>
    {
        public CellProgramAssignmentDate() : 
            base("CellProgramAssignmentDate")
        {
        }

        public override int ResourceID { get { return Resource.Layout.cell_program_assignment_date; } }

        private bool _initialized = false;
        protected TextView lblDate { get { return GetControl<TextView>(Resource.Id.lblText); } }
        protected TextView lblDayOfweek { get { return GetControl<TextView>(Resource.Id.lblDayOfweek); } }

        private void EnsureInitialized()
        {
            ExecuteMethod(nameof(EnsureInitialized), delegate
            {
                if (_initialized)
                    return;

                _initialized = true;
            });
        }

        public override void BindData(object owner, Context context, SDK.Models.Assignment data)
        {
            ExecuteMethod(nameof(BindData), delegate
            {            
                EnsureInitialized();

                // The cell keeps the item's ui_header rather than the assignment passed in. Data
                // and both labels therefore come from the header's ui_date.
                Data = data.ui_header;

                lblDate.Text = Data.ui_date.ToString("MMMMM dd, yyyy").ToUpper();
                // "ddd" yields the abbreviated weekday name for the current culture; in English,
                // for example, this reads "MON" after uppercasing.
                lblDayOfweek.Text = Data.ui_date.ToString("ddd").ToUpper();
            });
        }
    }
}
