/*
 * Shows a faction's occasions as a flat list, a schedule with sticky date headers, or the user's
 * own occasions in either of those layouts, with tag, category and text-search filters on top. The
 * fragment passes itself to OccasionsViewModel as its view. User actions such as tab clicks, tag
 * and category picks, pull to refresh and typing go to the view model. The public view methods
 * then read the view model's Filter, MineAsList, UIData and Categories to decide which list,
 * adapter and category strip to show and fill. The cell callbacks index ViewModel.UIData by row
 * position, so adapter contents and UIData have to stay in step. Loading starts at once only for
 * the fragment at pager position 0; the others wait until they are first shown in the pager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AndroidX.RecyclerView.Widget;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Webkit;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using Talrolio.Native.Droid.Core.Controls;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Newtonsoft.Json;

namespace Talrolio.Native.Droid
{
    /// <summary>
    /// The fragment keeps DataAdapterList and DataAdapterSchedule across view recreation. The view
    /// model and both category adapters are rebuilt each time a view is created.
    /// </summary>
    public class OccasionsFragment : BaseFragment, IOccasionsView
    {
        #region Constructor(s)

        /// <summary>
        /// The faction is stored as RouteData and passed to each new view model in OnViewCreated.
        /// containerPosition decides whether loading starts as soon as the view exists.
        /// </summary>
        public OccasionsFragment(FactionPublic faction, int containerPosition)
            : base("OccasionsFragment")
        {
            ContainerPosition = containerPosition;
            RouteData = faction;
        }

        #endregion

        #region UI Elements

        /// <summary>
        /// lvData2 is the sticky-header list used by Schedule mode and by Mine mode when it is not
        /// shown as a list. lvData1 is the flat list used by List mode and by Mine-as-list.
        /// </summary>
        protected StickyListView lvDataSchedule => this.GetControl<StickyListView>(Resource.Id.lvData2);
        protected ListView lvDataList => this.GetControl<ListView>(Resource.Id.lvData1);
        /// <summary>
        /// Each list sits in its own refresh layout. RenderFilter hides one of the two, so only the
        /// list for the current mode is visible.
        /// </summary>
        protected CoreSwipeRefreshLayout srlRefreshList => this.GetControl<CoreSwipeRefreshLayout>(Resource.Id.srlRefresh);
        protected CoreSwipeRefreshLayout srlRefreshSchedule => this.GetControl<CoreSwipeRefreshLayout>(Resource.Id.srlRefresh2);

        protected TextView lblMine => this.GetControl<TextView>(Resource.Id.lblMine);
        protected TextView lblMineIcon => this.GetControl<TextView>(Resource.Id.lblMineIcon);
        protected LinearLayout vwMine => this.GetControl<LinearLayout>(Resource.Id.vwMine);
        protected TextView lblEvents => this.GetControl<TextView>(Resource.Id.lblEvents);
        protected TextView lblEventsIcon => this.GetControl<TextView>(Resource.Id.lblEventsIcon);
        protected LinearLayout vwEvents => this.GetControl<LinearLayout>(Resource.Id.vwEvents);
        protected TextView lblSchedule => this.GetControl<TextView>(Resource.Id.lblSchedule);
        protected TextView lblScheduleIcon => this.GetControl<TextView>(Resource.Id.lblScheduleIcon);
        protected LinearLayout vwSchedule => this.GetControl<LinearLayout>(Resource.Id.vwSchedule);

        protected LinearLayout vwMoreButton => this.GetControl<LinearLayout>(Resource.Id.vwMoreButton);
        protected TextView lblMore => this.GetControl<TextView>(Resource.Id.lblMore);

        /// <summary>
        /// There is one horizontal category strip for the List mode and one for the Schedule mode.
        /// Each has its own adapter and layout manager.
        /// </summary>
        protected RecyclerView tblCategoriesEvent => this.GetControl<RecyclerView>(Resource.Id.tblCategories1);
        protected RecyclerView tblCategoriesSchedule => this.GetControl<RecyclerView>(Resource.Id.tblCategories2);

        protected TextView icnTag => this.GetControl<TextView>(Resource.Id.icnTag);
        protected TextView lblTag => this.GetControl<TextView>(Resource.Id.lblTag);
        protected LinearLayout vwTag => this.GetControl<LinearLayout>(Resource.Id.vwTag);
        protected TextView lblDateRange => this.GetControl<TextView>(Resource.Id.lblDateRange);
        protected EditText txtSearch => this.GetControl<EditText>(Resource.Id.txtSearch);

        /// <summary>
        /// These are set to null on every OnViewCreated, so the next RenderCategories builds fresh
        /// adapters for the newly inflated RecyclerViews instead of updating adapters bound to old
        /// views.
        /// </summary>
        private CoreRecyclerArrayAdapter<CellOccasionCategoryFilter, OccasionCategory> _categoryEventAdapter;
        private CoreRecyclerArrayAdapter<CellOccasionCategoryFilter, OccasionCategory> _categoryScheduleAdapter;

        private LinearLayoutManager _categoryEventLayoutManger;
        private LinearLayoutManager _categoryScheduleLayoutManger;

        /// <summary>
        /// Set after the first ViewModel.Start. Once it is true, later view creations start their
        /// new view model at once, and OnResume forwards to OnAppear.
        /// </summary>
        private bool _hasStarted;

        /// <summary>
        /// Debounce state for the search box: the latest text and the UTC time it was typed.
        /// DoSearchAfterDelay compares against them after its delay.
        /// </summary>
        private string _lastSearchRequestString;
        private DateTime? _lastSearchRequest;

        /// <summary>
        /// Whether the search box is in search mode. It decides the box background and whether it
        /// holds focus, and is changed only through ApplySearchMode(bool?).
        /// </summary>
        private bool _searching;

        #endregion

        #region IOccasionView implementation

        /// <summary>
        /// Position of this fragment in its pager container. The value 0 makes OnViewCreated start
        /// loading without waiting for OnMadeVisibleInPager.
        /// </summary>
        public int ContainerPosition { get;set; }
        public FactionPublic RouteData { get;set; }

        public OccasionsViewModel ViewModel { get;set; }

        /// <summary>
        /// Created lazily by BindData for whichever layout the current mode first needs. Being
        /// properties of the fragment rather than the view, they survive view recreation and are
        /// reattached in OnViewCreated.
        /// </summary>
        public CoreArrayAdapter<Occasion> DataAdapterList { get; set; }
        public CoreArrayHeaderAdapter<Occasion> DataAdapterSchedule { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Scrolls whichever list the current mode shows. Mine mode picks the flat or sticky list
        /// by MineAsList, using the same mapping as BindData and RenderFilter.
        /// </summary>
        public override void ScrollToTop()
        {
            ExecuteMethod(nameof(ScrollToTop), () => {
                switch (ViewModel.Filter)
                {
                    case OccasionsViewModel.OccasionFilter.List:
                        lvDataList.SmoothScrollToPosition(0);
                        break;
                    case OccasionsViewModel.OccasionFilter.Mine:
                        if (ViewModel.MineAsList)
                            lvDataList.SmoothScrollToPosition(0);
                        else
                            lvDataSchedule.SmoothScrollToPosition(0);
                        break;
                    case OccasionsViewModel.OccasionFilter.Schedule:
                        lvDataSchedule.SmoothScrollToPosition(0);
                        break;
                }
            });
        }

        #region BaseFragment Overrides

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return ExecuteFunction(nameof(OnCreateView), () => {
                // A null root means the layout's root parameters are not applied from the
                // container. The fragment framework attaches the returned view itself.
                return inflater.Inflate(Resource.Layout.fragment_occasions, null);
            });
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            ExecuteMethod(nameof(OnViewCreated), () => {
                base.OnViewCreated(view, savedInstanceState);

                // A new view model is created for every view, so any state held only in the old
                // one is lost on view recreation.
                ViewModel = new OccasionsViewModel(this, RouteData, true);
                // These are cleared so RenderCategories creates adapters for the new
                // RecyclerViews, rather than calling ReplaceData on adapters bound to destroyed
                // views.
                _categoryEventAdapter = null;
                _categoryScheduleAdapter = null;

                // Adapters kept from an earlier view are attached to the lists of this view.
                if (DataAdapterList != null)
                    lvDataList.Adapter = DataAdapterList;
                if (DataAdapterSchedule != null)
                    lvDataSchedule.Adapter = DataAdapterSchedule;

                // Both refresh layouts share one handler, so pulling either one triggers the same
                // view model refresh.
                srlRefreshList.OnRefreshRequested = RefreshLayout_RefreshRequested;
                srlRefreshSchedule.OnRefreshRequested = RefreshLayout_RefreshRequested;

                // Translate
                lblMine.Text = ViewModel.Text_Mine;
                lblEvents.Text = ViewModel.Text_List;
                lblSchedule.Text = ViewModel.Text_Schedule;
                txtSearch.Hint = ViewModel.Text_SearchPlaceholder;

                txtSearch.SetHintTextColor("#999999".ConvertHexToColor());
                txtSearch.Hint = ViewModel.Text_SearchPlaceholder;

                // These subscriptions are made on each view creation. OnDestroyView removes the
                // tab and focus handlers.
                txtSearch.FocusChange += txtSearch_FocusChange;
                txtSearch.TextChanged += txtSearch_TextChanged;
                vwTag.Click += vwTag_Click;
                vwMine.Click += vwMine_Click;
                vwEvents.Click += vwEvents_Click;
                vwSchedule.Click += vwSchedule_Click;
                lblMore.Click += lblMore_Click;

                // Category list layout
                _categoryEventLayoutManger = new LinearLayoutManager(Context, LinearLayoutManager.Horizontal, false);
                tblCategoriesEvent.SetLayoutManager(_categoryEventLayoutManger);

                _categoryScheduleLayoutManger = new LinearLayoutManager(Context, LinearLayoutManager.Horizontal, false);
                tblCategoriesSchedule.SetLayoutManager(_categoryScheduleLayoutManger);
                // Update Filter UI
                RenderFilter(true);
                // Render initial data range
                lblDateRange.Text = ViewModel.CurrentDateRange;

                // Kick-off
                if (ContainerPosition == 0 || _hasStarted)
                {
                    ViewModel.Start();
                    _hasStarted = true;
                }
            });
        }

        public override void OnResume()
        {
            ExecuteMethod(nameof(OnResume), () => {
                base.OnResume();

                // OnAppear is skipped until Start has run, so a fragment that was never shown in
                // the pager does not trigger it.
                if (_hasStarted)
                {
                    ViewModel.OnAppear();
                }
            });
        }

        public override void OnDestroyView()
        {
            // The tab clicks and search focus handler are detached here. The remaining handlers
            // subscribed in OnViewCreated are not.
            vwMine.Click -= vwMine_Click;
            vwEvents.Click -= vwEvents_Click;
            vwSchedule.Click -= vwSchedule_Click;
            txtSearch.FocusChange -= txtSearch_FocusChange;
            base.OnDestroyView();
        }

        public override void OnMadeVisibleInPager()
        {
            ExecuteMethod(nameof(OnMadeVisibleInPager), () => {
                base.OnMadeVisibleInPager();

                // The flag makes Start run here at most once per fragment; OnViewCreated also starts
                // each new view model once the fragment has started.
                if (!_hasStarted)
                {
                    ViewModel.Start();
                    _hasStarted = true;
                }
            });
        }

        #endregion

        #region IViewModelView Implementation

        /// <summary>
        /// Fills the list the current mode shows and empties the other one, so stale rows do not
        /// stay in the hidden list. Both paths read ViewModel.UIData; the data argument is not
        /// used. Each adapter is created on first use and attached to its list; after that only its
        /// contents are replaced and redrawn.
        /// </summary>
        public void BindData(bool live_data, List<Occasion> data)
        {
            ExecuteMethodOnMainThread(nameof(BindData), () => {
                switch (ViewModel.Filter)
                {
                    case OccasionsViewModel.OccasionFilter.List:
                        // List mode uses the flat adapter. CellCreate and CellGetType supply its
                        // cells from the same UIData positions.
                        if (DataAdapterSchedule != null)
                        {
                            DataAdapterSchedule.ReplaceData(new List<Occasion>());
                            DataAdapterSchedule.NotifyDataSetChanged();
                        }
                        if (DataAdapterList == null)
                        {
                            DataAdapterList = new CoreArrayAdapter<Occasion>(this, Activity, ViewModel.UIData, CellCreate, CellGetType);
                            lvDataList.Adapter = DataAdapterList;
                        }
                        else
                        {
                            DataAdapterList.ReplaceData(ViewModel.UIData);
                            DataAdapterList.NotifyDataSetChanged();
                        }
                        break;
                    case OccasionsViewModel.OccasionFilter.Mine:
                        // Mine mode behaves like List mode when MineAsList is true, and like
                        // Schedule mode with sticky date headers otherwise.
                        if (ViewModel.MineAsList)
                        {
                            if (DataAdapterSchedule != null)
                            {
                                DataAdapterSchedule.ReplaceData(new List<Occasion>());
                                DataAdapterSchedule.NotifyDataSetChanged();
                            }
                            if (DataAdapterList == null)
                            {
                                DataAdapterList = new CoreArrayAdapter<Occasion>(this, Activity, ViewModel.UIData, CellCreate, CellGetType);
                                lvDataList.Adapter = DataAdapterList;
                            }
                            else
                            {
                                DataAdapterList.ReplaceData(ViewModel.UIData);
                                DataAdapterList.NotifyDataSetChanged();
                            }
                        }
                        else
                        {
                            if (DataAdapterList != null)
                            {
                                DataAdapterList.ReplaceData(new List<Occasion>());
                                DataAdapterList.NotifyDataSetChanged();
                            }
                            if (DataAdapterSchedule == null)
                            {
                                // The header adapter takes three extra callbacks: one builds the
                                // header cell, one gives its type, and one gives an id used to
                                // group rows under a shared header.
                                DataAdapterSchedule = new CoreArrayHeaderAdapter<Occasion>(this, Activity, ViewModel.UIData, CellCreate, CellGetType, HeaderCellCreate, HeaderCellGetType, HeaderCellGetIdentifier);
                                lvDataSchedule.Adapter = DataAdapterSchedule;
                            }
                            else
                            {
                                DataAdapterSchedule.ReplaceData(ViewModel.UIData);
                                DataAdapterSchedule.NotifyDataSetChanged();
                            }
                        }
                        break;
                    // Schedule mode always uses the sticky-header adapter, and the flat list is
                    // emptied.
                    case OccasionsViewModel.OccasionFilter.Schedule:
                        if (DataAdapterList != null)
                        {
                            DataAdapterList.ReplaceData(new List<Occasion>());
                            DataAdapterList.NotifyDataSetChanged();
                        }
                        if (DataAdapterSchedule == null)
                        {
                            DataAdapterSchedule = new CoreArrayHeaderAdapter<Occasion>(this, Activity, ViewModel.UIData, CellCreate, CellGetType, HeaderCellCreate, HeaderCellGetType, HeaderCellGetIdentifier);
                            lvDataSchedule.Adapter = DataAdapterSchedule;
                        }
                        else
                        {
                            DataAdapterSchedule.ReplaceData(ViewModel.UIData);
                            DataAdapterSchedule.NotifyDataSetChanged();
                        }
                        break;
                }

                // The date range label is refreshed on every bind, so it follows whatever range
                // the view model used for this data.
                lblDateRange.Text = ViewModel.CurrentDateRange;
            });
        }

        /// <summary>
        /// Unlike BindData, this never creates an adapter. The adapter for the current mode must
        /// already exist from an earlier BindData in that mode. The whole UIData list is handed
        /// over again, not just the added items.
        /// </summary>
        public void AddData(List<Occasion> data)
        {
            ExecuteMethodOnMainThread(nameof(AddData), () => {
                switch (ViewModel.Filter)
                {
                    case OccasionsViewModel.OccasionFilter.List:
                        DataAdapterList.ReplaceData(ViewModel.UIData);
                        DataAdapterList.NotifyDataSetChanged();
                        break;
                    case OccasionsViewModel.OccasionFilter.Mine:
                        if (ViewModel.MineAsList)
                        {
                            DataAdapterList.ReplaceData(ViewModel.UIData);
                            DataAdapterList.NotifyDataSetChanged();
                        }
                        else
                        {
                            DataAdapterSchedule.ReplaceData(ViewModel.UIData);
                            DataAdapterSchedule.NotifyDataSetChanged();
                        }
                        break;
                    case OccasionsViewModel.OccasionFilter.Schedule:
                        DataAdapterSchedule.ReplaceData(ViewModel.UIData);
                        DataAdapterSchedule.NotifyDataSetChanged();
                        break;
                }
            });
        }

        /// <summary>
        /// Both spinners get the same state even though one of them is hidden, so switching modes
        /// during a refresh still shows a matching spinner.
        /// </summary>
        public void OnDataRefreshing(bool refreshing)
        {
            ExecuteMethodOnMainThread(nameof(OnDataRefreshing), () => {
                srlRefreshList.Refreshing = refreshing;
                srlRefreshSchedule.Refreshing = refreshing;
            });
        }

        public void OnDataGettingMore(bool gettingMore)
        {
            // Not implemented in this UI 
        }

        /// <summary>
        /// Picks the cell class from the row's ui_token: "text", "header" and "divider" each get
        /// their own cell, and any other value, including null, gets the event cell. This mapping
        /// has to stay identical to CellGetType, which the adapter uses to decide whether a
        /// recycled cell fits a row.
        /// </summary>
        private CoreCell<Occasion> CellCreate(int position, View convertView, ViewGroup parent)
        {
            return ExecuteFunction(nameof(CellCreate), () => {
                var occasion = ViewModel.UIData[position];
                if (occasion.ui_token == "text")
                    return new CellOccasionText();
                else if (occasion.ui_token == "header")
                    return new CellOccasionHeaderFooter();
                else if (occasion.ui_token == "divider")
                    return new CellOccasionDivider();
                else
                    return new CellOccasionEvent();
            });
        }

        /// <summary>
        /// Returns the class CellCreate would build for the same position. For example, a row with
        /// ui_token "divider" maps to CellOccasionDivider in both methods.
        /// </summary>
        private Type CellGetType(int position)
        {
            return ExecuteFunction(nameof(CellGetType), () => {
                var item = ViewModel.UIData[position];
                if (item.ui_token == "text")
                    return typeof(CellOccasionText);
                else if (item.ui_token == "header")
                    return typeof(CellOccasionHeaderFooter);
                else if (item.ui_token == "divider")
                    return typeof(CellOccasionDivider);
                else
                    return typeof(CellOccasionEvent);
            });
        }

        /// <summary>
        /// Every sticky header uses the date cell, whatever its position.
        /// </summary>
        public virtual Type HeaderCellGetType(int position)
        {
            return ExecuteFunction(nameof(HeaderCellGetType), () => {
                return typeof(CellOccasionDate);
            });
        }

        public virtual CoreCell<Occasion> HeaderCellCreate(int position, View convertView, ViewGroup parent)
        {
            return ExecuteFunction(nameof(HeaderCellCreate), () => {
                return new CellOccasionDate();
            });
        }

        /// <summary>
        /// Rows whose ui_header.item_id is equal are grouped under one header. For example, rows
        /// 0–4 with id 7 share one date cell and row 5 with id 8 starts a new one. Every row shown
        /// through the schedule adapter therefore needs ui_header set.
        /// </summary>
        public virtual long HeaderCellGetIdentifier(int position)
        {
            return ExecuteFunction(nameof(HeaderCellGetIdentifier), () => {
                var item = ViewModel.UIData[position];
                return item.ui_header.item_id;
            });
        }

        /// <summary>
        /// Loads the view model's categories into both strips, building each adapter the first time
        /// after a view is created and replacing data after that. It then calls
        /// RenderFilter(false), which decides which strip is visible without clearing any list.
        /// </summary>
        public void RenderCategories()
        {
            ExecuteMethod(nameof(RenderCategories), () => {
                if (_categoryEventAdapter == null)
                {
                    // Categories is copied with ToArray, so later changes to the view model's
                    // collection only show up on the next RenderCategories call.
                    _categoryEventAdapter = new CoreRecyclerArrayAdapter<CellOccasionCategoryFilter, OccasionCategory>(this, Activity, Resource.Layout.cell_occasions_category_filter, ViewModel.Categories.ToArray());
                    tblCategoriesEvent.SetAdapter(_categoryEventAdapter);
                }
                else
                {
                    _categoryEventAdapter.ReplaceData(ViewModel.Categories.ToArray());
                    _categoryEventAdapter.NotifyDataSetChanged();
                }

                if (_categoryScheduleAdapter == null)
                {
                    // For some reason, we need to use our own adapter; We can't reuse the one for the event list
                    _categoryScheduleAdapter = new CoreRecyclerArrayAdapter<CellOccasionCategoryFilter, OccasionCategory>(this, Activity, Resource.Layout.cell_occasions_category_filter, ViewModel.Categories.ToArray());
                    tblCategoriesSchedule.SetAdapter(_categoryScheduleAdapter);
                }
                else
                {
                    _categoryScheduleAdapter.ReplaceData(ViewModel.Categories.ToArray());
                    _categoryScheduleAdapter.NotifyDataSetChanged();
                }

                RenderFilter(false);
            });
        }

        /// <summary>
        /// Applies the view model's filter state to the UI: the tag button style, optionally
        /// clearing the current mode's list, and then tab selection, list visibility, strip
        /// visibility and label colours. OnViewCreated passes true; RenderCategories passes false.
        /// </summary>
        public void RenderFilter(bool clearData)
        {
            ExecuteMethod(nameof(RenderFilter), () => {
                // Tag UX
                lblTag.Text = ViewModel.FilterTag.name;
                // The tag button uses the light background and active colour when the selected tag
                // is the first entry of TermTags. Any other tag switches to the other background
                // with white text and icon. If TermTags is empty, FirstOrDefault gives null and
                // the two are compared against that.
                if (ViewModel.FilterTag == ViewModel.TermTags.FirstOrDefault())
                {
                    vwTag.SetBackgroundResource(Resource.Drawable.btn_superlight);
                    lblTag.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
                    icnTag.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
                }
                else
                {
                    vwTag.SetBackgroundResource(Resource.Drawable.btn_background);
                    lblTag.SetTextColor(Android.Graphics.Color.White);
                    icnTag.SetTextColor(Android.Graphics.Color.White);
                }

                // Clear current data?
                if (clearData)
                {
                    // Only the adapter that the current mode displays is emptied; the other
                    // adapter keeps its rows until BindData clears it.
                    switch (ViewModel.Filter)
                    {
                        case OccasionsViewModel.OccasionFilter.List:
                            if (DataAdapterList != null)
                            {
                                DataAdapterList.ReplaceData(new List<Occasion>());
                                DataAdapterList.NotifyDataSetChanged();
                            }
                            break;
                        case OccasionsViewModel.OccasionFilter.Mine:
                            if (ViewModel.MineAsList)
                            {
                                if (DataAdapterList != null)
                                {
                                    DataAdapterList.ReplaceData(new List<Occasion>());
                                    DataAdapterList.NotifyDataSetChanged();
                                }
                            }
                            else
                            {
                                if (DataAdapterSchedule != null)
                                {
                                    DataAdapterSchedule.ReplaceData(new List<Occasion>());
                                    DataAdapterSchedule.NotifyDataSetChanged();
                                }
                            }
                            break;
                        case OccasionsViewModel.OccasionFilter.Schedule:
                            if (DataAdapterSchedule != null)
                            {
                                DataAdapterSchedule.ReplaceData(new List<Occasion>());
                                DataAdapterSchedule.NotifyDataSetChanged();
                            }
                            break;
                    }
                }

                // In each case exactly one tab is selected with white label and icon, and the
                // other two use the active colour. Only the list for the current mode stays
                // visible.
                switch (ViewModel.Filter)
                {
                    case OccasionsViewModel.OccasionFilter.Mine:
                        vwMine.Selected = true;
                        vwEvents.Selected = false;
                        vwSchedule.Selected = false;
                        if (ViewModel.MineAsList)
                        {
                            srlRefreshList.SetGone(false);
                            srlRefreshSchedule.SetGone(true);
                        }
                        else
                        {
                            srlRefreshList.SetGone(true);
                            srlRefreshSchedule.SetGone(false);
                        }
                        // Mine mode hides both category strips, whichever layout it uses.
                        tblCategoriesEvent.SetGone(true);
                        tblCategoriesSchedule.SetGone(true);
                        lblMine.SetTextColor(Android.Graphics.Color.White);
                        lblEvents.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
                        lblSchedule.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
                        lblMineIcon.SetTextColor(Android.Graphics.Color.White);
                        lblEventsIcon.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
                        lblScheduleIcon.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
                        break;
                    case OccasionsViewModel.OccasionFilter.List:
                        vwMine.Selected = false;
                        vwEvents.Selected = true;
                        vwSchedule.Selected = false;
                        srlRefreshList.SetGone(false);
                        srlRefreshSchedule.SetGone(true);
                        // The strip is hidden when there are at most two categories. For example,
                        // 2 categories hide it and 3 show it. The same threshold applies to the
                        // schedule strip.
                        tblCategoriesEvent.SetGone(ViewModel.Categories.Count <= 2);
                        tblCategoriesSchedule.SetGone(true);
                        // The event strip's cells are redrawn when the strip is shown again, so
                        // they reflect the current category selection.
                        if (_categoryEventAdapter != null)
                            _categoryEventAdapter.NotifyDataSetChanged();
                        lblMine.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
                        lblEvents.SetTextColor(Android.Graphics.Color.White);
                        lblSchedule.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
                        lblMineIcon.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
                        lblEventsIcon.SetTextColor(Android.Graphics.Color.White);
                        lblScheduleIcon.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
                        break;
                    case OccasionsViewModel.OccasionFilter.Schedule:
                        vwMine.Selected = false;
                        vwEvents.Selected = false;
                        vwSchedule.Selected = true;
                        srlRefreshList.SetGone(true);
                        srlRefreshSchedule.SetGone(false);
                        tblCategoriesEvent.SetGone(true);
                        tblCategoriesSchedule.SetGone(ViewModel.Categories.Count <= 2);
                        if (_categoryScheduleAdapter != null)
                            _categoryScheduleAdapter.NotifyDataSetChanged();
                        lblMine.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
                        lblEvents.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
                        lblSchedule.SetTextColor(Android.Graphics.Color.White);
                        lblMineIcon.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
                        lblEventsIcon.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
                        lblScheduleIcon.SetTextColor(Android.Graphics.Color.White);
                        break;
                }
            });
        }

        /// <summary>
        /// Loads the full occasion with its items before opening the detail screen, and shows a
        /// loading HUD for the duration. The call runs asynchronously, so the selection handler
        /// returns before the fetch finishes.
        /// </summary>
        public void OnEventSelected(Occasion occasion)
        {
            ExecuteMethodAsync(nameof(OnEventSelected), async () => {
                HUD.Show(Context, ViewModel.Text_General_Loading);

                try
                {
                    // The occasion is fetched again by faction id and occasion id; the tapped row
                    // object itself is not passed on to the detail screen.
                    var item = await TalrolioApp.OccasionGetWithItemsAsync(occasion.faction_id, occasion.occasion_id);
                    if (item.IsSuccess())
                    {
                        HUD.Dismiss();
                        // The activity is started on the main thread because the code after the
                        // await may continue on another thread.
                        ExecuteMethodOnMainThread("CellSelected", () =>
                        {
                            var route = OccasionActivity.CreateRoute(ViewModel.Faction, item.item);
                            this.StartActivity<OccasionActivity, OccasionActivity.RouteInfo>(route, true, Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);
                        });
                    }
                    else
                    {
                        // A failed result shows the response's own message if it has one, or the
                        // generic unable-to-load text, with a 1500 duration argument.
                        HUD.ShowErrorWithStatus(Context, item.GetMessage(ViewModel.Text_General_UnableToLoad), 1500);
                    }
                }
                catch
                {
                    // Any exception from the fetch is reduced to the generic unable-to-load
                    // message.
                    HUD.ShowErrorWithStatus(Context, ViewModel.Text_General_UnableToLoad, 1500);
                }
            });
        }

        public void OnCategorySelected(OccasionCategory category)
        {
            ExecuteMethod(nameof(OnCategorySelected), () => {
                // Passes the category's id and name, and marks the change as coming from the user.
                ViewModel.SetFilterCategory(category.occasion_category_id, category.name, userGenerated: true);
            });
        }

        #endregion

        #region UI Action Handlers

        /// <summary>
        /// Builds the overflow menu each time it is opened. Each visible item's title is an icon
        /// glyph in the icon font, two spaces, then the label in the medium font with a 16-dip size
        /// argument.
        /// </summary>
        protected void ShowMore()
        {
            ExecuteMethod(nameof(ShowMore), () => {
                var popup = new AndroidX.AppCompat.Widget.PopupMenu(Context, lblMore);
                popup.Inflate(Resource.Menu.occasions);

                // Handle "sync" menu item
                var fontAwesome = FontLoader.GetFont(Context.Assets, CoreAssumptions.FONT_AWESOME);
                var fontMedium = FontLoader.GetFont(Context.Assets, CoreAssumptions.FONT_MEDIUM);
                var icon = "\uF09E";
                // SetStyleSpan is given both the full text and the substring to style, so the
                // label text must appear in the title exactly as it is passed.
                var text = icon + "  " + ViewModel.Text_Sync;
                var named = new Android.Text.SpannableString(text);
                named.SetStyleSpan(text, icon, Android.Graphics.TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor(), fontAwesome, 0);
                named.SetStyleSpan(text, ViewModel.Text_Sync, Android.Graphics.TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor(), fontMedium, 16.ToDip(Context));
                popup.Menu.FindItem(Resource.Id.action_sync).SetTitle(named);

                // Handle "action" menu item
                if (ViewModel.OccasionCommands != null && ViewModel.OccasionCommands.Count > 0)
                {
                    icon = "\uF152";
                    text = icon + "  " + ViewModel.Text_Actions;
                    named = new Android.Text.SpannableString(text);
                    named.SetStyleSpan(text, icon, Android.Graphics.TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor(), fontAwesome, 0);
                    named.SetStyleSpan(text, ViewModel.Text_Actions, Android.Graphics.TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor(), fontMedium, 16.ToDip(Context));
                    popup.Menu.FindItem(Resource.Id.action_actions).SetTitle(named);
                }
                else
                {
                    // The actions item is hidden when OccasionCommands is null or empty, so
                    // OnMoreMenuSelected only sees it when there are commands to pass on.
                    popup.Menu.FindItem(Resource.Id.action_actions).SetVisible(false);
                }
                // A handler is attached to each new popup. Popups are not reused, so handlers do
                // not accumulate on a single menu.
                popup.MenuItemClick += OnMoreMenuSelected;
                popup.Show();
            });
        }

        /// <summary>
        /// Dispatches by menu item id. Sync opens the sync screen for the faction, and actions
        /// opens the commands screen with the current OccasionCommands. Both use the same slide-in
        /// animations.
        /// </summary>
        protected void OnMoreMenuSelected(object sender, AndroidX.AppCompat.Widget.PopupMenu.MenuItemClickEventArgs args)
        {
            ExecuteMethod(nameof(OnMoreMenuSelected), () => {
                // Handle "Sync" command
                if (args.Item.ItemId == Resource.Id.action_sync)
                {
                    var route = OccasionSyncActivity.CreateRoute(ViewModel.Faction);
                    this.StartActivity<OccasionSyncActivity, OccasionSyncActivity.RouteInfo>(route, true, Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);
                }

                // Handle "Commands" menu item
                if (args.Item.ItemId == Resource.Id.action_actions)
                {
                    var route = CommandsActivity.CreateRoute(ViewModel.Faction, ViewModel.OccasionCommands);
                    this.StartActivity<CommandsActivity, CommandsActivity.RouteInfo>(route, true, Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);
                }
            });
        }

        /// <summary>
        /// Builds one menu item per entry in TermTags. Each item uses the item id and order i, the
        /// tag's index, so TagMenuClicked can map a click straight back to its tag.
        /// </summary>
        protected void PromptTags()
        {
            ExecuteMethod(nameof(PromptTags), () => {
                var popup = new Android.Widget.PopupMenu(Context, vwTag);
                var fontAwesome = FontLoader.GetFont(Context.Assets, CoreAssumptions.FONT_AWESOME);
                var fontMedium = FontLoader.GetFont(Context.Assets, CoreAssumptions.FONT_MEDIUM);
                for (int i = 0; i < ViewModel.TermTags.Count; i++)
                {
                    var tag = ViewModel.TermTags[i];
                    var icon = "\uF02B";
                    var text = icon + "  " + tag.name;
                    var named = new Android.Text.SpannableString(text);
                    named.SetStyleSpan(text, icon, Android.Graphics.TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor(), fontAwesome, 0);
                    named.SetStyleSpan(text, tag.name, Android.Graphics.TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor(), fontMedium, 16.ToDip(Context));
                    // Group 0, id i, order i. For example, the third tag gets id 2, and
                    // TagMenuClicked then reads TermTags[2].
                    popup.Menu.Add(0, i, i, named);
                }
                popup.MenuItemClick += TagMenuClicked;
                popup.Show();
            });
        }

        /// <summary>
        /// Turns the clicked item id back into a tag by index and passes it to the view model.
        /// </summary>
        protected void TagMenuClicked(object sender, Android.Widget.PopupMenu.MenuItemClickEventArgs args)
        {
            ExecuteMethod(nameof(TagMenuClicked), () => {
                // The null and range checks skip the click if TermTags has changed so that the id
                // no longer indexes a tag.
                if (ViewModel.TermTags != null && args.Item.ItemId < ViewModel.TermTags.Count)
                {
                    var term = ViewModel.TermTags[args.Item.ItemId];
                    ViewModel.SetFilterTag(term, true);
                }
            });
        }

        /// <summary>
        /// Reapplies the current _searching state to the search box without changing it.
        /// </summary>
        protected void ApplySearchMode()
        {
            ApplySearchMode(null);
        }

        /// <summary>
        /// With a value that differs from _searching, this stores it and then re-enters the method
        /// with no value to apply it. With no value, or the same value, it only applies the
        /// background and focus for the current state. For example, focusing the box calls this
        /// with true while _searching is false: the flag becomes true, and the inner call sets the
        /// grey background and requests focus.
        /// </summary>
        protected void ApplySearchMode(bool? searching)
        {
            ExecuteMethod(nameof(ApplySearchMode), () => {
                // If we've been fed a tristate value for "searching," set our var
                if (searching.HasValue && searching != _searching)
                {
                    _searching = searching.Value;
                    if (!_searching)
                    {
                        HideKeyboard();
                        txtSearch.ClearFocus();
                    }
                    // Leaving search mode hides the keyboard and clears focus here and again in
                    // the inner call. The inner call also sets the background, which the outer
                    // branch does not.
                    ApplySearchMode();
                }
                else
                {
                    if (_searching)
                    {
                        txtSearch.Background = CoreAssumptions.COLOR_BackGrey.ConvertHexToDrawable();
                    }
                    else
                    {
                        txtSearch.Background = CoreAssumptions.COLOR_SuperLight.ConvertHexToDrawable();
                    }

                    if (!_searching)
                    {
                        HideKeyboard();
                        txtSearch.ClearFocus();
                    }
                    else
                    {
                        txtSearch.RequestFocus(FocusSearchDirection.Down);
                    }
                }
            });
        }

        /// <summary>
        /// Debounces typing. Every call records its text and time, and then waits 550 ms on a
        /// background task. Only a task whose text is still the latest, and whose wait was not cut
        /// short by later typing, starts the search.
        /// </summary>
        protected void DoSearchAfterDelay(string searchString)
        {
            ExecuteMethod(nameof(DoSearchAfterDelay), () => {
                _lastSearchRequestString = searchString;
                _lastSearchRequest = DateTime.UtcNow;
                Task.Run(async () => {
                    await Task.Delay(550);
                    try
                    {
                        // This is at least 0.54 seconds since the most recent keystroke. For
                        // example, typing "a" at 0 s and "ab" at 0.3 s: the first task wakes at
                        // 0.55 s and sees 0.25 s since the last request, so it does nothing. The
                        // second task wakes at 0.85 s and sees 0.55 s, so it searches.
                        if (0.54 <= (DateTime.UtcNow - _lastSearchRequest.GetValueOrDefault()).TotalSeconds)
                        {
                            // This also drops a task whose text was replaced, even if the timing
                            // check passed.
                            if (_lastSearchRequestString == searchString)
                            {
                                // DoSearch is called from the background task, not from the main
                                // thread.
                                ViewModel.DoSearch(_lastSearchRequestString);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogError(ex, nameof(DoSearchAfterDelay));
                    }
                });
            });
        }

        #endregion

        #region UI Event Handlers

        /// <summary>
        /// Pull to refresh on either list goes to the same view model refresh on the main thread.
        /// The spinners are turned back through OnDataRefreshing.
        /// </summary>
        private void RefreshLayout_RefreshRequested()
        {
            ExecuteMethodOnMainThread(nameof(RefreshLayout_RefreshRequested), () => {
                ViewModel.DoRefreshData(true, false, null);
            });
        }

        /// <summary>
        /// The tab handlers only change the view model's filter; they do not re-render here.
        /// </summary>
        private void vwMine_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(vwMine_Click), () => {
                ViewModel.SetFilter(OccasionsViewModel.OccasionFilter.Mine);
            });
        }

        private void vwEvents_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(vwEvents_Click), () => {
                ViewModel.SetFilter(OccasionsViewModel.OccasionFilter.List);
            });
        }

        private void vwSchedule_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(vwSchedule_Click), () => {
                ViewModel.SetFilter(OccasionsViewModel.OccasionFilter.Schedule);
            });
        }

        private void lblMore_Click(object sender, EventArgs e)
        {
            ShowMore();
        }

        private void vwTag_Click(object sender, EventArgs e)
        {
            PromptTags();
        }

        /// <summary>
        /// Gaining focus enters search mode. Losing focus is ignored here, so search mode is left
        /// only through ApplySearchMode(false).
        /// </summary>
        private void txtSearch_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            ExecuteMethod(nameof(txtSearch_FocusChange), () => {
                if (e.HasFocus)
                {
                    ApplySearchMode(true);
                }
            });
        }

        /// <summary>
        /// The whole current text is sent on every change, so the debounce always compares complete
        /// search strings.
        /// </summary>
        private void txtSearch_TextChanged(object sender, Android.Text.TextChangedEventArgs args)
        {
            ExecuteMethod(nameof(txtSearch_TextChanged), () => {
                string searchString = txtSearch.Text;
                DoSearchAfterDelay(searchString);
            });
        }

        #endregion

        #endregion
    }
}
