/*
 * Lists a faction's commands, which arrive through a RouteInfo read in OnCreate. Tapping a row
 * asks the view model to prepare that command, then opens FormDetailActivity for a result with the
 * prepared form. When that activity returns Ok, this screen also sets Ok and closes, so the
 * outcome reaches whoever opened it. The view model drives the list through the
 * IDataListViewModelView callbacks, and each of them switches to the main thread before touching
 * views.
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
    public class CommandsActivity : BaseActivity, IDataListViewModelView<Command>
    {
        public CommandsActivity() : base(nameof(CommandsActivity)) { }

        /// <summary>
        /// The navigation payload that GetRoute reads back in OnCreate. ExecuteInput may be null
        /// because CreateRoute defaults it to null.
        /// </summary>
        public class RouteInfo
        {
            public FactionPublic Faction { get; set; }
            public List<Command> Commands { get; set; }
            public ExecuteCommandInput ExecuteInput { get; set; }
        }

        public static RouteInfo CreateRoute(FactionPublic faction, List<Command> commands, ExecuteCommandInput executeInput = null)
            => new RouteInfo { Faction = faction, Commands = commands, ExecuteInput = executeInput };

        protected TextView btnBack => GetControl<TextView>(Resource.Id.btnBack);
        protected TextView lblTitle => GetControl<TextView>(Resource.Id.lblTitle);
        protected Talrolio.Native.Droid.Core.Controls.CoreSwipeRefreshLayout srlRefresh => GetControl<Talrolio.Native.Droid.Core.Controls.CoreSwipeRefreshLayout>(Resource.Id.srlRefresh);
        protected ListView lvData => GetControl<ListView>(Resource.Id.lvData);

        public RouteInfo Route { get; set; }
        public CommandsViewModel ViewModel { get; set; }
        public CoreArrayAdapter<Command, CellCommand> ListAdapter { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            ExecuteMethod(nameof(OnCreate), () =>
            {
                base.OnCreate(savedInstanceState);
                // The route has to be read first because the view model's constructor takes the
                // faction, the command list and the execute input from it.
                Route = this.GetRoute<RouteInfo>();
                ViewModel = new CommandsViewModel(this, Route.Faction, Route.Commands, Route.ExecuteInput);
                // The controls below are looked up by resource id, so the layout is set before any
                // of them is touched.
                SetContentView(Resource.Layout.activity_commands);
                lblTitle.Text = TalrolioApp.GetLocalizedText(I18NToken.Commands_Title, "Commands");
                btnBack.Click += (sender, e) => OnBackPressed();
                srlRefresh.OnRefreshRequested = () => ViewModel.DoRefreshData(true);
                // The tapped position indexes ViewModel.Data directly. This matches the rows
                // because the adapter is always built on, or refilled from, that same list.
                lvData.ItemClick += (sender, e) => ExecuteMethod("ItemClick", () => OnRowClicked(ViewModel.Data[e.Position]));
                // Start runs after the title, back button, refresh and click handlers are wired,
                // so data callbacks arrive at a ready screen.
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

        /// <summary>The command's form opens to be filled in; submitting it executes the command.</summary>
        void OnRowClicked(Command item)
        {
            // A loading HUD covers the request. On failure the error shows for 1500 ms and the
            // list stays open. On success the HUD closes and the prepared item, the faction id and
            // the view model's CommandInput go to the form, which starts for a result under
            // ExecuteCommandCode.
            ExecuteMethodAsync("PrepareCommand", async () =>
            {
                HUD.Show(this, ViewModel.Text_General_Loading);
                var result = await ViewModel.PrepareCommand(item.command_id);
                if (!result.IsSuccess())
                {
                    HUD.ShowErrorWithStatus(this, ViewModel.Text_General_UnableToLoad, 1500);
                    return;
                }
                HUD.Dismiss();
                var route = FormDetailActivity.CreateRoute(result.item, false, ViewModel.Faction.faction_id, ViewModel.CommandInput);
                this.StartActivityForResult<FormDetailActivity, FormDetailActivity.RouteInfo>(route, ExecuteCommandCode);
            });
        }

        /// <summary>
        /// Links the form request to OnActivityResult. Any other request code leaves this screen
        /// untouched.
        /// </summary>
        const int ExecuteCommandCode = 71;

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // For example, a form that returns Ok under code 71 makes this screen report Ok and
            // finish. A cancelled form leaves the list open.
            if (requestCode == ExecuteCommandCode && resultCode == Result.Ok)
            {
                SetResult(Result.Ok);
                Finish();
            }
        }

        /// <summary>
        /// Both arguments are ignored, and AddData also ignores its list, so the screen always
        /// shows the view model's whole Data.
        /// </summary>
        public void BindData(bool live_data, List<Command> data) => AddData(data);

        public void AddData(List<Command> data)
        {
            ExecuteMethodOnMainThread(nameof(AddData), () =>
            {
                // The first call creates the adapter and attaches it. Later calls swap in the
                // current data and notify the list, so the ListView keeps a single adapter.
                if (ListAdapter == null)
                {
                    ListAdapter = new CoreArrayAdapter<Command, CellCommand>(this, this, ViewModel.Data);
                    lvData.Adapter = ListAdapter;
                }
                else
                {
                    ListAdapter.ReplaceData(ViewModel.Data);
                    ListAdapter.NotifyDataSetChanged();
                }
            });
        }

        public void OnDataRefreshing(bool refreshing) => ExecuteMethodOnMainThread(nameof(OnDataRefreshing), () => srlRefresh.Refreshing = refreshing);

        /// <summary>
        /// This screen shows no loading-more indicator.
        /// </summary>
        public void OnDataGettingMore(bool gettingMore) { }
    }
}
