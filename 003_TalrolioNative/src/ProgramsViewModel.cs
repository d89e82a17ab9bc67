/*
 * Loads and shapes the rows of one faction's program screen, switching between current
 * assignments, completed assignments, programs and discussions through a single filter. SetFilter
 * stores the filter, empties the list and triggers a refresh. PerformRefreshData and
 * PerformGetMoreData then call the matching fetch, and the fetch's callback wraps each record in a
 * ProgramItem tagged with a ui_token before it is handed to the base list logic. Assignment pages
 * first pass through ProcessStepData, which attaches response data to every step meta and can
 * build a flattened row list for the view. The Do* methods send assignment changes to the server
 * and write the returned response back onto the local Assignment. DoCompleteAssignment relies on
 * the initial_raw snapshot taken in ProcessStepData.
 */
namespace Talrolio.Native {
    using System;
    using System.Collections.Generic;
    using Talrolio.Native.Caching;
    using Talrolio.SDK;
    using Talrolio.SDK.Models;
    using Talrolio.SDK.Models.Requests;
    using System.Threading.Tasks;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// Every row, whatever the filter, is a ProgramItem whose ui_token says which of its fields
    /// (assignment, discussion, program or text) carries the content.
    /// </summary>
    public class ProgramsViewModel : BaseDataListViewModel<ProgramItem, IProgramView> {
        #region Constructors

        /// <summary>
        /// Faction must be non-null: it is dereferenced here and in nearly every member. IsManager
        /// is computed once from the current account, so a later change to Faction does not update
        /// it.
        /// </summary>
        public ProgramsViewModel(IProgramView view, FactionPublic faction, bool flattenSteps, ProgramFilter filter = ProgramFilter.CurrentAssignments) : base(view, "ProgramsViewModel") {
            Faction = faction;
            FlattenSteps = flattenSteps;
            Filter = filter;
            IsManager = Container.TalrolioApp.CurrentAccount.IsFactionManager(Faction.faction_id);
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Each label asks the app for the localized text of its token and passes the English
        /// string as the fallback.
        /// </summary>
        public string Text_Change { get { return TalrolioApp.GetLocalizedText(I18NToken.Change_UC, "Change"); } }
        public string Text_ChangeDate { get { return TalrolioApp.GetLocalizedText(I18NToken.ChangeDate_UC, "Change Date"); } }
        public string Text_Complete { get { return TalrolioApp.GetLocalizedText(I18NToken.Complete_UC, "COMPLETE"); } }
        public string Text_Revert { get { return TalrolioApp.GetLocalizedText(I18NToken.Revert_UC, "REVERT"); } }
        public string Text_PutBack { get { return TalrolioApp.GetLocalizedText(I18NToken.PutBack_UC, "PUT BACK"); } }
        public string Text_Current { get { return TalrolioApp.GetLocalizedText(I18NToken.LowerCurrent, "current"); } }
        public string Text_Discussions { get { return TalrolioApp.GetLocalizedText(I18NToken.DiscussionsStatus, "discuss"); } }
        public string Text_Completed { get { return TalrolioApp.GetLocalizedText(I18NToken.LowerCompleted, "done"); } }
        public string Text_ViewCompleted { get { return TalrolioApp.GetLocalizedText(I18NToken.ViewCompleted, "View Completed"); } }
        public string Text_AssignmentCompleted { get { return TalrolioApp.GetLocalizedText(I18NToken.Assignment_Completed_UC, "COMPLETED"); } }
        public string Text_AssignmentSkipped { get { return TalrolioApp.GetLocalizedText(I18NToken.Assignment_Skipped_UC, "SKIPPED"); } }
        public string Text_Available { get { return TalrolioApp.GetLocalizedText(I18NToken.Available, "available"); } }
        public string Text_Instructions { get { return TalrolioApp.GetLocalizedText(I18NToken.Instructions, "Instructions"); } }
        /// <summary>
        /// The title comes from the faction's own naming for programs rather than from a localized
        /// token, and it is upper-cased.
        /// </summary>
        public string Text_Title { get { return Faction.naming.programs.ToUpper(); } }
        public string Text_TitleCompleted { get { return TalrolioApp.GetLocalizedText(I18NToken.Completed, "Completed"); } }
        /// <summary>
        /// The localized text is used as a format string, with the faction's program noun as
        /// placeholder {0}; the English fallback has no placeholder, so the noun then simply does
        /// not appear.
        /// </summary>
        public string Text_NoPrograms { get { string text = TalrolioApp.GetLocalizedText(I18NToken.NoPrograms, "It looks like there are no items for this filter."); return string.Format(text, Faction.naming.programs); } }
        /// <summary>
        /// Same pattern as Text_NoPrograms, but it inserts the faction's singular assignment noun.
        /// </summary>
        public string Text_NoAssignments { get { string text = TalrolioApp.GetLocalizedText(I18NToken.NoAssignments, "It looks like there are no items for this filter."); return string.Format(text, Faction.naming.assignment); } }

        public FactionPublic Faction { get; set; }
        /// <summary>
        /// Only SetFilter changes the filter from outside, so that every filter change also clears
        /// the data and refreshes.
        /// </summary>
        public ProgramFilter Filter { get; protected set; }
        /// <summary>
        /// Set once by the constructor from the current account's manager status for this faction.
        /// </summary>
        public bool IsManager { get; set; }
        /// <summary>
        /// When true, ProcessStepData stores the header, step, meta and spacer rows on each
        /// assignment's flat_steps; when false, it only annotates the steps in place.
        /// </summary>
        public bool FlattenSteps { get; set; }

        /// <summary>
        /// Both scroll thresholds are read from the Assignments config section whatever the current
        /// filter is, including Programs and Discussions.
        /// </summary>
        public override int ScrollThresholdCount { get { return TalrolioApp.AppConfig.Assignments.ScrollThresholdCount; } }
        public override int ScrollThresholdSize { get { return TalrolioApp.AppConfig.Assignments.ScrollThresholdSize; } }

        /// <summary>
        /// Tag values written to ProgramItem.ui_token and Step.ui_token; the view uses them to
        /// choose a row layout, so changing a value here changes which layout matches.
        /// </summary>
        public const string TOKEN_TEXT = "text";
        public const string TOKEN_ASSIGNMENT = "assignment";
        public const string TOKEN_PROGRAM = "program";
        public const string TOKEN_DISCUSSION = "discussion";
        public const string TOKEN_ASSIGNMENT_HEADER = "assignmentheader";
        public const string TOKEN_STEP = "step";
        public const string TOKEN_META_INPUT = "metainput";
        public const string TOKEN_META_ADMIN = "metaadmin";
        public const string TOKEN_META_SPACER = "metaspace";
        public const string TOKEN_SPACER = "space";

        #endregion Properties

        #region Methods

        /// <summary>
        /// SetFilter runs before base.Start with userGenerated false. It resets Data, renders the
        /// filter bar and starts the first refresh for the constructor's filter without sending an
        /// analytics event.
        /// </summary>
        public override void Start() {
            this.ExecuteMethod("Start", 
                () => {
                    this.SetFilter(this.Filter, false);
                    base.Start();
                }
            );
        }

        /// <summary>
        /// The filter name is exposed as the refresh parameter, so each filter is a distinct
        /// refresh context.
        /// </summary>
        public override string RefreshParameter{ get{ return Filter.ToString(); } }

        /// <summary>
        /// Chooses the fetch for the current filter. It always starts at offset 0, takes the page
        /// size from the matching config section and passes force through. Results come back
        /// through the non-"More" callbacks, which replace the list.
        /// </summary>
        protected override Task PerformRefreshData(RequestToken requestToken, bool force) {
            return this.ExecuteFunction<Task<bool>>("PerformRefreshData",
                () => {
                    switch (Filter) {
                        case ProgramFilter.CurrentAssignments:
                            // The current and completed assignment fetches differ only in the
                            // third argument: true for current, false for completed.
                            return TalrolioApp.AssignmentsFetchAsync(
                                requestToken,
                                Faction.faction_id,
                                true,
                                true,
                                force,
                                0,
                                TalrolioApp.AppConfig.Assignments.PageSize,
                                OnAssignmentDataRetrieved
                            );

                        case ProgramFilter.CompletedAssignments:
                            return TalrolioApp.AssignmentsFetchAsync(
                                requestToken,
                                Faction.faction_id,
                                false,
                                true,
                                force,
                                0,
                                TalrolioApp.AppConfig.Assignments.PageSize,
                                OnAssignmentDataRetrieved
                            );

                        case ProgramFilter.Discussions:
                            return TalrolioApp.DiscussionsFetchAsync(
                                requestToken,
                                Faction.faction_id,
                                true,
                                force,
                                0,
                                TalrolioApp.AppConfig.Discussions.PageSize,
                                OnDiscussionDataRetrieved
                            );

                        // Any value not listed above falls through to the Programs fetch.
                        default:
                        case ProgramFilter.Programs:
                            return TalrolioApp.ProgramsFetchAsync(
                                requestToken,
                                Faction.faction_id,
                                true,
                                force,
                                0,
                                TalrolioApp.AppConfig.Programs.PageSize,
                                OnProgramDataRetrieved
                            );
                    }
                }
            );
        }

        /// <summary>
        /// Paging counterpart of PerformRefreshData: force is always false, the caller supplies
        /// skip, and the "More" callbacks append to the list. For example, with a page size of 20
        /// and 20 rows already loaded, skip is 20 and the fetch asks for rows 20 to 39.
        /// </summary>
        protected override Task PerformGetMoreData(RequestToken requestToken, int skip) {
            return this.ExecuteFunction<Task<bool>>("PerformGetMoreData",
                () => {
                    switch (Filter) {
                        case ProgramFilter.CurrentAssignments:
                            return TalrolioApp.AssignmentsFetchAsync(
                                requestToken,
                                Faction.faction_id,
                                true,
                                true,
                                false,
                                skip,
                                TalrolioApp.AppConfig.Assignments.PageSize,
                                OnMoreAssignmentDataRetrieved
                            );

                        case ProgramFilter.CompletedAssignments:
                            return TalrolioApp.AssignmentsFetchAsync(
                                requestToken,
                                Faction.faction_id,
                                false,
                                true,
                                false,
                                skip,
                                TalrolioApp.AppConfig.Assignments.PageSize,
                                OnMoreAssignmentDataRetrieved
                            );

                        case ProgramFilter.Discussions:
                            return TalrolioApp.DiscussionsFetchAsync(
                                requestToken,
                                Faction.faction_id,
                                true,
                                false,
                                skip,
                                TalrolioApp.AppConfig.Discussions.PageSize,
                                OnMoreDiscussionDataRetrieved
                            );

                        default:
                        case ProgramFilter.Programs:
                            return TalrolioApp.ProgramsFetchAsync(
                                requestToken,
                                Faction.faction_id,
                                true,
                                false,
                                skip,
                                TalrolioApp.AppConfig.Programs.PageSize,
                                OnMoreProgramDataRetrieved
                            );
                    }
                }
            );
        }

        /// <summary>
        /// Converts a first page of assignments into ProgramItems. The paging and stepping info is
        /// copied so the base class can tell whether more pages exist.
        /// </summary>
        protected void OnAssignmentDataRetrieved(RequestToken requestToken, bool live_data, ListResult<Assignment> data) {
            this.ExecuteMethod("OnAssignmentDataRetrieved", 
                () => {
                    var result = new ListResult<ProgramItem>();
                    result.stepping = data.stepping;
                    result.paging = data.paging;

                    // Steps are only marked editable under CurrentAssignments. Completed
                    // assignments are processed the same way but shown read-only.
                    this.ProcessStepData(data.items, this.Filter == ProgramFilter.CurrentAssignments);

                    foreach (var assignment in data.items) {
                        result.items.Add(
                            new ProgramItem() {
                                ui_token = TOKEN_ASSIGNMENT,
                                assignment = assignment
                            }
                        );
                    }

                    // This goes through this class's OnDataRetrieved override, so an empty first
                    // page gets a placeholder text row.
                    this.OnDataRetrieved(requestToken, live_data, result);
                }
            );
        }

        /// <summary>
        /// Same conversion as OnAssignmentDataRetrieved, but for a later page; it appends rather
        /// than replaces.
        /// </summary>
        protected void OnMoreAssignmentDataRetrieved(RequestToken requestToken, bool live_data, ListResult<Assignment> data) {
            this.ExecuteMethod("OnMoreAssignmentDataRetrieved", 
                () => {
                    var result = new ListResult<ProgramItem>();
                    result.stepping = data.stepping;
                    result.paging = data.paging;

                    this.ProcessStepData(data.items, this.Filter == ProgramFilter.CurrentAssignments);

                    foreach (var assignment in data.items) {
                        result.items.Add(
                            new ProgramItem() {
                                ui_token = TOKEN_ASSIGNMENT,
                                assignment = assignment
                            }
                        );
                    }

                    // OnMoreDataRetrieved is not overridden here, so an empty later page adds no
                    // placeholder row.
                    this.OnMoreDataRetrieved(requestToken, live_data, result);
                }
            );
        }

        /// <summary>
        /// Wraps each discussion in a ProgramItem tagged TOKEN_DISCUSSION. Unlike assignments,
        /// discussions get no step processing.
        /// </summary>
        protected void OnDiscussionDataRetrieved(RequestToken requestToken, bool live_data, ListResult<ProgramDiscussion> data) {
            this.ExecuteMethod("OnDiscussionDataRetrieved", 
                () => {
                    var result = new ListResult<ProgramItem>();
                    result.stepping = data.stepping;
                    result.paging = data.paging;

                    foreach (var discussion in data.items) {
                        result.items.Add(
                            new ProgramItem() {
                                ui_token = TOKEN_DISCUSSION,
                                discussion = discussion
                            }
                        );
                    }

                    this.OnDataRetrieved(requestToken, live_data, result);
                }
            );
        }

        /// <summary>
        /// Later-page counterpart of OnDiscussionDataRetrieved, appending through
        /// OnMoreDataRetrieved.
        /// </summary>
        protected void OnMoreDiscussionDataRetrieved(RequestToken requestToken, bool live_data, ListResult<ProgramDiscussion> data) {
            this.ExecuteMethod("OnMoreDiscussionDataRetrieved", 
                () => {
                    var result = new ListResult<ProgramItem>();
                    result.stepping = data.stepping;
                    result.paging = data.paging;

                    foreach (var discussion in data.items) {
                        result.items.Add(
                            new ProgramItem() {
                                ui_token = TOKEN_DISCUSSION,
                                discussion = discussion
                            }
                        );
                    }

                    this.OnMoreDataRetrieved(requestToken, live_data, result);
                }
            );
        }

        /// <summary>
        /// Wraps each program in a ProgramItem tagged TOKEN_PROGRAM for the first page.
        /// </summary>
        protected void OnProgramDataRetrieved(RequestToken requestToken, bool live_data, ListResult<Program> data) {
            this.ExecuteMethod("OnProgramDataRetrieved", 
                () => {
                    var result = new ListResult<ProgramItem>();
                    result.stepping = data.stepping;
                    result.paging = data.paging;

                    foreach (var program in data.items) {
                        result.items.Add(
                            new ProgramItem() {
                                ui_token = TOKEN_PROGRAM,
                                program = program
                            }
                        );
                    }

                    this.OnDataRetrieved(requestToken, live_data, result);
                }
            );
        }

        /// <summary>
        /// Later-page counterpart of OnProgramDataRetrieved.
        /// </summary>
        protected void OnMoreProgramDataRetrieved(RequestToken requestToken, bool live_data, ListResult<Program> data) {
            this.ExecuteMethod("OnMoreProgramDataRetrieved", 
                () => {
                    var result = new ListResult<ProgramItem>();
                    result.stepping = data.stepping;
                    result.paging = data.paging;

                    foreach (var program in data.items) {
                        result.items.Add(
                            new ProgramItem() {
                                ui_token = TOKEN_PROGRAM,
                                program = program
                            }
                        );
                    }

                    this.OnMoreDataRetrieved(requestToken, live_data, result);
                }
            );
        }

        /// <summary>
        /// Ensures that an empty first page still shows one TOKEN_TEXT row explaining that the
        /// filter has no items, instead of an empty list.
        /// </summary>
        protected override void OnDataRetrieved(RequestToken requestToken, bool live_data, ListResult<ProgramItem> data) {
            this.ExecuteMethod("OnDataRetrieved", 
                () => {
                    if (data.items.Count == 0) {
                        switch (Filter) {
                            // Discussions has no case of its own, so it lands here. An empty
                            // Discussions page therefore shows Text_NoPrograms.
                            default:
                            case ProgramFilter.Programs:
                                data.items.Add(
                                    new ProgramItem() {
                                        ui_token = TOKEN_TEXT,
                                        text = this.Text_NoPrograms
                                    }
                                );
                                break;

                            case ProgramFilter.CurrentAssignments: 
                                data.items.Add(
                                    new ProgramItem() {
                                        ui_token = TOKEN_TEXT,
                                        text = this.Text_NoAssignments
                                    }
                                );
                                break;

                            case ProgramFilter.CompletedAssignments: 
                                data.items.Add(
                                    new ProgramItem() {
                                        ui_token = TOKEN_TEXT,
                                        text = this.Text_NoAssignments
                                    }
                                );
                                break;
                        }
                    }

                    // The list, possibly with the added placeholder, is then handed to the base
                    // class.
                    base.OnDataRetrieved(requestToken, live_data, data);
                }
            );
        }

        /// <summary>
        /// Annotates each assignment's steps for display and editing. For a step with meta A
        /// (request and response kinds set) and meta B (response only), the flat rows are: step,
        /// metaadmin(A), metainput(A), metaspace, metainput(B), metaspace, space. step.ui_meta then
        /// holds A as "admin", a JSON copy of A as "user", and B as "user".
        /// </summary>
        protected void ProcessStepData(List<Assignment> data, bool editable) {
            this.ExecuteMethod("ProcessStepData", 
                () => {
                    foreach (var assignment in data) {
    						// The existing responses are indexed by step_meta_id so each meta can
    						// find its answer. If two responses share an id, the later one wins.
    						// assignment_response itself must be non-null here.
    						var responses = new Dictionary<Guid, AssignmentResponseData>(); 

                            if (assignment.assignment_response.response_data != null) {
                                foreach (var resp in assignment.assignment_response.response_data) {
                                    responses[resp.step_meta_id] = resp;
                                }
                            }

                            var flat_steps = new List<Step>();

                            // The header row is only added when the assignment has a procedure
                            // description to show.
                            if (this.FlattenSteps) {
                                if (!string.IsNullOrEmpty(assignment.procedure_description))
                                    flat_steps.Add(new Step() {ui_token = TOKEN_ASSIGNMENT_HEADER});
                            }

                            if (assignment.steps != null && assignment.steps.Count > 0) {
                                foreach (var step in assignment.steps) {
                                    step.ui_token = TOKEN_STEP;
                                    step.ui_editable = editable;
                                    // ui_meta is rebuilt from scratch, so processing the same
                                    // assignment again does not duplicate entries.
                                    step.ui_meta = new List<StepMeta>();
                                    flat_steps.Add(step);

                                    foreach (var meta in step.step_metas) {
                                        var meta_copy = meta;

                                        // The prompt is hidden when it would repeat the step:
                                        // either the step has a single meta, or the prompt text
                                        // equals the step name. For example, a step named "Sign"
                                        // whose meta prompt is also "Sign" shows no separate
                                        // prompt.
                                        if (step.step_metas.Count == 1 || System.String.Equals(step.name, meta.request_prompt)) {
                                            meta_copy.ui_prompt_hidden = true;
                                        }
                                    
                                        // A meta without a stored response gets a fresh
                                        // AssignmentResponseData carrying the meta, step and
                                        // response ids. Its assignment_data_id stays unset, so
                                        // DoCompleteAssignment later creates it rather than
                                        // updating it.
                                        if (responses.ContainsKey(meta_copy.step_meta_id)) {
                                            meta_copy.response_data = responses[meta_copy.step_meta_id];
                                        }
                                        else {
                                            meta_copy.response_data = new AssignmentResponseData() {
                                                step_meta_id = meta_copy.step_meta_id,
                                                step_id = meta_copy.step_id,
                                                assignment_response_id = assignment.assignment_response.assignment_response_id
                                            };
                                        }

                                        // initial_raw snapshots the loaded answer.
                                        // DoCompleteAssignment compares it with response_raw and
                                        // only saves metas whose answer changed.
                                        meta_copy.response_data.initial_raw = meta_copy.response_data.response_raw;

                                        bool wasAdmin = false;

                                        // A meta with a request kind gets an admin row, and the
                                        // same meta object is added to ui_meta tagged "admin".
                                        if (meta.request_kind != StepRequestKind.None) {
                                            // The admin requirement.
                                            meta_copy.ui_token = "admin";
                                            meta_copy.ui_editable = editable;

                                            flat_steps.Add(
                                                new Step() {
                                                    ui_token = TOKEN_META_ADMIN,
                                                    step_meta = meta_copy
                                                }
                                            );

                                            step.ui_meta.Add(meta_copy);

                                            wasAdmin = true;
                                        }

                                        // A meta with a response kind gets an input row. If it
                                        // already produced an admin row, it is copied first so it
                                        // can carry the "user" tag separately.
                                        if (meta.response_kind != StepResponseKind.None) {
                                            // The input requirement.
                                            if (wasAdmin) {
                                                // A meta that produced an admin row is deep-copied
                                                // through JSON, so the "user" token and flags below
                                                // do not overwrite the admin entry. The copy shares
                                                // the original's response_data.
                                                var json = JsonConvert.SerializeObject(meta_copy);
                                                meta_copy = JsonConvert.DeserializeObject<StepMeta>(json);
                                                meta_copy.response_data = meta.response_data;
                                            }

                                            meta_copy.ui_editable = editable;
                                            meta_copy.ui_token = "user";

                                            // The flattened input row holds meta itself, while the
                                            // "user" entry in step.ui_meta is meta_copy.
                                            flat_steps.Add(
                                                new Step() {
                                                    ui_token = TOKEN_META_INPUT,
                                                    step_meta = meta
                                                }
                                            );

                                            step.ui_meta.Add(meta_copy);
                                        }

                                        // The meta spacer.
                                        flat_steps.Add(
                                            new Step() {
                                                ui_token = TOKEN_META_SPACER
                                            }
                                        );
                                    }

                                    // The step spacer.
                                    flat_steps.Add(
                                        new Step() {
                                            ui_token = TOKEN_SPACER
                                        }
                                    );
                                }
                            }

                            // Without FlattenSteps the list built above is discarded, but the step
                            // and meta annotations made on the way are kept.
                            if (FlattenSteps) {
                                assignment.flat_steps = flat_steps;
                            }
                    }
                }
            );
        }

        /// <summary>
        /// Sends an ignore request. On success, the server's response replaces assignment_response.
        /// The result is returned in both cases so the caller can show the failure message.
        /// </summary>
        public Task<ItemResult<AssignmentResponse>> DoIgnoreAssignment(Assignment assignment) {
            return this.ExecuteFunctionAsync<ItemResult<AssignmentResponse>>("DoIgnoreAssignment",
                async () => {
                    var answer = new AssignmentResponseInput{
                        mark_complete = false,
                        mark_ignore = true,
                        mark_resume = false
                    };
                    var result = await Container.TalrolioApp.AssignmentChangeResponse(Faction.faction_id, assignment.assignment_id, assignment.assignment_response.principal_id, answer);
                    if (result.IsSuccess()) {
                        assignment.assignment_response = result.item;
                    }
                    return result;
                }
            );
        }

        /// <summary>
        /// Moves the assignment by the given number of days. On success, the new target dates are
        /// copied from the returned response onto the assignment as well, so its displayed due date
        /// matches without a reload.
        /// </summary>
        public Task<ItemResult<AssignmentResponse>> DoMoveAssignment(Assignment assignment, int days) {
            return this.ExecuteFunctionAsync<ItemResult<AssignmentResponse>>("DoMoveAssignment",
                async () => {
                    var result = await Container.TalrolioApp.AssignmentMoveAsync(Faction.faction_id, assignment.assignment_id, assignment.assignment_response.principal_id, days);
                    if (result.IsSuccess()) {
                        assignment.assignment_response = result.item;

                        assignment.target_relative = result.item.target_relative;
                        assignment.target_utc = result.item.target_utc;
                    }
                    return result;
                }
            );
        }

        /// <summary>
        /// Sends a resume request; on success the returned response replaces the local one.
        /// </summary>
        public Task<ItemResult<AssignmentResponse>> DoResumeAssignment(Assignment assignment) {
            return this.ExecuteFunctionAsync<ItemResult<AssignmentResponse>>("DoResumeAssignment",
                async () => {
                    var answer = new AssignmentResponseInput{
                        mark_complete = false,
                        mark_ignore = false,
                        mark_resume = true
                    };
                    var result = await Container.TalrolioApp.AssignmentChangeResponse(Faction.faction_id, assignment.assignment_id, assignment.assignment_response.principal_id, answer);
                    if (result.IsSuccess()) {
                        assignment.assignment_response = result.item;
                    }
                    return result;
                }
            );
        }

        /// <summary>
        /// Saves every changed answer before marking the assignment complete. An answer counts as
        /// changed when initial_raw differs from response_raw. The completion request is only sent
        /// once all saves succeed.
        /// </summary>
        public Task<ItemResult<AssignmentResponse>> DoCompleteAssignment(Assignment assignment) {
            return this.ExecuteFunctionAsync<ItemResult<AssignmentResponse>>("DoCompleteAssignment",
                async () => {
                    foreach (var step in assignment.steps) {
                        if (step.step_metas != null) {
                            foreach (var meta in step.step_metas) {
                                if (meta.response_data != null) {
                                    if (meta.response_data.initial_raw != meta.response_data.response_raw) {
                                        // An empty assignment_data_id means the answer was never
                                        // stored, so it is created, and the new id is kept
                                        // locally. A retry after a later failure therefore sends
                                        // an update instead of a second create.
                                        if (meta.response_data.assignment_data_id == Guid.Empty) {    
                                            var answer = await TalrolioApp.AssignmentResponseDataCreateAsync(Faction.faction_id, meta.response_data);
                                            if (answer.IsSuccess()) {
                                                meta.response_data.assignment_data_id = answer.item.assignment_data_id;
                                            }
                                            else {
                                                // The first failed save stops the loop and returns a
                                                // failure with the server's message. Saves that
                                                // already succeeded stay on the server, and the
                                                // completion request is not sent.
                                                return new ItemResult<AssignmentResponse>{success = false, message = answer.message};
                                            }
                                        }
                                        else {
                                            var answer = await TalrolioApp.AssignmentResponseDataUpdateAsync(Faction.faction_id, meta.response_data);
                                            if (!answer.IsSuccess()) {
                                                return new ItemResult<AssignmentResponse>{success = false, message = answer.message};
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Only after all changed answers are stored is the completion flag sent. On
                    // success the returned response replaces the local one.
                    var input = new AssignmentResponseInput{
                        mark_complete = true,
                        mark_ignore = false,
                        mark_resume = false
                    };
                    var result = await Container.TalrolioApp.AssignmentChangeResponse(Faction.faction_id, assignment.assignment_id, assignment.assignment_response.principal_id, input);
                    if (result.IsSuccess()) {
                        assignment.assignment_response = result.item;
                    }
                    return result;
                }
            );
        }

        #endregion Methods

        #region Enums

        /// <summary>
        /// Programs and Discussions are not matched by every switch: the default branches send
        /// unknown values to Programs, and OnDataRetrieved treats Discussions like Programs.
        /// </summary>
        public enum ProgramFilter {
            CurrentAssignments,
            CompletedAssignments,
            Programs,
            Discussions,
        }

        #endregion Enums

        /// <summary>
        /// The filter is stored before the refresh so that PerformRefreshData's switch sees the new
        /// value.
        /// </summary>
        public void SetFilter(ProgramFilter programFilter, bool userGenerated) {
            this.ExecuteMethod("SetFilter",
                () => {
                    this.Filter = programFilter;
                    // Clearing Data first keeps rows of the previous filter, which carry other
                    // ui_tokens, from showing while the new fetch runs.
                    this.Data = new List<ProgramItem>();

                    View.RenderFilter(true);
                    DoRefreshData(false, false);

                    // Only changes made by the user are reported to analytics; the call from Start
                    // passes false.
                    if (userGenerated) {
                        TalrolioApp.ViewPlatform.Analytics.TrackFilter("Program", programFilter.ToString());
                    }
                }
            );
        }

        /// <summary>
        /// Wraps the assignment's own description builder in ExecuteFunction.
        /// </summary>
        public string GenerateDescription(Assignment assignment) {
            return this.ExecuteFunction<string>("GenerateDescription", 
                () => {
                    return assignment.GenerateDescription();
                }
            ); 
        }

        /// <summary>
        /// Records on the server that this assignment's response was downloaded to a calendar. It
        /// returns true only on success, and false when there is no response, when the call fails
        /// or when it throws.
        /// </summary>
        public Task<bool> MarkDownloaded(Assignment assignment, string calendar_id) {
            return this.ExecuteFunctionAsync<bool>("MarkDownloaded", 
                async () => {
                    try {
                        if (assignment.assignment_response != null) {
                            // Mark device downloaded on assignment assignment_resopnse.
                            if (string.IsNullOrEmpty(assignment.assignment_response.calendar_id)) {
                                assignment.assignment_response.calendar_id = calendar_id;
                            }

                            var result = await TalrolioApp.AssignmentMarkDownloadedAsync(Faction.faction_id, assignment.assignment_response.assignment_response_id, calendar_id);
                            if (result.IsSuccess()) {
                                // On success sequence_invalid is cleared locally, matching the new
                                // download state.
                                assignment.assignment_response.sequence_invalid = false;
                                return true;
                            }
                        }

                        return false;
                    }
                    catch (Exception ex) {
                        this.LogError(ex, "");
                        return false;
                    }
                }
            );
        }
    }
}
