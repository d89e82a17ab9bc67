/*
 * Binds an assignment row that shows only the procedure name. When the owner is a
 * ProgramAssignmentsActivity, it is kept in the public Activity property.
 */
using Android.Content;
using Android.Widget;
using Android.Views;
using Talrolio.SDK.Models;
using Talrolio.Native.Services;

namespace Talrolio.Native.Droid
{
    public class CellProgramAssignment : CoreCell<SDK.Models.Assignment>
    {
        public CellProgramAssignment() : 
            base("CellProgramAssignment")
        {
        }

        public override int ResourceID { get { return Resource.Layout.cell_program_assignment; } }

        private bool _initialized = false;
        protected TextView lblTitle { get { return GetControl<TextView>(Resource.Id.lblTitle); } }
        public ProgramAssignmentsActivity Activity { get; set; }

        private void EnsureInitialized()
        {
            ExecuteMethod(nameof(EnsureInitialized), delegate
            {
                // No handlers are attached here, so this guard only records that the first bind
                // has happened.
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
            
                // The cast yields null for any other owner type, replacing whatever an earlier
                // bind stored.
                Activity = owner as ProgramAssignmentsActivity;

                Data = data;

                lblTitle.Text = data.procedure_name;   
            });
        }
    }
}
