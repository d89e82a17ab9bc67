/*
 * A screen that lists an occasion's items and returns the one the user picks to the calling
 * activity as a result. The caller builds a RouteInfo with CreateRoute; OnCreate reads it back,
 * builds an OccasionItemsViewModel from its three parts, and starts that view model. The view
 * model reports data through the IDataListViewModelView methods, which rebind the list adapter on
 * the main thread. Tapping an unclaimed row puts the item as JSON in the result intent with
 * Result.Ok and closes the screen, while the close button only calls FinishWithAnimation.
 */
using System;
using System.Collections.Generic;

using DK.Ostebaronen.Droid.ViewPagerIndicator;
using AndroidX.AppCompat.App;
using AndroidX.DrawerLayout.Widget;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;



using Newtonsoft.Json;
using AndroidX.SwipeRefreshLayout.Widget;
using Android.Provider;
using Talrolio.Native.Droid.Core.Controls;
using AndroidX.Core.Content;
using Talrolio.SDK.Models;

using Intent = Android.Content.Intent;
namespace Talrolio.Native.Droid
{
    [Activity(
        Label = "Social Talrolio",
        Theme = "@style/Theme.Talrolio",
        ScreenOrientation = ScreenOrientation.Portrait
    )]
    public class OccasionItemsActivity : BaseActivity, IDataListViewModelView<OccasionItem>
    {
        public OccasionItemsActivity()
            : base("OccasionItemsActivity")
        {

        }

        /// <summary>
        /// Navigation payload holding the faction, occasion and response this screen needs;
        /// OnCreate reads it with GetRoute.
        /// </summary>
        public class RouteInfo
        {
            public Occasion Occasion { get; set; }
            public OccasionResponse OccasionResponse { get; set; }
            public FactionPublic Faction { get; set; }
        }

        public static RouteInfo CreateRoute(FactionPublic faction, Occasion occasion, OccasionResponse occasionResponse)
        {
            var route = new RouteInfo
            {
                Faction = faction,
                Occasion = occasion,
                OccasionResponse = occasionResponse
            };

            return route;
        }

        protected TextView lblHeader { get { return GetControl<TextView>(Resource.Id.lblHeader); } }
        protected ListView lvData { get { return GetControl<ListView>(Resource.Id.lvData); } }
        protected CoreSwipeRefreshLayout srlRefresh { get { return GetControl<CoreSwipeRefreshLayout>(Resource.Id.srlRefresh); } }
        protected TextView btnClose { get { return GetControl<TextView>(Resource.Id.btnClose); } }

        public RouteInfo Route { get; set; }
        public OccasionItemsViewModel ViewModel { get; set; }

        public CoreArrayAdapter<OccasionItem> ListAdapter { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            ExecuteMethod(nameof(this.OnCreate), delegate
            {
                base.OnCreate(savedInstanceState);
                // The route must be read before the view model is built, because the constructor
                // takes all three of its parts; a missing route leaves Route null and the next
                // line fails.
                this.Route = this.GetRoute<RouteInfo>();

                this.ViewModel = new OccasionItemsViewModel(this, Route.Faction, Route.Occasion, Route.OccasionResponse);

                // The layout is set before btnClose, lblHeader and srlRefresh are used, because
                // those properties look up their views by id.
                SetContentView(Resource.Layout.ActivityOccasionItems);

                btnClose.Click += btnClose_Click;

                lblHeader.Text = ViewModel.Text_Title;

                srlRefresh.OnRefreshRequested = RefreshLayout_RefreshRequested;

                // Start runs last, so any data it reports arrives after the header, the close
                // handler and the refresh callback are in place.
                ViewModel.Start();
            });
        }

        protected override void OnResume()
        {
            ExecuteMethod(nameof(this.OnResume), delegate
            {
                base.OnResume();
                // OnAppear runs each time the screen comes to the foreground, including right
                // after the first OnCreate.
                ViewModel.OnAppear();
            });
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            this.OverridePendingTransitionDefault();
        }

        /// <summary>
        /// Both parameters are ignored, and the list always shows ViewModel.Data. The first call
        /// creates the adapter and attaches it to the list; later calls replace the adapter's
        /// contents and notify the list.
        /// </summary>
        public void BindData(bool live_data, List<OccasionItem> data)
        {
            ExecuteMethodOnMainThread(nameof(this.BindData), delegate
            {
                if (ListAdapter == null)
                {
                    ListAdapter = new CoreArrayAdapter<OccasionItem>(this, this, ViewModel.Data,
                        this.CellCreate, this.CellGetType);
                    lvData.Adapter = ListAdapter;
                }
                else
                {
                    ListAdapter.ReplaceData(ViewModel.Data);
                    ListAdapter.NotifyDataSetChanged();
                }
            });
        }

        /// <summary>
        /// Behaves the same as BindData: the passed items are ignored and the whole of
        /// ViewModel.Data is shown again, so appended items appear only if the view model has
        /// already added them to Data.
        /// </summary>
        public void AddData(List<OccasionItem> data)
        {
            ExecuteMethodOnMainThread(nameof(this.AddData), delegate
            {
                if (ListAdapter == null)
                {
                    ListAdapter = new CoreArrayAdapter<OccasionItem>(this, this, ViewModel.Data,
                        this.CellCreate, this.CellGetType);
                    lvData.Adapter = ListAdapter;
                }
                else
                {
                    ListAdapter.ReplaceData(ViewModel.Data);
                    ListAdapter.NotifyDataSetChanged();
                }
            });
        }

        public void OnDataRefreshing(bool refreshing)
        {
            ExecuteMethodOnMainThread(nameof(this.OnDataRefreshing), delegate
            {
                this.srlRefresh.Refreshing = refreshing;
            });
        }

        /// <summary>
        /// The empty body means this screen shows no progress while more items load.
        /// </summary>
        public void OnDataGettingMore(bool gettingMore)
        {
            
        }

        /// <summary>
        /// Every row gets a new CellOccasionItemSelect regardless of position. CellGetType reports
        /// that same type for every position, so the adapter treats all rows as one kind.
        /// </summary>
        CoreCell<OccasionItem> CellCreate(int position, View convertView, ViewGroup parent)
        {
            return ExecuteFunction<CoreCell<OccasionItem>>(nameof(this.CellCreate), delegate
            {
                var res = new CellOccasionItemSelect();
                return res;
            });
        }

        Type CellGetType(int position)
        {
            return ExecuteFunction<Type>(nameof(this.CellGetType), delegate
            {
                return typeof(CellOccasionItemSelect);
            });
        }

        public void OnOccasionItemSelected(OccasionItem item)
        {
            ExecuteMethod(nameof(this.OnOccasionItemSelected), delegate
            {
                // Items claimed by the user or by anyone else are ignored here, which matches the
                // inactive styling in CellOccasionItemSelect, so the caller only ever receives
                // unclaimed items.
                if (item.self_claim || item.claimed_utc != null)
                {
                    return;
                }

                var intent = new Intent();
                // The caller gets the chosen item back by reading and deserializing the item_json
                // extra from the result intent.
                intent.PutExtra("item_json", JsonConvert.SerializeObject(item));

                this.SetResult(Result.Ok, intent);

                this.FinishWithAnimation();
            });
        }

        void btnClose_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(this.btnClose_Click), delegate
            {
                this.FinishWithAnimation();
            });
        }

        void RefreshLayout_RefreshRequested()
        {
            ExecuteMethodOnMainThread(nameof(this.RefreshLayout_RefreshRequested), delegate
            {
                ViewModel.DoRefreshData(true, false);
            });
        }
    }
}
