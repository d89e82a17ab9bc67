/*
 * Binds a plain text row of the assignment list, showing the item's ui_text.
 */
using Android.Content;
using Android.Widget;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    public class CellProgramAssignmentText : CoreCell<SDK.Models.Assignment>
    {
        public CellProgramAssignmentText() : 
            base("CellProgramAssignmentText")
        {
        }

        public override int ResourceID { get { return Resource.Layout.cell_program_assignment_text; } }

        private bool _initialized = false;
        protected TextView lblText { get { return GetControl<TextView>(Resource.Id.lblText); } }

        private void EnsureInitialized()
        {
            ExecuteMethod(nameof(EnsureInitialized), delegate
            {
                // No handlers are attached, so this guard only records the first bind. BindData
                // sets the label again on every bind, which keeps recycled cells current.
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

                Data = data;
                lblText.Text = data.ui_text;
            });
        }
    }
}
