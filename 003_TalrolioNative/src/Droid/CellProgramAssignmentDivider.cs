/*
 * Supplies the divider layout for the assignment list. BindData is empty because the divider shows
 * no item data.
 */
using Android.Content;

namespace Talrolio.Native.Droid
{
    public class CellProgramAssignmentDivider : CoreCell<SDK.Models.Assignment>
    {
        public CellProgramAssignmentDivider() : 
            base("CellProgramAssignmentDivider")
        {
        }

        public override int ResourceID { get { return Resource.Layout.cell_program_assignment_divider; } }

        public override void BindData(object owner, Context context, SDK.Models.Assignment data)
        {
        }
    }
}
