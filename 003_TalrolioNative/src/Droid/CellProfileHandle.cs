/*
 * Fills a membership row with the faction's display name and the handle field. Edits go straight
 * into the bound Member's handle. The field is disabled when the owner is ProfileActivity.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    /// <summary>A faction's name and the account's alias there, edited in place (Data.handle) on AccountAliasActivity.</summary>
    public class CellProfileHandle : CoreCell<Member>
    {
        public CellProfileHandle() : base(nameof(CellProfileHandle))
        {
        }

        public override int ResourceID => Resource.Layout.cell_profile_handle;

        protected TextView lblName => GetControl<TextView>(Resource.Id.lblName);
        protected EditText txtHandle => GetControl<EditText>(Resource.Id.txtHandle);

        /// <summary>
        /// Set while BindData fills the field, so the TextChanged event raised by binding does not
        /// write the same text back into the model.
        /// </summary>
        bool _binding;

        public override void OnViewCreated(View view)
        {
            base.OnViewCreated(view);
            // Attached once, when the view is created. It writes to whichever Member is bound at
            // the moment the text changes.
            txtHandle.TextChanged += (sender, e) => ExecuteMethod("txtHandle_TextChanged", () =>
            {
                if (!_binding && Data != null) Data.handle = txtHandle.Text;
            });
        }

        public override void BindData(object owner, Context context, Member data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                _binding = true;
                Data = data;
                lblName.Text = data.faction?.display_name;
                txtHandle.Text = data.handle;
                txtHandle.Enabled = !(owner is ProfileActivity);
                _binding = false;
            });
        }
    }
}
