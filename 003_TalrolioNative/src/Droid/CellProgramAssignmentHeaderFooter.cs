/*
 * Binds the header or footer row of an assignment list. It shows the item's ui_text in the
 * load-more label and hides a spacer for "load previous" rows.
 */
using Android.Content;
using Android.Widget;
using Android.Views;

namespace Talrolio.Native.Droid
{
    public class CellProgramAssignmentHeaderFooter : CoreCell<SDK.Models.Assignment>
    {
        public CellProgramAssignmentHeaderFooter() : 
            base("CellProgramAssignmentHeaderFooter")
        {
        }

        public override int ResourceID { get { return Resource.Layout.cell_program_assignment_header_footer; } }

        private bool _initialized = false;
        private OccasionsFragment _fragment;

        protected TextView lblLoadMore { get { return GetControl<TextView>(Resource.Id.lblLoadMore); } }
        protected View vwSpacer { get { return GetControl<View>(Resource.Id.vwSpacer); } }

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

                Data = data;
                // The owner is kept only when it is an OccasionsFragment; any other owner leaves
                // this field null.
                _fragment = owner as OccasionsFragment;

                lblLoadMore.Text = Data.ui_text;
                // Passing true hides the spacer, so it shows only when ui_loadprevious is false.
                vwSpacer.SetGone(Data.ui_loadprevious);
            });
        }
    }
}
