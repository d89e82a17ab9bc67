// Stand-in for ViewPagerIndicator's tab indicator: a row of tabs for a ViewPager's pages; tapping a tab shows its page.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Widget;
using AndroidX.ViewPager.Widget;

namespace DK.Ostebaronen.Droid.ViewPagerIndicator
{
    public interface ITabView
    {
        Java.Lang.ICharSequence TextFormatted { get; set; }
        Java.Lang.ICharSequence NameFormatted { get; set; }
        bool ShowNotificationIcon { get; set; }
    }

    public class TabReselectedEventArgs : EventArgs
    {
        public int Position { get; set; }
    }

    public class FooterTabPageIndicator : HorizontalScrollView, ViewPager.IOnPageChangeListener
    {
        protected static readonly Java.Lang.ICharSequence EmptyTitle = new Java.Lang.String("");
        protected readonly Dictionary<int, ITabView> _tabReference = new Dictionary<int, ITabView>();
        protected readonly LinearLayout _tabLayout;
        protected ViewPager _viewPager;
        public int _maxTabWidth;
        ViewPager.IOnPageChangeListener _listener;

        public FooterTabPageIndicator(Context context) : this(context, null) { }

        public FooterTabPageIndicator(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            _tabLayout = new LinearLayout(context);
            AddView(_tabLayout);
        }

        /// <summary>The selected tab: the pager's page.</summary>
        public int CurrentItem => _viewPager?.CurrentItem ?? 0;

        protected virtual void OnTabReselected(TabReselectedEventArgs args)
        {
        }

        public void SetViewPager(ViewPager view)
        {
            _viewPager?.RemoveOnPageChangeListener(this);
            _viewPager = view;
            view.AddOnPageChangeListener(this);
            NotifyDataSetChanged();
        }

        public void SetOnPageChangeListener(ViewPager.IOnPageChangeListener listener) => _listener = listener;

        public void NotifyDataSetChanged()
        {
            _tabLayout.RemoveAllViews();
            _tabReference.Clear();
            var adapter = _viewPager?.Adapter;
            if (adapter == null) return;
            for (int i = 0; i < adapter.Count; i++)
            {
                AddTab(i, adapter.GetPageTitleFormatted(i) ?? EmptyTitle, 0, EmptyTitle);
            }
            RefreshTitles();
        }

        /// <summary>
        /// Empty in this stub, so no tab view is added unless a subclass overrides it; the real
        /// indicator builds and adds a tab view for each page.
        /// </summary>
        protected virtual void AddTab(int index, Java.Lang.ICharSequence text, int iconResId, Java.Lang.ICharSequence name)
        {
        }

        public virtual void RefreshTitles()
        {
        }

        public void OnPageScrollStateChanged(int state) => _listener?.OnPageScrollStateChanged(state);
        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels) => _listener?.OnPageScrolled(position, positionOffset, positionOffsetPixels);
        /// <summary>
        /// Only forwards to the listener; the real indicator also moves the selected tab to this
        /// page.
        /// </summary>
        public void OnPageSelected(int position) => _listener?.OnPageSelected(position);
    }
}
