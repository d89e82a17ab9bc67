/*
 * Hosts the dashboard's secondary menu: a profile header (avatar, name, account-settings link)
 * above a list of menu items supplied by DashboardMenuViewModel. OnViewCreated creates the view
 * model with this fragment as its view, wires the header clicks and starts it. The view model's
 * data reaches the screen through the BindProfile and BindMenu callbacks. List rows are built by
 * MenuCellCreate and typed by MenuCellGetType. Each row cell passes taps back to OnItemSelected,
 * which closes the menus and then routes by item kind and identifier.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using Talrolio.Native.Droid.Core.Controls;

namespace Talrolio.Native.Droid
{
    public class DashboardMenuFragment : BaseFragment, IDashboardMenuView
    {
        public DashboardMenuFragment() : base("DashboardMenuFragment")
        {
            // Marks this fragment for the secondary-menu zone of the layout; set in the
            // constructor so it holds from creation.
            LayoutZone = LayoutZone.SecondaryMenu;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        #region TalrolioFragment Implementation

        public DashboardMenuViewModel ViewModel { get; set; }

        #endregion

        protected ListView lvData => GetControl<ListView>(Resource.Id.lvData);

        protected TextView lblName => GetControl<TextView>(Resource.Id.lblName);

        protected ImageView imgAvatar => GetControl<ImageView>(Resource.Id.imgAvatar);

        protected TextView lblAvatar => GetControl<TextView>(Resource.Id.lblAvatar);

        protected TextView lblSettings => GetControl<TextView>(Resource.Id.lblSettings);

        /// <summary>
        /// Created lazily by BindMenu and reset to null in OnDestroyView; null means the current
        /// ListView has no adapter yet.
        /// </summary>
        public CoreArrayAdapter<MenuItem> ListAdapter { get; set; }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return ExecuteFunction(nameof(OnCreateView), () =>
            {
                return inflater.Inflate(Resource.Layout.fragment_dashboardmenu, null);
            });
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            ExecuteMethod(nameof(OnViewCreated), () =>
            {
                base.OnViewCreated(view, savedInstanceState);

                // One view model per created view, with this fragment as its view. It is started
                // only after the header handlers and the settings text are set.
                ViewModel = new DashboardMenuViewModel(this);

                lblSettings.Click += lblSettings_Click;
                lblAvatar.Click += lblAvatar_Click;
                lblName.Click += lblName_Click;

                lblSettings.Text = ViewModel.Text_ViewAccountSettings;
                ViewModel.Start();
            });
        }

        /// <summary>
        /// Unsubscribes the three header handlers wired in OnViewCreated. It also nulls
        /// ListAdapter, so the next BindMenu after a view rebuild creates a new adapter and
        /// attaches it to the new ListView, instead of refreshing an adapter left on the destroyed
        /// one.
        /// </summary>
        public override void OnDestroyView()
        {
            lblSettings.Click -= lblSettings_Click;
            lblAvatar.Click -= lblAvatar_Click;
            lblName.Click -= lblName_Click;
            ListAdapter = null;
            base.OnDestroyView();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {

            }

            base.Dispose(disposing);
        }
        #region IDashboardMenuView implementation

        public void OnDrawerOpened()
        {

        }

        /// <summary>
        /// Called by the row cells with their bound item. Menus are closed before any routing for
        /// every kind, so headers and unlisted identifiers, which otherwise do nothing, still close
        /// them.
        /// </summary>
        public void OnItemSelected(MenuItem item)
        {
            ExecuteMethod(nameof(OnItemSelected), () =>
            {
                Container.DashboardActivity.CloseMenus();

                switch (item.kind)
                {
                    case MenuItem.Kind.button:
                        // Button items are routed by their identifier string; an identifier not
                        // listed here falls through with no action. 'ideas' opens a web page from
                        // CoreAssumptions.HELP_URL, while 'terms' and 'privacy' open the item's
                        // own target_url.
                        switch (item.identifier)
                        {
                            case "logoff":
                                TalrolioApp.LogOff(true, true);
                                break;
                            case "ideas":
                                var ideas_info = WebActivity.CreateRoute(CoreAssumptions.HELP_URL, ViewModel.Text_FeedbackAndIdeas);
                                this.StartActivity<WebActivity, Talrolio.SDK.IDPair>(ideas_info, true);
                                break;
                            case "addhaven":
                                Container.DashboardActivity.NavigateToJoin();
                                break;
                            case "about":
                                this.StartActivity<AboutActivity, string>("", true);
                                break;
                            case "terms":
                                var terms_info = WebActivity.CreateRoute(item.target_url, ViewModel.Text_TermsAndConditions);
                                this.StartActivity<WebActivity, Talrolio.SDK.IDPair>(terms_info, true);
                                break;
                            case "privacy":
                                var privacy_info = WebActivity.CreateRoute(item.target_url, ViewModel.Text_PrivacyPolicy);
                                this.StartActivity<WebActivity, Talrolio.SDK.IDPair>(privacy_info, true);
                                break;
                            case "billing":
                                Container.DashboardActivity.NavigateToBilling();
                                break;
                            case "account":
                                Container.DashboardActivity.NavigateToAccount();
                                break;
                            case "profile":
                                // Picks the faction whose profile to show: the dashboard's current
                                // faction if one is set and found in the account, else
                                // CoreAssumptions.DEFAULT_FACTION. Example: with CurrentFactionID
                                // null, GetFaction(DEFAULT_FACTION) is tried; if that also returns
                                // null, the account screen opens instead of a profile.
                                Talrolio.SDK.Models.FactionPublic current_faction = null;
                                if (Container.DashboardActivity != null && Container.DashboardActivity.CurrentFactionID != null)
                                {
                                    current_faction = Container.TalrolioApp.CurrentAccount.GetFaction(Container.DashboardActivity.CurrentFactionID.Value);
                                }
                                if (current_faction == null)
                                {
                                    current_faction = Container.TalrolioApp.CurrentAccount.GetFaction(CoreAssumptions.DEFAULT_FACTION);
                                }

                                if (current_faction != null)
                                {
                                    Container.DashboardActivity.NavigateToProfile(
                                        current_faction.faction_id,
                                        TalrolioApp.CurrentAccount.ToAccountSimple(current_faction));
                                }
                                else
                                {
                                    Container.DashboardActivity.NavigateToAccount();
                                }
                                
                                break;
                        }
                        break;
                    // For talrolio items the identifier is treated as the faction id to navigate to.
                    case MenuItem.Kind.talrolio:
                        Container.DashboardActivity.NavigateToFaction(item.identifier);
                        break;
                    case MenuItem.Kind.header:

                        break;
                }
            });
        }

        #endregion
        #region IDashboardMenuView implementation

        /// <summary>
        /// Fills the header from the current account: the display name, then the small avatar drawn
        /// with the ellipse image options, or the fallback label when there is no small avatar. The
        /// bitmap is cleared first, so a rebind never shows the previous picture.
        /// </summary>
        public void BindProfile()
        {
            ExecuteMethodOnMainThread(nameof(BindProfile), () =>
            {
                lblName.Text = TalrolioApp.CurrentAccount.display_name;

                imgAvatar.SetImageBitmap(null);
                if (TalrolioApp.CurrentAccount.avatar.HasImageSmall())
                {
                    imgAvatar.SetHidden(false);
                    lblAvatar.SetHidden(true);
                    Container.ImageLoader.DisplayImage(TalrolioApp.CurrentAccount.avatar.GetImageSmall(), imgAvatar, Container.ImageLoaderEllipseOptions);
                }
                else
                {
                    imgAvatar.SetHidden(true);
                    lblAvatar.SetHidden(false);
                }

            });
        }

        /// <summary>
        /// The first call builds the adapter over ViewModel.Data with the two cell callbacks and
        /// attaches it to the list. Later calls swap in the view model's current data and notify
        /// the list to redraw.
        /// </summary>
        public void BindMenu()
        {
            ExecuteMethodOnMainThread(nameof(BindMenu), () =>
            {
                if (ListAdapter == null)
                {
                    ListAdapter = new CoreArrayAdapter<MenuItem>(this, Activity, ViewModel.Data, MenuCellCreate, MenuCellGetType);
                    lvData.Adapter = ListAdapter;
                }
                else
                {
                    ListAdapter.ReplaceData(ViewModel.Data);
                    ListAdapter.NotifyDataSetChanged();
                }
            });
        }
        #endregion

        /// <summary>
        /// Builds the cell for a row from the kind of the ViewModel.Data item at that position; any
        /// kind not listed gets a header cell.
        /// </summary>
        private CoreCell<MenuItem> MenuCellCreate(int position, View convertView, ViewGroup parent)
        {
            return ExecuteFunction(nameof(MenuCellCreate), () =>
            {
                var item = ViewModel.Data[position];

                switch (item.kind)
                {
                    case MenuItem.Kind.button: return new CellDashboardMenuButton();
                    case MenuItem.Kind.talrolio: return new CellDashboardMenuTalrolio();
                    case MenuItem.Kind.header: return new CellDashboardMenuHeader();
                    default: return new CellDashboardMenuHeader();
                }
            });
        }

        /// <summary>
        /// Must stay in step with MenuCellCreate: for every kind it names the same class that
        /// MenuCellCreate builds, including the header fallback.
        /// </summary>
        private System.Type MenuCellGetType(int position)
        {
            return ExecuteFunction(nameof(MenuCellGetType), () =>
            {
                var item = ViewModel.Data[position];
                switch (item.kind)
                {
                    case MenuItem.Kind.button: return typeof(CellDashboardMenuButton);
                    case MenuItem.Kind.talrolio: return typeof(CellDashboardMenuTalrolio);
                    case MenuItem.Kind.header: return typeof(CellDashboardMenuHeader);
                    default: return typeof(CellDashboardMenuHeader);
                }
            });
        }

        /// <summary>
        /// Reached from the settings label, the avatar label and the name. It closes the menus,
        /// then opens ProfileActivity from the host activity.
        /// </summary>
        protected void NavigateToSettings()
        {
            ExecuteMethod(nameof(NavigateToSettings), () =>
            {
                Container.DashboardActivity.CloseMenus();
                Activity.StartActivity<ProfileActivity>(false, true);
            });
        }

        #region Event Handlers

        void lblSettings_Click(object sender, System.EventArgs e)
        {
            ExecuteMethod(nameof(lblSettings_Click), () =>
            {
                NavigateToSettings();
            });
        }


        void lblAvatar_Click(object sender, System.EventArgs e)
        {
            ExecuteMethod(nameof(lblAvatar_Click), () =>
            {
                NavigateToSettings();
            });
        }


        void lblName_Click(object sender, System.EventArgs e)
        {
            ExecuteMethod(nameof(lblName_Click), () =>
            {
                NavigateToSettings();
            });
        }


        #endregion

    }
}
