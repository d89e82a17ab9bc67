/*
 * Loads and pages the comments of one feed item into a list, and lets the user add new comments to
 * it. Refresh and paging calls fetch comments and hand each page to PreProcessData or
 * PreProcessMoreData. Those turn plain-text comments into one text section and add marker rows for
 * the detail header, a load-previous row or an empty state. CleanData strips those markers again
 * before a page is merged or a new comment is appended. A target comment ID, when given, makes the
 * first refresh page through the comments until that comment is found.
 */
using Talrolio.SDK;
using Talrolio.SDK.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Talrolio.Native
{
    public class CommentViewModel : BaseDataListViewModel<Comment>
    {
        /// <summary>
        /// Marker values stored in ui_token of placeholder comments that stand for non-comment
        /// rows; CleanData leaves any comment with a blank ui_token alone.
        /// </summary>
        public const String DETAIL_TOKEN = "detail";
        public const String LOAD_PREVIOUS_TOKEN = "load_previous";
        public const String NO_DATA_TOKEN = "no_data";

        public CommentViewModel(IDataListViewModelView<Comment> view, FeedItem feedItem, bool includeDetail, Guid? targetCommentID) : base(view, "CommentViewModel")
        {
            TargetCommentID = targetCommentID;
            FeedItem = feedItem;
            IncludeDetail = includeDetail;

            // Computed once here from the feed item's faction; CanDelete relies on it.
            IsManager = Container.TalrolioApp.CurrentAccount.IsFactionManager(FeedItem.faction_id);
        }

        public string Text_Title { get { return TalrolioApp.GetLocalizedText(I18NToken.Comments, "Comments").ToUpper(); } }
        public string Text_Send { get { return TalrolioApp.GetLocalizedText(I18NToken.Send, "Send"); } }
        public string Text_WriteAComment { get { return TalrolioApp.GetLocalizedText(I18NToken.WriteAComment, "Write a Comment.."); } }

        public FeedItem FeedItem { get; set; }
        public int RecentPreviousIndex { get; set; }
        public bool IsManager { get; set; }
        public bool IncludeDetail { get; set; }
        public Guid? TargetCommentID { get; set; }


        public override int ScrollThresholdCount { get { return TalrolioApp.AppConfig.Comment.ScrollThresholdCount; } }
        public override int ScrollThresholdSize { get { return TalrolioApp.AppConfig.Comment.ScrollThresholdSize; } }

        public int PageSize { get { return TalrolioApp.AppConfig.Comment.PageSize; } }

        protected override Task PerformRefreshData(RequestToken requestToken, bool force)
        {
            return ExecuteFunction(nameof(PerformRefreshData), () =>
            {
                // TargetCommentID is cleared in PreProcessData, so only the first refresh after
                // construction takes this branch; later refreshes load from offset 0.
                if (TargetCommentID.HasValue)
                {
                    return TalrolioApp.CommentsGetUntilFoundAsync(requestToken, FeedItem.faction_id, FeedItem.feed_item_id, TargetCommentID.Value, PageSize, PreProcessData, null);
                }
                else
                {
                    return TalrolioApp.CommentsGetAsync(requestToken, FeedItem.faction_id, FeedItem.feed_item_id, 0, PageSize, PreProcessData, null);
                }
            });
        }

        protected override Task PerformGetMoreData(RequestToken requestToken, int skip)
        {
            return ExecuteFunction(nameof(PerformRefreshData), () =>
            {
                return TalrolioApp.CommentsGetAsync(requestToken, FeedItem.faction_id, FeedItem.feed_item_id, skip, PageSize, PreProcessMoreData, null);
            });
        }

        /// <summary>
        /// Walks backwards so RemoveAt does not shift items still to be checked. NO_DATA rows are
        /// always removed; detail and load-previous rows go only when their keep flag is false.
        /// Example: CreateComment passes true, true, so only the empty-state row is dropped before
        /// the new comment is added.
        /// </summary>
        protected void CleanData(List<Comment> data, bool keepLoadMore, bool keepDetail)
        {
            ExecuteMethod(nameof(CleanData), () =>
            {
                if (data != null)
                {
                    for (int x = data.Count - 1; x >= 0; x--)
                    {
                        if (!String.IsNullOrWhiteSpace(data[x].ui_token))
                        {
                            if (data[x].ui_token == NO_DATA_TOKEN)
                            {
                                data.RemoveAt(x);
                            }
                            else if (!keepDetail && data[x].ui_token == DETAIL_TOKEN)
                            {
                                data.RemoveAt(x);
                            }
                            else if (!keepLoadMore && data[x].ui_token == LOAD_PREVIOUS_TOKEN)
                            {
                                data.RemoveAt(x);
                            }
                        }
                    }
                }
            });
        }

        protected void PreProcessData(RequestToken requestToken, ListResult<Comment> data)
        {
            ExecuteMethod(nameof(PreProcessData), () =>
            {
                if ((data != null) && (data.items != null))
                {
                    foreach (var comment in data.items)
                    {
                        // Plain-text comments are given one text section holding their raw text,
                        // so they carry sections like markdown comments.
                        if (!comment.is_markdown)
                        {
                            comment.sections = new List<MarkdownSection>() {
                                new MarkdownSection()
                                {
                                    kind = MarkdownSectionKind.text,
                                    text = comment.text
                                }
                            };
                        }
                    }

                    // Cleared after the first page arrives so later refreshes skip the until-found
                    // search.
                    TargetCommentID = null;

                    // Markers get a fixed early stamp so the ascending sort below keeps them ahead
                    // of comments stamped later. OrderBy is stable, so markers with equal stamps
                    // keep insertion order: detail, then load-previous, then no-data.
                    if (data.items.Count == 0)
                    {
                        data.items.Add(new Comment() { ui_token = NO_DATA_TOKEN, stamp_utc = new DateTime(2000, 1, 1) });
                    }
                    if ((data.stepping != null) && (data.stepping.more))
                    {
                        data.items.Insert(0, new Comment() { ui_token = LOAD_PREVIOUS_TOKEN, stamp_utc = new DateTime(2000, 1, 1) });
                    }
                    if (IncludeDetail)
                    {
                        data.items.Insert(0, new Comment() { ui_token = DETAIL_TOKEN, stamp_utc = new DateTime(2000, 1, 1) });
                    }

                    data.items = data.items.OrderBy(x => x.stamp_utc).ToList();
                }

                // Zero after a full load; PreProcessMoreData sets it to the size of the page it
                // loaded.
                RecentPreviousIndex = 0;
                OnDataRetrieved(requestToken, data);
            });
        }

        protected void PreProcessMoreData(RequestToken requestToken, ListResult<Comment> data)
        {
            ExecuteMethod(nameof(PreProcessMoreData), () =>
            {
                // Markers are stripped from both the new page and the current list before fresh
                // ones are added, so the list ends with at most one detail and one load-previous
                // row.
                CleanData(data.items, false, false);
                CleanData(Data, false, false);

                foreach (var comment in data.items)
                {
                    if (!comment.is_markdown)
                    {
                        comment.sections = new List<MarkdownSection>() {
                            new MarkdownSection()
                            {
                                kind = MarkdownSectionKind.text,
                                text = comment.text
                            }
                        };
                    }
                }
                if ((data.stepping != null) && (data.stepping.more))
                {
                    data.items.Insert(0, new Comment() { ui_token = LOAD_PREVIOUS_TOKEN, stamp_utc = new DateTime(2000, 1, 1) });
                }
                if (IncludeDetail)
                {
                    data.items.Insert(0, new Comment() { ui_token = DETAIL_TOKEN, stamp_utc = new DateTime(2000, 1, 1) });
                }

                // Counts the new page including its markers, e.g. 20 comments plus detail and
                // load-previous rows gives 22.
                RecentPreviousIndex = data.items.Count;
                // After the swap, Data holds only the new page with its markers, sorted by stamp,
                // while the result passed to OnMoreDataRetrieved carries the previously shown,
                // marker-free items.
                var swap = data.items;
                data.items = Data;
                Data = swap;
                Data = Data.OrderBy(x => x.stamp_utc).ToList();

                OnMoreDataRetrieved(requestToken, data);
            });
        }

        public bool CanDelete(Comment comment)
        {
            return ExecuteFunction(nameof(CanDelete), () =>
            {
                // Managers of the feed item's faction may delete any comment; other users only
                // their own.
                return IsManager || (comment.account_id == TalrolioApp.CurrentAccount.account_id);
            });
        }

        public Task<ItemResult<Comment>> CreateComment(string text)
        {
            return ExecuteFunctionAsync(nameof(CreateComment), async () =>
            {
                // Built on the client with a new ID and the current time, and sent as markdown
                // made from the raw text.
                var comment = new Comment()
                {
                    comment_id = Guid.NewGuid(),
                    feed_item_id = FeedItem.feed_item_id,
                    account_id = TalrolioApp.CurrentAccount.account_id,
                    stamp_utc = DateTime.UtcNow,
                    payload = text,
                    is_markdown = true
                };
                var result = await TalrolioApp.CommentCreateAsync(FeedItem.faction_id, comment, null);
                if (result.IsSuccess())
                {
                    // Copies the current account into an author by a JSON round trip, and sets
                    // it on the returned item added to the list.
                    result.item.account = Newtonsoft.Json.JsonConvert.DeserializeObject<AccountAuthor>(Newtonsoft.Json.JsonConvert.SerializeObject(TalrolioApp.CurrentAccount));
                    // Only the empty-state row is removed; the new comment is appended without
                    // re-sorting and the view is rebound with the whole list.
                    CleanData(Data, true, true);
                    Data.Add(result.item);
                    RecentPreviousIndex = 0;
                    View.BindData(true, Data);
                    // The feed item's comment count is raised locally, and only on success.
                    FeedItem.comments++;
                }
                return result;
            });
        }
    }
}
