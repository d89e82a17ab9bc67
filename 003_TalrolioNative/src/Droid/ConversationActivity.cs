/*
 * Runs one conversation screen: a message list filled by a ConversationViewModel, a text box for
 * sending, photo and video pickers, and an account search panel for adding people. OnCreate reads
 * the route, builds the view model, wires the controls and calls Start last. The view model then
 * calls back through BindData, AddData, ReBindMessage and OnDataRefreshing, which move onto the
 * main thread and feed one CoreArrayAdapter from ViewModel.Data. Search text is debounced into
 * _searchData and shown in a second list, with ApplySearchMode cross-fading the two panels.
 * OnResume and OnPause register and clear this screen as the push-message listener.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android;
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Database;
using Android.Text;
using System.Threading.Tasks;
using Java.Interop;
using Android.Text.Style;
using Android.Content.Res;
using Android.Views.Animations;
using AndroidX.Core.App;
using Talrolio.SDK;
using Android.Graphics.Drawables;
using Talrolio.Native.Droid.Core;
using Talrolio.SDK.Models;
using Talrolio.Native.Droid.Core.Controls;
using Message = Talrolio.SDK.Models.Message;

namespace Talrolio.Native.Droid
{
	/// <summary>
	/// Portrait only. AdjustResize shrinks the layout when the soft keyboard opens, so the message
	/// box and send button stay above it. StateHidden keeps the keyboard closed when the screen
	/// opens.
	/// </summary>
	[Activity(Label = "Social Talrolio", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.Talrolio", WindowSoftInputMode = SoftInput.AdjustResize | SoftInput.StateHidden)]
    public class ConversationActivity : BaseActivity, IConversationViewModelView, IDataListViewModelView<Message>, IAccountSearchHost, IListenForPushMessage
    {
        public ConversationActivity()
            : base("ConversationActivity")
        {

        }

        /// <summary>
        /// Callers build this object to open the screen, and OnCreate reads it back through
        /// GetRoute. All three values go unchanged into the ConversationViewModel constructor, and
        /// TargetMessageID may be null.
        /// </summary>
        public static RouteInfo CreateRoute(FactionPublic faction, Conversation conversation, Guid? targetMessageID)
        {
            return new RouteInfo
            {
                Faction = faction,
                Conversation = conversation,
                TargetMessageID = targetMessageID,
            };
        }

        /// <summary>
        /// Each control property calls GetControl on every access. They can only be used after
        /// SetContentView in OnCreate has inflated ConversationLayout, so any code that runs
        /// earlier must not touch them.
        /// </summary>
        protected EditText txtMessage { get { return GetControl<EditText>(Resource.Id.txtMessage); } }
        protected Button btnSend { get { return GetControl<Button>(Resource.Id.btnSend); } }
        protected TextView lblHeader { get { return GetControl<TextView>(Resource.Id.lblHeader); } }
        protected ListView lvData { get { return GetControl<ListView>(Resource.Id.lvData); } }
        protected CoreSwipeRefreshLayout srlRefresh { get { return GetControl<CoreSwipeRefreshLayout>(Resource.Id.srlRefresh); } }
        protected TextView btnClose { get { return GetControl<TextView>(Resource.Id.btnClose); } }
        protected TextView btnMore { get { return GetControl<TextView>(Resource.Id.btnMore); } }
        protected TextView btnMedia { get { return GetControl<TextView>(Resource.Id.btnMedia); } }

        /// <summary>
        /// vwData holds the message list and vwSearch holds the account search. ApplySearchMode
        /// keeps exactly one of them visible except while the cross-fade animation between them is
        /// running.
        /// </summary>
        protected LinearLayout vwData { get { return GetControl<LinearLayout>(Resource.Id.vwData); } }
        protected Button btnCancelSearch { get { return GetControl<Button>(Resource.Id.btnCancelSearch); } }
        protected EditText txtSearch { get { return GetControl<EditText>(Resource.Id.txtSearch); } }
        protected LinearLayout vwSearch { get { return GetControl<LinearLayout>(Resource.Id.vwSearch); } }
        protected ListView lvSearch { get { return GetControl<ListView>(Resource.Id.lvSearch); } }

        /// <summary>
        /// Route is set once in OnCreate. Faction reads through it, so Faction needs OnCreate to
        /// have run first.
        /// </summary>
        public RouteInfo Route { get; set; }
        public FactionPublic Faction { get { return this.Route.Faction; } }
        public ConversationViewModel ViewModel { get; set; }
        /// <summary>
        /// ListAdapter is created by the first BindData or AddData call and then reused, getting
        /// new data through ReplaceData. SearchAdapter follows the same pattern in BindSearchData.
        /// </summary>
        public CoreArrayAdapter<Message> ListAdapter { get; set; }
        CoreArrayAdapter<AccountSimple> SearchAdapter { get; set; }


        protected override void OnCreate(Bundle savedInstanceState)
        {
            ExecuteMethod("OnCreate", () =>
            {
                base.OnCreate(savedInstanceState);

                // The route has to be read before the view model is built, because the view
                // model's constructor takes the faction, conversation and target message from it.
                Route = this.GetRoute<RouteInfo>();
                ViewModel = new ConversationViewModel(this, Route.Faction, Route.Conversation, Route.TargetMessageID);

                // Everything after this line uses control properties, which depend on the layout
                // being inflated here.
                SetContentView(Resource.Layout.ConversationLayout);


                btnSend.Click += btnSend_Click;
                btnClose.Click += btnClose_Click;
                btnMore.Click += btnMore_Click;
                btnMedia.Click += btnMedia_Click;
                

                // The header text comes from the conversation's ui_text. DoAddAccount sets it
                // again after an account is added.
                lblHeader.Text = ViewModel.Conversation.ui_text;

                btnSend.Text = ViewModel.Text_Send;
                txtMessage.Hint = ViewModel.Text_WriteAMessage;

                // Pressing return in the message box goes through DoAddMessage, the same path as
                // the Send button.
                OnReturnExecute(txtMessage, () => 
                {
                    DoAddMessage();
                });

                // Normal keeps the list pinned to the bottom when data is added while the last row
                // is visible.
                lvData.TranscriptMode = TranscriptMode.Normal;

                // The search panel is wired here even though it starts hidden, so it is ready when
                // the menu switches into search mode.
                btnCancelSearch.Click += btnCancelSearch_Click;
                txtSearch.TextChanged += txtSearch_TextChanged;

                txtSearch.SetHintTextColor(_ViewExtensions.ConvertHexToColor("#999999"));
                txtSearch.Hint = ViewModel.Text_SearchPlaceholder;
                btnCancelSearch.Text = ViewModel.Text_General_Cancel;

                // Pull-to-refresh goes through RefreshLayout_RefreshRequested, which asks the view
                // model to reload. The spinner is driven back through OnDataRefreshing.
                srlRefresh.OnRefreshRequested = () => RefreshLayout_RefreshRequested();

                // Called with no argument, so nothing animates. It applies the starting _searching
                // value (false), which hides the search panel and shows the message list.
                ApplySearchMode();

                // Start comes last so any data callback it triggers finds the adapter's list view,
                // the handlers and the header already in place.
                ViewModel.Start();
            });
        }


        protected override void OnResume()
        {
            ExecuteMethod("OnResume", () =>
            {
                base.OnResume();

                // The view model is told the screen is visible before this activity registers as
                // the push listener.
                ViewModel.OnAppear();

                // While this screen is in the foreground, incoming pushes are routed to
                // OnPushMessageReceived.
                Container.ViewPlatform.RecentPushListener = this;
            });
        }
        protected override void OnPause()
        {
            ExecuteMethod("OnPause", () =>
            {
                ViewModel.OnDisappear();


                // The listener is cleared only if it still points at this instance, so a
                // registration made by another screen in the meantime is not wiped out.
                if (Container.ViewPlatform.RecentPushListener == this)
                {
                    Container.ViewPlatform.RecentPushListener = null;
                }

                base.OnPause();
            });
        }

        public override void OnBackPressed()
        {
            // The base call finishes the activity. After that the keyboard is hidden and the
            // default transition replaces the system one.
            base.OnBackPressed();

            HideKeyboard();
            this.OverridePendingTransitionDefault();
        }


        /// <summary>
        /// These request codes let OnRequestPermissionsResult tell whether the permission prompt
        /// came from the photo flow or the video flow.
        /// </summary>
        int _permissionRequestPhoto = 126;
        int _permissionRequestVideo = 127;
        
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            ExecuteMethod("OnRequestPermissionsResult", () =>
            {
                if (requestCode == this._permissionRequestPhoto)
                {
                    // Only the first grant result is checked. Since Camera is listed first in both
                    // requests, this is the camera grant. On success the source dialog is shown
                    // again, so the user picks camera or gallery a second time.
                    if (grantResults[0] == Android.Content.PM.Permission.Granted)
                    {
                        ExecuteMethodOnMainThread("OnRequestPermissionsResult", () =>
                        {
                            ShowImagePicker();
                        });
                    }
                }

                if (requestCode == this._permissionRequestVideo)
                {
                    if (grantResults[0] == Android.Content.PM.Permission.Granted)
                    {
                        ExecuteMethodOnMainThread("OnRequestPermissionsResult", () =>
                        {
                            ShowVideoPicker();
                        });
                    }
                }
            });
        }



        /// <summary>
        /// The data argument is not read; the adapter always works on ViewModel.Data. On the first
        /// call it creates the adapter and jumps to the last row (for example row 29 of 30
        /// messages), so the newest message shows. On later calls the rows are replaced, and a
        /// positive RecentPreviousIndex moves the list to that row instead of leaving it where it
        /// was.
        /// </summary>
        public void BindData(bool live_data, List<Message> data)
        {
            ExecuteMethodOnMainThread(nameof(BindData), () => 
            {
                if (ListAdapter == null)
                {
                    ListAdapter = new CoreArrayAdapter<Message>(this, this, ViewModel.Data, CellCreate, CellGetType);
                    lvData.Adapter = ListAdapter;
                    lvData.SetSelection(ViewModel.Data.Count - 1);
                    // ClearChoices drops any checked-row state so no message row looks selected
                    // after the jump.
                    lvData.ClearChoices();
                }
                else
                {
                    ListAdapter.ReplaceData(ViewModel.Data);
                    ListAdapter.NotifyDataSetChanged();

                    if (ViewModel.RecentPreviousIndex > 0)
                    {
                        lvData.SetSelection(ViewModel.RecentPreviousIndex);
                        lvData.ClearChoices();
                    }
                }
            });
        }

        /// <summary>
        /// Unlike BindData, this positions the list even when the adapter was just created, and it
        /// targets the row before RecentPreviousIndex. For example, a RecentPreviousIndex of 20
        /// selects row 19. RequestFocusFromTouch comes first so the selection takes effect while
        /// the device is in touch mode.
        /// </summary>
        public void AddData(List<Message> data)
        {
            ExecuteMethodOnMainThread(nameof(AddData), () => 
            {
                if (ListAdapter == null)
                {
                    ListAdapter = new CoreArrayAdapter<Message>(this, this, ViewModel.Data, CellCreate, CellGetType);
                    lvData.Adapter = ListAdapter;
                }
                else
                {
                    ListAdapter.ReplaceData(ViewModel.Data);
                    ListAdapter.NotifyDataSetChanged();
                }

                if (ViewModel.RecentPreviousIndex > 0)
                {
                    lvData.RequestFocusFromTouch();
                    lvData.SetSelection(ViewModel.RecentPreviousIndex - 1);
                    lvData.ClearChoices();
                }
            });
        }

        public void ReBindMessage(Guid message_id)
        {
            ExecuteMethodOnMainThread(nameof(ReBindMessage), () => 
            {
                // The message's position in ViewModel.Data is also its adapter position, because
                // the adapter is built on that same list.
                int index = ViewModel.Data.FindIndex((x) =>
                {
                    return x.message_id == message_id;
                });
                // Adapter positions are converted to child indexes by subtracting the first
                // visible position. For example, message 42 with row 38 at the top is child 4.
                // GetChildAt returns null for any index outside the visible children, which sends
                // off-screen messages to the else branch.
                var childView = lvData.GetChildAt(index - lvData.FirstVisiblePosition);

                CoreCell<Message> cell = null;

                if (childView != null)
                {
                    // Cells store themselves on their row view under the ViewHolder tag. That is
                    // what allows one visible row to be rebound without redrawing the whole list.
                    cell = childView.GetTag(Resource.Id.ViewHolder) as CoreCell<Message>;
                }

                if (cell != null)
                {
                    cell.BindData(this, this, cell.Data);
                }
                else
                {
                    // When the row is not on screen or has no cell, every row is refreshed
                    // instead. Off-screen rows get the new data the next time they scroll into
                    // view.
                    ListAdapter.NotifyDataSetChanged();
                }
            });
        }


        public void OnDataRefreshing(bool refreshing)
        {
            ExecuteMethodOnMainThread(nameof(OnDataRefreshing), () =>
            {
                // Moves onto the main thread because the view model may report refresh state from
                // a background task.
                srlRefresh.Refreshing = refreshing;
            });
        }

        public void OnDataGettingMore(bool gettingMore)
        {
            
        }


        /// <summary>
        /// CellCreate and CellGetType apply the same tests in the same order, and they must stay
        /// matched because one returns the cell and the other its type for the same position. A
        /// load_previous token wins over text, and text wins over ui_show_avatar. So a text-token
        /// row with ui_show_avatar set still gets CellMessageText.
        /// </summary>
        CoreCell<Message> CellCreate(int position, View convertView, ViewGroup parent)
        {
            return ExecuteFunction(nameof(CellCreate), () => 
            {
                var item = ViewModel.Data[position];
                if (item.ui_token == "load_previous")
                {
                    return new CellMessageLoad();
                }

                if (item.ui_token == "text")
                {
                    return new CellMessageText();
                }

                if (item.ui_show_avatar)
                {
                    return new CellMessageHeader();
                }

                return new CellMessageItem();
            });
        }

        /// <summary>
        /// Mirrors CellCreate exactly. Any new cell kind must be added to both methods in the same
        /// order.
        /// </summary>
        Type CellGetType(int position)
        {
            return ExecuteFunction(nameof(CellGetType), () =>
            {
                var item = ViewModel.Data[position];
                if (item.ui_token == "load_previous")
                {
                    return typeof(CellMessageLoad);
                }
                if (item.ui_token == "text")
                {
                    return typeof(CellMessageText);
                }
                if (item.ui_show_avatar)
                {
                    return typeof(CellMessageHeader);
                }

                return typeof(CellMessageItem);
            });
        }


        /// <summary>
        /// Reads the _searchData field at the moment it runs. DoSearchAsync and CancelSearch
        /// replace that list rather than changing it in place, so ReplaceData has to hand the
        /// adapter the new list each time.
        /// </summary>
        public void BindSearchData()
        {
            ExecuteMethodOnMainThread("BindSearchData", () => 
            {
                if (SearchAdapter == null)
                {
                    SearchAdapter = new CoreArrayAdapter<AccountSimple>(this, this, _searchData, SearchCellCreate, SearchCellGetType);
                    lvSearch.Adapter = SearchAdapter;
                }
                else
                {
                    SearchAdapter.ReplaceData(_searchData);
                    SearchAdapter.NotifyDataSetChanged();
                }
            });
        }

        /// <summary>
        /// Rows whose ui_token is "text" get CellConversationSearchText, and every other row gets
        /// CellConversationSearch. SearchCellGetType must keep the same rule.
        /// </summary>
        CoreCell<AccountSimple> SearchCellCreate(int position, View convertView, ViewGroup parent)
        {
            return ExecuteFunction(nameof(SearchCellCreate), () =>
            {
                var item = _searchData[position];
                if (item.ui_token == "text")
                {
                    return new CellConversationSearchText();
                }

                return new CellConversationSearch();
            });
        }
        Type SearchCellGetType(int position)
        {
            return ExecuteFunction(nameof(SearchCellGetType), () =>
            {
                var item = _searchData[position];
                if (item.ui_token == "text")
                {
                    return typeof(CellConversationSearchText);
                }

                return typeof(CellConversationSearch);
            });
        }


        /// <summary>
        /// Runs the delete request while a progress overlay shows. Only after the server reports
        /// success is the message removed from ViewModel.Data, on the main thread, with the adapter
        /// refreshed. On a failed result or an exception, the list is left unchanged and an error
        /// status is shown instead.
        /// </summary>
        public void DeleteMessage(Message item)
        {
            ExecuteMethodAsync(nameof(DeleteMessage), async () => 
            {
                try
                {
                    HUD.Show(this, Container.TalrolioApp.GetLocalizedText(I18NToken.deleting, "Deleting.."));
                    var result = await Container.TalrolioApp.MessageDeleteAsync(item.faction_id, item.conversation_id, item.message_id, "");
                    if (result.IsSuccess())
                    {
                        HUD.Dismiss();
                        ExecuteMethodOnMainThread("DeleteRow", () => 
                        {
                            // The local row is removed straight away, and the status message then
                            // tells the user the deletion is queued.
                            ViewModel.Data.Remove(item);
                            ListAdapter.ReplaceData(ViewModel.Data);
                            ListAdapter.NotifyDataSetChanged();


                            HUD.ShowSuccessWithStatus(this, Container.TalrolioApp.GetLocalizedText(I18NToken.item_queued_for_delete_full_soon, "Item Queued for deletion. It will disappear in a few moments."), 2200);
                        });
                    }
                    else
                    {
                        HUD.ShowErrorWithStatus(this, result.GetMessage("Error Processing Request"), 1500);
                    }
                }
                catch (Exception ex)
                {
                    HUD.ShowErrorWithStatus(this, ex.Message, 1500);
                }
            });
        }

        /// <summary>
        /// The search is closed first, which clears the text and the results and fades back to the
        /// message list. Only then is the chosen account added.
        /// </summary>
        public void OnSearchSelected(AccountSimple account)
        {
            ExecuteMethod(nameof(OnSearchSelected), () => 
            {
                CancelSearch(true);

                DoAddAccount(account);
            });
        }


        /// <summary>
        /// Sends the add-account request through the view model with a progress overlay. On success
        /// the header is read again from ViewModel.Conversation, since the add can change its
        /// ui_text. Failed results and exceptions both end with the same unable-to-submit error,
        /// and exceptions are logged first.
        /// </summary>
        protected void DoAddAccount(AccountSimple account)
        {
            ExecuteMethodAsync(nameof(DoAddAccount), async () => 
            {
                HideKeyboard();
                try
                {
                    HUD.Show(this, ViewModel.Text_General_Sending);

                    var data = await ViewModel.AddAccount(account);

                    if (data.IsSuccess())
                    {
                        HUD.Dismiss();

                        HUD.ShowToast(this, ViewModel.Text_Account_Added);

                        ExecuteMethodOnMainThread(nameof(DoAddAccount), () => 
                        {
                            // The header is set on the main thread because this code runs after an
                            // await inside ExecuteMethodAsync.
                            lblHeader.Text = ViewModel.Conversation.ui_text;
                        });
                    }
                    else
                    {
                        HUD.ShowErrorWithStatus(this, ViewModel.Text_General_UnableToSubmit, 1500);
                    }
                }
                catch (Exception ex)
                {
                    LogError(ex, nameof(DoAddAccount));

                    HUD.ShowErrorWithStatus(this, ViewModel.Text_General_UnableToSubmit, 1500);
                }
            });
        }

        /// <summary>
        /// Empty text is rejected before any request is made. The progress overlay appears only
        /// when the conversation is new. Send stays disabled while the request runs, and every path
        /// (success, failure and exception) enables it again.
        /// </summary>
        protected void DoAddMessage()
        {
            ExecuteMethodOrSkipAsync(nameof(DoAddMessage), async () =>
            {
                if (string.IsNullOrEmpty(txtMessage.Text))
                {
                    HUD.ShowErrorWithStatus(this, ViewModel.Text_General_MustProvideText, 1200);
                    return;
                }

                try
                {
                    if (ViewModel.Conversation.is_new_conversation)
                    {
                        HUD.Show(this, ViewModel.Text_General_Starting);
                    }

                    btnSend.Enabled = false;
                    var data = await ViewModel.AddMessage(txtMessage.Text);
                    if (data.IsSuccess())
                    {
                        btnSend.Enabled = true;
                        HUD.Dismiss();

                        // Marks this conversation as changed in the activity result, so the screen
                        // that opened it can act on its conversation_id.
                        this.SetContentChangedResult(Route.Conversation.conversation_id.ToString());

                        txtMessage.Text = string.Empty;

                        // Scrolls to the last row of ViewModel.Data, where AddMessage has placed
                        // the sent message in the list.
                        lvData.SmoothScrollToPosition(ViewModel.Data.Count - 1);
                    }
                    else
                    {
                        btnSend.Enabled = true;
                        HUD.ShowErrorWithStatus(this, ViewModel.Text_General_UnableToSubmit, 1500);
                    }
                }
                catch (Exception ex)
                {
                    LogError(ex, nameof(DoAddMessage));

                    btnSend.Enabled = true;
                    HUD.ShowErrorWithStatus(this, ViewModel.Text_General_UnableToSubmit, 1500);
                }
            });
        }

        /// <summary>
        /// Debounce state: the latest search text and when it was requested. Each keystroke
        /// overwrites both.
        /// </summary>
        string _lastSearchRequestString;
        DateTime? _lastSearchRequest;
        /// <summary>
        /// Each call stamps the text and the time, then waits 750 ms on a background task before
        /// deciding whether to search. For example, typing "ab" at 0 s and "abc" at 0.3 s: the
        /// first task wakes at 0.75 s, sees newer text and stops; the second wakes at 1.05 s, finds
        /// 0.75 s have passed and searches "abc".
        /// </summary>
        protected void DoSearchAfterDelay(string searchString)
        {
            ExecuteMethod("DoSearchAfterDelay", () => 
            {
                _lastSearchRequestString = searchString;
                _lastSearchRequest = DateTime.UtcNow;

                Task.Run(async () =>
                {
                    await Task.Delay(750);

                    try
                    {
                        if (_lastSearchRequestString == searchString)
                        {
                            // The time test catches text retyped to the same value within the
                            // window. For example, "ab", then "abc", then back to "ab" before 0.75
                            // s: the first task's text matches again but too little time has
                            // passed, so only the last task searches. The threshold is set just
                            // under the delay so the task that did the waiting still passes.
                            if ((DateTime.UtcNow - _lastSearchRequest.GetValueOrDefault()).TotalSeconds >= 0.74)
                            {
                                await DoSearchAsync(_lastSearchRequestString);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogError(ex, "DoSearchAfterDelay");
                    }
                });
            });
        }

        /// <summary>
        /// _searching is true while the search panel is the visible one, and only ApplySearchMode
        /// changes it. _searchData is always replaced as a whole list, never edited in place.
        /// </summary>
        bool _searching;
        List<AccountSimple> _searchData = new List<AccountSimple>();

        /// <summary>
        /// Runs from the debounce task rather than on the main thread. BindSearchData moves the
        /// adapter update onto the main thread itself.
        /// </summary>
        protected Task DoSearchAsync(string searchString)
        {
            return ExecuteMethodAsync(nameof(DoSearchAsync), async () => 
            {
                var data = await ViewModel.FindTarget(searchString);

                _searchData = data;


                BindSearchData();
            });
        }

        /// <summary>
        /// Shorthand that applies the current mode without animating.
        /// </summary>
        protected void ApplySearchMode()
        {
            ApplySearchMode(null);
        }
        /// <summary>
        /// A value that differs from _searching flips the mode and animates it. Null, or the same
        /// value, applies the final state directly. The animated branch always ends by calling the
        /// no-argument form, which fixes the final alpha, visibility and focus.
        /// </summary>
        protected void ApplySearchMode(bool? searching)
        {
            ExecuteMethod("ApplySearchMode", () =>
            {
                if (searching.HasValue &&
                    searching.Value != this._searching)
                {
                    this._searching = searching.Value;
                    // Both panels are un-hidden before the fade, so the outgoing panel stays
                    // visible while it fades out and the incoming one while it fades in.
                    vwSearch.SetGone(false);
                    vwData.SetGone(false);
                    if (_searching == false)
                    {
                        HideKeyboard();
                        txtSearch.ClearFocus();
                    }

                    // The handler is declared first and assigned after, so the lambda can name
                    // itself and unsubscribe. Without unsubscribing, the handler would stay
                    // attached to the animator.
                    EventHandler onCompleteClosure = null;
                    onCompleteClosure = (o, s) =>
                    {
                        ExecuteMethod("onCompleteClosure", () =>
                        {
                            var animatorSet = (o as AnimatorSet);
                            if (animatorSet != null)
                            {
                                animatorSet.AnimationEnd -= onCompleteClosure;
                            }

                            // When the fade finishes, this applies the settled state: the hidden
                            // panel becomes gone and focus or keyboard state is set.
                            ApplySearchMode();
                        });
                    };


                    // Entering search fades vwSearch to fully opaque and vwData to transparent
                    // over the same 0.5 duration. The exit branch below does the reverse.
                    if (_searching)
                    {
                        var animator1 = new DroidAnimator(vwSearch).Begin()
                                    .SetDefaultDuration(0.5d)
                                    .SetDefaultInterpolation(AnimationInterpolation.Linear)
                                    .FadeTo(at: 1f)
                                    .Commit();
                        var animator2 = new DroidAnimator(vwData).Begin()
                                    .SetDefaultDuration(0.5d)
                                    .SetDefaultInterpolation(AnimationInterpolation.Linear)
                                    .FadeTo(at: 0f)
                                    .Commit();

                        // Only animator1 gets the end handler. Both animators share the same
                        // duration and interpolation, so its end also marks the end of the whole
                        // cross-fade.
                        animator1.AnimationEnd += onCompleteClosure;

                        animator1.Start();
                        animator2.Start();
                    }
                    else
                    {
                        var animator1 = new DroidAnimator(vwSearch).Begin()
                                    .SetDefaultDuration(0.5d)
                                    .SetDefaultInterpolation(AnimationInterpolation.Linear)
                                    .FadeTo(at: 0f)
                                    .Commit();
                        var animator2 = new DroidAnimator(vwData).Begin()
                                    .SetDefaultDuration(0.5d)
                                    .SetDefaultInterpolation(AnimationInterpolation.Linear)
                                    .FadeTo(at: 1f)
                                    .Commit();


                        animator1.AnimationEnd += onCompleteClosure;

                        animator1.Start();
                        animator2.Start();
                    }
                }
                else
                {
                    if (_searching)
                    {
                        // In search mode the search box gets the grey background and the current
                        // results are bound into the list.
                        txtSearch.Background = CoreAssumptions.COLOR_BackGrey.ConvertHexToDrawable();

                        vwSearch.Alpha = 1;
                        vwSearch.SetGone(false);

                        vwData.Alpha = 0;
                        vwData.SetGone(true);

                        BindSearchData();
                    }
                    else
                    {
                        vwSearch.Alpha = 0;
                        vwSearch.SetGone(true);

                        vwData.Alpha = 1;
                        vwData.SetGone(false);


                        txtSearch.Background = CoreAssumptions.COLOR_SuperLight.ConvertHexToDrawable();
                    }

                    // Focus follows the mode. Leaving search closes the keyboard and clears focus,
                    // while entering search moves focus into the search box.
                    if (_searching == false)
                    {
                        HideKeyboard();
                        txtSearch.ClearFocus();
                    }
                    else
                    {
                        txtSearch.RequestFocus(FocusSearchDirection.Down);
                    }


                }
            });
        }
        /// <summary>
        /// Clearing the text raises TextChanged, so a debounced search for the empty string is also
        /// scheduled through DoSearchAfterDelay. The mode switch animates back to the message list.
        /// </summary>
        protected void CancelSearch(bool bind)
        {
            ExecuteMethod("CancelSearch", () =>
            {
                txtSearch.Text = string.Empty;
                this.ApplySearchMode(false);

                // The results are reset after the mode change starts. With bind set to true, the
                // search list is also emptied on screen.
                _searchData = new List<AccountSimple>();


                if (bind)
                {
                    BindSearchData();
                }
            });
        }

        /// <summary>
        /// Builds the overflow menu from ConversationMenu and restyles its add-account entry. The
        /// title is made of a glyph (code point 0xF234 in the symbol font) followed by the
        /// localized label in the bold font at 16 sp. SetStyleSpan is given the full text plus the
        /// substring to style.
        /// </summary>
        protected void ShowMenu()
        {
            ExecuteMethod("ShowMenu", () =>
            {
                var popup = new PopupMenu(this, this.btnMore);
                popup.Inflate(Resource.Menu.ConversationMenu);

                var symbolType = FontLoader.GetFont(Assets, CoreAssumptions.FONT_AWESOME);
                var boldType = FontLoader.GetFont(Assets, CoreAssumptions.FONT_BOLD);


                var symbol = (char)0xF234;
                var text = symbol + "  " + ViewModel.Text_Add_Account;
                var str = new SpannableString(text);

                str.SetStyleSpan(text, symbol.ToString(), TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor(), symbolType, 0f);
                str.SetStyleSpan(text, ViewModel.Text_Add_Account, TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor(), boldType, textSize: 16.ToSp(this));

                popup.Menu.FindItem(Resource.Id.mnu_conversation_add_account).SetTitle(str);

                // The handler is attached to this popup instance only. A new popup, and a new
                // subscription, is created on each tap of btnMore.
                popup.MenuItemClick += OnMoreMenuClicked;
                popup.Show();
            });
        }

        /// <summary>
        /// Only the add-account item is acted on. It starts the animated switch into search mode.
        /// </summary>
        protected void OnMoreMenuClicked(object sender, PopupMenu.MenuItemClickEventArgs args)
        {
            ExecuteMethod("OnUploadSelected", () =>
            {
                if (args.Item.ItemId == Resource.Id.mnu_conversation_add_account)
                {
                    ApplySearchMode(true);
                }
            });
        }


        /// <summary>
        /// Builds the media menu from MediaUploadMenu. The photo and video entries are styled the
        /// same way as in ShowMenu: a symbol-font glyph and a bold label.
        /// </summary>
        protected void PromptMedia()
        {
            ExecuteMethod("PromptMedia", () =>
            {
                var faction = TalrolioApp.GetAvailableFactions(true).FirstOrDefault((x) => x.faction_id == this.ViewModel.Faction.faction_id);

                var popup = new PopupMenu(this, this.btnMedia);
                popup.Inflate(Resource.Menu.MediaUploadMenu);

                var symbolType = FontLoader.GetFont(Assets, CoreAssumptions.FONT_AWESOME);
                var boldType = FontLoader.GetFont(Assets, CoreAssumptions.FONT_BOLD);


                var symbol = (char)0xF030;
                var text = symbol + "  " + ViewModel.Text_General_UploadPhoto;
                var str = new SpannableString(text);

                str.SetStyleSpan(text, symbol.ToString(), TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor(), symbolType, 0f);
                str.SetStyleSpan(text, ViewModel.Text_General_UploadPhoto, TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor(), boldType, textSize: 16.ToDip(this));

                popup.Menu.FindItem(Resource.Id.mnu_message_media_upload_photo).SetTitle(str);




                // The same text and span variables are reused for the second entry, now holding
                // the glyph at code point 0xF03D and the video label.
                symbol = (char)0xF03D;
                text = symbol + "  " + ViewModel.Text_General_UploadVideo;
                str = new SpannableString(text);

                str.SetStyleSpan(text, symbol.ToString(), TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor(), symbolType, 0f);
                str.SetStyleSpan(text, ViewModel.Text_General_UploadVideo, TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor(), boldType, textSize: 16.ToDip(this));

                popup.Menu.FindItem(Resource.Id.mnu_message_media_upload_video).SetTitle(str);

                popup.MenuItemClick += OnMediaSelected;
                popup.Show();
            });
        }

        /// <summary>
        /// Photo and video items each open their source dialog. Any other item ID does nothing.
        /// </summary>
        protected void OnMediaSelected(object sender, PopupMenu.MenuItemClickEventArgs args)
        {
            ExecuteMethod(nameof(OnMediaSelected), () =>
            {
                var faction = TalrolioApp.GetAvailableFactions(true).FirstOrDefault((x) => x.faction_id == this.ViewModel.Faction.faction_id);

                if (args.Item.ItemId == Resource.Id.mnu_message_media_upload_photo)
                {
                    ShowImagePicker();
                }
                else if (args.Item.ItemId == Resource.Id.mnu_message_media_upload_video)
                {
                    ShowVideoPicker();
                }
            });
        }

        protected void ShowImagePicker()
        {
            ExecuteMethod("ShowImagePicker", () =>
            {
                var alert = new AlertDialog.Builder(this);
                // The order of these two items sets args.Which in OnImageSourcePicked: 0 means
                // take a new photo and 1 means choose an existing one.
                alert.SetItems(new string[] { ViewModel.MediaViewModel.Text_TakeNewPhoto, ViewModel.MediaViewModel.Text_ChooseExistingPhoto }, OnImageSourcePicked);

                alert.Create().Show();
            });
        }

        protected void OnImageSourcePicked(object sender, global::Android.Content.DialogClickEventArgs args)
        {
            ExecuteMethodAsync(nameof(OnImageSourcePicked), async () =>
            {
                // If any of the three permissions is missing, all three are requested and this
                // returns. OnRequestPermissionsResult reopens the photo dialog once the first
                // result is a grant.
                if (CheckCallingOrSelfPermission(Manifest.Permission.WriteExternalStorage) != Permission.Granted ||
                    CheckCallingOrSelfPermission(Manifest.Permission.ReadExternalStorage) != Permission.Granted ||
                    CheckCallingOrSelfPermission(Manifest.Permission.Camera) != Permission.Granted)
                {
                    ActivityCompat.RequestPermissions(this, new String[] { Manifest.Permission.Camera, Manifest.Permission.ReadExternalStorage, Manifest.Permission.WriteExternalStorage }, this._permissionRequestPhoto);

                    return;
                }

                if (args.Which == 0)
                {
                    // The media plugin is initialized before each capture or pick call.
                    await Plugin.Media.CrossMedia.Current.Initialize();

                    // The capture is saved under the given name and directory, with metadata kept
                    // and rotation applied. ContinueWith runs OnPhotoPicked on the synchronization
                    // context current at this call.
                    await Plugin.Media.CrossMedia.Current.TakePhotoAsync(new Plugin.Media.Abstractions.StoreCameraMediaOptions()
                    {
                        Name = "nativecapture.jpg",
                        Directory = "Talrolio",
                        SaveMetaData = true,
                        RotateImage = true,
                    }).ContinueWith(OnPhotoPicked, TaskScheduler.FromCurrentSynchronizationContext()).ConfigureAwait(false);
                }
                else if (args.Which == 1)
                {
                    await Plugin.Media.CrossMedia.Current.Initialize();

                    await Plugin.Media.CrossMedia.Current.PickPhotoAsync().ContinueWith(OnPhotoPicked, TaskScheduler.FromCurrentSynchronizationContext()).ConfigureAwait(false);
                }
            });
        }

        /// <summary>
        /// Writes the chosen image to a temp upload file, then sends it with the bitmap through
        /// ViewModel.AddPhoto. A null task.Result skips the body, so nothing further happens beyond
        /// dismissing the overlay.
        /// </summary>
        protected void OnPhotoPicked(Task<Plugin.Media.Abstractions.MediaFile> task)
        {
            ExecuteMethod(nameof(OnPhotoPicked), () => 
            {
                HUD.Dismiss();

                if (task.Result != null)
                {
                    var path = string.Empty;
                    global::Android.Graphics.Bitmap image = null;

                    try
                    {
                        ExecuteMethodOnMainThread(nameof(OnPhotoPicked), () =>
                        {
                            HUD.Show(this, ViewModel.Text_General_LoadingPhoto);
                        });

                        var userFolder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "TalrolioNative", "tmpupload");
                        Container.FileStore.EnsureFolderExists(userFolder);

                        // GetExtension returns the extension with its dot, and Trim removes that
                        // dot before one is added back. For example, photo.jpg gives ".jpg", then
                        // "jpg", and the path ends in ".jpg" rather than "..jpg".
                        path = System.IO.Path.Combine(userFolder, System.IO.Path.GetTempFileName() + "." + System.IO.Path.GetExtension(task.Result.Path).Trim('.'));

                        // The image is loaded rotated upright within 1280 by 1280 and then resized
                        // to fit the same bounds. The loaded bitmap is disposed straight away, and
                        // only the resized image is kept for upload.
                        var original = task.Result.Path.LoadBitmapRotateIfNeeded(1280, 1280);
                        image = original.ResizeAspectFit(1280, 1280, true);
                        original.Dispose();

                        using (var source = Container.FileStore.OpenWrite(path))
                        {
                            // The resized bitmap is written into the temp file as JPEG at quality
                            // 100, whatever extension the path carries.
                            image.Compress(global::Android.Graphics.Bitmap.CompressFormat.Jpeg, 100, source);
                        }
                    }
                    finally
                    {
                        // The loading overlay is dismissed even if loading or writing throws. In
                        // that case the exception leaves the method before the upload step.
                        HUD.Dismiss();
                    }

                    // The upload starts from a background task and is moved back onto the main
                    // thread, because it changes btnSend and the overlay. As with text, Send is
                    // disabled for the whole request.
                    Task.Run(() =>
                    {
                        ExecuteMethodOnMainThreadAsync("OnPhotoPicked", async () =>
                        {
                            if (ViewModel.Conversation.is_new_conversation)
                            {
                                HUD.Show(this, ViewModel.Text_General_Starting);
                            }

                            btnSend.Enabled = false;
                            var data = await ViewModel.AddPhoto(image, path);
                            if (data.IsSuccess())
                            {
                                btnSend.Enabled = true;
                                HUD.Dismiss();

                                // A successful photo upload marks the conversation as changed, the
                                // same way a sent text message does.
                                this.SetContentChangedResult(Route.Conversation.conversation_id.ToString());
                            }
                            else
                            {
                                btnSend.Enabled = true;
                                HUD.ShowErrorWithStatus(this, ViewModel.Text_General_UnableToSubmit, 1500);
                            }
                        });
                    });
                }
            });
        }

        protected void ShowVideoPicker()
        {
            ExecuteMethod("ShowVideoPicker", () =>
            {
                var alert = new AlertDialog.Builder(this);
                // Item 0 records a new video and item 1 picks an existing one. These match the
                // args.Which checks in OnVideoSourcePicked.
                alert.SetItems(new string[] { ViewModel.MediaViewModel.Text_TakeNewVideo, ViewModel.MediaViewModel.Text_ChooseExistingVideo }, OnVideoSourcePicked);

                alert.Create().Show();
            });
        }

        protected void OnVideoSourcePicked(object sender, global::Android.Content.DialogClickEventArgs args)
        {
            ExecuteMethodAsync(nameof(OnVideoSourcePicked), async () =>
            {
                // Uses the same three-permission gate as photos, but with the video request code,
                // so a grant reopens the video dialog.
                if (CheckCallingOrSelfPermission(Manifest.Permission.WriteExternalStorage) != Permission.Granted ||
                    CheckCallingOrSelfPermission(Manifest.Permission.ReadExternalStorage) != Permission.Granted ||
                    CheckCallingOrSelfPermission(Manifest.Permission.Camera) != Permission.Granted)
                {
                    ActivityCompat.RequestPermissions(this, new String[] { Manifest.Permission.Camera, Manifest.Permission.ReadExternalStorage, Manifest.Permission.WriteExternalStorage }, this._permissionRequestVideo);

                    return;
                }

                if (args.Which == 0)
                {
                    await Plugin.Media.CrossMedia.Current.Initialize();

                    // The recorded video is saved under the given name and directory. ContinueWith
                    // then hands the resulting task to OnVideoPicked.
                    await Plugin.Media.CrossMedia.Current.TakeVideoAsync(new Plugin.Media.Abstractions.StoreVideoOptions()
                    {
                        Name = "nativecapture.mp4",
                        Directory = "Talrolio",
                    }).ContinueWith(OnVideoPicked, TaskScheduler.FromCurrentSynchronizationContext()).ConfigureAwait(false);
                }
                else if (args.Which == 1)
                {
                    await Plugin.Media.CrossMedia.Current.Initialize();

                    await Plugin.Media.CrossMedia.Current.PickVideoAsync().ContinueWith(OnVideoPicked, TaskScheduler.FromCurrentSynchronizationContext()).ConfigureAwait(false);
                }
            });
        }

        /// <summary>
        /// The whole body runs on the main thread. The picked video is copied into a temp .mp4
        /// file, a preview thumbnail is made from that copy, and both go to ViewModel.AddVideo.
        /// </summary>
        protected void OnVideoPicked(Task<Plugin.Media.Abstractions.MediaFile> task)
        {
            ExecuteMethodOnMainThread(nameof(OnVideoPicked), () => 
            {
                HUD.Dismiss();

                if (task.Result != null)
                {
                    var path = string.Empty;
                    global::Android.Graphics.Bitmap image = null;

                    try
                    {
                        HUD.Show(this, ViewModel.Text_General_LoadingVideo);




                        var userFolder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "TalrolioNative", "tmpupload");
                        Container.FileStore.EnsureFolderExists(userFolder);

                        path = System.IO.Path.Combine(userFolder, System.IO.Path.GetTempFileName() + ".mp4");





                        using (var source = Container.FileStore.OpenRead(task.Result.Path))
                        using (var destination = Container.FileStore.OpenWrite(path))
                        {
                            // The file is copied in 512-byte chunks from the picked file into the
                            // temp upload path.
                            CoreUtility.CopyStream(source, destination, 512);
                        }


                        // The thumbnail is taken from the copied file, not the original, using the
                        // full-screen size. It serves as the preview bitmap passed along with the
                        // video path.
                        image = global::Android.Media.ThumbnailUtils.CreateVideoThumbnail(path, global::Android.Provider.ThumbnailKind.FullScreenKind);
                    }
                    finally
                    {
                        HUD.Dismiss();
                    }



                    // The upload follows the same shape as the photo path: send is disabled during
                    // the request, the result is marked as changed on success, and an error status
                    // is shown on failure.
                    Task.Run(() =>
                    {
                        ExecuteMethodOnMainThreadAsync("OnVideoPicked", async () =>
                        {
                            if (ViewModel.Conversation.is_new_conversation)
                            {
                                HUD.Show(this, ViewModel.Text_General_Starting);
                            }

                            btnSend.Enabled = false;
                            var data = await ViewModel.AddVideo(image, path);
                            if (data.IsSuccess())
                            {
                                btnSend.Enabled = true;
                                HUD.Dismiss();

                                this.SetContentChangedResult(Route.Conversation.conversation_id.ToString());
                            }
                            else
                            {
                                btnSend.Enabled = true;
                                HUD.ShowErrorWithStatus(this, ViewModel.Text_General_UnableToSubmit, 1500);
                            }
                        });
                    });
                }
            });
        }



        void btnMore_Click(object sender, EventArgs e)
        {
            ShowMenu();
        }

        void btnClose_Click(object sender, EventArgs e)
        {
            ExecuteMethod("btnClose_Click", () =>
            {
                HideKeyboard();

                // The keyboard is hidden before the activity finishes, matching the back-button
                // path.
                this.FinishWithAnimation();
            });
        }

        void btnSend_Click(object sender, EventArgs e)
        {
            ExecuteMethod("btnSend_Click", () =>
            {
                DoAddMessage();
            });
        }

        void RefreshLayout_RefreshRequested()
        {
            ExecuteMethodOnMainThread("RefreshLayout_RefreshRequested", () =>
            {
                // Asks the view model for a reload. It reports progress back through
                // OnDataRefreshing, which drives the pull-to-refresh spinner.
                ViewModel.DoRefreshData(true, false, null);
            });
        }

        void btnMedia_Click(object sender, EventArgs e)
        {
            ExecuteMethod("btnMedia_Click", () =>
            {
                PromptMedia();
            });
        }


        void btnCancelSearch_Click(object sender, EventArgs e)
        {
            // The close button clears the search and rebinds, leaving the search list empty.
            CancelSearch(true);
        }

        void txtSearch_TextChanged(object sender, Android.Text.TextChangedEventArgs args)
        {
            ExecuteMethod("txtSearch_TextChanged", () =>
            {
                // Every text change, including the clear done by CancelSearch, goes through the
                // debounce rather than searching straight away.
                var str = txtSearch.Text;

                DoSearchAfterDelay(str);
            });
        }


        /// <summary>
        /// The view model decides whether a push belongs to this conversation, and its bool answer
        /// is returned unchanged to the platform listener.
        /// </summary>
        public bool OnPushMessageReceived(string faction_id, string conversation_id, string message_id)
        {
            return ExecuteFunction(nameof(OnPushMessageReceived), () =>
            {
                return ViewModel.OnPushMessageReceived(faction_id, conversation_id, message_id);
            });
        }

        /// <summary>
        /// Carries the faction, the conversation and an optional target message ID from the opening
        /// screen. It is built by CreateRoute and read with GetRoute in OnCreate.
        /// </summary>
        public class RouteInfo
        {
            public FactionPublic Faction { get; set; }
            public Conversation Conversation { get; set; }
            public Guid? TargetMessageID { get; set; }
        }
    }
}
