/*
 * Lists factions with pull-to-refresh, using one CellFaction per row. OnViewCreated creates
 * FactionsViewModel with this fragment as its view, sets the header text and the dashboard title,
 * and starts the view model. Data comes back through BindData and refresh state through
 * OnDataRefreshing. A tapped CellFaction calls OnItemSelected, which opens that faction on the
 * dashboard.
 */
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using Talrolio.Native.Droid.Core.Controls;
using Talrolio.SDK;
using Talrolio.SDK.Models;


namespace Talrolio.Native.Droid
{
    public class FactionsFragment : BaseFragment, IDataListViewModelView<Talrolio.SDK.Models.FactionPublic>
    {
        public FactionsFragment() : base("FactionsFragment")
        {

        }

        #region TalrolioFragment Implementation

        public FactionsViewModel ViewModel { get; set; }

        #endregion

        protected ListView lvData => GetControl<ListView>(Resource.Id.lvData);

        protected CoreSwipeRefreshLayout srlRefresh => GetControl<CoreSwipeRefreshLayout>(Resource.Id.srlRefresh);

        protected TextView lblHeader => GetControl<TextView>(Resource.Id.lblHeader);

        /// <summary>
        /// Created with CellFaction as its cell class and no create or type callbacks, since every
        /// row is a faction.
        /// </summary>
        public CoreArrayAdapter<Talrolio.SDK.Models.FactionPublic, CellFaction> ListAdapter { get; set; }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return ExecuteFunction(nameof(OnCreateView), () =>
            {
                return inflater.Inflate(Resource.Layout.fragment_factions, null);
            });
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            ExecuteMethod(nameof(OnViewCreated), () =>
            {
                base.OnViewCreated(view, savedInstanceState);
                ViewModel = new FactionsViewModel(this);
                // Cleared with each new view, so the next BindData attaches a fresh adapter to
                // this view's ListView.
                ListAdapter = null;

                lblHeader.Text = ViewModel.Text_Header;
                srlRefresh.OnRefreshRequested = RefreshLayout_RefreshRequested;

                ((Activity as IDashboardActivity)).SetHeaderTitle(null, CoreAssumptions.EXTERNAL_APP_NAME, string.Empty);

                // Started last, after the header text, the refresh handler and the dashboard title
                // are set. Setting the title requires the host activity to implement
                // IDashboardActivity.
                ViewModel.Start();
            });
        }

        public override void OnResume()
        {
            ExecuteMethod(nameof(OnResume), () =>
            {
                base.OnResume();

                // Runs on every resume. ViewModel exists by then because the fragment lifecycle
                // creates the view before resuming it.
                ViewModel.OnAppear();
            });
        }

        #region IDataListViewModelView implementation

        /// <summary>
        /// Both parameters are ignored; the list shows ViewModel.Data. The first call builds and
        /// attaches the adapter, and later ones replace its data and notify the list.
        /// </summary>
        public void BindData(bool live_data, List<FactionPublic> data)
        {
            ExecuteMethodOnMainThread(nameof(BindData), () =>
            {
                if (ListAdapter == null)
                {
                    ListAdapter = new CoreArrayAdapter<FactionPublic, CellFaction>(this, Activity, ViewModel.Data);
                    lvData.Adapter = ListAdapter;
                }
                else
                {
                    ListAdapter.ReplaceData(ViewModel.Data);
                    ListAdapter.NotifyDataSetChanged();
                }
            });
        }

        public void AddData(List<Talrolio.SDK.Models.FactionPublic> data)
        {
        }

        public void OnDataRefreshing(bool refreshing)
        {
            ExecuteMethodOnMainThread(nameof(OnDataRefreshing), () =>
            {
                srlRefresh.Refreshing = refreshing;
            });
        }

        public void OnDataGettingMore(bool gettingMore)
        {
        }

        public void OnItemSelected(Talrolio.SDK.Models.FactionPublic item)
        {
            ExecuteMethod(nameof(OnItemSelected), () =>
            {
                // Navigates by the tapped faction's faction_id.
                Container.DashboardActivity.NavigateToFaction(item.faction_id);
            });
        }

        #endregion

        void RefreshLayout_RefreshRequested()
        {
            ExecuteMethodOnMainThread(nameof(RefreshLayout_RefreshRequested), () =>
            {
                ViewModel.DoRefreshData(true, false, null);
            });
        }
    }
}
