/*
 * Shows a faction's programs, assignments and discussions in a swipe-to-refresh list with three
 * filter tabs, and exports assignments to the device calendar. ProgramsViewModel owns the data and
 * the filter. It pushes results back through BindData, AddData, OnDataRefreshing and RenderFilter,
 * and the cell actions call DownloadToCalendar, DoMove, DoComplete, DoSkip and DoRevert. Calendar
 * export spans several calls: DownloadToCalendar stores the cell and the event IDs in fields, then
 * launches an insert or edit intent. When that intent returns, OnActivityResult hands over to
 * HandleEventCreationResult, which works out which event was written, marks the assignment
 * downloaded and stamps the event with the assignment UID. Loading starts at once only for the
 * first pager page; other pages wait until the pager shows them.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using Talrolio.Native.Droid.Core.Controls;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using FragmentEx = AndroidX.Fragment.App.Fragment;
using Intent = Android.Content.Intent;

namespace Talrolio.Native.Droid
{
    public class ProgramsFragment : BaseFragment, IProgramView, IDataListViewModelView<ProgramItem>, IViewModelView, IFactionView, IListAdapterHost, IProgramHost
    {
        /// <summary>
        /// The faction becomes RouteData, which the view model receives in OnViewCreated. The
        /// container position decides whether loading starts immediately or waits for
        /// OnMadeVisibleInPager.
        /// </summary>
        public ProgramsFragment(FactionPublic faction, int containerPosition) : base("ProgramsFragment")
        {
            ContainerPosition = containerPosition;
            RouteData = faction;
        }

        /// <summary>
        /// Each of these view properties calls GetControl on every access instead of caching a
        /// reference in this class.
        /// </summary>
        protected ListView lvData => GetControl<ListView>(Resource.Id.lvData);
        protected CoreSwipeRefreshLayout srlRefresh => GetControl<CoreSwipeRefreshLayout>(Resource.Id.srlRefresh);


        protected TextView lblCurrent => GetControl<TextView>(Resource.Id.lblCurrent);
        protected TextView lblCurrentIcon => GetControl<TextView>(Resource.Id.lblCurrentIcon);
        protected LinearLayout vwCurrent => GetControl<LinearLayout>(Resource.Id.vwCurrent);

        protected TextView lblDiscuss => GetControl<TextView>(Resource.Id.lblDiscuss);
        protected TextView lblDiscussIcon => GetControl<TextView>(Resource.Id.lblDiscussIcon);
        protected LinearLayout vwDiscuss => GetControl<LinearLayout>(Resource.Id.vwDiscuss);

        protected TextView lblPrograms => GetControl<TextView>(Resource.Id.lblPrograms);
        protected TextView lblProgramsIcon => GetControl<TextView>(Resource.Id.lblProgramsIcon);
        protected LinearLayout vwPrograms => GetControl<LinearLayout>(Resource.Id.vwPrograms);


        protected TextView lblMore => GetControl<TextView>(Resource.Id.lblMore);
        protected LinearLayout lblMoreContainer => GetControl<LinearLayout>(Resource.Id.lblMoreContainer);

        /// <summary>
        /// Read-only alias of RouteData, so both names always refer to the same faction.
        /// </summary>
        public FactionPublic FactionPublic => RouteData;
        public int ContainerPosition {get; set;}

        /// <summary>
        /// Guards ViewModel.Start so it runs once per view, whether the view created itself as page
        /// 0 or the pager showed it later. It also gates OnAppear in OnResume.
        /// </summary>
        private bool _hasStarted = false;
        /// <summary>
        /// Value from CalendarUtil.GetNewEventId read just before the calendar intent starts.
        /// HandleEventCreationResult compares it with a fresh read to tell whether a new event
        /// appeared.
        /// </summary>
        private long _recentMaxEventID;
        /// <summary>
        /// ID of an existing calendar event found by the assignment's UID, or 0 if none was found.
        /// It is the fallback result when no new event is detected.
        /// </summary>
        private long _recentEditEventID;
        /// <summary>
        /// Cell whose assignment is being exported. It is kept across the permission prompt and the
        /// calendar activity so both callbacks know which assignment to finish.
        /// </summary>
        private CellAssignment _downloadingAssignment;
        /// <summary>
        /// Request code that HandleEventCreationResult matches to recognize the calendar intent's
        /// result.
        /// </summary>
        private int _downloadRequestCode = 81;
        /// <summary>
        /// Request code used when asking for calendar permissions, checked in
        /// OnRequestPermissionsResult.
        /// </summary>
        private int _permissionRequest = 126;

        public FactionPublic RouteData { get; set; }
        public ProgramsViewModel ViewModel { get; set; }
        public CoreArrayAdapter<ProgramItem> ListAdapter { get; set; }

        /// <summary>
        /// Explicit interface members expose the fragment's Activity and adapter to code that only
        /// holds an IProgramHost or IListAdapterHost.
        /// </summary>
        Activity IProgramHost.Activity => Activity;
        ArrayAdapter IListAdapterHost.ListAdapter => ListAdapter;

        public override void ScrollToTop()
        {
            this.ExecuteMethod(nameof(ScrollToTop), () => {
                lvData.SmoothScrollToPosition(0);
            });
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return this.ExecuteFunction(nameof(OnCreateView), () =>
            {
                // Inflating with a null root returns the layout unattached; the fragment framework
                // attaches it to the container.
                return inflater.Inflate(Resource.Layout.programs, null);
            });
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            this.ExecuteMethod(nameof(OnViewCreated), () =>
            {
                base.OnViewCreated(view, savedInstanceState);

                // A new view model is built on every view creation, always starting with the
                // CurrentAssignments filter.
                ViewModel = new ProgramsViewModel(this, RouteData, false, ProgramsViewModel.ProgramFilter.CurrentAssignments);

                // Wires paging and pull-to-refresh to the view model. The refresh callback is then
                // replaced with this fragment's handler.
                InitializeInfiniteScroll(ViewModel, srlRefresh, lvData);
                srlRefresh.OnRefreshRequested = RefreshLayout_RefreshRequested;

                lblCurrent.Text = ViewModel.Text_Current;
                lblDiscuss.Text = ViewModel.Text_Discussions;
                lblPrograms.Text = ViewModel.Text_Available;

                vwCurrent.Click += vwCurrent_Click;
                vwDiscuss.Click += vwDiscuss_Click;
                vwPrograms.Click += vwPrograms_Click;

                lblMore.Click += lblMore_Click;

                // Passing true clears any adapter rows. On first creation ListAdapter is normally
                // still null, so this mainly sets the tab highlight for the starting filter.
                RenderFilter(true);

                // Only the page at position 0 loads immediately. Other pager pages defer
                // ViewModel.Start to OnMadeVisibleInPager so hidden pages don't fetch data.
                if (ContainerPosition == 0)
                {
                    ViewModel.Start();
                    _hasStarted = true;
                }
            });
        }

        public override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            this.ExecuteMethod(nameof(OnActivityResult), () => {
                base.OnActivityResult(requestCode, resultCode, data);
                // Every activity result goes through here; HandleEventCreationResult ignores
                // request codes other than the calendar one.
                this.HandleEventCreationResult(requestCode);
            });
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            this.ExecuteMethod(nameof(OnRequestPermissionsResult), () => {
                base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
                if (requestCode == this._permissionRequest)
                {
                    // Only the first grant result is checked. DownloadToCalendar runs again with
                    // the stored cell and checks both calendar permissions itself before launching
                    // the intent.
                    if (grantResults.Length > 0 && grantResults[0] == Permission.Granted)
                    {
                        this.ExecuteMethodOnMainThread(nameof(OnRequestPermissionsResult), () => {
                            this.DownloadToCalendar(_downloadingAssignment);
                        });
                    }
                }
            });
        }

        /// <summary>
        /// Works out which calendar event the insert or edit intent produced. If the newest event
        /// ID is unchanged, the pre-existing UID match in _recentEditEventID is kept. If it grew by
        /// exactly one, the pre-intent value is used. Otherwise it searches by time, title and
        /// description. Example: a read of 40 before the intent and 41 after takes the simple
        /// branch and uses 40. A jump from 40 to 45 takes the complex branch. If the ID ends at 0
        /// or below, nothing is marked.
        /// </summary>
        protected void HandleEventCreationResult(int requestCode)
        {
            this.ExecuteMethodAsync(nameof(HandleEventCreationResult), async () => {
                if (requestCode == this._downloadRequestCode)
                {
                    // Relies on DownloadToCalendar having stored the cell before the intent was
                    // launched.
                    var assignment = this._downloadingAssignment.Data.assignment;
                    // Starts from the event found by UID before the intent, so an edit of an
                    // existing event still resolves when no new ID appears.
                    var recentEditID = _recentEditEventID;
                    var newMaxEventID = CalendarUtil.GetNewEventId(Activity.ContentResolver);
                    Container.Track.LogTrace($"====||=======> Previous ID: {this._recentMaxEventID}, New Id: {newMaxEventID} ", "");
                    // This lookup result is only logged; the branch logic below does not use it.
                    var test = CalendarUtil.GetByUID(Activity.ContentResolver, assignment.GetUID());
                    Container.Track.LogTrace($"====||=======> Test Did Create With UID: {test}", "");
                    if (this._recentMaxEventID != newMaxEventID)
                    {
                        if (this._recentMaxEventID + 1 == newMaxEventID)
                        {
                            Container.Track.LogTrace($"====||=======> Simple deduction, increment: {test}", "");
                            recentEditID = this._recentMaxEventID;
                        }
                        else
                        {
                            Container.Track.LogTrace($"====||=======> Complex deduction", "");
                            // Begin and end both use the assignment's target time converted to
                            // local time, matching the extras DownloadToCalendar put on the
                            // intent. That lets the search match the all-day event the intent
                            // created.
                            var deduced = CalendarUtil.DeduceCreatedEvent(Activity.ContentResolver,
                                CalendarUtil.GetCalendarMilliseconds(assignment.target_utc.GetValueOrDefault().ToLocalTime()),
                                CalendarUtil.GetCalendarMilliseconds(assignment.target_utc.GetValueOrDefault().ToLocalTime()),
                                assignment.procedure_name,
                                ViewModel.GenerateDescription(assignment));
                            if(deduced != null)
                            {
                                recentEditID = deduced.id;
                                Container.Track.LogTrace($"====||=======> Complex deduction success: {recentEditID}", "");
                            }
                        }
                    }

                    // A value of 0 means no existing event was found and no new one was deduced,
                    // for example when the insert was cancelled.
                    if (recentEditID > 0)
                    {
                        try
                        {
                            // The HUD is dismissed in finally, so it closes even when
                            // MarkDownloaded throws. The exception itself is swallowed and the UID
                            // stamping below still runs.
                            HUD.Show(this.Context, ViewModel.Text_General_Loading);
                            var success = await ViewModel.MarkDownloaded(assignment, recentEditID.ToString());
                            if (success)
                            {
                                // Rebinding the stored cell refreshes its display after the view
                                // model records the download.
                                _downloadingAssignment.RebindData();
                            }

                        }
                        catch (Exception)
                        {
                            
                        }
                        finally
                        {
                            HUD.Dismiss();
                        }

                        // If the event has no UID yet, it gets the assignment's UID. That is the
                        // same value DownloadToCalendar passes to CalendarUtil.GetByUID, so a
                        // later export of the same assignment finds this event and opens it for
                        // editing.
                        var found = CalendarUtil.GetEventInfo(Activity.ContentResolver, recentEditID);
                        if (found != null && string.IsNullOrEmpty(found.uid))
                        {
                            var recordsUpdated = CalendarUtil.SetEventUId(Activity.ContentResolver, recentEditID, assignment.GetUID());
                            Container.Track.LogTrace("====||=======> Calendar Write Updated: " + recordsUpdated, "");
                        }
                    }
                }
            });
            
        }

        public override void OnResume()
        {
            this.ExecuteMethod(nameof(OnResume), () => { 
                base.OnResume();
                // OnResume also fires before a deferred page has started, so OnAppear is skipped
                // until ViewModel.Start has run.
                if(_hasStarted)
                {
                    ViewModel.OnAppear();
                }
            });
        }

        public override void OnDestroyView()
        {
            // Unhooking the handlers keeps the old views from calling into this fragment. Dropping
            // the adapter makes the next BindData or AddData build a new one for the new ListView
            // after the view is recreated.
            vwCurrent.Click -= vwCurrent_Click;
            vwDiscuss.Click -= vwDiscuss_Click;
            vwPrograms.Click -= vwPrograms_Click;
            lblMore.Click -= lblMore_Click;
            ListAdapter = null;

            base.OnDestroyView();
        }

        #region Data List View Model View

        public override void OnMadeVisibleInPager()
        {
            this.ExecuteMethod(nameof(OnMadeVisibleInPager), () =>
            {
                base.OnMadeVisibleInPager();
                if (!_hasStarted)
                {
                    ViewModel.Start();
                    _hasStarted = true;
                }
            });
        }

        /// <summary>
        /// The first call creates the adapter over ViewModel.Data and attaches it to the list.
        /// Later calls replace the adapter's rows with the given list and notify the list to
        /// redraw. All of this is marshalled to the main thread because the view model may call
        /// from a background task.
        /// </summary>
        public void BindData(bool live_data, List<ProgramItem> data)
        {
            base.ExecuteMethodOnMainThread(nameof(BindData),
            () =>
            {
                if (ListAdapter == null)
                {
                    ListAdapter = new CoreArrayAdapter<ProgramItem>(this, Activity, ViewModel.Data, CellCreate, CellGetType);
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
        /// Paging appends to ViewModel.Data, so the adapter is reloaded from that full list rather
        /// than from the data argument.
        /// </summary>
        public void AddData(List<ProgramItem> data)
        {
            base.ExecuteMethodOnMainThread(nameof(AddData), () =>
            {
                if (ListAdapter == null)
                {
                    ListAdapter = new CoreArrayAdapter<ProgramItem>(
                        this,
                        Activity,
                        ViewModel.Data, CellCreate, CellGetType);

                    lvData.Adapter = ListAdapter;
                }
                else
                {

                    ListAdapter.ReplaceData(ViewModel.Data);
                    ListAdapter.NotifyDataSetChanged();
                }
            });
        }

        public void OnDataRefreshing(bool refreshing)
        {
            base.ExecuteMethodOnMainThread(nameof(OnDataRefreshing),() => 
            {
                srlRefresh.Refreshing = refreshing;
            });
        }

        /// <summary>
        /// Intentionally empty; paging progress has no indicator of its own here.
        /// </summary>
        public void OnDataGettingMore(bool gettingMore)
        {
            
        }

        /// <summary>
        /// Picks the cell class from the row's ui_token. Unknown tokens fall back to a text cell.
        /// This mapping must match CellGetType exactly, or the adapter may recycle a view of the
        /// wrong type.
        /// </summary>
        CoreCell<ProgramItem> CellCreate(int position, View convertView, ViewGroup parent)
        {
            return this.ExecuteFunction(nameof(CellCreate),
                () =>
                {
                    var datum = ViewModel.Data[position];
                    switch (datum.ui_token)
                    {
                        case "assignment":
                            return new CellAssignment();
                        case "program":
                            return new CellProgram();
                        case "discussion":
                            return new CellDiscussion();
                        case "text":
                            return new CellProgramText();
                        default:
                            return (CoreCell<ProgramItem>)new CellProgramText();
                    }
                });

        }

        /// <summary>
        /// Gives the adapter the view type for each row so it reuses only cells of the same class.
        /// Tokens map as in CellCreate.
        /// </summary>
        Type CellGetType(int position)
        {
            return this.ExecuteFunction(nameof(CellGetType), () =>
            {
                var datum = ViewModel.Data[position];
                switch (datum.ui_token)
                {
                    case "assignment":
                        return typeof(CellAssignment);
                    case "program":
                        return typeof(CellProgram);
                    case "discussion":
                        return typeof(CellDiscussion);
                    case "text":
                        return typeof(CellProgramText);
                    default:
                        return typeof(CellProgramText);
                }
            });
        }


        #endregion

        #region IProgramViewModelView Methods

        /// <summary>
        /// Needs both read and write calendar permission. Without them it only requests them, and
        /// OnRequestPermissionsResult calls back here. With them it records the newest event ID,
        /// and looks for an existing event carrying the assignment's UID. If one exists, it opens
        /// that event for editing instead of inserting a new one.
        /// </summary>
        public void DownloadToCalendar(CellAssignment cellAssignment)
        {
            this.ExecuteMethod(nameof(DownloadToCalendar), () => {
                // Stored before the permission check so the retry after the permission prompt can
                // find the same cell.
                this._downloadingAssignment = cellAssignment;
                var assignment = cellAssignment.Data.assignment;
                if (Activity.CheckCallingOrSelfPermission(Android.Manifest.Permission.ReadCalendar) != Permission.Granted ||
                   Activity.CheckCallingOrSelfPermission(Android.Manifest.Permission.WriteCalendar) != Permission.Granted)
                {
                    this.RequestPermissions(new[] { Android.Manifest.Permission.ReadCalendar, Android.Manifest.Permission.WriteCalendar }, this._permissionRequest);
                }
                else
                {
                    // Reset first so a value left from an earlier export cannot leak into this one
                    // if the UID lookup finds nothing.
                    this._recentEditEventID = 0;
                    // Baseline that HandleEventCreationResult compares with after the calendar
                    // activity returns.
                    this._recentMaxEventID = CalendarUtil.GetNewEventId(Activity.ContentResolver);
                    Container.Track.LogTrace($"====||=======> Before: {this._recentMaxEventID} ", "");
                    string intentType = Intent.ActionInsert;
                    var intentURI = Android.Provider.CalendarContract.Events.ContentUri;
                    this._recentEditEventID = CalendarUtil.GetByUID(Activity.ContentResolver, assignment.GetUID());
                    // A positive ID means an event with this UID already exists. The intent then
                    // targets that event's URI with ActionEdit instead of inserting into the
                    // events table.
                    if (this._recentEditEventID > 0)
                    {
                        Container.Track.LogTrace($"====||=======> Editing: {this._recentEditEventID} ", "");
                        intentURI = Android.Content.ContentUris.WithAppendedId(Android.Provider.CalendarContract.Events.ContentUri, this._recentEditEventID);
                        intentType = Intent.ActionEdit;
                    }

                    var intent = new Intent(intentType);
                    intent.SetData(intentURI);
                    // Begin and end are the same instant and the event is all-day.
                    // HandleEventCreationResult repeats these exact values when it has to search
                    // for the created event.
                    intent.PutExtra(CalendarContract.ExtraEventBeginTime, CalendarUtil.GetCalendarMilliseconds(assignment.target_utc.GetValueOrDefault().ToLocalTime()));
                    intent.PutExtra(CalendarContract.ExtraEventEndTime, CalendarUtil.GetCalendarMilliseconds(assignment.target_utc.GetValueOrDefault().ToLocalTime()));
                    intent.PutExtra(CalendarContract.ExtraEventAllDay, true);
                    intent.PutExtra(CalendarContract.Events.InterfaceConsts.Title, assignment.procedure_name);
                    intent.PutExtra(CalendarContract.Events.InterfaceConsts.Description, ViewModel.GenerateDescription(assignment));
                    intent.PutExtra(CalendarContract.Events.InterfaceConsts.Availability, (int)EventsAvailability.Busy);
                    // The assignment UID is also passed as the "uid2445" extra.
                    // HandleEventCreationResult still writes the UID itself if the saved event
                    // lacks one.
                    intent.PutExtra("uid2445", assignment.GetUID());
                    StartActivityForResult(intent, this._downloadRequestCode);
                }
            });
        }


        /// <summary>
        /// clearData empties the visible rows right away so the old filter's items don't show while
        /// the new ones load. The switch then highlights the active tab and dims the other two. A
        /// filter value outside these three cases leaves the tab styling unchanged.
        /// </summary>
        public void RenderFilter(bool clearData)
        {
            this.ExecuteMethod(nameof(RenderFilter),
               () =>
               {
                   if (clearData)
                   {
                       if (this.ListAdapter != null)
                       {
                            this.ListAdapter.ReplaceData(new List<ProgramItem>());
                            this.ListAdapter.NotifyDataSetChanged();
                       }
                   }

                   // The filter state lives in the view model; this method only reads it back to
                   // draw the tabs.
                   switch (ViewModel.Filter)
                   {
                        case ProgramsViewModel.ProgramFilter.CurrentAssignments:                            

                            vwCurrent.Selected = true;
                            vwDiscuss.Selected = false;
                            vwPrograms.Selected = false;

                            lblCurrent.SetTextColor(Color.White);
                            lblDiscuss.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
                            lblPrograms.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());

                            lblCurrentIcon.SetTextColor(Color.White);
                            lblDiscussIcon.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
                            lblProgramsIcon.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
                            break;
                        case ProgramsViewModel.ProgramFilter.Discussions:   
                            vwCurrent.Selected = false;
                            vwDiscuss.Selected = true;
                            vwPrograms.Selected = false;

                            lblCurrent.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
                            lblDiscuss.SetTextColor(Color.White);
                            lblPrograms.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());

                            lblCurrentIcon.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
                            lblDiscussIcon.SetTextColor(Color.White);
                            lblProgramsIcon.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
                            break;
                        case ProgramsViewModel.ProgramFilter.Programs:   
                            vwCurrent.Selected = false;
                            vwDiscuss.Selected = false;
                            vwPrograms.Selected = true;

                            lblCurrent.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
                            lblDiscuss.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
                            lblPrograms.SetTextColor(Color.White);

                            lblCurrentIcon.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
                            lblDiscussIcon.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
                            lblProgramsIcon.SetTextColor(Color.White);
                            break;
                   }
               });
        }

        /// <summary>
        /// Moves an assignment by the given number of days through the view model. It shows a
        /// progress HUD, and on success dismisses it and rebinds the cell. On a failed result or an
        /// exception, an error status replaces the HUD, and the cell keeps its old data.
        /// </summary>
        public void DoMove(CellAssignment cell, int days)
        {
            this.ExecuteMethodAsync("DoSkip", async () => {
                try
                {
                    HUD.Show(this.Context, Container.TalrolioApp.GetLocalizedText(I18NToken.Dialogs_Updating, "Updating.."));
                    var result = await ViewModel.DoMoveAssignment(cell.Data.assignment, days);
                    if (result.IsSuccess())
                    {
                        HUD.Dismiss();
                        cell.RebindData();
                    }
                    else
                    {
                        HUD.ShowErrorWithStatus(this.Context, result.GetMessage("Error Processing Request"), 1500);
                    }
                }
                catch (Exception ex)
                {
                    HUD.ShowErrorWithStatus(this.Context, ex.Message, 1500);
                }
            });
        }


        /// <summary>
        /// Same flow as DoMove, but completes the assignment and shows the view model's sending
        /// text while waiting.
        /// </summary>
        public void DoComplete(CellAssignment cell)
        {
            this.ExecuteMethodAsync("DoComplete", async () => {
                try { 
                    HUD.Show(this.Context, ViewModel.Text_General_Sending);
                    var result = await ViewModel.DoCompleteAssignment(cell.Data.assignment);
                    if (result.IsSuccess())
                    {
                        HUD.Dismiss();
                        cell.RebindData();
                    }
                    else
                    {
                        HUD.ShowErrorWithStatus(this.Context, result.GetMessage("Error Processing Request"), 1500);
                    }
                }
                catch (Exception ex)
                {
                    HUD.ShowErrorWithStatus(this.Context, ex.Message, 1500);
                }

            });
        }


        /// <summary>
        /// Same flow as DoMove, but the view model ignores the assignment, with a localized
        /// skipping message and a fallback text.
        /// </summary>
        public void DoSkip(CellAssignment cell)
        {
            this.ExecuteMethodAsync("DoSkip", async () => {
                try
                {
                    HUD.Show(Context, Container.TalrolioApp.GetLocalizedText(I18NToken.Dialogs_Skipping, "Skipping.."));
                    var result = await ViewModel.DoIgnoreAssignment(cell.Data.assignment);
                    if (result.IsSuccess())
                    {
                        HUD.Dismiss();
                        cell.RebindData();
                    }
                    else
                    {
                        HUD.ShowErrorWithStatus(this.Context, result.GetMessage("Error Processing Request"), 1500);
                    }
                }
                catch (Exception ex)
                {
                    HUD.ShowErrorWithStatus(this.Context, ex.Message, 1500);
                }

            });
        }

        /// <summary>
        /// Same flow as DoMove, but the view model resumes the assignment, reusing the localized
        /// updating message.
        /// </summary>
        public void DoRevert(CellAssignment cell)
        {
            this.ExecuteMethodAsync("DoRevert", async () => {
                try
                {
                    HUD.Show(Context, Container.TalrolioApp.GetLocalizedText(I18NToken.Dialogs_Updating, "Updating.."));
                    var result = await ViewModel.DoResumeAssignment(cell.Data.assignment);
                    if (result.IsSuccess())
                    {
                        HUD.Dismiss();
                        cell.RebindData();
                    }
                    else
                    {
                        HUD.ShowErrorWithStatus(this.Context, result.GetMessage("Error Processing Request"), 1500);
                    }
                }
                catch (Exception ex)
                {
                    HUD.ShowErrorWithStatus(this.Context, ex.Message, 1500);
                }
            });
        }

        #endregion

        /// <summary>
        /// A new popup is built on each tap. The completed-items entry gets a styled title: the
        /// icon part uses the icon font and active color, and a second span uses the bold font at
        /// 16 sp. The click handler is attached to this popup instance only.
        /// </summary>
        protected void ShowBrowseMore()
        {
            this.ExecuteMethod(nameof(ShowBrowseMore), () => {
                PopupMenu popMenu = new PopupMenu(Context, lblMore);
                popMenu.Inflate(Resource.Menu.programs_actions);

                Typeface fontAwesome = FontLoader.GetFont(Context.Assets, CoreAssumptions.FONT_AWESOME);
                Typeface MontSerratBold = FontLoader.GetFont(Context.Assets, CoreAssumptions.FONT_BOLD);

                string icon = "\uf058";
                string txt = $"{icon}  {ViewModel.Text_ViewCompleted}";
                var completedItem = new SpannableString(txt);
                completedItem.SetStyleSpan(txt, icon, TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor(), fontAwesome, 0);
                completedItem.SetStyleSpan(txt, ViewModel.Text_General_WritePost, TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor(), MontSerratBold, 16.ToSp(Context));
                popMenu.Menu.FindItem(Resource.Id.nav_view_completed).SetTitle(completedItem);
                popMenu.MenuItemClick += OnBrowseMoreSelected;
                popMenu.Show();
            });
        }

        protected void OnBrowseMoreSelected(object sender, PopupMenu.MenuItemClickEventArgs args)
        {
            this.ExecuteMethod(nameof(OnBrowseMoreSelected), () => {
                // Only the completed-items entry is handled; it opens AssignmentsActivity for the
                // view model's faction with a slide-up animation.
                if (args.Item.ItemId == Resource.Id.nav_view_completed)
                {
                    var route = AssignmentsActivity.CreateRoute(ViewModel.Faction);
                    this.StartActivity<AssignmentsActivity, FactionPublic>(route, true, Resource.Animation.activity_slide_up_fragment, Resource.Animation.anim_hold_out);
                }
            });
        }

        #region Event Handlers

        private void RefreshLayout_RefreshRequested()
        {
            this.ExecuteMethodOnMainThread(nameof(RefreshLayout_RefreshRequested), () => 
            {
                // Pull-to-refresh reloads through the view model. The spinner turns off again when
                // the view model calls OnDataRefreshing(false).
                ViewModel.DoRefreshData(true, false, null);
            });
        }

        private void vwCurrent_Click(object sender, EventArgs e)
        {
            this.ExecuteMethod(nameof(vwCurrent_Click), () => {
                // Each tab hands the new filter to the view model with true as the second
                // argument. RenderFilter reads the filter back from ViewModel.Filter to update the
                // tab styling.
                ViewModel.SetFilter(ProgramsViewModel.ProgramFilter.CurrentAssignments, true);
            });
        }

        private void vwDiscuss_Click(object sender, EventArgs e)
        {
            this.ExecuteMethod(nameof(vwDiscuss_Click), () => {
                ViewModel.SetFilter(ProgramsViewModel.ProgramFilter.Discussions, true);
            });
        }

        private void vwPrograms_Click(object sender, EventArgs e)
        {
            this.ExecuteMethod(nameof(vwPrograms_Click), () => {
                ViewModel.SetFilter(ProgramsViewModel.ProgramFilter.Programs, true);
            });
        }

        private void lblMore_Click(object sender, EventArgs e)
        {
            // Opens the popup anchored to the more label.
            this.ShowBrowseMore();
        }

        #endregion
    }
}
