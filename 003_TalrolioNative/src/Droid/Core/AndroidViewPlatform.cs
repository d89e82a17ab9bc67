using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Plugin.CurrentActivity;
using Talrolio.Native.Core;

namespace Talrolio.Native.Droid
{
    /// <summary>
    /// The app's platform on Android: the screen in front, links (the app's own deep links are
    /// followed in the app, others go to the device), toasts, timers and the start screen after
    /// signing out.
    /// </summary>
    public class AndroidViewPlatform : IViewPlatform
    {
        readonly Application _application;
        readonly Dictionary<object, bool> _timers = new Dictionary<object, bool>();

        public AndroidViewPlatform(Application application, IAnalytics analytics)
        {
            _application = application;
            Analytics = analytics;
        }

        public string ShortName => "droid";

        public string PackageName => _application.PackageName;

        public IAnalytics Analytics { get; }

        public BaseActivity CurrentActivity => CrossCurrentActivity.Current.Activity as BaseActivity;

        public INavigateUI NavigateUI => Container.DashboardActivity;

        public IListenForPushMessage RecentPushListener { get; set; }

        public void OpenUrlOrDeepLink(string url)
        {
            CoreUtility.ExecuteMethod(nameof(OpenUrlOrDeepLink), () =>
            {
                if (string.IsNullOrEmpty(url) || DeepLinkProcessor.NavigateIfPossible(url))
                {
                    return;
                }
                var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(url));
                intent.AddFlags(ActivityFlags.NewTask);
                _application.StartActivity(intent);
            });
        }

        public void ShowToast(string message)
        {
            new Handler(Looper.MainLooper).Post(() => Toast.MakeText(_application, message, ToastLength.Long).Show());
        }

        /// <summary>The server tells when this app version is too old; nothing to tell until then.</summary>
        public void ShowOutDatedMessageIfNeeded(BaseActivity activity)
        {
        }

        /// <summary>
        /// Android asks no permission first: Firebase makes the device's token once it may, and
        /// hands it to TalrolioFirebaseMessagingService.OnNewToken, which registers it.
        /// </summary>
        public void RegisterForPushNotificationsWithPrePromptIfNeeded(string displayName)
        {
            Firebase.Messaging.FirebaseMessaging.Instance.AutoInitEnabled = true;
        }

        public object StartTimer(TimeSpan interval, Func<bool> callback)
        {
            var timer = new object();
            lock (_timers) _timers[timer] = true;
            var handler = new Handler(Looper.MainLooper);
            Action tick = null;
            tick = () =>
            {
                bool running;
                lock (_timers) running = _timers.ContainsKey(timer);
                if (running && callback())
                {
                    handler.PostDelayed(tick, (long)interval.TotalMilliseconds);
                }
                else
                {
                    StopTimer(timer);
                }
            };
            handler.PostDelayed(tick, (long)interval.TotalMilliseconds);
            return timer;
        }

        public void StopTimer(object timer)
        {
            lock (_timers) _timers.Remove(timer);
        }

        /// <summary>After signing out, the app starts over at its first screen.</summary>
        public void OnLoggedOff(bool redirect)
        {
            if (!redirect)
            {
                return;
            }
            var intent = new Intent(_application, typeof(LaunchActivity));
            intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
            _application.StartActivity(intent);
        }
    }
}
