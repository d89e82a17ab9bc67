using System;
using Talrolio.Native.Core;
using Talrolio.Native.Droid;

namespace Talrolio.Native
{
    /// <summary>
    /// What the app needs from the platform it runs on: the screen in front, navigation, links,
    /// timers, messages and analytics.
    /// </summary>
    public interface IViewPlatform
    {
        string ShortName { get; }
        string PackageName { get; }
        IAnalytics Analytics { get; }
        BaseActivity CurrentActivity { get; }
        INavigateUI NavigateUI { get; }
        IListenForPushMessage RecentPushListener { get; set; }
        void OpenUrlOrDeepLink(string url);
        void ShowToast(string message);
        void ShowOutDatedMessageIfNeeded(BaseActivity activity);
        void RegisterForPushNotificationsWithPrePromptIfNeeded(string displayName);
        /// <summary>Calls back every interval for as long as the callback returns true.</summary>
        object StartTimer(TimeSpan interval, Func<bool> callback);
        void StopTimer(object timer);
        /// <summary>The account signed out: back to the start screen when redirect is set.</summary>
        void OnLoggedOff(bool redirect);
    }
}
