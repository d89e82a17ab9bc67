// Stand-in for Android's Application: the app's process-wide context, created before any activity.
using System;
using Android.Content;

namespace Android.App
{
    /// <summary>
    /// A plain context for the whole app. ActivityThread.BindApplication builds it and calls
    /// OnCreate, and Activity reports each lifecycle step to the callbacks registered here.
    /// </summary>
    public class Application : ContextWrapper
    {
        public Application() { }
        public Application(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>The app's context; while the Application is being constructed, the process's base context (as on Android).</summary>
        public static Context Context => (Context)ActivityThread.Current?.Application ?? ActivityThread.Current?.BaseContext;

        public override Context ApplicationContext => this;

        public virtual void OnCreate() { }

        public interface IActivityLifecycleCallbacks
        {
            void OnActivityCreated(Activity activity, Android.OS.Bundle savedInstanceState);
            void OnActivityDestroyed(Activity activity);
            void OnActivityPaused(Activity activity);
            void OnActivityResumed(Activity activity);
            void OnActivitySaveInstanceState(Activity activity, Android.OS.Bundle outState);
            void OnActivityStarted(Activity activity);
            void OnActivityStopped(Activity activity);
        }

        internal readonly System.Collections.Generic.List<IActivityLifecycleCallbacks> LifecycleCallbacks = new System.Collections.Generic.List<IActivityLifecycleCallbacks>();

        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) => LifecycleCallbacks.Add(callback);
        public void UnregisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) => LifecycleCallbacks.Remove(callback);
    }
}
