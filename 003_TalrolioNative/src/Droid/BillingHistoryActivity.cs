/*
 * Shows a faction's billing history as a pull-to-refresh list, with the Redemptions flag from its
 * route passed to BillingHistoryViewModel. OnCreate reads the RouteInfo, builds the view model,
 * sets the layout, passes the view model and list controls to InitializeInfiniteScroll, wires
 * refresh and close, and starts the view model. BindData and AddData show ViewModel.Data through
 * an adapter built on first use. Each row's token selects either a transaction cell or a plain
 * text cell.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.Native.ViewModel;
using Talrolio.Native.Droid.Core.Controls;

namespace Talrolio.Native.Droid
{
    [Android.App.Activity(Label = "Social Talrolio", Theme = "@style/Theme.Talrolio", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class BillingHistoryActivity : BaseActivity, IDataListViewModelView<BillingHistoryItem>, IViewModelView, IFactionView, IListAdapterHost
    {
        public BillingHistoryActivity() : base("BillingHistoryActivity")
        {
        }

        /// <summary>
        /// Builds the route for opening this screen; OnCreate hands the redemptions flag unchanged
        /// to the view model.
        /// </summary>
        public static RouteInfo CreateRoute(FactionPublic faction, bool redemptions)
        {
            return new RouteInfo()
            {
                Faction = faction,
                Redemptions = redemptions
            };
        }

        //Data
		public RouteInfo Route { get; set; }
        /// <summary>
        /// Reads through Route, so it throws a NullReferenceException before OnCreate has assigned
        /// Route.
        /// </summary>
        public FactionPublic FactionPublic => Route.Faction;
        public BillingHistoryViewModel ViewModel { get; set; }
        public CoreArrayAdapter<BillingHistoryItem> ListAdapter { get; set; }
        ArrayAdapter IListAdapterHost.ListAdapter => ListAdapter;

		//Interface
        protected TextView btnClose => GetControl<TextView>(Resource.Id.btnClose);
        protected TextView lblHeader => GetControl<TextView>(Resource.Id.lblHeader);
        protected ListView lvData => GetControl<ListView>(Resource.Id.lvData);
        protected CoreSwipeRefreshLayout srlRefresh => GetControl<CoreSwipeRefreshLayout>(Resource.Id.srlRefresh);

		//Events
		protected override void OnCreate(Bundle savedInstanceState)
		{
            ExecuteMethod(nameof(OnCreate), () => {
                base.OnCreate(savedInstanceState);

				//Route
				Route = this.GetRoute<BillingHistoryActivity.RouteInfo>();
                // The view model is created from the route before the layout is set; the controls
                // are read only after SetContentView.
                ViewModel = new BillingHistoryViewModel(this, Route.Faction, Route.Redemptions);

				//Set view
				SetContentView(Resource.Layout.View_BillingHistoryActivity);
                // Must follow SetContentView because srlRefresh and lvData come from that layout.
                InitializeInfiniteScroll(ViewModel, srlRefresh, lvData);

                //Setup listview
                srlRefresh.OnRefreshRequested = RefreshLayout_RefreshRequested;

                //Link events
                btnClose.Click += btnClose_Click;

                //Localized labels
                lblHeader.Text = ViewModel.Text_Title;

                //Data
                ViewModel.Start();
            });
        }
        /// <summary>
        /// Base back handling first, then the same slide pair the close button uses.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            OverridePendingTransitionDefault(Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
        }

        protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Android.Content.Intent data)
        {
            ExecuteMethod(nameof(OnActivityResult), () => {
                base.OnActivityResult(requestCode, resultCode, data);
                if (resultCode == Android.App.Result.Canceled)
                {
                }
            });
        }

		//Data Binding
		public void BindData(bool live_data, List<BillingHistoryItem> data)
        {
            // The rows come from ViewModel.Data rather than the data argument: the first call
            // builds the adapter with CellCreate and CellGetType, and later calls replace its list
            // and call NotifyDataSetChanged to redraw.
            ExecuteMethodOnMainThread(nameof(BindData), () => {
                //Checking
                if (ListAdapter == null)
                {
                    //Create new adapter
                    ListAdapter = new CoreArrayAdapter<BillingHistoryItem>(
                        this,
                        this,
                        ViewModel.Data,
                        CellCreate,
                        CellGetType);

                    //Set adapter
                    lvData.Adapter = ListAdapter;
                }
                else
                {
                    //Replace data
                    ListAdapter.ReplaceData(ViewModel.Data);
                    ListAdapter.NotifyDataSetChanged();
                }
            });
        }
        /// <summary>
        /// Same logic as BindData; whatever ViewModel.Data holds at this point is what is shown.
        /// </summary>
        public void AddData(List<BillingHistoryItem> data)
        {
            ExecuteMethodOnMainThread(nameof(AddData), () => {
                //Checking
                if (ListAdapter == null)
                {
                    //Create new adapter
                    ListAdapter = new CoreArrayAdapter<BillingHistoryItem>(
                        this,
                        this,
                        ViewModel.Data,
                        CellCreate,
                        CellGetType);

                    //Set adapter
                    lvData.Adapter = ListAdapter;
                }
                else
                {
                    //Replace data
                    ListAdapter.ReplaceData(ViewModel.Data);
                    ListAdapter.NotifyDataSetChanged();
                }
            });
        }
        /// <summary>
        /// Shows or hides the swipe layout's spinner to match the refreshing flag.
        /// </summary>
        public void OnDataRefreshing(bool refreshing)
        {
            ExecuteMethodOnMainThread(nameof(OnDataRefreshing), () => {
                //Set refresh
                srlRefresh.Refreshing = refreshing;
            });
        }
        public void OnDataGettingMore(bool gettingMore)
        {
        }

        //List adapter overrides
        private CoreCell<BillingHistoryItem> CellCreate(int position, View convertView, ViewGroup parent)
        {
            return ExecuteFunction(nameof(CellCreate), () => {
                //Get cell template
                BillingHistoryItem item = ViewModel.Data[position];
				// "redemption" and "earning" rows both use the transaction cell; any other token,
				// including null, gets the plain text cell.
				switch(item.token) {
					case "redemption":
                    case "earning":
                        return new Cells.CellBillingHistoryTransaction();
                    default:
                        return new Cells.CellBillingHistoryText();
                }
            });
        }
        /// <summary>
        /// Returns the Type of the cell CellCreate makes for the same token, so each row's type
        /// matches its cell; keep both switches in step when a token is added.
        /// </summary>
        private Type CellGetType(int position)
        {
            return ExecuteFunction(nameof(CellGetType), () => {
                //Get cell template
                BillingHistoryItem item = ViewModel.Data[position];
                switch (item.token)
                {
                    case "redemption":
                    case "earning":
                        return typeof(Cells.CellBillingHistoryTransaction);
                    default:
                        return typeof(Cells.CellBillingHistoryText);
                }
            });
        }

        //Actions
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Finishes with the same slide pair as OnBackPressed.
            ExecuteMethod(nameof(btnClose_Click), () => {
                //Pop back to previous activity
                FinishWithAnimation(Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
            });
        }
        /// <summary>
        /// Pull-to-refresh handler: asks the view model to reload its data.
        /// </summary>
        private void RefreshLayout_RefreshRequested()
        {
            ExecuteMethodOnMainThread(nameof(RefreshLayout_RefreshRequested), () => {
                //Refresh data
                ViewModel.DoRefreshData(true, false);
            });
        }

        //Route
        public class RouteInfo
        {
            /// <summary>
            /// Passed through to BillingHistoryViewModel; it is false when a RouteInfo is built
            /// without setting it.
            /// </summary>
            public bool Redemptions { get; set; }
            public FactionPublic Faction { get; set; }
        }
    }
}
