/*
 * Hosts the main dashboard screen: a center frame that shows one main fragment at a time, a left
 * navigation drawer and a right drawer, all inside one drawer layout. OnCreate builds the layout
 * and shows the side menu, then ShowMain picks the first main fragment from the available
 * factions, and push-notification bundles are handled 100 ms later and again on each new intent.
 * The navigation methods all share one pattern: they resolve a faction from the current account,
 * then either hand the target to the current activity when the most recently shown
 * TalrolioFragment already shows that faction, or replace the main view with a new routed
 * TalrolioFragment. Header title, avatar and per-child header icons are kept in step with
 * fragments through the shown and removed callbacks.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.View;
using AndroidX.DrawerLayout.Widget;
using DK.Ostebaronen.Droid.ViewPagerIndicator;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Plugin.CurrentActivity;
using Plugin.Media;
using Realms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Threading.Tasks;
using static Talrolio.Native.CoreAssumptions;
using static Talrolio.SDK.Resources;
using Container = Talrolio.Native.Container;
using Intent = Android.Content.Intent;

namespace Talrolio.Native.Droid
{
    [Activity(Label = "Social Talrolio"
         , ScreenOrientation = ScreenOrientation.Portrait
         , Theme = "@style/Theme.Talrolio"
         , LaunchMode = (Android.Content.PM.LaunchMode.SingleTask)
         , WindowSoftInputMode = SoftInput.StateHidden | SoftInput.AdjustNothing)]
    public class DashboardActivity : BaseBurgerActivity, IDashboardActivity, INavigateUI
    {
        public DashboardActivity() : base("DashboardActivity")
        {
            // Header text is set only through SetHeaderTitle and SetMiniHeaderTitle, so the base
            // class is told not to copy each fragment's title into it.
            this.SyncTitleWithFragmentTitleDisabled = true;
        }

        /// <summary>
        /// Each of these view accessors resolves its control through GetControl by resource id, so
        /// none of them can be used before SetContentView runs in OnCreate.
        /// </summary>
        protected Android.Widget.ImageView imgAvatar { get { return GetControl<Android.Widget.ImageView>(Resource.Id.imgAvatar); } }

        protected AndroidX.DrawerLayout.Widget.DrawerLayout db_drawer { get { return GetControl<AndroidX.DrawerLayout.Widget.DrawerLayout>(Resource.Id.db_drawer); } }

        protected Android.Widget.FrameLayout db_frame_center { get { return GetControl<Android.Widget.FrameLayout>(Resource.Id.db_frame_center); } }

        protected Android.Widget.FrameLayout db_frame_right { get { return GetControl<Android.Widget.FrameLayout>(Resource.Id.db_frame_right); } }

        protected Android.Widget.LinearLayout vwTopIcons { get { return GetControl<Android.Widget.LinearLayout>(Resource.Id.vwTopIcons); } }

        protected Android.Widget.RelativeLayout vwTop { get { return GetControl<Android.Widget.RelativeLayout>(Resource.Id.vwTop); } }

        protected Android.Widget.RelativeLayout frameCenterContainer { get { return GetControl<Android.Widget.RelativeLayout>(Resource.Id.frameCenterContainer); } }

        protected Android.Widget.TextView lblIcon { get { return GetControl<Android.Widget.TextView>(Resource.Id.lblIcon); } }

        protected Android.Widget.TextView lblSearch { get { return GetControl<Android.Widget.TextView>(Resource.Id.lblSearch); } }

        protected Android.Widget.TextView lblTitle { get { return GetControl<Android.Widget.TextView>(Resource.Id.lblTitle); } }

        protected Android.Widget.ImageView btnBurger { get { return GetControl<Android.Widget.ImageView>(Resource.Id.btnBurger); } }

        /// <summary>
        /// Set from the faction_id passed to SetHeaderTitle; it stays null when the header is set
        /// without a faction.
        /// </summary>
        public System.Guid? CurrentFactionID { get; protected set; }

        /// <summary>
        /// Side navigation fragment created once in OnCreate; the drawer callbacks read its View
        /// width and call into it, so it must exist before any drawer can move.
        /// </summary>
        private DashboardMenuFragment _menu;

        /// <summary>
        /// Set by CloseMenuRightOnResume and consumed by the next OnResume, so the drawer closes
        /// when the user comes back to this screen rather than at once.
        /// </summary>
        private bool _shouldCloseRightDrawer = false;

        /// <summary>
        /// Checked and reset in OnDrawerClosed; when true, the right frame is pushed off screen by
        /// _menuSize.
        /// </summary>
        private bool _didCloseRightDrawer = false;

        /// <summary>
        /// Last avatar URL shown, so SetHeaderTitle reloads the image only when the URL changes.
        /// </summary>
        private string _avatarUrl = null;

        /// <summary>
        /// Maps each dashboard child to the single header icon view it placed in vwTopIcons;
        /// AddIcon, RemoveIcon and OnFragmentViewRemoved keep this map and the view group in step.
        /// </summary>
        private Dictionary<IDashboardChild, Android.Views.View> _headerIcon = new Dictionary<IDashboardChild, View>();

        /// <summary>
        /// Side menu width in pixels, computed in OnCreate as 240 dp times screen density; at
        /// density 2.0 this is 480 px.
        /// </summary>
        private float _menuSize;

        protected override void OnCreate(Bundle bundle)
        {
            // Order matters here: the layout must be set before the view accessors are used, the
            // side menu is shown before the main view, and push handling is deferred until both
            // exist.
            ExecuteMethod(nameof(OnCreate), () =>
            {
                base.OnCreate(bundle);

                // Kept so that the delayed push handling below can read the launch extras.
                _initialBundle = this.GetInitialBundle();

                this.SetContentView(Resource.Layout.DashboardActivity);

                this.lblTitle.Click += this.lblTitle_Click;
                this.btnBurger.Click += this.btnBurger_Click;
                this.lblSearch.Click += this.lblSearch_Click;

                // The corner image comes from an application-wide constant, not from the layout.
                this.btnBurger.SetImageResource(TalrolioApplication.CORNER_ICON_RESOURCE);

                // The left slot is passed as null with id 0, while the center and right frames are
                // given by id.
                InitializeBurgerMenu(this.db_drawer
                    , null
                    , 0
                    , Resource.Id.db_frame_center
                    , Resource.Id.db_frame_right);

                // LockModeLockedClosed stops the user from swiping a drawer open, but the
                // OpenDrawer calls in the button and menu handlers still open it.
                db_drawer.SetDrawerLockMode(DrawerLayout.LockModeLockedClosed);

                // Publishes this instance globally so that other screens can reach the dashboard
                // through Container.
                Container.DashboardActivity = this;
                _menu = new DashboardMenuFragment();

                // Converts 240 dp to pixels with the display density, for example 240 × 3.0 = 720
                // px on a density 3.0 screen.
                DisplayMetrics metrics = new DisplayMetrics();
                this.WindowManager.DefaultDisplay.GetMetrics(metrics);
                _menuSize = 240f * metrics.Density;

                this.Show(_menu, VIEW_NAV_SIDE);
                this.ShowMain();
                // The 100 ms delay lets the fragments shown above run their transactions before a
                // notification tries to navigate within them; the Handler posts to the looper of
                // the thread running OnCreate.
                new Handler().PostDelayed(() =>
                {
                    PushNotificationProcessor.ProcessPushNotification(this, _initialBundle);
                }, 100);
            }, null);
        }

        /// <summary>
        /// The activity is SingleTask, so a launch while it already exists arrives here instead of
        /// creating a new instance, and any notification payload must be re-read from the new
        /// intent.
        /// </summary>
        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);

            // Only intents that carry extras are processed; otherwise _initialBundle keeps its
            // previous value. The payload is read from the "initValues" bundle extra, which may be
            // null if that key is missing.
            if (intent.Extras != null)
            {
                _initialBundle = intent.GetBundleExtra("initValues");
                new Handler().PostDelayed(() =>
                {
                    PushNotificationProcessor.ProcessPushNotification(this, _initialBundle);
                }, 100);
            }
        }

        /// <summary>
        /// Chooses the first main screen from the number of available factions, after optionally
        /// narrowing the list to the most recently used one.
        /// </summary>
        public override void ShowMain()
        {
            ExecuteMethod(nameof(ShowMain), () =>
            {
                var factions = Container.TalrolioApp.GetAvailableFactions();

                // If the remembered faction is still available, the list collapses to it alone.
                // For example, three factions where one matches RecentFactionID become a list of
                // one, which opens that faction directly. If none matches, the full list is kept.
                if (Container.TalrolioApp.AppPreferences.RecentFactionID.HasValue)
                {
                    var recentFaction = factions.FirstOrDefault(x => x.faction_id == Container.TalrolioApp.AppPreferences.RecentFactionID.Value);

                    if (recentFaction != null)
                    {
                        factions = new List<SDK.Models.FactionPublic>() { recentFaction };
                    }
                }

                // Zero factions gives an empty state, one faction opens it directly in a
                // TalrolioFragment, and two or more show a picker.
                if (factions.Count == 0)
                {
                    this.Show(new NoFactionsFragment(), VIEW_MAIN);
                }
                else if (factions.Count == 1)
                {
                    var faction = factions.FirstOrDefault();
                    this.Show(new TalrolioFragment().WithRoute(new TalrolioFragment.RouteInfo()
                    {
                        Faction = faction
                    }), VIEW_MAIN);
                }
                else
                {
                    this.Show(new FactionsFragment(), VIEW_MAIN);
                }
            }, null);
        }

        /// <summary>
        /// Home and the toolbar burger button each close the opposite drawer first and then toggle
        /// their own, so at most one drawer is open after either action.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            return ExecuteFunction<bool>(nameof(OnOptionsItemSelected), () =>
            {
                if (item.ItemId == Android.Resource.Id.Home)
                {
                    // Home toggles the start (navigation) drawer after making sure the end drawer
                    // is closed.
                    if (this.db_drawer.IsDrawerOpen(GravityCompat.End))
                    {
                        this.db_drawer.CloseDrawer(GravityCompat.End);
                    }

                    if (this.db_drawer.IsDrawerOpen(GravityCompat.Start))
                    {
                        this.db_drawer.CloseDrawer(GravityCompat.Start);
                    }
                    else
                    {
                        this.db_drawer.OpenDrawer(GravityCompat.Start);
                    }

                    return true;
                }
                else if (item.ItemId == Resource.Id.toolbar_burger_btn)
                {
                    //if right, close right, if right is closed open right (close or open the opposite of menu drawer)
                    if (this.db_drawer.IsDrawerOpen(GravityCompat.Start))
                    {
                        this.db_drawer.CloseDrawer(GravityCompat.Start);
                    }

                    if (this.db_drawer.IsDrawerOpen(GravityCompat.End))
                    {
                        this.db_drawer.CloseDrawer(GravityCompat.End);
                    }
                    else
                    {
                        this.db_drawer.OpenDrawer(GravityCompat.End);
                    }

                    return true;
                }

                // Items other than these two fall through to the base handling.
                return base.OnOptionsItemSelected(item);
            }, null);
        }

        /// <summary>
        /// Called when a fragment's view is placed. It notifies dashboard children and remembers
        /// the latest TalrolioFragment, which the navigation and sync methods use.
        /// </summary>
        protected override void OnFragmentViewShown(BaseFragment fragment, int viewIdOrIndex)
        {
            ExecuteMethod(nameof(OnFragmentViewShown), () =>
            {
                base.OnFragmentViewShown(fragment, viewIdOrIndex);

                var idc = fragment as IDashboardChild;
                if (idc != null)
                {
                    idc.OnShownInDashboard();
                }

                // The search label shows only while a TalrolioFragment is displayed. Showing any
                // other fragment hides it but keeps the reference in _recentTalrolioFragment, so
                // later navigation still compares against that fragment.
                if (fragment is TalrolioFragment)
                {
                    _recentTalrolioFragment = fragment as TalrolioFragment;
                    this.lblSearch.SetGone(false);
                }
                else
                {
                    this.lblSearch.SetGone(true);
                }
            }, null);
        }

        /// <summary>
        /// Tells a removed dashboard child it left, and removes any header icon it added so that
        /// vwTopIcons holds no views from fragments that are gone.
        /// </summary>
        protected override void OnFragmentViewRemoved(BaseFragment fragment, int viewIdOrIndex)
        {
            ExecuteMethod(nameof(OnFragmentViewRemoved), () =>
            {
                base.OnFragmentViewRemoved(fragment, viewIdOrIndex);

                var idc = fragment as IDashboardChild;
                if (idc != null)
                {
                    idc.OnRemovedFromDashboard();

                    if (_headerIcon.ContainsKey(idc))
                    {
                        this.vwTopIcons.RemoveView(_headerIcon[idc]);
                        _headerIcon.Remove(idc);
                    }
                }
            }, null);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        protected override void OnResume()
        {
            ExecuteMethod(nameof(OnResume), () =>
            {
                // The flag is cleared before closing so that the close happens once; CloseDrawers
                // closes every drawer, not only the right one. This runs before base.OnResume.
                if (_shouldCloseRightDrawer)
                {
                    _shouldCloseRightDrawer = false;
                    this.Drawer.CloseDrawers();
                }

                base.OnResume();
            }, null);
        }

        public override void OnDrawerClosed(View drawerView)
        {
            ExecuteMethod(nameof(OnDrawerClosed), () =>
            {
                base.OnDrawerClosed(drawerView);

                // Resets the flag and moves the right frame left by the full menu width, for
                // example to x = -480 at density 2.0.
                if (_didCloseRightDrawer)
                {
                    _didCloseRightDrawer = false;

                    this.db_frame_right.SetX(-this._menuSize);
                }
            }, null);
        }

        public override void OnDrawerOpened(View drawerView)
        {
            ExecuteMethod(nameof(OnDrawerOpened), () =>
            {
                base.OnDrawerOpened(drawerView);

                // Lets the side menu react whenever any drawer finishes opening, including the
                // right drawer.
                this._menu.OnDrawerOpened();
            }, null);
        }

        /// <summary>
        /// Slides the center content with a drawer so the drawer appears to push it instead of
        /// covering it. The shift uses the side menu fragment's view width, not the width of the
        /// drawer that is moving.
        /// </summary>
        public override void OnDrawerSlide(View drawerView, float slideOffset)
        {
            ExecuteMethod(nameof(OnDrawerSlide), () =>
            {
                base.OnDrawerSlide(drawerView, slideOffset);

                float dif = 0;
                // Before the menu view exists the shift stays 0, so the center content is not
                // moved.
                if (_menu.View != null)
                {
                    // The right drawer pushes the content left and the left drawer pushes it
                    // right. With a 480 px menu and slideOffset 0.5, the shift is -240 px for the
                    // right drawer and +240 px for the left.
                    if (drawerView.Id == Resource.Id.db_frame_right)
                    {
                        dif = -(_menu.View.Width * slideOffset);
                    }
                    else
                    {
                        dif = _menu.View.Width * slideOffset;
                    }
                }

                this.frameCenterContainer.TranslationX = dif;
            }, null);
        }

        public override void OnDrawerStateChanged(int newState)
        {
            ExecuteMethod(nameof(OnDrawerStateChanged), () =>
            {
                base.OnDrawerStateChanged(newState);
            }, null);
        }

        /// <summary>
        /// Opens the faction search screen pre-filled with the given code in the main view.
        /// </summary>
        public void ApplyAppCode(string code)
        {
            ExecuteMethod(nameof(ApplyAppCode), () =>
            {
                this.Show(new FindTalrolioFragment().WithRoute(code), VIEW_MAIN);
            }, null);
        }

        /// <summary>
        /// Puts one header icon in the top bar for a child and replaces any icon that child added
        /// before.
        /// </summary>
        public void AddIcon(IDashboardChild child, View view)
        {
            ExecuteMethod(nameof(AddIcon), () =>
            {
                // Passing the same view a child already owns returns early, so repeated calls do
                // not remove and re-add it.
                if (_headerIcon.ContainsKey(child))
                {
                    if (_headerIcon[child] == view)
                    {
                        //no change, bail
                        return;
                    }
                }

                // Drops the child's previous icon first, so that each child has at most one icon
                // in the bar.
                RemoveIcon(child);

                // Android rejects adding a view that already has a parent, so the view is detached
                // from its current ViewGroup first.
                var vg = view.Parent as ViewGroup;
                if (vg != null)
                {
                    vg.RemoveView(view);
                }

                this.vwTopIcons.AddView(view);
                // Asks the top bar to lay out again so that it makes room for the new icon.
                this.vwTop.RequestLayout();

                _headerIcon[child] = view;
            }, null);
        }

        /// <summary>
        /// Has no effect when the child has no registered icon.
        /// </summary>
        public void RemoveIcon(IDashboardChild child)
        {
            ExecuteMethod(nameof(RemoveIcon), () =>
            {
                if (_headerIcon.ContainsKey(child))
                {
                    this.vwTopIcons.RemoveView(_headerIcon[child]);
                    _headerIcon.Remove(child);
                }
            }, null);
        }

        /// <summary>
        /// Unlike the methods around it, this goes through ExecuteMethodOnMainThread; it closes
        /// every drawer.
        /// </summary>
        public void CloseMenus()
        {
            ExecuteMethodOnMainThread(nameof(CloseMenus), () =>
            {
                this.Drawer.CloseDrawers();
            });
        }

        /// <summary>
        /// Only sets a flag; the drawer closes at the next OnResume.
        /// </summary>
        public void CloseMenuRightOnResume()
        {
            ExecuteMethod(nameof(CloseMenuRightOnResume), () =>
            {
                _shouldCloseRightDrawer = true;
            }, null);
        }

        public void RefreshSideMenu()
        {
            ExecuteMethodOnMainThread(nameof(RefreshSideMenu), () =>
            {
                // Skipped while the menu fragment has not been created yet.
                if (_menu != null)
                {
                    _menu.ViewModel.RebindMenu();
                }
            });
        }

        /// <summary>
        /// The call is passed on only while the remembered TalrolioFragment is still attached to an
        /// activity; otherwise nothing happens.
        /// </summary>
        public void SyncNotifications(bool fromBackground)
        {
            ExecuteMethod(nameof(SyncNotifications), () =>
            {
                if (_recentTalrolioFragment != null && _recentTalrolioFragment.Activity != null)
                {
                    _recentTalrolioFragment.SyncNotifications(fromBackground);
                }
            }, null);
        }

        /// <summary>
        /// Uses the same attached-fragment check as SyncNotifications before handing the call to
        /// the fragment.
        /// </summary>
        public void SyncFab()
        {
            ExecuteMethod(nameof(SyncFab), () =>
            {
                if (_recentTalrolioFragment != null && _recentTalrolioFragment.Activity != null)
                {
                    _recentTalrolioFragment.SyncFab();
                }
            }, null);
        }

        /// <summary>
        /// Opens search for the faction of the remembered TalrolioFragment, sliding in from below;
        /// nothing happens if no attached TalrolioFragment is known.
        /// </summary>
        public void NavigateToSearch()
        {
            ExecuteMethod(nameof(NavigateToSearch), () =>
            {
                if (_recentTalrolioFragment != null && _recentTalrolioFragment.Activity != null)
                {
                    var route = SearchActivity.CreateRoute(_recentTalrolioFragment.ViewModel.Faction);
                    this.StartActivity<SearchActivity, SearchActivity.RouteInfo>(route, false, true, Resource.Animation.push_in_up, Resource.Animation.do_nothing);
                }
            }, null);
        }

        /// <summary>
        /// Opens billing for the account's DEFAULT_FACTION faction. If the account does not have it
        /// yet, it is fetched in the background first, with a loading HUD.
        /// </summary>
        public void NavigateToBilling()
        {
            ExecuteMethod(nameof(NavigateToBilling), () =>
            {
                var mine = Container.TalrolioApp.CurrentAccount.GetFaction(CoreAssumptions.DEFAULT_FACTION);

                if (mine == null)
                {
                    HUD.Show(this, Container.TalrolioApp.GetLocalizedText(I18NToken.Loading, "Loading.."));
                    // The fetch runs on a worker thread, so the activity start below goes back
                    // through ExecuteMethodOnMainThread.
                    Task.Run(async () =>
                    {
                        try
                        {
                            var res = await Container.TalrolioApp.GetFactionForOrphan(CoreAssumptions.DEFAULT_FACTION);
                            // The HUD is dismissed as soon as the request returns, on success or
                            // failure; a non-success result leaves the screen as it was with no
                            // message.
                            HUD.Dismiss();
                            if (res.IsSuccess())
                            {
                                this.ExecuteMethodOnMainThread(nameof(NavigateToBilling), () =>
                                {
                                    // The fetched faction's terms_public is replaced with an empty
                                    // list before it is placed in the billing route.
                                    res.item.terms_public = new List<SDK.Models.Term>();
                                    var route = BillingActivity.CreateRoute(res.item);
                                    this.StartActivity<BillingActivity, BillingActivity.RouteInfo>(route, false, true, Resource.Animation.push_in_up, Resource.Animation.do_nothing);
                                });
                            }
                        }
                        catch (Exception)
                        {
                            // A thrown exception replaces the loading HUD with an error status
                            // that shows for 2000 ms.
                            HUD.ShowErrorWithStatus(this, Container.TalrolioApp.GetLocalizedText(I18NToken.ErrorLoadingData, "Error Loading data, please try again."), 2000);
                        }
                    });
                }
                else if (mine != null)
                {
                    var route = BillingActivity.CreateRoute(mine);
                    this.StartActivity<BillingActivity, BillingActivity.RouteInfo>(route, false, true, Resource.Animation.push_in_up, Resource.Animation.do_nothing);
                }
            }, null);
        }

        /// <summary>
        /// Opens the public profile of the account within the given faction, sliding in from below.
        /// </summary>
        public void NavigateToProfile(Guid faction_id, SDK.Models.AccountSimple account)
        {
            ExecuteMethod(nameof(NavigateToProfile), () =>
            {
                var route = PublicProfileActivity.CreateRoute(faction_id, account);
                this.StartActivity<PublicProfileActivity, PublicProfileActivity.RouteInfo>(route, false, true, Resource.Animation.push_in_up, Resource.Animation.do_nothing);
            }, null);
        }

        public void NavigateToAccount()
        {
            ExecuteMethod(nameof(NavigateToAccount), () =>
            {
                this.StartActivity<ProfileActivity>(false, true);
            }, null);
        }

        /// <summary>
        /// The string overloads parse the faction id before entering ExecuteMethod, so a null id
        /// raises ArgumentNullException and a malformed one raises FormatException to the caller.
        /// </summary>
        public void NavigateToFaction(string faction_id)
        {
            NavigateToFaction(new Guid(faction_id));
        }

        /// <summary>
        /// Does nothing without a signed-in account; a faction not found on the account is passed
        /// on as null, and the FactionPublic overload then ignores it.
        /// </summary>
        public void NavigateToFaction(Guid faction_id)
        {
            ExecuteMethod(nameof(NavigateToFaction), () =>
            {
                if (Container.TalrolioApp.CurrentAccount != null)
                {
                    var faction = Container.TalrolioApp.CurrentAccount.GetFaction(faction_id);

                    this.NavigateToFaction(faction);
                }
            }, null);
        }

        public void NavigateToOccasion(string faction_id, string occasion_id)
        {
            NavigateToOccasion(new Guid(faction_id), occasion_id);
        }

        /// <summary>
        /// Shows an occasion within a faction. Like the other NavigateTo methods below, it does
        /// nothing unless there is a current account that has the faction.
        /// </summary>
        public void NavigateToOccasion(Guid faction_id, string occasion_id)
        {
            ExecuteMethod(nameof(NavigateToOccasion), () =>
            {
                if (Container.TalrolioApp.CurrentAccount != null)
                {
                    var faction = TalrolioApp.CurrentAccount.GetFaction(faction_id);

                    if (faction != null)
                    {
                        // When the remembered TalrolioFragment already shows this faction, the
                        // current activity is asked to navigate in place instead of replacing the
                        // main view. The activity is captured first and the call is made on its UI
                        // thread.
                        if (_recentTalrolioFragment != null && _recentTalrolioFragment.RouteData.Faction.faction_id == faction_id)
                        {
                            var page = Container.ViewPlatform.CurrentActivity;
                            Container.ViewPlatform.CurrentActivity.RunOnUiThread(() =>
                            {
                                page.NavigateToOccasion(page, faction, new Guid(occasion_id));
                            });
                        }
                        else
                        {
                            // Otherwise a new TalrolioFragment is shown whose route carries the
                            // occasion to open once the faction loads.
                            this.Show(new TalrolioFragment().WithRoute(new TalrolioFragment.RouteInfo()
                            {
                                Faction = faction,
                                OccasionFor = new Guid(occasion_id)
                            }), VIEW_MAIN);
                        }
                    }
                }
            }, null);
        }

        public void NavigateToRemarks(string faction_id, string bulletin_id, string remark_id)
        {
            NavigateToRemarks(new Guid(faction_id), bulletin_id, remark_id);
        }

        /// <summary>
        /// Opens the remarks of a bulletin, optionally focused on one remark; an empty or null
        /// remark_id yields a null Guid and opens the list without a focus.
        /// </summary>
        public void NavigateToRemarks(Guid faction_id, string bulletin_id, string remark_id)
        {
            ExecuteMethod(nameof(NavigateToRemarks), () =>
            {
                if (Container.TalrolioApp.CurrentAccount != null)
                {
                    var faction = TalrolioApp.CurrentAccount.GetFaction(faction_id);

                    if (faction != null)
                    {
                        if (_recentTalrolioFragment != null && _recentTalrolioFragment.RouteData.Faction.faction_id == faction_id)
                        {
                            var page = Container.ViewPlatform.CurrentActivity;
                            Container.ViewPlatform.CurrentActivity.RunOnUiThread(() =>
                            {
                                // The bulletin id must parse as a Guid, while remark_id becomes a
                                // Guid only when it is not empty.
                                page.NavigateToRemark(page, faction, new Guid(bulletin_id), string.IsNullOrEmpty(remark_id) ? (Guid?)null : new Guid(remark_id));
                            });
                        }
                        else
                        {
                            this.Show(new TalrolioFragment().WithRoute(new TalrolioFragment.RouteInfo()
                            {
                                Faction = faction,
                                RemarksFor = new Guid(bulletin_id),
                                RemarksForSpecific = string.IsNullOrEmpty(remark_id) ? (Guid?)null : new Guid(remark_id)
                            }), VIEW_MAIN);
                        }
                    }
                }
            }, null);
        }

        public void NavigateToProgramRemarks(string faction_id, string program_id, string program_remark_id)
        {
            NavigateToProgramRemarks(new Guid(faction_id), program_id, program_remark_id);
        }

        /// <summary>
        /// Works like NavigateToRemarks, but for the remarks of a program; an empty
        /// program_remark_id opens the list without a specific remark.
        /// </summary>
        public void NavigateToProgramRemarks(Guid faction_id, string program_id, string program_remark_id)
        {
            ExecuteMethod(nameof(NavigateToProgramRemarks), () =>
            {
                if (Container.TalrolioApp.CurrentAccount != null)
                {
                    var faction = TalrolioApp.CurrentAccount.GetFaction(faction_id);

                    if (faction != null)
                    {
                        if (_recentTalrolioFragment != null && _recentTalrolioFragment.RouteData.Faction.faction_id == faction_id)
                        {
                            var page = Container.ViewPlatform.CurrentActivity;
                            Container.ViewPlatform.CurrentActivity.RunOnUiThread(() =>
                            {
                                page.NavigateToProgramRemark(page, faction, new Guid(program_id), string.IsNullOrEmpty(program_remark_id) ? (Guid?)null : new Guid(program_remark_id));
                            });
                        }
                        else
                        {
                            this.Show(new TalrolioFragment().WithRoute(new TalrolioFragment.RouteInfo()
                            {
                                Faction = faction,
                                ProgramRemarksFor = new Guid(program_id),
                                ProgramRemarksForSpecific = string.IsNullOrEmpty(program_remark_id) ? (Guid?)null : new Guid(program_remark_id)
                            }), VIEW_MAIN);
                        }
                    }
                }
            }, null);
        }

        public void NavigateToOccasionRemarks(string faction_id, string occasion_id, string occasion_remark_id)
        {
            NavigateToOccasionRemarks(new Guid(faction_id), occasion_id, occasion_remark_id);
        }

        /// <summary>
        /// Works like NavigateToRemarks, but for the remarks of an occasion; an empty
        /// occasion_remark_id yields no specific remark.
        /// </summary>
        public void NavigateToOccasionRemarks(Guid faction_id, string occasion_id, string occasion_remark_id)
        {
            ExecuteMethod(nameof(NavigateToOccasionRemarks), () =>
            {
                if (Container.TalrolioApp.CurrentAccount != null)
                {
                    var faction = TalrolioApp.CurrentAccount.GetFaction(faction_id);

                    if (faction != null)
                    {
                        if (_recentTalrolioFragment != null && _recentTalrolioFragment.RouteData.Faction.faction_id == faction_id)
                        {
                            var page = Container.ViewPlatform.CurrentActivity;
                            Container.ViewPlatform.CurrentActivity.RunOnUiThread(() =>
                            {
                                page.NavigateToOccasionRemark(page, faction, new Guid(occasion_id), string.IsNullOrEmpty(occasion_remark_id) ? (Guid?)null : new Guid(occasion_remark_id));
                            });
                        }
                        else
                        {
                            this.Show(new TalrolioFragment().WithRoute(new TalrolioFragment.RouteInfo()
                            {
                                Faction = faction,
                                OccasionRemarksFor = new Guid(occasion_id),
                                OccasionRemarksForSpecific = string.IsNullOrEmpty(occasion_remark_id) ? (Guid?)null : new Guid(occasion_remark_id)
                            }), VIEW_MAIN);
                        }
                    }
                }
            }, null);
        }

        /// <summary>
        /// Unlike its neighbours, there is no Guid overload here: the string id goes straight to
        /// GetFaction, and the same-faction check compares against the resolved faction's id.
        /// </summary>
        public void NavigateToTopic(string faction_id, string topic_id)
        {
            ExecuteMethod(nameof(NavigateToTopic), () =>
            {
                if (Container.TalrolioApp.CurrentAccount != null)
                {
                    var faction = TalrolioApp.CurrentAccount.GetFaction(faction_id);

                    if (faction != null)
                    {
                        if (_recentTalrolioFragment != null && _recentTalrolioFragment.RouteData.Faction.faction_id == faction.faction_id)
                        {
                            var page = Container.ViewPlatform.CurrentActivity;
                            Container.ViewPlatform.CurrentActivity.RunOnUiThread(() =>
                            {
                                page.NavigateToTopic(page, faction, new Guid(topic_id));
                            });
                        }
                        else
                        {
                            this.Show(new TalrolioFragment().WithRoute(new TalrolioFragment.RouteInfo()
                            {
                                Faction = faction,
                                TopicFor = new Guid(topic_id)
                            }), VIEW_MAIN);
                        }
                    }
                }
            }, null);
        }

        public void NavigateToThread(string faction_id, string thread_id, string entry_id, int? rank = null)
        {
            NavigateToThread(new Guid(faction_id), thread_id, entry_id, rank);
        }

        /// <summary>
        /// Opens a thread, optionally at one entry and rank; rank is passed through unchanged to
        /// both the in-place call and the new route, and a null rank reaches both as null.
        /// </summary>
        public void NavigateToThread(Guid faction_id, string thread_id, string entry_id, int? rank = null)
        {
            ExecuteMethod(nameof(NavigateToThread), () =>
            {
                if (Container.TalrolioApp.CurrentAccount != null)
                {
                    var faction = TalrolioApp.CurrentAccount.GetFaction(faction_id);

                    if (faction != null)
                    {
                        if (_recentTalrolioFragment != null && _recentTalrolioFragment.RouteData.Faction.faction_id == faction_id)
                        {
                            var page = Container.ViewPlatform.CurrentActivity;
                            Container.ViewPlatform.CurrentActivity.RunOnUiThread(() =>
                            {
                                page.NavigateToThread(page, faction, new Guid(thread_id), string.IsNullOrEmpty(entry_id) ? (Guid?)null : new Guid(entry_id), rank);
                            });
                        }
                        else
                        {
                            this.Show(new TalrolioFragment().WithRoute(new TalrolioFragment.RouteInfo()
                            {
                                Faction = faction,
                                ThreadFor = new Guid(thread_id),
                                ThreadEntryFor = string.IsNullOrEmpty(entry_id) ? (Guid?)null : new Guid(entry_id),
                                ThreadEntryRankFor = rank
                            }), VIEW_MAIN);
                        }
                    }
                }
            }, null);
        }

        /// <summary>
        /// Only the ids are passed to the Guid overload, so the conversation argument does not
        /// affect where the user lands.
        /// </summary>
        public void NavigateToConversation(string faction_id, string conversation_id, SDK.Models.Conversation conversation = null)
        {
            NavigateToConversation(new Guid(faction_id), conversation_id);
        }

        /// <summary>
        /// Opens a conversation within the faction, in place or through a new TalrolioFragment by
        /// the same rule as the other NavigateTo methods.
        /// </summary>
        public void NavigateToConversation(Guid faction_id, string conversation_id)
        {
            ExecuteMethod(nameof(NavigateToConversation), () =>
            {
                if (Container.TalrolioApp.CurrentAccount != null)
                {
                    var faction = TalrolioApp.CurrentAccount.GetFaction(faction_id);

                    if (faction != null)
                    {
                        if (_recentTalrolioFragment != null && _recentTalrolioFragment.RouteData.Faction.faction_id == faction_id)
                        {
                            var page = Container.ViewPlatform.CurrentActivity;
                            Container.ViewPlatform.CurrentActivity.RunOnUiThread(() =>
                            {
                                page.NavigateToConversation(page, faction, new Guid(conversation_id));
                            });
                        }
                        else
                        {
                            this.Show(new TalrolioFragment().WithRoute(new TalrolioFragment.RouteInfo()
                            {
                                Faction = faction,
                                ConversationFor = new Guid(conversation_id)
                            }), VIEW_MAIN);
                        }
                    }
                }
            }, null);
        }

        public void NavigateToComments(string faction_id, string feed_item_id, string comment_id)
        {
            NavigateToComments(new Guid(faction_id), feed_item_id, comment_id);
        }

        /// <summary>
        /// Opens the comments of a feed item, optionally focused on one comment; an empty
        /// comment_id opens the comments without a focus.
        /// </summary>
        public void NavigateToComments(Guid faction_id, string feed_item_id, string comment_id)
        {
            ExecuteMethod(nameof(NavigateToComments), () =>
            {
                if (Container.TalrolioApp.CurrentAccount != null)
                {
                    var faction = TalrolioApp.CurrentAccount.GetFaction(faction_id);

                    if (faction != null)
                    {
                        if (_recentTalrolioFragment != null && _recentTalrolioFragment.RouteData.Faction.faction_id == faction_id)
                        {
                            var page = Container.ViewPlatform.CurrentActivity;
                            Container.ViewPlatform.CurrentActivity.RunOnUiThread(() =>
                            {
                                page.NavigateToComment(page, faction, new Guid(feed_item_id), string.IsNullOrEmpty(comment_id) ? (Guid?)null : new Guid(comment_id));
                            });
                        }
                        else
                        {
                            this.Show(new TalrolioFragment().WithRoute(new TalrolioFragment.RouteInfo()
                            {
                                Faction = faction,
                                CommentsFor = new Guid(feed_item_id),
                                CommentsForSpecific = string.IsNullOrEmpty(comment_id) ? (Guid?)null : new Guid(comment_id)
                            }), VIEW_MAIN);
                        }
                    }
                }
            }, null);
        }

        /// <summary>
        /// Always replaces the main view with a new TalrolioFragment for the faction, even if that
        /// faction is already showing; a null faction is ignored.
        /// </summary>
        public void NavigateToFaction(SDK.Models.FactionPublic factionPublic)
        {
            ExecuteMethod(nameof(NavigateToFaction), () =>
            {
                if (factionPublic != null)
                {
                    this.Show(new TalrolioFragment().WithRoute(new TalrolioFragment.RouteInfo()
                    {
                        Faction = factionPublic,
                    }), VIEW_MAIN);
                }
            }, null);
        }

        public void NavigateToJoin()
        {
            ExecuteMethod(nameof(NavigateToJoin), () =>
            {
                // An empty code opens the faction search screen with nothing pre-filled.
                this.Show(new FindTalrolioFragment().WithRoute(string.Empty), VIEW_MAIN);
            }, null);
        }

        /// <summary>
        /// Sets the full header: it records the faction, hides the mini-header icon and sets the
        /// title, and reloads the avatar only when its URL has changed.
        /// </summary>
        public void SetHeaderTitle(Guid? faction_id, string title, string avatarUrl)
        {
            ExecuteMethod(nameof(SetHeaderTitle), () =>
            {
                this.CurrentFactionID = faction_id;

                this.lblIcon.SetGone(true);
                this.lblTitle.Text = title;

                // A call with the same URL leaves the image untouched. A changed URL clears the
                // old bitmap first, so the previous avatar never shows while the new one loads. A
                // null or empty URL hides the image.
                if (_avatarUrl != avatarUrl)
                {
                    _avatarUrl = avatarUrl;
                    this.imgAvatar.SetImageBitmap(null);
                    if (!string.IsNullOrEmpty(avatarUrl))
                    {
                        this.imgAvatar.SetGone(false);
                        // The image is loaded with rounded corners of 5 dp converted to pixels for
                        // this screen.
                        Container.ImageLoader.DisplayImage(avatarUrl, this.imgAvatar, Container.GetImageLoaderOptionsActivityRoundEdged(5.ToDip(this)));
                    }
                    else
                    {
                        this.imgAvatar.SetGone(true);
                    }
                }
            }, null);
        }

        /// <summary>
        /// Shows the mini-header icon and appends the current faction's tag line to the title when
        /// one exists. For example, "Events" with tag line "Weekly" becomes "Events - Weekly".
        /// </summary>
        public void SetMiniHeaderTitle(string icon, string title)
        {
            ExecuteMethod(nameof(SetMiniHeaderTitle), () =>
            {
                this.lblIcon.SetGone(false);
                this.lblIcon.Text = icon;

                // Each link is checked for null because the remembered fragment may have no route
                // or faction yet; in that case the title is used as it is.
                if (_recentTalrolioFragment != null && _recentTalrolioFragment.RouteData != null && _recentTalrolioFragment.RouteData.Faction != null)
                {
                    if (!string.IsNullOrEmpty(_recentTalrolioFragment.RouteData.Faction.tag_line))
                    {
                        title = $"{title} - {_recentTalrolioFragment.RouteData.Faction.tag_line}";
                    }
                }

                this.lblTitle.Text = title;
            }, null);
        }

        /// <summary>
        /// Returns false for every fragment and tag.
        /// </summary>
        protected override bool FragmentAllowsBackButton(BaseFragment fragment, string tag)
        {
            return false;
        }

        /// <summary>
        /// Builds the fragment named by the launch intent's init values through reflection,
        /// returning null when there is no name.
        /// </summary>
        protected BaseFragment AttemptLoadInitialFragment()
        {
            return ExecuteFunction<BaseFragment>(nameof(AttemptLoadInitialFragment), () =>
            {
                //check the intent for initialization of a screen
                string typeName = this.GetInitValues();

                if (!string.IsNullOrEmpty(typeName))
                {
                    try
                    {
                        // Type.GetType returns null for an unknown name, which makes
                        // CreateInstance throw; that exception is logged and null is returned. A
                        // type that is not a BaseFragment also yields null through the as-cast.
                        Type t = Type.GetType(typeName);
                        return Activator.CreateInstance(t) as BaseFragment;
                    }
                    catch (Exception ex)
                    {
                        this.LogError(ex, nameof(AttemptLoadInitialFragment));
                    }
                }

                return null;
            }, null);
        }

        /// <summary>
        /// Forwards a header tap to every visible fragment that is a dashboard child, so several
        /// children can react to one tap.
        /// </summary>
        protected void NotifyFragmentOnHeaderClicked()
        {
            ExecuteMethod(nameof(NotifyFragmentOnHeaderClicked), () =>
            {
                foreach (var item in this.VisibleFragments)
                {
                    if (item.Value is IDashboardChild)
                    {
                        ((IDashboardChild)item.Value).OnHeaderClicked();
                    }
                }
            }, null);
        }

        void lblTitle_Click(object sender, EventArgs e)
        {
            NotifyFragmentOnHeaderClicked();
        }

        /// <summary>
        /// The corner button toggles only the end drawer; unlike the toolbar item, it does not
        /// close the start drawer first.
        /// </summary>
        void btnBurger_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(btnBurger_Click), () =>
            {
                if (this.db_drawer.IsDrawerOpen(GravityCompat.End))
                {
                    this.db_drawer.CloseDrawer(GravityCompat.End);
                }
                else
                {
                    this.db_drawer.OpenDrawer(GravityCompat.End);
                }
            }, null);
        }

        void lblSearch_Click(object sender, EventArgs args)
        {
            NavigateToSearch();
        }

        /// <summary>
        /// Launch or new-intent extras read in OnCreate and OnNewIntent, passed to the
        /// push-notification processor after the 100 ms delay.
        /// </summary>
        private Bundle _initialBundle;

        /// <summary>
        /// Last TalrolioFragment whose view was shown. Search, sync and the same-faction checks in
        /// navigation all rely on it, and it is not cleared when another fragment is shown.
        /// </summary>
        private TalrolioFragment _recentTalrolioFragment;
    }
}
