using System;
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.Core.App;
using NotificationIntent = Talrolio.SDK.Models.NotificationIntent;

namespace Talrolio.Native.Droid
{
    /// <summary>
    /// A push message's data (as Firebase hands it over, and as the notification's tap brings it
    /// back in "initValues"): turns it into a notification, and on opening routes the dashboard to
    /// what it is about. A deep link in "initValues" is followed the same way.
    /// </summary>
    public static class PushNotificationProcessor
    {
        public const string KEY_TYPE = "type";
        public const string KEY_TYPE_ARGUMENT = "type_argument";
        public const string KEY_TARGET = "target_identifier";
        public const string KEY_ALERT = "alert";
        public const string KEY_EXTRA = "extra_data";

        /// <summary>The push in the data, or null when the data holds none.</summary>
        public static PushNotification ExtractPushNotification(Bundle data)
        {
            return CoreUtility.ExecuteFunction(nameof(ExtractPushNotification), () =>
            {
                if (data == null || (string.IsNullOrEmpty(data.GetString(KEY_TYPE)) && string.IsNullOrEmpty(data.GetString(KEY_ALERT))))
                {
                    return null;
                }
                return new PushNotification
                {
                    LocalTimeUTC = DateTime.UtcNow,
                    Type = data.GetString(KEY_TYPE),
                    TypeArgument = data.GetString(KEY_TYPE_ARGUMENT),
                    TargetIdentifier = data.GetString(KEY_TARGET),
                    Alert = data.GetString(KEY_ALERT),
                    ExtraData = data.GetString(KEY_EXTRA),
                };
            });
        }

        /// <summary>A notification showing the push; tapping it starts the app with the push's data.</summary>
        public static NotificationCompat.Builder GenerateNotification(Context context, PushNotification push, Bundle data)
        {
            return CoreUtility.ExecuteFunction(nameof(GenerateNotification), () =>
            {
                var intent = new Intent(context, typeof(LaunchActivity));
                intent.PutExtra(_RouteExtensions.INIT_VALUES, data);
                intent.AddFlags(ActivityFlags.NewTask);
                return new NotificationCompat.Builder(context)
                    .SetContentTitle(TalrolioApplication.APP_LABEL)
                    .SetContentText(push.Alert)
                    .SetSmallIcon(TalrolioApplication.APP_ICON_RESOURCE)
                    .SetAutoCancel(true)
                    .SetContentIntent(PendingIntent.GetActivity(context, 0, intent, PendingIntentFlags.UpdateCurrent));
            });
        }

        /// <summary>
        /// Follows the deep link or the push in the start values. A push names its faction
        /// (target_identifier), the item (type_argument) and the reply in it (extra_data): its type
        /// (a NotificationIntent name) picks the item's screen; a push without an item, or of a kind
        /// with no screen of its own (a new bulletin or form), opens the faction.
        /// </summary>
        public static void ProcessPushNotification(Activity activity, Bundle initValues)
        {
            CoreUtility.ExecuteMethod(nameof(ProcessPushNotification), () =>
            {
                if (initValues == null)
                {
                    return;
                }
                var link = initValues.GetString(LaunchActivity.DEEP_LINK);
                if (!string.IsNullOrEmpty(link))
                {
                    initValues.Remove(LaunchActivity.DEEP_LINK);
                    DeepLinkProcessor.NavigateIfPossible(link);
                    return;
                }
                var push = ExtractPushNotification(initValues);
                var navigate = Container.ViewPlatform.NavigateUI;
                if (push == null || navigate == null || string.IsNullOrEmpty(push.TargetIdentifier))
                {
                    return;
                }
                initValues.Remove(KEY_TYPE);
                Enum.TryParse(push.Type, out NotificationIntent intent);
                var faction = push.TargetIdentifier;
                var item = push.TypeArgument;
                var child = push.ExtraData ?? string.Empty;
                switch (string.IsNullOrEmpty(item) ? NotificationIntent.Generic : intent)
                {
                    case NotificationIntent.InstantMessage:
                    case NotificationIntent.NewConversation:
                    case NotificationIntent.NewParticipant:
                        navigate.NavigateToConversation(faction, item);
                        break;
                    case NotificationIntent.InstantRemark:
                    case NotificationIntent.InstantRemarkAddedOwner:
                    case NotificationIntent.InstantRemarkAddedParticipating:
                        navigate.NavigateToRemarks(faction, item, child);
                        break;
                    case NotificationIntent.InstantComment:
                    case NotificationIntent.InstantCommentAddedOwner:
                    case NotificationIntent.InstantCommentAddedParticipating:
                    case NotificationIntent.NewReply:
                    case NotificationIntent.NewReaction:
                        navigate.NavigateToComments(faction, item, child);
                        break;
                    case NotificationIntent.InstantProgramRemark:
                    case NotificationIntent.InstantProgramRemarkAddedOwner:
                    case NotificationIntent.InstantProgramRemarkAddedParticipating:
                    case NotificationIntent.InstantProgramRemarkReply:
                    case NotificationIntent.InstantProgramRemarkReplyAddedOwner:
                    case NotificationIntent.NewProgramComment:
                    case NotificationIntent.NewProgramReaction:
                        navigate.NavigateToProgramRemarks(faction, item, child);
                        break;
                    case NotificationIntent.NewOccasion:
                        navigate.NavigateToOccasion(faction, item);
                        break;
                    case NotificationIntent.InstantOccasionRemark:
                    case NotificationIntent.InstantOccasionRemarkAddedOwner:
                    case NotificationIntent.InstantOccasionRemarkAddedParticipating:
                    case NotificationIntent.InstantOccasionRemarkReply:
                    case NotificationIntent.InstantOccasionRemarkReplyAddedOwner:
                    case NotificationIntent.NewOccasionComment:
                        navigate.NavigateToOccasionRemarks(faction, item, child);
                        break;
                    case NotificationIntent.InstantThreadAddedFollowing:
                    case NotificationIntent.InstantEntry:
                    case NotificationIntent.InstantEntryAddedFollowing:
                        navigate.NavigateToThread(faction, item, child);
                        break;
                    default:
                        navigate.NavigateToFaction(faction);
                        break;
                }
            });
        }
    }
}
