/*
 * List cell for a Command. It inflates the command layout, keeps the command as the cell's Data,
 * and shows its command_name in the title label.
 */
using Android.Content;
using Android.Widget;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    public class CellCommand : CoreCell<Command>
    {
        public CellCommand() : base(nameof(CellCommand)) { }

        public override int ResourceID => Resource.Layout.cell_command;

        protected TextView lblTitle => GetControl<TextView>(Resource.Id.lblTitle);

        public override void BindData(object owner, Context context, Command data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                Data = data;
                lblTitle.Text = data.command_name;
            });
        }
    }
}
