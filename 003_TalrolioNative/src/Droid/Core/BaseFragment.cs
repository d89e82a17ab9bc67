/*
 * Gives each fragment the same named-execution helpers as the screens: work runs through
 * CoreUtility as Prefix.Method, and the OrSkip variants drop a call whose name is still running.
 * The fragment reports the creation and destruction of its view to a side-drawer host screen,
 * which tracks which fragment fills each frame. Its LayoutZone tells that host which frame it goes
 * in. BaseRoutedFragment adds route data that is set before the fragment is shown.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Talrolio.Native.Droid
{
    /// <summary>
    /// Base of the app's fragments: the zone of a multi-view screen they go in, their controls, and
    /// their methods run under the fragment's name.
    /// </summary>
    public abstract class BaseFragment : AndroidX.Fragment.App.Fragment, IViewModelView
    {
        /// <summary>
        /// Names held while their OrSkip run is going; this set is separate from the host screen's.
        /// </summary>
        readonly HashSet<string> _running = new HashSet<string>();

        protected BaseFragment(string trackPrefix)
        {
            TrackPrefix = trackPrefix;
        }

        public string TrackPrefix { get; }

        /// <summary>
        /// The host's Show picks the frame by this zone; if the zone has no frame (id 0), the
        /// fragment is not shown.
        /// </summary>
        public LayoutZone LayoutZone { get; set; } = LayoutZone.PrimaryContent;

        public ContainerScope Container => ContainerScope.Instance;

        public ITalrolioApp TalrolioApp => Container.TalrolioApp;

        /// <summary>True while the fragment has its view.</summary>
        public bool ViewCreated { get; private set; }

        /// <summary>
        /// Does nothing when the fragment is detached or its host is not a BaseActivity.
        /// </summary>
        public void HideKeyboard() => (Activity as BaseActivity)?.HideKeyboard();

        public void OnReturnDismiss(TextView field) => field.OnReturnDismiss();

        public Android.Graphics.Color ConvertHexToColor(string hex) => hex.ConvertHexToColor();

        /// <summary>
        /// Returns null before the view is created and after it is destroyed, since View is null
        /// then.
        /// </summary>
        public T GetControl<T>(int id) where T : View => View?.FindViewById<T>(id);

        /// <summary>Brings the fragment's list back to its first row (the header was tapped).</summary>
        public virtual void ScrollToTop()
        {
        }

        /// <summary>
        /// Gets the next page when the list is scrolled to within the view model's threshold of
        /// its last row.
        /// </summary>
        public void InitializeInfiniteScroll(IDataListViewModel viewModel, View refreshView, Android.Widget.AbsListView list)
        {
            list.Scroll += (sender, e) =>
            {
                // Example: with 30 rows, a threshold of 3, first visible row 22 and 5 rows
                // visible, 27 >= 27, so the next page is asked for.
                if (e.TotalItemCount > 0 && viewModel.HasMoreData && e.FirstVisibleItem + e.VisibleItemCount >= e.TotalItemCount - viewModel.ScrollThresholdCount)
                {
                    viewModel.DoGetMoreData();
                }
            };
        }

        /// <summary>A pager calls this when the fragment's page is the one showing.</summary>
        public virtual void OnMadeVisibleInPager()
        {
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            // This is set before the host is told, so the host sees a fragment that has its view;
            // the host records it only when it fills one of its frames directly.
            ViewCreated = true;
            (Activity as BaseBurgerActivity)?.FragmentViewCreated(this);
        }

        public override void OnDestroyView()
        {
            // The host drops the fragment only if it is still the one recorded for that frame, so
            // a replacement already shown there is kept.
            ViewCreated = false;
            (Activity as BaseBurgerActivity)?.FragmentViewDestroyed(this);
            base.OnDestroyView();
        }

        /// <summary>
        /// Example: prefix Chat and method Send give Chat.Send.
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

        public void ExecuteMethod(Action action, [System.Runtime.CompilerServices.CallerMemberName] string methodName = "") => ExecuteMethod(methodName, action);

        public T ExecuteFunction<T>(Func<T> function, [System.Runtime.CompilerServices.CallerMemberName] string methodName = "") => ExecuteFunction(methodName, function);

        public void ExecuteMethodOnMainThread(Action action, [System.Runtime.CompilerServices.CallerMemberName] string methodName = "") => ExecuteMethodOnMainThread(methodName, action);

        public T ExecuteFunction<T>(string methodName, Func<T> function, Action<Exception> onError = null, bool logOnError = true)
            => CoreUtility.ExecuteFunction(Name(methodName), function, onError, logOnError);

        public Task ExecuteMethodAsync(string methodName, Func<Task> action, Action<Exception> onError = null, bool logOnError = true)
            => CoreUtility.ExecuteMethodAsync(Name(methodName), action, onError, logOnError);

        public Task<T> ExecuteFunctionAsync<T>(string methodName, Func<Task<T>> function, Action<Exception> onError = null, bool logOnError = true)
            => CoreUtility.ExecuteFunctionAsync(Name(methodName), function, onError, logOnError);

        public void ExecuteMethodOnMainThread(string methodName, Action action)
        {
            // A detached fragment has no activity, so the work is posted to the main looper
            // instead. Posting queues it even on the main thread, so it runs later, not at once.
            if (Activity != null) Activity.RunOnUiThread(() => ExecuteMethod(methodName, action));
            else new Handler(Looper.MainLooper).Post(() => ExecuteMethod(methodName, action));
        }

        public void ExecuteMethodOrSkip(string methodName, Action action)
        {
            // A call made under the same name from inside the running action returns here.
            if (!_running.Add(methodName)) return;
            try { ExecuteMethod(methodName, action); }
            finally { _running.Remove(methodName); }
        }

        public async Task ExecuteMethodOrSkipAsync(string methodName, Func<Task> action)
        {
            if (!_running.Add(methodName)) return;
            // The name stays held across the awaits, so a call made before the first one ends is
            // skipped; finally frees the name even after an exception.
            try { await ExecuteMethodAsync(methodName, action); }
            finally { _running.Remove(methodName); }
        }

        /// <summary>
        /// The tag is joined with a colon, as in Chat:load; the empty default leaves Chat:.
        /// </summary>
        public void LogError(Exception ex, string tag = "") => Container.Track.LogError(ex, TrackPrefix + ":" + tag);
        public void LogTrace(string message, string tag = "") => Container.Track.LogTrace(message, TrackPrefix + ":" + tag);
    }

    /// <summary>A fragment opened with route data (which group, which item to go to).</summary>
    public abstract class BaseRoutedFragment<TRoute> : BaseFragment
    {
        protected BaseRoutedFragment(string trackPrefix) : base(trackPrefix)
        {
        }

        public TRoute RouteData { get; set; }

        /// <summary>
        /// Returns this, so making the fragment and setting its route fit in one expression before
        /// it is shown.
        /// </summary>
        public BaseRoutedFragment<TRoute> WithRoute(TRoute route)
        {
            RouteData = route;
            return this;
        }
    }
}
