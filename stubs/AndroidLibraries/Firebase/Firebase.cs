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
        /// <summary>The action with which a push message reaches the app's messaging service.</summary>
        public const string MessagingEvent = "com.google.firebase.MESSAGING_EVENT";
        internal const string NewTokenEvent = "com.google.firebase.messaging.NEW_TOKEN";

        public virtual void OnMessageReceived(RemoteMessage message) { }
        public virtual void OnNewToken(string token) { }
        public override Android.OS.IBinder OnBind(Intent intent) => null;

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            if (intent?.Action == MessagingEvent)
            {
                var data = intent.Extras?.KeySet().ToDictionary(k => k, k => intent.Extras.GetString(k)) ?? new Dictionary<string, string>();
                Task.Run(() => OnMessageReceived(new RemoteMessage(data)));
            }
            else if (intent?.Action == NewTokenEvent)
            {
                var token = intent.GetStringExtra("token");
                Task.Run(() => OnNewToken(token));
            }
            return StartCommandResult.NotSticky;
        }

        /// <summary>
        /// Starts the app's messaging service (the one whose intent filter takes messaging events) with the action and the
        /// extras: a push from the device's push service, or a new token; false when the app declares no such service.
        /// </summary>
        public static bool Start(Context context, string action, IDictionary<string, string> extras)
        {
            var service = context.GetType().Assembly.GetTypes().FirstOrDefault(t => typeof(FirebaseMessagingService).IsAssignableFrom(t)
                && t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(MessagingEvent)));
            if (service == null) return false;
            var intent = new Intent(context, service).SetAction(action);
            foreach (var extra in extras) intent.PutExtra(extra.Key, extra.Value);
            context.StartService(intent);
            return true;
        }
    }

    public class RemoteMessage : Java.Lang.Object
    {
        public RemoteMessage(IDictionary<string, string> data) { Data = data; }
        public IDictionary<string, string> Data { get; }
    }

    public class FirebaseMessaging : Java.Lang.Object
    {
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
                FirebaseMessagingService.Start(Application.Context, FirebaseMessagingService.NewTokenEvent, new Dictionary<string, string> { ["token"] = _token });
            }
        }
    }
}
