using System;
using System.Collections.Generic;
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
    /// to refresh, archive and flag on each row, and a tap opening the conversation.
    /// </summary>
    public class ConversationsFragment : BaseFragment, IConversationsView
    {
        readonly TabContainerFragment _container;
        bool _hasStarted;

        public ConversationsFragment(TabContainerFragment container, FactionPublic faction, int containerPosition) : base(nameof(ConversationsFragment))
        {
            _container = container;
            RouteData = faction;
            ContainerPosition = containerPosition;
        }

        protected ListView lvData => GetControl<ListView>(Resource.Id.lvData);
        protected CoreSwipeRefreshLayout srlRefresh => GetControl<CoreSwipeRefreshLayout>(Resource.Id.srlRefresh);

        public int ContainerPosition { get; set; }
        public FactionPublic RouteData { get; set; }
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

                ViewModel = new ConversationsViewModel(this, RouteData);

                InitializeInfiniteScroll(ViewModel, srlRefresh, lvData);
                srlRefresh.OnRefreshRequested = () => ViewModel.DoRefreshData(true, false);

                // Only the first page of the pager starts at once; the others start when shown.
                if (ContainerPosition == 0)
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
                ViewModel?.OnDisappear();
            });
        }

        public override void OnMadeVisibleInPager()
        {
            ExecuteMethod(nameof(OnMadeVisibleInPager), () =>
            {
                base.OnMadeVisibleInPager();
                if (!_hasStarted)
                {
                    ViewModel.Start();
                    ViewModel.OnAppear();
                    _hasStarted = true;
                }
            });
        }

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

        public void AddData(List<Conversation> data) => BindData(true, ViewModel.Data);

        public void OnDataRefreshing(bool refreshing)
        {
            ExecuteMethodOnMainThread(nameof(OnDataRefreshing), () => srlRefresh.Refreshing = refreshing);
        }

        public void OnDataGettingMore(bool gettingMore)
        {
        }

        /// <summary>A new message moved its conversation to the top: the list is fetched again.</summary>
        public void OnMessageReceived(Message message)
        {
            ExecuteMethodOnMainThread(nameof(OnMessageReceived), () => ViewModel.DoRefreshData(true, false));
        }

        public void OnConversationSelected(Conversation conversation)
        {
            ExecuteMethod(nameof(OnConversationSelected), () =>
            {
                var route = ConversationActivity.CreateRoute(RouteData, conversation, null);
                this.StartActivity<ConversationActivity, ConversationActivity.RouteInfo>(route, true, Resource.Animation.slide_up, Resource.Animation.hold);
            });
        }

        public void OnConversationArchiveToggle(Conversation conversation)
        {
            ExecuteMethodAsync(nameof(OnConversationArchiveToggle), async () =>
            {
                var archive = !(conversation.conversation_response?.is_archived ?? false);
                var result = await TalrolioApp.ConversationArchivedUnSafeAsync(RouteData.faction_id, conversation.conversation_id, archive);
                if (result.IsSuccess())
                {
                    TalrolioApp.ConversationsInvalidateCache(RouteData.faction_id);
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
                var result = await TalrolioApp.ConversationFlagUnSafeAsync(RouteData.faction_id, conversation.conversation_id, flagged ? string.Empty : CoreAssumptions.COLOR_FlagRed);
                if (result.IsSuccess())
                {
                    TalrolioApp.ConversationsInvalidateCache(RouteData.faction_id);
                    await ViewModel.DoRefreshData(true, false);
                }
                else
                {
                    HUD.ShowErrorWithStatus(Activity, result.GetMessage(ViewModel.Text_General_UnableToSubmit), 1200);
                }
            }, ex => HUD.ShowErrorWithStatus(Activity, ViewModel.Text_General_UnableToSubmit, 1200));
        }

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
