/*
 * Lists a faction's conversations, loading them a page at a time through
 * TalrolioApp.ConversationsFetchAsync and handing each page to the base list view model. A full
 * refresh starts at skip 0, and later pages continue from a skip offset. Both paths run
 * PostProcessItems first, which renames the current account to a localized "Me" and joins
 * participant names into ui_text. While the view is visible, the model listens for "message.added"
 * realtime signals for the faction; those signals and matching push messages invalidate the
 * conversations cache and refresh only the affected conversation. Rows carrying TOKEN_TEXT stand
 * in for an empty list and for failed or empty searches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Talrolio.Native.Caching;
using Talrolio.Native.RTC;
using Talrolio.Native.ViewModel;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;

namespace Talrolio.Native
{
    public class ConversationsViewModel : BaseDataListViewModel<Conversation>, IListenForPushMessage, ISignalReceiver
    {
        #region TOKENS
        /// <summary>
        /// Marks a placeholder row whose ui_text is shown as plain text, not as a real conversation
        /// or account; used for the empty list and for search messages.
        /// </summary>
        public const string TOKEN_TEXT = "text";
        #endregion

        public ConversationsViewModel(IConversationsView view, FactionPublic faction) : base(view, "ConversationsViewModel")
        {
            this.Faction = faction;
            this.ConversationsView = view;
        }

        #region ASSOCIATED VIEW
        public string Text_Flag => TalrolioApp.GetLocalizedText(I18NToken.i18n_flag, "Flag");
        public string Text_UnFlag => TalrolioApp.GetLocalizedText(I18NToken.i18n_un_flag, "Un-Flag");
        public string Text_IncludeArchived => TalrolioApp.GetLocalizedText(I18NToken.i18n_include_archived, "Include Archived");
        /// <summary>
        /// The faction's conversation naming is formatted into the localized text; the default
        /// "find someone to chat with" has no {0}, so string.Format returns it unchanged.
        /// </summary>
        public string Text_SearchPlaceholder { get {
                var placeholder = TalrolioApp.GetLocalizedText(I18NToken.i18n_find_someone_to_chat_with, "find someone to chat with");
                return string.Format(placeholder, Faction.naming.conversations);
            }
        }
        public string Text_NoConversations { get {
                var pattern = TalrolioApp.GetLocalizedText(I18NToken.i18n_it_looks_like_you_havent_started_any, "It looks like you talrolio't started any {0}.");
                return string.Format(pattern, Faction.naming.conversations);
            }
        }
        #endregion
        public FactionPublic Faction { get; set; }
        public IConversationsView ConversationsView { get; set; }

        public override int ScrollThresholdCount { get => TalrolioApp.AppConfig.Conversations.ScrollThresholdCount; }
        public override int ScrollThresholdSize { get => TalrolioApp.AppConfig.Conversations.ScrollThresholdSize; }
        #region PROPERTIES
        /// <summary>
        /// Changed only through SetIncludeArchived, which also refreshes so the list matches the
        /// flag.
        /// </summary>
        public bool IncludeArchived { get; protected set; }
        #endregion

        #region ABSTRACT METHODS
        public override void OnAppear()
        {
            base.ExecuteMethod(nameof(OnAppear), () =>
            {
                // Only a repeat appearance rebinds and clears notifications; on the first
                // appearance the notification is cleared in OnDataRetrieved once data arrives.
                if (this.HasAppeared && !this.SupressRefreshDataOnAppear)
                {
                    this.ReBindData();
                }
                if (this.HasAppeared)
                {
                    this.ClearNotificationIfNeeded();
                }
                base.OnAppear();

                // Subscribed on every appearance and removed in OnDisappear, so signals reach this
                // model only while it is visible.
                TalrolioApp.RealTime.Subscribe(this.Faction.faction_id, "message.added", this);
            });
        }

        public override void OnDisappear()
        {
            base.ExecuteMethod(nameof(OnDisappear), () =>
            {
                base.OnDisappear();
                TalrolioApp.RealTime.UnSubscribe(this.Faction.faction_id, "message.added", this);
            });
        }

        protected override Task PerformRefreshData(RequestToken requestToken, bool force)
        {
            return base.ExecuteFunction(nameof(PerformRefreshData), () =>
            {
                // A refresh always fetches the first page (skip 0) of the configured page size and
                // passes force through.
                return TalrolioApp.ConversationsFetchAsync(requestToken, Faction.faction_id, IncludeArchived, true, force, 0, TalrolioApp.AppConfig.Conversations.PageSize,
                    new FetchedRequestDelegate<ListResult<Conversation>>(OnDataRetrieved));
            });
        }
        protected override Task PerformGetMoreData(RequestToken requestToken, int skip)
        {
            return base.ExecuteFunction(nameof(PerformGetMoreData), () =>
            {
                // A continuation fetch reads from the caller's skip offset and never forces.
                return TalrolioApp.ConversationsFetchAsync(requestToken, Faction.faction_id, IncludeArchived, false, false, skip, TalrolioApp.AppConfig.Conversations.PageSize,
                    new FetchedRequestDelegate<ListResult<Conversation>>(OnMoreDataRetrieved));
            });
        }

        protected override void OnDataRetrieved(RequestToken requestToken, bool live_data, ListResult<Conversation> data)
        {
            base.ExecuteMethod(nameof(OnDataRetrieved), () =>
            {
                this.ClearNotificationIfNeeded();

                // The items are copied into a new list, so adding the placeholder does not change
                // data.items.
                var args = new ListResult<Conversation>();
                args.paging = data.paging;
                args.stepping = data.stepping;
                args.items = new List<Conversation>(data.items);

                // An empty first page becomes a single TOKEN_TEXT row, so the view shows
                // Text_NoConversations instead of a blank list.
                if (args.items.Count == 0)
                {
                    args.items.Add(new Conversation()
                    {
                        ui_token = TOKEN_TEXT,
                        ui_text = this.Text_NoConversations,
                    });
                }

                PostProcessItems(args);

                base.OnDataRetrieved(requestToken, live_data, args);
            });
        }
        /// <summary>
        /// Later pages get no placeholder; an empty page simply appends nothing.
        /// </summary>
        protected override void OnMoreDataRetrieved(RequestToken requestToken, bool isLiveData, ListResult<Conversation> data)
        {
            base.ExecuteMethod(nameof(OnMoreDataRetrieved), () =>
            {
                this.PostProcessItems(data);
                base.OnMoreDataRetrieved(requestToken, isLiveData, data);
            });
        }
        #endregion

        protected void PostProcessItems(ListResult<Conversation> data)
        {
            base.ExecuteMethod(nameof(PostProcessItems), () =>
            {
                if (data != null && data.items != null)
                {
                    foreach (Conversation conversation in data.items)
                    {
                        this.PostProcessItem(conversation);
                    }
                }
            });
        }


        protected void PostProcessItem(Conversation item)
        {
            base.ExecuteMethod(nameof(PostProcessItem), () =>
            {
                // Example: account_names holding "Ann" and the current account produce ui_text
                // "Ann, Me"; the loop stops at the first id that matches the current account.
                if (item != null && item.account_names != null)
                {
                    for (int i = 0; i < item.account_names.Count; i++)
                    {
                        if (item.account_names[i].id == TalrolioApp.CurrentAccount.account_id.ToString())
                        {
                            item.account_names[i].name = TalrolioApp.GetLocalizedText(I18NToken.i18n_me, "Me");
                            break;
                        }
                    }
                    // ui_text is rebuilt from every name on each call, so processing the same item
                    // again gives the same text.
                    item.ui_text = string.Join(", ", item.account_names.Select(x => x.name));
                }
            });
        }

        #region COMMANDS
        public void ClearNotificationIfNeeded()
        {
            base.ExecuteMethodOrSkip(nameof(ClearNotificationIfNeeded), () =>
            {
                // The notification input is updated only when the cache reports unread
                // conversations. The callback leaves input and output untouched and returns true.
                if (TalrolioApp.NotificationResultCacheGet(this.Faction.faction_id).conversations_unread > 0)
                {
                    TalrolioApp.NotificationInputUpdateValue(this.Faction.faction_id, (input, output) =>
                    {
                        return true;
                    });
                }
            });
        }

        /// <summary>
        /// Fetches one conversation and merges it into the loaded list. An existing entry is
        /// updated in place, and a new one is put at the top.
        /// </summary>
        protected void RefreshSpecificConversation(Guid conversation_id)
        {
            base.ExecuteMethodOrSkipAsync(nameof(RefreshSpecificConversation), async () =>
            {
                var updated = await TalrolioApp.ConversationGetAsync(this.Faction.faction_id, conversation_id, null);
                if (updated.IsSuccess())
                {
                    PostProcessItem(updated.item);

                    var found = this.Data.FirstOrDefault(x => x.conversation_id == conversation_id);
                    if (found != null)
                    {
                        // Json.NET PopulateObject reuses existing lists and appends to them, so
                        // receipts starts empty to avoid keeping old entries;
                        // conversation_response is cleared before the merge as well.
                        found.receipts = new List<ConversationReceipt>();
                        found.conversation_response = null; 
                        // A serialize and populate round trip copies every serialized field of the
                        // fetched item into the instance the view already holds, keeping its
                        // identity.
                        Newtonsoft.Json.JsonConvert.PopulateObject(Newtonsoft.Json.JsonConvert.SerializeObject(updated.item), found);
                    } else
                    {
                        // A conversation not yet in the list is new activity, so it goes first.
                        this.Data.Insert(0, updated.item);
                    }

                    // The whole list is rebound after either branch.
                    this.View.BindData(true, this.Data);
                }
            });
        }
        public void SetIncludeArchived(bool include)
        {
            base.ExecuteMethod(nameof(SetIncludeArchived), () =>
            {
                this.IncludeArchived = include;
                // Reloads from the first page so the list matches the new archive filter.
                base.DoRefreshData(true, false);
            });
        }
        public Task<List<AccountSimple>> FindTarget(string text)
        {
            return base.ExecuteFunctionAsync(nameof(FindTarget), async () =>
            {
                try
                {

                    var result = await TalrolioApp.TargetFindUnsafeAsync(this.Faction.faction_id, text, TalrolioApp.AppConfig.MessageSearchSize, null);
                    if (result.IsSuccess())
                    {
                        // A successful search with no hits returns one TOKEN_TEXT row; for
                        // example, text "bob" is formatted into Text_General_NoResultsFor.
                        if(result.items.Count == 0)
                        {
                            result.items.Add(new AccountSimple()
                            {
                                ui_token = TOKEN_TEXT,
                                ui_text = string.Format(this.Text_General_NoResultsFor, text)
                            });
                        }
                        return result.items;
                    }
                    else
                    {
                        // Failed results and thrown exceptions both return the error row, so
                        // callers get a non-empty list on every path.
                        return new List<AccountSimple>() { new AccountSimple() { ui_token = TOKEN_TEXT, ui_text = this.Text_General_ErrorSearching } };
                    }
                }
                catch (Exception ex)
                {
                    base.LogError(ex, nameof(FindTarget));
                    return new List<AccountSimple>() { new AccountSimple() { ui_token = TOKEN_TEXT, ui_text = this.Text_General_ErrorSearching } };
                }
            });
        }
        #endregion
        #region EVENTS
        public bool OnPushMessageReceived(string faction_id, string conversation_id, string message_id)
        {
            return base.ExecuteFunction<bool>(nameof(OnPushMessageReceived), () =>
            {
                // Only pushes for this faction are handled; the return value tells the caller
                // whether this model consumed the message.
                if (this.Faction.faction_id == new Guid(faction_id))
                {
                    TalrolioApp.ConversationsInvalidateCache(new Guid(faction_id));
                    RefreshSpecificConversation(new Guid(conversation_id));
                    return true;
                }
                return false;
            });
        }

        public void OnSignalReceived(string eventName, string jsonPayload)
        {
            base.ExecuteMethod(nameof(OnSignalReceived), () =>
            {
                // The signal payload is read as a Message, and anything for another faction is
                // ignored.
                var args = Newtonsoft.Json.JsonConvert.DeserializeObject<Message>(jsonPayload);
                if (args.faction_id == this.Faction.faction_id)
                {
                    TalrolioApp.ConversationsInvalidateCache(args.faction_id);
                    RefreshSpecificConversation(args.conversation_id);
                    // The view is told about the message after the cache is invalidated and the
                    // targeted refresh is started.
                    this.ConversationsView.OnMessageReceived(args);

                }
            });
        }
        #endregion
    }
}
