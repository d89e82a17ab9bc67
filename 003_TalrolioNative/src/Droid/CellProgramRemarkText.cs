/*
 * Binds one program remark into a list row: author name, handle and relative time, markdown body,
 * avatar or fallback icon, and a nested list of replies. The same cell works under either a
 * ProgramRemarksActivity or a SearchActivity. BindData stores whichever one the owner is, and most
 * taps check _searchActivity first and just report the remark as selected; otherwise they act on
 * the remarks activity to reply, mention, edit or delete. Swipe-to-reveal edit and delete is
 * unlocked only when the remarks view model allows deleting the remark. Replies use one reused
 * adapter whose row types come from CellCreate and CellGetType.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Talrolio.Droid;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid {

    public class CellProgramRemarkText : CoreCell<ProgramRemark> {

        #region Properties
        /// <summary>
        /// Set once so handlers are attached a single time; without it, each bind of a recycled
        /// cell would add another set of click handlers.
        /// </summary>
        private bool _initialized = false;
        /// <summary>
        /// Non-null only when the owner is a ProgramRemarksActivity. The delete, edit, reply and
        /// mention paths use it whenever no search activity is set.
        /// </summary>
        private ProgramRemarksActivity _remarksActivity;
        /// <summary>
        /// Created on the first bind that has replies and reused afterward, with its data swapped
        /// on later binds.
        /// </summary>
        private CoreArrayAdapter<ProgramRemarkReply> _adapter;
        public SearchActivity _searchActivity;
        /// <summary>
        /// Owner used to start activities and to measure screen width; BindData replaces it with
        /// the search activity when the owner is one.
        /// </summary>
        public BaseActivity _activity;
        /// <summary>
        /// Markdown settings built once: remark format, font size 15, no divider, and link taps
        /// sent to OnLinkTapped.
        /// </summary>
        private MarkdownOptions _bodyOptions;

        public CellProgramRemarkText()
            : base("CellProgramRemarkText") {
        }

        public override int ResourceID {
            get { return Resource.Layout.CellProgramRemarkText; }
        }

        protected MarkdownLinearLayout lblComment { get { return GetControl<MarkdownLinearLayout>(Resource.Id.lblComment); } }
        protected TextView lblTimeAgo { get { return GetControl<TextView>(Resource.Id.lblTimeAgo); } }
        protected ImageView imgImage { get { return GetControl<ImageView>(Resource.Id.imgImage); } }
        protected TextView lblIcon { get { return GetControl<TextView>(Resource.Id.lblIcon); } }
        protected TextView lblName { get { return GetControl<TextView>(Resource.Id.lblName); } }
        protected TextView lblReply { get { return GetControl<TextView>(Resource.Id.lblReply); } }
        protected TextView icnReply { get { return GetControl<TextView>(Resource.Id.icnReply); } }
        protected TextView lblDelete { get { return GetControl<TextView>(Resource.Id.lblDelete); } }
        protected TextView lblEdit { get { return GetControl<TextView>(Resource.Id.lblEdit); } }
        protected SwipeRevealLayout vwReveal { get { return GetControl<SwipeRevealLayout>(Resource.Id.vwReveal); } }
        protected ListView tblReplies { get { return GetControl<ListView>(Resource.Id.tblReplies); } }
        protected LinearLayout vwRoot { get { return GetControl<LinearLayout>(Resource.Id.vwRoot); } }

        public ProgramRemarksActivity RemarksActivity { get { return _remarksActivity; } }

        #endregion

        private void EnsureInitialized() {
            ExecuteMethod("EnsureInitialized", delegate {
                if (_initialized) return;
                _initialized = true;

                _bodyOptions = new MarkdownOptions(MarkdownFormat.Remark) {
                    FontSize = 15,
                    SuppressDivider = true,
                    LinkTapped = OnLinkTapped
                };

                vwReveal.UITAG = "remark";

                // Handlers
                imgImage.Click += imgImage_Click;
                lblIcon.Click += lblIcon_Click;
                lblTimeAgo.Click += lblTimeAgo_Click;
                lblDelete.Click += lblDelete_Click;
                lblEdit.Click += lblEdit_Click;
                // The root and the comment body share vwRoot_Click, and the reply label and reply
                // icon share lblReply_Click.
                vwRoot.Click += vwRoot_Click;
                lblComment.Click += vwRoot_Click;
                lblReply.Click += lblReply_Click;
                icnReply.Click += lblReply_Click;

                // Prep
                lblDelete.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.Cell_ProgramRemarkText__DeleteMenu, "Delete");
                lblEdit.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.Cell_ProgramRemarkText__EditMenu, "Edit");
            });
        }

        public override void BindData(object owner, Android.Content.Context context, ProgramRemark data) {
            ExecuteMethod("BindData", delegate {
                EnsureInitialized();
                // All three owner references are recomputed on each bind, so a cell reused under a
                // different owner keeps none from before. A SearchActivity owner takes precedence
                // for _activity.
                _activity = owner as BaseActivity;
                _remarksActivity = owner as ProgramRemarksActivity;
                _searchActivity = owner as SearchActivity;
                if (_searchActivity != null) {
                    _activity = _searchActivity;
                }
                Data = data;

                // Editable?
                if (_remarksActivity != null && _remarksActivity.ViewModel.CanDelete(data)) {
                    vwReveal.setLockDrag(false);
                } else {
                    if (vwReveal.isOpened()) {
                        vwReveal.close(false);
                    }
                    vwReveal.setLockDrag(true);
                }
                lblName.Text = data.account.display_name;
                // Builds "@", then the result of GetHandle, then " - ", then the relative time
                // computed from stamp_utc.
                lblTimeAgo.Text = string.Format("@{0} - {1}", data.account?.GetHandle(), data.stamp_utc.ToTimeAgoLongSmartUTC());
                lblComment.SetText(_bodyOptions, data.text, data.sections);
                // Clears the old bitmap so a recycled cell does not show the previous author's
                // avatar while the new one loads. The image view is shown only when a small avatar
                // exists; otherwise the icon label stands in.
                imgImage.SetImageBitmap(null);
                if (data.account.avatar.HasImageSmall()) {
                    lblIcon.SetHidden(true);
                    imgImage.SetHidden(false);
                    Container.ImageLoader.DisplayImage(data.account.avatar.GetImageSmall(), imgImage, Container.ImageLoaderEllipseOptions);
                } else {
                    lblIcon.SetHidden(false);
                    imgImage.SetHidden(true);
                }

                // Replies
                if (data.replies == null || data.replies.items.Count == 0) {
                    tblReplies.SetGone(true);
                } else {
                    // UX
                    tblReplies.SetGone(false);

                    // Data
                    if (_adapter == null) {
                        _adapter = new CoreArrayAdapter<ProgramRemarkReply>(this, _activity, data.replies.items, CellCreate, CellGetType);
                        tblReplies.Adapter = _adapter;
                    } else {
                        _adapter.ReplaceData(data.replies.items);
                        _adapter.NotifyDataSetChanged();
                        tblReplies.Adapter = _adapter;
                    }

                    // Post
                    _adapter.ExpandToWrapContent(tblReplies, data, _activity.GetScreenWidth().ToDip(Context));
                    tblReplies.Parent.RequestLayout();
                }
            });
        }

        /// <summary>
        /// In search, a reply action selects the whole remark. Otherwise the remarks activity
        /// starts a reply to this remark aimed at the given reply, which is null when it comes from
        /// lblReply_Click.
        /// </summary>
        public void DoStartReply(ProgramRemarkReply reply) {
            ExecuteMethod("DoStartReply", delegate {
                if (_searchActivity != null) {
                    _searchActivity.CellSelected(Data);
                } else {
                    _remarksActivity.DoStartReply(Data, reply);
                }
            });
        }

        public void EditReply(ProgramRemarkReply item) {
            ExecuteMethod("EditReply", delegate {
                if (_searchActivity != null) {
                    _searchActivity.CellSelected(Data);
                    return;
                }

                // Opens the text editor prefilled with the reply's text and carries the reply
                // itself in the route, using EDIT_REQUEST as the request code.
                var route = EditTextActivity.CreateRoute(EditTextActivity.RouteInfo.EditEntity.ProgramRemarkReply, false, item.text, item);
                _activity.StartActivityForResult<EditTextActivity, EditTextActivity.RouteInfo>(route, EditTextActivity.EDIT_REQUEST);
            });
        }

        public void DoDeleteReply(ProgramRemarkReply item) {
            // Shows a progress HUD and calls the delete API with the reply's faction and id. Only
            // on success does it remove the reply locally on the main thread and refresh the
            // adapter. A failed result and a thrown exception both end in an error HUD.
            ExecuteMethodAsync("DoDeleteReply", async delegate {
                try {
                    HUD.Show(Context, Container.TalrolioApp.GetLocalizedText(I18NToken.HUD_Deleting__Status, "Deleting.."));
                    var result = await Container.TalrolioApp.ProgramRemarkReplyDeleteAsync(item.faction_id, item.program_remark_reply_id);
                    if (result.IsSuccess()) {
                        HUD.Dismiss();
                        ExecuteMethodOnMainThread("DeleteRemark", delegate {
                            Data.replies.items.Remove(item);
                            _adapter.ReplaceData(Data.replies.items);
                            _adapter.NotifyDataSetChanged();
                            HUD.ShowSuccessWithStatus(Context, Container.TalrolioApp.GetLocalizedText(I18NToken.HUD_ItemDeleted__Status, "Item Queued for deletion. It will disappear in a few moments."), 2200);
                        });
                    } else {
                        HUD.ShowErrorWithStatus(Context, result.GetMessage("Error Processing Request"), 1500);
                    }
                } catch (Exception ex) {
                    HUD.ShowErrorWithStatus(Context, ex.Message, 1500);
                }
            });
        }

        /// <summary>
        /// A reply whose ui_token is "load_previous" gets a load-more row, and every other reply
        /// gets a text row. This choice must match CellGetType for the same position.
        /// </summary>
        private CoreCell<ProgramRemarkReply> CellCreate(int position, View convertView, ViewGroup parent) {
            return ExecuteFunction<CoreCell<ProgramRemarkReply>>("CellCreate", delegate {
                var item = Data.replies.items[position];
                switch (item.ui_token) {
                case "load_previous":
                    return new CellProgramRemarkReplyLoad();
                }
                return new CellProgramRemarkReplyText();
            });
        }

        /// <summary>
        /// Returns the type CellCreate would build for the same position.
        /// </summary>
        private Type CellGetType(int position) {
            return ExecuteFunction<Type>("CellGetType", delegate {
                var item = Data.replies.items[position];
                switch (item.ui_token) {
                case "load_previous":
                    return typeof(CellProgramRemarkReplyLoad);
                }
                return typeof(CellProgramRemarkReplyText);
            });
        }

        #region Control Events & Methods

        protected void RespondToUser() {
            ExecuteMethod("RespondToUser", delegate {
                if (_searchActivity != null) {
                    _searchActivity.CellSelected(Data);
                } else if (!string.IsNullOrEmpty(Data.account.handle)) {
                    _remarksActivity.AddTextToComment(string.Format("@{0}", Data.account.handle));
                }
            });
        }

        /// <summary>
        /// Shows a popup anchored to the comment with a Delete item titled from the view model, and
        /// only when deletion is allowed.
        /// </summary>
        protected void PromptDeleteIfAllowed() {
            ExecuteMethod("PromptDeleteIfAllowed", delegate {
                if (!_remarksActivity.ViewModel.CanDelete(Data))
                    return;

                PopupMenu dialog = new PopupMenu(Context, lblComment);
                dialog.Inflate(Resource.Menu.popup_remark);
                dialog.Menu.FindItem(Resource.Id.delete).SetTitle(_remarksActivity.ViewModel.Text_General_Delete);

                dialog.MenuItemClick += OnDeleteReasonSelected;
                dialog.Show();
            });
        }

        /// <summary>
        /// Only the delete item leads to DeleteRemark on the activity.
        /// </summary>
        protected void OnDeleteReasonSelected(object sender, PopupMenu.MenuItemClickEventArgs args) {
            ExecuteMethod("OnImageSourcePressed", delegate {
                if (args.Item.ItemId == Resource.Id.delete) {
                    _remarksActivity.DeleteRemark(Data);
                }
            });
        }

        /// <summary>
        /// In search it selects the remark. Otherwise a span argument starting with "@" is appended
        /// to the comment being written, and empty or other arguments are ignored.
        /// </summary>
        private void CommentMention_Click(CoreClickableSpan span, View view) {
            ExecuteMethodOnMainThread("CommentMention_Click", delegate {
                if (_searchActivity != null) {
                    _searchActivity.CellSelected(Data);
                } else {
                    var text = span.Argument;
                    if (!string.IsNullOrEmpty(text)) {
                        if (text.StartsWith("@")) {
                            _remarksActivity.AddTextToComment(text);
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Builds the profile route from the remark's faction and a simplified account, then starts
        /// it from the search activity if present or else from the owner activity.
        /// </summary>
        protected void NavigateToPublicProfile() {
            ExecuteMethod("NavigateToPublicProfile", delegate {
                var a = PublicProfileActivity.CreateRoute(Data.faction_id, Data.account.ToAccountSimple());
                if (_searchActivity != null) {
                    _searchActivity.StartActivity<PublicProfileActivity, PublicProfileActivity.RouteInfo>(a);
                } else {
                    _activity.StartActivity<PublicProfileActivity, PublicProfileActivity.RouteInfo>(a);
                }
            });
        }

        private void lblTimeAgo_Click(object sender, EventArgs e) {
            RespondToUser();
        }

        private void lblIcon_Click(object sender, EventArgs e) {
            NavigateToPublicProfile();
        }

        private void imgImage_Click(object sender, EventArgs e) {
            NavigateToPublicProfile();
        }

        /// <summary>
        /// Closes the revealed actions before handing the remark to the activity for deletion; edit
        /// follows the same order.
        /// </summary>
        private void lblDelete_Click(object sender, EventArgs e) {
            ExecuteMethod("lblDelete_Click", delegate {
                vwReveal.close(true);
                _remarksActivity.DeleteRemark(Data);
            });
        }

        private void lblEdit_Click(object sender, EventArgs e) {
            ExecuteMethod("lblEdit_Click", delegate {
                vwReveal.close(true);
                _remarksActivity.EditRemark(Data);
            });
        }

        private void lblReply_Click(object sender, EventArgs e) {
            ExecuteMethod("lblReply_Click", delegate {
                if (_searchActivity != null) {
                    _searchActivity.CellSelected(Data);
                    return;
                }
                _remarksActivity.DoStartReply(Data, null);
            });
        }

        /// <summary>
        /// Root taps matter only in search, where they select the remark.
        /// </summary>
        private void vwRoot_Click(object sender, EventArgs e) {
            ExecuteMethod("vwRoot_Click", delegate {
                if (_searchActivity != null) {
                    _searchActivity.CellSelected(Data);
                }
            });
        }

        /// <summary>
        /// The span's argument goes to the platform opener as a URL or deep link.
        /// </summary>
        protected void OnLinkTapped(CoreClickableSpan span, View view) {
            ExecuteMethod("OnLinkTapped", delegate {
                Container.ViewPlatform.OpenUrlOrDeepLink(span.Argument);
            });
        }
        #endregion
    }
}
