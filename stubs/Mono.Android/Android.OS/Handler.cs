// Stand-in for Android's Handler and Looper: posts work to the main thread's queue (ActivityThread).
using System;
using Android.App;

namespace Android.OS
{
    public class Handler : Java.Lang.Object
    {
        public Handler() { }
        public Handler(Looper looper) { }

        public bool Post(Action action) { ActivityThread.Current.Post(action); return true; }
        public bool PostDelayed(Action action, long delayMillis) { ActivityThread.Current.Post(action, delayMillis); return true; }
        public bool Post(Java.Lang.IRunnable r) => Post(r.Run);
        public bool PostDelayed(Java.Lang.IRunnable r, long delayMillis) => PostDelayed(r.Run, delayMillis);
        public void RemoveCallbacks(Action action) => ActivityThread.Current.RemoveCallbacks(action);
        /// <summary>
        /// No-op here; Android drops pending posts, all for null.
        /// </summary>
        public void RemoveCallbacksAndMessages(Java.Lang.Object token) { }
    }

    public class Looper : Java.Lang.Object
    {
        public static Looper MainLooper { get; } = new Looper();
        public static Looper MyLooper() => ActivityThread.Current.IsMainThread ? MainLooper : null;
        public static void Prepare() { }
    }
}
