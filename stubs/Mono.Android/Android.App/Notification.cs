// Stand-in for Android's notifications: NotificationManager hands each notification to the device host, which
// lists it in `show`; a PendingIntent starts its activity when the notification is opened.
using Android.Content;

namespace Android.App
{
    /// <summary>
    /// Notify stores each notification under its id in ActivityThread.Notifications, replacing an
    /// earlier one.
    /// </summary>
    public class Notification : Java.Lang.Object
    {
        public string Title { get; set; }
        public string Text { get; set; }
        public PendingIntent ContentIntent { get; set; }
        /// <summary>Opening it from the shade removes it.</summary>
        public bool AutoCancel { get; set; }
        public override string ToString() => Title + ": " + Text;
    }

    public class NotificationManager : Java.Lang.Object
    {
        public void Notify(int id, Notification notification) => ActivityThread.Current.Notify(id, notification);
        public void Cancel(int id) => ActivityThread.Current.CancelNotification(id);
        /// <summary>
        /// Channels are ignored in this stub.
        /// </summary>
        public void CreateNotificationChannel(NotificationChannel channel) { }
    }

    public class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance) { Id = id; Name = name; }
        public string Id { get; }
        public string Name { get; }
        public string Description { get; set; }
    }

    public enum NotificationImportance { Default = 3, High = 4, Low = 2 }

    public class PendingIntent : Java.Lang.Object
    {
        PendingIntent(Context context, Intent intent) { Context = context; Intent = intent; }
        public Context Context { get; }
        public Intent Intent { get; }
        /// <summary>
        /// The request code and flags are ignored, while Android uses them to match and update
        /// existing PendingIntents.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(context, intent);
        public void Send() => ActivityThread.Current.StartActivity(Context, Intent);
    }

    [System.Flags]
    public enum PendingIntentFlags { OneShot = 1073741824, UpdateCurrent = 134217728, Immutable = 67108864, CancelCurrent = 268435456 }
}
