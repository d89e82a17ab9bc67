/*
 * Profile screen: a pull-to-refresh list of members under the aliases title, plus links to the
 * language and push settings screens. ProfileViewModel is given this activity as its view. The
 * activity implements the IDataListViewModelView callbacks, which fill the list and show the
 * refresh spinner. The list always reflects ViewModel.Data: the adapter is created on the first
 * data and refilled from that same list afterwards. OnResume calls OnAppear each time the screen
 * comes back into view.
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
    public class ProfileActivity : BaseActivity, IDataListViewModelView<Member>
    {
        public ProfileActivity() : base(nameof(ProfileActivity)) { }

        protected TextView btnBack => GetControl<TextView>(Resource.Id.btnBack);
        protected TextView lblTitle => GetControl<TextView>(Resource.Id.lblTitle);
        protected Talrolio.Native.Droid.Core.Controls.CoreSwipeRefreshLayout srlRefresh => GetControl<Talrolio.Native.Droid.Core.Controls.CoreSwipeRefreshLayout>(Resource.Id.srlRefresh);
        protected ListView lvData => GetControl<ListView>(Resource.Id.lvData);
        protected TextView lblLanguage => GetControl<TextView>(Resource.Id.lblLanguage);
        protected TextView lblPushSettings => GetControl<TextView>(Resource.Id.lblPushSettings);

        
        public ProfileViewModel ViewModel { get; set; }
        public CoreArrayAdapter<Member, CellProfileHandle> ListAdapter { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            ExecuteMethod(nameof(OnCreate), () =>
            {
                base.OnCreate(savedInstanceState);
                
                ViewModel = new ProfileViewModel(this);
                SetContentView(Resource.Layout.activity_profile);
                // The title is fetched from TalrolioApp with an English fallback rather than from
                // a view model property.
                lblTitle.Text = TalrolioApp.GetLocalizedText(I18NToken.Your_Aliases, "Your Aliases");
                lblLanguage.Text = ViewModel.Text_Language;
                lblPushSettings.Text = ViewModel.Text_PushSettings;
                btnBack.Click += (sender, e) => OnBackPressed();
                lblLanguage.Click += (sender, e) => this.StartActivity<LanguageActivity>(false, true);
                lblPushSettings.Click += (sender, e) => this.StartActivity<PushSettingsActivity>(false, true);
                // A pull on the list asks the view model to refresh, passing true.
                srlRefresh.OnRefreshRequested = () => ViewModel.DoRefreshData(true);
                // The tapped position indexes ViewModel.Data, which is the list the adapter is
                // built from, so row and member match.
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
            // Applies the default transition once the activity is closing.
            this.OverridePendingTransitionDefault();
        }

        /// <summary>
        /// Every row opens the same alias screen; the tapped member is not passed on.
        /// </summary>
        void OnRowClicked(Member item)
        {
            this.StartActivity<AccountAliasActivity>(false, true);
        }

        /// <summary>
        /// live_data is ignored, so cached and live data are handled alike.
        /// </summary>
        public void BindData(bool live_data, List<Member> data) => AddData(data);

        /// <summary>
        /// The passed list is not used; the adapter is always given ViewModel.Data. The work is run
        /// on the main thread because it touches the ListView.
        /// </summary>
        public void AddData(List<Member> data)
        {
            ExecuteMethodOnMainThread(nameof(AddData), () =>
            {
                if (ListAdapter == null)
                {
                    // The first call creates the adapter and attaches it to the ListView.
                    ListAdapter = new CoreArrayAdapter<Member, CellProfileHandle>(this, this, ViewModel.Data);
                    lvData.Adapter = ListAdapter;
                }
                else
                {
                    // Later calls refill the existing adapter and tell the ListView to redraw.
                    ListAdapter.ReplaceData(ViewModel.Data);
                    ListAdapter.NotifyDataSetChanged();
                }
            });
        }

        public void OnDataRefreshing(bool refreshing) => ExecuteMethodOnMainThread(nameof(OnDataRefreshing), () => srlRefresh.Refreshing = refreshing);

        /// <summary>
        /// The list has no paging, so nothing is done here.
        /// </summary>
        public void OnDataGettingMore(bool gettingMore) { }
    }
}
