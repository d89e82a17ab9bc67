/*
 * Shows a program section as an upper-case heading built from its text.
 */
using Android.Content;
using Android.Widget;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    public class CellProgramHeader : CoreCell<SDK.Models.ProgramSection>
    {
        public CellProgramHeader() : 
            base("CellProgramHeader")
        {
        }

        public override int ResourceID { get { return Resource.Layout.cell_program_header; } }

        private bool _initialized = false;
        protected TextView lblText { get { return GetControl<TextView>(Resource.Id.lblText); } }
            
        private void EnsureInitialized()
        {
            ExecuteMethod(nameof(EnsureInitialized), delegate
            {
                if (_initialized)
                    return;

                _initialized = true;
            });
        }

        public override void BindData(object owner, Context context, ProgramSection data)
        {
            ExecuteMethod(nameof(BindData), delegate
            {			
                EnsureInitialized();
                Data = data;			
                // ToUpper uses the current culture, so the displayed case can differ by locale.
                lblText.Text = data.text.ToUpper();
            });
        }
    }
}
