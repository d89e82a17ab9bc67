/*
 * Builds a day-by-day schedule of one program's assignments and lets the user accept that program.
 * A refresh asks for every assignment in one call, so load-more does nothing and returns false.
 * Both OnDataRetrieved overrides drop stale responses, copy the items into Data, update paging
 * state and rebuild UIData before binding Data to the view. PrepareUIDataSchedule turns the
 * assignments into header, text and divider rows. Depending on FlattenData, those rows are either
 * nested under day headers or laid out in one flat list.
 */
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Collections.Generic;
using System.Threading.Tasks;

using Talrolio.SDK;
using Talrolio.SDK.Models;
using Newtonsoft.Json;

namespace Talrolio.Native
{
    public class ProgramAssignmentsViewModel : BaseDataListViewModel<Assignment>
    {
        public ProgramAssignmentsViewModel(IDataListViewModelView<Assignment> view, FactionPublic faction, Program program, bool flattenData) : base(view, "ProgramAssignmentsViewModel")
        {
            Program = program;
            Faction = faction;
            FlattenData = flattenData;
            // UIData starts empty, so the view can read it before the first load completes.
            UIData = new List<Assignment>();
        }

        /// <summary>
        /// These are the ui_token values that mark rows made up for display: a plain text line, a
        /// day header, and a separator between two assignments.
        /// </summary>
        public const string TOKEN_TEXT = "text";
        public const string TOKEN_HEADER = "header";
        public const string TOKEN_DIVIDER = "divider";

        public string Text_Title
        {
            get
            {
                string text = TalrolioApp.GetLocalizedText(I18NToken.program_id_schedule, "{0} Schedule");
                return String.Format(text, Faction.naming.program);
            }
        }

        public string Text_NoAssignments
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.nothing_assigned, "None Assigned");
            }
        }

        public string Text_AcceptedTitle
        {
            get
            {
                string text = TalrolioApp.GetLocalizedText(I18NToken.program_id_started, "{0} Started");
                return String.Format(text, Faction.naming.program);
            }
        }

        public string Text_AcceptedMessage
        {
            get
            {
                string text = TalrolioApp.GetLocalizedText(I18NToken.program_sched_started_msg, "The {0} has been scheduled and your {1} will appear in the 'current' tab.");
                return String.Format(text, Faction.naming.program, Faction.naming.assignments);
            }
        }

        public Program Program { get; set; }

        public FactionPublic Faction { get; set; }

        /// <summary>
        /// When true, every row goes straight into UIData and no header rows are added to it. When
        /// false, UIData holds only header rows, and each header's ui_children holds that day's
        /// rows.
        /// </summary>
        public Boolean FlattenData { get; set; }

        public List<Assignment> UIData { get; set; }

        public override Int32 ScrollThresholdCount
        {
            get
            {
                return TalrolioApp.AppConfig.Assignments.ScrollThresholdCount;
            }
        }

        public override Int32 ScrollThresholdSize
        {
            get
            {
                return TalrolioApp.AppConfig.Assignments.ScrollThresholdSize;
            }
        }

        protected override async Task PerformRefreshData(RequestToken requestToken, Boolean force)
        {
            await ExecuteFunction(nameof(PerformRefreshData),
                () =>
            {
                // Passing Int32.MaxValue as the count fetches all assignments at once, which is
                // why PerformGetMoreData has nothing further to load.
                return TalrolioApp.AssignmentsGetByProgramAsync(requestToken,
                                                             Faction.faction_id,
                                                             Program.program_id,
                                                             0,
                                                             Int32.MaxValue,
                                                             delegate (RequestToken _sum_rt, ListResult<Assignment> _sum_ret)
                                                             {
                    // Success callback
                    OnDataRetrieved(_sum_rt, _sum_ret);
                });
            });
        }

        protected override async Task PerformGetMoreData(RequestToken requestToken, Int32 skip)
        {
            await ExecuteFunction(nameof(PerformRefreshData),
                () =>
            {
                return Task.FromResult(false);
            });
        }

        protected override void OnDataRetrieved(RequestToken requestToken, ListResult<Assignment> data)
        {
            ExecuteMethod(nameof(OnDataRetrieved),
                () =>
            {
                // A newer refresh has replaced the tracker token, so this response is stale. It
                // returns without touching Data, UIData or the view.
                if (DataTrackerRefresh != requestToken)
                {
                    return;
                }
                Data = new List<Assignment>(data.items);
                PagingStartedUtc = DataTrackerPagingStarted;
                if (data != null && data.stepping != null)
                {
                    HasMoreData = data.stepping.more;
                    NextStart = (Int32)data.stepping.skip;
                }
                // Paging is applied after stepping, so when a result carries both, paging's values
                // win. For example, total_pages 3 and current_page 1 give HasMoreData true and
                // NextStart 2.
                if (data != null && data.paging != null)
                {
                    HasMoreData = (data.paging.total_pages > data.paging.current_page);
                    NextStart = (Int32)(data.paging.current_page + 1);
                    ShowNoData = (Data.Count == 0);
                }
                // UIData is rebuilt before BindData, so the schedule rows are current when the
                // view is told to redraw.
                PrepareUIDataSchedule(data.items);
                DataViewModelView.BindData(true, Data);
            });
        }

        /// <summary>
        /// This overload does the same work as the one above; its live_data flag is not read.
        /// </summary>
        protected override void OnDataRetrieved(RequestToken requestToken, Boolean live_data, ListResult<Assignment> data)
        {
            ExecuteMethod(nameof(OnDataRetrieved),
                () =>
            {
                if (DataTrackerRefresh != requestToken)
                {
                    return;
                }
                Data = new List<Assignment>(data.items);
                PagingStartedUtc = DataTrackerPagingStarted;
                if (data != null && data.stepping != null)
                {
                    HasMoreData = data.stepping.more;
                    NextStart = (Int32)data.stepping.skip;
                }
                if (data != null && data.paging != null)
                {
                    HasMoreData = (data.paging.total_pages > data.paging.current_page);
                    NextStart = (Int32)(data.paging.current_page + 1);
                    ShowNoData = (Data.Count == 0);
                }
                PrepareUIDataSchedule(data.items);
                DataViewModelView.BindData(true, Data);
            });
        }

        protected void PrepareUIDataSchedule(List<Assignment> data)
        {
            ExecuteMethod(nameof(PrepareUIDataSchedule), delegate
            {
                // Each designer day gets exactly one key, even when it has no assignments, so that
                // day can still show a header and a "None Assigned" row.
                SortedDictionary<DateTime, List<Assignment>> dataDayMap = new SortedDictionary<DateTime, List<Assignment>>();
                // The start is converted to local wall-clock time, so the header dates match the
                // device's time zone.
                DateTime execution_start = Program.execution_start.GetValueOrDefault().ToLocalTime().DateTime;
                // Prepare the dictionary of dates and assignments
                for (Int32 i = 0; i < Program.designer.days.Count; i++)
                {
                    // Day i is the start plus i days. With three designer days starting at local
                    // time T, the keys are T, T+1 day and T+2 days.
                    DateTime day_time = execution_start.AddDays(i);
                    dataDayMap[day_time] = new List<Assignment>();
                    // Matching is by day_offset equal to the day index. An assignment whose
                    // day_offset lies outside 0 to days.Count minus 1 matches no key and is left
                    // out of the schedule.
                    foreach (Assignment data_assignment in data)
                    {
                        if (i == data_assignment.day_offset)
                        {
                            // Serializing and deserializing with Json.NET produces a separate
                            // object. Setting ui_header later therefore changes this copy, not the
                            // instance held in Data.
                            Assignment clone_assignment = JsonConvert.DeserializeObject<Assignment>(JsonConvert.SerializeObject(data_assignment));
                            dataDayMap[day_time].Add(clone_assignment);
                        }
                    }
                }
                // Flatten the data for the list
                List<Assignment> di_list = new List<Assignment>();
                Int32 dayCount = dataDayMap.Count;
                Int32 dayCurrent = 0;
                foreach (var di in dataDayMap)
                {
                    dayCurrent += 1;
                    // Prepare the headers
                    Assignment di_header = new Assignment()
                    {
                        ui_token = TOKEN_HEADER,
                        ui_date = di.Key,
                        ui_empty = (di.Value.Count == 0),
                        item_id = (dayCurrent - 1),
                        ui_children = new List<Assignment>()
                    };
                    if (!FlattenData)
                    {
                        di_list.Add(di_header);
                    }
                    // In flat mode, rows are appended to the shared list right after the previous
                    // day's rows. Otherwise they go under this day's header.
                    List<Assignment> uiList = (FlattenData ? di_list : di_header.ui_children);
                    if (di.Value.Count == 0)
                    {
                        Assignment noDetails = new Assignment()
                        {
                            ui_token = TOKEN_TEXT,
                            ui_text = Text_NoAssignments,
                            ui_header = di_header
                        };
                        uiList.Add(noDetails);
                    }
                    else
                    {
                        // Push each item on the list
                        for (Int32 ai = 0; ai < di.Value.Count; ai++)
                        {
                            di.Value[ai].ui_header = di_header;
                            uiList.Add(di.Value[ai]);
                            // A divider goes only between two assignments, never after the last
                            // one. Three assignments give A, divider, B, divider, C.
                            if (ai + 1 < di.Value.Count)
                            {
                                uiList.Add(new Assignment() { ui_token = TOKEN_DIVIDER, ui_header = di_header });
                            }
                        }
                    }
                }
                // UIData is replaced as a whole at the end, never updated in place.
                UIData = di_list;
            });
        }

        public async Task<ActionResult> DoAcceptProgram()
        {
            return await ExecuteFunction(nameof(DoAcceptProgram), delegate
            {
                // Acceptance uses the program's own faction_id rather than Faction. A missing
                // principal_id is sent as its type's default value.
                return TalrolioApp.AcceptProgramAsync(Program.faction_id, Program.program_id, Program.principal_id.GetValueOrDefault());
            });
        }
    }
}
