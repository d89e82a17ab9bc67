/*
 * A screen that lists the comments on one feed item, with a compose box, mention suggestions and
 * pull-to-refresh. OnCreate reads a RouteInfo, builds a CommentViewModel with this activity as its
 * view, wires the views and a MentionHelper, then starts the view model. BindData and AddData copy
 * ViewModel.Data into ListAdapter, creating the adapter on first use, and each row's ui_token
 * picks its cell type. Editing opens EditTextActivity and comes back through OnActivityResult,
 * which patches or removes entries in ViewModel.Data in place. Posting and deleting run
 * asynchronously and report progress and errors through HUD.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio;
using Realms;
using Intent = Android.Content.Intent;

namespace Talrolio.Native.Droid
{
    [Android.App.ActivityAttribute(Label = "Social Talrolio", Theme = "@style/Theme.Talrolio", ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class CommentsActivity : BaseActivity, IDataListViewModelView<Comment>, IMentionActivity
    {
        /// <summary>
        /// Created in OnCreate and bound to txtComment, vwMention and MentionAdapter.
        /// OnMentionSelected forwards the user's picks to it.
        /// </summary>
        MentionHelper _mention;

        public CommentsActivity() : base("CommentsActivity")
        {
        }

        /// <summary>
        /// Navigation payload that OnCreate reads back with GetRoute. FeedItem must be set, because
        /// OnCreate reads its faction_id and hands it to the view model. A non-null TargetCommentID
        /// picks the comment to scroll to and highlight on the first load.
        /// </summary>
        public class RouteInfo
        {
            public FeedItem FeedItem { get; set; }
            public bool IncludeDetail { get; set; }
            public Guid? TargetCommentID { get; set; }
        }

        /// <summary>
        /// Optional arguments default to IncludeDetail false and no target comment.
        /// </summary>
        public static CommentsActivity.RouteInfo CreateRoute(FeedItem feedItem, bool includeDetail = false, Guid? targetCommentID = null)
        {
            return new RouteInfo()
            {
                FeedItem = feedItem,
                IncludeDetail = includeDetail,
                TargetCommentID = targetCommentID,
            };
        }

        #region Public Properties

        public RouteInfo Route { get; set; }
        public CommentViewModel ViewModel { get; set; }
        public CoreArrayAdapter<Comment> ListAdapter { get; set; }
        public CoreArrayAdapter<IDPair> MentionAdapter { get; set; }

        #endregion

        #region Views

        protected LinearLayout vwMention { get { return GetControl<LinearLayout>(Resource.Id.vwMention); } }
        protected TextView lblMention { get { return GetControl<TextView>(Resource.Id.lblMention); } }
        protected ListView lvMention { get { return GetControl<ListView>(Resource.Id.lvMention); } }
        protected EditText txtComment { get { return GetControl<EditText>(Resource.Id.txtComment); } }
        protected Button btnSend { get { return GetControl<Button>(Resource.Id.btnSend); } }
        /// <summary>
        /// The header is bound to the lblText resource id in this layout.
        /// </summary>
        protected TextView lblHeader { get { return GetControl<TextView>(Resource.Id.lblText); } }
        protected ListView lvData { get { return GetControl<ListView>(Resource.Id.lvData); } }
        protected Core.Controls.CoreSwipeRefreshLayout srlRefresh { get { return GetControl<Core.Controls.CoreSwipeRefreshLayout>(Resource.Id.srlRefresh); } }
        protected TextView btnClose { get { return GetControl<TextView>(Resource.Id.btnClose); } }

        #endregion

        #region Initialization

        protected override void OnCreate(Bundle savedInstanceState)
        {
            ExecuteMethod(nameof(OnCreate), () =>
            {
                base.OnCreate(savedInstanceState);

                // The route must be read before the view model is built, because its fields are
                // the view model's constructor arguments.
                Route = this.GetRoute<RouteInfo>();
                ViewModel = new CommentViewModel(this, Route.FeedItem, Route.IncludeDetail, Route.TargetCommentID);

                // Every view property below is first used after this call, once the layout is in
                // place.
                SetContentView(Resource.Layout.view_comments);

                btnSend.Click += btnComment_Click;
                btnClose.Click += btnClose_Click;

                lblHeader.Text = ViewModel.Text_Title;
                btnSend.Text = ViewModel.Text_Send;
                txtComment.Hint = ViewModel.Text_WriteAComment;
                // Pressing return in the comment box posts through the same DoAddComment path as
                // btnSend.
                OnReturnExecute(txtComment, () => { DoAddComment(); });

                // Normal keeps the newest comment in view when rows are added at the end while
                // the last row is visible.
                lvData.TranscriptMode = TranscriptMode.Normal;

                // A pull gesture routes to RefreshLayout_RefreshRequested, which asks the view
                // model to reload.
                srlRefresh.OnRefreshRequested = RefreshLayout_RefreshRequested;

                // The mention panel starts hidden.
                vwMention.SetGone(true);
                lblMention.Text = ViewModel.Text_General_TagSomeone;
                // The mention adapter starts with an empty list. Suggestion lists later reach
                // OnListBinding, which resizes lvMention.
                MentionAdapter = new CoreArrayAdapter<IDPair>(this, this, new List<SDK.IDPair>(), MentionCellCreate, MentionCellGetType);
                lvMention.Adapter = MentionAdapter;
                _mention = new MentionHelper();
                // OnListBinding is passed as the callback that sizes lvMention to the number of
                // suggestions.
                _mention.Initialize(Route.FeedItem.faction_id, this, txtComment, vwMention, MentionAdapter, OnListBinding);

                // Post Processing
                ViewModel.Start();
            });
        }

        #endregion

        #region Events

        /// <summary>
        /// Handles only results from the editor opened with EDIT_REQUEST, with an Ok result and
        /// non-null data. The "eta_updated" and "eta_deleted" extras are each parsed twice, once as
        /// a Comment and once as a FeedItem. Because of that, one extra can enter both the comment
        /// branch and the post branch.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            ExecuteMethod(nameof(OnActivityResult), () =>
            {
                base.OnActivityResult(requestCode, resultCode, data);

                // Request code EditTextActivity.EDIT_REQUEST is the one EditComment uses to open the editor, so only results
                // from that editor are handled here.
                if (requestCode == EditTextActivity.EDIT_REQUEST)
                {
                    if (resultCode == Result.Ok)
                    {
                        if (data != null)
                        {
                            // ETA Updated
                            var updatedComment = data.GetExtraJsonObject<Comment>("eta_updated");
                            if (updatedComment != null)
                            {
                                // The matching row is found by comment_id, and its text, sections
                                // and payload are overwritten in place, so the rebind below shows
                                // the edit.
                                var t = ViewModel.Data.FirstOrDefault(x => x.comment_id == updatedComment.comment_id);
                                if (t != null)
                                {
                                    t.text = updatedComment.text;
                                    t.sections = updatedComment.sections;
                                    t.payload = updatedComment.payload;
                                }
                                // The adapter is rebound even when no row matched.
                                ListAdapter.ReplaceData(ViewModel.Data);
                                ListAdapter.NotifyDataSetChanged();
                            }

                            // ETA Deleted
                            bool commentDeleted = false;
                            var deletedComment = data.GetExtraJsonObject<Comment>("eta_deleted");
                            if (deletedComment != null)
                            {
                                var t = ViewModel.Data.FirstOrDefault(x => x.comment_id == deletedComment.comment_id);
                                if (t != null)
                                {
                                    // commentDeleted becomes true only when a row with that
                                    // comment_id was actually removed.
                                    ViewModel.Data.Remove(t);
                                    commentDeleted = true;
                                }
                                ListAdapter.ReplaceData(ViewModel.Data);
                                ListAdapter.NotifyDataSetChanged();
                            }

                            // Post Updated
                            var updatedPost = data.GetExtraJsonObject<FeedItem>("eta_updated");
                            if (updatedPost != null)
                            {
                                // Only the post body is copied, and only when the returned item is
                                // this screen's feed item.
                                if (ViewModel.FeedItem.feed_item_id == updatedPost.feed_item_id)
                                    ViewModel.FeedItem.post = updatedPost.post;
                                ListAdapter.ReplaceData(ViewModel.Data);
                                ListAdapter.NotifyDataSetChanged();
                            }

                            // Post Deleted
                            var deletedPost = data.GetExtraJsonObject<FeedItem>("eta_deleted");
                            // The same "eta_deleted" extra was parsed as a Comment above. If that
                            // removed a row, the screen stays open; if no row matched, a non-null
                            // post parse finishes the screen.
                            if (deletedPost != null && !commentDeleted)
                            {
                                this.FinishWithAnimation();
                            }
                        }
                    }
                }
            });
        }

        public override void OnBackPressed()
        {
            // Hides the keyboard and applies the default transition after the base back handling.
            base.OnBackPressed();

            HideKeyboard();
            this.OverridePendingTransitionDefault();
        }

        public void OnMentionSelected(IDPair pair)
        {
            ExecuteMethod(nameof(OnMentionSelected), () =>
            {
                _mention.OnMentionItemSelected(pair);
            });
        }

        /// <summary>
        /// On the first call, the adapter is created over ViewModel.Data and the selection jumps to
        /// the last row. Later calls only rebind. Also on the first call only, a TargetCommentID
        /// found in the data moves the selection there instead. For example, with 20 rows and the
        /// target at index 5, the selection goes to 19 and then to 5.
        /// </summary>
        public void BindData(bool live_data, List<Comment> data)
        {
            ExecuteMethodOnMainThread(nameof(BindData), () =>
            {
                bool gotoBottom = false;

                if (ListAdapter == null)
                {
                    ListAdapter = new CoreArrayAdapter<Comment>(this, this, ViewModel.Data, CellCreate, CellGetType);
                    lvData.Adapter = ListAdapter;

                    lvData.SetSelection(ViewModel.Data.Count - 1);
                    lvData.ClearChoices();

                    gotoBottom = true;
                }
                else
                {
                    ListAdapter.ReplaceData(ViewModel.Data);
                    ListAdapter.NotifyDataSetChanged();
                }

                if (gotoBottom)
                {
                    // Goto Specific Comments
                    if (Route.TargetCommentID != null)
                    {
                        // The lookup is by comment_id against the route's target. If no row
                        // matches, FindIndex returns -1 and the list stays at the bottom.
                        var index = ViewModel.Data.FindIndex(x => x.comment_id == Route.TargetCommentID.Value);
                        if (index > -1)
                        {
                            lvData.SetSelection(index);
                            lvData.ClearChoices();

                            gotoBottom = false;
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Rebinds after more rows arrive, creating the adapter if it does not exist yet. When
        /// RecentPreviousIndex is above zero, the row just before it is selected. For example, a
        /// RecentPreviousIndex of 10 selects index 9, while 0 leaves the scroll position alone.
        /// </summary>
        public void AddData(List<Comment> data)
        {
            ExecuteMethodOnMainThread(nameof(AddData), () =>
            {
                if (ListAdapter == null)
                {
                    ListAdapter = new CoreArrayAdapter<Comment>(this, this, ViewModel.Data, CellCreate, CellGetType);
                    lvData.Adapter = ListAdapter;
                }
                else
                {
                    ListAdapter.ReplaceData(ViewModel.Data);
                    ListAdapter.NotifyDataSetChanged();
                }

                // Did the user get more data, if so then goto a specific spot
                if (ViewModel.RecentPreviousIndex > 0)
                {
                    lvData.RequestFocusFromTouch();
                    lvData.SetSelection(ViewModel.RecentPreviousIndex - 1);
                    lvData.ClearChoices();
                }
            });
        }

        public void OnDataRefreshing(bool refreshing)
        {
            ExecuteMethodOnMainThread(nameof(OnDataRefreshing), () =>
            {
                // Mirrors the view model's refresh state on the swipe spinner, so the spinner
                // stops when refreshing is reported false.
                srlRefresh.Refreshing = refreshing;
            });
        }

        public void OnDataGettingMore(bool gettingMore)
        {

        }

        #endregion

        #region Methods

        /// <summary>
        /// Picks the row cell from the comment's ui_token: "load_previous", "no_data" and "detail"
        /// get special cells, and anything else becomes a CellCommentText. CellGetType must return
        /// the matching type for every token.
        /// </summary>
        protected CoreCell<Comment> CellCreate(int position, View convertView, ViewGroup parent)
        {
            return ExecuteFunction(nameof(CellCreate), () =>
            {
                var data = ViewModel.Data[position];
                switch (data.ui_token)
                {
                    case "load_previous":
                        return new CellCommentLoad();
                    case "no_data":
                        return new CellCommentNoData();
                    case "detail":
                        // The detail cell receives ViewModel.IsManager.
                        return new CellFeedPhotoCommentShim(ViewModel.IsManager);
                    default:
                        {
                            var cell = new CellCommentText();

                            // Should we highlight this comment
                            if (Route.TargetCommentID != null && data.comment_id == Route.TargetCommentID.Value)
                            {
                                cell.HighlightColors = new Tuple<Android.Graphics.Color, Android.Graphics.Color>(
                                    CoreAssumptions.COLOR_FocusGreen.ConvertHexToColor(),
                                    Android.Graphics.Color.White);

                                // Clearing the target means the highlight is applied only once. If
                                // the row's cell is created again later, it falls into the
                                // null-colors branch.
                                Route.TargetCommentID = null;
                            }
                            else
                            {
                                cell.HighlightColors = null;
                            }

                            return cell;
                        }
                }
            });
        }

        /// <summary>
        /// Returns the cell type for each ui_token. It must agree case by case with CellCreate,
        /// because the adapter receives both functions.
        /// </summary>
        protected Type CellGetType(int position)
        {
            return ExecuteFunction(nameof(CellGetType), () =>
            {
                var data = ViewModel.Data[position];
                switch (data.ui_token)
                {
                    case "load_previous": return typeof(CellCommentLoad);
                    case "no_data": return typeof(CellCommentNoData);
                    case "detail": return typeof(CellFeedPhotoCommentShim);
                    default: return typeof(CellCommentText);
                }
            });
        }

        /// <summary>
        /// Every mention suggestion uses the same cell type, so the position is ignored.
        /// </summary>
        protected CoreCell<IDPair> MentionCellCreate(int position, View convertView, ViewGroup parent)
        {
            return ExecuteFunction(nameof(MentionCellCreate), () =>
            {
                return new CellMention();
            });
        }

        protected Type MentionCellGetType(int position)
        {
            return ExecuteFunction(nameof(MentionCellGetType), () =>
            {
                return typeof(CellMention);
            });
        }

        protected void OnListBinding(List<IDPair> items)
        {
            ExecuteMethod(nameof(OnListBinding), () =>
            {
                // Height is 35 per suggestion: 4 items give 140, and an empty list gives 0.
                lvMention.SetLinearLayoutSize(this, height: items.Count * 35);
            });
        }

        public void AddTextToComment(string text)
        {
            ExecuteMethod(nameof(AddTextToComment), () =>
            {
                var cur = txtComment.Text;
                if (!string.IsNullOrEmpty(cur))
                {
                    if (cur.Trim().EndsWith(text))
                        return;
                }

                if (!string.IsNullOrEmpty(cur))
                {
                    // A leading space is added only when the current text does not already end in
                    // a space or a newline.
                    if (!cur.EndsWith(" ") && !cur.EndsWith("\n"))
                    {
                        text = " " + text;
                    }
                }

                // Add Space
                text += " ";

                txtComment.Text += text;
                txtComment.SetSelection(txtComment.Text.Length);
            });
        }

        /// <summary>
        /// Asks the app to delete the comment while a progress HUD shows. On success, the row is
        /// removed on the main thread and a "queued for deletion" message shows for 2200. A failed
        /// result or an exception shows an error for 1500.
        /// </summary>
        public void DeleteComment(Comment item)
        {
            ExecuteMethodAsync(nameof(DeleteComment), async () =>
            {
                try
                {
                    HUD.Show(this, Container.TalrolioApp.GetLocalizedText(I18NToken.Processing_Deleting, "Deleting.."));

                    // No need to have the details commentId because this view is only used for feed items
                    var res = await Container.TalrolioApp.CommentDeleteAsync(item.faction_id, item.comment_id);
                    if (res.IsSuccess())
                    {
                        HUD.Dismiss();

                        // Delete Row
                        ExecuteMethodOnMainThread("DeleteRow", () =>
                        {
                            // The object the row was built from is removed from ViewModel.Data,
                            // then the adapter is rebound to the shortened list.
                            ViewModel.Data.Remove(item);

                            ListAdapter.ReplaceData(ViewModel.Data);
                            ListAdapter.NotifyDataSetChanged();

                            HUD.ShowSuccessWithStatus(this, Container.TalrolioApp.GetLocalizedText(I18NToken.General_Mod_TheItemIsQueuedForDeletion_EspeciallyMarkingItemList, "Item Queued for deletion. It will disappear in a few moments."), 2200);
                        });
                    }
                    else
                    {
                        HUD.ShowErrorWithStatus(this, res.GetMessage("Error Processing Request"), 1500);
                    }
                }
                catch (Exception ex)
                {
                    HUD.ShowErrorWithStatus(this, ex.Message, 1500);
                }
            });
        }

        /// <summary>
        /// Fetches the editable form of the comment, then opens EditTextActivity with it. Markdown
        /// comments are edited as their payload and others as their plain text. The editor's result
        /// returns to OnActivityResult under EDIT_REQUEST.
        /// </summary>
        public void EditComment(Comment item)
        {
            ExecuteMethodAsync(nameof(EditComment), async () =>
            {
                try
                {
                    HUD.Show(this, Container.TalrolioApp.GetLocalizedText(I18NToken.General_Loading, "Loading.."));

                    var res = await Container.TalrolioApp.CommentGetForEditAsync(item.faction_id, item.comment_id);

                    // The HUD is dismissed before the result is checked, so it closes on both
                    // success and failure.
                    HUD.Dismiss();

                    if (res.IsSuccess())
                    {
                        var text = res.item.payload;
                        if (!res.item.is_markdown)
                            text = res.item.text;

                        var route = EditTextActivity.CreateRoute(EditTextActivity.RouteInfo.EditEntity.Comment, false, text, item);
                        // Request code EditTextActivity.EDIT_REQUEST sends the editor's result back to OnActivityResult.
                        StartActivityForResult<EditTextActivity, EditTextActivity.RouteInfo>(route, EditTextActivity.EDIT_REQUEST, transitionAnimationEnter: Resource.Animation.pull_from_right, transitionAnimationExit: Resource.Animation.fade_out);
                    }
                    else
                    {
                        HUD.ShowErrorWithStatus(this, res.GetMessage("Error Processing Request"), 1500);
                    }
                }
                catch (Exception ex)
                {
                    HUD.ShowErrorWithStatus(this, ex.Message, 1500);
                }
            });
        }
        /// <summary>
        /// Posts the comment box text through the view model. Only a null or empty box is rejected;
        /// text made of spaces is still sent. On success, the feed item's id is passed to
        /// SetContentChangedResult, the box is cleared and the list scrolls to the last row. On
        /// failure or an exception, a generic "unable to submit" error is shown, and exceptions are
        /// also logged.
        /// </summary>
        protected void DoAddComment()
        {
            ExecuteMethodAsync(nameof(DoAddComment), async () =>
            {
                // Validate
                if (string.IsNullOrEmpty(txtComment.Text))
                {
                    HUD.ShowErrorWithStatus(this, ViewModel.Text_General_MustProvideText, 1200);
                    return;
                }

                // Hide Keyboard
                HideKeyboard();

                try
                {
                    HUD.Show(this, ViewModel.Text_General_Sending);

                    var data = await ViewModel.CreateComment(txtComment.Text);
                    if (data.IsSuccess())
                    {
                        HUD.Dismiss();

                        SetContentChangedResult(Route.FeedItem.feed_item_id.ToString());

                        // Clear Text
                        txtComment.Text = string.Empty;

                        // Goto Bottom
                        lvData.SmoothScrollToPosition(ViewModel.Data.Count - 1);
                    }
                    else
                    {
                        HUD.ShowErrorWithStatus(this, ViewModel.Text_General_UnableToSubmit, 1500);
                    }
                }
                catch (Exception ex)
                {
                    LogError(ex);
                    HUD.ShowErrorWithStatus(this, ViewModel.Text_General_UnableToSubmit, 1500);
                }
            });
        }

        #endregion

        #region Events

        /// <summary>
        /// The keyboard is hidden before the screen is closed.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(btnClose_Click), () =>
            {
                HideKeyboard();

                // Close
                this.FinishWithAnimation();
            });
        }

        private void btnComment_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(btnComment_Click), () =>
            {
                DoAddComment();
            });
        }

        /// <summary>
        /// A pull-to-refresh asks the view model to reload its data.
        /// </summary>
        private void RefreshLayout_RefreshRequested()
        {
            ExecuteMethodOnMainThread(nameof(RefreshLayout_RefreshRequested), () =>
            {
                ViewModel.DoRefreshData();
            });
        }

        #endregion
    }
}
