// Stand-in for AndroidX's ViewPager: pages side by side, one showing at a time; a fragment pager adapter's pages
// are fragments added to the pager (only the current one is on screen).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;

namespace AndroidX.ViewPager.Widget
{
    public partial class ViewPager : ViewGroup
    {
        PagerAdapter _adapter;
        int _current;
        readonly List<IOnPageChangeListener> _listeners = new List<IOnPageChangeListener>();
        readonly List<Java.Lang.Object> _pages = new List<Java.Lang.Object>();

        public ViewPager(Context context) : base(context) { }
        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected ViewPager(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int OffscreenPageLimit { get; set; } = 1;

        public PagerAdapter Adapter
        {
            get => _adapter;
            set
            {
                _adapter = value;
                if (value != null) value.Pager = this;
                _current = 0;
                Populate();
            }
        }

        public int CurrentItem
        {
            get => _current;
            set => SetCurrentItem(value, false);
        }

        /// <summary>
        /// An item out of range is dropped here and smoothScroll is ignored. AndroidX clamps the
        /// item to the first or last page.
        /// </summary>
        public void SetCurrentItem(int item, bool smoothScroll)
        {
            if (_adapter == null || item < 0 || item >= _adapter.Count) return;
            var changed = item != _current;
            _current = item;
            // Only OnPageSelected is ever called here. AndroidX also reports scroll offsets and
            // scroll-state changes.
            if (changed) foreach (var l in _listeners.ToArray()) l.OnPageSelected(item);
        }

        public void AddOnPageChangeListener(IOnPageChangeListener listener) => _listeners.Add(listener);
        public void RemoveOnPageChangeListener(IOnPageChangeListener listener) => _listeners.Remove(listener);

        internal void Populate()
        {
            if (_adapter == null) return;
            for (int i = 0; i < _pages.Count; i++) _adapter.DestroyItem(this, i, _pages[i]);
            _pages.Clear();
            // Every page is made here, whatever OffscreenPageLimit says. AndroidX makes only the
            // pages within that limit of the current one.
            for (int i = 0; i < _adapter.Count; i++) _pages.Add(_adapter.InstantiateItem(this, i));
            if (_current >= _adapter.Count) _current = Math.Max(0, _adapter.Count - 1);
        }

        /// <summary>Only the current page is on screen.</summary>
        public override bool ShowsChild(View child) => _adapter != null && _current < _pages.Count && _adapter.IsViewFromObject(child, _pages[_current]);

        public interface IOnPageChangeListener : Android.Runtime.IJavaObject
        {
            void OnPageScrollStateChanged(int state);
            void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);
            void OnPageSelected(int position);
        }
    }

    public abstract class PagerAdapter : Java.Lang.Object
    {
        internal ViewPager Pager { get; set; }
        public abstract int Count { get; }
        public abstract bool IsViewFromObject(View view, Java.Lang.Object @object);
        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) => null;
        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object) { }
        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position) => null;
        public virtual int GetItemPosition(Java.Lang.Object @object) => -1;
        public void NotifyDataSetChanged() => Pager?.Populate();
    }
}

namespace AndroidX.Fragment.App
{
    /// <summary>A pager adapter whose pages are fragments, added to the pager by the given manager.</summary>
    public abstract class FragmentPagerAdapter : AndroidX.ViewPager.Widget.PagerAdapter
    {
        readonly FragmentManager _manager;

        protected FragmentPagerAdapter(FragmentManager fm) { _manager = fm; }

        public abstract Fragment GetItem(int position);

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var tag = "android:switcher:" + container.Id + ":" + position;
            var fragment = _manager.FindFragmentByTag(tag);
            if (fragment == null)
            {
                fragment = GetItem(position);
                _manager.BeginTransaction().Add(container.Id, fragment, tag).CommitNow();
            }
            return fragment;
        }

        public override bool IsViewFromObject(View view, Java.Lang.Object @object) => (@object as Fragment)?.View == view;
    }
}
