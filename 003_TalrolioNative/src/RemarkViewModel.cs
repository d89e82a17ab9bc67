/*
 * Shows a bulletin's remarks as one list that mixes real remarks with marker rows told apart by
 * ui_token: detail, load-previous and no-data. A refresh fetches the first page, or every remark
 * up to TargetRemarkID when one is set, and get-more fetches further pages by skip. Both callbacks
 * wrap non-markdown text in one text MarkdownSection and add marker rows stamped 2000-01-01, so
 * sorting by stamp_utc puts them ahead of remarks dated later. CreateRemark posts a remark and, on
 * success, appends it to Data and rebinds the view.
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
    public class RemarkViewModel : BaseDataListViewModel<Remark>
    {
        /// <summary>
        /// These ui_token values mark rows that are not remarks. CleanData finds and removes them
        /// by these values.
        /// </summary>
        public const String DETAIL_TOKEN = "detail";
        public const String LOAD_PREVIOUS_TOKEN = "load_previous";
        public const String NO_DATA_TOKEN = "no_data";

        public String Text_Title
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.Comments, "Remarks").ToUpper();
            }
        }

        public String Text_Send
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.Send, "Send");
            }
        }

        public String Text_WriteAComment
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.WriteAComment, "Write a Remark..");
            }
        }

        public Bulletin Bulletin { get; set; }

        /// <summary>
        /// Set to 0 after a refresh or a create. After get-more it holds the number of rows in the
        /// fetched page, markers included.
        /// </summary>
        public Int32 RecentPreviousIndex { get; set; }

        public Boolean IsManager { get; set; }

        public Boolean IncludeDetail { get; set; }

        public Guid? TargetRemarkID { get; set; }

        public override Int32 ScrollThresholdCount
        {
            get
            {
                return TalrolioApp.AppConfig.Comment.ScrollThresholdCount;
            }
        }

        public override Int32 ScrollThresholdSize
        {
            get
            {
                return TalrolioApp.AppConfig.Comment.ScrollThresholdSize;
            }
        }

        public Int32 PageSize
        {
            get
            {
                return TalrolioApp.AppConfig.Comment.PageSize;
            }
        }

        public RemarkViewModel(IDataListViewModelView<Remark> view, Bulletin bulletin, Boolean includeDetail, Guid? targetRemarkID)
                : base(view, "RemarkViewModel")
        {
            TargetRemarkID = targetRemarkID;
            Bulletin = bulletin;
            IncludeDetail = includeDetail;
            // The manager check uses the bulletin's faction, and CanDelete relies on it.
            IsManager = Container.TalrolioApp.CurrentAccount.IsFactionManager(Bulletin.faction_id);
        }

        protected override Task PerformRefreshData(RequestToken requestToken, Boolean force)
        {
            return ExecuteFunction<Task<Boolean>>("PerformRefreshData", delegate
            {
                // With a target, the fetch runs up to that remark. Otherwise it takes the first
                // page from skip 0. Both report through PreProcessData.
                if (TargetRemarkID.HasValue)
                {
                    return TalrolioApp.RemarksGetUntilAsync(requestToken, Bulletin.faction_id, Bulletin.bulletin_id, TargetRemarkID.Value, PageSize, PreProcessData);
                }
                else
                {
                    return TalrolioApp.RemarksGetAsync(requestToken, Bulletin.faction_id, Bulletin.bulletin_id, 0, PageSize, PreProcessData);
                }
            });
        }

        protected override Task PerformGetMoreData(RequestToken requestToken, Int32 skip)
        {
            return ExecuteFunction<Task<Boolean>>("PerformRefreshData", delegate
                {
                    return TalrolioApp.RemarksGetAsync(requestToken, Bulletin.faction_id, Bulletin.bulletin_id, skip, PageSize, PreProcessMoreData);
                });
        }

        protected void CleanData(List<Remark> data, Boolean keepLoadMore, Boolean keepDetail)
        {
            ExecuteMethod("CleanData", () =>
                {
                    if (data != null)
                    {
                        // The loop runs backwards so that RemoveAt never skips the next row.
                        // No-data rows are always removed, while detail and load-previous rows are
                        // removed only when their keep flag is false. Rows without a ui_token are
                        // kept.
                        for (Int32 i = data.Count - 1; i >= 0; i--)
                        {
                            if (!String.IsNullOrWhiteSpace(data[i].ui_token))
                            {
                                if (data[i].ui_token == NO_DATA_TOKEN)
                                {
                                    data.RemoveAt(i);
                                }
                                else if (!keepDetail && data[i].ui_token == DETAIL_TOKEN)
                                {
                                    data.RemoveAt(i);
                                }
                                else if (!keepLoadMore && data[i].ui_token == LOAD_PREVIOUS_TOKEN)
                                {
                                    data.RemoveAt(i);
                                }
                            }
                        }
                    }
                });
        }

        protected void PreProcessData(RequestToken requestToken, ListResult<Remark> data)
        {
            ExecuteMethod("PreProcessData", () =>
                {
                    if (data != null && data.items != null)
                    {
                        foreach (Remark remark in data.items)
                        {
                            // A non-markdown remark gets a single text section holding its raw
                            // text.
                            if (!remark.is_markdown)
                            {
                                remark.sections = new List<MarkdownSection>()
                                {
                                    new MarkdownSection()
                                    {
                                        kind = MarkdownSectionKind.text,
                                        text = remark.text,
                                    },
                                };
                            }
                        }

                        // The target is used once. Later refreshes fetch the plain first page.
                        TargetRemarkID = null;

                        if (data.items.Count == 0)
                        {
                            // Example: an empty page with more=true and IncludeDetail set gets
                            // no_data, then load_previous and then detail, each inserted at index
                            // 0. All three share the same stamp, and LINQ OrderBy is stable, so
                            // they stay in the order detail, load_previous, no_data.
                            data.items.Add(new Remark()
                                {
                                    ui_token = NO_DATA_TOKEN,
                                    stamp_utc = new DateTime(2000, 1, 1),
                                });
                        }

                        if (data.stepping != null && data.stepping.more)
                        {
                            data.items.Insert(0, new Remark()
                                {
                                    ui_token = LOAD_PREVIOUS_TOKEN,
                                    stamp_utc = new DateTime(2000, 1, 1),
                                });
                        }

                        if (IncludeDetail)
                        {
                            data.items.Insert(0, new Remark()
                                {
                                    ui_token = DETAIL_TOKEN,
                                    stamp_utc = new DateTime(2000, 1, 1),
                                });
                        }

                        data.items = data.items.OrderBy(x => x.stamp_utc).ToList();
                    }
                    // The index is reset and OnDataRetrieved is called even when data or its items
                    // are null.
                    RecentPreviousIndex = 0;
                    OnDataRetrieved(requestToken, data);
                });
        }

        protected void PreProcessMoreData(RequestToken requestToken, ListResult<Remark> data)
        {
            ExecuteMethod("PreProcessMoreData", () =>
                {
                    // Markers are stripped from both the new page and the current Data, so the
                    // detail and load-previous rows added next do not appear twice.
                    CleanData(data.items, false, false);
                    CleanData(Data, false, false);

                    foreach (Remark remark in data.items)
                    {
                        if (!remark.is_markdown)
                        {
                            remark.sections = new List<MarkdownSection>()
                                {
                                    new MarkdownSection()
                                    {
                                        kind = MarkdownSectionKind.text,
                                        text = remark.text,
                                    },
                                };
                        }
                    }

                    // Only the new page gets markers here. A no-data row is not added to more-data
                    // results.
                    if (data.stepping != null && data.stepping.more)
                    {
                        data.items.Insert(0, new Remark()
                            {
                                ui_token = LOAD_PREVIOUS_TOKEN,
                                stamp_utc = new DateTime(2000, 1, 1),
                            });
                    }

                    if (IncludeDetail)
                    {
                        data.items.Insert(0, new Remark()
                            {
                                ui_token = DETAIL_TOKEN,
                                stamp_utc = new DateTime(2000, 1, 1),
                            });
                    }

                    // Example: 20 remarks with more=true and IncludeDetail set give 22.
                    RecentPreviousIndex = data.items.Count;

                    // After the swap, Data holds the new page with its markers, sorted by
                    // stamp_utc, and the data passed on carries the cleaned rows Data held before.
                    List<Remark> existingData = data.items;
                    data.items = Data;
                    Data = existingData;

                    Data = Data.OrderBy(x => x.stamp_utc).ToList();
                    OnMoreDataRetrieved(requestToken, data);
                });
        }

        public Boolean CanDelete(Remark remark)
        {
            return ExecuteFunction<Boolean>("CanDelete", () =>
                {
                    // Managers may delete any remark, and other users only their own.
                    return IsManager || remark.account_id == TalrolioApp.CurrentAccount.account_id;
                });
        }

        public Task<ItemResult<Remark>> CreateRemark(String text)
        {
            return ExecuteFunctionAsync<ItemResult<Remark>>("CreateRemark", async () =>
                {
                    // The id and UTC stamp are made on the client. The text goes in payload with
                    // is_markdown true, so the wrap step would leave it as it is.
                    Remark remark = new Remark()
                        {
                            remark_id = Guid.NewGuid(),
                            bulletin_id = Bulletin.bulletin_id,
                            account_id = TalrolioApp.CurrentAccount.account_id,
                            stamp_utc = DateTime.UtcNow,
                            payload = text,
                            is_markdown = true,
                        };
                    ItemResult<Remark> result = await TalrolioApp.RemarkCreateAsync(Bulletin.faction_id, remark);

                    if (result.IsSuccess())
                    {
                        // Serializing CurrentAccount and reading it back as AccountAuthor gives
                        // the new remark an author object without a separate fetch.
                        result.item.account = JsonConvert.DeserializeObject<AccountAuthor>(JsonConvert.SerializeObject(TalrolioApp.CurrentAccount));
                        // The no-data row is dropped and the other markers stay. The new remark is
                        // appended at the end and the list is not re-sorted.
                        CleanData(Data, true, true);
                        Data.Add(result.item);
                        RecentPreviousIndex = 0;
                        View.BindData(true, Data);
                        // The total goes up only on success. A failed result is returned to the
                        // caller with no local changes.
                        Bulletin.remark_total++;
                    }

                    return result;
                });
        }
    }
}
