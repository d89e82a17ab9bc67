/*
 * Shows one forum thread as a scrolling list of entries, with a reply box, a follow toggle, a
 * strip of topic tags and an edit link for the thread's author or a topic moderator. OnCreate
 * reads the RouteInfo it was opened with, builds an EntryDetailViewModel from that route's thread,
 * entry and rank, sets up the controls, and finally calls ViewModel.Start. The activity implements
 * the view interfaces through which data, refresh state and reply targets arrive: BindData,
 * AddData, OnDataRefreshing and BindReplyTo. ViewModel.Data is the list the ListAdapter shows, so
 * entry changes made here go into that list and are then pushed to the adapter with ReplaceData
 * and NotifyDataSetChanged. Results from the thread editor and the entry editor come back through
 * OnActivityResult, told apart by their request codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Talrolio;
using Talrolio.Droid;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.Native.Droid.Core.Controls;
using Intent = Android.Content.Intent;

namespace Talrolio.Native.Droid
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize | SoftInput.StateHidden, Label = "Social Talrolio", Theme = "@style/Theme.Talrolio" )]
	public class ThreadDetailActivity : BaseActivity, IEntryDetailView, IDataListViewModelView<Entry>, IViewModelView
	{
        public static int PERMISSION_REQUEST = 126;
		private LinearLayoutManager _layoutManger;
        private CoreRecyclerArrayAdapter<CellForumTag, TopicTag> _tagAdapter;
        /// <summary>
        /// Request code for the thread editor that DoEditThread opens, which OnActivityResult
        /// matches to apply the returned thread. It has to differ from
        /// EditTextActivity.EDIT_REQUEST, because both result branches are plain ifs and would both
        /// run for one result if the codes were equal.
        /// </summary>
        private int _editRequestCode = 85;

        public ThreadDetailActivity() : base("ThreadDetailActivity") { }
        
        /// <summary>
        /// Navigation payload that OnCreate reads with GetRoute. Page is handed to SetPage before
        /// the layout exists. Entry and Rank are optional targets that BindData uses for the first
        /// jump, and CellCreate uses Entry to highlight one cell.
        /// </summary>
        public class RouteInfo
        {
            public FactionPublic Faction { get; set; }
            public Thread Thread { get; set; }
            public int Page { get; set; }
            public Entry Entry { get; set; }
            public Int32? Rank { get; set; }
		}

        /// <summary>
        /// The defaults open page 1 with no target entry or rank, so on the first bind BindData
        /// only scrolls if the view model sets ShouldScrollToBottom.
        /// </summary>
        public static RouteInfo CreateRoute(FactionPublic faction, Thread thread, int page = 1, Entry entry = null, Int32? rank = null)
        {
            return new RouteInfo()
            {
                Faction = faction,
                Thread = thread,
                Page = page,
                Entry = entry,
                Rank = rank,
            };
        }

        public RouteInfo Route { get; set; }
        /// <summary>
        /// Reads through Route, so it throws a NullReferenceException if used before OnCreate has
        /// assigned Route.
        /// </summary>
        public FactionPublic Faction => Route.Faction;

        #region Control MAP

        /// <summary>
        /// These resolve to views in the activity_thread_detail layout, which OnCreate sets with
        /// SetContentView before it touches any of them.
        /// </summary>
        protected EditText txtInput => this.GetControl<EditText>(Resource.Id.txtInput);
        protected Button btnSend => this.GetControl<Button>(Resource.Id.btnSend);
        protected TextView lblHeader => this.GetControl<TextView>(Resource.Id.lblHeader);
        protected ListView lvData => this.GetControl<ListView>(Resource.Id.lvData);
        protected CoreSwipeRefreshLayout srlRefresh => this.GetControl<CoreSwipeRefreshLayout>(Resource.Id.srlRefresh);
        protected TextView btnClose => this.GetControl<TextView>(Resource.Id.btnClose);
		protected LinearLayout vwData => this.GetControl<LinearLayout>(Resource.Id.vwData);
		protected LinearLayout vwCreateEntry => this.GetControl<LinearLayout>(Resource.Id.vwCreateEntry);
		protected LinearLayout vwReplyingTo => this.GetControl<LinearLayout>(Resource.Id.vwReplyingTo);
		protected TextView btnReplyingTo => this.GetControl<TextView>(Resource.Id.btnReplyingTo);
		protected TextView lblReplyingTo => this.GetControl<TextView>(Resource.Id.lblReplyingTo);
        protected TextView lblFollowing => this.GetControl<TextView>(Resource.Id.lblFollowing);
		protected TextView icnFollowing => this.GetControl<TextView>(Resource.Id.icnFollowing);
		protected TextView lblEditThread => this.GetControl<TextView>(Resource.Id.lblEditThread);
		protected TextView lblTitle => this.GetControl<TextView>(Resource.Id.lblTitle);
		protected RecyclerView vwTags => this.GetControl<RecyclerView>(Resource.Id.vwTags);

		#endregion

		public EntryDetailViewModel ViewModel {get;set;}

        public bool ResetTable { get; set; }

		#region View Lifecycle

		protected override void OnCreate(Bundle savedInstanceState)
		{
            // The order of steps matters. Route must be read before the view model is built from
            // it. The layout must be set before any control property is used. ViewModel.Start
            // comes last, so the handlers, tag strip and follow state are already in place when it
            // runs.
            ExecuteMethod(nameof(OnCreate), () => {
                base.OnCreate(savedInstanceState);

                //Route
                Route = this.GetRoute<RouteInfo>();

                //View Model
                this.ViewModel = new EntryDetailViewModel(this, Route.Thread, Route.Entry, Route.Rank);
                
                //Setup Data
                this.ViewModel.SetPage(Route.Page, false);

	            // setup ui
	            SetContentView(Resource.Layout.activity_thread_detail);

                //Auto Scroll
                InitializeInfiniteScroll(ViewModel, srlRefresh, lvData);

                // The header shows the view model's Text_Thread here, but after a thread edit
                // OnActivityResult replaces it with the thread's own text.
                lblHeader.Text = this.ViewModel.Text_Thread;

	            // A locked thread loses the whole entry composer. The same locked flag is also
	            // passed to every CellForumEntry that CellCreate builds.
	            if (this.ViewModel.Thread.locked) {
		            vwCreateEntry.SetGone(true);
	            }

	            // The reply banner starts hidden. BindReplyTo shows it only once
	            // ViewModel.ReplyingTo is set.
	            vwReplyingTo.SetGone(true);

	            // Both the label and its icon lead to DoToggleFollow, so a tap on either toggles
	            // following.
	            lblFollowing.Click += lblFollowing_Click;
	            icnFollowing.Click += lblFollowing_Click;

	            btnSend.Click += btnSend_Click;
	            btnClose.Click += btnClose_Click;
	            btnReplyingTo.Click += btnReplyingTo_Click;

	            lblEditThread.Click += lblEditThread_Click;

	            //Edit thread: current user or moderator
	            var hide_tag = false;
	            // hide_tag becomes true when the thread's topic grants Moderator permission, or
	            // when the current account wrote the thread. SetGone receives its negation, so a
	            // true value shows lblEditThread and every other viewer has the link gone.
	            if (this.ViewModel.Thread.topic_designation != null
	                && this.ViewModel.Thread.topic_designation.permission == TopicPermission.Moderator)
	                hide_tag = true;
	            else if (this.ViewModel.Thread.account_id == TalrolioApp.CurrentAccount.account_id)
	                hide_tag = true;

	            lblEditThread.SetGone(!hide_tag);

	            //Tags
	            _layoutManger = new LinearLayoutManager(this, LinearLayoutManager.Horizontal, false);
	            // Tags are laid out in a single horizontal row.
	            vwTags.SetLayoutManager(_layoutManger);

	            // BindTags reads ViewModel.Thread, so this call must come after the view model is
	            // created. OnActivityResult calls it again after a thread edit.
	            BindTags();
               
	            lblTitle.Text = this.ViewModel.Thread.text;
	            btnSend.Text = this.ViewModel.Text_Send;

	            txtInput.Hint = this.ViewModel.Text_WriteAnEntry;
	            // Hands DoAddEntry to OnReturnExecute for the input, the same method that
	            // btnSend_Click runs.
	            OnReturnExecute(txtInput, DoAddEntry);

	            // A pull gesture calls RefreshLayout_RefreshRequested, which asks the view model
	            // to refresh. The spinner is set back through OnDataRefreshing.
	            srlRefresh.OnRefreshRequested = RefreshLayout_RefreshRequested;

	            //Setup UI Elements
	            BindFollow();

	            //Fire setup of command
	            this.ViewModel.Start();

            });
		}

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            ExecuteMethod(nameof(OnActivityResult), () => {
                base.OnActivityResult(requestCode, resultCode, data);

                // Only a non-null thread read from the editor's result is applied. A null one
                // leaves the thread, the titles and the tags as they were.
                if(requestCode == _editRequestCode)
                {
                    var thread = this.GetContentChangedResultJson<Thread>(data);
                    if(thread != null)
                    {
                        // The returned thread replaces the old one in both Route and the view
                        // model, so later reads through either see the edit. The activity title,
                        // the header and the title label all take its text, and the tag strip is
                        // rebuilt from its ui_tags.
                        this.Route.Thread = thread;
                        this.ViewModel.Thread = thread;
                        this.Title = this.ViewModel.Thread.text;
                        lblTitle.Text = this.ViewModel.Thread.text;
                        lblHeader.Text = this.ViewModel.Thread.text;
                        BindTags();
                    }
                }

                // EditTextActivity.EDIT_REQUEST is the request code EditEntry passes when opening the
                // entry editor.
                if (requestCode == EditTextActivity.EDIT_REQUEST)
                {
                    if (resultCode == Result.Ok)
                    {
                        if (data != null)
                        {
                            //update
                            var updatedEntry = data.GetExtraJsonObject<Entry>("eta_updated");
                            if (updatedEntry != null)
                            {
                                // The entry is matched by entry_id and only its text is copied
                                // onto the existing list item, so its other fields stay as loaded.
                                // An id that is not in ViewModel.Data is ignored.
                                var thisEntry = ViewModel.Data.FirstOrDefault(x => x.entry_id == updatedEntry.entry_id);
                                if (thisEntry != null)
                                {
                                    thisEntry.text = updatedEntry.text;

                                    ListAdapter.ReplaceData(ViewModel.Data);
                                    ListAdapter.NotifyDataSetChanged();
                                }
                            }

                            //delete
                            var deletedEntry = data.GetExtraJsonObject<Entry>("eta_deleted");
                            // A deleted entry is removed from ViewModel.Data itself before the
                            // adapter is refreshed. Both extras are checked in turn, so a result
                            // that carries an update and a deletion applies the update first and
                            // then the removal.
                            if (deletedEntry != null)
                            {
                                var thisEntry = ViewModel.Data.FirstOrDefault(x => x.entry_id == deletedEntry.entry_id);
                                if (thisEntry != null)
                                {
                                    ViewModel.Data.Remove(thisEntry);
                                    ListAdapter.ReplaceData(ViewModel.Data);
                                    ListAdapter.NotifyDataSetChanged();
                                }
                            }


                        }
                    }
                }
            });
        }

        protected override void OnResume()
        {
            ExecuteMethod(nameof(OnResume), () => {
                base.OnResume();

                // The base call runs first and the view model is told afterwards. OnPause does the
                // reverse: OnDisappear runs before base.OnPause.
                ViewModel.OnAppear();
            });
        }

        protected override void OnPause()
        {
            ExecuteMethod(nameof(OnPause), () => {
                ViewModel.OnDisappear();

                base.OnPause();
            });
        }

        public override void OnBackPressed()
        {
            // The base call starts finishing the activity. The keyboard is hidden and the default
            // transition applied afterwards. Unlike the other overrides, this one is not wrapped
            // in ExecuteMethod.
            base.OnBackPressed();
            HideKeyboard();
            this.OverridePendingTransitionDefault();
        }

		#endregion

		#region Private

        /// <summary>
        /// Null or empty ui_tags hide the strip. Otherwise each tag is turned into a TopicTag whose
        /// topic_tag_id is parsed with new Guid(x.id), so an id that is not a GUID string throws.
        /// Each call builds a new adapter rather than updating the old one; for example, two
        /// ui_tags give a two-element array shown in cell_forum_tag cells.
        /// </summary>
        protected void BindTags()
        {
            ExecuteMethod(nameof(BindTags), () => {
                if (ViewModel.Thread.ui_tags == null || ViewModel.Thread.ui_tags.Count == 0) vwTags.SetHidden(true);
                else
                {
                    vwTags.SetHidden(false);
                    var dataSource = ViewModel.Thread.ui_tags.Select(x => new TopicTag()
                    {
                        name = x.name,
                        topic_tag_id = new Guid(x.id)
                    }).ToList();
                    _tagAdapter = new CoreRecyclerArrayAdapter<CellForumTag, TopicTag>(this, this, Resource.Layout.cell_forum_tag, dataSource.ToArray());
                    vwTags.SetAdapter(_tagAdapter);
                }

            });
        }

		/// <summary>
		/// The first call creates the adapter over ViewModel.Data and sets first_populate; later
		/// calls reuse the adapter and refresh it. Only the first call can jump to the target entry
		/// or the target rank. ShouldScrollToBottom is honoured on any call where neither of those
		/// first-load branches was entered.
		/// </summary>
		public void BindData(bool live_data, List<Entry> data)
		{
            ExecuteMethodOnMainThread(nameof(BindData), () => {
                bool first_populate = false;

                if (ListAdapter == null) {
                    ListAdapter = new CoreArrayAdapter<Entry>(
                        this,
                        this,
                        ViewModel.Data,
                        CellCreate,
                        CellGetType);

                    lvData.Adapter = ListAdapter;

                    first_populate = true;
                }
                else {
                    ListAdapter.ReplaceData(ViewModel.Data);
                    ListAdapter.NotifyDataSetChanged();
                }

                if (first_populate && ViewModel.TargetEntry != null)
                {
                    // The entry is looked up by Route.Entry's id. If it is not in the loaded data,
                    // indexOf is -1 and nothing scrolls. Because the rank and bottom branches are
                    // else branches, they are skipped as well.
                    var indexOf = ViewModel.Data.FindIndex(x => x.entry_id == Route.Entry.entry_id);
                    if (indexOf > -1)
                    {
                        lvData.SetSelection(indexOf);
                        lvData.ClearChoices();

                        first_populate = false;
                    }
                }
                else if (first_populate && ViewModel.TargetRank.HasValue)
                {
                    // Picks the first row whose rank equals the target. For example, if Data holds
                    // entries ranked 11 to 20 in order, a target rank of 12 gives index 1, the
                    // second row.
                    var indexOf = ViewModel.Data.FindIndex(x => x.rank == ViewModel.TargetRank.Value);
                    if (indexOf > -1)
                    {
                        lvData.SetSelection(indexOf);
                        lvData.ClearChoices();

                        first_populate = false;
                    }
                }
                else if (ViewModel.ShouldScrollToBottom)
                {
                    // The flag is cleared before scrolling, so the next rebind does not jump to
                    // the bottom again. Count - 1 is the last row; with ten rows, that is index 9.
                    ViewModel.ShouldScrollToBottom = false;
                    lvData.SetSelection(ViewModel.Data.Count - 1);
                    lvData.ClearChoices();

                    first_populate = false;
                }

            });
		}

		#endregion

        #region IDataListViewModelView

        /// <summary>
        /// Creates or refreshes the adapter exactly as BindData does, but never scrolls. The
        /// adapter always shows ViewModel.Data, so new entries appear only once they are in that
        /// list.
        /// </summary>
        public void AddData(List<Entry> data)
        {
            ExecuteMethodOnMainThread(nameof(AddData), () => {
                if (ListAdapter == null)
                {
                    ListAdapter = new CoreArrayAdapter<Entry>(
                        this,
                        this,
                        ViewModel.Data,
                        CellCreate,
                        CellGetType);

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
        /// Created by the first BindData or AddData call and reused from then on. OnActivityResult
        /// uses it directly, so it relies on the list having been bound before an editor result
        /// arrives.
        /// </summary>
        public CoreArrayAdapter<Entry> ListAdapter { get; set; }

        public void OnDataRefreshing(bool refreshing)
        {
            ExecuteMethodOnMainThread(nameof(OnDataRefreshing), () => {
                // Mirrors the view model's refresh state onto the swipe spinner.
                srlRefresh.Refreshing = refreshing;
            });
        }

        public void OnDataGettingMore(bool gettingMore)
        {

        }

        #endregion

        #region Core Arrays

        /// <summary>
        /// Chooses the cell class from the entry's ui_token. Any token other than text, pager or
        /// image gets a CellForumEntry. The entry matching Route.Entry is highlighted in the focus
        /// green over white, and Route.Entry is then cleared. That makes the highlight apply to one
        /// cell creation only, so a cell built later for the same entry gets a null
        /// HighlightColors.
        /// </summary>
        private CoreCell<Entry> CellCreate(int position, View convertView, ViewGroup parent)
        {
            var query = ExecuteFunction<CoreCell<Entry>>(nameof(CellCreate), 
                                                          () => {
                                                              var info = ViewModel.Data[position];
                                                              switch (info.ui_token)
                                                              {
                                                                  case "text":
                                                                      {
                                                                          return new CellForumEntryText();
                                                                      }
                                                                  case "pager":
                                                                      {
                                                                          return new CellForumPaging();
                                                                      }
                                                                  case "image":
                                                                      {
                                                                          return new CellForumEntryPhoto();
                                                                      }
                                                                  default:
                                                                      {
                                                                          var val = new CellForumEntry(ViewModel.Thread.locked);
                                                                          if (Route.Entry != null && info.entry_id == Route.Entry.entry_id)
                                                                          {
                                                                              val.HighlightColors = new Tuple<Color, Color>(CoreAssumptions.COLOR_FocusGreen.ConvertHexToColor(), Color.White);
                                                                              Route.Entry = null;
                                                                          }
                                                                          else val.HighlightColors = null;
                                                                          return val;
                                                                      }
                                                              }
                                                          });
            return query;
          
        }

        /// <summary>
        /// Mirrors CellCreate's switch token for token. A new ui_token must be added to both
        /// methods so the reported type matches the cell that is actually built.
        /// </summary>
        private Type CellGetType(int position)
        {
            var query = ExecuteFunction<Type>(nameof(CellGetType), () => {
                var info = ViewModel.Data[position];
                switch (info.ui_token)
                {
                    case "text":
                        {
                            return typeof(CellForumEntryText);
                        }
                    case "pager":
                        {
                            return typeof(CellForumPaging);
                        }
                    case "image":
                        {
                            return typeof(CellForumEntryPhoto);
                        }
                    default:
                        {
                            return typeof(CellForumEntry);
                        }
                }
            });
            return query;
        }

        #endregion

        #region IEntryDetailView

        public void EditEntry(Entry item)
        {
            ExecuteMethod(nameof(EditEntry), () => {
                // The result comes back through OnActivityResult under request code EditTextActivity.EDIT_REQUEST. It can
                // carry an updated entry, a deleted entry, or both.
                var route = EditTextActivity.CreateRoute(EditTextActivity.RouteInfo.EditEntity.Entry, false, item.text, item);
                this.StartActivityForResult<EditTextActivity, EditTextActivity.RouteInfo>(route, EditTextActivity.EDIT_REQUEST);
            });
        }

        /// <summary>
        /// A thread with no thread_response counts as not following. The label text comes from
        /// localized tokens, with the English text given here as a fallback. DoToggleFollow calls
        /// this method before its request and again when it rolls back.
        /// </summary>
        public void BindFollow()
        {
            ExecuteMethod(nameof(BindFollow), () => {
                if (ViewModel.Thread.thread_response != null
                && ViewModel.Thread.thread_response.is_favorite)
                {
                    lblFollowing.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.UnfollowThread, "Following");
                    icnFollowing.Text = "\uf005";
                }
                else
                {
                    lblFollowing.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.Mods_FollowThread, "Not Following");
                    icnFollowing.Text = "\uf006";
                }
            });
        }

        /// <summary>
        /// With no reply target, the banner is gone. Otherwise the banner shows the full handle of
        /// the target's account. btnReplyingTo_Click clears the target through StopReply.
        /// </summary>
        public void BindReplyTo()
        {
            ExecuteMethodOnMainThread(nameof(BindReplyTo), () => {
                if (ViewModel.ReplyingTo == null)
                {
                    this.vwReplyingTo.SetGone(true);
                    return;
                }

                this.lblReplyingTo.Text = ViewModel.ReplyingTo.account.GetFullHandle();
                this.vwReplyingTo.SetGone(false);
            });
        }

        #endregion

        #region UI Events
        private void btnReplyingTo_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(btnReplyingTo_Click), () => {
                ViewModel.StopReply();
            });
        }

        private void lblEditThread_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(lblEditThread_Click), () => {
                DoEditThread();
            });
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(btnClose_Click), () => {
                // Hides the keyboard before finishing, as OnBackPressed also does.
                HideKeyboard();
                this.FinishWithAnimation();
            });
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(btnSend_Click), () => {
                DoAddEntry();
            });
        }

        private void RefreshLayout_RefreshRequested()
        {
            ExecuteMethodOnMainThread(nameof(RefreshLayout_RefreshRequested), () => {
                // Passes true and false to DoRefreshData. The refresh spinner is then driven by
                // the view model through OnDataRefreshing.
                this.ViewModel.DoRefreshData(true, false);
            });
        }

		private void lblFollowing_Click(object sender, EventArgs e)
		{
            ExecuteMethod(nameof(lblFollowing_Click), () => {
                DoToggleFollow();
            });
		}

		#endregion

		#region DoMethods

		protected void DoAddEntry()
		{
            ExecuteMethodAsync(nameof(DoAddEntry), async () => {
                // Null or empty input shows an error for 1200 ms and sends nothing. Text made only
                // of spaces passes this check.
                if (string.IsNullOrEmpty(txtInput.Text))
                {
                    HUD.ShowErrorWithStatus(this, ViewModel.Text_General_MustProvideText, 1200);
                    return;
                }

                //make sure keyboard closes immediately for that nice clean look
                HideKeyboard();

                try
                {
                    // HUD.Dismiss is called only on success; the failure and exception paths call
                    // ShowErrorWithStatus instead. On failure the input keeps its text.
                    HUD.Show(this, ViewModel.Text_General_Sending);
                    var data = await ViewModel.CreateEntry(txtInput.Text);
                    if (data.IsSuccess())
                    {
                        HUD.Dismiss();
                        txtInput.Text = " ";
                        txtInput.Text = string.Empty;
                        // After a successful send, the list scrolls smoothly to the last row of
                        // ViewModel.Data.
                        lvData.SmoothScrollToPosition(ViewModel.Data.Count - 1);
                    }
                    else
                    {
                        HUD.ShowErrorWithStatus(this, ViewModel.Text_General_UnableToSubmit, 1500);
                    }
                }
                catch (Exception ex)
                {
                    LogError(ex, nameof(DoAddEntry));
                    HUD.ShowErrorWithStatus(this, ViewModel.Text_General_UnableToSubmit, 1500);
                }
            });
		}

        protected void DoToggleFollow()
        {
            // Updates the screen before the server replies. The flag is flipped and BindFollow
            // repaints before the request, and a failed result or an exception flips it back and
            // repaints. For example, when is_favorite is true, newFavorite is false and the label
            // shows the not-following text at once; if the request fails, it returns to the
            // following text and an error appears for 1500 ms.
            ExecuteMethodAsync(nameof(DoToggleFollow), async () => {
                var thread = ViewModel.Thread;
                // A thread with no thread_response gets one created as not following, so the first
                // tap on such a thread follows it.
                if (thread.thread_response == null) thread.thread_response = new ThreadResponse() { is_favorite = false };
                var newFavorite = !thread.thread_response.is_favorite;

                //keep in sync
                thread.thread_response.is_favorite = newFavorite;
                BindFollow();

                try
                {
                    // The request uses the thread's own faction_id and thread_id, not the route's
                    // Faction. newFavorite is passed for both flag arguments.
                    var result = await Container.TalrolioApp.ForumThreadFollowUnSafeAsync(thread.faction_id, thread.thread_id, newFavorite, newFavorite);
                    if (!result.IsSuccess())
                    {
                        //undo and let the user know
                        thread.thread_response.is_favorite = !newFavorite;
                        BindFollow();
                        HUD.ShowErrorWithStatus(this, result.GetMessage("Error Processing Request"), 1500);
                    }
                }
                catch (Exception ex)
                {
                    //undo and let the user know
                    thread.thread_response.is_favorite = !newFavorite;
                    BindFollow();
                    HUD.ShowErrorWithStatus(this, ex.Message, 1500);
                }
            });
        }

        protected void DoEditThread()
        {
            // Fetches the topic's tags to offer as choices, marks the thread's current ui_tags as
            // selected, and opens ThreadCreateActivity in edit mode under _editRequestCode. The
            // edited thread comes back through OnActivityResult. If the fetch throws, HUD.Dismiss
            // is skipped, the exception message is shown for 2500 ms, and the editor is not
            // opened.
            ExecuteMethodAsync(nameof(DoEditThread), async () => {
                try
                {
                    HUD.Show(this, Container.TalrolioApp.GetLocalizedText(I18NToken.LBL_LOADING, "Loading.."));
                    // Passes 0 and int.MaxValue along with the thread's faction and topic ids. The
                    // editor's TopicTags is then set from the items of the result.
                    var tags = await TalrolioApp.TopicTagsGetAsync(ViewModel.Thread.faction_id, ViewModel.Thread.topic_id, 0, int.MaxValue);
                    HUD.Dismiss();
                    List<TopicTag> selectedTags = null;
                    // Uses the same ui_tags-to-TopicTag conversion as BindTags, so a non-GUID id
                    // throws here too. When the thread has no ui_tags, SelectedTags stays null
                    // rather than becoming an empty list.
                    if (ViewModel.Thread.ui_tags != null) selectedTags = ViewModel.Thread.ui_tags.Select(x => new TopicTag() { name = x.name, topic_tag_id = new Guid(x.id) }).ToList();
                    var route = ThreadCreateActivity.CreateRoute(new ThreadCreateActivity.RouteInfo()
                    {
                        PostText = ViewModel.Text_General_Update.ToUpper(),
                        topic_id = ViewModel.Thread.topic_id,
                        faction_id = ViewModel.Thread.faction_id,
                        EditMode = true,
                        Thread = ViewModel.Thread,
                        Body = string.Empty,
                        Title = ViewModel.Thread.text,
                        TopicTags = tags.items,
                        SelectedTags = selectedTags
                    });
                    // Opened for a result under _editRequestCode, with the in_bottom animation, so
                    // OnActivityResult's thread branch handles what the editor returns.
                    this.StartActivityForResult<ThreadCreateActivity, ThreadCreateActivity.RouteInfo>(route, _editRequestCode, true, Resource.Animation.in_bottom, 0);
                }
                catch (Exception ex)
                {
                    HUD.ShowErrorWithStatus(this, ex.Message, 2500);
                }
            });
        }

		#endregion

	}
}
