/*
 * Shows the remarks on one program as a chat-style list and lets the user post remarks, start
 * replies, tag people, and edit or delete remarks. OnCreate reads a RouteInfo, builds a
 * ProgramRemarkViewModel from it, wires the controls and starts the viewmodel. The viewmodel then
 * pushes rows back through BindData and AddData, which point the list adapter at ViewModel.Data.
 * ViewModel.Data is the one list that every refresh, edit result and delete patches in place
 * before the adapter is told to redraw. Reply state lives in two fields: ApplyReply renders it and
 * DoAddComment consumes it. Edits go to EditTextActivity and come back through OnActivityResult.
 */
using System;

using Android.App;
using Android.OS;
using Android.Content.PM;
using System.Linq;
using System.Collections.Generic;
using Talrolio.SDK;
using Android.Content;
using Talrolio.SDK.Models;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Talrolio.Native.Droid.Core.Controls;
using Talrolio.Native.Droid.Core;
using Android.Net;
using Intent = Android.Content.Intent;

namespace Talrolio.Native.Droid
{
    /// <summary>
    /// Portrait only. StateHidden keeps the keyboard closed on entry, and AdjustResize shrinks the
    /// window when the keyboard opens so the comment box and send button stay visible above it.
    /// </summary>
    [Activity(Label = "Social Talrolio", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.Talrolio", WindowSoftInputMode = Android.Views.SoftInput.StateHidden | Android.Views.SoftInput.AdjustResize)]
    public class ProgramRemarksActivity : BaseActivity, IDataListViewModelView<ProgramRemark>, IMentionActivity, IFactionView, IListAdapterHost
    {
        /// <summary>
        /// Navigation parameter read back in OnCreate through GetRoute; every activity member that
        /// touches Route relies on it being set there first.
        /// </summary>
        public class RouteInfo
        {
            public FactionPublic Faction { get; set; }
            public ProgramSimple Program { get; set; }
            /// <summary>
            /// When set, names the remark to scroll to and highlight on first display. CellCreate
            /// clears it after highlighting once.
            /// </summary>
            public Guid? TargetProgramRemarkId { get; set; }
        }

        /// <summary>
        /// Builds the route for opening this screen; targetProgramRemarkID defaults to null, which
        /// means no scroll target and no highlight.
        /// </summary>
        public static RouteInfo CreateRoute(FactionPublic faction, ProgramSimple program, Guid? targetProgramRemarkID = null)
        {
            return new RouteInfo()
            {
                Faction = faction,
                Program = program,
                TargetProgramRemarkId = targetProgramRemarkID
            };
        }

        /// <summary>
        /// Created in OnCreate and bound to txtComment, vwMention and MentionAdapter;
        /// OnMentionSelected forwards picks to it.
        /// </summary>
        private MentionHelper _mention;

        /// <summary>
        /// Reply state: both null means a plain remark. A reply to a reply sets both, and in that
        /// case ApplyReply prefers the reply's author for the banner.
        /// </summary>
        private ProgramRemark _replyToRemark;
        /// <summary>
        /// Only drives the banner and the handle prefill; DoAddComment passes just _replyToRemark
        /// to CreateRemark, so the parent sent is always the remark.
        /// </summary>
        private ProgramRemarkReply _replyToRemarkReply;

        // constructor
        public ProgramRemarksActivity() : base("ProgramRemarksActivity")
        {
        }

        //--------------------------------------------------------------------------------
        // controls

        protected LinearLayout vwMention { get { return GetControl<LinearLayout>(Resource.Id.vwMention); } }
        /// <summary>
        /// Label at the top of the mention popup, filled with the "tag someone" text in OnCreate.
        /// </summary>
        protected TextView lblMention { get { return GetControl<TextView>(Resource.Id.lblMention); } }
        /// <summary>
        /// Mention results list; note it is looked up by the lvSearch id, not an lvMention id.
        /// </summary>
        protected ListView lvMention { get { return GetControl<ListView>(Resource.Id.lvSearch); } }

        /// <summary>
        /// Comment composer; read by DoAddComment, cleared after a successful send, and appended to
        /// by AddTextToComment and DoStartReply.
        /// </summary>
        protected EditText txtComment { get { return GetControl<EditText>(Resource.Id.txtComment); } }
        protected Button btnSend { get { return GetControl<Button>(Resource.Id.btnSend); } }

        /// <summary>
        /// Controls are fetched on each access through GetControl, so they are only valid after
        /// SetContentView has run in OnCreate.
        /// </summary>
        protected TextView lblHeader { get { return GetControl<TextView>(Resource.Id.lblHeader); } }
        protected ListView lvData { get { return GetControl<ListView>(Resource.Id.lvData); } }
        protected CoreSwipeRefreshLayout srlRefresh { get { return GetControl<CoreSwipeRefreshLayout>(Resource.Id.srlRefresh); } }
        /// <summary>
        /// Close control is a TextView with a click handler rather than a Button.
        /// </summary>
        protected TextView btnClose { get { return GetControl<TextView>(Resource.Id.btnClose); } }

        /// <summary>
        /// The three reply controls form the "replying to" banner that ApplyReply shows or hides.
        /// </summary>
        protected TextView lblReplyingTo { get { return GetControl<TextView>(Resource.Id.lblReplyingTo); } }
        protected TextView lblCancelReply { get { return GetControl<TextView>(Resource.Id.lblCancelReply); } }
        protected LinearLayout vwReplyNotice { get { return GetControl<LinearLayout>(Resource.Id.vwReplyNotice); } }

        //--------------------------------------------------------------------------------
        // ui data

        public FactionPublic FactionPublic { get { return Route.Faction; } }

        /// <summary>
        /// Explicit interface implementation that exposes the typed remark adapter to
        /// IListAdapterHost as a plain ArrayAdapter.
        /// </summary>
        ArrayAdapter IListAdapterHost.ListAdapter { get { return ListAdapter; } }

        /// <summary>
        /// Assigned in OnCreate; FactionPublic above reads through it, so it is null-dependent
        /// until then.
        /// </summary>
        public RouteInfo Route { get; set; }
        /// <summary>
        /// Owns Data, the list shared by the adapter and all local edits, plus the localized Text_
        /// strings used throughout.
        /// </summary>
        public ProgramRemarkViewModel ViewModel { get; set; }

        /// <summary>
        /// Null until the first BindData or AddData; those calls create it over ViewModel.Data, and
        /// later calls reuse it.
        /// </summary>
        public CoreArrayAdapter<ProgramRemark> ListAdapter { get; set; }
        /// <summary>
        /// Starts with an empty list; MentionHelper receives it in OnCreate and fills it with
        /// search results.
        /// </summary>
        public CoreArrayAdapter<IDPair> MentionAdapter { get; set; }

        //--------------------------------------------------------------------------------
        // ui lifecycle

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The order below matters. Route must exist before the viewmodel, SetContentView
            // before any control property is touched, and the reply banner must be set before
            // ViewModel.Start begins delivering data.
            ExecuteMethod(nameof(OnCreate), () =>
            {
                // always call base.oncreate (except where this is really not needed for optimization)
                base.OnCreate(savedInstanceState);

                //
                // do not preload styles and images here because different instances of this
                // class are created on every load
                //

                // get strongly type navigation parameter
                Route = this.GetRoute<RouteInfo>();

                // generate viewmodel
                ViewModel = new ProgramRemarkViewModel(this, Route.Program, Route.TargetProgramRemarkId);

                // set layout
                SetContentView(Resource.Layout.cell_programremark_activity);

                // hook events
                btnSend.Click += btnComment_Click;
                // The close control and the back button both finish with the same slide-out-to-top
                // animation.
                btnClose.Click += btnClose_Click;
                lblCancelReply.Click += lblCancelReply_Click;

                //
                // translate
                //

                // translate controls
                lblHeader.Text = ViewModel.Text_Title;
                // Control text comes from the viewmodel's localized strings rather than layout
                // resources.
                btnSend.Text = ViewModel.Text_Send;
                // Pressing return in the composer also sends, through the same DoAddComment path
                // as the send button.
                txtComment.Hint = ViewModel.Text_WriteAComment;

                // hook return key
                OnReturnExecute(txtComment, DoAddComment);

                // setup list view
                lvData.TranscriptMode = TranscriptMode.Normal;

                // hook refresh event
                srlRefresh.OnRefreshRequested = RefreshLayout_RefreshRequested;

                // clear mention
                vwMention.SetGone(true);
                // Popup starts hidden; MentionHelper decides when to show it while the user types.
                lblMention.Text = ViewModel.Text_General_TagSomeone;
                // Every mention row uses a single cell type, CellMention.
                MentionAdapter = new CoreArrayAdapter<IDPair>(this, this, new List<IDPair>(), MentionCellCreate, MentionCellGetType);
                lvMention.Adapter = MentionAdapter;

                // Mention search is scoped to the program's faction. OnListBinding is handed over
                // so the popup height follows the number of results.
                _mention = new MentionHelper();
                // MentionAdapter must already exist here, which is why it is created just above.
                _mention.Initialize(Route.Program.faction_id, this, txtComment, vwMention, MentionAdapter, OnListBinding);

                // apply reply
                ApplyReply();

                // start viewmodel
                ViewModel.Start();
            });
        }

        /// <summary>
        /// Applies the results of EditTextActivity to the loaded rows without reloading from the
        /// server. Matches are found by ID; updates copy text, sections and payload onto the
        /// existing objects so their other fields stay. The adapter is refreshed even when no
        /// matching row is found.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            // Nothing happens unless the result is Ok and carries data.
            ExecuteMethod(nameof(OnActivityResult), () =>
            {
                // Reply edits come back on the detail request code under the "eta_updated" and
                // "eta_deleted" extras.
                base.OnActivityResult(requestCode, resultCode, data);

                // Request code EditTextActivity.EDIT_REQUEST_DETAIL returns results for reply edits; it must match the code used
                // when the reply editor was started.
                if (requestCode == EditTextActivity.EDIT_REQUEST_DETAIL)
                {
                    // A cancelled editor returns a non-Ok result and leaves the list untouched.
                    if (resultCode == Result.Ok)
                    {
                        if (data != null)
                        {
                            // edit
                            var updatedReply = data.GetExtraJsonObject<ProgramRemarkReply>("eta_updated");
                            // Finds the parent remark first, then the reply inside its
                            // replies.items, because replies are not top-level rows.
                            if (updatedReply != null)
                            {
                                var existingRemark = ViewModel.Data.FirstOrDefault(x => x.program_remark_id == updatedReply.program_remark_id);
                                if (existingRemark != null)
                                {
                                    // Copies only the editable parts of the reply so that author
                                    // and identity stay as loaded.
                                    var existingReply = existingRemark.replies.items.FirstOrDefault(x => x.program_remark_reply_id == updatedReply.program_remark_reply_id);
                                    if (existingReply != null)
                                    {
                                        // update properties
                                        existingReply.text = updatedReply.text;
                                        // Sections and payload are copied along with the text so
                                        // the cell renders the edited content.
                                        existingReply.sections = updatedReply.sections;
                                        existingReply.payload = updatedReply.payload;
                                    }
                                }

                                // refresh
                                ListAdapter.ReplaceData(ViewModel.Data);
                                // ReplaceData is followed by NotifyDataSetChanged so the ListView
                                // redraws the changed row.
                                ListAdapter.NotifyDataSetChanged();
                            }

                            // delete
                            var deletedReply = data.GetExtraJsonObject<ProgramRemarkReply>("eta_deleted");
                            // A deleted reply is removed from its parent's replies.items; the
                            // remark row itself stays.
                            if (deletedReply != null)
                            {
                                // If the parent remark is no longer loaded, only the refresh below
                                // runs.
                                var existingRemark = ViewModel.Data.FirstOrDefault(x => x.program_remark_id == deletedReply.program_remark_id);
                                if (existingRemark != null)
                                {
                                    var existingReply = existingRemark.replies.items.FirstOrDefault(x => x.program_remark_reply_id == deletedReply.program_remark_reply_id);
                                    if (existingReply != null)
                                    {
                                        // delete it
                                        existingRemark.replies.items.Remove(existingReply);
                                    }
                                }

                                // refresh
                                ListAdapter.ReplaceData(ViewModel.Data);
                                ListAdapter.NotifyDataSetChanged();
                            }
                        }
                    }
                }

                // Request code EditTextActivity.EDIT_REQUEST is the one passed by EditRemark; an edited remark can also come
                // back with a deleted reply, so the reply extra is read here too.
                if (requestCode == EditTextActivity.EDIT_REQUEST)
                {
                    // The remark editor's result is checked for three outcomes in turn: an edited
                    // remark, a deleted remark, or a deleted reply.
                    if (resultCode == Result.Ok)
                    {
                        if (data != null)
                        {
                            // The updated remark is matched by program_remark_id against the
                            // loaded rows.
                            var updatedRemark = data.GetExtraJsonObject<ProgramRemark>("eta_updated");
                            if (updatedRemark != null)
                            {
                                // If the remark is not found among the loaded rows, only the
                                // refresh runs.
                                var existingRemark = ViewModel.Data.FirstOrDefault(x => x.program_remark_id == updatedRemark.program_remark_id);
                                if (existingRemark != null)
                                {
                                    // update properties
                                    existingRemark.text = updatedRemark.text;
                                    // Edited properties are copied in place, so the object's
                                    // position in ViewModel.Data does not change.
                                    existingRemark.sections = updatedRemark.sections;
                                    existingRemark.payload = updatedRemark.payload;
                                }

                                // refresh
                                ListAdapter.ReplaceData(ViewModel.Data);
                                ListAdapter.NotifyDataSetChanged();
                            }

                            // The "eta_deleted" extra is read here as a remark and again below as
                            // a reply; each block changes data only when its own ID lookup finds a
                            // match.
                            var deletedRemark = data.GetExtraJsonObject<ProgramRemark>("eta_deleted");
                            if (deletedRemark != null)
                            {
                                // A deleted remark is dropped from ViewModel.Data itself, so the
                                // row disappears once the refresh runs.
                                var existingRemark = ViewModel.Data.FirstOrDefault(x => x.program_remark_id == deletedRemark.program_remark_id);
                                if (existingRemark != null)
                                {
                                    // delete it
                                    ViewModel.Data.Remove(existingRemark);
                                }

                                // refresh
                                ListAdapter.ReplaceData(ViewModel.Data);
                                ListAdapter.NotifyDataSetChanged();
                            }

                            // Handles a deleted reply arriving on the remark editor's request
                            // code, using the same lookup as the detail branch.
                            var deletedReply = data.GetExtraJsonObject<ProgramRemarkReply>("eta_deleted");
                            if (deletedReply != null)
                            {
                                var existingRemark = ViewModel.Data.FirstOrDefault(x => x.program_remark_id == deletedReply.program_remark_id);
                                if (existingRemark != null)
                                {
                                    var existingReply = existingRemark.replies.items.FirstOrDefault(x => x.program_remark_reply_id == deletedReply.program_remark_reply_id);
                                    if (existingReply != null)
                                    {
                                        // delete it
                                        existingRemark.replies.items.Remove(existingReply);
                                    }
                                }

                                // refresh
                                ListAdapter.ReplaceData(ViewModel.Data);
                                // Refreshes the list whether or not a reply was removed.
                                ListAdapter.NotifyDataSetChanged();
                            }
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Back navigation ends with the same keyboard hide and slide-out animation as
        /// btnClose_Click.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            HideKeyboard();
            OverridePendingTransitionDefault(Resource.Animation.none, Resource.Animation.fast_slide_out_to_top);
        }

        //--------------------------------------------------------------------------------
        // mentions

        public void OnMentionSelected(IDPair pair)
        {
            // Passes the picked person to MentionHelper, which owns the composer text changes.
            ExecuteMethod(nameof(OnMentionSelected), () =>
            {
                _mention.OnMentionItemSelected(pair);
            });
        }

        //--------------------------------------------------------------------------------
        // viewmodel request response

        public void BindData(bool live_data, List<ProgramRemark> data)
        {
            // Called by the viewmodel. The first call creates the adapter over ViewModel.Data and
            // jumps to the last row; later calls only swap in the data and redraw. The data
            // argument is not read, since ViewModel.Data is always the source.
            ExecuteMethodOnMainThread(nameof(BindData), () =>
            {
                // selectLast marks the first bind, which is the only time the target remark is
                // scrolled to.
                var selectLast = false;
                if (ListAdapter == null)
                {
                    ListAdapter = new CoreArrayAdapter<ProgramRemark>(this, this, ViewModel.Data, CellCreate, CellGetType);
                    lvData.Adapter = ListAdapter;
                    // Starts at the bottom. For example, 20 rows select index 19, and ClearChoices
                    // removes the selection highlight while keeping the scroll position.
                    lvData.SetSelection(ViewModel.Data.Count - 1);
                    lvData.ClearChoices();
                    selectLast = true;
                }
                else
                {
                    ListAdapter.ReplaceData(ViewModel.Data);
                    ListAdapter.NotifyDataSetChanged();
                }

                // select the target item
                if (selectLast)
                {
                    // The target overrides the jump to the bottom. For example, with the target at
                    // index 4, the list first selects 19 and then 4.
                    if (Route.TargetProgramRemarkId != null)
                    {
                        var targetIndex = ViewModel.Data.FindIndex(x => x.program_remark_id == Route.TargetProgramRemarkId.Value);
                        // FindIndex returns -1 when the target is not loaded, and the list then
                        // stays at the last row.
                        if (targetIndex > -1)
                        {
                            lvData.SetSelection(targetIndex);
                            lvData.ClearChoices();
                            selectLast = false;
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Called when more rows arrive. It uses the same adapter create-or-refresh pattern as
        /// BindData but has no target handling.
        /// </summary>
        public void AddData(List<ProgramRemark> data)
        {
            ExecuteMethodOnMainThread(nameof(AddData), () =>
            {
                if (ListAdapter == null)
                {
                    ListAdapter = new CoreArrayAdapter<ProgramRemark>(this, this, ViewModel.Data, CellCreate, CellGetType);
                    lvData.Adapter = ListAdapter;
                }
                else
                {
                    ListAdapter.ReplaceData(ViewModel.Data);
                    ListAdapter.NotifyDataSetChanged();
                }

                // Repositions by the viewmodel's RecentPreviousIndex. For example, a value of 10
                // selects row 9, while 0 or less leaves the scroll position alone.
                if (ViewModel.RecentPreviousIndex > 0)
                {
                    // Takes touch focus so that SetSelection moves the list immediately.
                    lvData.RequestFocusFromTouch();
                    lvData.SetSelection(ViewModel.RecentPreviousIndex - 1);
                    lvData.ClearChoices();
                }
            });
        }

        /// <summary>
        /// Enters reply mode for a remark, or for a reply inside it when reply is given, and then
        /// updates the banner.
        /// </summary>
        public void DoStartReply(ProgramRemark remark, ProgramRemarkReply reply = null)
        {
            ExecuteMethod(nameof(DoStartReply), () =>
            {
                // Both fields are overwritten, so starting a reply to a plain remark clears any
                // earlier reply target.
                _replyToRemark = remark;
                _replyToRemarkReply = reply;

                // Shows the banner for the new target before the composer text is touched.
                ApplyReply();

                // try to suggest handle
                if (reply != null)
                {
                    // we start a reply to a reply
                    if (string.IsNullOrEmpty(txtComment.Text) && !string.IsNullOrEmpty(reply.account.handle))
                    {
                        // Prefills the author's handle only when the box is empty and the handle
                        // is non-empty; a handle of "sam" gives "@sam " with the trailing space
                        // ready for typing.
                        txtComment.Text = $"@{reply.account.handle} ";
                    }
                }

                ApplyReply();
            });
        }

        /// <summary>
        /// Leaves reply mode; runs from the banner's cancel label and after each successful send.
        /// </summary>
        public void DoCancelReply()
        {
            ExecuteMethod(nameof(DoCancelReply), () =>
            {
                // Clearing both fields makes ApplyReply take its hide branch.
                _replyToRemark = null;
                _replyToRemarkReply = null;
                ApplyReply();
            });
        }

        /// <summary>
        /// Renders the reply state into the banner. The reply target is checked first, then the
        /// remark, otherwise the banner is hidden.
        /// </summary>
        protected void ApplyReply()
        {
            ExecuteMethod(nameof(ApplyReply), () =>
            {
                if (_replyToRemarkReply != null)
                {
                    // Text_ReplyingTo is a format string; the author's display name fills its
                    // first placeholder.
                    lblReplyingTo.Text = string.Format(ViewModel.Text_ReplyingTo, _replyToRemarkReply.account.display_name);
                    vwReplyNotice.SetGone(false);
                }
                else if (_replyToRemark != null)
                {
                    lblReplyingTo.Text = string.Format(ViewModel.Text_ReplyingTo, _replyToRemark.account.display_name);
                    vwReplyNotice.SetGone(false);
                }
                else
                {
                    // The label is emptied as well as hidden, so no stale name remains in it.
                    lblReplyingTo.Text = string.Empty;
                    vwReplyNotice.SetGone(true);
                }
            });
        }

        /// <summary>
        /// Keeps the swipe-to-refresh spinner in step with the viewmodel's refresh state.
        /// </summary>
        public void OnDataRefreshing(bool refreshing)
        {
            ExecuteMethodOnMainThread(nameof(OnDataRefreshing), () =>
            {
                srlRefresh.Refreshing = refreshing;
            });
        }

        /// <summary>
        /// Interface member with an empty body; the "getting more" state shows nothing on this
        /// screen.
        /// </summary>
        public void OnDataGettingMore(bool gettingMore)
        {
        }

        //--------------------------------------------------------------------------------
        // lvData cell creation

        private CoreCell<ProgramRemark> CellCreate(int position, View convertView, ViewGroup parent)
        {
            // Picks the cell class from the row's ui_token. "load_previous" and "no_data" are
            // placeholder rows, and anything else is a normal remark.
            return ExecuteFunction(nameof(CellCreate), () =>
            {
                // position indexes ViewModel.Data directly, which matches because the adapter was
                // built over that same list.
                var data = ViewModel.Data[position];
                switch (data.ui_token)
                {
                    case "load_previous":
                        return new CellProgramRemarkLoad();
                    case "no_data":
                        return new CellProgramRemarkNoData();
                    default:
                        var retVal = new CellProgramRemarkText();

                        // add highlight if this is the target object
                        if (Route.TargetProgramRemarkId != null && data.program_remark_id == Route.TargetProgramRemarkId.Value)
                        {
                            // Gives the target remark the focus-green highlight colour paired with
                            // white.
                            retVal.HighlightColors = new Tuple<Color, Color>(CoreAssumptions.COLOR_FocusGreen.ConvertHexToColor(), Color.White);
                            // Clearing the target means only the first cell created for it is
                            // highlighted; cells built later, such as after scrolling back, render
                            // normally. This also turns off target selection in any later bind.
                            Route.TargetProgramRemarkId = null;
                        }
                        else
                        {
                            // Explicit null so a non-target remark never carries highlight
                            // colours.
                            retVal.HighlightColors = null;
                        }

                        return retVal;
                }
            });
        }

        /// <summary>
        /// Must map each ui_token to the same class that CellCreate returns, since the adapter uses
        /// this type to tell row kinds apart when views are reused.
        /// </summary>
        private Type CellGetType(int position)
        {
            return ExecuteFunction(nameof(CellGetType), () =>
            {
                var data = ViewModel.Data[position];
                switch (data.ui_token)
                {
                    case "load_previous":
                        return typeof(CellProgramRemarkLoad);
                    case "no_data":
                        return typeof(CellProgramRemarkNoData);
                    default:
                        return typeof(CellProgramRemarkText);
                }
            });
        }

        /// <summary>
        /// Every mention row is the same kind of cell.
        /// </summary>
        private CoreCell<IDPair> MentionCellCreate(int position, View convertView, ViewGroup parent)
        {
            return ExecuteFunction(nameof(MentionCellCreate), () =>
            {
                return new CellMention();
            });
        }

        /// <summary>
        /// Single type, matching MentionCellCreate.
        /// </summary>
        private Type MentionCellGetType(int position)
        {
            return ExecuteFunction(nameof(MentionCellGetType), () =>
            {
                return typeof(CellMention);
            });
        }

        /// <summary>
        /// Sizes the mention list to its results at 35 per item, so 4 results give 140 and 0
        /// results give 0.
        /// </summary>
        private void OnListBinding(List<IDPair> items)
        {
            ExecuteMethod(nameof(OnListBinding), () =>
            {
                lvMention.SetLinearLayoutSize(this, null, items.Count * 35);
            });
        }

        /// <summary>
        /// Appends text to the composer with spacing fixed up and the cursor moved to the end.
        /// </summary>
        public void AddTextToComment(string text)
        {
            ExecuteMethod(nameof(AddTextToComment), () =>
            {
                var existing = txtComment.Text;
                // Skips text the box already ends with, ignoring trailing whitespace. For example,
                // "hi @sam " plus "@sam" leaves the box as it is.
                if (!string.IsNullOrEmpty(existing) && existing.Trim().EndsWith(text))
                {
                    // don't add it twice ending with a space, it's annoying
                }
                else
                {
                    // An empty box gets no leading space; for example, "@sam" becomes "@sam ".
                    if (!string.IsNullOrEmpty(existing))
                    {
                        // A leading space is added only when the existing text does not already
                        // end in a space or newline, so "hi" plus "@sam" gives "hi @sam ".
                        if (!existing.EndsWith(" ") && !existing.EndsWith("\n"))
                        {
                            // if the thing before is not a space, we want to add a space before
                            text = $" {text}";
                        }
                    }

                    // always add ending space
                    text = $"{text} ";

                    // Moving the cursor to the end lets the user keep typing after the inserted
                    // text.
                    txtComment.Text += text;
                    txtComment.SetSelection(txtComment.Text.Length);
                }
            });
        }

        /// <summary>
        /// Deletes on the server first and only then removes the row locally, so a failed call
        /// leaves the list unchanged.
        /// </summary>
        public void DeleteRemark(ProgramRemark item)
        {
            ExecuteMethodAsync(nameof(DeleteRemark), async () =>
            {
                try
                {
                    // The localized lookup uses the given English text as its fallback.
                    HUD.Show(this, Container.TalrolioApp.GetLocalizedText(I18NToken.txt_delete_dot_dot_dot, "Deleting.."));
                    var result = await Container.TalrolioApp.ProgramRemarkDeleteAsync(item.faction_id, item.program_remark_id);
                    if (result.IsSuccess())
                    {
                        HUD.Dismiss();
                        // The list change and the success message run through
                        // ExecuteMethodOnMainThread after the awaited call returns.
                        ExecuteMethodOnMainThread(nameof(DeleteRemark), () =>
                        {
                            // Removes the same object instance that was passed in from
                            // ViewModel.Data.
                            ViewModel.Data.Remove(item);
                            ListAdapter.ReplaceData(ViewModel.Data);
                            ListAdapter.NotifyDataSetChanged();
                           // The success message says the deletion is queued and shows for 2200
                           // ms.
                           HUD.ShowSuccessWithStatus(this, Container.TalrolioApp.GetLocalizedText(I18NToken.txt_item_queued_for_deletion, "Item Queued for deletion. It will disappear in a few moments."), 2200);
                        });
                    }
                    else
                    {
                        // A failed result shows its own message, or "Error Processing Request"
                        // when the result gives none.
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
        /// Loads the editable form of the remark and opens EditTextActivity with it; the outcome is
        /// handled in OnActivityResult.
        /// </summary>
        public void EditRemark(ProgramRemark item)
        {
            ExecuteMethodAsync(nameof(EditRemark), async () =>
            {
                try
                {
                    // The loading HUD is dismissed right after the fetch, whether it succeeded or
                    // not.
                    HUD.Show(this, Container.TalrolioApp.GetLocalizedText(I18NToken.txt_loading_dot_dot_dot, "Loading.."));
                    var remarkResult = await Container.TalrolioApp.ProgramRemarkGetForEditAsync(item.faction_id, item.program_remark_id);
                    HUD.Dismiss();

                    if (remarkResult.IsSuccess())
                    {
                        // make sure we're passing the payload and not normalized text
                        var payload = remarkResult.item.payload;
                        // Markdown remarks are edited from payload, and others from text, so the
                        // editor gets the stored source rather than rendered text.
                        if (!remarkResult.item.is_markdown)
                        {
                            payload = remarkResult.item.text;
                        }

                        // The original item goes into the route as well, which lets the editor's
                        // result be matched back by program_remark_id.
                        var etaRoute = EditTextActivity.CreateRoute(
                            EditTextActivity.RouteInfo.EditEntity.ProgramRemark,
                            false,
                            payload,
                            item);

                        // The result of this editor comes back to OnActivityResult under request
                        // code EditTextActivity.EDIT_REQUEST.
                        this.StartActivityForResult<EditTextActivity, EditTextActivity.RouteInfo>(etaRoute, EditTextActivity.EDIT_REQUEST, true);
                    }
                    else
                    {
                        // Same error handling as DeleteRemark.
                        HUD.ShowErrorWithStatus(this, remarkResult.GetMessage("Error Processing Request"), 1500);
                    }
                }
                catch (Exception ex)
                {
                    HUD.ShowErrorWithStatus(this, ex.Message, 1500);
                }
            });
        }

        //--------------------------------------------------------------------------------
        // actions

        protected void DoAddComment()
        {
            // Sends the composer text as a new remark, or as a reply when a reply target is set,
            // and resets the composer on success.
            ExecuteMethodAsync(nameof(DoAddComment), async () =>
            {
                // Only empty or null text is rejected; whitespace-only text passes this check.
                if (string.IsNullOrEmpty(txtComment.Text))
                {
                    HUD.ShowErrorWithStatus(this, ViewModel.Text_General_MustProvideText, 1200);
                    return;
                }

                // The keyboard is hidden before the request, so it stays closed even if sending
                // fails.
                HideKeyboard();

                try
                {
                    HUD.Show(this, ViewModel.Text_General_Sending);

                    // Only the remark is passed as the parent; a reply-to-reply shows up in the
                    // text through the prefilled handle.
                    var response = await ViewModel.CreateRemark(txtComment.Text, _replyToRemark);
                    if (response.IsSuccess())
                    {
                        HUD.Dismiss();

                        // Marks this activity's result as content-changed for this program, so the
                        // opener can tell that remarks were added.
                        this.SetContentChangedResult(ViewModel.Program.program_id.ToString());

                        // reset for another batch
                        txtComment.Text = string.Empty;

                        // select last
                        lvData.SmoothScrollToPosition(ViewModel.Data.Count - 1);

                        // reset reply mode
                        DoCancelReply();
                    }
                    else
                    {
                        // A failed response and a thrown exception show the same localized
                        // message, and only the exception is logged.
                        HUD.ShowErrorWithStatus(this, ViewModel.Text_General_UnableToSubmit, 1500);
                    }
                }
                catch (Exception ex)
                {
                    // Logs the exception under this method's name before telling the user.
                    LogError(ex, nameof(DoAddComment));
                    HUD.ShowErrorWithStatus(this, ViewModel.Text_General_UnableToSubmit, 1500);
                }
            });
        }

        //--------------------------------------------------------------------------------
        // events

        private void lblCancelReply_Click(object sender, EventArgs e)
        {
            // Cancel label on the reply banner.
            ExecuteMethod(nameof(lblCancelReply_Click), () =>
            {
                DoCancelReply();
            });
        }

        /// <summary>
        /// Hides the keyboard before finishing so it does not linger over the closing animation.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(btnClose_Click), () =>
            {
                HideKeyboard();
                FinishWithAnimation(Resource.Animation.none, Resource.Animation.fast_slide_out_to_top);
            });
        }

        /// <summary>
        /// The send button and the return key both go through DoAddComment.
        /// </summary>
        private void btnComment_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(btnComment_Click), () =>
            {
                DoAddComment();
            });
        }

        /// <summary>
        /// Pull-to-refresh asks the viewmodel to reload; the spinner is later driven through
        /// OnDataRefreshing.
        /// </summary>
        private void RefreshLayout_RefreshRequested()
        {
            ExecuteMethodOnMainThread(nameof(RefreshLayout_RefreshRequested), () =>
            {
                ViewModel.DoRefreshData(true);
            });
        }
    }
}
