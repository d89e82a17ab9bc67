/*
 * Shows the member's aliases in a list inside a portrait screen, and lets the user save profile
 * changes or close the screen. OnCreate builds the ProfileViewModel, loads the layout, wires the
 * buttons, sets localized labels and starts the view model. BindData then fills the list from
 * ViewModel.Data, with every row a CellProfileHandle. The update button runs DoUdate, which
 * validates through the view model, submits, and reports through HUD. Both a successful update and
 * the close button finish with the hold/slide_down animation pair.
 */
using Android.App;
using Android.Content.PM;
using Android.Views;
using Android.Widget;
using Android.OS;
using Talrolio.SDK.Models;
using System;
using System.Collections.Generic;
using Talrolio.SDK;

namespace Talrolio.Native.Droid
{
    [Activity(Label = "Social Talrolio", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.Talrolio")]
    public class AccountAliasActivity : BaseActivity, IDataListViewModelView<Member>, IViewModelView
    {
        public AccountAliasActivity()
            : base("AccountAliasActivity")
        {

        }

        protected ListView lvData
        {
            get { return this.GetControl<ListView>(Resource.Id.lvData); }
        }

        protected TextView btnClose
        {
            get { return this.GetControl<TextView>(Resource.Id.btnClose); }
        }

        protected Button btnUpdate
        {
            get { return this.GetControl<Button>(Resource.Id.btnUpdate); }
        }

        protected TextView lblHeader
        {
            get { return this.GetControl<TextView>(Resource.Id.lblHeader); }
        }

        protected TextView lblTopText
        {
            get { return this.GetControl<TextView>(Resource.Id.lblTopText); }
        }

        public ProfileViewModel ViewModel { get; set; }

        public CoreArrayAdapter<Member> ListAdapter { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            ExecuteMethod("OnCreate", () => {
                base.OnCreate(savedInstanceState);

                // The view model is created before the layout and label text are set, because the
                // labels read their strings from it.
                this.ViewModel = new ProfileViewModel(this);

                SetContentView(Resource.Layout.AccountAliasActivity);

                // The control properties look up views by resource id, so they are used only after
                // SetContentView has loaded the layout.
                btnUpdate.Click += btnUpdate_Click;
                btnClose.Click += btnClose_Click;

                lblHeader.Text = this.ViewModel.Text_YourAliases;
                btnUpdate.Text = this.ViewModel.Text_UpdateAliass;
                lblTopText.Text = this.ViewModel.Text_AliasHeader;

                // Start runs last, after the labels and click handlers are in place.
                ViewModel.Start();
            });
        }

        public override void OnBackPressed()
        {
            // The same hold/slide_down animation pair is applied here as in btnClose_Click, so
            // both ways out of the screen animate alike.
            base.OnBackPressed();

            OverridePendingTransitionDefault(Resource.Animation.hold, Resource.Animation.slide_down);
        }



        /// <summary>
        /// The list is always fed from ViewModel.Data, not from the data argument.
        /// </summary>
        public void BindData(bool live_data, List<Member> data)
        {
            ExecuteMethodOnMainThread("BindData", () => {

                // On the first call the adapter is created and attached to the ListView. Later
                // calls swap in the new data and notify the adapter, so the existing adapter is
                // reused.
                if (ListAdapter == null)
                {
                    ListAdapter = new CoreArrayAdapter<Member>(this, this, ViewModel.Data, CellCreate, CellGetType);
                    lvData.Adapter = ListAdapter;
                }
                else
                {
                    ListAdapter.ReplaceData(ViewModel.Data);
                    ListAdapter.NotifyDataSetChanged();
                }

                // Runs on every bind, so the ListView is resized to its content after each data
                // change.
                ListAdapter.ExpandToWrapContent(lvData, ViewModel.account);
            });
        }

        public void AddData(List<Member> data)
        {
            
        }

        public void OnDataRefreshing(bool refreshing)
        {
           
        }

        public void OnDataGettingMore(bool gettingMore)
        {
            
        }

        private CoreCell<Member> CellCreate(int position, View convertView, ViewGroup parent)
        {
            return ExecuteFunction("CellCreate", () => {
                return new CellProfileHandle();
            });
        }

        /// <summary>
        /// Returns the same type for every position, so the list uses a single row type.
        /// </summary>
        private Type CellGetType(int position)
        {
            return ExecuteFunction("CellGetType", () => {
                return typeof(CellProfileHandle);
            });
        }

        protected void DoUdate()
        {
            ExecuteMethodAsync("DoUdate", async () => {
                HideKeyboard();
                // The flow is validation first, then submission. A non-empty validation message is
                // shown for 1900 ms and ends the update before anything is sent.
                try
                {
                    var message = await this.ViewModel.ValidateProfileAsync(true);
                    if (!string.IsNullOrEmpty(message))
                    {
                        HUD.ShowErrorWithStatus(this, message, 1900);
                        return;
                    }

                    HUD.Show(this, ViewModel.Text_General_Sending);

                    var data = await ViewModel.UpdateProfile();
                    // On success the sending HUD is dismissed before the toast, and the screen
                    // closes. On failure the error status replaces the HUD.
                    if (data.IsSuccess())
                    {
                        HUD.Dismiss();

                        HUD.ShowToast(this, this.ViewModel.Text_UpdateSuccess);
                        FinishWithAnimation(Resource.Animation.hold, Resource.Animation.slide_down);
                    }
                    else
                    {
                        HUD.ShowErrorWithStatus(this, ViewModel.Text_General_UnableToSubmit, 1500);
                    } 
                }
                catch (Exception ex)
                {
                    // Any exception from validation or submission is logged and shown to the user
                    // as the same "unable to submit" message as a failed result.
                    LogError(ex, "DoUdate");
                    HUD.ShowErrorWithStatus(this, ViewModel.Text_General_UnableToSubmit, 1500);
                }
            });
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            ExecuteMethod("btnClose_Click", () => {
                FinishWithAnimation(Resource.Animation.hold, Resource.Animation.slide_down);
            });
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            ExecuteMethod("btnUpdate_Click", () => {
                DoUdate();
            });
        }
    }
}
