/*
 * Shows a faction's billing screen as a pull-to-refresh list whose rows come from
 * BillingViewModel. OnCreate sets the layout, reads the RouteInfo built by CreateRoute, creates
 * the view model with this activity as its view, wires the close button and refresh handler, and
 * then starts the view model. BindData and AddData display ViewModel.Data, building the adapter on
 * the first call and swapping its list on later calls. Each row's token picks its cell class
 * through CellCreate and CellGetType. The close button and the back key both leave with the same
 * slide animation.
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
    /// <summary>
    /// Runs only in portrait with the app theme; the label is the title Android gives this
    /// activity.
    /// </summary>
    [Android.App.Activity(Label = "Social Talrolio", Theme = "@style/Theme.Talrolio", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class BillingActivity : BaseActivity, IDataListViewModelView<BillingItem>, IViewModelView, IFactionView, IListAdapterHost
    {
        public BillingActivity() : base("BillingActivity")
        {
        }

        /// <summary>
        /// Builds the route a caller passes when opening this screen; OnCreate reads it back with
        /// GetRoute, so the faction set here is the one the view model gets.
        /// </summary>
        public static RouteInfo CreateRoute(FactionPublic faction)
        {
            return new RouteInfo()
            {
                Faction = faction
            };
        }

        //Data
		public RouteInfo Route { get; set; }
        /// <summary>
        /// Reads through Route, so it throws a NullReferenceException if used before OnCreate has
        /// assigned Route.
        /// </summary>
        public FactionPublic FactionPublic => Route.Faction;
        public BillingViewModel ViewModel { get; set; }
        public CoreArrayAdapter<BillingItem> ListAdapter { get; set; }
        /// <summary>
        /// Exposes the typed adapter to IListAdapterHost as a plain ArrayAdapter; in this class it
        /// is set only by BindData and AddData, so it is null until one of them has run.
        /// </summary>
        ArrayAdapter IListAdapterHost.ListAdapter => ListAdapter;

		//Interface
        protected TextView lblHeader => GetControl<TextView>(Resource.Id.lblHeader);
        /// <summary>
        /// These controls are looked up by resource id in the current layout, so OnCreate reads
        /// them only after SetContentView.
        /// </summary>
        protected ListView lvData => GetControl<ListView>(Resource.Id.lvData);
        protected CoreSwipeRefreshLayout srlRefresh => GetControl<CoreSwipeRefreshLayout>(Resource.Id.srlRefresh);
        protected TextView btnClose => GetControl<TextView>(Resource.Id.btnClose);

		//Events
		protected override void OnCreate(Bundle savedInstanceState)
		{
            ExecuteMethod(nameof(OnCreate), () => {
                base.OnCreate(savedInstanceState);

				//Set view
				SetContentView(Resource.Layout.View_BillingActivity);

				//Route
				Route = this.GetRoute<BillingActivity.RouteInfo>();
                // The view model receives this activity, so its calls back into the view land on
                // this instance; Start comes last, after the header text, close button and refresh
                // handler are in place.
                ViewModel = new BillingViewModel(this, Route.Faction);

                //Link events
                btnClose.Click += btnClose_Click;

                //Localized labels
                lblHeader.Text = ViewModel.Text_Title;

                //Setup listview
                srlRefresh.OnRefreshRequested = RefreshLayout_RefreshRequested;

                //Data
                ViewModel.Start();
            });
        }
        /// <summary>
        /// Runs the base back handling first, then hides the keyboard and applies the same slide
        /// pair btnClose_Click uses, so both ways out look alike.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            HideKeyboard();
            OverridePendingTransitionDefault(Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
        }

		//Data Binding
		public void BindData(bool live_data, List<BillingItem> data)
        {
            // The rows come from ViewModel.Data, not from the data argument. The first call
            // creates the adapter with the two cell callbacks; every later call hands it the
            // current list and calls NotifyDataSetChanged so the ListView redraws.
            ExecuteMethodOnMainThread(nameof(BindData), () => {
                //Checking
                if (ListAdapter == null)
                {
                    //Create new adapter
                    ListAdapter = new CoreArrayAdapter<BillingItem>(
                        this,
                        this,
                        ViewModel.Data,
                        CellCreate,
                        CellGetType);

                    //Set adapter
                    lvData.Adapter = ListAdapter;
                    // Only on the first bind: the list jumps to its last row, e.g. with 6 items to
                    // position 5, and any checked rows are cleared.
                    lvData.SetSelection(ViewModel.Data.Count - 1);
                    lvData.ClearChoices();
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
        /// Same as BindData but without the jump to the last row; the rows shown are whatever
        /// ViewModel.Data holds at this point.
        /// </summary>
        public void AddData(List<BillingItem> data)
        {
            ExecuteMethodOnMainThread(nameof(AddData), () => {
                //Checking
                if (ListAdapter == null)
                {
                    //Create new adapter
                    ListAdapter = new CoreArrayAdapter<BillingItem>(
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
        /// Shows the swipe layout's spinner while refreshing is true and hides it when false.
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
        private CoreCell<BillingItem> CellCreate(int position, View convertView, ViewGroup parent)
        {
            // Looks up the row at this position in ViewModel.Data and picks the cell class from
            // its token.
            return ExecuteFunction(nameof(CellCreate), () => {
                //Get cell template
                BillingItem item = ViewModel.Data[position];
				// The three history tokens share one cell, so both a "history_purchases" row and a
				// "history_earnings" row render as CellBillingHistory.
				switch(item.token) {
					case "history_redemptions":
					case "history_purchases":
					case "history_earnings":
                        return new Cells.CellBillingHistory();
                    case "purchase":
                        return new Cells.CellBillingPurchase();
                    case "term":
                        return new Cells.CellBillingTerm();
                    case "header":
                        return new Cells.CellBillingHeader();
                    case "setting":
                        return new Cells.CellBillingToggle();
                    // Any token not listed, including null, falls back to the plain text cell.
                    default:
                        return new Cells.CellBillingText();
                }
            });
        }
        /// <summary>
        /// Returns the Type of the cell CellCreate builds for the same position; the two switches
        /// list the same tokens and must stay in step, since the adapter receives both delegates
        /// and each row's type should match its created cell.
        /// </summary>
        private Type CellGetType(int position)
        {
            return ExecuteFunction(nameof(CellGetType), () => {
                //Get cell template
                BillingItem item = ViewModel.Data[position];
                switch (item.token)
                {
                    case "history_redemptions":
                    case "history_purchases":
                    case "history_earnings":
                        return typeof(Cells.CellBillingHistory);
                    case "purchase":
                        return typeof(Cells.CellBillingPurchase);
                    case "term":
                        return typeof(Cells.CellBillingTerm);
                    case "header":
                        return typeof(Cells.CellBillingHeader);
                    case "setting":
                        return typeof(Cells.CellBillingToggle);
                    default:
                        return typeof(Cells.CellBillingText);
                }
            });
        }

        //Notifications
        public void ClearNotificationIfNeeded()
        {
            ExecuteMethod(nameof(ClearNotificationIfNeeded), () => {
            });
        }

		//Actions
		private void btnClose_Click(object sender, EventArgs e)
        {
            // Hides the keyboard before finishing, then slides out with the same animation pair as
            // OnBackPressed.
            ExecuteMethod(nameof(btnClose_Click), () => {
                //Pop back to previous activity
                HideKeyboard();
                FinishWithAnimation(Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
            });
        }
        /// <summary>
        /// Called by the swipe layout on a pull-down; it asks the view model to reload its data.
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
            /// The only value carried to this screen; both FactionPublic and the view model read
            /// it.
            /// </summary>
            public FactionPublic Faction { get; set; }
        }
    }
}
