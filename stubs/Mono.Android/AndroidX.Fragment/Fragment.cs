// Stand-in for AndroidX's Fragment: a part of a screen with its own view and lifecycle, run by a FragmentManager.
using System;
using Android.Content;
using Android.OS;
using Android.Views;

namespace AndroidX.Fragment.App
{
    public class Fragment : Java.Lang.Object
    {
        FragmentManager _child;

        public Fragment() { }
        protected Fragment(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public FragmentActivity Activity { get; internal set; }
        public Context Context => Activity;
        public FragmentManager FragmentManager { get; internal set; }
        public FragmentManager ParentFragmentManager => FragmentManager;
        public FragmentManager ChildFragmentManager => _child ??= new FragmentManager(Activity, this);
        public Fragment ParentFragment => FragmentManager?.ParentFragment;
        public View View { get; internal set; }
        public Bundle Arguments { get; set; }
        public string Tag { get; internal set; }
        public int Id { get; internal set; }
        public bool IsAdded { get; internal set; }
        public bool IsVisible => IsAdded && !IsHidden && View != null && View.IsShown;
        public bool IsHidden { get; internal set; }
        public bool IsResumed { get; internal set; }
        public bool IsDetached { get; internal set; }
        public bool IsRemoving { get; internal set; }
        public bool UserVisibleHint { get; set; } = true;
        public bool RetainInstance { get; set; }
        public bool HasOptionsMenu { get; private set; }
        /// <summary>
        /// Falls back to the system resources when no activity is attached, unlike AndroidX, where
        /// Resources on a fragment that is not attached throws.
        /// </summary>
        public Android.Content.Res.Resources Resources => Activity?.Resources ?? Android.Content.Res.Resources.System;
        public LayoutInflater LayoutInflater => new LayoutInflater(Activity);

        public void SetHasOptionsMenu(bool hasMenu) => HasOptionsMenu = hasMenu;
        public FragmentActivity RequireActivity() => Activity ?? throw new InvalidOperationException("Fragment " + this + " not attached to an activity.");
        public Context RequireContext() => RequireActivity();
        public string GetString(int resId) => Resources.GetString(resId);

        public void StartActivity(Intent intent) => Activity.StartActivity(intent);
        public void StartActivityForResult(Intent intent, int requestCode)
        {
            _pendingRequest = requestCode;
            Activity.StartActivityForResult(intent, requestCode);
        }
        internal int _pendingRequest = -1;

        public virtual void OnAttach(Context context) { }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnDetach() { }
        public virtual void OnHiddenChanged(bool hidden) { }
        public virtual void OnActivityResult(int requestCode, Android.App.Result resultCode, Intent data) { }
        public virtual void OnActivityResult(int requestCode, int resultCode, Intent data) { }
        public virtual void OnSaveInstanceState(Bundle outState) { }
        public virtual void OnCreateOptionsMenu(IMenu menu, IMenuInflater inflater) { }
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void SetMenuVisibility(bool menuVisible) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) { }

        /// <summary>This device grants every permission; the answer comes back to the fragment.</summary>
        public void RequestPermissions(string[] permissions, int requestCode)
        {
            // Every permission comes back granted with no prompt. When no activity is attached,
            // the result is not delivered.
            var results = System.Array.ConvertAll(permissions, p => Android.Content.PM.Permission.Granted);
            Activity?.RunOnUiThread(() => OnRequestPermissionsResult(requestCode, permissions, results));
        }

        internal void PerformResume()
        {
            if (IsResumed) return;
            IsResumed = true;
            OnResume();
            _child?.DispatchResume();
        }

        internal void PerformPause()
        {
            if (!IsResumed) return;
            _child?.DispatchPause();
            IsResumed = false;
            OnPause();
        }

        internal void PerformDestroy()
        {
            // The pause step does nothing when the fragment is not resumed. OnStop is called
            // whether or not OnStart ran.
            PerformPause();
            OnStop();
            _child?.DispatchDestroy();
            if (View?.Parent is ViewGroup parent) parent.RemoveView(View);
            OnDestroyView();
            View = null;
            OnDestroy();
            IsAdded = false;
            OnDetach();
        }
    }
}
