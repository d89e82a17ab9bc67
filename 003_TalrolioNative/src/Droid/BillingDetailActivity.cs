/*
 * Shows the details of one billing plan for a faction and lets the user buy it. OnCreate reads the
 * faction and plan from the RouteInfo, creates BillingDetailViewModel, sets the layout, hands the
 * view model and list controls to InitializeInfiniteScroll, wires refresh and close, and starts
 * the view model. Rows live in ViewModel.Data and are shown through an adapter built on the first
 * BindData or AddData call, each row's token choosing its cell. Purchase and Redeem store two UI
 * callbacks in fields that OnPurchasing and OnPurchaseMessage forward to; Purchase also runs the
 * view model's purchase and closes the screen on success.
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
	public class BillingDetailActivity : BaseActivity, IDataListViewModelView<BillingDetailItem>, IViewModelView, IFactionView, IListAdapterHost
    {
        public BillingDetailActivity() : base("BillingDetailActivity")
        {
        }

        /// <summary>
        /// Packs the faction and the plan to show; OnCreate passes both straight to the view model.
        /// </summary>
        public static RouteInfo CreateRoute(FactionPublic faction, Plan plan)
        {
            return new RouteInfo()
            {
                Faction = faction,
                Plan = plan
            };
        }

        //Data
		public RouteInfo Route { get; set; }
        /// <summary>
        /// Reads through Route, so it throws a NullReferenceException before OnCreate has assigned
        /// Route.
        /// </summary>
        public FactionPublic FactionPublic => Route.Faction;
        public BillingDetailViewModel ViewModel { get; set; }
        public CoreArrayAdapter<BillingDetailItem> ListAdapter { get; set; }
        ArrayAdapter IListAdapterHost.ListAdapter => ListAdapter;
        /// <summary>
        /// Callbacks stored by Purchase or Redeem; each new call replaces the previous pair, and
        /// both stay null until one of them has run.
        /// </summary>
        private Action<bool> _onPurchasing;
        private Action<string> _onPurchaseMessage;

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
                Route = this.GetRoute<RouteInfo>();
                // The view model is built from the route before the layout is set; the controls
                // are read only after SetContentView below.
                ViewModel = new BillingDetailViewModel(this, Route.Faction, Route.Plan);

                //Set view
                SetContentView(Resource.Layout.View_BillingDetailActivity);
                // Must come after SetContentView because srlRefresh and lvData are looked up from
                // that layout and passed in along with the view model.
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
        protected override void OnResume()
        {
            base.OnResume();
        }
        /// <summary>
        /// Base back handling first, then the slide pair the close button also uses, so both exits
        /// match.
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
                // Passes every activity result on to the in-app billing plugin, which handles the
                // result of a store purchase started from this activity.
                Plugin.InAppBilling.InAppBillingImplementation.HandleActivityResult(requestCode, resultCode, data);
                if (resultCode == Android.App.Result.Canceled)
				{
				}
			});
        }

		//Data Binding
		public void BindData(bool live_data, List<BillingDetailItem> data)
        {
            // The rows come from ViewModel.Data, not from the arguments: the first call builds the
            // adapter with CellCreate and CellGetType, and later calls replace its list and call
            // NotifyDataSetChanged so the rows redraw.
            ExecuteMethodOnMainThread(nameof(BindData), () => {
                //Checking
                if (ListAdapter == null)
                {
                    //Create new adapter
                    ListAdapter = new CoreArrayAdapter<BillingDetailItem>(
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
        /// Same logic as BindData; the rows shown are whatever ViewModel.Data holds at this point.
        /// </summary>
        public void AddData(List<BillingDetailItem> data)
        {
            ExecuteMethodOnMainThread(nameof(AddData), () => {
                //Checking
                if (ListAdapter == null)
                {
                    //Create new adapter
                    ListAdapter = new CoreArrayAdapter<BillingDetailItem>(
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
        /// Drives the swipe layout's spinner from the refreshing flag: true shows it, false hides
        /// it.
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
        private CoreCell<BillingDetailItem> CellCreate(int position, View convertView, ViewGroup parent)
        {
            // The token of the row at this position in ViewModel.Data picks the cell class.
            return ExecuteFunction(nameof(CellCreate), () => {
                //Get cell template
                BillingDetailItem item = ViewModel.Data[position];
                // For example a "purchase" row gets CellBillingDetailBuy; any token not listed,
                // including null, gets CellBillingDetailText.
                switch (item.token)
                {
                    case "links":
                        return new Cells.CellBillingDetailLinks();
                    case "purchase":
                        return new Cells.CellBillingDetailBuy();
                    case "bullet":
                        return new Cells.CellBillingDetailBullet();
                    case "header":
                        return new Cells.CellBillingDetailHeader();
                    default:
                        return new Cells.CellBillingDetailText();
                }
            });
        }
        /// <summary>
        /// Gives the adapter the cell Type for a position from the same token; for "links",
        /// "purchase", "bullet" and "header" it names the class CellCreate builds.
        /// </summary>
        private Type CellGetType(int position)
        {
            return ExecuteFunction(nameof(CellGetType), () => {
                //Get cell template
                BillingDetailItem item = ViewModel.Data[position];
                switch (item.token)
                {
                    case "links":
                        return typeof(Cells.CellBillingDetailLinks);
                    case "purchase":
                        return typeof(Cells.CellBillingDetailBuy);
                    case "bullet":
                        return typeof(Cells.CellBillingDetailBullet);
                    case "header":
                        return typeof(Cells.CellBillingDetailHeader);
                    default:
                        return typeof(Cells.CellBillingHistoryText);
                }
            });
        }

        //Actions
        public void Redeem(Action<bool> purchasing, Action<string> purchaseMessage)
        {
            // Stores the two callbacks that OnPurchasing and OnPurchaseMessage forward to,
            // replacing any set earlier.
            ExecuteMethod(nameof(Redeem), () => {
                //Set on purchasing
                _onPurchasing = purchasing;
                _onPurchaseMessage = purchaseMessage;
            });
        }
        public void Purchase(Action<bool> purchasing, Action<string> purchaseMessage)
        {
            // Stores the callbacks before awaiting ViewModel.Purchase, which receives this
            // activity's OnPurchasing and OnPurchaseMessage, so events raised during the purchase
            // pass through them to the caller. A successful result finishes the screen with the
            // slide animation; a failure shows result.message in the HUD, or nothing when that
            // message is null or empty.
            ExecuteMethodAsync(nameof(Purchase), async () => {
                //Set on purchasing
                _onPurchasing = purchasing;
                _onPurchaseMessage = purchaseMessage;

                //Attempt payment
                Talrolio.SDK.ActionResult result = await ViewModel.Purchase(OnPurchasing, OnPurchaseMessage);

                //Successful?
                if (result.success)
                {
                    //Pop back to previous activity
                    FinishWithAnimation(Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
                }
                else
                {
                    //Show error message
                    if (!string.IsNullOrEmpty(result.message))
                        HUD.ShowErrorWithStatus(this, result.message, 4000);
                }
            });
        }
        /// <summary>
        /// Disables the list view while a purchase runs and enables it again on false; e.g.
        /// OnPurchasing(true) sets lvData.Enabled to false and then calls the stored callback with
        /// true. The ?. makes a missing callback a no-op.
        /// </summary>
        public void OnPurchasing(bool purchasing)
        {
            ExecuteMethodOnMainThread(nameof(OnPurchasing), () => {
                //Manage ui
                lvData.Enabled = !purchasing;

                //Pass event
                _onPurchasing?.Invoke(purchasing);
            });
        }
        /// <summary>
        /// Forwards the view model's message to the stored callback on the same path as
        /// OnPurchasing; nothing happens if none is set.
        /// </summary>
        public void OnPurchaseMessage(string message)
        {
            ExecuteMethodOnMainThread(nameof(OnPurchaseMessage), () => {
                //Pass event
                _onPurchaseMessage?.Invoke(message);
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
            /// The plan this screen details and offers for purchase; passed straight to the view
            /// model.
            /// </summary>
            public Plan Plan { get; set; }
            public FactionPublic Faction { get; set; }
        }
    }
}
