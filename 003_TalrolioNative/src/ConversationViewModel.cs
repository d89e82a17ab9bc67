/*
 * Shows one conversation's messages and sends new ones. Pages from the server are sorted by time,
 * oldest first, and each run of messages by one author is marked to show its avatar. A "load
 * previous" row sits on top while older pages exist, and older pages are put in above it. Sending
 * a message, photo or video, or adding a person, first creates the conversation on the server if
 * it is still new. While the screen shows, hub signals for the faction's messages pass through
 * OnPushMessageReceived, which reloads only when the signal is about this conversation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Talrolio.Native.RTC;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models.Responses;

namespace Talrolio.Native
{
    /// <summary>
    /// One conversation: its messages oldest first (a "load previous" row on top while older
    /// pages exist), sending text, photos and videos, adding people, and live new messages.
    /// A new conversation is created on the server with its first message.
    /// </summary>
    public class ConversationViewModel : BaseDataListViewModel<Message, IConversationViewModelView>, ISignalReceiver
    {
        /// <summary>
        /// ui_token of the single placeholder row that FindTarget returns when a search finds
        /// nothing or fails; that row carries only its text.
        /// </summary>
        public const string TOKEN_TEXT = "text";
        /// <summary>
        /// ui_token of the row kept at index 0 while older pages exist; MarkRuns skips it, and
        /// MarkViewed passes over it because its message_id stays Guid.Empty.
        /// </summary>
        public const string TOKEN_LOAD_PREVIOUS = "load_previous";

        /// <summary>
        /// One client shared by every instance, used only for the PUT to a presigned upload
        /// address.
        /// </summary>
        static readonly HttpClient Http = new HttpClient();

        public ConversationViewModel(IConversationViewModelView view, FactionPublic faction, Conversation conversation, Guid? targetMessageID)
            : base(view, nameof(ConversationViewModel))
        {
            Faction = faction;
            Conversation = conversation;
            TargetMessageID = targetMessageID;
            MediaViewModel = new MediaViewModel(view);
        }

        public string Text_WriteAMessage => TalrolioApp.GetLocalizedText(I18NToken.WriteComment, "Write a message...");
        public string Text_Send => TalrolioApp.GetLocalizedText(I18NToken.Send, "Send");
        public string Text_SearchPlaceholder => TalrolioApp.GetLocalizedText(I18NToken.Search_Prompt, "Search people");
        public string Text_Add_Account => TalrolioApp.GetLocalizedText(I18NToken.TextAdd, "Add");
        public string Text_Account_Added => TalrolioApp.GetLocalizedText(I18NToken.Updating, "Added to the conversation");
        public string Text_LoadPrevious => TalrolioApp.GetLocalizedText(I18NToken.LoadPrevious, "Load previous");

        public FactionPublic Faction { get; }
        public Conversation Conversation { get; private set; }
        public Guid? TargetMessageID { get; private set; }
        public MediaViewModel MediaViewModel { get; }

        /// <summary>After older messages were loaded: the row the list should stay at.</summary>
        public int RecentPreviousIndex { get; private set; }

        public override int ScrollThresholdCount => TalrolioApp.AppConfig.Conversation.ScrollThresholdCount;
        public override int ScrollThresholdSize => TalrolioApp.AppConfig.Conversation.ScrollThresholdSize;

        /// <summary>
        /// A new conversation has nothing on the server yet, so refresh on appear is suppressed and
        /// the view is bound at once to what Data already holds.
        /// </summary>
        public override void Start()
        {
            ExecuteMethod(nameof(Start), () =>
            {
                SupressRefreshDataOnAppear = Conversation.is_new_conversation;
                base.Start();
                if (Conversation.is_new_conversation)
                {
                    SupressRefreshDataOnAppear = true;
                    View.BindData(false, Data);
                }
            });
        }

        /// <summary>While the screen shows, messages added to the faction's conversations come in over the hub.</summary>
        public override void OnAppear()
        {
            // The subscription is per faction and event name, so signals arrive for every
            // conversation in the faction; OnDisappear removes it with the same arguments.
            ExecuteMethod(nameof(OnAppear), () =>
            {
                base.OnAppear();
                TalrolioApp.RealTime.Subscribe(Faction.faction_id, "message.added", this);
            });
        }

        public override void OnDisappear()
        {
            ExecuteMethod(nameof(OnDisappear), () =>
            {
                base.OnDisappear();
                TalrolioApp.RealTime.UnSubscribe(Faction.faction_id, "message.added", this);
            });
        }

        /// <summary>A message added to this conversation is fetched in, as a push about it would be.</summary>
        public void OnSignalReceived(string eventName, string jsonPayload)
        {
            ExecuteMethod(nameof(OnSignalReceived), () =>
            {
                // Only conversation_id and message_id are used; a payload that gives no message
                // throws here and is only logged by ExecuteMethod.
                var message = Newtonsoft.Json.JsonConvert.DeserializeObject<Message>(jsonPayload);
                OnPushMessageReceived(Faction.faction_id.ToString(), message.conversation_id.ToString(), message.message_id.ToString());
            });
        }

        protected override Task PerformRefreshData(RequestToken requestToken, bool force)
        {
            return ExecuteFunction(nameof(PerformRefreshData), () =>
            {
                // The same start time is passed to every later page fetch in PerformGetMoreData,
                // so skip counts refer to one fixed point.
                PagingStartedUtc = DataTrackerPagingStarted;
                if (TargetMessageID.HasValue)
                {
                    var target = TargetMessageID.Value;
                    // Cleared before the fetch, so only the first refresh seeks the target; later
                    // refreshes load the newest page.
                    TargetMessageID = null;
                    return TalrolioApp.MessagesUntilFoundAsync(requestToken, Faction.faction_id, Conversation.conversation_id, target, TalrolioApp.AppConfig.Conversation.PageSize,
                        (token, data) => OnDataRetrieved(token, true, data));
                }
                return TalrolioApp.MessagesFetchAsync(requestToken, Faction.faction_id, Conversation.conversation_id, PagingStartedUtc, true, force, 0, TalrolioApp.AppConfig.Conversation.PageSize, OnDataRetrieved);
            });
        }

        protected override Task PerformGetMoreData(RequestToken requestToken, int skip)
        {
            return ExecuteFunction(nameof(PerformGetMoreData), () =>
                TalrolioApp.MessagesFetchAsync(requestToken, Faction.faction_id, Conversation.conversation_id, PagingStartedUtc, false, true, skip, TalrolioApp.AppConfig.Conversation.PageSize, OnMoreDataRetrieved));
        }

        /// <summary>Pages come newest first; the list shows them oldest first.</summary>
        protected override void OnDataRetrieved(RequestToken requestToken, bool live_data, ListResult<Message> data)
        {
            ExecuteMethod(nameof(OnDataRetrieved), () =>
            {
                // A missing page or item list leaves the shown list as it is.
                if (data?.items == null)
                {
                    return;
                }
                var page = MarkRuns(Ordered(data.items));
                // All other fields are copied so the base class gets the server's paging and
                // stepping with the reordered items.
                var result = new ListResult<Message> { success = data.success, message = data.message, paging = data.paging, stepping = data.stepping, items = page };
                base.OnDataRetrieved(requestToken, live_data, result);
                // A fresh first page starts at the top; AddLoadPreviousRow raises this to 1 if it
                // puts the row in.
                RecentPreviousIndex = 0;
                AddLoadPreviousRow();
                MarkViewed();
            });
        }

        protected override void OnMoreDataRetrieved(RequestToken requestToken, bool live_data, ListResult<Message> data)
        {
            ExecuteMethod(nameof(OnMoreDataRetrieved), () =>
            {
                // A page for a token other than the current refresh tracker belongs to an older
                // load and is dropped.
                if (requestToken != DataTrackerRefresh || data?.items == null)
                {
                    return;
                }
                // The row comes out before the older messages go in, so it can be put back at
                // index 0 above them.
                Data.RemoveAll(x => x.ui_token == TOKEN_LOAD_PREVIOUS);
                var older = Ordered(data.items);
                Data.InsertRange(0, older);
                HasMoreData = data.stepping?.more ?? false;
                // Data.Count here still lacks the row: with 20 shown and 15 older arriving, a
                // missing skip gives NextStart 35.
                NextStart = (int)(data.stepping?.skip ?? Data.Count);
                // With 15 older messages and the row put back, RecentPreviousIndex ends at 16, the
                // first message that was already on screen.
                RecentPreviousIndex = older.Count;
                AddLoadPreviousRow();
                // The whole list is marked again, since the first message of the earlier page may
                // now follow the same author.
                MarkRuns(Data);
                View.BindData(live_data, Data);
            });
        }

        /// <summary>
        /// OrderBy is stable, so messages with equal stamps keep the server's order.
        /// </summary>
        static List<Message> Ordered(IEnumerable<Message> items) => items.OrderBy(x => x.stamp_utc).ToList();

        /// <summary>Each run of messages by one author starts with its name, avatar and time.</summary>
        static List<Message> MarkRuns(List<Message> messages)
        {
            Message previous = null;
            // The first real message always shows its avatar, because previous is null. Authors A,
            // A, B, A give true, false, true, true. The list is changed in place and returned.
            foreach (var message in messages.Where(x => x.ui_token == null))
            {
                message.ui_show_avatar = previous?.account_id != message.account_id;
                previous = message;
            }
            return messages;
        }

        void AddLoadPreviousRow()
        {
            // The check keeps it to one row; the index moves down by one because every row below
            // shifts.
            if (HasMoreData && !Data.Any(x => x.ui_token == TOKEN_LOAD_PREVIOUS))
            {
                Data.Insert(0, new Message { ui_token = TOKEN_LOAD_PREVIOUS, text = Text_LoadPrevious });
                RecentPreviousIndex++;
            }
        }

        void MarkViewed()
        {
            // No call is made when there is no real message; the call runs on the thread pool and
            // its errors are only logged.
            var latest = Data.LastOrDefault(x => x.message_id != Guid.Empty);
            if (latest != null)
            {
                Task.Run(() => ExecuteMethodAsync(nameof(MarkViewed), () => TalrolioApp.ConversationViewedUnSafeAsync(Faction.faction_id, Conversation.conversation_id, latest.message_id)));
            }
        }

        /// <summary>A new conversation is created first; then the message is sent and shown.</summary>
        public Task<ItemResult<Message>> AddMessage(string text)
        {
            return ExecuteFunctionAsync(nameof(AddMessage), async () =>
            {
                // On failure the message is not sent and a general error result is returned.
                if (!await EnsureConversation())
                {
                    return new ItemResult<Message> { success = false, message = Text_General_UnableToSubmit };
                }
                // The id and time are made here; the list then shows the item the server returns,
                // not this local one.
                var result = await TalrolioApp.MessageCreateAsync(Faction.faction_id, new Message
                {
                    message_id = Guid.NewGuid(),
                    conversation_id = Conversation.conversation_id,
                    faction_id = Faction.faction_id,
                    account_id = TalrolioApp.CurrentAccount.account_id,
                    stamp_utc = DateTime.UtcNow,
                    text = text,
                    is_markdown = true,
                });
                if (result.IsSuccess() && result.item != null)
                {
                    Append(result.item);
                }
                return result;
            });
        }

        public Task<ItemResult<Message>> AddPhoto(Android.Graphics.Bitmap image, string path) => AddMedia(path, AssetType.Image, "image/jpeg", MediaViewModel.Text_General_Photo);

        public Task<ItemResult<Message>> AddVideo(Android.Graphics.Bitmap image, string path) => AddMedia(path, AssetType.Video, "video/mp4", MediaViewModel.Text_General_Video);

        /// <summary>The file goes to a presigned upload address, then becomes the media of a new message.</summary>
        Task<ItemResult<Message>> AddMedia(string path, AssetType assetType, string mimeType, string caption)
        {
            // The message is sent first because its id is needed for the upload address. If a
            // later step fails, the caption message stays sent. A failed PUT throws, and the
            // wrapper then returns a default result.
            return ExecuteFunctionAsync(nameof(AddMedia), async () =>
            {
                var message = await AddMessage(caption);
                if (!message.IsSuccess() || message.item == null)
                {
                    return message;
                }
                var presigned = await TalrolioApp.PresignedUrlGetUnsafeAsync(Faction.faction_id, assetType, MediaTarget.conversation, System.IO.Path.GetFileName(path), Conversation.conversation_id, message.item.message_id, "PUT", mimeType);
                if (!presigned.IsSuccess())
                {
                    return new ItemResult<Message> { success = false, message = presigned.message };
                }
                var content = new ByteArrayContent(File.ReadAllBytes(path));
                content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(mimeType);
                (await Http.PutAsync(presigned.item.signed_url, content)).EnsureSuccessStatusCode();
                var file = new UploadedFile { id = presigned.item.id, url = presigned.item.url, name = System.IO.Path.GetFileName(path) };
                var asset = assetType == AssetType.Video
                    ? await TalrolioApp.MessageAddVideoAsync(Faction.faction_id, message.item.message_id, file)
                    : await TalrolioApp.MessageAddPhotoAsync(Faction.faction_id, message.item.message_id, file);
                // The item is the sent message, but success and message come from attaching the
                // file.
                return new ItemResult<Message>(message.item) { success = asset.IsSuccess(), message = asset.message };
            });
        }

        public Task<ItemResult<Conversation>> AddAccount(AccountSimple account)
        {
            return ExecuteFunctionAsync(nameof(AddAccount), async () =>
            {
                if (!await EnsureConversation())
                {
                    return new ItemResult<Conversation> { success = false, message = Text_General_UnableToSubmit };
                }
                var result = await TalrolioApp.ConversationAddAccountAsync(Faction.faction_id, Conversation.conversation_id, account.account_id);
                if (result.IsSuccess() && result.item != null)
                {
                    // The server's copy replaces the local conversation, so later calls see the
                    // new member list.
                    Conversation = result.item;
                }
                return result;
            });
        }

        public Task<List<AccountSimple>> FindTarget(string text)
        {
            return ExecuteFunctionAsync(nameof(FindTarget), async () =>
            {
                var result = await TalrolioApp.TargetFindUnsafeAsync(Faction.faction_id, text, TalrolioApp.AppConfig.MessageSearchSize);
                // The placeholder row lets the list show "no results for" the text on success, or
                // the search error otherwise.
                if (result.IsSuccess() && result.items.Count > 0)
                {
                    return result.items;
                }
                var message = result.IsSuccess() ? string.Format(Text_General_NoResultsFor, text) : Text_General_ErrorSearching;
                return new List<AccountSimple> { new AccountSimple { ui_token = TOKEN_TEXT, ui_text = message } };
            });
        }

        /// <summary>A push about this conversation brings its new messages in; others are left to the banner.</summary>
        public bool OnPushMessageReceived(string faction_id, string conversation_id, string message_id)
        {
            return ExecuteFunction(nameof(OnPushMessageReceived), () =>
            {
                // A malformed id throws here, and ExecuteFunction then returns false.
                if (Conversation.conversation_id != new Guid(conversation_id))
                {
                    return false;
                }
                // The cache is cleared first so the refresh fetches from the server rather than
                // serving the page held before the new message.
                TalrolioApp.MessagesInvalidateCache(Faction.faction_id, Conversation.conversation_id);
                DoRefreshData(true, false, null);
                return true;
            });
        }

        /// <summary>
        /// Not wrapped, so its exceptions reach the caller's ExecuteFunctionAsync. A created
        /// conversation replaces the local one and turns refresh on appear back on.
        /// </summary>
        async Task<bool> EnsureConversation()
        {
            if (!Conversation.is_new_conversation)
            {
                return true;
            }
            var created = await TalrolioApp.ConversationCreateAsync(Faction.faction_id, Conversation);
            if (!created.IsSuccess() || created.item == null)
            {
                return false;
            }
            Conversation = created.item;
            Conversation.is_new_conversation = false;
            SupressRefreshDataOnAppear = false;
            return true;
        }

        void Append(Message message)
        {
            // New messages go at the end, matching the list's oldest-first order; runs are marked
            // again before binding.
            Data.Add(message);
            MarkRuns(Data);
            View.BindData(true, Data);
        }
    }
}
