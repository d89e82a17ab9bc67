// Stand-in for Android's Context: access to the app's resources and to the system (activity starts, services, broadcasts).
using System;
using Android.App;
using Android.Content.Res;
using Android.OS;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string InputMethodService = "input_method";
        public const string LayoutInflaterService = "layout_inflater";
        public const string NotificationService = "notification";
        public const string WindowService = "window";
        public const string ClipboardService = "clipboard";
        public const string ConnectivityService = "connectivity";

        protected Context() { }
        protected Context(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }

        public virtual Context ApplicationContext => ActivityThread.Current?.Application;
        public virtual Context BaseContext => this;
        public virtual Resources Resources => Resources.System;
        public virtual string PackageName => Resources.PackageName;
        public virtual Looper MainLooper => Looper.MainLooper;
        public virtual ContentResolver ContentResolver { get; } = new ContentResolver();

        /// <summary>The app's private files and cache folders on this device.</summary>
        public virtual Java.IO.File FilesDir => Folder("files");
        public virtual Java.IO.File CacheDir => Folder("cache");
        public virtual Java.IO.File ExternalCacheDir => Folder("external-cache");
        /// <summary>
        /// The type argument is ignored, so every type shares one folder; Android gives a subfolder
        /// named by the type.
        /// </summary>
        public Java.IO.File GetExternalFilesDir(string type) => Folder("external-files");

        static Java.IO.File Folder(string name)
        {
            var path = System.IO.Path.Combine(ActivityThread.Current.DataDirectory, name);
            System.IO.Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }

        public virtual Res.AssetManager Assets { get; } = new Res.AssetManager();

        /// <summary>This device grants the app every permission it asks for.</summary>
        public Android.Content.PM.Permission CheckCallingOrSelfPermission(string permission) => Android.Content.PM.Permission.Granted;
        public Android.Content.PM.Permission CheckSelfPermission(string permission) => Android.Content.PM.Permission.Granted;

        public string GetString(int resId) => Resources.GetString(resId);
        /// <summary>
        /// string.Format fills {0}-style placeholders, so a resource written with Android's %s or
        /// %1$s markers comes back unformatted.
        /// </summary>
        public string GetString(int resId, params Java.Lang.Object[] args) => string.Format(Resources.GetString(resId), args);

        public virtual void StartActivity(Intent intent) => ActivityThread.Current.StartActivity(this, intent);
        public void StartActivity(Type type) => StartActivity(new Intent(this, type));

        public virtual ComponentName StartService(Intent service)
        {
            Service.Start(this, service);
            return new ComponentName(PackageName, service.ComponentType?.FullName);
        }

        public virtual ComponentName StartForegroundService(Intent service) => StartService(service);

        /// <summary>
        /// The bind flags are ignored here.
        /// </summary>
        public virtual bool BindService(Intent service, IServiceConnection conn, Bind flags) => Service.BindTo(this, service, conn);

        public virtual void SendBroadcast(Intent intent) => ActivityThread.Current.SendBroadcast(intent);

        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            ActivityThread.Current.Receivers.Add((receiver, filter));
            return null;
        }

        public virtual void UnregisterReceiver(BroadcastReceiver receiver) => ActivityThread.Current.Receivers.RemoveAll(r => r.receiver == receiver);

        /// <summary>One clipboard for the device.</summary>
        static readonly ClipboardManager Clipboard = new ClipboardManager();

        /// <summary>
        /// The window and connectivity names declared above give null here, where Android returns
        /// their managers; each call also builds a new LayoutInflater.
        /// </summary>
        public virtual Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case LayoutInflaterService: return new Android.Views.LayoutInflater(this);
                case InputMethodService: return new Android.Views.InputMethods.InputMethodManager();
                case NotificationService: return new NotificationManager();
                case ClipboardService: return Clipboard;
                default: return null;
            }
        }
    }
}
