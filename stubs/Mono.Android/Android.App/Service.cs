// Stand-in for Android's Service: a background component; started and bound in process, one instance per type.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;

namespace Android.App
{
    /// <summary>
    /// Keeps one instance per type, made on the first start or bind.
    /// </summary>
    public abstract class Service : ContextWrapper
    {
        static readonly Dictionary<Type, Service> Running = new Dictionary<Type, Service>();

        protected Service() { }
        protected Service(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }

        public virtual void OnCreate() { }
        public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId) => StartCommandResult.Sticky;
        public abstract IBinder OnBind(Intent intent);
        public virtual void OnDestroy() { }
        public void StopSelf() { lock (Running) Running.Remove(GetType()); OnDestroy(); }
        public Application Application => ActivityThread.Current.Application;

        static Service Ensure(Context context, Intent intent)
        {
            lock (Running)
            {
                if (!Running.TryGetValue(intent.ComponentType, out var service))
                {
                    service = (Service)Activator.CreateInstance(intent.ComponentType);
                    service.AttachBaseContext(context.ApplicationContext ?? context);
                    Running[intent.ComponentType] = service;
                    service.OnCreate();
                }
                return service;
            }
        }

        internal static void Start(Context context, Intent intent)
        {
            var service = Ensure(context, intent);
            // The startId is always 1 here, while Android increments it with each start.
            service.OnStartCommand(intent, 0, 1);
        }

        internal static bool BindTo(Context context, Intent intent, IServiceConnection conn)
        {
            var service = Ensure(context, intent);
            // OnBind runs on each bind and connects at once. Android calls it once and connects
            // asynchronously.
            var binder = service.OnBind(intent);
            conn.OnServiceConnected(new ComponentName(context.PackageName, intent.ComponentType.FullName), binder);
            return true;
        }
    }

    public enum StartCommandResult { NotSticky = 2, Sticky = 1, RedeliverIntent = 3 }

    [Flags]
    public enum StartCommandFlags { Redelivery = 1, Retry = 2 }
}
