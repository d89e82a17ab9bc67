/*
 * Cell for a message shown without its sender. It shows the text, or the send error when there is
 * one, and a short time only when the message's ui_show_time flag is set.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    public class CellMessageItem : CoreCell<Message>
    {
        public CellMessageItem() : base(nameof(CellMessageItem))
        {
        }

        public override int ResourceID => Resource.Layout.cell_message_item;

        protected TextView lblText => GetControl<TextView>(Resource.Id.lblText);
        protected TextView lblDate => GetControl<TextView>(Resource.Id.lblDate);

        public override void BindData(object owner, Context context, Message data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                Data = data;
                lblText.Text = data.ui_error_sending ?? data.text;
                lblDate.Text = data.ui_show_time ? data.stamp_utc.ToTimeAgoShortUTC(false, true) : string.Empty;
                // The date label is blanked and also set gone when ui_show_time is false, so the
                // label takes no room.
                lblDate.SetGone(!data.ui_show_time);
            });
        }
    }
}
