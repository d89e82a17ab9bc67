using Android.Content;
using Android.Views;
using Android.Widget;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    public class CellPublicProfileAccount : CoreCell<PublicProfileData>
    {
        public CellPublicProfileAccount() : base(nameof(CellPublicProfileAccount))
        {
        }

        public override int ResourceID => Resource.Layout.cell_public_profile_account;

        protected ImageView imgAvatar => GetControl<ImageView>(Resource.Id.imgAvatar);
        protected TextView lblName => GetControl<TextView>(Resource.Id.lblName);
        protected TextView lblHandle => GetControl<TextView>(Resource.Id.lblHandle);

        public override void BindData(object owner, Context context, PublicProfileData data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                Data = data;
                lblName.Text = data.name;
                lblHandle.Text = data.data_display;
            });
        }
    }
}
