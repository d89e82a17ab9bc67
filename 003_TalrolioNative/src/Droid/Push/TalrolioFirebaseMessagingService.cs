/*
 * Turns incoming Firebase data messages into shown notifications and hands refreshed tokens to the
 * app. Message data is copied into a string Bundle, then the push processor extracts a
 * notification and builds it. The built notification is posted through the system notification
 * manager.
 */
using System;
using Android.App;
using Android.OS;
using AndroidX.Core.App;
using Firebase.Messaging;

namespace Talrolio.Native.Droid.Push
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class TalrolioFirebaseMessagingService : FirebaseMessagingService
    {
        public override void OnMessageReceived(RemoteMessage message) => CoreUtility.ExecuteMethod(nameof(OnMessageReceived), ()=>
        {
            var data = new Bundle();
            // A message without data still produces an empty Bundle, so extraction runs either
            // way.
            if (message.Data != null)
            {
                foreach (var key in message.Data.Keys)
                {
                    data.PutString(key, message.Data[key]);
                }
            }
            
            var pushNotification = PushNotificationProcessor.ExtractPushNotification(data);
            if (pushNotification != null)
            {
                var builder = PushNotificationProcessor.GenerateNotification(this, pushNotification, data);
                if (builder != null)
                {
                    // The id is the current Unix second. Two notifications posted within the same
                    // second share an id, so the later replaces the earlier.
                    var nextNotificationId = DateTime.UtcNow.ToUnixSeconds();
                    var notificationManager = (NotificationManager) GetSystemService(NotificationService);
                    notificationManager.Notify(nextNotificationId, builder.Build());
                }
            }
        }
        );

        public override void OnNewToken(string token)
        {
            CoreUtility.ExecuteMethod(nameof(OnNewToken), ()=> {
            base.OnNewToken(token);

            if (!string.IsNullOrEmpty(token))
            {
                // Persist push notification token
                Container.TalrolioApp.PersistPushNotificationToken(token);
            }
             }
            );
        }
    }
}
