// Stand-in for AndroidX's DrawerLayout: a container with side drawers that open and close (at once, on this device).
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;

namespace AndroidX.DrawerLayout.Widget
{
    public class DrawerLayout : ViewGroup
    {
        public const int LockModeUnlocked = 0;
        public const int LockModeLockedClosed = 1;
        public const int LockModeLockedOpen = 2;

        readonly HashSet<int> _open = new HashSet<int>();
        readonly List<IDrawerListener> _listeners = new List<IDrawerListener>();

        public DrawerLayout(Context context) : base(context) { }
        public DrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int LockMode { get; private set; }
        public void SetDrawerLockMode(int lockMode) => LockMode = lockMode;
        public void AddDrawerListener(IDrawerListener listener) => _listeners.Add(listener);
        public void RemoveDrawerListener(IDrawerListener listener) => _listeners.Remove(listener);

        /// <summary>
        /// Any gravity other than Start or Left is treated as the end side.
        /// </summary>
        static int Side(int gravity) => gravity == AndroidX.Core.View.GravityCompat.Start || gravity == (int)GravityFlags.Left ? AndroidX.Core.View.GravityCompat.Start : AndroidX.Core.View.GravityCompat.End;

        /// <summary>The drawer view at a side: the child after the content, end drawer last.</summary>
        View Drawer(int side) => side == AndroidX.Core.View.GravityCompat.End ? GetChildAt(ChildCount - 1) : GetChildAt(1);

        public bool IsDrawerOpen(int gravity) => _open.Contains(Side(gravity));

        public void OpenDrawer(int gravity)
        {
            var side = Side(gravity);
            if (!_open.Add(side)) return;
            var drawer = Drawer(side);
            // The slide is reported once at its final offset, and OnDrawerStateChanged is never
            // called, unlike AndroidX, which reports intermediate offsets and state changes as the
            // drawer moves.
            foreach (var l in _listeners.ToArray()) { l.OnDrawerSlide(drawer, 1f); l.OnDrawerOpened(drawer); }
        }

        public void CloseDrawer(int gravity)
        {
            var side = Side(gravity);
            if (!_open.Remove(side)) return;
            var drawer = Drawer(side);
            foreach (var l in _listeners.ToArray()) { l.OnDrawerSlide(drawer, 0f); l.OnDrawerClosed(drawer); }
        }

        public void CloseDrawers()
        {
            foreach (var side in new List<int>(_open)) CloseDrawer(side);
        }

        /// <summary>Closed drawers are not on screen.</summary>
        public override bool ShowsChild(View child)
        {
            var index = IndexOfChild(child);
            if (index == 0) return true;
            return (child == Drawer(AndroidX.Core.View.GravityCompat.End) && IsDrawerOpen(AndroidX.Core.View.GravityCompat.End))
                || (child == Drawer(AndroidX.Core.View.GravityCompat.Start) && IsDrawerOpen(AndroidX.Core.View.GravityCompat.Start));
        }

        public interface IDrawerListener : Android.Runtime.IJavaObject
        {
            void OnDrawerClosed(View drawerView);
            void OnDrawerOpened(View drawerView);
            void OnDrawerSlide(View drawerView, float slideOffset);
            void OnDrawerStateChanged(int newState);
        }
    }
}
