// Stand-in for Firebase (app and cloud messaging): the app registers; a push reaches its messaging service when the
// device host (`push JSON`) starts it with a messaging event, whose extras become the RemoteMessage's data, handed to
// OnMessageReceived off the main thread as Firebase does. Once the app turns on AutoInitEnabled, the device's token
// is made (one per app start) and handed to the same service's OnNewToken, as a NEW_TOKEN event.
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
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
            else if (intent?.Action == FirebaseMessaging.NewTokenEvent)
            {
                var token = intent.GetStringExtra("token");
                Task.Run(() => OnNewToken(token));
            }
            return StartCommandResult.NotSticky;
        }
    }

    public class RemoteMessage : Java.Lang.Object
    {
        public RemoteMessage(IDictionary<string, string> data) { Data = data; }
        public IDictionary<string, string> Data { get; }
    }

    public class FirebaseMessaging : Java.Lang.Object
    {
        internal const string NewTokenEvent = "com.google.firebase.messaging.NEW_TOKEN";
        static readonly ConditionalWeakTable<Context, FirebaseMessaging> Instances = new ConditionalWeakTable<Context, FirebaseMessaging>();
        string _token;

        /// <summary>The app's messaging, one per running app.</summary>
        public static FirebaseMessaging Instance => Instances.GetValue(Application.Context, _ => new FirebaseMessaging());

        /// <summary>Turned on, the token is made (once) and handed to the service that takes messaging events.</summary>
        public bool AutoInitEnabled
        {
            get => _token != null;
            set
            {
                if (!value || _token != null) return;
                _token = Guid.NewGuid().ToString("N");
                var context = Application.Context;
                var service = context.GetType().Assembly.GetTypes().FirstOrDefault(t => typeof(FirebaseMessagingService).IsAssignableFrom(t)
                    && t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains("com.google.firebase.MESSAGING_EVENT")));
                if (service != null) context.StartService(new Intent(context, service).SetAction(NewTokenEvent).PutExtra("token", _token));
            }
        }
    }
}
