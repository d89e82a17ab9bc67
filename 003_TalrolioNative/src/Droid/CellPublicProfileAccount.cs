/*
 * Row of a public profile's related accounts. It shows the account's display name and its
 * description for the owning activity's faction. An entry with no account shows its own name and
 * data_display instead.
 */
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

        PublicProfileActivity _activity;

        /// <summary>A related account: its name and how it is related; a tap opens its profile.</summary>
        public override void BindData(object owner, Context context, PublicProfileData data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                Data = data;
                if (_activity == null)
                {
                    // _activity is null only before the first bind, so the handler is attached
                    // once. It reads _activity and Data when tapped, so it uses the latest bind.
                    View.Click += (sender, e) => _activity.OnActionSelected(Data);
                }
                _activity = owner as PublicProfileActivity;
                lblName.Text = data.account?.display_name ?? data.name;
                lblHandle.Text = data.account != null ? data.account.GetDescription(_activity?.ViewModel.Faction) : data.data_display;
            });
        }
    }
}
