/*
 * Shows a faction's directory as a list that refreshes on swipe and scrolls without end, with a
 * search box and an actions button. DirectoryViewModel drives it, calling back through the
 * IDirectoryView methods to bind rows, toggle the refresh spinner and show or hide the actions
 * button. Typing is delayed before DoSearch runs. A tapped row comes back through OnSearchSelected
 * and opens either a nested directory for a term or a public profile. The view model starts once,
 * and the list adapter is dropped with the view and built again on the next bind.
 */
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using Talrolio.Native.Droid.Core.Controls;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Talrolio.Native.Droid
{
    public class DirectoryFragment : BaseFragment, IDirectoryView, IAccountSearchHost
    {
        /// <summary>
        /// The latest search text and its time. They are shared with the delayed search tasks,
        /// which always search with the newest values rather than the ones they started with.
        /// </summary>
        private String _lastSearchRequestString;
        private DateTime? _lastSearchRequest;
        /// <summary>
        /// Set once the view model has started, from OnViewCreated or OnMadeVisibleInPager;
        /// OnResume calls OnAppear only after that.
        /// </summary>
        private bool _hasStarted = false;

        public DirectoryFragment(FactionPublic faction, int containerPosition) : base("DirectoryFragment")
        {
            ContainerPosition = containerPosition;
            Faction = faction;
        }

        #region [ Controls ]

        protected Button btnActions { get { return GetControl<Button>(Resource.Id.btnActions); } }
        protected EditText txtFormSearch { get { return GetControl<EditText>(Resource.Id.txtFormSearch); } }
        protected ListView lvData { get { return GetControl<ListView>(Resource.Id.lvData); } }
        protected CoreSwipeRefreshLayout srlRefresh { get { return GetControl<CoreSwipeRefreshLayout>(Resource.Id.srlRefresh); } }

        #endregion

        #region [ Properties ]

        public int ContainerPosition { get; set; }
        public FactionPublic Faction { get; set; }
        public DirectoryViewModel ViewModel { get; set; }
        public CoreArrayAdapter<AccountSimple> ListAdapter { get; set; }

        #endregion

        #region [ View Event Handlers ]

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return ExecuteFunction("OnCreateView", delegate
            {
                return inflater.Inflate(Resource.Layout.fragment_directory, null);
            });
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.ExecuteMethod("OnViewCreated", delegate
            {
                base.OnViewCreated(view, savedInstanceState);

                // A new view model is created each time the view is created, so it picks up the
                // new controls; the two null arguments are passed as is.
                this.ViewModel = new DirectoryViewModel(this, Faction, null, null);

                txtFormSearch.Hint = this.ViewModel.Text_SearchPlaceholder;
                txtFormSearch.SetHintTextColor(_ViewExtensions.ConvertHexToColor("#999999"));

                btnActions.Text = this.ViewModel.Text_Actions;

                // Hooks the view model to the refresh layout and the list for loading further
                // pages.
                InitializeInfiniteScroll(ViewModel, srlRefresh, lvData);

                //events
                txtFormSearch.TextChanged += txtFormSearch_TextChanged;
                btnActions.Click += btnActions_Click;

                OnReturnDismiss(txtFormSearch);
                // A swipe starts RefreshLayout_RefreshRequested, which reloads through the view
                // model.
                srlRefresh.OnRefreshRequested = RefreshLayout_RefreshRequested;

                // The first pager page, or one whose view is recreated after it started, starts
                // at creation; the others wait for OnMadeVisibleInPager.
                if (ContainerPosition == 0 || _hasStarted)
                {
                    this.ViewModel.Start();
                    _hasStarted = true;
                }
            });
        }

        public override void OnResume()
        {
            ExecuteMethod("OnResume", delegate
            {
                base.OnResume();

                // Before the first Start, resuming does nothing, so a page the pager has not shown
                // yet does not load.
                if (_hasStarted)
                {
                    this.ViewModel.OnAppear();
                }
            });
        }

        public override void OnDestroyView()
        {
            // Drops the adapter with its list view, so the next BindData or AddData builds a new
            // one for the recreated list.
            ListAdapter = null;
            base.OnDestroyView();
        }

        public override void OnMadeVisibleInPager()
        {
            base.ExecuteMethod("OnMadeVisibleInPager", delegate
            {
                base.OnMadeVisibleInPager();

                // Starts only on the first visit; later visits leave the running view model alone.
                if (_hasStarted == false)
                {
                    this.ViewModel.Start();
                    _hasStarted = true;
                }
            });
        }

        #endregion

        #region [ IDirectoryView ]

        public void BindMode()
        {
        }

        /// <summary>
        /// On the first call the adapter wraps ViewModel.Data directly; on later calls it takes the
        /// data argument instead.
        /// </summary>
        public void BindData(bool live_data, List<AccountSimple> data)
        {
            base.ExecuteMethodOnMainThread("BindData", delegate
            {
                if (ListAdapter == null)
                {
                    ListAdapter = new CoreArrayAdapter<AccountSimple>(this, Activity, this.ViewModel.Data, CellCreate, CellGetType);
                    lvData.Adapter = ListAdapter;
                }
                else
                {
                    ListAdapter.ReplaceData(data);
                    ListAdapter.NotifyDataSetChanged();
                }
            });
        }

        /// <summary>
        /// Unlike BindData, this always rebinds the whole ViewModel.Data list; the data argument
        /// itself is not read.
        /// </summary>
        public void AddData(List<AccountSimple> data)
        {
            base.ExecuteMethodOnMainThread("AddData", delegate
            {
                if (ListAdapter == null)
                {
                    ListAdapter = new CoreArrayAdapter<AccountSimple>(this, Activity, this.ViewModel.Data, CellCreate, CellGetType);
                    lvData.Adapter = ListAdapter;
                }
                else
                {
                    ListAdapter.ReplaceData(this.ViewModel.Data);
                    ListAdapter.NotifyDataSetChanged();
                }
            });
        }

        public void BindActions()
        {
            ExecuteMethodOnMainThread("BindActions", delegate
            {
                // With a term selected, the button shows only if that term has commands; without
                // one, only if there are global commands. A null list counts as empty, because a
                // null ?.Count compared with 0 is false.
                if (this.ViewModel.Term != null)
                {
                    //term commands
                    if (this.ViewModel.TermCommands?.Count > 0)
                    {
                        btnActions.SetGone(false);
                    }
                    else
                    {
                        btnActions.SetGone(true);
                    }
                }
                else
                {
                    //global commands
                    if (this.ViewModel.GlobalCommands?.Count > 0)
                    {
                        btnActions.SetGone(false);
                    }
                    else
                    {
                        btnActions.SetGone(true);
                    }
                }
            });
        }

        public void OnDataRefreshing(bool refreshing)
        {
            base.ExecuteMethodOnMainThread("OnDataRefreshing", delegate
            {
                srlRefresh.Refreshing = refreshing;
            });
        }

        public void OnDataGettingMore(bool gettingMore)
        {
        }

        #endregion

        #region [ List Cell Helpers ]

        /// <summary>
        /// The row type comes from ui_token: "text" gives a text row, "term" gives a term row, and
        /// any other value gives a profile row. CellGetType must map each token the same way.
        /// </summary>
        CoreCell<AccountSimple> CellCreate(int position, View convertView, ViewGroup parent)
        {
            return base.ExecuteFunction("CellCreate", delegate
            {
                var item = this.ViewModel.Data[position];
                if (item.ui_token == "text")
                {
                    return new CellDirectoryProfileText();
                }
                else if (item.ui_token == "term")
                {
                    return new CellDirectoryProfileTerm();
                }
                else
                {
                    return new CellDirectoryProfile();
                }
            });
        }

        /// <summary>
        /// Returns the cell type for a position, using the same ui_token mapping as CellCreate.
        /// </summary>
        Type CellGetType(int position)
        {
            return base.ExecuteFunction("CellGetType", delegate
            {
                var item = this.ViewModel.Data[position];
                if (item.ui_token == "text")
                {
                    return typeof(CellDirectoryProfileText);
                }
                else if (item.ui_token == "term")
                {
                    return typeof(CellDirectoryProfileTerm);
                }
                else
                {
                    return typeof(CellDirectoryProfile);
                }
            });
        }

        #endregion

        #region [ Commands ]

        /// <summary>
        /// Each keystroke records its text and time and starts a wait of 550 ms. Example: typing at
        /// 0 ms and again at 300 ms. The first task wakes at 550 ms, finds only 250 ms since the
        /// last request and skips. The second wakes at 850 ms, finds 550 ms and searches.
        /// </summary>
        protected void DoSearchAfterDelay(String searchString)
        {
            base.ExecuteMethod("DoSearchAfterDelay", delegate
            {
                _lastSearchRequestString = searchString;
                _lastSearchRequest = DateTime.UtcNow;

                Task.Run(async () =>
                {
                    await Task.Delay(550);
                    try
                    {
                        // The 0.54 s threshold is a little below the 550 ms wait, so a task that
                        // wakes on time still passes its own check.
                        if (DateTime.UtcNow - _lastSearchRequest.GetValueOrDefault() >= TimeSpan.FromSeconds(0.54))
                        {
                            // Uses the latest stored text, not the searchString this task began
                            // with.
                            DoSearchAsync(_lastSearchRequestString);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogError(ex, "DoSearchAfterDelay");
                    }
                });
            });
        }

        protected void DoSearchAsync(String searchString)
        {
            base.ExecuteMethodAsync("DoSearchAsync", async delegate
            {
                await ViewModel.DoSearch(searchString);
            });
        }

        #endregion

        #region [ IAccountSearchHost ]

        public void OnSearchSelected(AccountSimple account)
        {
            base.ExecuteMethod("OnSearchSelected", delegate
            {
                // A "term" row opens another DirectoryActivity for the Term in ui_data; any other
                // row opens that account's public profile.
                if (account.ui_token == "term")
                {
                    var dataRoute = DirectoryActivity.CreateRoute(Faction, account.ui_data as Term);
                    Activity.StartActivity<DirectoryActivity, DirectoryActivity.RouteInfo>(dataRoute, false, true, Resource.Animation.slide_from_bottom, Resource.Animation.nothing);
                }
                else
                {
                    var profileRoute = PublicProfileActivity.CreateRoute(Faction.faction_id, account);
                    Activity.StartActivity<PublicProfileActivity, PublicProfileActivity.RouteInfo>(profileRoute, false, true, Resource.Animation.slide_from_bottom, Resource.Animation.nothing);
                }
            });
        }

        #endregion

        #region [ Event Handlers ]

        void txtFormSearch_TextChanged(object sender, Android.Text.TextChangedEventArgs args)
        {
            ExecuteMethod("txtFormSearch_TextChanged", delegate
            {
                var text = txtFormSearch.Text;
                DoSearchAfterDelay(text);
            });
        }

        void RefreshLayout_RefreshRequested()
        {
            ExecuteMethodOnMainThread("RefreshLayout_RefreshRequested", delegate
            {
                ViewModel.DoRefreshData(true, false);
            });
        }

        void btnActions_Click(object sender, EventArgs e)
        {
            base.ExecuteMethod("btnAction_Click", delegate
            {
                //actions
                ExecuteCommandInput input = null;
                // Starts as an empty list, so the commands screen opens even when the view model
                // has no commands.
                List<Command> commands = new List<Command>();

                if (this.ViewModel.Term != null)
                {
                    // Only term commands carry a target: the id of the selected term. Global
                    // commands go with a null input.
                    input = new ExecuteCommandInput { target_identifiers = new Guid[] { this.ViewModel.Term.term_id } };

                    if (this.ViewModel.TermCommands != null)
                    {
                        commands = this.ViewModel.TermCommands.ToList();
                    }
                }
                else
                {
                    if (this.ViewModel.GlobalCommands != null)
                    {
                        commands = this.ViewModel.GlobalCommands.ToList();
                    }
                }

                var route = CommandsActivity.CreateRoute(this.ViewModel.Faction, commands, input);
                Activity.StartActivity<CommandsActivity, CommandsActivity.RouteInfo>(route, false, true, Resource.Animation.slide_from_bottom, Resource.Animation.nothing);
            });
        }

        #endregion
    }
}
