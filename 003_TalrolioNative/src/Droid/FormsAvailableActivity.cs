/*
 * Lists the form configs a group offers and, on a tap, creates a form for the account itself from
 * that config and opens it. OnCreate reads the group from the route, builds the view model with it
 * and starts it. The view model then sends data back through BindData or AddData, and refresh
 * state through OnDataRefreshing. Pull-to-refresh asks the view model for a forced refresh, and
 * OnResume lets it react when the screen reappears. A tap is resolved by position in
 * ViewModel.Data, so the adapter must always show that same list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models.Responses;
using Intent = Android.Content.Intent;

namespace Talrolio.Native.Droid
{
    [Activity(Label = "Social Talrolio", Theme = "@style/Theme.Talrolio", ScreenOrientation = ScreenOrientation.Portrait)]
    public class FormsAvailableActivity : BaseActivity, IDataListViewModelView<FormConfig>
    {
        public FormsAvailableActivity() : base(nameof(FormsAvailableActivity)) { }

        /// <summary>
        /// Carries the group into the activity through GetRoute. Faction must be set, because
        /// OnCreate and OnRowClicked dereference it.
        /// </summary>
        public class RouteInfo
        {
            public FactionPublic Faction { get; set; }
        }

        public static RouteInfo CreateRoute(FactionPublic faction) => new RouteInfo { Faction = faction };

        protected TextView btnBack => GetControl<TextView>(Resource.Id.btnBack);
        protected TextView lblTitle => GetControl<TextView>(Resource.Id.lblTitle);
        protected Talrolio.Native.Droid.Core.Controls.CoreSwipeRefreshLayout srlRefresh => GetControl<Talrolio.Native.Droid.Core.Controls.CoreSwipeRefreshLayout>(Resource.Id.srlRefresh);
        protected ListView lvData => GetControl<ListView>(Resource.Id.lvData);

        public RouteInfo Route { get; set; }
        public FormsAvailableViewModel ViewModel { get; set; }
        public CoreArrayAdapter<FormConfig, CellFormConfig> ListAdapter { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            ExecuteMethod(nameof(OnCreate), () =>
            {
                base.OnCreate(savedInstanceState);
                // The route is read before the view model is built, because the view model needs
                // its Faction.
                Route = this.GetRoute<RouteInfo>();
                ViewModel = new FormsAvailableViewModel(this, Route.Faction);
                SetContentView(Resource.Layout.activity_forms_available);
                lblTitle.Text = TalrolioApp.GetLocalizedText("Forms_Available", "Available Forms");
                btnBack.Click += (sender, e) => OnBackPressed();
                srlRefresh.OnRefreshRequested = () => ViewModel.DoRefreshData(true);
                // The position is looked up in ViewModel.Data, the same list the adapter displays.
                lvData.ItemClick += (sender, e) => ExecuteMethod("ItemClick", () => OnRowClicked(ViewModel.Data[e.Position]));
                ViewModel.Start();
            });
        }

        protected override void OnResume()
        {
            ExecuteMethod(nameof(OnResume), () =>
            {
                base.OnResume();
                ViewModel.OnAppear();
            });
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            this.OverridePendingTransitionDefault();
        }

        /// <summary>The config makes a form for the account itself, which opens to be filled in.</summary>
        void OnRowClicked(FormConfig item)
        {
            ExecuteMethodAsync("GenerateForm", async () =>
            {
                // A config that already carries a ui_token is ignored, so no form is generated
                // from it.
                if (item.ui_token != null)
                {
                    return;
                }
                HUD.Show(this, ViewModel.Text_General_Loading);
                var result = await TalrolioApp.FormSendSelfAsync(Route.Faction.faction_id, item.form_config_id);
                // On failure the error HUD replaces the loading HUD and no screen opens.
                if (!result.IsSuccess())
                {
                    HUD.ShowErrorWithStatus(this, ViewModel.Text_General_UnableToLoad, 1500);
                    return;
                }
                HUD.Dismiss();
                // With finishCurrent set, this list screen closes as the new form opens.
                this.StartActivity<FormDetailActivity, FormDetailActivity.RouteInfo>(FormDetailActivity.CreateRoute(Route.Faction.faction_id, result.item, false), finishCurrent: true);
            });
        }

        /// <summary>
        /// Both entry points rebind from ViewModel.Data rather than from the list passed in.
        /// </summary>
        public void BindData(bool live_data, List<FormConfig> data) => AddData(data);

        public void AddData(List<FormConfig> data)
        {
            ExecuteMethodOnMainThread(nameof(AddData), () =>
            {
                // The first call creates the adapter over ViewModel.Data. Later calls swap in the
                // current list and notify, so the ListView keeps one adapter.
                if (ListAdapter == null)
                {
                    ListAdapter = new CoreArrayAdapter<FormConfig, CellFormConfig>(this, this, ViewModel.Data);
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
        /// Mirrors the view model's refreshing state in the swipe layout, on the main thread.
        /// </summary>
        public void OnDataRefreshing(bool refreshing) => ExecuteMethodOnMainThread(nameof(OnDataRefreshing), () => srlRefresh.Refreshing = refreshing);

        /// <summary>
        /// Loading more has no visible effect on this screen.
        /// </summary>
        public void OnDataGettingMore(bool gettingMore) { }
    }
}
