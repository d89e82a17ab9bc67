/*
 * Loads one faction's occasions for a local date window and turns them into flat rows that the
 * view renders. PerformRefreshData picks a TalrolioApp fetch by Filter. Its callback goes to
 * OnDataRetrieved, which drops results from superseded requests, stores Data and rebuilds UIData
 * as either a list or a day-by-day schedule. Start and the filter, tag, category and search
 * setters reset state and end in DoRefreshData. GetPrevious and GetNext widen the window by 42
 * days at one end. Categories and commands are fetched alongside, through their own callbacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;


using Talrolio.Native.Caching;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Responses;

using Newtonsoft.Json;

namespace Talrolio.Native
{
    public class OccasionsViewModel : BaseDataListViewModel<Occasion, IOccasionsView>
    {
        /// <summary>
        /// Values for ui_token that mark rows built here rather than fetched: TEXT rows carry a
        /// message, HEADER rows are day or load-more headers, and DIVIDER rows sit between two
        /// occasions.
        /// </summary>
        public const string TOKEN_TEXT = "text";
        public const string TOKEN_HEADER = "header";
        public const string TOKEN_DIVIDER = "divider";

        /// <summary>
        /// Set only by GetPrevious. It makes the next OnDataRetrieved record how many rows UIData
        /// gained in RecentPreviousIndex, and it is cleared again after that bind.
        /// </summary>
        private bool _trackPrevious = false;

        /// <summary>
        /// List and Schedule both fetch every occasion in the faction and differ only in row
        /// layout. Mine fetches the user's own occasions, laid out as a list or a schedule
        /// according to MineAsList.
        /// </summary>
        public enum OccasionFilter
        {
            Mine,
            List,
            Schedule,
        }

        public string Text_All { get { return TalrolioApp.GetLocalizedText(I18NToken.OccasionAllTags, "All Tags"); } }
        public string Text_Actions { get { return TalrolioApp.GetLocalizedText(I18NToken.OccasionActions, "Actions.."); } }
        public string Text_Sync { get { return TalrolioApp.GetLocalizedText(I18NToken.OccasionSync, "Sync"); } }
        public string Text_NoEvents { get { return TalrolioApp.GetLocalizedText(I18NToken.OccasionNoEvents, "No Events"); } }
        public string Text_NoCategories { get { return TalrolioApp.GetLocalizedText(I18NToken.OccasionCategoryEmpty, "No Categories found to filter by."); } }
        public string Text_Mine { get { return TalrolioApp.GetLocalizedText(I18NToken.FilterOccasionMine, "my rsvps"); } }
        public string Text_List { get { return TalrolioApp.GetLocalizedText(I18NToken.FilterOccasionList, "list"); } }
        public string Text_Schedule { get { return TalrolioApp.GetLocalizedText(I18NToken.FilterOccasionSchedule, "schedule"); } }

        public string Text_Title { get { return Faction.naming.occasions.ToUpper(); } }
        public string Text_NoOccasions
        {
            get
            {
                // The template gets Faction.naming.forms as its {0} argument. The fallback text
                // has no placeholder, so the name simply does not appear in it.
                var template = TalrolioApp.GetLocalizedText(I18NToken.NoForms, "It looks like there are no items for this filter.");

                return String.Format(template, Faction.naming.forms);
            }
        }

        public string Text_SearchPlaceholder { get { return TalrolioApp.GetLocalizedText(I18NToken.FilterEntity, "filter items"); } }

        /// <summary>
        /// The selected term tag. An entry with an empty id means all tags and is sent to the fetch
        /// as an empty string.
        /// </summary>
        public IDPair FilterTag { get; protected set; }
        public List<IDPair> TermTags { get; set; }

        /// <summary>
        /// Null means no category filter. SetFilterCategory turns Guid.Empty into null, so the
        /// fetch never receives the empty Guid.
        /// </summary>
        public Guid? FilterCategory { get; protected set; }

        /// <summary>
        /// The window starts at today and ends today plus 364 days. GetPrevious moves the start and
        /// GetNext moves the end, each by 42 days, and the schedule builds one bucket per day in
        /// this range.
        /// </summary>
        public DateTime StartDateLocal { get; set; }
        public DateTime EndDateLocal { get; set; }

        /// <summary>
        /// Page size for the Mine self-list fetch. It starts at the configured PageSize and each
        /// GetNext adds that amount again.
        /// </summary>
        public int SelfPageSize { get; set; }

        /// <summary>
        /// Written after every applied result as both window ends in "MMM d yyyy" format, joined by
        /// " - ".
        /// </summary>
        public string CurrentDateRange { get; set; }
        /// <summary>
        /// When true, list layout leaves out dividers and schedule layout leaves out headers, so
        /// occasion rows go straight into UIData.
        /// </summary>
        public bool FlattenData { get; set; }
        public bool MineAsList { get; set; }

        public FactionPublic Faction { get; set; }

        public string SearchString { get; set; }

        public OccasionFilter Filter { get; protected set; }
        public override int ScrollThresholdCount { get { return TalrolioApp.AppConfig.Occasions.ScrollThresholdCount; } }
        public override int ScrollThresholdSize { get { return TalrolioApp.AppConfig.Occasions.ScrollThresholdSize; } }
        public bool IsManager { get; set; }
        public bool ShouldClearNotifications { get; set; }

        /// <summary>
        /// Rows the view renders, rebuilt in full from Data each time a result is applied. In
        /// unflattened schedule layout it holds only headers, and the occasions sit in each
        /// header's ui_children.
        /// </summary>
        public List<Occasion> UIData { get; set; }
        public List<OccasionCategory> Categories { get; set; }
        public List<Command> OccasionCommands { get; set; }

        /// <summary>
        /// Rows added by a GetPrevious load. It is set just before BindData and reset to 0 right
        /// after, so it is only nonzero while that bind runs.
        /// </summary>
        public int RecentPreviousIndex { get; set; }

        /// <summary>
        /// Faction must be assigned before PrepareTermTags, because that method matches account
        /// factions by faction_id. Defaults: List filter, a window of today through today plus 364
        /// days, the configured page size, and MineAsList taken from the faction's rsvp_as_list
        /// config.
        /// </summary>
        public OccasionsViewModel(IOccasionsView view, FactionPublic faction, bool flattenData) : base(view, "OccasionsViewModel")
        {
            this.Faction = faction;
            this.FlattenData = flattenData;
            this.Filter = OccasionFilter.List;
            this.StartDateLocal = DateTime.Today;
            this.EndDateLocal = DateTime.Today.AddDays(364);
            this.IsManager = TalrolioApp.CurrentAccount.IsFactionManager(this.Faction.faction_id);
            this.UIData = new List<Occasion>();
            this.Categories = new List<OccasionCategory>();
            this.SelfPageSize = TalrolioApp.AppConfig.Occasions.PageSize;
            this.MineAsList = Faction.config.rsvp_as_list;

            PrepareTermTags();
        }

        /// <summary>
        /// SetFilter with userGenerated false clears the lists and triggers a refresh but skips the
        /// notification clear and the analytics event. Category loading and command fetching start
        /// here without being awaited.
        /// </summary>
        public override void Start()
        {
            ExecuteMethod(nameof(Start), () =>
            {
                SetFilter(Filter, false);
                LoadCategories();

                base.Start();

                EnsureCommands();
            });
        }

        /// <summary>
        /// Holds only the filter and the two window ends. Changing the tag, category or search text
        /// leaves this string unchanged.
        /// </summary>
        public override string RefreshParameter
        {
            get
            {
                return $"{Filter}:{StartDateLocal}:{EndDateLocal}";
            }
        }

        /// <summary>
        /// Merges terms_public from the account's manager and member entries for this faction.
        /// Keying by term_id collapses duplicates, and the member entry wins because it is written
        /// last. Terms are sorted by name, then an "All" entry with an empty id goes in at index 0
        /// and is selected. Example: terms B and A, both present in both lists, give [All, A, B]
        /// with All selected.
        /// </summary>
        protected void PrepareTermTags()
        {
            ExecuteMethod(nameof(PrepareTermTags), () =>
            {
                var terms = new Dictionary<Guid, Term>();
                var account = TalrolioApp.CurrentAccount;

                if (account.factions_manager != null && account.factions_manager.Count > 0)
                {
                    foreach (var f in account.factions_manager)
                    {
                        if (f.faction_id == this.Faction.faction_id && f.terms_public != null)
                        {
                            foreach (var t in f.terms_public)
                            {
                                terms[t.term_id] = t;
                            }
                        }
                    }
                }

                if (account.factions_member != null && account.factions_member.Count > 0)
                {
                    foreach (var f in account.factions_member)
                    {
                        if (f.faction_id == this.Faction.faction_id && f.terms_public != null)
                        {
                            foreach (var t in f.terms_public)
                            {
                                terms[t.term_id] = t;
                            }
                        }
                    }
                }

                this.TermTags = (from t in terms.Values orderby t.name select new IDPair { id = t.term_id.ToString(), name = t.name }).ToList();
                this.TermTags.Insert(0, new IDPair
                {
                    id = string.Empty,
                    name = this.Text_All
                });
                this.FilterTag = this.TermTags.First();
            });
        }

        protected Task LoadCategories(bool force = false)
        {
            return ExecuteMethodAsync(nameof(LoadCategories), async () =>
            {
                // Replaces the whole category list on each callback. Any category with an empty id
                // is removed and a local "All" entry with Guid.Empty is put at index 0, then
                // item_id is set to each entry's position. Example: two server categories give
                // item_ids 0 (All), 1 and 2. Exceptions are caught and logged, so a bad result
                // leaves Categories as it was up to the failing step.
                FetchedRequestDelegate<ListResult<OccasionCategory>> onFetched = (RequestToken requestToken,
                                                               bool isFreshData,
                                                               ListResult<OccasionCategory> foundData) =>
                {
                    try
                    {
                        this.Categories = foundData.items.ToList();
                        this.Categories.RemoveAll(x => x.occasion_category_id == Guid.Empty);
                        this.Categories.Insert(0, new OccasionCategory
                        {
                            name = TalrolioApp.GetLocalizedText(I18NToken.AllCategories, "All"),
                            occasion_category_id = Guid.Empty,
                            kind = OccasionKind.Event
                        });

                        for (int n = 0; n < this.Categories.Count; n++)
                        {
                            this.Categories[n].item_id = n;
                        }

                        View.RenderCategories();
                    }
                    catch (Exception ex)
                    {
                        LogError(ex, nameof(LoadCategories));
                    }
                };

                await TalrolioApp.OccasionCategoriesFetchAsync(new RequestToken("all"), Faction.faction_id, null, true, force, onFetched);
            });
        }

        /// <summary>
        /// A forced refresh sets ShouldClearNotifications, and the next OnDataRetrieved acts on it.
        /// List and Schedule make the same fetch and differ only in the callback, which picks the
        /// row layout. Mine, and any other value through default, uses the self fetches. With
        /// MineAsList it fetches a page of SelfPageSize items from StartDateLocal and ignores
        /// EndDateLocal. Otherwise it fetches the whole window into the schedule layout.
        /// </summary>
        protected override Task PerformRefreshData(RequestToken requestToken, bool force)
        {
            return ExecuteFunction(nameof(PerformRefreshData), () =>
            {
                if (force)
                {
                    ShouldClearNotifications = true;
                }

                // An unset tag, or the "All" tag with its empty id, means no tag filter.
                var filterTag = string.Empty;
                if (this.FilterTag != null && !string.IsNullOrEmpty(this.FilterTag.id))
                {
                    filterTag = this.FilterTag.id;
                }

                switch (Filter)
                {
                    case OccasionFilter.List:
                        return TalrolioApp.OccasionsFetchAllAsync(requestToken, Faction.faction_id, StartDateLocal, EndDateLocal, FilterCategory, filterTag,
                                                               SearchString, onlineOnly: true, force: force, onFetched: OnDataRetrievedList);

                    case OccasionFilter.Schedule:
                        return TalrolioApp.OccasionsFetchAllAsync(requestToken, Faction.faction_id, StartDateLocal, EndDateLocal, FilterCategory, filterTag,
                                                               SearchString, onlineOnly: true, force: force, onFetched: OnDataRetrievedSchedule);

                    case OccasionFilter.Mine:
                    default:
                        if (MineAsList)
                        {
                            return TalrolioApp.OccasionsFetchSelfListAsync(requestToken, Faction.faction_id, StartDateLocal,
                                                                        filterTag, SearchString, SelfPageSize, force: force,
                                                                        onFetched: OnDataRetrievedList);
                        }
                        else
                        {
                            return TalrolioApp.OccasionsFetchSelfAsync(requestToken, Faction.faction_id, StartDateLocal, EndDateLocal,
                                                                    filterTag, SearchString, onlineOnly: true, force: force,
                                                                    onFetched: OnDataRetrievedSchedule);
                        }
                }
            });
        }

        /// <summary>
        /// Makes no fetch and completes at once with false. More data is loaded by widening the
        /// date window through GetPrevious and GetNext.
        /// </summary>
        protected override Task PerformGetMoreData(RequestToken requestToken, int skip)
        {
            return ExecuteFunction(nameof(PerformGetMoreData), () =>
            {
                return Task.FromResult(false);
            });
        }

        /// <summary>
        /// The wrapper fixes the layout passed on to OnDataRetrieved, so Mine results can be shown
        /// as a list or a schedule whatever Filter holds.
        /// </summary>
        protected void OnDataRetrievedList(RequestToken requestToken,
                                           bool live_data,
                                           ListResult<Occasion> data)
        {
            OnDataRetrieved(OccasionFilter.List, requestToken, live_data, data);
        }

        protected void OnDataRetrievedSchedule(RequestToken requestToken,
                                               bool live_data,
                                               ListResult<Occasion> data)
        {
            OnDataRetrieved(OccasionFilter.Schedule, requestToken, live_data, data);
        }

        /// <summary>
        /// The notification clear runs before the staleness check, so a superseded response can
        /// still trigger it. After that, only a response whose token equals DataTrackerRefresh is
        /// applied, and any other is dropped.
        /// </summary>
        protected void OnDataRetrieved(OccasionFilter filter, RequestToken requestToken, bool live_data, ListResult<Occasion> data)
        {
            ExecuteMethod(nameof(OnDataRetrieved), () =>
            {
                if (ShouldClearNotifications)
                {
                    ShouldClearNotifications = false;

                    ClearNotificationIfNeeded();
                }

                if (DataTrackerRefresh != requestToken)
                {
                    return;
                }

                this.Data = new List<Occasion>(data.items);

                PagingStartedUtc = DataTrackerPagingStarted;

                // Stepping and paging can both set HasMoreData and NextStart. If both are present,
                // paging wins because it runs second. Example: total_pages 3 and current_page 1
                // give HasMoreData true and NextStart 2. ShowNoData is updated only when paging is
                // present.
                if (data != null && data.stepping != null)
                {
                    HasMoreData = data.stepping.more;
                    NextStart = (int)data.stepping.skip;
                }

                if (data != null && data.paging != null)
                {
                    HasMoreData = data.paging.total_pages > data.paging.current_page;
                    NextStart = (int)data.paging.current_page + 1;

                    ShowNoData = this.Data.Count == 0;
                }

                // The row count before the rebuild, used for the GetPrevious difference. Example:
                // 10 old rows and 52 new rows give RecentPreviousIndex 42.
                var count = this.UIData.Count;

                if (filter == OccasionFilter.Schedule)
                {
                    PrepareUIDataSchedule();
                }
                else
                {
                    PrepareUIDataList();
                }

                if (_trackPrevious)
                {
                    RecentPreviousIndex = UIData.Count - count;
                }

                this.CurrentDateRange = $"{StartDateLocal:MMM d yyyy} - {EndDateLocal:MMM d yyyy}";

                // The view is given Data rather than UIData. After binding, the previous-load
                // tracking is reset so the next load starts clean.
                DataViewModelView.BindData(true, this.Data);

                _trackPrevious = false;
                this.RecentPreviousIndex = 0;
            });
        }

        // first item must be the header
        // last item must be the footer
        protected void PrepareUIDataList()
        {
            // Builds: a "Load Previous" header dated StartDateLocal, then the occasions in reverse
            // of their fetched order, then a "Load More" footer dated EndDateLocal. Header and
            // footer share the HEADER token and are told apart by ui_loadprevious and ui_loadnext.
            // With no occasions, a single text row goes between them. Example: three occasions,
            // unflattened, give header, o3, divider, o2, divider, o1, footer, which is 7 rows.
            ExecuteMethod(nameof(PrepareUIDataList), () =>
            {
                var uiData = new List<Occasion>();

                var header = new Occasion
                {
                    ui_token = OccasionsViewModel.TOKEN_HEADER,
                    ui_list = true,
                    ui_date = StartDateLocal,
                    ui_today = false,
                    ui_tomorrow = false,
                    ui_empty = false,
                    item_id = 0,
                    ui_loadprevious = true,
                    ui_loadnext = false,
                    ui_text = TalrolioApp.GetLocalizedText(I18NToken.LoadPrevious, "Load Previous"),
                    ui_children = new List<Occasion>()
                };

                var footer = new Occasion
                {
                    ui_token = OccasionsViewModel.TOKEN_HEADER,
                    ui_list = true,
                    ui_date = EndDateLocal,
                    ui_today = false,
                    ui_tomorrow = false,
                    ui_empty = false,
                    item_id = 0,
                    ui_loadprevious = false,
                    ui_loadnext = true,
                    ui_text = TalrolioApp.GetLocalizedText(I18NToken.LoadMore, "Load More"),
                    ui_children = new List<Occasion>()
                };

                uiData.Add(header);

                var reversedData = new List<Occasion>(Data);
                reversedData.Reverse();

                if (reversedData.Count == 0)
                {
                    uiData.Add(new Occasion
                    {
                        ui_token = OccasionsViewModel.TOKEN_TEXT,
                        ui_text = Text_NoOccasions
                    });
                }

                for (int dt = 0; dt < reversedData.Count; dt++)
                {
                    var item = reversedData[dt];
                    
                    // Compares the local calendar dates of start and end, so an event ending after
                    // midnight local time is not same-day.
                    item.ui_sameday = item.start_utc.ToLocalTime().Date == item.end_utc.ToLocalTime().Date;
                    item.ui_list = true;

                    uiData.Add(item);

                    if (FlattenData == false && (dt < (reversedData.Count - 1)))
                    {
                        uiData.Add(new Occasion
                        {
                            ui_token = OccasionsViewModel.TOKEN_DIVIDER
                        });
                    }
                }

                uiData.Add(footer);

                this.UIData = uiData;
            });
        }

        protected void PrepareUIDataSchedule()
        {
            ExecuteMethod(nameof(PrepareUIDataSchedule), () =>
            {
                // SortedDictionary keeps the day keys in ascending order, so the loop below runs
                // through days in calendar order. The loop covers StartDateLocal up to but not
                // including EndDateLocal and tests every occasion against every day. All-day
                // occasions use the WithinSpan test and others use IsDateOfEvent.
                var unsortedDict = new SortedDictionary<DateTime, List<Occasion>>();

                // Push all occasions into the dictionary
                for (DateTime day = this.StartDateLocal; day < EndDateLocal; day = day.AddDays(1))
                {
                    unsortedDict[day] = new List<Occasion>();

                    foreach (var occasion in this.Data)
                    {
                        var isDateOfEvent = false;
                        if (occasion.allday)
                        {
                            isDateOfEvent = day.WithinSpan(occasion.start_utc.ToLocalTime(), occasion.end_utc.ToLocalTime());
                        }
                        else
                        {
                            isDateOfEvent = day.IsDateOfEvent(occasion.start_utc.ToLocalTime(), occasion.end_utc.ToLocalTime());
                        }

                        if (isDateOfEvent)
                        {
                            // The JSON round trip makes a separate Occasion for each day it
                            // appears on. Each copy can then hold its own ui_startday, ui_endday
                            // and ui_header without changing the object in Data.
                            var duplicateOccasion = JsonConvert.DeserializeObject<Occasion>(JsonConvert.SerializeObject(occasion));
                            duplicateOccasion.ui_endday = (day.Date == occasion.end_utc.ToLocalTime().Date);
                            duplicateOccasion.ui_startday = (day.Date == occasion.start_utc.ToLocalTime().Date);
                            unsortedDict[day].Add(duplicateOccasion);
                        }
                    }
                }

                // Turn dictionary, map out UI List
                var uiData = new List<Occasion>();
                var DateCurrent = DateTime.Today.Date;
                var DateTomorrow = DateTime.Today.Date.AddDays(1);

                var dict = unsortedDict;
                var dictCount = dict.Count;
                int itemId = 0;
                // itemId counts from 1 and item_id is zero-based. The first day gets "Load
                // Previous" and the last gets "Load More". With a single day both tests match, but
                // the first branch wins, so no "Load More" is set. If the window is empty, no rows
                // are produced at all.
                foreach (var item in dict)
                {
                    itemId++;

                    var header = new Occasion
                    {
                        ui_token = OccasionsViewModel.TOKEN_HEADER,
                        ui_date = item.Key,
                        ui_today = item.Key.Date == DateCurrent,
                        ui_tomorrow = item.Key.Date == DateTomorrow,
                        ui_empty = item.Value.Count == 0,
                        item_id = itemId - 1,
                        ui_children = new List<Occasion>()
                    };

                    // Set previous/next
                    if (itemId == 1)
                    {
                        header.ui_loadprevious = true;
                        header.ui_text = TalrolioApp.GetLocalizedText(I18NToken.LoadPrevious, "Load Previous");
                    }
                    else if (itemId == dictCount)
                    {
                        header.ui_loadnext = true;
                        header.ui_text = TalrolioApp.GetLocalizedText(I18NToken.LoadMore, "Load More");
                    }

                    if (FlattenData == false)
                    {
                        uiData.Add(header);
                    }

                    // When unflattened, the header goes into UIData and its rows go into
                    // ui_children. When flattened, the header is never added and rows go straight
                    // into UIData, but each row still links to its header through ui_header.
                    var path = (FlattenData) ? uiData : header.ui_children;

                    // An empty day gets one "No Events" text row. A day with occasions gets them
                    // separated by dividers, so two occasions give o1, divider, o2.
                    if (item.Value.Count == 0)
                    {
                        var row = new Occasion
                        {
                            ui_token = OccasionsViewModel.TOKEN_TEXT,
                            ui_text = Text_NoEvents,
                            ui_header = header
                        };
                        path.Add(row);
                    }
                    else
                    {
                        for (int dt = 0; dt < item.Value.Count; dt++)
                        {
                            item.Value[dt].ui_header = header;
                            path.Add(item.Value[dt]);

                            if ((dt + 1) < item.Value.Count)
                            {
                                path.Add(new Occasion
                                {
                                    ui_token = OccasionsViewModel.TOKEN_DIVIDER,
                                    ui_header = header
                                });
                            }
                        }
                    }
                }

                this.UIData = uiData;
            });
        }

        void EnsureCommands()
        {
            // The returned task is not awaited, so callers carry on before commands arrive. Only
            // commands whose ui_area is "occasion.list" are kept, and a failure is logged with
            // OccasionCommands left unchanged.
            ExecuteMethodAsync(nameof(EnsureCommands), async () =>
            {
                try
                {
                    FetchedRequestDelegate<ListResult<Command>> onFetched = (requestToken, isFreshData, foundData) =>
                    {
                        this.OccasionCommands = foundData.items.Where(x => x.ui_area == "occasion.list").ToList();
                    };

                    await TalrolioApp.CommandsGetAvailable(RequestToken.Empty, Faction.faction_id, false, onFetched);
                }
                catch (Exception ex)
                {
                    LogError(ex, nameof(EnsureCommands));
                }
            });
        }

        public void ClearNotificationIfNeeded()
        {
            ExecuteMethodOrSkip(nameof(ClearNotificationIfNeeded), () =>
            {
                // Returns early when the cached occasion_responses_changed count is zero or below.
                // Otherwise it calls NotificationInputUpdateValue for this faction with a callback
                // that returns true and does not touch its arguments.
                var notificationApi = TalrolioApp.NotificationResultCacheGet(Faction.faction_id);
                if (notificationApi.occasion_responses_changed <= 0)
                {
                    return;
                }

                TalrolioApp.NotificationInputUpdateValue(Faction.faction_id,
                                                      (input, output) =>
                                                      {
                                                          return true;
                                                      });
            });
        }

        public void SetFilter(OccasionFilter filter, bool userGenerated = true)
        {
            // Order matters: set the filter, empty Data and UIData, re-render the filter, then
            // refresh, so the view never shows old rows under the new filter. Only user-initiated
            // calls clear notifications and send an analytics event.
            ExecuteMethod(nameof(SetFilter), () =>
            {
                Filter = filter;

                foreach (var header in UIData)
                {
                    header.ui_list = (Filter == OccasionFilter.List);
                }

                Data = new List<Occasion>();
                UIData = new List<Occasion>();

                View.RenderFilter(true);

                DoRefreshData(false, false, null);

                if (userGenerated)
                {
                    ClearNotificationIfNeeded();
                }

                if (userGenerated)
                {
                    TalrolioApp.ViewPlatform.Analytics.TrackFilter(nameof(Occasion), filter.ToString());
                }
            });
        }

        public void SetFilterTag(IDPair tag, bool userGenerated)
        {
            // Uses the same reset-and-refresh sequence as SetFilter, but never clears
            // notifications or sends analytics.
            ExecuteMethod(nameof(SetFilterTag), () =>
            {
                FilterTag = tag;

                Data = new List<Occasion>();
                UIData = new List<Occasion>();

                View.RenderFilter(true);

                DoRefreshData(false, false, null);
            });
        }

        public void SetFilterCategory(Guid? categoryID, string name, bool userGenerated)
        {
            // A null id and Guid.Empty both become null, meaning no category filter. Analytics
            // gets the display name rather than the id.
            ExecuteMethod(nameof(SetFilterCategory), () =>
            {
                FilterCategory = categoryID ?? Guid.Empty;
                if (this.FilterCategory == null || this.FilterCategory == Guid.Empty)
                {
                    this.FilterCategory = null;
                }

                Data = new List<Occasion>();
                UIData = new List<Occasion>();

                View.RenderFilter(true);

                DoRefreshData(false, false, null);

                if (userGenerated)
                {
                    ClearNotificationIfNeeded();
                }

                if (userGenerated)
                {
                    TalrolioApp.ViewPlatform.Analytics.TrackFilter(nameof(Occasion), name);
                }
            });
        }

        public void DoSearch(string searchString)
        {
            // Stores the search text and refreshes right away. Unlike the filter setters, it does
            // not empty Data or UIData first, and it passes true as DoRefreshData's first
            // argument.
            ExecuteMethod(nameof(DoSearch), () =>
            {
                this.SearchString = searchString;

                DoRefreshData(true, false, null);
            });
        }

        public void GetPrevious(Action<bool> onFetching = null)
        {
            // Moves the start 42 days earlier and keeps the end. Example: the default window of
            // today through today plus 364 days becomes today minus 42 through today plus 364, so
            // the schedule has 406 day buckets. The flag makes the next applied result record its
            // row growth.
            ExecuteMethod(nameof(GetPrevious), () =>
            {
                _trackPrevious = true;
                StartDateLocal = StartDateLocal.AddDays(-42);
                DoRefreshData(true, false, onFetching);
            });
        }

        public void GetNext(Action<bool> onFetching = null)
        {
            // Extends the end by 42 days and raises SelfPageSize by the configured PageSize. The
            // larger page is what widens Mine list mode, because that fetch ignores the end date.
            // Example: with a PageSize of 20, the first GetNext takes SelfPageSize to 40.
            ExecuteMethod(nameof(GetNext), () =>
            {
                _trackPrevious = false;
                SelfPageSize += TalrolioApp.AppConfig.Occasions.PageSize;
                this.RecentPreviousIndex = 0;
                EndDateLocal = EndDateLocal.AddDays(42);
                DoRefreshData(true, false, onFetching);
            });
        }
    }
}
