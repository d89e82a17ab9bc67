/*
 * A screen that searches and lists accounts within a faction, optionally narrowed to a term and an
 * occasion passed in through its route. OnCreate reads the route, builds a DirectoryViewModel with
 * this activity as its view, wires the list, buttons and search box, and then starts the view
 * model. The view model calls back into BindData, AddData, BindMode, BindActions and
 * OnDataRefreshing to update the screen. Typing in the search box is debounced before
 * ViewModel.DoSearch runs. Choosing a term result opens another DirectoryActivity and any other
 * result opens a public profile; the actions button opens a command list for the term or for the
 * faction.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;

using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

using AndroidUri = Android.Net.Uri;
using Exception = System.Exception;
using Path = System.IO.Path;
using Stream = System.IO.Stream;
using StringBuilder = System.Text.StringBuilder;

using Akavache;

using Talrolio;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Talrolio.Native;
using Talrolio.Native.Droid;
using Talrolio.Native.Droid.Core.Controls;

using Newtonsoft.Json;

namespace Talrolio.Native.Droid
{
    [Activity(
        Label = "Social Talrolio",
        Theme = "@style/Theme.Talrolio",
        ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait
    )]
    public class DirectoryActivity : BaseActivity, IDirectoryView, IDataListViewModelView<AccountSimple>, IAccountSearchHost
    {
        /// <summary>
        /// Carries the faction, term and optional occasion into the activity; OnCreate reads it
        /// back with GetRoute and passes all three to the view model.
        /// </summary>
        public class RouteInfo
        {
            #region Properties
            public Term Term { get; set; }

            public FactionPublic Faction { get; set; }

            public Occasion Occasion { get; set; }
            #endregion
        }

        #region Properties
        protected RelativeLayout vwTopRightIcon
        {
            get
            {
                return GetControl<RelativeLayout>(Resource.Id.vwTopRightIcon);
            }
        }

        protected TextView lblHeader
        {
            get
            {
                return GetControl<TextView>(Resource.Id.lblHeader);
            }
        }

        protected ListView lvData
        {
            get
            {
                return GetControl<ListView>(Resource.Id.lvData);
            }
        }

        protected CoreSwipeRefreshLayout srlRefresh
        {
            get
            {
                return GetControl<CoreSwipeRefreshLayout>(Resource.Id.srlRefresh);
            }
        }

        protected TextView btnClose
        {
            get
            {
                return GetControl<TextView>(Resource.Id.btnClose);
            }
        }

        protected EditText txtFormSearch
        {
            get
            {
                return GetControl<EditText>(Resource.Id.txtFormSearch);
            }
        }

        protected Button btnActions
        {
            get
            {
                return GetControl<Button>(Resource.Id.btnActions);
            }
        }

        protected LinearLayout btnMode
        {
            get
            {
                return GetControl<LinearLayout>(Resource.Id.btnMode);
            }
        }

        protected TextView icnMode
        {
            get
            {
                return GetControl<TextView>(Resource.Id.icnMode);
            }
        }

        protected TextView lblMode
        {
            get
            {
                return GetControl<TextView>(Resource.Id.lblMode);
            }
        }
        #endregion

        public DirectoryActivity() : base(nameof(DirectoryActivity))
        {
        }

        #region Properties
        /// <summary>
        /// Reads from Route, so it can only be used after OnCreate has set Route.
        /// </summary>
        public FactionPublic Faction
        {
            get
            {
                return Route.Faction;
            }
        }
        #endregion

        /// <summary>
        /// OnSearchSelected uses this to open a nested directory for a term; occasion defaults to
        /// null.
        /// </summary>
        public static RouteInfo CreateRoute(FactionPublic faction, Term term, Occasion occasion = null)
        {
            var route = new RouteInfo();
            route.Faction = faction;
            route.Term = term;
            route.Occasion = occasion;
            return route;
        }

        /// <summary>
        /// Text and UTC time of the latest search request. The background task in
        /// DoSearchAfterDelay reads them to decide whether its delayed search is still the newest
        /// one.
        /// </summary>
        private string _lastSearchRequestString;
        private DateTime? _lastSearchRequest;

        public RouteInfo Route { get; set; }

        public DirectoryViewModel ViewModel { get; set; }

        public CoreArrayAdapter<AccountSimple> ListAdapter { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            ExecuteMethod(nameof(OnCreate), () =>
            {
                base.OnCreate(savedInstanceState);

                SetContentView(Resource.Layout.fragment_directory);

                // The route must be read before the view model is built, because its faction, term
                // and occasion are passed to the constructor.
                Route = this.GetRoute<RouteInfo>();

                // Create View Model
                this.ViewModel = new DirectoryViewModel(this, Route.Faction, Route.Term, Route.Occasion);

                // Setup list
                InitializeInfiniteScroll(this.ViewModel, srlRefresh, lvData);

                // Event handlers
                btnClose.Click += btnClose_Click;
                btnActions.Click += btnActions_Click;
                btnMode.Click += btnMode_Click;

                // Bind Labels
                btnActions.Text = this.ViewModel.Text_Actions;
                lblHeader.Text = this.ViewModel.Text_Title;
                txtFormSearch.Hint = this.ViewModel.Text_SearchPlaceholder;
                // Search hint text is set to a fixed grey, #999999.
                txtFormSearch.SetHintTextColor(_ViewExtensions.ConvertHexToColor("#999999"));
                // Wired after the hint and labels are set; every text change schedules a debounced
                // search.
                txtFormSearch.TextChanged += txtFormSearch_TextChanged;

                // Bind UI Rules
                btnMode.SetGone(!ViewModel.ShowModeSelector);

                // Setup form
                OnReturnDismiss(txtFormSearch);

                // Setup Refresher
                srlRefresh.OnRefreshRequested = RefreshLayout_RefreshRequested;

                // Request Data
                ViewModel.Start();
            });
        }

        protected override void OnResume()
        {
            ExecuteMethod(nameof(OnResume), () =>
            {
                base.OnResume();

                // Lets the view model react each time the screen returns to the foreground,
                // including the first time after OnCreate.
                ViewModel.OnAppear();
            });
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            // Applies the slide-out transition after the activity finishes; the close button uses
            // the same animation pair.
            this.OverridePendingTransitionDefault(Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
        }

        /// <summary>
        /// Updates the mode button's visibility, icon and label from the view model; unlike the
        /// data callbacks, it does not go through ExecuteMethodOnMainThread.
        /// </summary>
        public void BindMode()
        {
            ExecuteMethod(nameof(BindMode), () =>
            {
                btnMode.SetGone(!ViewModel.ShowModeSelector);
                icnMode.Text = ViewModel.ModeIcon;
                lblMode.Text = ViewModel.ModeText;
            });
        }

        /// <summary>
        /// The adapter is always built from ViewModel.Data, not from the data argument. The first
        /// call creates the adapter and attaches it to the list; later calls swap in the current
        /// data and notify the list to redraw. AddData follows the same steps, so appended results
        /// appear by rebinding the full list.
        /// </summary>
        public void BindData(bool live_data, List<AccountSimple> data)
        {
            ExecuteMethodOnMainThread(nameof(BindData), () =>
            {
                if (ListAdapter == null)
                {
                    ListAdapter = new CoreArrayAdapter<AccountSimple>(this, this, ViewModel.Data, CellCreate, CellGetType);
                    lvData.Adapter = ListAdapter;
                }
                else
                {
                    ListAdapter.ReplaceData(ViewModel.Data);
                    ListAdapter.NotifyDataSetChanged();
                }
            });
        }

        public void AddData(List<AccountSimple> data)
        {
            ExecuteMethodOnMainThread(nameof(AddData), () =>
            {
                if (ListAdapter == null)
                {
                    ListAdapter = new CoreArrayAdapter<AccountSimple>(this, this, ViewModel.Data, CellCreate, CellGetType);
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
        /// Shows the actions button only when the relevant command list is non-empty. It uses the
        /// term commands when the view model has a term and the global commands otherwise. A null
        /// list counts as zero, so the button is hidden.
        /// </summary>
        public void BindActions()
        {
            ExecuteMethodOnMainThread(nameof(BindActions), () =>
            {
                var term = ViewModel.Term;
                if (term != null)
                {
                    var commandCount = ViewModel.TermCommands?.Count ?? 0;
                    if (commandCount > 0)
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
                    var commandCount = ViewModel.GlobalCommands?.Count ?? 0;
                    if (commandCount > 0)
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
            ExecuteMethodOnMainThread(nameof(OnDataRefreshing), () =>
            {
                srlRefresh.Refreshing = refreshing;
            });
        }

        public void OnDataGettingMore(bool gettingMore)
        {

        }

        #region Utility
        /// <summary>
        /// Picks the cell class from the account's ui_token. "text" gives CellDirectoryProfileText,
        /// "term" gives CellDirectoryProfileTerm, and anything else, including null, gives
        /// CellDirectoryProfile. CellGetType repeats the same mapping, and the two must stay in
        /// step.
        /// </summary>
        private CoreCell<AccountSimple> CellCreate(int position, View convertView, ViewGroup parent)
        {
            return ExecuteFunction<CoreCell<AccountSimple>>(nameof(CellCreate), () =>
            {
                var account = ViewModel.Data[position];

                if (account.ui_token == "text")
                {
                    return new CellDirectoryProfileText();
                }
                else if (account.ui_token == "term")
                {
                    return new CellDirectoryProfileTerm();
                }

                return new CellDirectoryProfile();
            });
        }

        private Type CellGetType(int position)
        {
            return ExecuteFunction<Type>(nameof(CellGetType), () =>
            {
                var account = ViewModel.Data[position];

                if (account.ui_token == "text")
                {
                    return typeof(CellDirectoryProfileText);
                }
                else if (account.ui_token == "term")
                {
                    return typeof(CellDirectoryProfileTerm);
                }

                return typeof(CellDirectoryProfile);
            });
        }

        /// <summary>
        /// Debounces typing: each call records the text and time, then a background task waits 550
        /// ms and searches only if no newer request has arrived. Example: keystrokes at 0 ms and
        /// 300 ms. The first task wakes at 550 ms, sees 250 ms since the last request and skips.
        /// The second wakes at 850 ms, sees 550 ms and searches. The 0.54 s threshold is 10 ms
        /// under the delay, so a task whose own request is still the latest passes the check.
        /// </summary>
        protected void DoSearchAfterDelay(string searchString)
        {
            ExecuteMethod(nameof(DoSearchAfterDelay), () =>
            {
                _lastSearchRequestString = searchString;
                _lastSearchRequest = DateTime.UtcNow;

                Task.Run(async () =>
                {
                    await Task.Delay(550);

                    try
                    {
                        var timeSinceLast = (DateTime.UtcNow - (_lastSearchRequest ?? DateTime.MinValue)).TotalSeconds;
                        if (0.54 <= timeSinceLast)
                        {
                            // Searches with the stored latest string rather than this call's
                            // argument, so the search reflects the newest text.
                            DoSearchAsync(_lastSearchRequestString);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The task runs after ExecuteMethod has returned, so its errors are logged
                        // here instead.
                        LogError(ex, nameof(DoSearchAfterDelay));
                    }
                });
            });
        }

        protected void DoSearchAsync(string searchString)
        {
            ExecuteMethodAsync(nameof(DoSearchAsync), async () =>
            {
                await ViewModel.DoSearch(searchString);
            });
        }
        #endregion

        #region IAccountSearchHost
        /// <summary>
        /// Term results open another DirectoryActivity for the same faction, narrowed to the term
        /// carried in ui_data; every other result opens the public profile for that account.
        /// ui_data is cast with as, so a value that is not a Term gives a null term.
        /// </summary>
        public void OnSearchSelected(AccountSimple account)
        {
            ExecuteMethod(nameof(OnSearchSelected), () =>
            {
                if (account.ui_token == "term")
                {
                    var route = DirectoryActivity.CreateRoute(Faction, account.ui_data as Term, null);
                    this.StartActivity<DirectoryActivity, RouteInfo>(route, false, true, Resource.Animation.pull_from_right, Resource.Animation.fade_out);
                }
                else
                {
                    var route = PublicProfileActivity.CreateRoute(Route.Faction.faction_id, account);
                    this.StartActivity<PublicProfileActivity, PublicProfileActivity.RouteInfo>(route, false, true, Resource.Animation.pull_from_right, Resource.Animation.fade_out);
                }
            });
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Reads the whole current text rather than the change arguments, so each keystroke
        /// schedules a search for the full contents of the box.
        /// </summary>
        private void txtFormSearch_TextChanged(object sender, TextChangedEventArgs args)
        {
            ExecuteMethod(nameof(txtFormSearch_TextChanged), () =>
            {
                var searchString = txtFormSearch.Text;

                DoSearchAfterDelay(searchString);
            });
        }

        private void btnMode_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(btnMode_Click), () =>
            {
                ViewModel.ChangeMode();
            });
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(btnClose_Click), () =>
            {
                this.FinishWithAnimation(Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
            });
        }

        /// <summary>
        /// Pull-to-refresh asks the view model to reload; the spinner itself is only set through
        /// OnDataRefreshing.
        /// </summary>
        private void RefreshLayout_RefreshRequested()
        {
            ExecuteMethodOnMainThread(nameof(RefreshLayout_RefreshRequested), () =>
            {
                ViewModel.DoRefreshData();
            });
        }

        /// <summary>
        /// With a term, the command screen gets an input that targets that term's id together with
        /// the term commands. Without a term, it gets the global commands and a null input. A null
        /// command list falls back to an empty list, and ToList passes on a new list rather than
        /// the view model's own.
        /// </summary>
        private void btnActions_Click(object sender, EventArgs e)
        {
            ExecuteMethod("btnAction_Click", () =>
            {
                ExecuteCommandInput executeInput = null;
                var commands = new List<Command>();

                // Get global/term
                var term = ViewModel.Term;
                if (term != null)
                {
                    executeInput = new ExecuteCommandInput();
                    executeInput.target_identifiers = new Guid[] { term.term_id };

                    if (ViewModel.TermCommands != null)
                    {
                        commands = ViewModel.TermCommands.ToList();
                    }
                }
                else
                {
                    if (ViewModel.GlobalCommands != null)
                    {
                        commands = ViewModel.GlobalCommands.ToList();
                    }
                }

                var route = CommandsActivity.CreateRoute(ViewModel.Faction, commands, executeInput);

                this.StartActivity<CommandsActivity, CommandsActivity.RouteInfo>(route, false, true, Resource.Animation.pull_from_right, Resource.Animation.fade_out);
            });
        }
        #endregion
    }
}
