/*
 * Loads and edits the remarks and replies of one occasion as a list the view binds to, oldest
 * first. A refresh either pages until a requested remark is found or reads the first page. Earlier
 * pages come in through PreProcessMoreData. Each loaded page passes through a pre-processing step
 * before reaching the base list. That step wraps plain-text entries as single markdown sections
 * and adds placeholder rows: a "no data" row for an empty result and a "load previous" row when
 * the server reports more. CleanData strips those placeholders again before new pages or newly
 * created remarks are merged into Data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Talrolio.SDK;
using Talrolio.SDK.Models;

using Newtonsoft.Json;




namespace Talrolio.Native
{ 
    public class OccasionRemarkViewModel : BaseDataListViewModel<OccasionRemark>
    {
        /// <summary>
        /// Marker values for ui_token on synthetic rows that are not real remarks; CleanData
        /// recognises rows by these exact strings.
        /// </summary>
        public const string LOAD_PREVIOUS_TOKEN = "load_previous";
        public const string NO_DATA_TOKEN = "no_data";

        public OccasionRemarkViewModel(IDataListViewModelView<OccasionRemark> view, Occasion occasion, Guid? targetOccasionRemarkID)
            :
            base(view, "OccasionRemarkViewModel")
        {
            TargetOccasionRemarkID = targetOccasionRemarkID;

            Occasion = occasion;
            // Evaluated once at construction, so CanDelete keeps using this value even if the
            // current account's roles change later.
            IsManager = Container.TalrolioApp.CurrentAccount.IsFactionManager(Occasion.faction_id);
        }

        public string Text_ReplyingTo => this.TalrolioApp.GetLocalizedText(I18NToken.ReplyingTo, "Replying To {0}");
        public string Text_Title => this.TalrolioApp.GetLocalizedText(I18NToken.OccasionRemarks, "Remarks").ToUpper();        
        public string Text_Send => this.TalrolioApp.GetLocalizedText(I18NToken.Send, "Send");
        public string Text_WriteAComment => this.TalrolioApp.GetLocalizedText(I18NToken.WriteComment, "Write a Remark..");

        public Occasion Occasion { get; set; }

        /// <summary>
        /// Set to 0 on refresh and on create, and to the number of rows in the page just prepended
        /// by PreProcessMoreData, including its "load previous" row.
        /// </summary>
        public int RecentPreviousIndex { get; set; }

        public bool IsManager { get; set; }

        /// <summary>
        /// Only the first refresh uses this; PreProcessData clears it, so later refreshes fall back
        /// to reading from skip 0.
        /// </summary>
        public Guid? TargetOccasionRemarkID { get; set; }

        public override int ScrollThresholdCount => TalrolioApp.AppConfig.Comment.ScrollThresholdCount;
        public override int ScrollThresholdSize => TalrolioApp.AppConfig.Comment.ScrollThresholdSize;
        public int PageSize => TalrolioApp.AppConfig.Comment.PageSize;

        protected override Task PerformRefreshData(RequestToken requestToken, bool force)
        {
            return ExecuteFunction(
                nameof(PerformRefreshData),
                () =>
                {
                    // When a target remark is set, the app keeps fetching pages of PageSize until
                    // that remark is included, so it is present in the bound list.
                    if (TargetOccasionRemarkID.HasValue)
                    {
                        return TalrolioApp.OccasionRemarksGetUntilFoundAsync(requestToken, Occasion.faction_id, Occasion.occasion_id, TargetOccasionRemarkID.Value, PageSize, PreProcessData);
                    }
                    else
                    {
                        return TalrolioApp.OccasionRemarksGetAsync(requestToken, Occasion.faction_id, Occasion.occasion_id, 0, PageSize, PreProcessData);
                    }
                }
            );
        }

        protected override Task PerformGetMoreData(RequestToken requestToken, int skip)
        {
            return ExecuteFunction(
                nameof(PerformRefreshData),
                () =>
                {
                    return TalrolioApp.OccasionRemarksGetAsync(requestToken, Occasion.faction_id, Occasion.occasion_id, skip, PageSize, PreProcessMoreData);
                }
            );
        }

        /// <summary>
        /// Walks backwards so RemoveAt never shifts an index not yet visited. Example:
        /// [load_previous, A, no_data] becomes [A] when keepLoadMore is false and [load_previous,
        /// A] when true. Rows with a blank ui_token are always kept.
        /// </summary>
        protected void CleanData(List<OccasionRemark> data, bool keepLoadMore)
        {
            ExecuteMethod(
                nameof(CleanData),
                () =>
                {
                    if (data != null)
                    {
                        for (int i=data.Count-1; i >= 0; --i)
                        {
                            if (false == string.IsNullOrWhiteSpace(data[i].ui_token))
                            {
                                if(data[i].ui_token == NO_DATA_TOKEN)
                                {
                                    data.RemoveAt(i);
                                }
                                else if (false == keepLoadMore && data[i].ui_token == LOAD_PREVIOUS_TOKEN)
                                {
                                    data.RemoveAt(i);
                                }
                            }
                        }
                    }
                }
            );
        }

        protected void PreProcessData(RequestToken requestToken, ListResult<OccasionRemark> data)
        {
            ExecuteMethod(
                nameof(PreProcessData),
                () =>
                {
                    if (data != null && data.items != null)
                    {
                        foreach (var item in data.items)
                        {
                            if (item.is_markdown == false)
                            {
                                // cast not possible, so it needs to be created
                                item.sections = new List<MarkdownSection>() { new MarkdownSection() { kind = MarkdownSectionKind.Markdown, text = item.text }, };
                            }

                            if (item.replies != null && item.replies.items != null)
                            {
                                foreach (var reply in item.replies.items)
                                {
                                    if (reply.is_markdown == false)
                                    {
                                        // cast not possible, so it needs to be created
                                        reply.sections = new List<MarkdownSection>() { new MarkdownSection() { kind = MarkdownSectionKind.Markdown, text = reply.text }, };
                                    }
                                }
                            }
                        }

                        TargetOccasionRemarkID = null;

                        // An empty page gets a single "no data" row so the list has something to
                        // show.
                        if (data.items.Count == 0)
                        {
                            // The fixed year-2000 stamp makes the synthetic row sort before any
                            // later-stamped remark in the OrderBy below.
                            data.items.Add(new OccasionRemark { ui_token = NO_DATA_TOKEN, stamp_utc = new DateTime(2000, 1, 1) });
                        }

                        // The "load previous" row is added at index 0 with the same early stamp,
                        // so after sorting it stays ahead of real remarks whose stamps are later.
                        if (data.stepping?.more == true)
                        {
                            data.items.Insert(0, new OccasionRemark { ui_token = LOAD_PREVIOUS_TOKEN, stamp_utc = new DateTime(2000, 1, 1) });
                        }

                        data.items = data.items.OrderBy(x => x.stamp_utc).ToList();
                    }

                    // Also runs when data or its items are null; OnDataRetrieved then receives the
                    // result unchanged.
                    RecentPreviousIndex = 0;                    
                    
                    OnDataRetrieved(requestToken, data);
                }
            );
        }

        protected void PreProcessMoreData(RequestToken requestToken, ListResult<OccasionRemark> data)
        {
            ExecuteMethod(
                nameof(PreProcessMoreData),
                () =>
                {
                    // Placeholders are removed from both the new page and the current list, so the
                    // merged list holds at most the one "load previous" row added below.
                    CleanData(data.items, false);
                    CleanData(Data, false);

                    foreach (var item in data.items)
                    {
                        if (item.is_markdown == false)
                        {
                            // cast not possible, so it needs to be created
                            item.sections = new List<MarkdownSection>() { new MarkdownSection() { kind = MarkdownSectionKind.Markdown, text = item.text }, };
                        }

                        if (item.replies != null && item.replies.items != null)
                        {
                            foreach (var reply in item.replies.items)
                            {
                                if (reply.is_markdown == false)
                                {
                                    // cast not possible, so it needs to be created
                                    reply.sections = new List<MarkdownSection>() { new MarkdownSection() { kind = MarkdownSectionKind.Markdown, text = reply.text }, };
                                }
                            }
                        }
                    }

                    if (data.stepping?.more == true)
                    {
                        data.items.Insert(0, new OccasionRemark { ui_token = LOAD_PREVIOUS_TOKEN, stamp_utc = new DateTime(2000, 1, 1) });
                    }

                    // Counts the prepended rows including the marker. Example: 10 fetched remarks
                    // plus a marker gives 11.
                    RecentPreviousIndex = data.items.Count;

                    // The swap hands the previously shown list to OnMoreDataRetrieved as the
                    // result items, while Data becomes the newly fetched page sorted by stamp.
                    var source_data = data.items;                    

                    data.items = Data;
                    Data = source_data;

                    Data = Data.OrderBy(x => x.stamp_utc).ToList();

                    OnMoreDataRetrieved(requestToken, data);
                }
            );
        }

        public bool CanDelete(OccasionRemark remark)
        {
            return ExecuteFunction(
                nameof(CanDelete),
                () =>
                {
                    // A manager may delete any remark; anyone else may delete only remarks whose
                    // account_id matches theirs.
                    return IsManager || remark.account_id == TalrolioApp.CurrentAccount.account_id;
                }
            );
        }

        public bool CanDelete(OccasionRemarkReply remark)
        {
            return ExecuteFunction(
                nameof(CanDelete),
                () =>
                {
                    return IsManager || remark.account_id == TalrolioApp.CurrentAccount.account_id;
                }
            );
        }

        /// <summary>
        /// Passing occasion_remark creates a reply under that remark; passing null creates a new
        /// top-level remark. The server result is returned either way, so callers can inspect a
        /// failure, which leaves Data untouched.
        /// </summary>
        public Task<ActionResult> CreateRemark(string text, OccasionRemark occasion_remark = null)
        {
            return ExecuteFunctionAsync<ActionResult>(
                nameof(CreateRemark),
                async () =>
                {
                    if (occasion_remark != null)
                    {
                        var create_item = new OccasionRemarkReply()
                        {
                            occasion_remark_reply_id = Guid.NewGuid(),
                            occasion_remark_id = occasion_remark.occasion_remark_id,
                            account_id = TalrolioApp.CurrentAccount.account_id,
                            faction_id = Occasion.faction_id,
                            stamp_utc = DateTime.UtcNow,
                            payload = text,
                            is_markdown = true,
                        };

                        var reply_result = await TalrolioApp.OccasionRemarkReplyCreateAsync(Occasion.faction_id, create_item);

                        if(reply_result.IsSuccess())
                        {
                            // The reply's author is filled locally by serialising the current
                            // account to JSON and reading it back as AccountSimple, copying
                            // properties whose names match.
                            reply_result.item.account = JsonConvert.DeserializeObject<AccountSimple>(JsonConvert.SerializeObject(TalrolioApp.CurrentAccount));

                            // Removes a "no data" row but keeps "load previous", so the list can
                            // still reach older remarks.
                            CleanData(Data, true);

                            if (occasion_remark.replies == null)
                            {
                                occasion_remark.replies = new ListResult<OccasionRemarkReply>();
                            }
                            // The reply is attached in place to the remark object already held in
                            // Data, so rebinding Data shows it without a refetch.
                            occasion_remark.replies.items.Add(reply_result.item);

                            RecentPreviousIndex = 0;
                            View.BindData(true, Data);
                        }                        

                        return reply_result;
                    }
                    else
                    {
                        var create_item = new OccasionRemark()
                        {
                            occasion_remark_id = Guid.NewGuid(),
                            occasion_id = Occasion.occasion_id,
                            account_id = TalrolioApp.CurrentAccount.account_id,
                            stamp_utc = DateTime.UtcNow,
                            payload = text,
                            is_markdown = true,
                        };
                        var remark_result = await TalrolioApp.OccasionRemarkCreateAsync(Occasion.faction_id, create_item);

                        if (remark_result.IsSuccess())
                        {
                            remark_result.item.account = JsonConvert.DeserializeObject<AccountAuthor>(JsonConvert.SerializeObject(TalrolioApp.CurrentAccount));

                            CleanData(Data, true);
                            // The new remark is appended at the end, the newest position in the
                            // oldest-first order, without re-sorting.
                            Data.Add(remark_result.item);
                            RecentPreviousIndex = 0;
                            View.BindData(true, Data);

                            // Only top-level remarks raise the occasion's remark count; replies
                            // leave it unchanged.
                            ++Occasion.remark_total;
                        }

                        return remark_result;
                    }
                }
            );
        }
    }
}
