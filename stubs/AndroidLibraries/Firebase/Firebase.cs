// Stand-in for Firebase (app and cloud messaging): the app registers; a push reaches its messaging service when the
// device host (`push JSON`) starts it with a messaging event, whose extras become the RemoteMessage's data, handed to
// OnMessageReceived off the main thread as Firebase does.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;

namespace Firebase
{
    public class FirebaseApp : Java.Lang.Object
    {
        public static FirebaseApp Instance { get; private set; }

        public static FirebaseApp InitializeApp(Context context) => Instance ??= new FirebaseApp();
    }
}

namespace Firebase.Messaging
{
    public abstract class FirebaseMessagingService : Service
    {
        public virtual void OnMessageReceived(RemoteMessage message) { }
        public virtual void OnNewToken(string token) { }
        public override Android.OS.IBinder OnBind(Intent intent) => null;

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            if (intent?.Action == "com.google.firebase.MESSAGING_EVENT")
            {
                var data = intent.Extras?.KeySet().ToDictionary(k => k, k => intent.Extras.GetString(k)) ?? new Dictionary<string, string>();
                Task.Run(() => OnMessageReceived(new RemoteMessage(data)));
            }
            return StartCommandResult.NotSticky;
        }
    }

    public class RemoteMessage : Java.Lang.Object
    {
        public RemoteMessage(IDictionary<string, string> data) { Data = data; }
        public IDictionary<string, string> Data { get; }
    }
}
