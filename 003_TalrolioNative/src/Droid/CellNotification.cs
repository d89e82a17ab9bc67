/*
 * Binds one notification model to a recycled list cell and forwards taps on it. BindData fills in
 * the header, the body and a local-time date. It then shows either the avatar image or a glyph
 * label chosen by the notification's intent. It also keeps the item and the owning fragment, so
 * the click handler, wired once per cell instance, can ask that fragment to navigate to the item.
 */
using System;

using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    public class CellNotification : CoreCell<Talrolio.SDK.Models.Notification>
    {
		/// <summary>
		/// Guards the one-time wiring of the click handler, because a cell is rebound many times
		/// but must subscribe only once.
		/// </summary>
		bool _initialized = false;
		/// <summary>
		/// Set on every bind from the owner. It is null when the owner is not a
		/// NotificationsFragment, and then taps do nothing.
		/// </summary>
		NotificationsFragment _fragment;

		public CellNotification() : base("CellNotification") {}
		
		public override int ResourceID { get { return Resource.Layout.cellNotificationLayout; } }
	
		protected Android.Widget.LinearLayout vwRoot { get { return GetControl<Android.Widget.LinearLayout>(Resource.Id.vwRoot); } }
		protected Android.Widget.ImageView imgAvatar { get { return GetControl<Android.Widget.ImageView>(Resource.Id.imgAvatar); } }
		protected Android.Widget.TextView lblAvatar { get { return GetControl<Android.Widget.TextView>(Resource.Id.lblAvatar); } }
        protected Android.Widget.TextView lblHeader { get { return GetControl<Android.Widget.TextView>(Resource.Id.lblHeader); } }
        protected Android.Widget.TextView lblDate { get { return GetControl<Android.Widget.TextView>(Resource.Id.lblDate); } }
        protected Android.Widget.TextView lblBody { get { return GetControl<Android.Widget.TextView>(Resource.Id.lblBody); } }
		
		#region View events
		
		void EnsureInitialized()
		{
			ExecuteMethod("EnsureInitialized", () =>
			{
				if (_initialized)
					return;
					
				_initialized = true;
				
				// Subscribing here rather than directly in BindData matters: += adds another
				// handler each time, so repeated binds would run the navigation once per bind.
				vwRoot.Click += vwRoot_Click;
			});
		}

		public override void BindData(Object owner, Android.Content.Context context, Talrolio.SDK.Models.Notification item)
        {
			ExecuteMethod("BindData", () => 
			{
				EnsureInitialized();

				// Kept so that vwRoot_Click navigates to the item bound last, not the one the cell
				// first showed.
				Data = item;
				_fragment = owner as NotificationsFragment;

                lblBody.Text = item.body.TrimSafe();

                // The header format is both the localization key and its own fallback, so an
                // untranslated key is used directly as the format string. Its placeholders are
                // filled from GetHeaderArgs.
                string headerFormat = this.Container.TalrolioApp.GetLocalizedText(item.header_format, item.header_format);
                lblHeader.Text = string.Format(headerFormat, item.GetHeaderArgs("Someone"));

                // ToLocalTime converts the UTC stamp. The pattern gives an abbreviated month, a
                // two-digit day and the year, then a 12-hour time with an AM/PM designator.
                lblDate.Text = item.stamp_utc.ToLocalTime().ToString("MMM dd, yyyy - h:mm tt");

                if (item.avatar != null)
				{
					imgAvatar.SetHidden(false);
					lblAvatar.SetHidden(true);

					// Clearing first keeps a recycled cell from showing the previous item's image
					// while the loader fetches the new one.
					imgAvatar.SetImageBitmap(null);
					this.Container.ImageLoader.DisplayImage(item.avatar.GetImageSmall(), imgAvatar, this.Container.ImageLoaderEllipseOptions);
				}
				else
				{
					imgAvatar.SetHidden(true);

					// An intent with no case here leaves the label's earlier text in place.
					switch (item.intent) 
					{
						case NotificationIntent.BulletinsAdded: 
							lblAvatar.Text = "\uF0A1";
							break;
						case NotificationIntent.FormAdded:
							lblAvatar.Text = "\uF298";
							break;
						case NotificationIntent.InstantRemark:
							lblAvatar.Text = "\uF212";
							break;
						case NotificationIntent.NewConversation: 
						case NotificationIntent.InstantMessage: 
						case NotificationIntent.NewParticipant: 
							lblAvatar.Text = "\uF0E6";
							break;
						case NotificationIntent.InstantComment:
						case NotificationIntent.NewReply:
						case NotificationIntent.NewReaction:
							lblAvatar.Text = "\uF086";
							break;
						case NotificationIntent.ProgramsAdded:
						case NotificationIntent.InstantProgramRemark:
						case NotificationIntent.NewProgramComment:
						case NotificationIntent.InstantProgramRemarkReply:
						case NotificationIntent.NewProgramReaction:
							lblAvatar.Text = "\uF0E5";
							break;
						case NotificationIntent.NewOccasion:
						case NotificationIntent.InstantOccasionRemark:
						case NotificationIntent.NewOccasionComment:
						case NotificationIntent.InstantOccasionRemarkReply:
							lblAvatar.Text = "\uF0E5";
							break;
					}
					
					lblAvatar.SetHidden(false);
				}
			});
		}

		void vwRoot_Click(object sender, EventArgs e)
		{
			ExecuteMethod("vwRoot_Click", () => 
			{
				_fragment?.NavigateToItem(this.Data);
			});
		}
		#endregion
    }
}
