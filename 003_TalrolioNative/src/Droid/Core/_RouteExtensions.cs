using System;
using Android.App;
using Android.Content;
using Android.OS;
using Newtonsoft.Json;

namespace Talrolio.Native.Droid
{
    /// <summary>
    /// Opens screens with their route (the data a screen needs, carried as JSON in the intent) and
    /// the push or deep-link values ("initValues") handed along from the launcher.
    /// </summary>
    public static class _RouteExtensions
    {
        public const string INIT_VALUES = "initValues";

        public static Bundle GetInitialBundle(this Activity activity) => activity.Intent?.GetBundleExtra(INIT_VALUES);

        /// <summary>The init values when a screen was opened with a plain name (a fragment type to show first).</summary>
        public static string GetInitValues(this Activity activity) => activity.Intent?.GetStringExtra(INIT_VALUES);

        /// <summary>An object a screen handed back as JSON in its result (null when absent).</summary>
        public static T GetExtraJsonObject<T>(this Intent intent, string key)
        {
            var json = intent?.GetStringExtra(key);
            return string.IsNullOrEmpty(json) ? default(T) : JsonConvert.DeserializeObject<T>(json);
        }

        /// <summary>The object a screen handed back with SetContentChangedResultJson.</summary>
        public static T GetContentChangedResultJson<T>(this Intent intent) => intent.GetExtraJsonObject<T>("item_json");

        /// <summary>Asks the screen that opened this one to close too (as _NavigationExtensions' for BaseActivity).</summary>
        public static void SetResultShouldFinish(this Activity activity) => activity.SetResult(Result.Ok, new Intent().PutExtra("_changed", "finish"));

        /// <summary>Whether the screen that closed asked its opener to close too (SetResultShouldFinish).</summary>
        public static bool GetResultShouldFinish(this Intent intent) => intent?.GetStringExtra("_changed") == "finish";

        public static T GetRoute<T>(this Activity activity)
        {
            var json = activity.Intent?.GetStringExtra(AndroidAssumptions.ROUTE_KEY);
            return string.IsNullOrEmpty(json) ? default(T) : JsonConvert.DeserializeObject<T>(json);
        }

        static Intent Create<TActivity>(Context context, Bundle initValues)
        {
            var intent = new Intent(context, typeof(TActivity));
            if (initValues != null)
            {
                intent.PutExtra(INIT_VALUES, initValues);
            }
            return intent;
        }

        /// <summary>
        /// clearStack (the first bool of a call without a route): the screen opened becomes the only
        /// one, the screens under it close (the signed-in dashboard never stands on the sign-in ones).
        /// </summary>
        static Intent Root(Intent intent, bool clearStack) => clearStack ? intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask) : intent;

        static Intent Create<TActivity, TRoute>(Context context, TRoute route)
        {
            var intent = new Intent(context, typeof(TActivity));
            intent.PutExtra(AndroidAssumptions.ROUTE_KEY, JsonConvert.SerializeObject(route));
            return intent;
        }

        /// <summary>
        /// Opens the screen: finishCurrent (the bool after an activity's route) closes the one it
        /// came from; the enter and exit animations come from whichever of the callers' names for
        /// them is set.
        /// </summary>
        internal static void Start(Context context, AndroidX.Fragment.App.Fragment fragment, Intent intent, int? requestCode, bool finishCurrent, bool animate, int enterAnimation, int exitAnimation)
        {
            var activity = context as Activity;
            if (requestCode.HasValue && fragment != null) fragment.StartActivityForResult(intent, requestCode.Value);
            else if (requestCode.HasValue && activity != null) activity.StartActivityForResult(intent, requestCode.Value);
            else context.StartActivity(intent);
            if (activity == null) return;
            if (animate || enterAnimation != 0 || exitAnimation != 0)
            {
                activity.OverridePendingTransition(enterAnimation, exitAnimation);
            }
            if (finishCurrent)
            {
                activity.Finish();
            }
        }

        static int First(params int[] values) => Array.Find(values, v => v != 0);

        internal static void Open(Context context, AndroidX.Fragment.App.Fragment fragment, Intent intent, int? requestCode, bool finishCurrent, bool animate, int enterAnimation, int exitAnimation, bool bounceAnimation, int animEnter, int animExit, int animLeave, bool animHorizontal, bool overridePendingTransition, int transitionAnimationEnter, int transitionAnimationExit, int enter, int exit, bool customAnimations, bool stackNav, bool forResult)
        {
            var enterAnim = First(enterAnimation, animEnter, transitionAnimationEnter, enter);
            var exitAnim = First(exitAnimation, animExit, animLeave, transitionAnimationExit, exit);
            var animated = animate || bounceAnimation || overridePendingTransition || animHorizontal || customAnimations || enterAnim != 0 || exitAnim != 0;
            if (stackNav) intent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
            Start(context, fragment, intent, requestCode, finishCurrent, animated, enterAnim, exitAnim);
        }

        public static void StartActivity<TActivity>(this Context context, bool clearStack, Bundle initValues, bool animate = false, int enterAnimation = 0, int exitAnimation = 0)
            => Start(context, null, Root(Create<TActivity>(context, initValues), clearStack), null, false, animate, enterAnimation, exitAnimation);

        /// <summary>Opens the screen with a plain init value (GetInitValues reads it there).</summary>
        public static void StartActivity<TActivity>(this Context context, bool clearStack, string initValues, bool animate = false, int enterAnimation = 0, int exitAnimation = 0)
        {
            var intent = new Intent(context, typeof(TActivity));
            intent.PutExtra(INIT_VALUES, initValues);
            Start(context, null, Root(intent, clearStack), null, false, animate, enterAnimation, exitAnimation);
        }

        public static void StartActivity<TActivity>(this Context context, bool clearStack = false, bool animate = false, int enterAnimation = 0, int exitAnimation = 0)
            => Start(context, null, Root(Create<TActivity>(context, null), clearStack), null, false, animate, enterAnimation, exitAnimation);

        public static void StartActivity<TActivity, TRoute>(this Context context, TRoute route, bool finishCurrent = false, bool animate = false, int enterAnimation = 0, int exitAnimation = 0, bool bounceAnimation = false, int animEnter = 0, int animExit = 0, int animLeave = 0, bool animHorizontal = false, bool overridePendingTransition = false, int transitionAnimationEnter = 0, int transitionAnimationExit = 0, int enter = 0, int exit = 0, bool customAnimations = false, bool stackNav = false, bool forResult = false)
            => Open(context, null, Create<TActivity, TRoute>(context, route), null, finishCurrent, animate, enterAnimation, exitAnimation, bounceAnimation, animEnter, animExit, animLeave, animHorizontal, overridePendingTransition, transitionAnimationEnter, transitionAnimationExit, enter, exit, customAnimations, stackNav, forResult);

        public static void StartActivity<TActivity, TRoute>(this Context context, TRoute route, bool animate, int enterAnimation, int exitAnimation)
            => Start(context, null, Create<TActivity, TRoute>(context, route), null, false, animate, enterAnimation, exitAnimation);

        public static void StartActivityForResult<TActivity, TRoute>(this Activity activity, TRoute route, int requestCode, bool animate = false, int enterAnimation = 0, int exitAnimation = 0, bool overridePendingTransition = false, bool bounceAnimation = false, int animEnter = 0, int animExit = 0, int animLeave = 0, int transitionAnimationEnter = 0, int transitionAnimationExit = 0)
            => Open(activity, null, Create<TActivity, TRoute>(activity, route), requestCode, false, animate, enterAnimation, exitAnimation, bounceAnimation, animEnter, animExit, animLeave, false, overridePendingTransition, transitionAnimationEnter, transitionAnimationExit, 0, 0, false, false, true);

        public static void StartActivity<TActivity>(this BaseFragment fragment, bool clearStack = false, bool animate = false, int enterAnimation = 0, int exitAnimation = 0)
            => fragment.Activity.StartActivity<TActivity>(clearStack, animate, enterAnimation, exitAnimation);

        /// <summary>A fragment's first bool after the route is animate: it never closes the screen it stands on.</summary>
        public static void StartActivity<TActivity, TRoute>(this BaseFragment fragment, TRoute route, bool animate = false, int enterAnimation = 0, int exitAnimation = 0, bool bounceAnimation = false, int animEnter = 0, int animExit = 0, int animLeave = 0, bool animHorizontal = false, bool overridePendingTransition = false, int transitionAnimationEnter = 0, int transitionAnimationExit = 0, int enter = 0, int exit = 0, bool customAnimations = false, bool stackNav = false, bool forResult = false)
            => Open(fragment.Activity, fragment, Create<TActivity, TRoute>(fragment.Activity, route), null, false, animate, enterAnimation, exitAnimation, bounceAnimation, animEnter, animExit, animLeave, animHorizontal, overridePendingTransition, transitionAnimationEnter, transitionAnimationExit, enter, exit, customAnimations, stackNav, forResult);

        /// <summary>The result comes back to the fragment's OnActivityResult.</summary>
        public static void StartActivityForResult<TActivity, TRoute>(this BaseFragment fragment, TRoute route, int requestCode, bool animate = false, int enterAnimation = 0, int exitAnimation = 0, bool overridePendingTransition = false, bool bounceAnimation = false, int animEnter = 0, int animExit = 0, int animLeave = 0, int transitionAnimationEnter = 0, int transitionAnimationExit = 0)
            => Open(fragment.Activity, fragment, Create<TActivity, TRoute>(fragment.Activity, route), requestCode, false, animate, enterAnimation, exitAnimation, bounceAnimation, animEnter, animExit, animLeave, false, overridePendingTransition, transitionAnimationEnter, transitionAnimationExit, 0, 0, false, false, true);
    }
}
