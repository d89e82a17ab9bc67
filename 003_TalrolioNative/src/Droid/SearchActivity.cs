/*
 * Hosts the search screen for one faction: a text box, a horizontal strip of category filters, a
 * sort toggle and a pull-to-refresh result list. OnCreate reads the route, builds the
 * SearchViewModel, wires the controls and then starts the view model. RenderCategories and
 * BindData refresh the filter strip and the result list from the view model's current state
 * through ExecuteMethodOnMainThread. Each result row gets a shim cell chosen from its ui_token.
 * Taps on filters or on the sort label go back to the view model as mode or sort changes, and taps
 * on results open detail screens.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;

using AndroidX.SwipeRefreshLayout.Widget;
using AndroidX.RecyclerView.Widget;

using Talrolio;

using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Responses;
using Talrolio.Native.Droid.Core.Controls;
using Android.Views;

namespace Talrolio.Native.Droid
{
    [Activity (Label = "Social Talrolio", Theme ="@style/Theme.Talrolio", ScreenOrientation= ScreenOrientation.Portrait)]			
	public class SearchActivity : BaseActivity, IFactionView, ISearchView,IDataItemViewModelView<SearchResponse>, IListAdapterHost
    {
        /// <summary>
        /// Navigation arguments for this screen: the faction to search in and optional text to
        /// prefill.
        /// </summary>
        public class RouteInfo
        {
            public FactionPublic Faction
            {
                get;
                set;
            }

            public string InitialSearch
            {
                get;
                set;
            }
        }

        /// <summary>
        /// initialSearch defaults to an empty string, which OnCreate treats as no prefill.
        /// </summary>
        public static RouteInfo CreateRoute(FactionPublic faction, string initialSearch = "")
        {
            return new RouteInfo()
            {
                Faction = faction,
                InitialSearch = initialSearch
            };
        }

        public RouteInfo Route
        {
            get;
            set;
        }

        /// <summary>
        /// Reads through Route, so it throws if used before OnCreate assigns the route.
        /// </summary>
        public FactionPublic FactionPublic
        {
            get
            {
                return this.Route.Faction;
            }
        }

        public SearchViewModel ViewModel { get; set; }

        public CoreArrayAdapter<SearchResponseItem> ListAdapter { get; set; }
        ArrayAdapter IListAdapterHost.ListAdapter { get { return this.ListAdapter; } }

        private CoreRecyclerArrayAdapter<CellSearchFilter,SearchViewModel.ViewFilter> _categoryAdapter;
        private LinearLayoutManager _categoryLayoutManger;

        public ProgramsViewModel ProgramsViewModel { get; set; }

        public SearchActivity() : base(nameof(SearchActivity)) { }
        #region Controls

        /// <summary>
        /// txtSerch and txtSearch resolve the same resource ID, so both name the one search box.
        /// </summary>
        protected EditText txtSerch { get { return this.GetControl<EditText>(Resource.Id.search_toolbarSearchEditText); } }
        protected TextView lblSortedBy { get { return this.GetControl<TextView>(Resource.Id.search_lblSortedBy); } }
        protected TextView txtSortedby { get { return this.GetControl<TextView>(Resource.Id.search_txtSortedby); } }
        protected EditText txtSearch { get { return this.GetControl<EditText>(Resource.Id.search_toolbarSearchEditText); } }
        protected ListView lvData { get { return this.GetControl<ListView>(Resource.Id.search_lvData); } }
        protected CoreSwipeRefreshLayout srlRefresh { get { return this.GetControl<CoreSwipeRefreshLayout>(Resource.Id.search_srlRefresh); } }
        protected TextView btnClose { get { return this.GetControl<TextView>(Resource.Id.search_btnClose); } }

        protected AndroidX.RecyclerView.Widget.RecyclerView tblCategories { get { return this.GetControl<AndroidX.RecyclerView.Widget.RecyclerView>(Resource.Id.search_tblCategories); } }

        #endregion



        protected override void OnCreate(Bundle savedInstanceState)
        {
            this.ExecuteMethod(nameof(OnCreate), () =>
            {
                base.OnCreate(savedInstanceState);

                // The route must be read before the view models are built, since both take its
                // faction and the search view model also takes its initial search.
                Route = this.GetRoute<RouteInfo>();

                ViewModel = new SearchViewModel(this, Route.Faction, initialSearch: Route.InitialSearch);
                this.ProgramsViewModel = new ProgramsViewModel(null, this.FactionPublic, false, ProgramsViewModel.ProgramFilter.CurrentAssignments);

                SetContentView(Resource.Layout.screen_search);

                this.InitializeInfiniteScroll(this.ViewModel, this.srlRefresh, this.lvData);


                if (!string.IsNullOrEmpty(Route.InitialSearch))
                {
                    txtSearch.Text = Route.InitialSearch;
                }

                this.txtSearch.Hint = ViewModel.Text_SearchWatermark;
                this.lblSortedBy.Text = ViewModel.Text_SortedBy;

                // Pressing return runs DoInstantSearch; typing alone does not search, because the
                // TextChanged handler only reads the text.
                this.OnReturnExecute(this.txtSerch, this.DoInstantSearch);
                this.txtSearch.TextChanged += txtSearch_TextChanged;
                this.txtSearch.SetHintTextColor(_ViewExtensions.ConvertHexToColor("#999999"));

                // Categories scroll horizontally; the adapter is attached later, in
                // RenderCategories.
                _categoryLayoutManger = new LinearLayoutManager(this, LinearLayoutManager.Horizontal, false);
                tblCategories.SetLayoutManager(_categoryLayoutManger);

                this.btnClose.Click += btnClose_Click;
                // Both the label and the current sort value toggle the sort mode.
                this.lblSortedBy.Click += lblSortedBy_Click;
                this.txtSortedby.Click += lblSortedBy_Click;

                this.srlRefresh.OnRefreshRequested = this.RefreshLayout_RefreshRequested;

                // Start comes last, so every control and handler is in place before the view model
                // is started.
                this.ViewModel.Start();
            });
        }

        protected override void OnResume()
        {
            this.ExecuteMethod(nameof(OnResume), () =>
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

        public void RenderCategories()
        {
            this.ExecuteMethodOnMainThread(nameof(RenderCategories), () =>
            {
                // The sort label shows the active mode: relevance when SearchInput.relevance is
                // true, otherwise date.
                if (ViewModel.SearchInput.relevance)
                {
                    txtSortedby.Text = ViewModel.Text_Relevance;
                }
                else
                {
                    txtSortedby.Text = ViewModel.Text_Date;
                }


                // The adapter is built once and then reused. Later calls swap in a fresh array of
                // categories and notify the list, which rebinds each CellSearchFilter and moves
                // the selected highlight.
                if (_categoryAdapter == null)
                {
                    _categoryAdapter = new CoreRecyclerArrayAdapter<CellSearchFilter, SearchViewModel.ViewFilter>(this, this, Resource.Layout.cell_searchfilter, ViewModel.SearchCategories.ToArray());
                    this.tblCategories.SetAdapter(_categoryAdapter);

                }
                else
                {
                    this._categoryAdapter.ReplaceData(ViewModel.SearchCategories.ToArray());
                    this._categoryAdapter.NotifyDataSetChanged();
                }
            });
        }

        #region Data 

        public void BindData(Boolean live_data, SearchResponse item)
        {
            this.ExecuteMethodOnMainThread(nameof(BindData), () =>
            {
                var dataItems = ViewModel.GetData();


                // Example: Entries results get a divider of 1 sp converted for this screen;
                // Bulletins, Messages and other unlisted modes get none.
                switch (ViewModel.Mode)
                {
                    case SearchViewModel.ViewMode.FeedItems:
                    case SearchViewModel.ViewMode.ProgramRemarks:
                    case SearchViewModel.ViewMode.Entries:
                    case SearchViewModel.ViewMode.Assignments:
                    case SearchViewModel.ViewMode.Projects:
                        lvData.DividerHeight = 1.ToSp(this);
                        break;
                    default:
                        lvData.DividerHeight = 0;
                        break;
                }

                // As with the categories, the list adapter is created on the first bind with
                // CellCreate and CellGetType as its factories, and later binds only replace its
                // data.
                if (ListAdapter == null)
                {
                    ListAdapter = new CoreArrayAdapter<SearchResponseItem>(this, this, dataItems, CellCreate, CellGetType);
                    lvData.Adapter = ListAdapter;
                }
                else
                {
                    ListAdapter.ReplaceData(dataItems);
                    ListAdapter.NotifyDataSetChanged();

                }


                // Jumps back to the first row only when the filter mode changed since the last
                // bind and there is at least one row; rebinding in the same mode keeps the scroll
                // position.
                if (_previousFilter != ViewModel.Mode)
                {
                    if (ViewModel.GetDataCount() > 0)
                    {
                        lvData.SetSelection(0);
                        lvData.ClearChoices();

                    }

                }
                // The first bind compares against the enum's default value, so it scrolls to the
                // top unless the mode already equals that default.
                _previousFilter = ViewModel.Mode;
            });
        }


        public void OnDataRefreshing(bool refreshing)
        {
            this.ExecuteMethodOnMainThread(nameof(OnDataRefreshing), () =>
            {
                this.srlRefresh.Refreshing = refreshing;
            });
        }

        /// <summary>
        /// Empty, so a change in the getting-more state leaves this screen's controls untouched.
        /// </summary>
        public void OnDataGettingMore(bool gettingMore)
        {
        }

        #endregion
        /// <summary>
        /// Picks the cell class from the row's ui_token; any unknown token falls back to
        /// CellSearchText, which shows the plain ui_text. The position indexes ViewModel.GetData(),
        /// so it must match the adapter's current data.
        /// </summary>
        private CoreCell<SearchResponseItem> CellCreate(int position, View convertView, ViewGroup parent)
        {
            return ExecuteFunction<CoreCell<SearchResponseItem>>(nameof(CellCreate), () =>
            {
                var item = ViewModel.GetData()[position];

                switch (item.ui_token)
                {
                    case "bulletin":
                        return new CellBulletinResponseSearchShim();

                    case "feed":
                        return new CellFeedPhotoSearchShim();

                    case "comment":
                        return new CellCommentSearchShim();

                    case "remark":
                        return new CellRemarkSearchShim();
                    case "programremark":
                        return new CellProgramRemarkSearchShim();

                    case "occasion":
                        return new CellOccasionEventSearchShim();

                    case "assignment":
                        return new CellAssignmentSearchShim();

                    case "entry":
                        return new CellEntrySearchShim();

                    case "message":
                        return new CellMessageHeaderSearchShim();

                    default:
                        return new CellSearchText();
                }
            });
        }

 
       /// <summary>
       /// Returns the type of the cell that CellCreate would build for the same position. The two
       /// switches must list the same tokens and classes, so a new token has to be added to both.
       /// </summary>
       private Type CellGetType(int position)
        {
            return ExecuteFunction(nameof(CellGetType), () =>
            {
                var item = ViewModel.GetData()[position];

                switch (item.ui_token)
                {
                    case "bulletin":
                        return typeof(CellBulletinResponseSearchShim);

                    case "feed":
                        return typeof(CellFeedPhotoSearchShim);

                    case "comment":
                        return typeof(CellCommentSearchShim);

                    case "remark":
                        return typeof(CellRemarkSearchShim);

                    case "programremark":
                        return typeof(CellProgramRemarkSearchShim);

                    case "occasion":
                        return typeof(CellOccasionEventSearchShim);

                    case "assignment":
                        return typeof(CellAssignmentSearchShim);

                    case "entry":
                        return typeof(CellEntrySearchShim);

                    case "message":
                        return typeof(CellMessageHeaderSearchShim);

                    default:
                        return typeof(CellSearchText);
                }
            });
        }


        /// <summary>
        /// Only forwards the chosen filter's mode to the view model; the activity keeps no mode of
        /// its own apart from _previousFilter.
        /// </summary>
        public void OnCategorySelected(SearchViewModel.ViewFilter category)
        {
            this.ExecuteMethod(nameof(OnCategorySelected), () =>
            {
                this.ViewModel.ChangeViewMode(category.mode);
            });
        }

        protected void DoInstantSearch()
        {
            this.ExecuteMethod(nameof(DoInstantSearch), () =>
            {
                // Hides the keyboard, then passes the box's current text to the view model's
                // search.
                this.HideKeyboard();
                ViewModel.DoSearchAsync(txtSearch.Text);
            });
        }

        /// <summary>
        /// Opens the detail screen for a selected model object according to its runtime type.
        /// Remark, Comment, Message, Occasion, ProgramRemark and Entry each navigate with the ids
        /// they carry. An object of none of these types, or null, matches no branch, and nothing
        /// happens.
        /// </summary>
        public void CellSelected(object selectedItem)
        {
            this.ExecuteMethodAsync(nameof(CellSelected), async () =>
            {
                if (selectedItem is Remark)
                {
                    var remark = selectedItem as Remark;
                    await NavigateHelper.NavigateToRemark(this, this, Route.Faction, remark.bulletin_id, remark_id: remark.remark_id);
                }

                if (selectedItem is Comment)
                {
                    var comment = selectedItem as Comment;
                    await NavigateHelper.NavigateToComment(this, this, Route.Faction, comment.feed_item_id, comment.comment_id);
                }


                if (selectedItem is Message)
                {
                    var message = selectedItem as Message;
                    await NavigateHelper.NavigateToMessage(this, this, Route.Faction, message);
                }

                if (selectedItem is Occasion)
                {
                    var occasion = selectedItem as Occasion;
                    await NavigateHelper.NavigateToOccasion(this, this, Route.Faction, occasion.occasion_id);
                }


                if (selectedItem is ProgramRemark)
                {
                    var programRemark = selectedItem as ProgramRemark;
                    await NavigateHelper.NavigateToProgramRemark(this, this, Route.Faction, programRemark.program_id, programRemark.program_remark_id);
                }

                if (selectedItem is Entry)
                {
                    var entry = selectedItem as Entry;
                    await NavigateHelper.NavigateToThread(this, this, Route.Faction, entry.thread_id, entry_id: entry.entry_id);
                }
            });
        }

        /// <summary>
        /// Chooses which part of the result to open from the current view mode, not from the row's
        /// ui_token, and modes that are not listed leave the tap without effect. Example: in
        /// Comments mode, the row's comment goes to the object overload above.
        /// </summary>
        public void CellSelected(SearchResponseItem item)
        {
            this.ExecuteMethod(nameof(CellSelected), () =>
            {
                switch (ViewModel.Mode)
                {
                    case SearchViewModel.ViewMode.FeedItems:
                        this.CellSelected(item.feeditem);
                        break;
                    case SearchViewModel.ViewMode.Bulletins:
                        this.CellSelected(item.bulletin);
                        break;
                    case SearchViewModel.ViewMode.Messages:
                        this.CellSelected(item.message);
                        break;
                    case SearchViewModel.ViewMode.Occasions:
                        this.CellSelected(item.occasion);
                        break;
                    case SearchViewModel.ViewMode.Projects:
                        this.CellSelected(item.project);
                        break;
                    case SearchViewModel.ViewMode.Assignments:
                        this.CellSelected(item.assignment);
                        break;
                    case SearchViewModel.ViewMode.Comments:
                        this.CellSelected(item.comment);
                        break;
                    case SearchViewModel.ViewMode.Remarks:
                        this.CellSelected(item.remark);
                        break;
                    case SearchViewModel.ViewMode.ProgramRemarks:
                        this.CellSelected(item.programremark);
                        break;
                    case SearchViewModel.ViewMode.Entries:
                        this.CellSelected(item.entry);
                        break;
                }
            });
        }


        void ISearchView.HideKeyboard()
        {
            this.ExecuteMethodOnMainThread(nameof(ISearchView.HideKeyboard), () =>
            {
                this.HideKeyboard();
            });
        }
        /// <summary>
        /// The mode shown by the previous BindData, used there to detect a filter change.
        /// </summary>
        SearchViewModel.ViewMode _previousFilter;


        protected void DoToggleRelevance()
        {
            this.ExecuteMethod(nameof(DoToggleRelevance), () =>
            {

                // Asks for the opposite of the current sort; txtSortedby shows the new mode only
                // once RenderCategories runs again.
                ViewModel.ChangeSortMode(!ViewModel.SearchInput.relevance);
            });
        }


        void txtSearch_TextChanged(object sender, Android.Text.TextChangedEventArgs args)
        {
            this.ExecuteMethod(nameof(txtSearch_TextChanged), () =>
            {
                // Reads the text without using it, so typing triggers no search.
                var txt = txtSearch.Text;
            });
        }

        void btnClose_Click(object sender, EventArgs e)
        {
            this.ExecuteMethod(nameof(btnClose_Click), () =>
            {
                this.FinishWithAnimation();
            });
        }

        /// <summary>
        /// Assigned in OnCreate as the refresh callback; its body is empty, so this callback adds
        /// no work of its own.
        /// </summary>
        void RefreshLayout_RefreshRequested()
        {
        }


        /// <summary>
        /// The same handler serves lblSortedBy and txtSortedby.
        /// </summary>
        void lblSortedBy_Click(object sender, EventArgs args)
        {
            this.DoToggleRelevance();
        }
    }
}
