// Stand-in for Android's Activity: one screen, its lifecycle (run by ActivityThread), its view tree and its result.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
    /// <summary>
    /// Plays one screen in process: ActivityThread calls the Perform methods on its main thread,
    /// and these run the On callbacks and the application's lifecycle callbacks. Unlike Android,
    /// OnCreate always gets a null bundle, and OnSaveInstanceState and OnRestart are never called
    /// here.
    /// </summary>
    public class Activity : ContextThemeWrapper
    {
        Intent _intent;
        View _content;
        readonly List<Action> _afterResume = new List<Action>();

        public Activity() { }
        public Activity(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }

        internal Activity Caller { get; private set; }
        internal int RequestCode { get; private set; } = -1;
        internal Result ResultCode { get; private set; } = Result.Canceled;
        internal Intent ResultData { get; private set; }
        public bool IsResumed { get; private set; }

        internal void Attach(Application app, Intent intent, Activity caller, int requestCode)
        {
            AttachBaseContext(app);
            _intent = intent;
            Caller = caller;
            RequestCode = requestCode;
        }

        public virtual Intent Intent { get => _intent; set => _intent = value; }
        public override Context ApplicationContext => ActivityThread.Current.Application;
        public Application Application => ActivityThread.Current.Application;
        public bool IsFinishing { get; private set; }
        public bool IsDestroyed { get; private set; }
        public virtual LayoutInflater LayoutInflater => new LayoutInflater(this);
        public virtual MenuInflater MenuInflater => new MenuInflater(this);
        public IWindowManager WindowManager { get; } = new WindowManager();
        public Window Window => _window ??= new Window(this);
        Window _window;
        public virtual string Title { get; set; }
        public Activity Parent => null;

        /// <summary>The root of this screen's view tree (the decor view).</summary>
        public View DecorView => _content;

        public virtual void SetContentView(int layoutResID) => SetContentView(LayoutInflater.Inflate(layoutResID, null));

        public virtual void SetContentView(View view)
        {
            _content = view;
            view.AttachTo(this);
        }

        public View CurrentFocus => _content?.FindFocus();

        public View FindViewById(int id) => _content?.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => _content?.FindViewById<T>(id);

        public void RunOnUiThread(Action action)
        {
            if (ActivityThread.Current.IsMainThread) action();
            else ActivityThread.Current.Post(action);
        }

        public void RunOnUiThread(Java.Lang.IRunnable action) => RunOnUiThread(action.Run);

        public override void StartActivity(Intent intent) => ActivityThread.Current.StartActivity(this, intent);

        public virtual void StartActivityForResult(Intent intent, int requestCode) => ActivityThread.Current.StartActivity(this, intent, requestCode);

        public void StartActivityForResult(Type type, int requestCode) => StartActivityForResult(new Intent(this, type), requestCode);

        public void SetResult(Result resultCode) => SetResult(resultCode, null);

        public void SetResult(Result resultCode, Intent data)
        {
            ResultCode = resultCode;
            ResultData = data;
        }

        public virtual void Finish()
        {
            if (IsFinishing) return;
            IsFinishing = true;
            ActivityThread.Current.Finish(this);
        }

        public virtual void OnBackPressed() => Finish();

        public void OverridePendingTransition(int enterAnim, int exitAnim) { }

        public virtual bool OnCreateOptionsMenu(IMenu menu) => false;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        /// <summary>
        /// This does nothing in this stub, while Android makes OnCreateOptionsMenu run again.
        /// </summary>
        public void InvalidateOptionsMenu() { }

        // Lifecycle, driven by ActivityThread.
        protected virtual void OnCreate(Bundle savedInstanceState) => Lifecycle(c => c.OnActivityCreated(this, savedInstanceState));
        protected virtual void OnStart() => Lifecycle(c => c.OnActivityStarted(this));
        protected virtual void OnRestart() { }
        protected virtual void OnResume() => Lifecycle(c => c.OnActivityResumed(this));
        protected virtual void OnPostResume() { }
        protected virtual void OnPause() => Lifecycle(c => c.OnActivityPaused(this));
        protected virtual void OnStop() => Lifecycle(c => c.OnActivityStopped(this));
        protected virtual void OnDestroy() => Lifecycle(c => c.OnActivityDestroyed(this));
        protected virtual void OnNewIntent(Intent intent) { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        protected virtual void OnSaveInstanceState(Bundle outState) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) { }

        /// <summary>This device grants every permission (see ActivityCompat.RequestPermissions).</summary>
        public void RequestPermissions(string[] permissions, int requestCode) => AndroidX.Core.App.ActivityCompat.RequestPermissions(this, permissions, requestCode);

        void Lifecycle(Action<Application.IActivityLifecycleCallbacks> call)
        {
            foreach (var c in ActivityThread.Current.Application?.LifecycleCallbacks.ToList() ?? new List<Application.IActivityLifecycleCallbacks>()) call(c);
        }

        internal void PerformCreate()
        {
            OnCreate(null);
            if (!IsFinishing) OnStart();
        }

        internal void PerformResume()
        {
            if (IsResumed || IsDestroyed) return;
            IsResumed = true;
            OnResume();
            OnPostResume();
        }

        internal void PerformPause()
        {
            if (!IsResumed) return;
            IsResumed = false;
            OnPause();
        }

        internal void PerformNewIntent(Intent intent) => OnNewIntent(intent);

        internal void PerformActivityResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);

        internal void PerformDestroy()
        {
            // Android goes straight to OnDestroy for an activity finished inside OnCreate. This
            // stub calls OnStop first even when OnStart never ran.
            PerformPause();
            OnStop();
            IsDestroyed = true;
            OnDestroy();
        }
    }
}
