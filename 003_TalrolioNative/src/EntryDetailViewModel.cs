/*
 * Shows the entries of one forum thread, one page at a time, and lets the user post new entries or
 * replies. A refresh fetches the page that starts at SkipRequest, and a load-more fetches from the
 * skip the caller passes. Only refresh results go through OnDataRetrieved, which adds placeholder
 * entries for the image, the empty text and the pagers before the base class binds them. SetPage
 * turns a page number into SkipRequest and can clear and refetch the list. CreateEntry relies on
 * the Paging and Data that the last refresh left behind to decide whether to append the new entry
 * in place or jump to another page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Newtonsoft.Json;

namespace Talrolio.Native
{
    public class EntryDetailViewModel : BaseDataListViewModel<Entry>
    {
        /// <summary>
        /// Paging holds only a starting value until the first refresh replaces it from the server
        /// response. IsManager is worked out once, here, for the current account.
        /// </summary>
        public EntryDetailViewModel(IEntryDetailView view, Talrolio.SDK.Models.Thread thread, Entry targetEntry, int? targetRank):base(view, "EntryDetailViewModel")
        {
            this.Thread = thread;
            this.Paging = new PagingInfo(0, PageSize, 0, 2, 2);
            this.TargetEntry = targetEntry;
            this.TargetRank = targetRank;
            this.DetailView = view;
            this.IsManager = Container.TalrolioApp.CurrentAccount.IsFactionManager(thread.faction_id);
        }

        #region Text

        public string Text_Thread
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.T0140, "Thread");
            }
        }
        public string Text_RepliedToFormat
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.T0401, "Reply to post by {0}");
            }
        }
        public string Text_Replies
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.T0402, "Replies");
            }
        }
        public string Text_Send
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.T0249, "Send");
            }
        }
        public string Text_WriteAnEntry
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.T0145, "Write an entry..");
            }
        }
        public string Text_SortFollowing
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.T0144, "Following");
            }
        }
        public string Text_NoActivity
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.T0400, "It looks like there are no entries yet.");
            }
        }

        #endregion

        public bool IsManager { get; set; }
        public IEntryDetailView DetailView { get; set; }
        public Entry TargetEntry { get; set; }
        public int? TargetRank { get; set; }
        public SDK.Models.Thread Thread { get; set; }
        public PagingInfo Paging { get; set; }
        /// <summary>
        /// Number of entries the next refresh skips; SetPage sets it to (page - 1) * PageSize.
        /// </summary>
        public long SkipRequest { get; set; }
        /// <summary>
        /// Only set here, by CreateEntry, just before it jumps to another page; nothing in this
        /// class reads it.
        /// </summary>
        public bool ShouldScrollToBottom { get; set; }
        /// <summary>
        /// While this is non-null, CreateEntry posts the new entry as a reply to it. A successful
        /// post clears it through StopReply.
        /// </summary>
        public Entry ReplyingTo { get; set; }


        public override int ScrollThresholdCount
        {
            get
            {
                return TalrolioApp.AppConfig.Entries.ScrollThresholdCount;
            }
        }

        public override int ScrollThresholdSize
        {
            get
            {
                return TalrolioApp.AppConfig.Entries.ScrollThresholdSize;
            }
        }

        public int PageSize
        {
            get
            {
                return TalrolioApp.AppConfig.Entries.PageSize;
            }
        }

        /// <summary>
        /// Placeholder entries are told apart from real ones by ui_token alone, so real entries
        /// must leave ui_token unset or use other values.
        /// </summary>
        public const string TOKEN_TEXT = "text";
        public const string TOKEN_PAGER = "pager";
        public const string TOKEN_IMAGE = "image";

        public override void Start()
        {
            ExecuteMethod(nameof(Start), () =>
            {
                base.Start();
            });
        }

        protected override Task PerformRefreshData(RequestToken requestToken, bool force)
        {
            return ExecuteFunction(nameof(PerformRefreshData), () =>
            {
                // Refresh always starts at SkipRequest and passes the caller's force flag, so the
                // page chosen by SetPage is the one that gets fetched.
                return TalrolioApp.ForumThreadEntriesFetchAsync(requestToken, Thread.faction_id, Thread.topic_id, Thread.thread_id, true, force, SkipRequest, this.PageSize, OnDataRetrieved);
            });
        }

        protected override Task PerformGetMoreData(RequestToken requestToken, int skip)
        {
            return ExecuteFunction(nameof(PerformGetMoreData), () =>
            {
                // More data goes to OnMoreDataRetrieved, so these pages get no image or pager
                // placeholders.
                return TalrolioApp.ForumThreadEntriesFetchAsync(requestToken, Thread.faction_id, Thread.topic_id, Thread.thread_id, false, false, skip, this.PageSize, OnMoreDataRetrieved);
            });
        }

        protected override void OnDataRetrieved(RequestToken requestToken, bool live_data, ListResult<Entry> data)
        {
            ExecuteMethod(nameof(OnDataRetrieved), () =>
            {
                // Copies the items into a new list that this call owns, so the inserts below can
                // change it without touching the collection the fetch handed back.
                data.items = new List<Entry>(data.items);

                if (this.Thread?.image != null)
                {
                    // The image placeholder goes first and counts toward the checks below. For
                    // example, a thread with an image and no entries has a count of 1, so it gets
                    // a trailing pager and no "no entries" text.
                    data.items.Insert(0, new Entry { ui_token = TOKEN_IMAGE });
                }

                if (data.items.Count == 0)
                {
                    data.items.Add(new Entry { ui_token = TOKEN_TEXT, text = Text_NoActivity });
                }
                else
                {
                    // A leading pager is added only when the list holds more items than one page.
                    // With PageSize 20, twenty entries plus an image makes 21, so a leading pager
                    // is added, while twenty entries without an image does not get one.
                    if (data.items.Count > PageSize)
                    {
                        data.items.Insert(0, new Entry { ui_token = TOKEN_PAGER });
                    }

                    // The trailing pager is always last in a non-empty list; CreateEntry depends
                    // on that when it appends a new entry.
                    data.items.Add(new Entry { ui_token = TOKEN_PAGER });
                }

                // Paging must be stored before the base binds the list, because CreateEntry
                // compares current_page with total_pages from this value.
                Paging = data.paging;

                base.OnDataRetrieved(requestToken, live_data, data);
            });
        }

        public Task<ItemResult<SDK.Models.Thread>> UpdateThreadAsync(string text, List<TopicTag> selectedTags)
        {
            return ExecuteFunctionAsync(nameof(UpdateThreadAsync), async () =>
                {
                    // The JSON round trip makes a separate copy, so the edits below leave Thread
                    // untouched unless the server accepts them. On failure Thread stays as it was.
                    var thread = JsonConvert.DeserializeObject<SDK.Models.Thread>(JsonConvert.SerializeObject(Thread));
                    thread.text = text;

                    thread.ApplyTags(selectedTags);

                    var result = await TalrolioApp.ChangeThreadAsync(Thread.faction_id, thread);
                    if (result.IsSuccess())
                    {
                        Thread = result.item;
                    }
                    return result;
                });
        }

        /// <summary>
        /// Stores the reply target and asks the view to redraw its reply indicator. StopReply does
        /// the same with null.
        /// </summary>
        public void StartReply(Entry entry)
        {
            ExecuteMethod(nameof(StartReply), () =>
            {
                this.ReplyingTo = entry;
                DetailView.BindReplyTo();
            });
        }

        public void StopReply()
        {
            ExecuteMethod(nameof(StopReply), () =>
            {
                this.ReplyingTo = null;
                DetailView.BindReplyTo();
            });
        }

        public void SetPage(long oneBasedPage, bool bindData)
        {
            ExecuteMethod(nameof(SetPage), () =>
            {
                // Page numbers below 1 are clamped to the first page.
                if (oneBasedPage < 1)
                {
                    oneBasedPage = 1;
                }

                // Clearing and rebinding first empties the view while the new page loads.
                if (bindData)
                {
                    this.Data = new List<Entry>();
                    ReBindData();
                }

                // For example, page 3 with PageSize 20 gives SkipRequest 40. When bindData is
                // false only SkipRequest changes, and the next refresh uses it.
                this.SkipRequest = ((oneBasedPage - 1) * this.PageSize);
                if (bindData)
                {
                    DoRefreshData(true, false, null);
                }
            });
        }

        public Task<ItemResult<Entry>> CreateEntry(string text)
        {
            return ExecuteFunctionAsync(nameof(CreateEntry), async () =>
           {
               // The entry id and timestamp are made on the client before the post.
               var data = new EntryInput
               {
                   entry = new Entry
                   {
                       entry_id = Guid.NewGuid(),
                       thread_id = Thread.thread_id,
                       account_id = TalrolioApp.CurrentAccount.account_id,
                       stamp_utc = DateTime.UtcNow,
                       text = text,

                   }
               };

               if (this.ReplyingTo != null)
               {
                   data.entry.replyto_entry_id = ReplyingTo.entry_id;
               }

               var result = await TalrolioApp.EntryCreateAsync(Thread.faction_id, data);

               if (result.IsSuccess())
               {
                   this.StopReply();
                   // Copies the current account into the author field so the new entry shows its
                   // author without another fetch.
                   result.item.account = JsonConvert.DeserializeObject<AccountAuthor>(JsonConvert.SerializeObject(TalrolioApp.CurrentAccount));

                   // On the last page the new entry is appended in place. For example, [e1 … e19,
                   // pager] becomes [e1 … e19, new, pager], so the pager stays last.
                   if (Paging.current_page == Paging.total_pages)
                   {

                       var lastItem = Data.LastOrDefault();
                       if (lastItem != null && lastItem.ui_token == TOKEN_PAGER)
                       {
                           Data.RemoveAt(Data.Count - 1);
                       }

                       Data.Add(result.item);

                       if (lastItem != null && lastItem.ui_token == TOKEN_PAGER)
                       {
                           Data.Add(lastItem);
                       }

                       View.BindData(true, Data);
                   }
                   else
                   {
                       // Off the last page, the list jumps to the page where the new entry lands.
                       // These Paging figures come from before the post.
                       ShouldScrollToBottom = true;

                       // A full last page means the new entry starts a new page. For example, 40
                       // items, 2 pages and page_size 20 gives SetPage(3); with 35 items it gives
                       // SetPage(2).
                       if (Paging.total_items == (Paging.total_pages * Paging.page_size))
                       {
                           SetPage(Paging.total_pages + 1, true);
                       }
                       else
                       {
                           SetPage(Paging.total_pages, true);
                       }
                   }
               }

               return result;
           });
        }
    }
}
