using Android.Content;
using Android.Views;
using Android.Widget;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    public class CellPushTest : CoreCell<Talrolio.SDK.Models.ValuePair>
    {
        public CellPushTest() : base(nameof(CellPushTest))
        {
        }

        public override int ResourceID => Resource.Layout.cell_push_test;

        protected TextView lblTitle => GetControl<TextView>(Resource.Id.lblTitle);
        protected TextView lblDescription => GetControl<TextView>(Resource.Id.lblDescription);

        public override void BindData(object owner, Context context, Talrolio.SDK.Models.ValuePair data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                Data = data;
                lblTitle.Text = data.name;
                lblDescription.Text = data.value;
            });
        }
    }
}
