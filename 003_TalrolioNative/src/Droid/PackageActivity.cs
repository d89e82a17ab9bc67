/*
 * A screen for one seat package that lists its items and opens an item's detail when one is
 * tapped. OnCreate reads the route passed in, builds a PackageViewModel from its faction and
 * package, inflates the layout, wires the close button and swipe refresh, then starts the view
 * model. The view model reports back through BindData and OnDataRefreshing. BindData feeds
 * ViewModel.DataHelper to an adapter whose CellCreate and CellGetType pick a cell class for each
 * row from its ui_token. OnResume and OnPause tell the view model when the screen appears and
 * disappears.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Talrolio.Native.Droid.Core.Controls;
using Talrolio.SDK.Models;


namespace Talrolio.Native.Droid
{
	[Activity(Label = "Social Talrolio", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.Talrolio")]
    public class PackageActivity : BaseActivity, IDataItemViewModelView<SeatPackage>
    {
        #region Helpers

		/// <summary>
		/// Carries the faction and package to this screen; CreateRoute builds one and OnCreate
		/// reads it back with GetRoute.
		/// </summary>
		public class RouteInfo
		{
            public FactionPublic FactionPublic { get; set; }
            public SeatPackage SeatPackage { get; set; }
        }

        public static RouteInfo CreateRoute(FactionPublic faction, SeatPackage package)
        {
            return new RouteInfo() { FactionPublic = faction, SeatPackage = package };
        }

        #endregion
        #region Constructor

        public PackageActivity() : base("PackageActivity")
        {
        }

        #endregion

        #region Controls

        protected TextView btnClose => GetControl<TextView>(Resource.Id.btnClose);
        protected TextView lblHeader => GetControl<TextView>(Resource.Id.lblTitle);
        protected TextView lblPackageName => GetControl<TextView>(Resource.Id.lblPackageName);
        protected ListView lvData => GetControl<ListView>(Resource.Id.lvData);
        protected CoreSwipeRefreshLayout srlRefresh => GetControl<CoreSwipeRefreshLayout>(Resource.Id.srlRefresh);

        #endregion
        #region Properties

        public RouteInfo Route { get; set; }
        public PackageViewModel ViewModel { get; set; }
        public CoreArrayAdapter<SeatPackageItem> ListAdapter { get; set; }

        #endregion

        #region Routing

        protected override void OnCreate(Bundle savedInstanceState)
        {
            ExecuteMethod(nameof(OnCreate), () =>
            {
                base.OnCreate(savedInstanceState);

                //--- Assign ---//

                Route = this.GetRoute<RouteInfo>();
                // The route must be available here. Both values it carries go straight into the
                // view model, which supplies the title and package name set below.
                ViewModel = new PackageViewModel(this, Route.FactionPublic, Route.SeatPackage);

                //--- Load View ---//

                SetContentView(Resource.Layout.activity_package);

                //--- Wireup ---//

                btnClose.Click += btnClose_Click;
                // The labels are filled only after SetContentView, since the control properties
                // look views up by id in the inflated layout.
                lblHeader.Text = ViewModel.Text_Title;
                lblPackageName.Text = ViewModel.Data.package_name;
                // Pulling down to refresh calls RefreshLayout_RefreshRequested, and the spinner is
                // switched off again through OnDataRefreshing.
                srlRefresh.OnRefreshRequested = RefreshLayout_RefreshRequested;

                //--- Start ---//

                ViewModel.Start();
            });
        }
        protected override void OnResume()
            => ExecuteMethod(nameof(OnResume), () =>
            {
                base.OnResume();

                // The view model learns of appearing after the base resume and of disappearing
                // before the base pause, so its calls bracket the time the screen is active.
                ViewModel.OnAppear();
            });
        protected override void OnPause()
            => ExecuteMethod(nameof(OnPause), () =>
            {
                ViewModel.OnDisappear();

                base.OnPause();
            });

        #endregion

        #region Events

        /// <summary>
        /// The default transition is applied after the base back handling so the closing screen
        /// uses it.
        /// </summary>
        public override void OnBackPressed()
        {
            //--- Handle ---//

            base.OnBackPressed();

            //--- Transition ---//

            this.OverridePendingTransitionDefault();
        }

        #endregion
        #region IDataItemViewModelView

        /// <summary>
        /// Builds the adapter on the first call; on later calls it swaps in the current rows and
        /// notifies the list. Either way the rows come from ViewModel.DataHelper, not from the data
        /// argument.
        /// </summary>
        public void BindData(bool live_data, SeatPackage data)
            => ExecuteMethodOnMainThread(nameof(BindData), () =>
            {
                //--- Clear ---//

                if (ListAdapter == null)
                {
                    ListAdapter = new CoreArrayAdapter<SeatPackageItem>(this, this, ViewModel.DataHelper, CellCreate, CellGetType );
                    lvData.Adapter = ListAdapter;
                }
                else
                {
                    ListAdapter.ReplaceData( ViewModel.DataHelper );
                    ListAdapter.NotifyDataSetChanged();
                }
            });

        /// <summary>
        /// Mirrors the view model's loading state on the swipe refresh spinner.
        /// </summary>
        public void OnDataRefreshing(bool refreshing)
            => ExecuteMethodOnMainThread(nameof(OnDataRefreshing), () =>
            {
                //--- Swipe Refresh ---//

                srlRefresh.Refreshing = refreshing;
            });

        #endregion
        #region Cell Bind/Creaet

        /// <summary>
        /// Picks a cell class from the row's ui_token: "header" gives CellPackageItemHeader, "text"
        /// gives CellPackageItemText, and any other value, null included, gives CellPackageItem.
        /// </summary>
        private CoreCell<SeatPackageItem> CellCreate(int position, View convertView, ViewGroup parent)
             => ExecuteFunction<CoreCell<SeatPackageItem>>(nameof(CellCreate), () =>
             {
                 //--- Init ---//

                 var data = ViewModel.DataHelper[position];

                 //--- Check ---//

                 switch (data.ui_token)
                 {
                     default: return new CellPackageItem();
                     case "header": return new CellPackageItemHeader();
                     case "text": return new CellPackageItemText();
                 }
             });
        /// <summary>
        /// Must keep the same token-to-class mapping as CellCreate, so both agree on the cell kind
        /// for every row.
        /// </summary>
        private System.Type CellGetType(int position)
             => ExecuteFunction<System.Type>(nameof(CellGetType), () =>
             {
                 //--- Load ---//

                 var item = ViewModel.DataHelper[position];

                 //--- Check ---//

                 switch (item.ui_token)
                 {
                     default: return typeof(CellPackageItem);
                     case "header": return typeof(CellPackageItemHeader);
                     case "text": return typeof(CellPackageItemText);
                 }
             });

        #endregion

        #region Events

        /// <summary>
        /// Called by CellPackageItem on tap; it opens the item's detail by its
        /// seat_package_item_id, passing the view model's faction and the view model itself.
        /// </summary>
        public void OnItemSelected(SeatPackageItem seatPackageItem)
            => ExecuteMethodAsync(nameof(OnItemSelected), async () =>
            {
                this.NavigateToPackageItem(ViewModel.Faction, ViewModel, seatPackageItem.seat_package_item_id);
            });
        private void btnClose_Click(object sender, System.EventArgs e)
            => ExecuteMethod(nameof(btnClose_Click), () =>
            {
                this.FinishWithAnimation();
            });
        private void RefreshLayout_RefreshRequested()
            => ExecuteMethodOnMainThread(nameof(RefreshLayout_RefreshRequested), () =>
            {
                // Asks the view model for a fresh load; the spinner state then follows
                // OnDataRefreshing.
                ViewModel.DoRefreshData(true, false);
            });

        #endregion
    }
}
