/*
 * Cell that shows a message together with its sender: the account name, a small avatar loaded
 * through Universal Image Loader, a short relative time, and the text. When ui_error_sending is
 * set, it is shown in place of the text.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    public class CellMessageHeader : CoreCell<Message>
    {
        public CellMessageHeader() : base(nameof(CellMessageHeader))
        {
        }

        public override int ResourceID => Resource.Layout.cell_message_header;

        protected ImageView imgAvatar => GetControl<ImageView>(Resource.Id.imgAvatar);
        protected TextView lblName => GetControl<TextView>(Resource.Id.lblName);
        protected TextView lblDate => GetControl<TextView>(Resource.Id.lblDate);
        protected TextView lblText => GetControl<TextView>(Resource.Id.lblText);

        public override void BindData(object owner, Context context, Message data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                Data = data;
                lblName.Text = data.account_name;
                // dateAfterWeek is true and includeAgo is false. A message under a week old shows
                // as "now", "5m", "3h" or "2d", and an older one shows as its local month and day.
                lblDate.Text = data.stamp_utc.ToTimeAgoShortUTC(false, true);
                lblText.Text = data.ui_error_sending ?? data.text;
                Com.Nostra13.Universalimageloader.Core.ImageLoader.Instance.DisplayImage(data.account_avatar?.GetImageSmall(), imgAvatar);
            });
        }
    }
}
