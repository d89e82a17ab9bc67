/*
 * Shows one comment as a list row: the author's handle and age, a markdown body and an avatar, or
 * an icon when there is no small avatar image. BindData first runs a one-time setup that wires the
 * click handlers. It then records the owning screen, either a comments screen or a search screen,
 * and later taps act on that screen. On a search screen most taps just report the row as selected.
 * On a comments screen taps reply to the author, open the author's profile, or edit or delete the
 * comment through the swipe reveal.
 */
using System;
using Android.Views;
using Android.Widget;

using Talrolio;
using Talrolio.Droid;
using Talrolio.SDK;

namespace Talrolio.Native.Droid {
    public class CellCommentText : CoreCell<Talrolio.SDK.Models.Comment> {
        /// <summary>
        /// Set on the first BindData so that later rebinds of the same cell do not subscribe each
        /// click handler again. Without it, every rebind would add another handler, and one tap
        /// would run the action several times.
        /// </summary>
        private bool _initialized;
        /// <summary>
        /// Null unless the owner passed to BindData is a CommentsActivity. Reply, edit and delete
        /// all go through it.
        /// </summary>
        private CommentsActivity _activity;
        private Talrolio.SDK.Models.Comment _data;
        /// <summary>
        /// Null unless the owner is a SearchActivity. When it is set, most taps call CellSelected
        /// instead of their comments-screen action.
        /// </summary>
        private SearchActivity _searchActivity;
        /// <summary>
        /// Built once in EnsureInitialized and reused for every body rendered by this cell. It
        /// routes link taps to OnLinkTapped.
        /// </summary>
        private Talrolio.Droid.MarkdownOptions _bodyOptions;

        public CellCommentText()
            : base("CellCommentText") {
        }

        /// <summary>
        /// Layout resource for this cell. Every control property below looks up its view by id
        /// inside this layout.
        /// </summary>
        override public int ResourceID {
            get { return Resource.Layout.cell_comment_text; }
        }


        protected Talrolio.Droid.MarkdownLinearLayout lblComment {
            get { return GetControl<Talrolio.Droid.MarkdownLinearLayout>(Resource.Id.lblText); }
        }


        protected TextView lblTimeAgo {
            get { return GetControl<TextView>(Resource.Id.lblTimeAgo); }
        }


        protected ImageView imgImage {
            get { return GetControl<ImageView>(Resource.Id.imgImage); }
        }


        protected TextView lblIcon {
            get { return GetControl<TextView>(Resource.Id.lblIcon); }
        }


        protected TextView lblDelete {
            get { return GetControl<TextView>(Resource.Id.lblDelete); }
        }


        protected TextView lblEdit {
            get { return GetControl<TextView>(Resource.Id.lblEdit); }
        }


        protected SwipeRevealLayout vwReveal {
            get { return GetControl<SwipeRevealLayout>(Resource.Id.vwReveal); }
        }


        protected LinearLayout vwRoot {
            get { return GetControl<LinearLayout>(Resource.Id.vwCommentRoot); }
        }
        


        private void EnsureInitialized() {
            ExecuteMethod(nameof(EnsureInitialized), () => {
                if (_initialized) {
                    return;
                }
                _initialized = true;

                _bodyOptions = new Talrolio.Droid.MarkdownOptions(MarkdownView.AllEnabled) {
                    FontSize = 15,
                    SuppressDivider = true,
                    LinkTapped = this.OnLinkTapped
                };
                this.imgImage.Click += new EventHandler(imgImage_Click);
                this.lblIcon.Click += new EventHandler(lblIcon_Click);
                this.lblTimeAgo.Click += new EventHandler(lblTimeAgo_Click);
                this.vwRoot.Click += new EventHandler(vwRoot_Click);
                // Taps on the comment body go to the same handler as taps on the row.
                this.lblComment.Click += new EventHandler(vwRoot_Click);
                this.lblDelete.Click += new EventHandler(lblDelete_Click);
                this.lblEdit.Click += new EventHandler(lblEdit_Click);

                this.lblDelete.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.Delete, "Delete");
                this.lblEdit.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.Edit, "Edit");
            });
        }


        override public void BindData(object owner, Android.Content.Context context, Talrolio.SDK.Models.Comment data) {
            ExecuteMethod(nameof(BindData), () => {
                EnsureInitialized();

                // Each `as` cast yields null for the other owner type. Exactly one of the two
                // fields is set, or neither for any other owner.
                _activity = owner as CommentsActivity;
                _data = data;
                _searchActivity = owner as SearchActivity;

                // Swiping is allowed only on the comments screen when the view model permits
                // deleting this comment. Otherwise a reveal left open from the previous bind is
                // closed, and dragging is locked.
                if (_activity != null && _activity.ViewModel.CanDelete(data)) {
                    this.vwReveal.setLockDrag(false);
                } else {
                    if (this.vwReveal.isOpened()) {
                        this.vwReveal.close(false);
                    }
                    this.vwReveal.setLockDrag(true);
                }
                // Search results never allow swiping, whatever the branch above decided.
                if (_searchActivity != null) {
                    this.vwReveal.setLockDrag(true);
                }


                this.lblTimeAgo.Text = string.Format("{0} - {1}", data.account.GetHandle(), data.stamp_utc.ToTimeAgoLongSmartUTC());



                // Clears the previous bitmap first, so a reused cell does not briefly show another
                // user's avatar while the new one loads.
                this.imgImage.SetImageBitmap(null);
                this.lblComment.SetText(this._bodyOptions, _data.text, _data.sections);

                // The avatar path hides the icon label and loads the small image with the ellipse
                // options. Without a small image, the label is shown instead.
                if (data.account != null && data.account.avatar.HasImageSmall()) {
                    this.lblIcon.SetHidden(true);
                    this.imgImage.SetHidden(false);

                    Container.ImageLoader.DisplayImage(data.account.avatar.GetImageSmall(), this.imgImage, Container.ImageLoaderEllipseOptions);

                } else {
                    this.lblIcon.SetHidden(false);
                    this.imgImage.SetHidden(true);
                }
            });
        }



        private void CommentMention_Click(CoreClickableSpan span, View view) {
            ExecuteMethodOnMainThread(nameof(CommentMention_Click), () => {
                if (this._searchActivity != null) {
                    this._searchActivity.CellSelected(this._data);
                    return;
                }

                string argument = span.Argument;
                if (!string.IsNullOrEmpty(argument)) {
                    if (argument.StartsWith("@")) {
                        this._activity.AddTextToComment(argument);
                    }
                }
            });
        }


        protected void RespondToUser() {
            ExecuteMethod(nameof(RespondToUser), () => {
                if (_searchActivity != null) {
                    _searchActivity.CellSelected(_data);
                    return;
                }

                if (!String.IsNullOrEmpty(_data.account.handle)) {
                    _activity.AddTextToComment("@" + _data.account.handle);
                }
            });
        }


        protected void PromptDeleteIfAllowed() {
            ExecuteMethod(nameof(PromptDeleteIfAllowed), () => {
                // The popup appears only when the view model allows deleting. It is anchored to
                // the comment body, and its single delete item takes the view model's text.
                if (_activity.ViewModel.CanDelete(_data)) {
                    var popup = new PopupMenu(this.Context, this.lblComment);
                    popup.Inflate(Resource.Menu.popup_comment);
                    popup.Menu.FindItem(Resource.Id.menu_delete).SetTitle(_activity.ViewModel.Text_General_Delete);
                    popup.MenuItemClick += OnDeleteReasonSelected;
                    popup.Show();
                }
            });
        }


        protected void OnDeleteReasonSelected(object sender, PopupMenu.MenuItemClickEventArgs args) {
            ExecuteMethod(nameof(OnDeleteReasonSelected), () => {
                // Any menu item other than delete is ignored.
                if (args.Item.ItemId == Resource.Id.menu_delete) {
                    _activity.DeleteComment(_data);
                }
            });
        }


        protected void NavigateToPublicProfile() {
            ExecuteMethod(nameof(NavigateToPublicProfile), () => {
                // The route is the same for both owners. Only the activity that starts it differs,
                // using the same flags and the same slide-in and fade-out animations.
                var route = PublicProfileActivity.CreateRoute(_data.faction_id, _data.account.ToAccountSimple());
                if (_searchActivity != null) {
                    _searchActivity.StartActivity<PublicProfileActivity, PublicProfileActivity.RouteInfo>(route, false, true, Resource.Animation.pull_from_right, Resource.Animation.fade_out);
                } else {
                    _activity.StartActivity<PublicProfileActivity, PublicProfileActivity.RouteInfo>(route, false, true, Resource.Animation.pull_from_right, Resource.Animation.fade_out);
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
        /// Closes the reveal before deleting, so the row is not left swiped open.
        /// </summary>
        private void lblDelete_Click(object sender, EventArgs e) {
            ExecuteMethod(nameof(lblDelete_Click), () => {
                this.vwReveal.close(true);
                this._activity.DeleteComment(this._data);
            });
        }


        /// <summary>
        /// Closes the reveal the same way, then hands the comment to the comments screen for
        /// editing.
        /// </summary>
        private void lblEdit_Click(object sender, EventArgs e) {
            ExecuteMethod(nameof(lblEdit_Click), () => {
                this.vwReveal.close(true);
                this._activity.EditComment(this._data);
            });
        }


        private void vwRoot_Click(object sender, EventArgs e) {
            ExecuteMethod(nameof(vwRoot_Click), () => {
                // Row taps do nothing on the comments screen. Only search reports them.
                if (_searchActivity != null) {
                    _searchActivity.CellSelected(_data);
                }
            });
        }


        /// <summary>
        /// Wired through the body markdown options, so every link in the comment text ends here.
        /// The span's argument is passed unchanged as the URL or deep link.
        /// </summary>
        protected void OnLinkTapped(CoreClickableSpan span, View view) {
            ExecuteMethod(nameof(OnLinkTapped), () => {
                Container.ViewPlatform.OpenUrlOrDeepLink(span.Argument);
            });
        }
    }
}
