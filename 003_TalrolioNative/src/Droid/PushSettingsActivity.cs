/*
 * Shows the push notification settings of one faction as a list and lets the user submit changes.
 * OnCreate picks the faction, builds the view model with this activity as its view, loads the
 * layout, wires the buttons and labels, and starts the view model last. BindData and
 * OnDataRefreshing implement the view interface; both switch to the main thread before touching
 * the list or progress bar. Rows are read from ViewModel.Data, and the update button sends the
 * settings through the view model.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Widget;
using Talrolio.SDK;

namespace Talrolio.Native.Droid
{
    using SDK = Talrolio.SDK.Models;
    [Activity(Label = "Social Talrolio", Theme = "@style/Theme.Talrolio", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class PushSettingsActivity : BaseActivity, IDataListViewModelView<SDK.ValuePair>
    {
        public PushSettingsActivity() : base("PushSettingsActivity") { }


        /// <summary>
        /// Each property calls GetControl on every access rather than holding a field, so these are
        /// read only after SetContentView in OnCreate.
        /// </summary>
        protected ListView lvData { get { return GetControl<ListView>(Resource.Id.lvData); } }
        protected TextView btnClose { get { return GetControl<TextView>(Resource.Id.btnClose); } }
        protected Button btnUpdate { get { return GetControl<Button>(Resource.Id.btnUpdate); } }
        protected TextView lblHeader { get { return GetControl<TextView>(Resource.Id.lblHeader); } }
        protected ProgressBar pbProgress { get { return GetControl<ProgressBar>(Resource.Id.pbPropgress); } }
        protected TextView lblTopText { get { return GetControl<TextView>(Resource.Id.lblTopText); } }


        public PushSettingsViewModel ViewModel { get; set; }
        public CoreArrayAdapter<SDK.ValuePair> ListAdapter { get; set; }


        protected override void OnCreate(Bundle savedInstanceState)
        {
            ExecuteMethod(nameof(OnCreate), () =>
            {
                base.OnCreate(savedInstanceState);
                // The faction shown is the dashboard's current faction when a dashboard exists and
                // has one; if there is no dashboard, no current ID, or GetFaction returns null,
                // the default faction is used instead.
                SDK.FactionPublic faction = null;
                if (Container.DashboardActivity != null && Container.DashboardActivity.CurrentFactionID != null)
                    faction = Container.TalrolioApp.CurrentAccount.GetFaction((Guid)Container.DashboardActivity.CurrentFactionID);

                if (faction == null)
                    faction = Container.TalrolioApp.CurrentAccount.GetFaction(CoreAssumptions.DEFAULT_FACTION);

                ViewModel = new PushSettingsViewModel(this, faction);
                SetContentView(Resource.Layout.activity_push_settings);

                btnUpdate.Click += btnUpdate_Click;
                btnClose.Click += btnClose_Click;

                //initalize labels
                lblHeader.Text = ViewModel.Text_Title;
                btnUpdate.Text = ViewModel.Text_General_Update;
                lblTopText.Text = ViewModel.Text_Instruction;

                // Start comes after the handlers and labels are set, so the screen is fully wired
                // before any data is bound.
                ViewModel.Start();
            }, null);
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            // The default transition is applied after base.OnBackPressed, so going back animates
            // the same way as the close button's FinishWithAnimation path.
            OverridePendingTransitionDefault();
        }

        public void BindData(bool live_data, List<SDK.ValuePair> data)
        {
            // The data argument is ignored; the list always reads ViewModel.Data. The first call
            // creates the adapter and attaches it, and later calls swap the data and notify the
            // existing adapter.
            ExecuteMethodOnMainThread(nameof(BindData), () =>
            {
                if (ListAdapter == null)
                {
                    ListAdapter = new CoreArrayAdapter<SDK.ValuePair>(this, this, ViewModel.Data, CellCreate, CellGetType);
                    lvData.Adapter = ListAdapter;
                }
                else
                {
                    ListAdapter.ReplaceData(ViewModel.Data);
                    ListAdapter.NotifyDataSetChanged();
                }
            });
        }

        public void AddData(List<SDK.ValuePair> data) { }

        public void OnDataRefreshing(bool refreshing)
        {
            base.ExecuteMethodOnMainThread("OnDataRefreshing", () =>
            {
                // The bar is hidden when refreshing is false and shown while it is true.
                pbProgress.SetGone(!refreshing);
            });
        }

        public void OnDataGettingMore(bool gettingMore) { }

        /// <summary>
        /// Must pick cells by the same rule as CellGetType: items whose ui_tag is "sample" get
        /// CellPushTest and all others get CellPushSetting. Changing one without the other makes
        /// the two disagree about a row's cell.
        /// </summary>
        CoreCell<SDK.ValuePair> CellCreate(int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
        {
            return ExecuteFunction<CoreCell<SDK.ValuePair>>(nameof(CellCreate), () =>
            {
                var item = ViewModel.Data[position];

                if (item.ui_tag == "sample")
                    return new CellPushTest();

                return new CellPushSetting();
            }, null);
        }

        Type CellGetType(int position)
        {
            return ExecuteFunction(nameof(CellGetType), () =>
            {
                var item = ViewModel.Data[position];

                if (item.ui_tag == "sample")
                    return typeof(CellPushTest);

                return typeof(CellPushSetting);

            }, null);
        }

        #region private

        /// <summary>
        /// Dismisses the HUD, shows a toast and closes the screen only when the result reports
        /// success. A failed result or a thrown exception shows an error on the HUD and leaves the
        /// screen open, so the user can try again.
        /// </summary>
        protected void DoUdate()
        {
            ExecuteMethodAsync(nameof(DoUdate), async() =>
            {
                HideKeyboard();

                try
                {
                    HUD.Show(this, ViewModel.Text_General_Sending);

                    var result = await ViewModel.UpdateSettings();

                    if (result.IsSuccess())
                    {
                        HUD.Dismiss();
                        HUD.ShowToast(this, ViewModel.Text_UpdateSuccess);
                        FinishWithAnimation();
                    }
                    else
                        HUD.ShowErrorWithStatus(this, ViewModel.Text_General_UnableToSubmit, 1500);
                }
                catch (Exception ex)
                {
                    LogError(ex, nameof(DoUdate));
                    HUD.ShowErrorWithStatus(this, ViewModel.Text_General_UnableToSubmit, 1500);
                }
            }, null);
        }

        #endregion

        #region events

        void btnClose_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(btnClose_Click), () =>
            {
                FinishWithAnimation();
            }, null);
        }

        void btnUpdate_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(btnUpdate_Click), () =>
            {
                DoUdate();
            }, null);
        }

        #endregion
    }
}
