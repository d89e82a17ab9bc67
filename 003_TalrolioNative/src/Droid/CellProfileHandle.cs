using Android.Content;
using Android.Views;
using Android.Widget;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    public class CellProfileHandle : CoreCell<Member>
    {
        public CellProfileHandle() : base(nameof(CellProfileHandle))
        {
        }

        public override int ResourceID => Resource.Layout.cell_profile_handle;

        protected TextView lblName => GetControl<TextView>(Resource.Id.lblName);
        protected TextView lblHandle => GetControl<TextView>(Resource.Id.lblHandle);

        public override void BindData(object owner, Context context, Member data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                Data = data;
                lblName.Text = data.faction?.display_name;
                lblHandle.Text = "@" + data.handle;
            });
        }
    }
}
