using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using AndroidX.DrawerLayout.Widget;
using AndroidX.Core.View;

namespace Talrolio.Native.Droid
{
    /// <summary>
    /// A screen with side drawers (the "burger" menu): it shows fragments in its centre, left and
    /// right frames by their layout zone, and closes an open drawer on back.
    /// </summary>
    public abstract class BaseBurgerActivity : BaseActivity, IMultiViewHost, DrawerLayout.IDrawerListener
    {
        readonly Dictionary<LayoutZone, int> _frames = new Dictionary<LayoutZone, int>();

        protected BaseBurgerActivity(string trackPrefix) : base(trackPrefix)
        {
        }

        public DrawerLayout Drawer { get; private set; }

        public bool SyncTitleWithFragmentTitleDisabled { get; set; }

        /// <summary>The fragment shown in each frame, by the frame's view id.</summary>
        public Dictionary<int, BaseFragment> VisibleFragments { get; } = new Dictionary<int, BaseFragment>();

        public event EventHandler<LayoutZoneChangedArgs> LayoutZoneChanged;

        /// <summary>
        /// Sets up the drawer and the frames of the three zones; a frame id of 0 means the zone is
        /// not used.
        /// </summary>
        protected void InitializeBurgerMenu(DrawerLayout drawer, AndroidX.AppCompat.Widget.Toolbar toolbar, int leftFrameId, int centerFrameId, int rightFrameId)
        {
            Drawer = drawer;
            drawer.AddDrawerListener(this);
            _frames[LayoutZone.PrimaryContent] = centerFrameId;
            _frames[LayoutZone.PrimaryMenu] = leftFrameId;
            _frames[LayoutZone.SecondaryMenu] = rightFrameId;
        }

        public abstract void ShowMain();

        /// <summary>Shows the fragment in the frame of its zone, in place of the one there.</summary>
        public bool Show(BaseFragment fragment, string tag = "")
        {
            return ExecuteFunction(nameof(Show), () =>
            {
                if (!_frames.TryGetValue(fragment.LayoutZone, out var frameId) || frameId == 0)
                {
                    return false;
                }
                SupportFragmentManager.BeginTransaction().Replace(frameId, fragment, tag).CommitNow();
                LayoutZoneChanged?.Invoke(this, new LayoutZoneChangedArgs(fragment.LayoutZone));
                InvalidateOptionsMenu();
                return true;
            });
        }

        internal void FragmentViewCreated(BaseFragment fragment)
        {
            if (fragment.ParentFragment != null || !_frames.ContainsValue(fragment.Id)) return;
            VisibleFragments[fragment.Id] = fragment;
            OnFragmentViewShown(fragment, fragment.Id);
        }

        internal void FragmentViewDestroyed(BaseFragment fragment)
        {
            if (!VisibleFragments.TryGetValue(fragment.Id, out var shown) || shown != fragment) return;
            VisibleFragments.Remove(fragment.Id);
            OnFragmentViewRemoved(fragment, fragment.Id);
        }

        protected virtual void OnFragmentViewShown(BaseFragment fragment, int viewIdOrIndex)
        {
            SupportActionBar.SetDisplayHomeAsUpEnabled(FragmentAllowsBackButton(fragment, fragment.Tag));
        }

        protected virtual void OnFragmentViewRemoved(BaseFragment fragment, int viewIdOrIndex)
        {
        }

        protected virtual bool FragmentAllowsBackButton(BaseFragment fragment, string tag) => false;

        public override void OnBackPressed()
        {
            if (Drawer != null && (Drawer.IsDrawerOpen(GravityCompat.Start) || Drawer.IsDrawerOpen(GravityCompat.End)))
            {
                Drawer.CloseDrawers();
                return;
            }
            base.OnBackPressed();
        }

        public virtual void OnDrawerClosed(View drawerView) { }
        public virtual void OnDrawerOpened(View drawerView) { }
        public virtual void OnDrawerSlide(View drawerView, float slideOffset) { }
        public virtual void OnDrawerStateChanged(int newState) { }
    }

    public class LayoutZoneChangedArgs : EventArgs
    {
        public LayoutZoneChangedArgs(LayoutZone zone)
        {
            Zone = zone;
        }

        public LayoutZone Zone { get; }
    }
}
