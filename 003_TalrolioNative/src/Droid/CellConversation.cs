/*
 * Shows one Conversation as a list row and sends the row's taps back to the ConversationsFragment
 * that owns it. BindData sets the header font and row background from the flag color, the read
 * state or the unread state. It dims archived rows and takes the archive and flag button texts
 * from the fragment's view model. It also builds the preview line with the sender's name and
 * avatar. EnsureInitialized attaches the tap handlers once per cell, and they read the _fragment
 * and Data stored by the latest BindData, so a cell reused for another conversation reports taps
 * for the new one.
 */
using System;
using Android.Content;
using Android.Views;
using Talrolio;
using Talrolio.Droid;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
	public class CellConversation : CoreCell<Conversation>
    {
        /// <summary>
        /// Stops the click wiring from running on every rebind; without it each rebind of a reused
        /// cell would add another handler, and one tap would call the fragment several times.
        /// </summary>
        bool _initialized;
        ConversationsFragment _fragment;

        public CellConversation() : base("CellConversation")
        {
        }

        public override int ResourceID
        {
            get { return Resource.Layout.cell_conversation; }
        }

        protected Android.Widget.LinearLayout vwRoot
        {
            get { return GetControl<Android.Widget.LinearLayout>(Resource.Id.vwRoot); }
        }

        protected Talrolio.Droid.CoreTextView lblHeader
        {
            get { return GetControl<Talrolio.Droid.CoreTextView>(Resource.Id.lblHeader); }
        }

        protected Android.Widget.TextView lblMessage
        {
            get { return GetControl<Android.Widget.TextView>(Resource.Id.lblMessage); }
        }

        protected Android.Widget.TextView lblTimeAgo
        {
            get { return GetControl<Android.Widget.TextView>(Resource.Id.lblTimeAgo); }
        }

        protected Android.Widget.ImageView imgImage
        {
            get { return GetControl<Android.Widget.ImageView>(Resource.Id.imgImage); }
        }

        protected Android.Widget.TextView lblIcon
        {
            get { return GetControl<Android.Widget.TextView>(Resource.Id.lblIcon); }
        }

        protected Android.Widget.TextView lblArchive
        {
            get { return GetControl<Android.Widget.TextView>(Resource.Id.lblArchive); }
        }

        protected Android.Widget.TextView lblFlag
        {
            get { return GetControl<Android.Widget.TextView>(Resource.Id.lblFlag); }
        }

        void EnsureInitialized()
        {
            ExecuteMethod(nameof(EnsureInitialized), () =>
            {
                if (_initialized)
                    return;
                _initialized = true;

                // The handlers look up _fragment and Data when tapped instead of capturing them
                // here, so they follow each later rebind.
                vwRoot.Click += vwRoot_Click;
                lblArchive.Click += lblArchive_Click;
                lblFlag.Click += lblFlag_Click;
            });
        }

        public override void BindData(object owner, Context context, Conversation data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                EnsureInitialized();

                // Stored before the view-model text lookups and click handlers use it; they
                // dereference it, so the owner is expected to be a ConversationsFragment.
                _fragment = owner as ConversationsFragment;

                Data = data;

                // A non-empty flag color takes precedence over read state, e.g. a flagged unread
                // conversation gets the flag color and the regular font, not the yellow background
                // and medium font used for unread rows.
                if (data.conversation_response != null && !String.IsNullOrEmpty(data.conversation_response.flag_color))
                {
                    lblHeader.SetCustomFont(CoreAssumptions.FONT_REGULAR);

                    //Color (if has flag color)
                    vwRoot.SetBackgroundColor(data.conversation_response.flag_color.ConvertHexToColor());
                }
                else if (data.HasRead())
                {
                    lblHeader.SetCustomFont(CoreAssumptions.FONT_REGULAR);

                    //Color (Normal)
                    vwRoot.SetBackgroundColor(Android.Graphics.Color.White);
                }
                else
                {
                    //Font
                    lblHeader.SetCustomFont(CoreAssumptions.FONT_MEDIUM);

                    //Color (Normal, yellow: unread)
                    vwRoot.SetBackgroundColor(CoreAssumptions.COLOR_YellowBack.ConvertHexToColor());
                }

                lblHeader.Text = data.ui_text;

                //If Archived
                if (data.conversation_response != null && data.conversation_response.is_archived)
                {
                    // The button names the opposite action, so archived rows offer unarchive. Both
                    // branches set text colors and alpha so that a reused row does not keep the
                    // dimming of an earlier conversation.
                    lblArchive.Text = _fragment.ViewModel.Text_General_UnArchive;

                    //Color (Dimmed)
                    lblHeader.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
                    lblMessage.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
                    imgImage.Alpha = 0.7f;
                    lblIcon.Alpha = 0.7f;
                }
                else
                {
                    lblArchive.Text = _fragment.ViewModel.Text_General_Archive;

                    //Color (Normal)
                    lblHeader.SetTextColor(Android.Graphics.Color.Black);
                    lblMessage.SetTextColor(Android.Graphics.Color.Black);
                    imgImage.Alpha = 1.0f;
                    lblIcon.Alpha = 1.0f;
                }

                //Flag
                if (data.conversation_response != null && data.conversation_response.is_flagged)
                {
                    // Like the archive button, the label names the toggle that a tap will perform.
                    lblFlag.Text = _fragment.ViewModel.Text_UnFlag;
                }
                else
                {
                    lblFlag.Text = _fragment.ViewModel.Text_Flag;
                }

                //Time
                lblTimeAgo.Text = data.latest_stamp_utc.ToTimeAgoShortUTC(false, true);
                // An empty conversation_id hides the time, and below it also drops the sender
                // prefix so that only the message text shows.
                lblTimeAgo.SetHidden(data.conversation_id == Guid.Empty);

                string strMessage = string.Empty;
                // Cleared first so that a reused row does not keep the avatar of the conversation
                // it showed before.
                imgImage.SetImageBitmap(null);
                if (data.latest_message != null)
                {
                    //Text
                    if (data.conversation_id == Guid.Empty)
                    {
                        strMessage = String.Format("{0}", data.latest_message.text);
                    }
                    else
                    {
                        // For example, account_name "Support" and text "Hi" give the preview
                        // "Support: Hi".
                        strMessage = String.Format("{0}: {1}", data.latest_message.account_name, data.latest_message.text);
                    }

                    //Image
                    if (data.latest_message.account_avatar != null)
                    {
                        // With an avatar, the image view shows it through the shared loader with
                        // ellipse options. Without one, or when there is no latest message, the
                        // icon label takes the place of the image.
                        lblIcon.SetHidden(true);
                        imgImage.SetHidden(false);
                        Container.ImageLoader.DisplayImage(data.latest_message.account_avatar.GetImageSmall(), imgImage, Container.ImageLoaderEllipseOptions);
                    }
                    else
                    {
                        lblIcon.SetHidden(false);
                        imgImage.SetHidden(true);
                    }
                }
                else
                {
                    lblIcon.SetHidden(false);
                    imgImage.SetHidden(true);
                }

                //Colorize Emojis
                var str = new Android.Text.SpannableString(strMessage.Trim());
                // The text is trimmed before the spannable is built, and the label's text size,
                // cut to an int, sizes the emoji.
                str.EnsureEmojis(Context, (int)lblMessage.TextSize);

                lblMessage.TextFormatted = str;
            });
        }

        private void vwRoot_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(vwRoot_Click), () =>
            {
                // Passes the conversation from the most recent bind.
                _fragment.OnConversationSelected(Data);
            });
        }

        private void lblArchive_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(lblArchive_Click), () =>
            {
                _fragment.OnConversationArchiveToggle(Data);
            });
        }

        private void lblFlag_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(lblFlag_Click), () =>
            {
                _fragment.OnConversationFlagToggle(Data);
            });
        }
	}
}
