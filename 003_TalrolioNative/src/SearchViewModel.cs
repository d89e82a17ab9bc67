/*
 * Builds and drives a faction's search screen. The constructor turns the faction's tab
 * configuration into an ordered list of category filters and selects the first. DoSearchAfterDelay
 * waits for typing to pause, and DoSearchAsync then asks the app to search. The response comes
 * back through OnSearchDataRetrieved, which fills in empty collections, tags each row with a
 * ui_token and updates every filter's count. DoGetMoreData appends later pages through
 * OnMoreSearchDataRetrieved. GetData, GetDataCount and HasMoreData all read the collection picked
 * by the shared Mode, so ChangeViewMode only has to switch Mode and rebind.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Talrolio.Native.Caching;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models.Responses;

namespace Talrolio.Native
{
    /// <summary>
    /// View model for one faction's search. SearchInput holds the request state between pages, and
    /// Mode picks which response collection the list methods expose.
    /// </summary>
    public class SearchViewModel : BaseDataItemViewModel<SearchResponse, IDataItemViewModelView<SearchResponse>>, IDataListViewModel
    {
        #region Fields

        /// <summary>
        /// Value put in SearchResponseItem.ui_token for a row that carries only ui_text, such as
        /// the no-results message. The remaining constants tag rows by the payload they hold.
        /// </summary>
        public const string TOKEN_TEXT = "text";
        public const string TOKEN_BULLETIN = "bulletin";
        public const string TOKEN_FEED = "feed";
        public const string TOKEN_MESSAGE = "message";
        public const string TOKEN_OCCASION = "occasion";
        public const string TOKEN_PROJECT = "project";
        public const string TOKEN_ASSIGNMENT = "assignment";
        public const string TOKEN_COMMENT = "comment";
        public const string TOKEN_REMARK = "remark";
        public const string TOKEN_PROGRAMREMARK = "programremark";
        public const string TOKEN_ENTRY = "entry";

        #endregion

        #region Types

        /// <summary>
        /// One category tab in the view. item_id is its position in SearchCategories, count is the
        /// display text for its total, and selected marks the tab that matches Mode.
        /// </summary>
        public class ViewFilter : SDKModel, IItemID
        {
            public ViewMode mode { get; set; }

            public string text { get; set; }

            public bool selected { get; set; }

            public string count { get; set; }

            public long item_id { get; set; }
        }

        /// <summary>
        /// Category a search row belongs to. Each value maps to one collection of SearchResponse in
        /// the switches below.
        /// </summary>
        public enum ViewMode
        {
            FeedItems,
            Bulletins,
            Messages,
            Occasions,
            Projects,
            Assignments,
            Comments,
            Remarks,
            ProgramRemarks,
			Entries
        }

        #endregion

        #region Init

        /// <summary>
        /// Filter order follows the faction configuration: Social first when expanded_view is on,
        /// then engage_tabs, then staff_tabs. A tab that appears in both lists adds its filters
        /// twice.
        /// </summary>
        public SearchViewModel(ISearchView view, FactionPublic faction, string initialSearch = null) : base(view, nameof(SearchViewModel))
		{
			// The overriding getter further down returns true whatever is assigned here.
			SupressRefreshDataOnAppear = true;
            InitialSearch = initialSearch;
            SearchView = view;
            Faction = faction;

            // IsManager is read once here and is not refreshed when the account changes.
            IsManager = Container.TalrolioApp.CurrentAccount.IsFactionManager(Faction.faction_id);

            // keyword stays unset until a search runs. relevance starts true, and later searches
            // carry it forward from this object.
            SearchInput = new SearchInput
            {
                take = TalrolioApp.AppConfig.Search.PageSize,
                relevance = true,
            };

            // The faction's menu_browse_text, when non-empty, replaces the localized "Feed" label.
            var feedText = TalrolioApp.GetLocalizedText(I18NToken.TextFeed, "Feed");

            if (!string.IsNullOrEmpty(Faction.config.menu_browse_text))
                feedText = Faction.config.menu_browse_text;

            // set the default.
            var sortOrder = new List<UIContentType>();

            if (Faction.config.expanded_view)
                sortOrder.Add(UIContentType.Social);

            sortOrder.AddRange(Faction.config.engage_tabs);
            sortOrder.AddRange(Faction.config.staff_tabs);

            SearchCategories = new List<ViewFilter>();

            foreach (var tab in sortOrder)
            {
                // The Bulletins tab adds two filters (Bulletins, Remarks), and so does the Social
                // tab (FeedItems, Comments). Programs_Competition, Programs_Permalink and any
                // value not listed add none. Example: expanded_view on, engage_tabs [Occasions,
                // Bulletins], staff_tabs [Directory] gives FeedItems, Comments, Occasions,
                // Bulletins, Remarks, Entries.
                switch (tab)
                {
                    case UIContentType.Bulletins:
                        SearchCategories.Add(new ViewFilter { mode = ViewMode.Bulletins, text = Faction.naming.bulletins });
                        SearchCategories.Add(new ViewFilter { mode = ViewMode.Remarks, text = TalrolioApp.GetLocalizedText(I18NToken.TextRemarks, "Remarks") });
                        break;
                    case UIContentType.Social:
                        SearchCategories.Add(new ViewFilter { mode = ViewMode.FeedItems, text = feedText });
                        SearchCategories.Add(new ViewFilter { mode = ViewMode.Comments, text = TalrolioApp.GetLocalizedText(I18NToken.TextComments, "Comments") });
                        break;
                    case UIContentType.Occasions:
                        SearchCategories.Add(new ViewFilter { mode = ViewMode.Occasions, text = Faction.naming.occasions });
                        break;
                    case UIContentType.Conversations:
                        SearchCategories.Add(new ViewFilter { mode = ViewMode.Messages, text = Faction.naming.conversations });
                        break;
                    case UIContentType.Programs:
                        SearchCategories.Add(new ViewFilter { mode = ViewMode.ProgramRemarks, text = TalrolioApp.GetLocalizedText(I18NToken.TextDiscussions, "Discussions") });
                        break;
                    case UIContentType.Directory:
                        SearchCategories.Add(new ViewFilter { mode = ViewMode.Entries, text = Faction.naming.forum });
                        break;
					case UIContentType.Programs_Competition:
					case UIContentType.Programs_Permalink:
	                    break; 
				}
            }

            // select the first one.
            if (SearchCategories.Count > 0)
            {
                // With no filters, Mode keeps its default value, FeedItems, because that enum
                // member is zero.
                SearchCategories[0].selected = true;
                Mode = SearchCategories[0].mode;
            }
        }

        #endregion

        #region Localizations

        public string Text_Relevance => TalrolioApp.GetLocalizedText(I18NToken.TextRelevance, "relevance");

        public string Text_Date => TalrolioApp.GetLocalizedText(I18NToken.TextDate, "date");

        public string Text_SortedBy => TalrolioApp.GetLocalizedText(I18NToken.TextSortedBy, "sorted by");

        public string Text_SearchWatermark => TalrolioApp.GetLocalizedText(I18NToken.Search, "Search");

        /// <summary>
        /// {0} receives the search keyword when the no-results row is built.
        /// </summary>
        public string Text_NoResultsFormat => TalrolioApp.GetLocalizedText(I18NToken.TextSearchNoResults, "No results found for: {0}");

        #endregion

        public FactionPublic Faction { get; set; }

        public SearchInput SearchInput { get; set; }

        public string InitialSearch { get; set; }

        public bool IsManager { get; set; }

        /// <summary>
        /// Every list method switches on this value, so changing it through ChangeViewMode changes
        /// what the view shows.
        /// </summary>
        public ViewMode Mode { get; protected set; }

        public ISearchView SearchView { get; set; }

        public List<ViewFilter> SearchCategories { get; set; }

        /// <summary>
        /// The getter returns true regardless of what is assigned, and the setter stores nothing.
        /// </summary>
        public override bool SupressRefreshDataOnAppear
		{
			get
			{
				return true;
			}
			set
			{
			
			}
		}
        public int ScrollThresholdCount => TalrolioApp.AppConfig.Search.ScrollThresholdCount;

        /// <summary>
        /// Explicit interface member that delegates to the public HasMoreData method for the
        /// current Mode.
        /// </summary>
        bool IDataListViewModel.HasMoreData => HasMoreData();

        public override void OnAppear()
        {
			ExecuteMethod(nameof(OnAppear), () =>
            {
				base.OnAppear();

                // InitialSearch is cleared before searching, so only the first appearance runs it
                // and later appearances leave the results alone.
                if (!string.IsNullOrEmpty(InitialSearch))
                {
                    var search = InitialSearch;
                    InitialSearch = string.Empty;
                    DoSearchAsync(search);
                }
			});
        }

		public override void Start()
		{
			ExecuteMethod(nameof(Start), () =>
			{
				base.Start();
                // Categories are rendered once the base start has run, using the filters built in
                // the constructor.
                SearchView.RenderCategories();
			});
		}

        /// <summary>
        /// Does not contact the server. It feeds a blank-keyword response through
        /// OnSearchDataRetrieved, so every category gets an empty collection and no no-results row
        /// is added.
        /// </summary>
        protected override Task PerformRefreshData(bool force)
        {
            return ExecuteFunction(nameof(PerformRefreshData), () =>
            {
                OnSearchDataRetrieved(true, new ItemResult<SearchResponse>
                {
                    item = new SearchResponse
                    {
                        input = new SearchInput
                        {
                            take = TalrolioApp.AppConfig.Search.PageSize,
                            keyword = string.Empty,
                            relevance = true
                        }
                    }
                });

                return Task.FromResult(true);
            });
        }

        /// <summary>
        /// Handles the first page of a new search. It replaces SearchInput with the input echoed in
        /// the response, and DoGetMoreData later sends that input back.
        /// </summary>
        protected void OnSearchDataRetrieved(bool live_data, ItemResult<SearchResponse> data)
		{
            ExecuteMethod(nameof(OnSearchDataRetrieved), () =>
			{
                // Taking the returned input, rather than the one built in DoSearchAsync, is what
                // lets paging continue from what the server reported.
                SearchInput = data.item.input;

                // we're going to create "fake" collections when things are missing so they always show... ( they may simply be empty )
                if (data.item.bulletins == null)
                    data.item.bulletins = new ListResult<SearchResponseItem>();

                if (data.item.feeditems == null)
                    data.item.feeditems = new ListResult<SearchResponseItem>();

                if (data.item.messages == null)
                    data.item.messages = new ListResult<SearchResponseItem>();

                if (data.item.occasions == null)
                    data.item.occasions = new ListResult<SearchResponseItem>();

                if (data.item.projects == null)
                    data.item.projects = new ListResult<SearchResponseItem>();

                if (data.item.assignments == null)
                    data.item.assignments = new ListResult<SearchResponseItem>();

                if (data.item.comments == null)
                    data.item.comments = new ListResult<SearchResponseItem>();

                if (data.item.remarks == null)
                    data.item.remarks = new ListResult<SearchResponseItem>();

                if (data.item.programremarks == null)
                    data.item.programremarks = new ListResult<SearchResponseItem>();

                if (data.item.entries == null)
                    data.item.entries = new ListResult<SearchResponseItem>();

				// Only the bulletins and feed collections get a no-results row. For example,
				// keyword "cat" with zero bulletins adds one TOKEN_TEXT row reading "No results
				// found for: cat" with the default text.
				if (!string.IsNullOrEmpty(data.item.input.keyword))
				{
					if (data.item.bulletins.items.Count == 0)
					{
						var text = string.Format(Text_NoResultsFormat, data.item.input.keyword);

						data.item.bulletins.items.Add(new SearchResponseItem
						{
                            ui_token = TOKEN_TEXT,
							ui_text = text
						});
					}
				}

				if (!string.IsNullOrEmpty(data.item.input.keyword))
				{
					if (data.item.feeditems.items.Count == 0)
					{
						var text = string.Format(Text_NoResultsFormat, data.item.input.keyword);

                        data.item.feeditems.items.Add(new SearchResponseItem
						{
                            ui_token = TOKEN_TEXT,
							ui_text = text
						});
					}
				}

                // A row gets a category token only when its payload is set. The placeholder row
                // added above has no bulletin or feed item, so it keeps TOKEN_TEXT.
                foreach (var item in data.item.bulletins.items)
				{
					if (item.bulletin != null)
                        item.ui_token = TOKEN_BULLETIN;
				}

                foreach (var item in data.item.feeditems.items)
                {
                    if (item.feeditem != null)
                        item.ui_token = TOKEN_FEED;
                }

                foreach (var item in data.item.messages.items)
                {
                    if (item.message != null)
                        item.ui_token = TOKEN_MESSAGE;
                }

				foreach (var item in data.item.occasions.items)
				{
					if (item.occasion != null)
					{
						// Occasion rows on the first page are also flagged ui_list. Rows appended
						// later by AddDataTo do not go through this step.
						item.occasion.ui_list = true;
                        item.ui_token = TOKEN_OCCASION;
					}
				}

                foreach (var item in data.item.projects.items)
                {
                    if (item.project != null)
                        item.ui_token = TOKEN_PROJECT;
                }

                foreach (var item in data.item.assignments.items)
                {
                    if (item.assignment != null)
                        item.ui_token = TOKEN_ASSIGNMENT;
                }

                foreach (var item in data.item.comments.items)
                {
                    if (item.comment != null)
                        item.ui_token = TOKEN_COMMENT;
                }

                foreach (var item in data.item.remarks.items)
                {
                    if (item.remark != null)
                        item.ui_token = TOKEN_REMARK;
                }

                foreach (var item in data.item.programremarks.items)
                {
                    if (item.programremark != null)
                        item.ui_token = TOKEN_PROGRAMREMARK;
                }

                foreach (var item in data.item.entries.items)
                {
                    if (item.entry != null)
                        item.ui_token = TOKEN_ENTRY;
                }

                var index = 0;

                // Filters are renumbered 0, 1, 2… in list order, and each one gets the total of
                // its own collection.
                foreach (var filter in SearchCategories)
				{
                    filter.item_id = index;
                    index++;

					switch (filter.mode)
					{
					    case ViewMode.FeedItems:
                            // The ?. chain short-circuits, so count becomes null when the
                            // collection or its stepping is null. The total is passed through
                            // TruncateIfOver with the page size before display.
                            filter.count = data.item.feeditems?.stepping?.total.TruncateIfOver(TalrolioApp.AppConfig.Search.PageSize);
							break;
						case ViewMode.Bulletins:
                            filter.count = data.item.bulletins?.stepping?.total.TruncateIfOver(TalrolioApp.AppConfig.Search.PageSize);
							break;
						case ViewMode.Messages:
                            filter.count = data.item.messages?.stepping?.total.TruncateIfOver(TalrolioApp.AppConfig.Search.PageSize);
							break;
						case ViewMode.Occasions:
                            filter.count = data.item.occasions?.stepping?.total.TruncateIfOver(TalrolioApp.AppConfig.Search.PageSize);
							break;
						// The constructor creates no Projects or Assignments filters, so these
						// cases only apply to filters supplied through the public SearchCategories
						// setter.
						case ViewMode.Projects:
                            filter.count = data.item.projects?.stepping?.total.TruncateIfOver(TalrolioApp.AppConfig.Search.PageSize);
							break;
                        case ViewMode.Assignments:
                            filter.count = data.item.assignments?.stepping?.total.TruncateIfOver(TalrolioApp.AppConfig.Search.PageSize);
                            break;
                        case ViewMode.Comments:
                            filter.count = data.item.comments?.stepping?.total.TruncateIfOver(TalrolioApp.AppConfig.Search.PageSize);
                            break;
                        case ViewMode.Remarks:
                            filter.count = data.item.remarks?.stepping?.total.TruncateIfOver(TalrolioApp.AppConfig.Search.PageSize);
                            break;
                        case ViewMode.ProgramRemarks:
                            filter.count = data.item.programremarks?.stepping?.total.TruncateIfOver(TalrolioApp.AppConfig.Search.PageSize);
                            break;
                        case ViewMode.Entries:
                            filter.count = data.item.entries?.stepping?.total.TruncateIfOver(TalrolioApp.AppConfig.Search.PageSize);
                            break;
                    }

				    // Sits inside the loop, so the categories are re-rendered once for each
				    // filter.
				    SearchView.RenderCategories();
				}

                // Hands the prepared response to the base class. GetData and related methods then
                // read it through Data.
                OnDataRetrieved(data);
			});
		}

        /// <summary>
        /// Appends a further page to every collection of the current Data, then rebinds the whole
        /// Data object to the view.
        /// </summary>
        protected void OnMoreSearchDataRetrieved(bool live_data, ItemResult<SearchResponse> data)
        {
            ExecuteMethod(nameof(OnMoreSearchDataRetrieved), () =>
            {
                SearchInput = data.item.input;

                // All ten collections are appended from one response, even though paging was
                // started by the current mode alone.
                AddDataTo(Data.bulletins, data.item?.bulletins, TOKEN_BULLETIN);
                AddDataTo(Data.feeditems, data.item?.feeditems, TOKEN_FEED);
                AddDataTo(Data.messages, data.item?.messages, TOKEN_MESSAGE);
                AddDataTo(Data.occasions, data.item?.occasions, TOKEN_OCCASION);
                AddDataTo(Data.projects, data.item?.projects, TOKEN_PROJECT);
                AddDataTo(Data.assignments, data.item?.assignments, TOKEN_ASSIGNMENT);
                AddDataTo(Data.comments, data.item?.comments, TOKEN_COMMENT);
                AddDataTo(Data.remarks, data.item?.remarks, TOKEN_REMARK);
                AddDataTo(Data.programremarks, data.item?.programremarks, TOKEN_PROGRAMREMARK);
                AddDataTo(Data.entries, data.item?.entries, TOKEN_ENTRY);

                View.BindData(live_data, Data);
            });
        }

        /// <summary>
        /// Does nothing unless the target, the page and its items are all non-null.
        /// </summary>
        protected void AddDataTo(ListResult<SearchResponseItem> target, ListResult<SearchResponseItem> data, string token)
        {
            if (target != null && data != null && data.items != null)
            {
                foreach (var item in data.items)
                {
                    // Unlike the first page, every appended row is tagged with the token, whether
                    // or not its payload is set.
                    item.ui_token = token;
                    target.items.Add(item);
                }

                // The new page's stepping replaces the old one, so HasMoreData reflects the most
                // recent page.
                target.stepping = data.stepping;
            }
        }

        /// <summary>
        /// Waits for typing to pause. Each call records the string and the time, and the delayed
        /// task searches only if neither has changed since.
        /// </summary>
        public void DoSearchAfterDelay(string searchString)
        {
            ExecuteMethod(nameof(DoSearchAfterDelay), () =>
            {
                this._lastSearchRequestString = searchString;
                this._lastSearchRequest = DateTime.UtcNow;

                Task.Run(async () =>
                {
                    // Runs on a worker thread via Task.Run. Exceptions are logged here, so they
                    // never reach the caller.
                    await Task.Delay(750);
                    try
                    {
                        // Example: "ab" is typed at 0 s and "abc" at 0.3 s. The first task wakes
                        // at 0.75 s, sees "abc", and stops. The second wakes at 1.05 s, finds 0.75
                        // s elapsed (≥ 0.74), and searches. Typing the same string again resets
                        // the timestamp, so the earlier task also stops.
                        if (this._lastSearchRequestString == searchString)
                            if ((DateTime.UtcNow - this._lastSearchRequest.GetValueOrDefault()).TotalSeconds >= .74)
                            {
                                SearchView.HideKeyboard();
                                DoSearchAsync(this._lastSearchRequestString);
                            }
                    }
                    catch (Exception ex)
                    {
                        LogError(ex, nameof(DoSearchAfterDelay));
                    }
                }).ConfigureAwait(false);
            });
        }

        /// <summary>
        /// The string of the search last started, used by DoSearchAsync to ignore repeats.
        /// ChangeSortMode clears it to force a rerun.
        /// </summary>
        string _currentSearchRequestString;
        string _lastSearchRequestString;
        DateTime? _lastSearchRequest;

		/// <summary>
		/// Starts a new first-page search unless the same string is already current. Results arrive
		/// through the OnSearchDataRetrieved callback.
		/// </summary>
		public void DoSearchAsync(string searchString)
        {
			ExecuteMethodAsync(nameof(DoSearchAsync), async () =>
			{
                if (this._currentSearchRequestString == searchString)
                    return;

                this._currentSearchRequestString = searchString;

                // The refreshing flag is turned off in the finally block, so it is reset even when
                // the search call throws.
                OnDataRefreshing(true);
				DataTrackerPagingStarted = DateTime.UtcNow;
		        PagingStartedUtc = DataTrackerPagingStarted;

                try
				{
					// Builds a fresh input with no paging carried over. Only the relevance flag is
					// kept from the current SearchInput.
					var input = new SearchInput
					{
						keyword = searchString,
						take = TalrolioApp.AppConfig.Search.PageSize,
						relevance = SearchInput.relevance,
					};

					await TalrolioApp.FactionSearchContentAsync(Faction.faction_id, input, OnSearchDataRetrieved);
				}
				finally
				{
					OnDataRefreshing(false);
				}
			});
        }

        /// <summary>
        /// Asks for the next page only when the current mode reports more data. It sends
        /// SearchInput as last returned by the server.
        /// </summary>
        public Task DoGetMoreData()
        {
            return ExecuteMethodAsync(nameof(DoGetMoreData), async () =>
            {
                if (!HasMoreData())
                    return;

                await TalrolioApp.FactionSearchContentAsync(Faction.faction_id, SearchInput, OnMoreSearchDataRetrieved);
            });
        }

        /// <summary>
        /// Clearing the current-request string lets DoSearchAsync rerun the same keyword with the
        /// new sort order.
        /// </summary>
        public void ChangeSortMode(bool sortByRelevance)
        {
            ExecuteMethod(nameof(ChangeSortMode), () =>
            {
                SearchInput.relevance = sortByRelevance;
                this._currentSearchRequestString = string.Empty;
                DoSearchAsync(SearchInput.keyword);
            });
        }

        /// <summary>
        /// Every filter whose mode matches is marked selected and all others are cleared. Data is
        /// rebound without a new request.
        /// </summary>
        public void ChangeViewMode(ViewMode mode)
		{
			ExecuteMethod(nameof(ChangeViewMode), () =>
			{
				Mode = mode;

				foreach (var cat in SearchCategories)
					cat.selected = cat.mode == mode;

				SearchView.RenderCategories();

				View.BindData(true, Data);
			});
		}

        /// <summary>
        /// Returns true only when the current mode's collection and its stepping both exist and
        /// stepping.more is set. A null Data or an unmatched mode gives false.
        /// </summary>
        public bool HasMoreData()
        {
            return ExecuteFunction(nameof(HasMoreData), () =>
            {
                if (Data == null) return false;

				switch (Mode)
				{
					case ViewMode.FeedItems: 
                        return (Data.feeditems != null &&
								Data.feeditems.stepping != null &&
								Data.feeditems.stepping.more);

					case ViewMode.Bulletins: 
						return (Data.bulletins != null &&
						        Data.bulletins.stepping != null &&
						        Data.bulletins.stepping.more);

					case ViewMode.Messages: 
						return (Data.messages != null &&
						        Data.messages.stepping != null &&
						        Data.messages.stepping.more);

					case ViewMode.Occasions: 
						return (Data.occasions != null &&
						        Data.occasions.stepping != null &&
						        Data.occasions.stepping.more);

					case ViewMode.Projects: 
						return (Data.projects != null &&
						        Data.projects.stepping != null &&
						        Data.projects.stepping.more);

                    case ViewMode.Assignments: 
                        return (Data.assignments != null &&
                                Data.assignments.stepping != null &&
                                Data.assignments.stepping.more);

                    case ViewMode.Comments: 
                        return (Data.comments != null &&
                                Data.comments.stepping != null &&
                                Data.comments.stepping.more);

                    case ViewMode.Remarks: 
                        return (Data.remarks != null &&
                                Data.remarks.stepping != null &&
                                Data.remarks.stepping.more);

                    case ViewMode.ProgramRemarks: 
                        return (Data.programremarks != null &&
                                Data.programremarks.stepping != null &&
                                Data.programremarks.stepping.more);

                    case ViewMode.Entries: 
                        return (Data.entries != null &&
                                Data.entries.stepping != null &&
                                Data.entries.stepping.more);
				}

                return false;
            });
        }

        /// <summary>
        /// Number of rows in the current mode's collection, 0 when Data is null. Each collection is
        /// assumed non-null, which OnSearchDataRetrieved ensures.
        /// </summary>
        public int GetDataCount()
        {
            return ExecuteFunction(nameof(GetDataCount), () =>
            {
                if (Data == null)
                    return 0;

				switch (Mode)
				{
                    case ViewMode.FeedItems:
                        return Data.feeditems.items.Count;

                    case ViewMode.Bulletins:
					    return Data.bulletins.items.Count;

					case ViewMode.Messages:
					    return Data.messages.items.Count;

					case ViewMode.Occasions:
					    return Data.occasions.items.Count;

					case ViewMode.Projects:
					    return Data.projects.items.Count;

                    case ViewMode.Assignments:
                        return Data.assignments.items.Count;

                    case ViewMode.Comments:
                        return Data.comments.items.Count;

                    case ViewMode.Remarks:
                        return Data.remarks.items.Count;

                    case ViewMode.ProgramRemarks:
                        return Data.programremarks.items.Count;

                    case ViewMode.Entries:
                        return Data.entries.items.Count;
				}

                return 0;
            });
		}

        /// <summary>
        /// Returns the List stored in Data itself, not a copy, so rows appended by AddDataTo appear
        /// in a list obtained earlier.
        /// </summary>
        public List<SearchResponseItem> GetData()
        {
			return ExecuteFunction(nameof(GetData), () =>
			{
				if (Data == null)
					return new List<SearchResponseItem>();

				switch (Mode)
				{
					case ViewMode.FeedItems:
						return Data.feeditems.items;

					case ViewMode.Bulletins:
						return Data.bulletins.items;

					case ViewMode.Messages:
						return Data.messages.items;

					case ViewMode.Occasions:
						return Data.occasions.items;

					case ViewMode.Projects:
						return Data.projects.items;

					case ViewMode.Assignments:
						return Data.assignments.items;

					case ViewMode.Comments:
						return Data.comments.items;

					case ViewMode.Remarks:
						return Data.remarks.items;

					case ViewMode.ProgramRemarks:
						return Data.programremarks.items;

					case ViewMode.Entries:
						return Data.entries.items;
				}

				// A new empty list comes back for a mode no case handles, as it does when Data is
				// null.
				return new List<SearchResponseItem>();
			});
        }
    }
}
