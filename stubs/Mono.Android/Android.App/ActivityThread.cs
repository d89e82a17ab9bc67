// Stand-in for Android's ActivityThread: the main (UI) thread with its message queue, the activity stack and the
// hand-off of activity starts (an insert or edit on the calendar's events to the calendar app), dialogs, toasts,
// notifications and broadcasts to the device host (AndroidHost).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.Content;
using Android.OS;

namespace Android.App
{
    /// <summary>
    /// Runs one background thread as the main thread, taking queued actions by due time and then by
    /// post order, and holds the activity stack, dialogs, toasts and notifications the host reads.
    /// Unlike Android, an exception from a queued action is only written to the error output and
    /// the loop goes on, where Android would end the process.
    /// </summary>
    public sealed class ActivityThread
    {
        public static ActivityThread Current { get; private set; }

        readonly List<(long due, long seq, Action action)> _queue = new List<(long, long, Action)>();
        readonly System.Diagnostics.Stopwatch _clock = System.Diagnostics.Stopwatch.StartNew();
        readonly Thread _thread;
        long _seq;
        bool _quit;
        bool _running;

        public ActivityThread(Assembly appAssembly)
        {
            AppAssembly = appAssembly;
            Current = this;
            _thread = new Thread(Loop) { IsBackground = true, Name = "main" };
            _thread.Start();
        }

        public Assembly AppAssembly { get; }

        /// <summary>The app's private data folder on this device.</summary>
        public string DataDirectory { get; set; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "androidhost-" + Guid.NewGuid().ToString("N"));
        public Application Application { get; private set; }
        public List<Activity> Stack { get; } = new List<Activity>();
        public List<Dialog> Dialogs { get; } = new List<Dialog>();
        public List<string> Toasts { get; } = new List<string>();
        /// <summary>Dialogs that opened and closed again since AndroidHost last showed the screen.</summary>
        public List<string> ClosedDialogs { get; } = new List<string>();
        public SortedDictionary<int, Notification> Notifications { get; } = new SortedDictionary<int, Notification>();

        public void Notify(int id, Notification notification) { lock (Notifications) Notifications[id] = notification; }

        public void CancelNotification(int id) { lock (Notifications) Notifications.Remove(id); }
        public List<(BroadcastReceiver receiver, Android.Content.IntentFilter filter)> Receivers { get; } = new List<(BroadcastReceiver, Android.Content.IntentFilter)>();
        public List<Intent> ExternalIntents { get; } = new List<Intent>();
        public Activity Top => Stack.Count > 0 ? Stack[Stack.Count - 1] : null;
        public bool IsMainThread => Thread.CurrentThread == _thread;

        // The message queue.
        public void Post(Action action, long delayMillis = 0)
        {
            lock (_queue)
            {
                _queue.Add((_clock.ElapsedMilliseconds + Math.Max(0, delayMillis), _seq++, action));
                Monitor.PulseAll(_queue);
            }
        }

        public void RemoveCallbacks(Action action)
        {
            lock (_queue) _queue.RemoveAll(x => x.action == action);
        }

        /// <summary>Runs the action on the main thread and waits for it.</summary>
        public T Invoke<T>(Func<T> func)
        {
            if (IsMainThread) return func();
            T result = default;
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(() =>
                {
                    try { result = func(); } catch (Exception ex) { error = ex; }
                    done.Set();
                });
                done.Wait();
            }
            if (error != null) throw new AggregateException(error);
            return result;
        }

        /// <summary>True when the main thread runs nothing and nothing is due on its queue now.</summary>
        public bool IsIdle
        {
            get { lock (_queue) return !_running && !_queue.Any(x => x.due <= _clock.ElapsedMilliseconds); }
        }

        public void Quit()
        {
            lock (_queue) { _quit = true; Monitor.PulseAll(_queue); }
        }

        void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new MainContext(this));
            while (true)
            {
                Action next = null;
                lock (_queue)
                {
                    while (next == null)
                    {
                        if (_quit) return;
                        var now = _clock.ElapsedMilliseconds;
                        var ready = _queue.Where(x => x.due <= now).OrderBy(x => x.due).ThenBy(x => x.seq).Select(x => (x.due, x.seq, x.action)).FirstOrDefault();
                        if (ready.action != null)
                        {
                            _queue.RemoveAll(x => x.seq == ready.seq);
                            next = ready.action;
                            _running = true;
                        }
                        else
                        {
                            var wait = _queue.Count == 0 ? 1000 : (int)Math.Max(1, _queue.Min(x => x.due) - now);
                            Monitor.Wait(_queue, wait);
                        }
                    }
                }
                try { next(); }
                catch (Exception ex) { Console.Error.WriteLine("main thread: " + ex); }
                lock (_queue) _running = false;
            }
        }

        sealed class MainContext : SynchronizationContext
        {
            readonly ActivityThread _owner;
            public MainContext(ActivityThread owner) { _owner = owner; }
            public override void Post(SendOrPostCallback d, object state) => _owner.Post(() => d(state));
            public override void Send(SendOrPostCallback d, object state) => _owner.Invoke(() => { d(state); return 0; });
            public override SynchronizationContext CreateCopy() => this;
        }

        /// <summary>The context the process has before its Application object exists.</summary>
        public Context BaseContext { get; } = new ContextWrapper();

        // Process start, the way Android does it: the (IntPtr, JniHandleOwnership) constructor, then OnCreate.
        public Application BindApplication(Type applicationType)
        {
            return Invoke(() =>
            {
                Application = applicationType == null ? new Application()
                    : (Application)Activator.CreateInstance(applicationType, IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer);
                Application.OnCreate();
                return Application;
            });
        }

        // Activities
        public void StartActivity(Context from, Intent intent, int requestCode = -1)
        {
            var type = intent.ComponentType;
            if (type == null || !typeof(Activity).IsAssignableFrom(type))
            {
                // Android hands an implicit intent to another app, or throws
                // ActivityNotFoundException when none matches. Here calendar intents go to
                // Calendar.Edit and all others are only recorded in ExternalIntents.
                if (Android.Provider.Calendar.Takes(intent)) Post(() => Android.Provider.Calendar.Edit(from as Activity, intent, requestCode));
                else ExternalIntents.Add(intent);
                return;
            }
            Post(() => Launch(from as Activity, intent, requestCode));
        }

        void Launch(Activity caller, Intent intent, int requestCode)
        {
            var type = intent.ComponentType;
            var attr = type.GetCustomAttribute<ActivityAttribute>();
            // SingleTop is treated like SingleTask here, so an instance anywhere in the stack is
            // reused and the activities above it are destroyed. Android reuses a singleTop
            // activity only when it is already on top.
            bool singleTask = attr != null && (attr.LaunchMode == Android.Content.PM.LaunchMode.SingleTask || attr.LaunchMode == Android.Content.PM.LaunchMode.SingleTop);
            if ((intent.Flags & ActivityFlags.ClearTask) != 0)
            {
                foreach (var a in Stack.ToList()) Destroy(a);
            }
            var existing = Stack.LastOrDefault(a => a.GetType() == type);
            if (existing != null && (singleTask || (intent.Flags & ActivityFlags.ClearTop) != 0))
            {
                foreach (var a in Stack.Skip(Stack.IndexOf(existing) + 1).Reverse().ToList()) Destroy(a);
                existing.Intent = intent;
                existing.PerformNewIntent(intent);
                existing.PerformResume();
                return;
            }
            // Unlike Android, the covered activity is only paused, not stopped; OnStop runs only
            // when it is destroyed.
            Top?.PerformPause();
            var activity = (Activity)Activator.CreateInstance(type);
            activity.Attach(Application, intent, caller, requestCode);
            Stack.Add(activity);
            activity.PerformCreate();
            if (Top == activity && !activity.IsFinishing) activity.PerformResume();
        }

        public void Finish(Activity activity)
        {
            Post(() =>
            {
                if (!Stack.Contains(activity)) return;
                bool wasTop = Top == activity;
                Destroy(activity);
                if (activity.Caller != null && activity.RequestCode >= 0 && Stack.Contains(activity.Caller))
                    activity.Caller.PerformActivityResult(activity.RequestCode, activity.ResultCode, activity.ResultData);
                if (wasTop) Top?.PerformResume();
            });
        }

        void Destroy(Activity activity)
        {
            Stack.Remove(activity);
            Dialogs.RemoveAll(d => d.Context == activity);
            activity.PerformDestroy();
        }

        // Broadcasts
        public void SendBroadcast(Intent intent)
        {
            foreach (var r in Receivers.ToList())
            {
                // This matches on the action alone, and a null filter takes every broadcast.
                // Android's IntentFilter also checks categories and data.
                if (r.filter == null || r.filter.Actions.Contains(intent.Action))
                    Post(() => r.receiver.OnReceive(Application, intent));
            }
        }
    }
}
