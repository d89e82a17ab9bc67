/*
 * A pager tab that lists the member's conversations in one faction. A ConversationsViewModel,
 * rebuilt in each OnViewCreated, feeds the list through the view callbacks. _hasStarted decides
 * when Start runs: immediately for page 0 or for a recreated view, otherwise on the first
 * OnMadeVisibleInPager. Archive and flag toggles call the server and then refresh, and a tapped
 * row opens ConversationActivity. Typing in the search field fills lvSearch, and picking a member
 * builds an unsaved Conversation that opens the same way. Incoming messages from others are
 * rebroadcast to MessageBroadcastReceiver.
 */
using System;
using System.Collections.Generic;
using Intent = Android.Content.Intent;
using Android.OS;
using Android.Views;
using Android.Widget;
using Talrolio.Native.Droid.Core.Controls;
using Talrolio.Native.ViewModel;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    /// <summary>
    /// The conversations tab: the member's conversations in the faction, newest first, with pull
    /// to refresh, archive and flag on each row, and a tap opening the conversation; a search for
    /// someone to chat with starts a new one.
    /// </summary>
    public class ConversationsFragment : BaseFragment, IConversationsView, IAccountSearchHost
    {
        readonly TabContainerFragment _container;
        /// <summary>
        /// This field lives on the fragment object, so it survives view recreation, while ViewModel
        /// and ListAdapter are rebuilt with each view.
        /// </summary>
        bool _hasStarted;

        /// <summary>
        /// containerPosition is this fragment's page index in its pager. Index 0 starts loading as
        /// soon as its view exists.
        /// </summary>
        public ConversationsFragment(TabContainerFragment container, FactionPublic faction, int containerPosition) : base(nameof(ConversationsFragment))
        {
            _container = container;
            RouteData = faction;
            ContainerPosition = containerPosition;
        }

        protected ListView lvData => GetControl<ListView>(Resource.Id.lvData);
        protected CoreSwipeRefreshLayout srlRefresh => GetControl<CoreSwipeRefreshLayout>(Resource.Id.srlRefresh);
        protected EditText txtSearch => GetControl<EditText>(Resource.Id.txtSearch);
        protected ListView lvSearch => GetControl<ListView>(Resource.Id.lvSearch);

        public int ContainerPosition { get; set; }
        public FactionPublic RouteData { get; set; }
        public FactionPublic Faction => RouteData;
        public ConversationsViewModel ViewModel { get; set; }
        public CoreArrayAdapter<Conversation> ListAdapter { get; set; }

        public override void ScrollToTop()
        {
            ExecuteMethod(nameof(ScrollToTop), () => lvData.SmoothScrollToPosition(0));
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return ExecuteFunction(nameof(OnCreateView), () => inflater.Inflate(Resource.Layout.fragment_conversations, null));
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            ExecuteMethod(nameof(OnViewCreated), () =>
            {
                base.OnViewCreated(view, savedInstanceState);

                // A fresh view model comes with each view. The adapter is reset so the next
                // BindData builds one for the new ListView instead of updating the previous view's
                // adapter.
                ViewModel = new ConversationsViewModel(this, RouteData);
                ListAdapter = null;

                InitializeInfiniteScroll(ViewModel, srlRefresh, lvData);
                srlRefresh.OnRefreshRequested = () => ViewModel.DoRefreshData(true, false);
                txtSearch.Hint = ViewModel.Text_SearchPlaceholder;
                // Every text change runs a search. Empty or whitespace text clears the results
                // without calling the view model.
                txtSearch.TextChanged += (sender, e) => DoSearch(txtSearch.Text);

                // Only the first page of the pager, or one whose view is recreated after it
                // started, starts at once; the others start when shown.
                if (ContainerPosition == 0 || _hasStarted)
                {
                    ViewModel.Start();
                    _hasStarted = true;
                }
            });
        }

        public override void OnResume()
        {
            ExecuteMethod(nameof(OnResume), () =>
            {
                base.OnResume();
                // Before the first start, resuming does not trigger OnAppear. For later pages the
                // first appearance comes from OnMadeVisibleInPager instead.
                if (_hasStarted)
                {
                    ViewModel.OnAppear();
                }
            });
        }

        public override void OnPause()
        {
            ExecuteMethod(nameof(OnPause), () =>
            {
                base.OnPause();
                // ViewModel is still null if the view was never created, hence the null check.
                ViewModel?.OnDisappear();
            });
        }

        public override void OnMadeVisibleInPager()
        {
            ExecuteMethod(nameof(OnMadeVisibleInPager), () =>
            {
                base.OnMadeVisibleInPager();
                // For example, page 2 shown for the first time runs Start and OnAppear and sets
                // the flag. Later visits skip this, and OnResume handles appearing.
                if (!_hasStarted)
                {
                    ViewModel.Start();
                    ViewModel.OnAppear();
                    _hasStarted = true;
                }
            });
        }

        /// <summary>
        /// The arguments are ignored, and the list is always rebound to ViewModel.Data.
        /// </summary>
        public void BindData(bool live_data, List<Conversation> data)
        {
            ExecuteMethodOnMainThread(nameof(BindData), () =>
            {
                if (ListAdapter == null)
                {
                    ListAdapter = new CoreArrayAdapter<Conversation>(this, Activity, ViewModel.Data, CellCreate, CellGetType);
                    lvData.Adapter = ListAdapter;
                }
                else
                {
                    ListAdapter.ReplaceData(ViewModel.Data);
                    ListAdapter.NotifyDataSetChanged();
                }
            });
        }

        /// <summary>
        /// Newly appended rows are already in ViewModel.Data, so the whole list is rebound.
        /// </summary>
        public void AddData(List<Conversation> data) => BindData(true, ViewModel.Data);

        public void OnDataRefreshing(bool refreshing)
        {
            ExecuteMethodOnMainThread(nameof(OnDataRefreshing), () => srlRefresh.Refreshing = refreshing);
        }

        /// <summary>
        /// This tab shows no loading-more indicator.
        /// </summary>
        public void OnDataGettingMore(bool gettingMore)
        {
        }

        /// <summary>Another member's new message shows as the message banner, which opens its conversation.</summary>
        public void OnMessageReceived(Message message)
        {
            ExecuteMethodOnMainThread(nameof(OnMessageReceived), () =>
            {
                // Messages sent by the signed-in account raise no banner.
                if (message.account_id == TalrolioApp.CurrentAccount.account_id)
                {
                    return;
                }
                // The bundle uses the push notification keys, carrying the type, conversation id,
                // faction id and message text, so the receiver can handle it like an
                // instant-message push.
                var push = new Bundle();
                push.PutString(PushNotificationProcessor.KEY_TYPE, nameof(NotificationIntent.InstantMessage));
                push.PutString(PushNotificationProcessor.KEY_TYPE_ARGUMENT, message.conversation_id.ToString());
                push.PutString(PushNotificationProcessor.KEY_TARGET, RouteData.faction_id.ToString());
                push.PutString(PushNotificationProcessor.KEY_ALERT, message.text);
                // The broadcast also carries the conversation and faction ids as extras, with the
                // push bundle under INIT_VALUES.
                var intent = new Intent(MessageBroadcastReceiver.FILTER);
                intent.PutExtra(MessageBroadcastReceiver.ARGUMENT, message.conversation_id.ToString());
                intent.PutExtra(MessageBroadcastReceiver.ROUTE, RouteData.faction_id.ToString());
                intent.PutExtra(_RouteExtensions.INIT_VALUES, push);
                Activity.SendBroadcast(intent);
            });
        }

        void DoSearch(string text)
        {
            ExecuteMethodAsync(nameof(DoSearch), async () =>
            {
                // Each search replaces the results adapter. Rows whose ui_token is TOKEN_TEXT get
                // the text cell, and all others get the member cell.
                var found = string.IsNullOrWhiteSpace(text) ? new List<AccountSimple>() : await ViewModel.FindTarget(text);
                ExecuteMethodOnMainThread(nameof(DoSearch), () => lvSearch.Adapter = new CoreArrayAdapter<AccountSimple>(this, Activity, found,
                    (position, convertView, parent) => found[position].ui_token == ConversationsViewModel.TOKEN_TEXT ? new CellConversationSearchText() : new CellConversationSearch(),
                    position => found[position].ui_token == ConversationsViewModel.TOKEN_TEXT ? typeof(CellConversationSearchText) : typeof(CellConversationSearch)));
            });
        }

        /// <summary>The member picked in the search: a new conversation with them opens, made on the server with its first message.</summary>
        public void OnSearchSelected(AccountSimple account)
        {
            ExecuteMethod(nameof(OnSearchSelected), () =>
            {
                var me = TalrolioApp.CurrentAccount;
                // The other member is the only entry in account_list, while account_names holds
                // both names. The signed-in account is the creator.
                var conversation = new Conversation
                {
                    is_new_conversation = true,
                    faction_id = RouteData.faction_id,
                    creator_account_id = me.account_id,
                    account_list = new List<Guid> { account.account_id },
                    account_names = new List<IDPair> { new IDPair { id = me.account_id.ToString(), name = me.display_name }, new IDPair { id = account.account_id.ToString(), name = account.display_name } },
                    ui_text = account.display_name,
                };
                // Clearing the field fires TextChanged, whose empty search also empties the
                // results list.
                txtSearch.Text = string.Empty;
                OnConversationSelected(conversation);
            });
        }

        public void OnConversationSelected(Conversation conversation)
        {
            ExecuteMethod(nameof(OnConversationSelected), () =>
            {
                // The conversation screen slides up over this one, which holds still during the
                // transition.
                var route = ConversationActivity.CreateRoute(RouteData, conversation, null);
                this.StartActivity<ConversationActivity, ConversationActivity.RouteInfo>(route, true, Resource.Animation.slide_up, Resource.Animation.hold);
            });
        }

        public void OnConversationArchiveToggle(Conversation conversation)
        {
            ExecuteMethodAsync(nameof(OnConversationArchiveToggle), async () =>
            {
                // Toggles from the current state. A conversation with no response data counts as
                // not archived, so the call archives it.
                var archive = !(conversation.conversation_response?.is_archived ?? false);
                var result = await TalrolioApp.ConversationArchivedUnSafeAsync(RouteData.faction_id, conversation.conversation_id, archive);
                if (result.IsSuccess())
                {
                    // A refresh after success makes the row show the server's state. A failed
                    // result shows the server's message or the generic text for 1200 ms, and an
                    // exception shows the generic text.
                    await ViewModel.DoRefreshData(true, false);
                }
                else
                {
                    HUD.ShowErrorWithStatus(Activity, result.GetMessage(ViewModel.Text_General_UnableToSubmit), 1200);
                }
            }, ex => HUD.ShowErrorWithStatus(Activity, ViewModel.Text_General_UnableToSubmit, 1200));
        }

        public void OnConversationFlagToggle(Conversation conversation)
        {
            ExecuteMethodAsync(nameof(OnConversationFlagToggle), async () =>
            {
                var flagged = conversation.conversation_response?.is_flagged ?? false;
                // An empty colour clears an existing flag. Otherwise the red flag colour is set.
                var result = await TalrolioApp.ConversationFlagUnSafeAsync(RouteData.faction_id, conversation.conversation_id, flagged ? string.Empty : CoreAssumptions.COLOR_FlagRed);
                if (result.IsSuccess())
                {
                    await ViewModel.DoRefreshData(true, false);
                }
                else
                {
                    HUD.ShowErrorWithStatus(Activity, result.GetMessage(ViewModel.Text_General_UnableToSubmit), 1200);
                }
            }, ex => HUD.ShowErrorWithStatus(Activity, ViewModel.Text_General_UnableToSubmit, 1200));
        }

        /// <summary>
        /// CellCreate and CellGetType use the same TOKEN_TEXT test, so the cell the adapter creates
        /// matches the view type it reports.
        /// </summary>
        CoreCell<Conversation> CellCreate(int position, View convertView, ViewGroup parent)
        {
            return ExecuteFunction<CoreCell<Conversation>>(nameof(CellCreate), () =>
            {
                if (ViewModel.Data[position].ui_token == ConversationsViewModel.TOKEN_TEXT)
                {
                    return new CellConversationText();
                }
                return new CellConversation();
            });
        }

        Type CellGetType(int position)
        {
            return ExecuteFunction(nameof(CellGetType), () =>
                ViewModel.Data[position].ui_token == ConversationsViewModel.TOKEN_TEXT ? typeof(CellConversationText) : typeof(CellConversation));
        }
    }
}
