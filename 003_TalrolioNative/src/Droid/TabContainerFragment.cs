/*
 * Builds and drives a faction's bottom tab bar, turning the view model's tab display maps into
 * view pagers whose pages are child fragments and whose footer indicators show icon, label and
 * badge per tab. In engage mode the engage map fills a primary pager, and when a mini header and a
 * More tab exist the staff map fills a secondary pager that the More button slides into view;
 * staff mode binds only the staff map. BindTabs fills the FragmentMap lists, and each list's order
 * is the page index used by the adapters, the page-change listener, the title formatters, the
 * badge pass and navigation. TabPageListener switches which pager is the visible pane, updates the
 * mini header and parks the other pager on its last page. Resume and visibility callbacks refresh
 * badges and the bottom action button, which opens a survey intro, the survey offerwall or
 * billing.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using DK.Ostebaronen.Droid.ViewPagerIndicator;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.Native.Droid;
using Talrolio.Native.App.Config;
using AndroidX.ViewPager.Widget;
using System.Collections.Generic;
using System;
using S = Android.Text.Style;
using System.Linq;
using Android.Animation;
using Java.IO;
using Android.OS;
using System.Drawing;
using Plugin.Media.Abstractions;
using Talrolio.Native.Droid.Activities.Suzy;
using Intent = Android.Content.Intent;

namespace Talrolio.Native.Droid
{
    public class TabContainerFragment : BaseFragment
    {
        #region Constants
        /// <summary>
        /// Request code passed when the survey intro bulletin screen is started from
        /// NavigateToBillingOrSurveys; OnActivityResult matches it and opens the survey wall only
        /// when that screen returns an Ok result.
        /// </summary>
        public const int OFFERWALL_INTRO_REQUEST = 179;
        #endregion

        #region Fields
        /// <summary>
        /// Engage tabs in page order, so index i here is page i of vwPagerEngage and tab i of
        /// tpIndicatorEngage. Created only in engage mode during OnViewCreated and stays null in
        /// staff mode, which is why NavigateToSection reads it with a null-conditional.
        /// </summary>
        private List<FragmentMap> _fragmentMapsEngage;
        /// <summary>
        /// Staff tabs in page order. In staff mode they back vwPagerStaff; in engage mode they
        /// exist only when HasMoreButton is true and back vwPagerEngageSecondary, with one extra
        /// empty placeholder page appended at the end.
        /// </summary>
        private List<FragmentMap> _fragmentMapsStaff;
        /// <summary>
        /// Page-change listener built by BindTabs for the engage indicator; each BindTabs call for
        /// that indicator replaces it.
        /// </summary>
        private TabPageListener _listenerEngage;
        /// <summary>
        /// Page-change listener built by BindTabs for the staff indicator, used both for the staff
        /// pager in staff mode and for the secondary pager in engage mode.
        /// </summary>
        private TabPageListener _listenerStaff;
        #endregion

        #region Constructor
        /// <summary>
        /// Both values must be set before the view is created, since IsEngage picks the layout in
        /// OnCreateView and TalrolioFragment supplies the view model, survey manager and child
        /// fragment manager used while binding.
        /// </summary>
        public TabContainerFragment(TalrolioFragment talrolioFragment, bool isEngage)
            : base(nameof(TabContainerFragment))
        {
            TalrolioFragment = talrolioFragment;
            IsEngage = isEngage;
        }
        #endregion

        #region Protected Properties
        /// <summary>
        /// Each control property below resolves its view by resource id through GetControl on every
        /// read. Which controls exist depends on the layout inflated for the mode, and
        /// SyncNotifications checks the indicators for null before using them.
        /// </summary>
        protected CoreFooterTabPageIndicator tpIndicatorStaff => GetControl<CoreFooterTabPageIndicator>(Resource.Id.tpIndicatorStaff);
        protected CoreViewPager vwPagerStaff => GetControl<CoreViewPager>(Resource.Id.vwPagerStaff);

        /// <summary>
        /// The More button with its label, icon and badge text; BindTabs fills the label and icon
        /// from the More tab's config and SyncMoreButton swaps its colors.
        /// </summary>
        protected RelativeLayout btnMore => GetControl<RelativeLayout>(Resource.Id.btnMore);
        protected TextView lblMore => GetControl<TextView>(Resource.Id.lblMore);
        protected TextView lblMoreIcon => GetControl<TextView>(Resource.Id.lblMoreIcon);
        protected TextView lblMoreNotification => GetControl<TextView>(Resource.Id.lblMoreNotification);

        protected CoreFooterTabPageIndicator tpIndicatorEngage => GetControl<CoreFooterTabPageIndicator>(Resource.Id.tpIndicatorEngage);
        protected CoreViewPager vwPagerEngage => GetControl<CoreViewPager>(Resource.Id.vwPagerEngage);
        /// <summary>
        /// Second pager used only in engage mode to host the staff tabs behind the More button; it
        /// is set Gone when there is no More button.
        /// </summary>
        protected CoreViewPager vwPagerEngageSecondary => GetControl<CoreViewPager>(Resource.Id.vwPagerEngageSecondary);

        /// <summary>
        /// vwBottomTabs is the bar ToggleMore animates, and vwBottomGuide supplies the resting Y
        /// that the animation offsets from.
        /// </summary>
        protected RelativeLayout vwBottomTabs => GetControl<RelativeLayout>(Resource.Id.vwBottomTabs);
        protected View vwBottomGuide => GetControl<View>(Resource.Id.vwBottomGuide);

        /// <summary>
        /// Floating bottom action; SyncFab decides whether it is shown and what lblFabText says,
        /// and its click runs NavigateToBillingOrSurveys.
        /// </summary>
        protected LinearLayout vwBottomFab => GetControl<LinearLayout>(Resource.Id.vwBottomFab);
        protected TextView lblFabText => GetControl<TextView>(Resource.Id.lblFabText);
        #endregion

        #region Public Properties
        /// <summary>
        /// True while the tab bar is slid up for the More pane; ToggleMore compares against it so
        /// repeated requests for the same state do nothing.
        /// </summary>
        public bool IsShowingMore { get; set; }
        public bool IsEngage { get; set; }
        /// <summary>
        /// Result of binding the engage map: true only when the view model uses a mini header and
        /// the engage map has a visible More tab. It decides whether the staff list and secondary
        /// pager are built and whether SyncNotifications updates the More badge.
        /// </summary>
        public bool HasMoreButton { get; set; }
        /// <summary>
        /// True while the secondary (staff) pager is the visible pane in engage mode.
        /// TabPageListener sets it, and SyncMoreButton, CurrentPageFragment, ScrollToTop and
        /// OnMadeVisibleInPager read it to pick which list and pager are current.
        /// </summary>
        public bool IsMoreButtonSelected { get; set; }
        public TalrolioFragment TalrolioFragment { get; set; }
        /// <summary>
        /// Forwards to the parent fragment on every read, so the parent must be assigned before any
        /// binding or syncing runs.
        /// </summary>
        public TalrolioViewModel ViewModel => TalrolioFragment.ViewModel;
        #endregion

        #region Private Properties
        /// <summary>
        /// Adapters kept per indicator group; BindTabs assigns one or the other depending on which
        /// indicator it was given.
        /// </summary>
        private CoreFragmentPagerAdapter _pagerAdapterStaff { get; set; }
        private CoreFragmentPagerAdapter _pagerAdapterEngage { get; set; }
        #endregion

        #region Overrides
        /// <summary>
        /// Forwarded from the parent and allowed to be null; SyncFab and NavigateToBillingOrSurveys
        /// check it before reading survey state.
        /// </summary>
        public Surveys.SurveyManager SurveyManager => TalrolioFragment.SurveyManager;

        /// <summary>
        /// Picks the engage or staff layout by IsEngage, so the controls available to the rest of
        /// the class depend on this choice. The layout is inflated with a null root and the
        /// container is not used.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return ExecuteFunction(nameof(OnCreateView), () =>
            {
                if (IsEngage)
                    return inflater.Inflate(Resource.Layout.frag_container_engage, null);
                else
                    return inflater.Inflate(Resource.Layout.frag_container_staff, null);
            });
        }

        /// <summary>
        /// Selects the tab whose config content equals contentType with a smooth scroll, and does
        /// nothing when no bound tab has that content. It only moves a pager; it does not itself
        /// set IsMoreButtonSelected or call SyncMoreButton.
        /// </summary>
        public void NavigateToSection(UIContentType contentType)
        {
            ExecuteMethod(nameof(NavigateToSection), () =>
            {
                // Engage tabs take precedence. A tab's pager index is its place in its list, since
                // hidden tabs get no page; a list this container did not bind is null.
                var mapEngage = _fragmentMapsEngage?.FirstOrDefault(x => x.Config.Content == contentType);
                // In engage mode staff tabs live in vwPagerEngageSecondary, so a staff match is
                // sent there; in staff mode it goes to vwPagerStaff.
                var mapStaff = _fragmentMapsStaff?.FirstOrDefault(x => x.Config.Content == contentType);

                // For example, if the engage list holds Bulletins, More, Forum in that order,
                // asking for Forum selects page 2 of vwPagerEngage.
                if (mapEngage != null)
                    vwPagerEngage.SetCurrentItem(_fragmentMapsEngage.IndexOf(mapEngage), true);
                else if (mapStaff != null)
                    (IsEngage ? vwPagerEngageSecondary : vwPagerStaff).SetCurrentItem(_fragmentMapsStaff.IndexOf(mapStaff), true);
            });
        }

        /// <summary>
        /// Binds the tab lists after the base class has set up the view. The engage branch must
        /// bind the engage map first because its return value decides whether the staff map is
        /// bound at all.
        /// </summary>
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            ExecuteMethod(nameof(OnViewCreated), () =>
            {
                base.OnViewCreated(view, savedInstanceState);

                // populate the tabs
                if (IsEngage)
                {
                    // A fresh list per view creation, so recreating the view does not append tabs
                    // to the previous binding.
                    _fragmentMapsEngage = new List<FragmentMap>();
                    // This is the initial pass, which also sets the header and More button; it
                    // returns true only when the More button was shown.
                    HasMoreButton = BindTabs(IsEngage, ViewModel.EngageDisplayMap, _fragmentMapsEngage, vwPagerEngage, tpIndicatorEngage, true);

                    if (HasMoreButton)
                    {
                        // Second, non-initial pass for the staff map: it appends the empty
                        // placeholder page and gives the listener the pager so selections switch
                        // panes.
                        _fragmentMapsStaff = new List<FragmentMap>();
                        BindTabs(IsEngage, ViewModel.StaffDisplayMap, _fragmentMapsStaff, vwPagerEngageSecondary, tpIndicatorStaff, false);

                        // Parks the secondary pager on its placeholder page without animation, so
                        // no real staff tab is current until the user picks one.
                        vwPagerEngageSecondary.SetCurrentItem(vwPagerEngageSecondary.Adapter.Count - 1, false);
                    }
                    else
                        vwPagerEngageSecondary.Visibility = ViewStates.Gone;
                }
                else
                {
                    // Staff mode binds only the staff map, as an initial pass, onto vwPagerStaff.
                    _fragmentMapsStaff = new List<FragmentMap>();
                    BindTabs(IsEngage, ViewModel.StaffDisplayMap, _fragmentMapsStaff, vwPagerStaff, tpIndicatorStaff, true);
                }

                if (IsEngage)
                {
                    // Only engage mode wires the bottom action button and syncs it; SyncFab also
                    // returns early outside engage mode.
                    vwBottomFab.Click += vwBottomFab_Click;
                    SyncFab();
                }
            });
        }

        /// <summary>
        /// Builds one FragmentMap per visible tab in map, appends them to fragmentMaps, then
        /// creates an adapter, attaches it to pager and indicator and installs a page-change
        /// listener. initialPass marks the primary binding, which also sets the header and More
        /// button. Returns true only when the More button was shown on that pass.
        /// </summary>
        protected bool BindTabs(bool engage, Dictionary<TalrolioViewModel.TabPosition, TalrolioViewModel.TabConfig> map, List<FragmentMap> fragmentMaps, CoreViewPager pager, CoreFooterTabPageIndicator indicator, bool initialPass)
        {
            return ExecuteFunction(nameof(BindTabs), () =>
            {
                // Stays false on non-initial passes, since only the initial pass can show the More
                // button.
                var hasMore = false;
                // Holds the config of the More tab, if any, so its text and icon can be copied
                // onto the More button after the loop.
                TalrolioViewModel.TabConfig moreTab = null;

                // Walking the enum values, in ascending value order, rather than the dictionary
                // makes page order follow TabPosition order no matter how the map was filled.
                var enumValues = Enum.GetValues(typeof(TalrolioViewModel.TabPosition));
                foreach (var position in enumValues)
                {
                    // Positions missing from the map or marked Hidden get no page, so page indices
                    // count only visible tabs.
                    if (map.ContainsKey((TalrolioViewModel.TabPosition)position) && !map[(TalrolioViewModel.TabPosition)position].Hidden)
                    {
                        var tabConfig = map[(TalrolioViewModel.TabPosition)position];

                        // Each case adds exactly one FragmentMap; a content type with no case here
                        // adds nothing, and that tab then has no page and no index.
                        switch (map[(TalrolioViewModel.TabPosition)position].Content)
                        {
                            // The More tab gets an EmptyFragment as its page; its config is
                            // remembered for labelling the More button.
                            case UIContentType.More:
                                moreTab = tabConfig;
                                fragmentMaps.Add(new FragmentMap()
                                {
                                    Config = tabConfig,
                                    Fragment = new EmptyFragment()
                                });
                                break;
                            case UIContentType.Bulletins:
                                fragmentMaps.Add(new FragmentMap()
                                {
                                    Config = tabConfig,
                                    Fragment = new BulletinsFragment(ViewModel.Faction, (int)tabConfig.Position),
                                });
                                break;
                            case UIContentType.Documents:
                                fragmentMaps.Add(new FragmentMap()
                                {
                                    Config = tabConfig,
                                    Fragment = new DocumentsFragment(ViewModel.Faction, (int)tabConfig.Position),
                                });
                                break;
                            case UIContentType.Forms:
                                fragmentMaps.Add(new FragmentMap()
                                {
                                    Config = tabConfig,
                                    Fragment = new FormsFragment(ViewModel.Faction, (int)tabConfig.Position),
                                });
                                break;
                            case UIContentType.Occasions:
                                fragmentMaps.Add(new FragmentMap()
                                {
                                    Config = tabConfig,
                                    Fragment = new OccasionsFragment(ViewModel.Faction, (int)tabConfig.Position),
                                });
                                break;
                            case UIContentType.Forum:
                                fragmentMaps.Add(new FragmentMap()
                                {
                                    Config = tabConfig,
                                    Fragment = new ForumFragment(ViewModel.Faction, (int)tabConfig.Position, null),
                                });
                                break;
                            case UIContentType.Conversations:
                                fragmentMaps.Add(new FragmentMap()
                                {
                                    Config = tabConfig,
                                    Fragment = new ConversationsFragment(this, ViewModel.Faction, (int)tabConfig.Position),
                                });
                                break;
                            case UIContentType.Programs:
                                fragmentMaps.Add(new FragmentMap()
                                {
                                    Config = tabConfig,
                                    Fragment = new ProgramsFragment(ViewModel.Faction, (int)tabConfig.Position),
                                });
                                break;
                            case UIContentType.Directory:
                                fragmentMaps.Add(new FragmentMap()
                                {
                                    Config = tabConfig,
                                    Fragment = new DirectoryFragment(ViewModel.Faction, (int)tabConfig.Position),
                                });
                                break;
                            case UIContentType.Notifications:
                                fragmentMaps.Add(new FragmentMap()
                                {
                                    Config = tabConfig,
                                    Fragment = new NotificationsFragment(ViewModel.Faction, (int)tabConfig.Position),
                                });
                                break;
                            case UIContentType.Groups:
                                fragmentMaps.Add(new FragmentMap()
                                {
                                    Config = tabConfig,
                                    Fragment = new GroupsFragment(TalrolioFragment, ViewModel.Faction, (int)tabConfig.Position),
                                });
                                break;
                            case UIContentType.Social:
                                // The Social fragment is also handed to the parent through
                                // ReplaceExploreFragment, so the parent refers to the same
                                // instance shown in this pager.
                                var fragSocial = new SocialFragment(TalrolioFragment);
                                fragmentMaps.Add(new FragmentMap()
                                {
                                    Config = tabConfig,
                                    Fragment = fragSocial
                                });
                                TalrolioFragment.ReplaceExploreFragment(fragSocial);
                                break;
                            // Every Stack_ tab uses StackFragment, told which stack it shows by
                            // passing the tab's content type.
                            case UIContentType.Stack_1:
                                fragmentMaps.Add(new FragmentMap()
                                {
                                    Config = tabConfig,
                                    Fragment = new StackFragment(ViewModel.Faction, map[(TalrolioViewModel.TabPosition)position].Content, (int)tabConfig.Position),
                                });
                                break;
                            case UIContentType.Stack_2:
                                fragmentMaps.Add(new FragmentMap()
                                {
                                    Config = tabConfig,
                                    Fragment = new StackFragment(ViewModel.Faction, map[(TalrolioViewModel.TabPosition)position].Content, (int)tabConfig.Position),
                                });
                                break;
                            case UIContentType.Stack_3:
                                fragmentMaps.Add(new FragmentMap()
                                {
                                    Config = tabConfig,
                                    Fragment = new StackFragment(ViewModel.Faction, map[(TalrolioViewModel.TabPosition)position].Content, (int)tabConfig.Position),
                                });
                                break;
                            case UIContentType.Stack_4:
                                fragmentMaps.Add(new FragmentMap()
                                {
                                    Config = tabConfig,
                                    Fragment = new StackFragment(ViewModel.Faction, map[(TalrolioViewModel.TabPosition)position].Content, (int)tabConfig.Position),
                                });
                                break;
                            case UIContentType.Stack_5:
                                fragmentMaps.Add(new FragmentMap()
                                {
                                    Config = tabConfig,
                                    Fragment = new StackFragment(ViewModel.Faction, map[(TalrolioViewModel.TabPosition)position].Content, (int)tabConfig.Position),
                                });
                                break;
                            case UIContentType.Stack_6:
                                fragmentMaps.Add(new FragmentMap()
                                {
                                    Config = tabConfig,
                                    Fragment = new StackFragment(ViewModel.Faction, map[(TalrolioViewModel.TabPosition)position].Content, (int)tabConfig.Position),
                                });
                                break;
                            // Topic_1 to Topic_6 all use TopicFragment, each paired with a
                            // different TopicType value that is passed as an int.
                            case UIContentType.Topic_1:
                                fragmentMaps.Add(new FragmentMap()
                                {
                                    Config = tabConfig,
                                    Fragment = new TopicFragment(ViewModel.Faction, map[(TalrolioViewModel.TabPosition)position].Content, (int)tabConfig.Position, (int)TalrolioViewModel.TopicType.Calendar)
                                });
                                break;
                            case UIContentType.Topic_2:
                                fragmentMaps.Add(new FragmentMap()
                                {
                                    Config = tabConfig,
                                    Fragment = new TopicFragment(ViewModel.Faction, map[(TalrolioViewModel.TabPosition)position].Content, (int)tabConfig.Position, (int)TalrolioViewModel.TopicType.Conversations)
                                });
                                break;
                            case UIContentType.Topic_3:
                                fragmentMaps.Add(new FragmentMap()
                                {
                                    Config = tabConfig,
                                    Fragment = new TopicFragment(ViewModel.Faction, map[(TalrolioViewModel.TabPosition)position].Content, (int)tabConfig.Position, (int)TalrolioViewModel.TopicType.Deals)
                                });
                                break;
                            case UIContentType.Topic_4:
                                fragmentMaps.Add(new FragmentMap()
                                {
                                    Config = tabConfig,
                                    Fragment = new TopicFragment(ViewModel.Faction, map[(TalrolioViewModel.TabPosition)position].Content, (int)tabConfig.Position, (int)TalrolioViewModel.TopicType.Docs)
                                });
                                break;
                            case UIContentType.Topic_5:
                                fragmentMaps.Add(new FragmentMap()
                                {
                                    Config = tabConfig,
                                    Fragment = new TopicFragment(ViewModel.Faction, map[(TalrolioViewModel.TabPosition)position].Content, (int)tabConfig.Position, (int)TalrolioViewModel.TopicType.Programs)
                                });
                                break;
                            case UIContentType.Topic_6:
                                fragmentMaps.Add(new FragmentMap()
                                {
                                    Config = tabConfig,
                                    Fragment = new TopicFragment(ViewModel.Faction, map[(TalrolioViewModel.TabPosition)position].Content, (int)tabConfig.Position, (int)TalrolioViewModel.TopicType.Resources)
                                });
                                break;
                            // The three Entity content types share one case and differ only in the
                            // content type passed to EntityFragment.
                            case UIContentType.Entity_1:
                            case UIContentType.Entity_2:
                            case UIContentType.Entity_3:
                                fragmentMaps.Add(new FragmentMap()
                                {
                                    Config = tabConfig,
                                    Fragment = new EntityFragment(ViewModel.Faction, map[(TalrolioViewModel.TabPosition)position].Content, (int)tabConfig.Position)
                                });
                                break;
                            // ForumGroup_1 to ForumGroup_6 use ForumFragment with a BulletinType
                            // value, whereas the plain Forum tab passes null for that argument.
                            case UIContentType.ForumGroup_1:
                                fragmentMaps.Add(new FragmentMap()
                                {
                                    Config = tabConfig,
                                    Fragment = new ForumFragment(ViewModel.Faction, (int)tabConfig.Position, (int)TalrolioViewModel.BulletinType.Bulletins)
                                });
                                break;
                            case UIContentType.ForumGroup_2:
                                fragmentMaps.Add(new FragmentMap()
                                {
                                    Config = tabConfig,
                                    Fragment = new ForumFragment(ViewModel.Faction, (int)tabConfig.Position, (int)TalrolioViewModel.BulletinType.Docs)
                                });
                                break;
                            case UIContentType.ForumGroup_3:
                                fragmentMaps.Add(new FragmentMap()
                                {
                                    Config = tabConfig,
                                    Fragment = new ForumFragment(ViewModel.Faction, (int)tabConfig.Position, (int)TalrolioViewModel.BulletinType.Forms)
                                });
                                break;
                            case UIContentType.ForumGroup_4:
                                fragmentMaps.Add(new FragmentMap()
                                {
                                    Config = tabConfig,
                                    Fragment = new ForumFragment(ViewModel.Faction, (int)tabConfig.Position, (int)TalrolioViewModel.BulletinType.Occasions)
                                });
                                break;
                            case UIContentType.ForumGroup_5:
                                fragmentMaps.Add(new FragmentMap()
                                {
                                    Config = tabConfig,
                                    Fragment = new ForumFragment(ViewModel.Faction, (int)tabConfig.Position, (int)TalrolioViewModel.BulletinType.Programs)
                                });
                                break;
                            case UIContentType.ForumGroup_6:
                                fragmentMaps.Add(new FragmentMap()
                                {
                                    Config = tabConfig,
                                    Fragment = new ForumFragment(ViewModel.Faction, (int)tabConfig.Position, (int)TalrolioViewModel.BulletinType.Resources)
                                });
                                break;
                            // Group_1 to Group_3 use GroupTabFragment with a GroupType value; the
                            // plain Groups tab uses GroupsFragment, which also takes the parent
                            // fragment.
                            case UIContentType.Group_1:
                                fragmentMaps.Add(new FragmentMap()
                                {
                                    Config = tabConfig,
                                    Fragment = new GroupTabFragment(ViewModel.Faction, (int)tabConfig.Position, (int)TalrolioViewModel.GroupType.Directory)
                                });
                                break;
                            case UIContentType.Group_2:
                                fragmentMaps.Add(new FragmentMap()
                                {
                                    Config = tabConfig,
                                    Fragment = new GroupTabFragment(ViewModel.Faction, (int)tabConfig.Position, (int)TalrolioViewModel.GroupType.Joined)
                                });
                                break;
                            case UIContentType.Group_3:
                                fragmentMaps.Add(new FragmentMap()
                                {
                                    Config = tabConfig,
                                    Fragment = new GroupTabFragment(ViewModel.Faction, (int)tabConfig.Position, (int)TalrolioViewModel.GroupType.Unjoined)
                                });
                                break;
                            // Map_1 to Map_3 use MapFragment with a MapType value passed as an
                            // int.
                            case UIContentType.Map_1:
                                fragmentMaps.Add(new FragmentMap()
                                {
                                    Config = tabConfig,
                                    Fragment = new MapFragment(ViewModel.Faction, (int)tabConfig.Position, (int)TalrolioViewModel.MapType.Givers)
                                });
                                break;
                            case UIContentType.Map_2:
                                fragmentMaps.Add(new FragmentMap()
                                {
                                    Config = tabConfig,
                                    Fragment = new MapFragment(ViewModel.Faction, (int)tabConfig.Position, (int)TalrolioViewModel.MapType.Locations)
                                });
                                break;
                            case UIContentType.Map_3:
                                fragmentMaps.Add(new FragmentMap()
                                {
                                    Config = tabConfig,
                                    Fragment = new MapFragment(ViewModel.Faction, (int)tabConfig.Position, (int)TalrolioViewModel.MapType.Vendors)
                                });
                                break;
                        }
                    }
                }

                // Only the secondary staff pass appends this empty page, and TabPageListener
                // treats the last page of that pager as non-content. Its position is one past the
                // last bound tab's, for example 4 becomes 5. It reads the last entry, so at least
                // one staff tab must have been bound.
                if (!initialPass && indicator == tpIndicatorStaff)
                {
                    // placeholder
                    fragmentMaps.Add(new FragmentMap()
                    {
                        Config = new TalrolioViewModel.TabConfig()
                        {
                            Position = (TalrolioViewModel.TabPosition)((int)fragmentMaps[fragmentMaps.Count - 1].Config.Position + 1),
                            Color = string.Empty,
                            Text = string.Empty,
                            Icon = string.Empty,
                            Content = UIContentType.Empty,
                            Hidden = false,
                        },
                        Fragment = new EmptyFragment(),
                    });
                }

                // Header and More button setup happens once, on the primary binding only.
                if (initialPass)
                {
                    // Without a mini header the dashboard shows the full faction header; the small
                    // logo URL is passed only when enable_tab_logo is set, otherwise an empty
                    // string.
                    if (!ViewModel.MiniHeader)
                    {
                        var profileSmallImageUrl = string.Empty;

                        if (ViewModel.Faction.config.enable_tab_logo)
                            profileSmallImageUrl = ViewModel.Faction.logo.GetImageSmall();

                        ((Activity as IDashboardActivity)).SetHeaderTitle(ViewModel.Faction.faction_id, ViewModel.Faction.display_name, profileSmallImageUrl);
                    }

                    // The More button appears only when both a mini header is used and the map
                    // contained a visible More tab; otherwise it is hidden and hasMore stays
                    // false.
                    if (ViewModel.MiniHeader && moreTab != null)
                    {
                        lblMore.Text = moreTab.Text;
                        lblMoreIcon.Text = moreTab.Icon;

                        // The click handler is added here on each initial pass, so binding again
                        // on the same button view adds another handler.
                        btnMore.Click += btnMore_Click;
                        btnMore.SetGone(false);
                        hasMore = true;
                    }
                    else
                        btnMore.SetGone(true);
                }

                // bind the fragments
                string[] icons = fragmentMaps.Select(x => x.Config.Icon).ToArray();
                BaseFragment[] fragments = fragmentMaps.Select(x => x.Fragment).ToArray();
                // The adapter uses the parent's ChildFragmentManager, so the tab fragments are
                // children of TalrolioFragment, not of this container.
                var adapter = new CoreFragmentPagerAdapter(TalrolioFragment.ChildFragmentManager, fragments, icons);
                // The engage indicator gets formatters that read _fragmentMapsEngage; every other
                // indicator gets the staff formatters reading _fragmentMapsStaff, which must
                // therefore match the list passed in.
                if (indicator == tpIndicatorEngage)
                {
                    adapter.GetPageTitleFormattedMethod = GetPageTitleFormattedEngage;
                    adapter.GetPageNameFormattedMethod = GetPageNameFormattedEngage;
                    _pagerAdapterEngage = adapter;
                }
                else
                {
                    adapter.GetPageTitleFormattedMethod = GetPageTitleFormattedStaff;
                    adapter.GetPageNameFormattedMethod = GetPageNameFormattedStaff;
                    _pagerAdapterStaff = adapter;
                }

                // Swiping is turned off so pages change only through the tab indicator or code,
                // and the offscreen limit equal to the page count keeps every tab's fragment alive
                // once created.
                pager.DisableSwipePaging = true;
                pager.OffscreenPageLimit = fragmentMaps.Count;
                pager.Adapter = adapter;
                // The indicator is attached after the adapter is set, because it builds its tabs
                // from the pager's adapter.
                indicator.SetViewPager(pager);

                // A null selfPager tells TabPageListener there is a single pager with no More pane
                // to coordinate.
                ViewPager selfPager = null;
                // Example: staff mode's initial pass without More leaves it null; the engage pass
                // with More and the secondary staff pass both pass their pager.
                if (hasMore || !initialPass)
                    selfPager = pager;

                if (indicator == tpIndicatorEngage)
                {
                    // The listener is given the field _fragmentMapsEngage rather than the
                    // fragmentMaps argument, so the field must already point to the list being
                    // bound, as OnViewCreated arranges.
                    _listenerEngage = new TabPageListener(this, _fragmentMapsEngage, selfPager);
                    indicator.SetOnPageChangeListener(_listenerEngage);
                }
                else
                {
                    _listenerStaff = new TabPageListener(this, _fragmentMapsStaff, selfPager);
                    indicator.SetOnPageChangeListener(_listenerStaff);
                }

                if (initialPass)
                {
                    // The mini header title starts as the first tab's icon and text, set only when
                    // this container is the parent's current page.
                    if (ViewModel.MiniHeader && this == TalrolioFragment.CurrentPageFragment())
                    {
                        var fragMap = fragmentMaps[0];
                        (Activity as IDashboardActivity).SetMiniHeaderTitle(fragMap.Config.Icon, fragMap.Config.Text);
                    }
                }

                return hasMore;
            });
        }
        #endregion

        #region Events
        /// <summary>
        /// Reacts to tab selection on one indicator. A Java.Lang.Object base is needed to implement
        /// the Java page-change interface from C#.
        /// </summary>
        public class TabPageListener : Java.Lang.Object, ViewPager.IOnPageChangeListener
        {
            private List<FragmentMap> _fragmentMap;
            private TabContainerFragment _container;
            /// <summary>
            /// Pager this listener belongs to when a More pane exists; null means a single pager
            /// where every position is a real tab.
            /// </summary>
            private ViewPager _selfPager;

            public TabPageListener(TabContainerFragment container, List<FragmentMap> fragmentMap, ViewPager selfPager)
            {
                _container = container;
                _fragmentMap = fragmentMap;
                _selfPager = selfPager;
            }

            public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels) { }
            public void OnPageScrollStateChanged(int state) { }
            /// <summary>
            /// Resolves the selected tab, and in More mode decides whether it is real content,
            /// switches panes and collapses the bar. It then updates the mini header, notifies the
            /// shown fragment and parks the other pager on its last page.
            /// </summary>
            public void OnPageSelected(int position)
            {
                FragmentMap selectedTab = null;

                // More mode: the last page of either pager is treated as non-content, so selecting
                // it changes no pane and sets no header.
                if (_selfPager != null && _container.vwPagerEngageSecondary != null)
                {
                    bool isContent = false;
                    if (_selfPager == _container.vwPagerEngageSecondary)
                    {
                        // The secondary pager's last page is the appended empty placeholder, so
                        // only earlier positions map to staff tabs.
                        isContent = position != _container.vwPagerEngageSecondary.Adapter.Count - 1;
                        if (isContent)
                            selectedTab = _container._fragmentMapsStaff[position];
                    }
                    if (_selfPager == _container.vwPagerEngage)
                    {
                        // Example: with four engage pages, positions 0 to 2 count as content and
                        // position 3 does not.
                        isContent = position != _container.vwPagerEngage.Adapter.Count - 1;
                        if (isContent)
                            selectedTab = _container._fragmentMapsEngage[position];
                    }

                    // Real content makes its pager the visible pane, recolors the More button and
                    // slides the tab bar back down.
                    if (isContent)
                    {
                        _container.IsMoreButtonSelected = _selfPager == _container.vwPagerEngageSecondary;
                        _container.SyncMoreButton();
                        _container.ToggleMore(false);
                    }
                }
                else
                    selectedTab = _fragmentMap[position];

                // The mini header takes the selected tab's icon and text, and only when the
                // activity is a dashboard.
                if (selectedTab != null)
                {
                    if (_container.ViewModel.MiniHeader)
                    {
                        var dashboard = _container.Activity as IDashboardActivity;
                        if (dashboard != null)
                            dashboard.SetMiniHeaderTitle(selectedTab.Config.Icon, selectedTab.Config.Text);
                    }

                    // Notifies the fragment at the same index in this listener's own list, which
                    // for a More setup is the list backing this pager.
                    _fragmentMap[position].Fragment.OnMadeVisibleInPager();
                }

                if (_selfPager != null)
                {
                    // While the engage pane is showing, the secondary pager is reset to its
                    // placeholder so no staff tab appears selected.
                    if (_selfPager == _container.vwPagerEngage)
                    {
                        // if still in engage need to keep secondary on last raw fragment for positioning
                        if (!_container.IsMoreButtonSelected && _container.vwPagerEngageSecondary != null)
                            _container.vwPagerEngageSecondary.SetCurrentItem(_container.vwPagerEngageSecondary.Adapter.Count - 1, false);
                    }
                    else if (_selfPager == _container.vwPagerEngageSecondary)
                    {
                        // While the staff pane is showing, the engage pager is moved to its last
                        // page without animation.
                        if (_container.IsMoreButtonSelected)
                        {
                            if (_container.vwPagerEngage != null)
                                _container.vwPagerEngage.SetCurrentItem(_container.vwPagerEngage.Adapter.Count - 1, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pairs a tab's config with the fragment shown as its page; list order gives the page
        /// index.
        /// </summary>
        public class FragmentMap
        {
            public BaseFragment Fragment { get; set; }
            public TalrolioViewModel.TabConfig Config { get; set; }
        }
        #endregion

        #region Fragment Events

        /// <summary>
        /// Reacts only to OFFERWALL_INTRO_REQUEST with an Ok result; any other request code or
        /// result code does nothing here.
        /// </summary>
        public override void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            ExecuteMethod(nameof(OnActivityResult), () =>
            {
                base.OnActivityResult(requestCode, resultCode, data);

                if (requestCode == OFFERWALL_INTRO_REQUEST)
                {
                    if (resultCode == (int)Android.App.Result.Ok)
                    {
                        ShowSurveyWall();
                    }
                }
            });
        }

        /// <summary>
        /// Badges and the bottom button are refreshed on every resume, since the cached
        /// notification counts and plan state may have changed.
        /// </summary>
        public override void OnResume()
        {
            ExecuteMethod(nameof(OnResume), () =>
            {
                base.OnResume();

                SyncNotifications();
                SyncFab();
            });
        }

        /// <summary>
        /// When the container becomes the parent's visible page, forwards the call to the child
        /// fragment on the current tab of the current pane and resets the mini header. It does
        /// nothing until the view exists, because the lists are built in OnViewCreated.
        /// </summary>
        public override void OnMadeVisibleInPager()
        {
            ExecuteMethod(nameof(OnMadeVisibleInPager), () =>
            {
                base.OnMadeVisibleInPager();

                if (ViewCreated)
                {
                    // if in pager, show the fragment
                    if (IsEngage)
                    {
                        if (IsMoreButtonSelected)
                        {
                            // The current staff page is read from the staff indicator rather than
                            // the pager.
                            _fragmentMapsStaff[tpIndicatorStaff.CurrentItem].Fragment.OnMadeVisibleInPager();

                            if (ViewModel.MiniHeader)
                            {
                                // The mini header is set from the first entry of the list, not
                                // from the current tab.
                                var fragmentMap = _fragmentMapsStaff[0];
                                (Activity as IDashboardActivity).SetMiniHeaderTitle(fragmentMap.Config.Icon, fragmentMap.Config.Text);
                            }
                        }
                        else
                        {
                            _fragmentMapsEngage[tpIndicatorEngage.CurrentItem].Fragment.OnMadeVisibleInPager();

                            if (ViewModel.MiniHeader)
                            {
                                var fragmentMap = _fragmentMapsEngage[0];
                                (Activity as IDashboardActivity).SetMiniHeaderTitle(fragmentMap.Config.Icon, fragmentMap.Config.Text);
                            }
                        }
                    }
                    else
                    {
                        // Staff mode uses only the staff list, indexed by the staff indicator's
                        // current item.
                        _fragmentMapsStaff[tpIndicatorStaff.CurrentItem].Fragment.OnMadeVisibleInPager();

                        if (ViewModel.MiniHeader)
                        {
                            var fragmentMap = _fragmentMapsStaff[0];
                            (Activity as IDashboardActivity).SetMiniHeaderTitle(fragmentMap.Config.Icon, fragmentMap.Config.Text);
                        }
                    }

                    SyncNotifications();
                }
            });
        }

        /// <summary>
        /// Label text for a staff tab: white by default, switching to the tab's configured hex
        /// color when that tab is the indicator's current item, in the regular font at 11 dip.
        /// </summary>
        protected Java.Lang.ICharSequence GetPageNameFormattedStaff(int position)
        {
            return ExecuteFunction(nameof(GetPageNameFormattedStaff), () =>
            {
                var fragmentMap = _fragmentMapsStaff[position];
                var valueColor = Android.Graphics.Color.White;
                if (tpIndicatorStaff.CurrentItem == position)
                    valueColor = fragmentMap.Config.Color.ConvertHexToColor();

                var text = fragmentMap.Config.Text;
                var textFormatted = new Android.Text.SpannableString(text);
                textFormatted.SetStyleSpan(text, text, TypefaceStyle.Normal, valueColor, FontLoader.GetFont(Context.Assets, CoreAssumptions.FONT_REGULAR), 11.ToDip(Context));
                return textFormatted;
            });
        }

        /// <summary>
        /// Icon glyph for a staff tab, drawn in the icon font at 19 dip; it is transparent unless
        /// the tab is current, so only the selected tab's icon shows.
        /// </summary>
        protected Java.Lang.ICharSequence GetPageTitleFormattedStaff(int position)
        {
            return ExecuteFunction(nameof(GetPageTitleFormattedStaff), () =>
            {
                var fragmentMap = _fragmentMapsStaff[position];
                var valueColor = Android.Graphics.Color.Transparent;
                if (tpIndicatorStaff.CurrentItem == position)
                    valueColor = fragmentMap.Config.Color.ConvertHexToColor();

                var text = fragmentMap.Config.Icon;
                var textIcon = text;
                var textFormatted = new Android.Text.SpannableString(textIcon);
                textFormatted.SetStyleSpan(textIcon, text, TypefaceStyle.Normal, valueColor, FontLoader.GetFont(Context.Assets, CoreAssumptions.FONT_AWESOME), 19.ToDip(Context));
                return textFormatted;
            });
        }

        /// <summary>
        /// Same as the staff label formatter but reading _fragmentMapsEngage and the engage
        /// indicator's current item.
        /// </summary>
        protected Java.Lang.ICharSequence GetPageNameFormattedEngage(int position)
        {
            return ExecuteFunction(nameof(GetPageNameFormattedEngage), () =>
            {
                var fragmentMap = _fragmentMapsEngage[position];
                var valueColor = Android.Graphics.Color.White;
                if (tpIndicatorEngage.CurrentItem == position)
                    valueColor = fragmentMap.Config.Color.ConvertHexToColor();

                var text = fragmentMap.Config.Text;
                var textFormatted = new Android.Text.SpannableString(text);
                textFormatted.SetStyleSpan(text, text, TypefaceStyle.Normal, valueColor, FontLoader.GetFont(Context.Assets, CoreAssumptions.FONT_REGULAR), 11.ToDip(Context));
                return textFormatted;
            });
        }

        /// <summary>
        /// Same as the staff icon formatter, transparent unless current, but reading the engage
        /// list and indicator.
        /// </summary>
        protected Java.Lang.ICharSequence GetPageTitleFormattedEngage(int position)
        {
            return ExecuteFunction(nameof(GetPageTitleFormattedEngage), () =>
            {
                var fragmentMap = _fragmentMapsEngage[position];
                var valueColor = Android.Graphics.Color.Transparent;
                if (tpIndicatorEngage.CurrentItem == position)
                    valueColor = fragmentMap.Config.Color.ConvertHexToColor();

                var text = fragmentMap.Config.Icon;
                var textIcon = text;
                var textFormatted = new Android.Text.SpannableString(textIcon);
                textFormatted.SetStyleSpan(textIcon, text, TypefaceStyle.Normal, valueColor, FontLoader.GetFont(Context.Assets, CoreAssumptions.FONT_AWESOME), 19.ToDip(Context));
                return textFormatted;
            });
        }

        /// <summary>
        /// Shows exactly one of the two engage pagers and inverts the More button's colors: white
        /// background with active-colored text while the staff pane is selected, and active
        /// background with white text otherwise.
        /// </summary>
        protected void SyncMoreButton()
        {
            ExecuteMethod(nameof(SyncMoreButton), () =>
            {
                if (IsMoreButtonSelected)
                {
                    vwPagerEngage.Visibility = ViewStates.Gone;
                    vwPagerEngageSecondary.Visibility = ViewStates.Visible;

                    btnMore.SetBackgroundColor(Android.Graphics.Color.White);
                    lblMore.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
                    lblMoreIcon.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
                }
                else
                {
                    vwPagerEngage.Visibility = ViewStates.Visible;
                    vwPagerEngageSecondary.Visibility = ViewStates.Gone;

                    btnMore.SetBackgroundColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
                    lblMore.SetTextColor(Android.Graphics.Color.White);
                    lblMoreIcon.SetTextColor(Android.Graphics.Color.White);
                }
            });
        }
        #endregion

        /// <summary>
        /// Opens the survey offerwall for the current faction with a slide-up animation, scheduling
        /// the launch on the main thread because it can be reached after an async wait or an
        /// activity result.
        /// </summary>
        protected void ShowSurveyWall()
        {
            ExecuteMethodOrSkip(nameof(ShowSurveyWall), () =>
            {
                ExecuteMethodOnMainThread(nameof(ShowSurveyWall), () =>
                {
                    var route = SuzyOfferwallActivity.CreateRoute(ViewModel.Faction);
                    this.StartActivity<SuzyOfferwallActivity, FactionPublic>(route, true, Resource.Animation.activity_slide_up, Resource.Animation.activity_slide_down);
                });
            });
        }

        #region Events
        /// <summary>
        /// Scrolls the tab on the current pane back to top when the header is tapped; nothing
        /// happens if that fragment is null.
        /// </summary>
        public void OnHeaderClicked()
        {
            ExecuteMethod(nameof(OnHeaderClicked), () =>
            {
                var fragment = CurrentPageFragment();
                if (fragment != null)
                    fragment.ScrollToTop();
            });
        }

        /// <summary>
        /// Picks the list and pager for the visible pane: the secondary pager with the staff list
        /// when More is selected, else the engage pager with the engage list, and in staff mode
        /// vwPagerStaff with the staff list.
        /// </summary>
        public BaseFragment CurrentPageFragment()
        {
            return ExecuteFunction(nameof(CurrentPageFragment), () =>
            {
                if (IsEngage)
                {
                    if (IsMoreButtonSelected)
                        return _fragmentMapsStaff[vwPagerEngageSecondary.CurrentItem].Fragment;
                    else
                        return _fragmentMapsEngage[vwPagerEngage.CurrentItem].Fragment;
                }
                else
                    return _fragmentMapsStaff[vwPagerStaff.CurrentItem].Fragment;
            });
        }

        /// <summary>
        /// True when the parent's current page is this container instance.
        /// </summary>
        public bool IsCurrentPageInParent()
        {
            return ExecuteFunction(nameof(IsCurrentPageInParent), () =>
            {
                return TalrolioFragment.CurrentPageFragment() == this;
            });
        }

        /// <summary>
        /// Same selection of current fragment as CurrentPageFragment, followed by ScrollToTop on it
        /// when it is not null.
        /// </summary>
        public override void ScrollToTop()
        {
            ExecuteMethod(nameof(ScrollToTop), () =>
            {
                if (IsEngage)
                {
                    BaseFragment fragment = null;
                    if (IsMoreButtonSelected)
                    {
                        fragment = _fragmentMapsStaff[vwPagerEngageSecondary.CurrentItem].Fragment;
                    }
                    else
                    {
                        fragment = _fragmentMapsEngage[vwPagerEngage.CurrentItem].Fragment;
                    }

                    if (fragment != null)
                        fragment.ScrollToTop();
                }
                else
                {
                    var fragment = _fragmentMapsStaff[vwPagerStaff.CurrentItem].Fragment;
                    if (fragment != null)
                        fragment.ScrollToTop();
                }
            });
        }
        #endregion

        #region Notifications
        /// <summary>
        /// Applies cached notification counts to the tab badges. It stops early when the view model
        /// or view is missing, since the indicators and lists only exist after the view is created.
        /// </summary>
        public void SyncNotifications()
        {
            ExecuteMethod(nameof(SyncNotifications), () =>
            {
                if (ViewModel == null || View == null)
                    return;

                // Counts come from the app's notification cache for this faction, not from a
                // network call.
                var info = TalrolioApp.NotificationResultCacheGet(ViewModel.Faction.faction_id);

                if (IsEngage)
                {
                    if (tpIndicatorEngage != null)
                    {
                        ApplyNotification(_fragmentMapsEngage, tpIndicatorEngage, info);

                        if (HasMoreButton)
                        {
                            // The More button's badge is shown when any staff tab behind it has a
                            // badge.
                            var show = ApplyNotification(_fragmentMapsStaff, tpIndicatorStaff, info);
                            lblMoreNotification.SetGone(!show);
                        }
                    }
                }
                else
                {
                    if (tpIndicatorStaff != null)
                        ApplyNotification(_fragmentMapsStaff, tpIndicatorStaff, info);
                }
            });
        }
        /// <summary>
        /// Shows or hides the bottom action button and sets its text, on the main thread. It runs
        /// only once the view exists and only in engage mode, because only the engage layout wires
        /// this button.
        /// </summary>
        public void SyncFab()
        {
            ExecuteMethodOnMainThread(nameof(SyncFab), () =>
            {
                if (!ViewCreated)
                    return;

                if (!IsEngage)
                    return;

                // The faction read here is the account's default faction, which may differ from
                // the view model's faction used for the survey check below.
                var faction = Container.TalrolioApp.CurrentAccount.GetFaction(CoreAssumptions.DEFAULT_FACTION);

                // tier fab

                if (faction != null && faction.config.tier_fab_enabled)
                {
                    // The plan from GetMax on the faction's public terms decides the button; with
                    // no plan the button is hidden.
                    var plan = faction.terms_public.GetMax();

                    if (plan != null)
                    {
                        // The button shows when the plan is a free-tier seat, or when the HideFab
                        // preference is off; a null free-tier flag counts as false.
                        if ((plan.seat_is_free_tier ?? false) || !TalrolioApp.AppPreferences.HideFab)
                        {
                            lblFabText.Text = plan.plan_name;

                            // Falls back to the plan's name when the plan name leaves the label
                            // empty.
                            if (string.IsNullOrEmpty(lblFabText.Text))
                                lblFabText.Text = plan.name;

                            vwBottomFab.SetGone(false);
                        }
                        else
                            vwBottomFab.SetGone(true);
                    }
                    else
                        vwBottomFab.SetGone(true);
                }
                else if (ViewModel.Faction.config.survey_enabled && SurveyManager != null)
                {
                    // Survey mode shows the button only after the survey account has loaded; until
                    // then it stays hidden.
                    if (SurveyManager.LoadedSuzyAccount)
                    {
                        var label = lblFabText.Text;

                        // Without missions the label is the donations text, otherwise the
                        // donations-available text. A faction config value, when present, is used
                        // as both the lookup token and its own fallback; otherwise the built-in
                        // token and English default are used.
                        if (!SurveyManager.HasMissions)
                        {
                            if (!string.IsNullOrWhiteSpace(faction?.config.donations))
                                label = TalrolioApp.GetLocalizedText(faction.config.donations, faction.config.donations);
                            else
                                label = TalrolioApp.GetLocalizedText(I18NToken.Donations, "Donations");
                        }
                        else
                        {
                            if (!string.IsNullOrWhiteSpace(faction?.config.donations_available))
                                label = TalrolioApp.GetLocalizedText(faction.config.donations_available, faction.config.donations_available);
                            else
                                label = TalrolioApp.GetLocalizedText(I18NToken.DonationsAvailable, "Donations Available");
                        }

                        lblFabText.Text = label;

                        vwBottomFab.SetGone(false);
                    }
                    else
                        vwBottomFab.SetGone(true);
                }
                else
                    vwBottomFab.SetGone(true);
            });
        }

        /// <summary>
        /// Sets each tab's badge from the counts in info, using the same index for fragmentMaps and
        /// indicator.Tabs, so both must have been built from one binding. Returns true when any
        /// tab's badge flag is on afterwards.
        /// </summary>
        protected bool ApplyNotification(List<FragmentMap> fragmentMaps, CoreFooterTabPageIndicator indicator, NotificationInfo info)
        {
            return ExecuteFunction(nameof(ApplyNotification), () =>
            {
                // assignedToday stays zero, so the Rewards badge depends only on rewards_new.
                var assignedToday = 0;
                var hasNotification = false;

                for (int i = 0; i < fragmentMaps.Count; i++)
                {
                    var fragmentMap = fragmentMaps[i];

                    switch (fragmentMap.Config.Content)
                    {
                        case UIContentType.Bulletins:
                            indicator.Tabs[i].ShowNotificationIcon = info.bulletins_new > 0;
                            break;
                        case UIContentType.Documents:
                            indicator.Tabs[i].ShowNotificationIcon = info.documents_pending > 0;
                            break;
                        case UIContentType.Forms:
                            // Example: forms_new 0 and forms_required 2 sum to 2, so the Forms tab
                            // shows a badge.
                            indicator.Tabs[i].ShowNotificationIcon = info.forms_new + info.forms_required > 0;
                            break;
                        case UIContentType.Occasions:
                            indicator.Tabs[i].ShowNotificationIcon = info.occasion_responses_changed > 0;
                            break;
                        case UIContentType.Rewards:
                            indicator.Tabs[i].ShowNotificationIcon = assignedToday + info.rewards_new > 0;
                            break;
                        case UIContentType.Conversations:
                            indicator.Tabs[i].ShowNotificationIcon = info.conversations_unread > 0;
                            break;
                        case UIContentType.Programs:
                            // Programs combines new programs and assignments due today; either
                            // count above zero shows the badge.
                            indicator.Tabs[i].ShowNotificationIcon = info.programs_new + info.assignments_duetoday > 0;
                            break;
                        case UIContentType.Directory:
                            indicator.Tabs[i].ShowNotificationIcon = false;
                            break;
                        case UIContentType.Notifications:
                            indicator.Tabs[i].ShowNotificationIcon = false;
                            break;
                        case UIContentType.Groups:
                            indicator.Tabs[i].ShowNotificationIcon = false;
                            break;
                        case UIContentType.Social:
                            indicator.Tabs[i].ShowNotificationIcon = info.browse_new > 0;
                            break;
                        case UIContentType.Stack_1:
                        case UIContentType.Stack_2:
                        case UIContentType.Stack_3:
                        case UIContentType.Stack_6:
                        case UIContentType.Stack_4:
                        case UIContentType.Stack_5:
                        case UIContentType.Entity_1:
                        case UIContentType.Entity_2:
                        case UIContentType.Entity_3:
                        case UIContentType.Map_1:
                        case UIContentType.Map_2:
                        case UIContentType.Map_3:
                        case UIContentType.ForumGroup_1:
                        case UIContentType.ForumGroup_2:
                        case UIContentType.ForumGroup_3:
                        case UIContentType.ForumGroup_4:
                        case UIContentType.ForumGroup_5:
                        case UIContentType.ForumGroup_6:
                        case UIContentType.Group_1:
                        case UIContentType.Group_2:
                        case UIContentType.Group_3:
                            // These content types get no badge. Types with no case at all, such as
                            // the More tab or the empty placeholder, keep whatever flag their tab
                            // already had.
                            indicator.Tabs[i].ShowNotificationIcon = false;
                            break;
                    }

                    // Any tab left with its badge on makes the method return true, including tabs
                    // skipped by the switch.
                    if (indicator.Tabs[i].ShowNotificationIcon)
                        hasNotification = true;
                }

                return hasNotification;
            });
        }
        #endregion

        #region Actions
        /// <summary>
        /// Sets the More state to the given value, or flips it when none is given. Example:
        /// IsShowingMore false and more null gives true, so the panes sync and the bar slides up;
        /// ToggleMore(false) while already false returns at once.
        /// </summary>
        protected void ToggleMore(bool? more = null)
        {
            ExecuteMethod(nameof(ToggleMore), () =>
            {
                var toggleMore = !IsShowingMore;
                if (more != null)
                    toggleMore = more.Value;

                // only react on change
                if (toggleMore == IsShowingMore)
                    return;

                IsShowingMore = toggleMore;

                // The panes are synced before the slide starts, so the content switches first.
                SyncMoreButton();

                // animate to the new position
                var delta =  0f;
                // Showing More lifts the bar 55 dip above the guide view's Y; hiding returns it to
                // the guide's Y.
                if (toggleMore)
                    delta = -55.ToDip(Context);

                // A 0.2 linear move of vwBottomTabs to x 0 and the computed Y; the target is
                // recomputed from the guide each time, so repeated toggles do not drift.
                var moreInterpolator = new DroidAnimator(vwBottomTabs).Begin()
                    .SetDefaultDuration(0.2)
                    .SetDefaultInterpolation(AnimationInterpolation.Linear)
                    .MoveTo(new System.Drawing.PointF(0, vwBottomGuide.GetY() + delta))
                    .Commit();
                moreInterpolator.Start();
            });
        }

        /// <summary>
        /// With surveys enabled, shows the survey intro bulletin until it has been shown once and
        /// while the survey account is not ready, otherwise the offerwall; without surveys it opens
        /// billing.
        /// </summary>
        public void NavigateToBillingOrSurveys()
        {
            ExecuteMethodAsync(nameof(NavigateToBillingOrSurveys), async () =>
            {
                if (ViewModel.Faction.config.survey_enabled)
                {
                    // The shown count persists in the user cache under the surveyInfo key; a
                    // missing entry starts a new record with its default count.
                    var info = TalrolioApp.UserCacheGet<SurveyInfo>("surveyInfo");
                    if (info == null)
                        info = new SurveyInfo();

                    var accountReady = SurveyManager != null && SurveyManager.AccountReady;

                    // The intro is fetched when it has never been shown or when the survey account
                    // is not ready, so it can appear again while the account is still not ready.
                    if (info.ShownCount < 1 || !accountReady)
                    {
                        try
                        {
                            HUD.Show(Context, ViewModel.Text_General_Loading);
                            var data = await TalrolioApp.GetBulletinForSurveyIntroAsync(ViewModel.Faction.faction_id, null);
                            if (data.IsSuccess())
                            {
                                HUD.Dismiss();

                                // The count is raised and saved only after the intro loaded
                                // successfully.
                                info.ShownCount++;
                                TalrolioApp.UserCacheSet("surveyInfo", info);

                                var route = BulletinDetailActivity.CreateRoute(ViewModel.Faction, data.item);
                                // Started for result with OFFERWALL_INTRO_REQUEST, so an Ok result
                                // from the intro leads to ShowSurveyWall through OnActivityResult.
                                this.StartActivityForResult<BulletinDetailActivity, BulletinDetailActivity.RouteInfo>(route, OFFERWALL_INTRO_REQUEST, true, Resource.Animation.activity_slide_up, Resource.Animation.activity_slide_down);
                            }
                            else
                                HUD.ShowErrorWithStatus(Context, ViewModel.Text_General_UnableToLoad, 1500);
                        }
                        catch
                        {
                            // Any exception from the fetch or launch shows the same unable-to-load
                            // message as a failed response.
                            HUD.ShowErrorWithStatus(Context, ViewModel.Text_General_UnableToLoad, 1500);
                        }
                    }
                    else
                        ShowSurveyWall();
                }
                else
                {
                    // Without surveys the button goes straight to billing for the view model's
                    // faction.
                    var route = BillingActivity.CreateRoute(ViewModel.Faction);
                    this.StartActivity<BillingActivity, BillingActivity.RouteInfo>(route, true, Resource.Animation.activity_slide_up, Resource.Animation.activity_slide_down);
                }
            });
        }
        #endregion
        #region UI Events
        /// <summary>
        /// Toggles the More pane with no explicit state, flipping IsShowingMore.
        /// </summary>
        private void btnMore_Click(object sender, EventArgs e)
        {
            ToggleMore();
        }
        private void vwBottomFab_Click(object sender, EventArgs e)
        {
            NavigateToBillingOrSurveys();
        }
        #endregion
    }
}
