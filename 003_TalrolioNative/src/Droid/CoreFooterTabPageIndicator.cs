/*
 * Builds the footer tab strip of a ViewPager, where each page gets a tab view holding an icon
 * text, a name caption and a hidden notification badge. AddTab creates each tab, wires its click
 * to switch the pager page or report a reselection, adds it to the tab layout and records it in
 * _tabReference under its page index. RefreshTitles later walks that same dictionary to push the
 * adapter's titles and names into the views. Tabs hands out the dictionary itself, so callers
 * reach the live tab views through it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using DK.Ostebaronen.Droid.ViewPagerIndicator;
using View = Android.Views.View;

namespace Talrolio.Native.Droid
{
	public class CoreFooterTabPageIndicator : FooterTabPageIndicator
	{
        public CoreFooterTabPageIndicator(Context context) : this(context, null)
        {
        }

        public CoreFooterTabPageIndicator(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>
        /// Returns the same dictionary instance the indicator fills and refreshes, not a copy, so
        /// changes made through it affect the indicator.
        /// </summary>
        public Dictionary<int, ITabView> Tabs => _tabReference;

        protected override void AddTab(int index, Java.Lang.ICharSequence text, int iconResId, Java.Lang.ICharSequence name)
        {
            var newTab = new TabbedView(Context, this, text, name)
            {
                Focusable = true,
                Index = index,				
            };

            // A tab whose icon text is empty gets a separate background drawable from tabs that
            // show text.
            if (text.ToString() == string.Empty)
            {
                newTab.SetBackgroundResource(Resource.Drawable.CurveTabBackgrouundWithNoText);
            }
            else
            {
                newTab.SetBackgroundResource(Resource.Drawable.CurveTabBackgroung);
            }

            // The tab is read back from sender rather than captured, and its Index property
            // decides the target page.
            newTab.Click += (sender, args) =>
            {
                var view = (TabbedView)sender;
                // The current page is read before it is changed, so a click on the already
                // selected tab can be told apart from a switch.
                var prevIndex = _viewPager.CurrentItem;
                var newIndex = view.Index;

                _viewPager.CurrentItem = newIndex;

                // Setting CurrentItem to the page already shown leaves prevIndex equal to
                // newIndex, and only that case raises the reselect event, e.g. clicking tab 2
                // while page 2 is shown.
                if (prevIndex == newIndex)
                {
                    OnTabReselected(new TabReselectedEventArgs
                    {
                        Position = newIndex
                    });
                }
            };

            // A width of 0 with weight 1 makes every tab share the layout width equally, e.g. four
            // tabs each get a quarter.
            _tabLayout.AddView(newTab, new LinearLayout.LayoutParams(0, ViewGroup.LayoutParams.MatchParent, 1f));

            // Indexing assigns rather than adds, so a repeated index replaces the stored reference
            // instead of throwing.
            _tabReference[index] = newTab;
        }

        public override void RefreshTitles()
        {
            //Init nameAdapter
            INamePageAdapter nameAdapter = null;
            if (_viewPager.Adapter is INamePageAdapter)
            {
                nameAdapter = (INamePageAdapter)_viewPager.Adapter;
            }

            // Iterates a snapshot of the keys, so only tabs already registered are refreshed.
            var keys = _tabReference.Keys.ToList();
            foreach (var key in keys)
            {
                // A null page title falls back to EmptyTitle, so the view is always given a value.
                Java.Lang.ICharSequence titleFormatted = _viewPager.Adapter.GetPageTitleFormatted(key) ?? EmptyTitle;
                _tabReference[key].TextFormatted = titleFormatted;

                // Names are only updated when the adapter also implements INamePageAdapter;
                // otherwise captions keep the text set at creation.
                if (nameAdapter != null)
                {
                    Java.Lang.ICharSequence nameFormatted = nameAdapter.GetNameFormatted(key) ?? EmptyTitle;
                    _tabReference[key].NameFormatted = nameFormatted;
                }
            }
        }

        /// <summary>
        /// A RelativeLayout that stacks the icon text filling the tab, the name caption pinned to
        /// the bottom and a badge pinned to the top end corner.
        /// </summary>
        protected class TabbedView : RelativeLayout, ITabView
		{
            protected readonly FooterTabPageIndicator _indicator;
            protected TextView _iconView;
            protected TextView _titleView;
            protected TextView _notificationIcon;

            public TabbedView(Context context, FooterTabPageIndicator indicator, Java.Lang.ICharSequence iconText, Java.Lang.ICharSequence nameText) : base(context)
            {
                _indicator = indicator;

                var typeface = FontLoader.GetFont(Context.Assets, CoreAssumptions.FONT_AWESOME);

                // Ajout de l'icone
                _iconView = new TextView(Context)
                {
                    TextFormatted = iconText,
                    Gravity = GravityFlags.Center,

                };
                _iconView.SetTextColor(Context.Resources.GetColorStateList(Resource.Color.footerBar_tabColor));

                // The bottom margin keeps the centered icon text clear of the caption below it.
                AddView(_iconView, new RelativeLayout.LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent) { BottomMargin = 10.ToSp(context) });

                // Ajout du titre du tab actif
                _titleView = new TextView(Context)
                {
                    TextFormatted = nameText,
                    Gravity = GravityFlags.Center,

                };
                _titleView.SetTextColor(Context.Resources.GetColorStateList(Resource.Color.footerBar_tabColor));

                var titleLayoutParams = new LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent) { BottomMargin = 2.ToSp(context) };
                titleLayoutParams.AddRule(LayoutRules.AlignParentBottom);
                AddView(_titleView, titleLayoutParams);

                // Ajout de l'icone de notification
                var notificIcon = "\uf111";
                var spannableStringIcon = new SpannableString(notificIcon);
                // The badge glyph is styled red with the loaded icon typeface at size 13 in scaled
                // units.
                spannableStringIcon.SetStyleSpan(notificIcon, notificIcon, TypefaceStyle.Normal, Color.Red, typeface, 13.ToSp(Context));
                _notificationIcon = new TextView(Context)
                {
                    TextFormatted = spannableStringIcon
                };
                // The badge starts hidden and is shown only through ShowNotificationIcon.
                _notificationIcon.Visibility = ViewStates.Gone;
                var notificationLayoutParams = new LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent) { RightMargin = 6.ToSp(Context), TopMargin = 6.ToSp(Context) };
                notificationLayoutParams.AddRule(LayoutRules.AlignParentTop);
                notificationLayoutParams.AddRule(LayoutRules.AlignParentEnd);
                AddView(_notificationIcon, notificationLayoutParams);
            }

            public bool ShowNotificationIcon
            {
                // Reads as true only when the badge is Visible, so both Gone and Invisible count
                // as hidden.
                get => _notificationIcon.Visibility == ViewStates.Visible;
                set => _notificationIcon.SetGone(!value);
            }

            public Java.Lang.ICharSequence TextFormatted
            {
                get => _iconView.TextFormatted;
                set => _iconView.TextFormatted = value;
            }

            public Java.Lang.ICharSequence NameFormatted
            {
                get => _titleView.TextFormatted;
                set => _titleView.TextFormatted = value;
            }

            protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
            {
                base.OnMeasure(widthMeasureSpec, heightMeasureSpec);

                // Re-measure if we went beyond our maximum size.
                if (_indicator._maxTabWidth > 0 && MeasuredWidth > _indicator._maxTabWidth)
                {
                    base.OnMeasure(MeasureSpec.MakeMeasureSpec(_indicator._maxTabWidth, MeasureSpecMode.Exactly), heightMeasureSpec);
                }
            }

            /// <summary>
            /// Page position this tab switches the pager to; AddTab sets it and the click handler
            /// reads it.
            /// </summary>
            public int Index
            {
                get;
                set;
            }
        }
    }
}
