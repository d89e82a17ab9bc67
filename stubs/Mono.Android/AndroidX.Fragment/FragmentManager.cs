// Stand-in for AndroidX's FragmentManager and FragmentTransaction: adds, replaces and removes fragments in container
// views, running their lifecycles; a commit runs on the main thread's next turn, as on Android.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Views;

namespace AndroidX.Fragment.App
{
    public class FragmentManager : Java.Lang.Object
    {
        readonly List<Fragment> _added = new List<Fragment>();
        readonly Stack<List<Action>> _backStack = new Stack<List<Action>>();

        internal FragmentManager(FragmentActivity activity, Fragment parent)
        {
            Host = activity;
            ParentFragment = parent;
        }

        internal FragmentActivity Host { get; }
        internal Fragment ParentFragment { get; }
        public IList<Fragment> Fragments => _added.ToList();
        public int BackStackEntryCount => _backStack.Count;
        bool HostResumed => ParentFragment?.IsResumed ?? Host.IsResumed;

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        public Fragment FindFragmentByTag(string tag) => _added.LastOrDefault(f => f.Tag == tag);
        public Fragment FindFragmentById(int id) => _added.LastOrDefault(f => f.Id == id);

        /// <summary>
        /// Unlike AndroidX, which runs the pending transactions at once and reports whether any
        /// ran, this stub always returns true and leaves transactions posted by Commit waiting for
        /// the main thread's next turn.
        /// </summary>
        public bool ExecutePendingTransactions() => true;

        public bool PopBackStackImmediate()
        {
            if (_backStack.Count == 0) return false;
            foreach (var undo in _backStack.Pop()) undo();
            return true;
        }

        public void PopBackStack() => ActivityThread.Current.Post(() => PopBackStackImmediate());

        ViewGroup Container(int id)
        {
            if (id == 0) return null;
            var view = ParentFragment != null ? ParentFragment.View?.FindViewById(id) : Host.FindViewById(id);
            return view as ViewGroup ?? throw new ArgumentException("No view found for id 0x" + id.ToString("x") + " for fragment");
        }

        internal void Add(int containerId, Fragment fragment, string tag)
        {
            fragment.Activity = Host;
            fragment.FragmentManager = this;
            fragment.Id = containerId;
            fragment.Tag = tag;
            fragment.IsAdded = true;
            _added.Add(fragment);
            fragment.OnAttach(Host);
            fragment.OnCreate(null);
            var container = Container(containerId);
            var view = fragment.OnCreateView(new LayoutInflater(Host), container, null);
            if (view != null)
            {
                fragment.View = view;
                if (view.Parent is ViewGroup old) old.RemoveView(view);
                container?.AddView(view);
                fragment.OnViewCreated(view, null);
            }
            fragment.OnActivityCreated(null);
            fragment.OnStart();
            if (HostResumed) fragment.PerformResume();
        }

        internal void Remove(Fragment fragment)
        {
            if (!_added.Remove(fragment)) return;
            fragment.IsRemoving = true;
            fragment.PerformDestroy();
        }

        internal void Replace(int containerId, Fragment fragment, string tag)
        {
            foreach (var f in _added.Where(f => f.Id == containerId).ToList()) Remove(f);
            Add(containerId, fragment, tag);
        }

        internal void SetHidden(Fragment fragment, bool hidden)
        {
            if (fragment.IsHidden == hidden) return;
            fragment.IsHidden = hidden;
            if (fragment.View != null) fragment.View.Visibility = hidden ? ViewStates.Gone : ViewStates.Visible;
            fragment.OnHiddenChanged(hidden);
        }

        internal void PushBackStack(List<Action> undo) => _backStack.Push(undo);

        internal void DispatchResume() { foreach (var f in _added.ToList()) f.PerformResume(); }
        internal void DispatchPause() { foreach (var f in _added.ToList()) f.PerformPause(); }
        internal void DispatchDestroy() { foreach (var f in _added.ToList()) Remove(f); }

        internal void DispatchActivityResult(int requestCode, Android.App.Result resultCode, Android.Content.Intent data)
        {
            foreach (var f in _added.ToList())
            {
                if (f._pendingRequest == requestCode)
                {
                    f._pendingRequest = -1;
                    f.OnActivityResult(requestCode, resultCode, data);
                    f.OnActivityResult(requestCode, (int)resultCode, data);
                }
                f.ChildFragmentManager.DispatchActivityResult(requestCode, resultCode, data);
            }
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager _manager;
        readonly List<(Action run, Action undo)> _ops = new List<(Action, Action)>();
        bool _addToBackStack;

        internal FragmentTransaction(FragmentManager manager) { _manager = manager; }

        public FragmentTransaction Add(int containerViewId, Fragment fragment) => Add(containerViewId, fragment, null);
        public FragmentTransaction Add(Fragment fragment, string tag) => Add(0, fragment, tag);
        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag)
        {
            _ops.Add((() => _manager.Add(containerViewId, fragment, tag), () => _manager.Remove(fragment)));
            return this;
        }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment) => Replace(containerViewId, fragment, null);
        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag)
        {
            List<Fragment> previous = null;
            _ops.Add((() => { previous = _manager.Fragments.Where(f => f.Id == containerViewId).ToList(); _manager.Replace(containerViewId, fragment, tag); },
                      () => { _manager.Remove(fragment); foreach (var p in previous) _manager.Add(containerViewId, p, p.Tag); }));
            return this;
        }

        public FragmentTransaction Remove(Fragment fragment)
        {
            _ops.Add((() => _manager.Remove(fragment), () => _manager.Add(fragment.Id, fragment, fragment.Tag)));
            return this;
        }

        public FragmentTransaction Hide(Fragment fragment)
        {
            _ops.Add((() => _manager.SetHidden(fragment, true), () => _manager.SetHidden(fragment, false)));
            return this;
        }

        public FragmentTransaction Show(Fragment fragment)
        {
            _ops.Add((() => _manager.SetHidden(fragment, false), () => _manager.SetHidden(fragment, true)));
            return this;
        }

        /// <summary>
        /// Detach removes and destroys the fragment, and Attach does nothing. In AndroidX, Detach
        /// keeps the fragment in the manager and only tears down its view, and Attach rebuilds that
        /// view.
        /// </summary>
        public FragmentTransaction Detach(Fragment fragment) => Remove(fragment);
        public FragmentTransaction Attach(Fragment fragment) => this;
        public FragmentTransaction AddToBackStack(string name) { _addToBackStack = true; return this; }
        /// <summary>
        /// The animation and transition arguments are ignored here, while AndroidX plays them.
        /// </summary>
        public FragmentTransaction SetCustomAnimations(int enter, int exit) => this;
        public FragmentTransaction SetCustomAnimations(int enter, int exit, int popEnter, int popExit) => this;
        public FragmentTransaction SetTransition(int transit) => this;

        /// <summary>
        /// This always returns 0. AndroidX returns the back stack entry's identifier after
        /// AddToBackStack, and a negative number otherwise.
        /// </summary>
        public int Commit() { ActivityThread.Current.Post(Run); return 0; }
        public int CommitAllowingStateLoss() => Commit();
        public void CommitNow() => Run();
        public void CommitNowAllowingStateLoss() => Run();

        void Run()
        {
            if (_manager.Host.IsDestroyed) return;
            foreach (var op in _ops) op.run();
            if (_addToBackStack) _manager.PushBackStack(_ops.Select(o => o.undo).Reverse().ToList());
        }
    }
}
