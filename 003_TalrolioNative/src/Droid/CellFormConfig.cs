/*
 * List cell for a form configuration. It keeps the item as Data and shows its title. When the
 * title is null it shows ui_text instead, so an empty title is still shown as empty.
 */
using Android.Content;
using Android.Widget;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    public class CellFormConfig : CoreCell<FormConfig>
    {
        public CellFormConfig() : base(nameof(CellFormConfig)) { }

        public override int ResourceID => Resource.Layout.cell_formconfig;

        protected TextView lblTitle => GetControl<TextView>(Resource.Id.lblTitle);

        public override void BindData(object owner, Context context, FormConfig data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                Data = data;
                lblTitle.Text = data.title ?? data.ui_text;
            });
        }
    }
}
