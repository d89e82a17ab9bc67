/*
 * Gives each screen a name, its track prefix, which labels its analytics screen view, the methods
 * it runs through CoreUtility and its log tags. The Execute overloads all lead into CoreUtility
 * under the name Prefix.Method. The OrSkip variants also hold that name in a set while the work
 * runs, so a repeated call is dropped. OnResume and OnPause work as a pair: the visibility flag
 * and the message receiver are set up in the first and undone in the second, and OnResume also
 * records the screen view. The list and keyboard helpers attach event handlers that stay for the
 * control's lifetime.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.AppCompat.App;

namespace Talrolio.Native.Droid
{
    /// <summary>
    /// Base of the app's screens: finds their controls, runs their methods under the screen's name,
    /// and tells the view platform which screen is in front.
    /// </summary>
    public abstract class BaseActivity : AppCompatActivity, IActivity, IViewModelView
    {
        /// <summary>
        /// Names of methods now running through ExecuteMethodOrSkip or its async form. A name is
        /// added at the start and removed in finally, so a call under a name already in the set
        /// returns at once.
        /// </summary>
        readonly HashSet<string> _running = new HashSet<string>();
        /// <summary>
        /// A new receiver is made on each resume and unregistered on pause, so the screen gets the
        /// message broadcast only while it is resumed.
        /// </summary>
        MessageBroadcastReceiver _messageReceiver;

        protected BaseActivity(string trackPrefix)
        {
            // The prefix is the screen's analytics name and the first part of each method name and
            // log tag made here.
            TrackPrefix = trackPrefix;
        }

        public string TrackPrefix { get; }

        public ITalrolioApp TalrolioApp => Container.TalrolioApp;

        public bool IsActivityVisible { get; private set; }

        public T GetControl<T>(int id) where T : View => FindViewById<T>(id);

        protected override void OnResume()
        {
            base.OnResume();
            IsActivityVisible = true;
            // Each null-conditional step lets the screen resume when the app, its platform or its
            // analytics is not set up yet; no view is tracked in that case.
            Container.TalrolioApp?.ViewPlatform?.Analytics?.TrackScreenView(TrackPrefix);
            // The screen in front shows the banner of a new message.
            RegisterReceiver(_messageReceiver = new MessageBroadcastReceiver(this), new Android.Content.IntentFilter(MessageBroadcastReceiver.FILTER));
        }

        protected override void OnPause()
        {
            IsActivityVisible = false;
            // This is undone before base.OnPause to match the registration in OnResume.
            // Unregistering a receiver that is not registered throws, so the two calls must stay
            // paired.
            UnregisterReceiver(_messageReceiver);
            base.OnPause();
        }

        /// <summary>
        /// Gets the next page when the list is scrolled to within the view model's threshold of
        /// its last row.
        /// </summary>
        public void InitializeInfiniteScroll(IDataListViewModel viewModel, View refreshView, Android.Widget.AbsListView list)
        {
            list.Scroll += (sender, e) =>
            {
                // Example: with 50 rows, a threshold of 5, first visible row 40 and 6 rows
                // visible, 46 >= 45, so the next page is asked for. The check runs on every scroll
                // event, so DoGetMoreData is called again on each event while the condition holds.
                if (e.TotalItemCount > 0 && viewModel.HasMoreData && e.FirstVisibleItem + e.VisibleItemCount >= e.TotalItemCount - viewModel.ScrollThresholdCount)
                {
                    viewModel.DoGetMoreData();
                }
            };
        }

        public void FinishWithAnimation(int enterAnimation = 0, int exitAnimation = 0)
        {
            Finish();
            // This must follow Finish for the transition to apply to this close; 0 for either id
            // means no animation for that side.
            OverridePendingTransition(enterAnimation, exitAnimation);
        }

        public void OverridePendingTransitionDefault(int enterAnimation = 0, int exitAnimation = 0) => OverridePendingTransition(enterAnimation, exitAnimation);

        public void HideKeyboard()
        {
            var focus = CurrentFocus;
            // With nothing focused there is no window token to hide the keyboard from, so nothing
            // happens.
            if (focus != null)
            {
                var manager = (Android.Views.InputMethods.InputMethodManager)GetSystemService(InputMethodService);
                manager.HideSoftInputFromWindow(focus.WindowToken, Android.Views.InputMethods.HideSoftInputFlags.None);
            }
        }

        /// <summary>The keyboard's return key closes the keyboard.</summary>
        public void OnReturnDismiss(TextView field) => OnReturnExecute(field, HideKeyboard);

        public void SetContentChangedResult(string data) => _NavigationExtensions.SetContentChangedResult(this, data);

        public void StartActivity<TActivity>(bool clearStack, string initValues, bool animate = false, int enterAnimation = 0, int exitAnimation = 0)
            => _RouteExtensions.StartActivity<TActivity>(this, clearStack, initValues, animate, enterAnimation, exitAnimation);

        public void StartActivityForResult<TActivity, TRoute>(TRoute route, int requestCode, bool animate = false, int enterAnimation = 0, int exitAnimation = 0, bool overridePendingTransition = false, bool bounceAnimation = false, int animEnter = 0, int animExit = 0, int animLeave = 0, int transitionAnimationEnter = 0, int transitionAnimationExit = 0)
            => _RouteExtensions.StartActivityForResult<TActivity, TRoute>(this, route, requestCode, animate, enterAnimation, exitAnimation, overridePendingTransition, bounceAnimation, animEnter, animExit, animLeave, transitionAnimationEnter, transitionAnimationExit);

        /// <summary>Runs the action when the keyboard's return (done, go, send) is pressed in the field.</summary>
        public void OnReturnExecute(TextView field, Action action)
        {
            field.EditorAction += (sender, e) =>
            {
                // ImeNull covers an enter key press that carries no action id. Other actions stay
                // unhandled, so their default behaviour, such as moving to the next field, still
                // runs. Each call adds one more handler to the field.
                e.Handled = e.ActionId == ImeAction.Done || e.ActionId == ImeAction.Go || e.ActionId == ImeAction.Send || e.ActionId == ImeAction.ImeNull;
                if (e.Handled)
                {
                    action();
                }
            };
        }

        /// <summary>
        /// Example: prefix Login and method Submit give Login.Submit.
        /// </summary>
        string Name(string methodName) => TrackPrefix + "." + methodName;

        public void ExecuteMethod(string methodName, Action action, Action<Exception> onError = null, bool logOnError = true)
            => CoreUtility.ExecuteMethod(Name(methodName), action, onError, logOnError);

        /// <summary>For a function whose branches return different types (cells of one kind): the caller's type takes the result.</summary>
        public dynamic ExecuteFunction(string methodName, Func<dynamic> function, Action<Exception> onError = null, bool logOnError = true)
            => CoreUtility.ExecuteFunction<object>(Name(methodName), () => function(), onError, logOnError);

        public void ExecuteMethod(string methodName, Action action, string tag) => ExecuteMethod(methodName, action);

        public T ExecuteFunction<T>(string methodName, Func<T> function, string tag) => ExecuteFunction(methodName, function);

        public Task ExecuteMethodAsync(string methodName, Func<Task> action, string tag) => ExecuteMethodAsync(methodName, action);

        /// <summary>
        /// CallerMemberName fills in the name: called from OnCreate, the work runs as
        /// Prefix.OnCreate.
        /// </summary>
        public void ExecuteMethod(Action action, [System.Runtime.CompilerServices.CallerMemberName] string methodName = "") => ExecuteMethod(methodName, action);

        public System.Threading.Tasks.Task ExecuteMethodAsync(Func<System.Threading.Tasks.Task> action, [System.Runtime.CompilerServices.CallerMemberName] string methodName = "") => ExecuteMethodAsync(methodName, action);

        public T ExecuteFunction<T>(Func<T> function, [System.Runtime.CompilerServices.CallerMemberName] string methodName = "") => ExecuteFunction(methodName, function);

        public void ExecuteMethodOnMainThread(Action action, [System.Runtime.CompilerServices.CallerMemberName] string methodName = "") => ExecuteMethodOnMainThread(methodName, action);

        public T ExecuteFunction<T>(string methodName, Func<T> function, Action<Exception> onError = null, bool logOnError = true)
            => CoreUtility.ExecuteFunction(Name(methodName), function, onError, logOnError);

        public Task ExecuteMethodAsync(string methodName, Func<Task> action, Action<Exception> onError = null, bool logOnError = true)
            => CoreUtility.ExecuteMethodAsync(Name(methodName), action, onError, logOnError);

        public Task<T> ExecuteFunctionAsync<T>(string methodName, Func<Task<T>> function, Action<Exception> onError = null, bool logOnError = true)
            => CoreUtility.ExecuteFunctionAsync(Name(methodName), function, onError, logOnError);

        /// <summary>
        /// RunOnUiThread runs the work at once when already on the UI thread and queues it
        /// otherwise.
        /// </summary>
        public void ExecuteMethodOnMainThread(string methodName, Action action) => RunOnUiThread(() => ExecuteMethod(methodName, action));

        public Task ExecuteMethodOnMainThreadAsync(string methodName, Func<Task> action)
        {
            // Completes when the queued work has finished, not when it was queued, so callers can
            // await the change on screen.
            var done = new TaskCompletionSource<bool>();
            RunOnUiThread(async () =>
            {
                await ExecuteMethodAsync(methodName, action);
                done.TrySetResult(true);
            });
            return done.Task;
        }

        public void ExecuteMethodOrSkip(string methodName, Action action)
        {
            // A call made under the same name from inside the running action returns here without
            // running.
            if (!_running.Add(methodName)) return;
            // finally frees the name even when the action throws, so later calls are not blocked.
            try { ExecuteMethod(methodName, action); }
            finally { _running.Remove(methodName); }
        }

        public async Task ExecuteMethodOrSkipAsync(string methodName, Func<Task> action)
        {
            // The name stays held across the awaits, so a second call made before the first
            // finishes, such as from a double tap, is skipped.
            if (!_running.Add(methodName)) return;
            try { await ExecuteMethodAsync(methodName, action); }
            finally { _running.Remove(methodName); }
        }

        /// <summary>
        /// The tag is joined with a colon: prefix Login and tag save give Login:save, and the empty
        /// default gives Login:.
        /// </summary>
        public void LogError(Exception ex, string tag = "") => Container.Track.LogError(ex, TrackPrefix + ":" + tag);
        public void LogTrace(string message, string tag = "") => Container.Track.LogTrace(message, TrackPrefix + ":" + tag);
    }
}
