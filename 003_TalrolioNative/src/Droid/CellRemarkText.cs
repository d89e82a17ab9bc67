/*
 * Renders one remark row: the author avatar or a fallback icon, the handle with a relative time,
 * and a markdown body, inside a swipe layout that reveals Edit and Delete. The first BindData
 * calls EnsureInitialized, which wires the click handlers and builds the markdown options once.
 * Every BindData stores the owner and the remark in fields that those handlers read later. With a
 * RemarksActivity owner, tapping the time line inserts an @mention, and swiping depends on the
 * delete permission. With a SearchActivity owner, taps report the remark as selected and swiping
 * stays locked.
 */
using System;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Talrolio.Droid;
using Talrolio.Native.Droid.Core.Controls;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    public class CellRemarkText : CoreCell<Remark>
    {
        public CellRemarkText()
            : base("CellRemarkText")
        {

        }

        public override int ResourceID => Resource.Layout.CellRemarkText;

        protected MarkdownLinearLayout lblComment => GetControl<MarkdownLinearLayout>(Resource.Id.lblComment);
        protected TextView lblTimeAgo => GetControl<TextView>(Resource.Id.lblTimeAgo);
        protected ImageView imgImage => GetControl<ImageView>(Resource.Id.imgImage);
        protected TextView lblIcon => GetControl<TextView>(Resource.Id.lblIcon);

        protected TextView lblDelete => GetControl<TextView>(Resource.Id.lblDelete);
        protected TextView lblEdit => GetControl<TextView>(Resource.Id.lblEdit);
        protected SwipeRevealLayout vwReveal => GetControl<SwipeRevealLayout>(Resource.Id.vwReveal);
        protected LinearLayout vwRoot => GetControl<LinearLayout>(Resource.Id.vwRoot);

        /// <summary>
        /// Guards EnsureInitialized so handlers are attached once per cell instance, even though
        /// BindData runs again each time the row is reused. Attaching them again would fire each
        /// click handler several times.
        /// </summary>
        bool _initialized = false;
        /// <summary>
        /// These three fields are overwritten on every bind from the owner and the remark. Each
        /// handler branches on _searchActivity and otherwise goes through _activity.
        /// </summary>
        private RemarksActivity _activity = null;
        private Remark _data = null;
        private SearchActivity _searchActivity = null;

        private MarkdownOptions _bodyOptions = null;

        private void EnsureInitialized()
        {
            ExecuteMethod("EnsureInitialized", () =>
            {
                if (_initialized)
                {
                    return;
                }
                _initialized = true;
                imgImage.Click += imgImage_Click;
                lblIcon.Click += lblIcon_Click;
                lblTimeAgo.Click += lblTimeAgo_Click;
                lblDelete.Click += lblDelete_Click;
                lblEdit.Click += lblEdit_Click;
                vwRoot.Click += vwRoot_Click;
                // Taps on the markdown body go to the same handler as the row, so in search
                // results tapping the text also selects the remark.
                lblComment.Click += vwRoot_Click;
                // Localization
                lblDelete.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.Delete, "Delete");
                lblEdit.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.Edit, "Edit");
                // Markdown
                _bodyOptions = new MarkdownOptions(71)
                {
                    FontSize = 15,
                    SuppressDivider = true,
                    LinkTapped = OnLinkTapped
                };
            });
        }

        public override void BindData(object owner, Android.Content.Context context, Remark data)
        {
            ExecuteMethod("BindData", () =>
            {
                // Must run first: it creates the handlers and _bodyOptions, and lblComment.SetText
                // below would otherwise receive null options.
                EnsureInitialized();
                _activity = owner as RemarksActivity;
                _data = data;
                _searchActivity = owner as SearchActivity;
                // Swiping to Edit/Delete is unlocked only for a RemarksActivity owner whose view
                // model lets this remark be deleted. Otherwise a reveal left open by the remark
                // previously bound to this reused row is closed without animation, then dragging
                // is locked.
                if (_activity != null && _activity.ViewModel.CanDelete(data))
                {
                    vwReveal.setLockDrag(false);
                }
                else
                {
                    if (vwReveal.isOpened())
                    {
                        vwReveal.close(false);
                    }
                    vwReveal.setLockDrag(true);
                }
                // When getting a list of remarks from search, we can't swipe them
                if (_searchActivity != null)
                {
                    vwReveal.setLockDrag(true);
                }
                // Text
                lblTimeAgo.Text = string.Format("{0} - {1}", data.account.GetHandle(), data.stamp_utc.ToTimeAgoLongSmartUTC());
                // The body is rendered from the remark's text together with its sections, using
                // the options built at initialization.
                lblComment.SetText(_bodyOptions, _data.text, _data.sections);
                // Image
                imgImage.SetImageBitmap(null);
                if (data.account.avatar.HasImageSmall())
                {
                    lblIcon.SetHidden(true);
                    imgImage.SetHidden(false);
                    Container.ImageLoader.DisplayImage(data.account.avatar.GetImageSmall(), imgImage, Container.ImageLoaderEllipseOptions);
                }
                else
                {
                    lblIcon.SetHidden(false);
                    imgImage.SetHidden(true);
                }
            });
        }

        /// <summary>
        /// Reached by tapping the handle/time line. In search it selects the remark. Otherwise it
        /// appends "@" plus the author's handle to the RemarksActivity comment input, skipping
        /// accounts with an empty handle.
        /// </summary>
        protected void RespondToUser()
        {
            ExecuteMethod("RespondToUser", () =>
            {
                if (_searchActivity != null)
                {
                    _searchActivity.CellSelected(_data);
                }
                else
                {
                    if (!string.IsNullOrEmpty(_data.account.handle))
                    {
                        _activity.AddTextToComment("@" + _data.account.handle);
                    }
                }
            });
        }

        protected void PromptDeleteIfAllowed()
        {
            ExecuteMethod("PromptDeleteIfAllowed", () =>
            {
                if (_activity.ViewModel.CanDelete(_data))
                {
                    var menu = new PopupMenu(Context, lblComment);
                    menu.Inflate(Resource.Menu.menu_remark);
                    menu.Menu.FindItem(Resource.Id.mniAbuse).SetTitle(_activity.ViewModel.Text_General_Delete); // Reuse "ABUSE"
                    menu.MenuItemClick += OnDeleteReasonSelected;
                    menu.Show();
                }
            });
        }

        protected void OnDeleteReasonSelected(object sender, PopupMenu.MenuItemClickEventArgs args)
        {
            ExecuteMethod("OnImageSourcePressed", () =>
            {
                if (args.Item.ItemId == Resource.Id.mniAbuse)
                {
                    _activity.DeleteRemark(_data);
                }
            });
        }

        void CommentMention_Click(CoreClickableSpan span, View view)
        {
            ExecuteMethodOnMainThread("CommentMention_Click", () =>
            {
                if (_searchActivity != null)
                {
                    _searchActivity.CellSelected(_data);
                }
                else
                {
                    var mentionAccount = span.Argument;
                    if (!string.IsNullOrEmpty(mentionAccount))
                    {
                        if (mentionAccount.StartsWith("@"))
                        {
                            _activity.AddTextToComment(mentionAccount);
                        }
                    }
                }
            });
        }

        protected void NavigateToPublicProfile()
        {
            ExecuteMethod("NavigateToPublicProfile", () =>
            {
                // The route carries the remark's faction id and a simplified copy of the author
                // account. The profile slides up from whichever activity owns the row.
                var route = PublicProfileActivity.CreateRoute(_data.faction_id, _data.account.ToAccountSimple());
                if (_searchActivity != null)
                {
                    _searchActivity.StartActivity<PublicProfileActivity, PublicProfileActivity.RouteInfo>(route, false, true, Resource.Animation.slide_in_up, Resource.Animation.slide_out_none);
                }
                else
                {
                    _activity.StartActivity<PublicProfileActivity, PublicProfileActivity.RouteInfo>(route, false, true, Resource.Animation.slide_in_up, Resource.Animation.slide_out_none);
                }
            });
        }

        private void lblTimeAgo_Click(object sender, EventArgs e)
        {
            RespondToUser();
        }

        private void lblIcon_Click(object sender, EventArgs e)
        {
            NavigateToPublicProfile();
        }

        private void imgImage_Click(object sender, EventArgs e)
        {
            NavigateToPublicProfile();
        }

        private void lblDelete_Click(object sender, EventArgs e)
        {
            ExecuteMethod("lblDelete_Click", () =>
            {
                // Closes the reveal with animation, then hands the remark to the RemarksActivity.
                // The buttons are only reachable once swiping is unlocked, which needs a
                // RemarksActivity owner.
                vwReveal.close(true);
                _activity.DeleteRemark(_data);
            });
        }

        private void lblEdit_Click(object sender, EventArgs e)
        {
            ExecuteMethod("lblEdit_Click", () =>
            {
                vwReveal.close(true);
                _activity.EditRemark(_data);
            });
        }

        private void vwRoot_Click(object sender, EventArgs e)
        {
            ExecuteMethod("vwRoot_Click", () =>
            {
                // Outside search results a row tap does nothing.
                if (_searchActivity != null)
                {
                    _searchActivity.CellSelected(_data);
                }
            });
        }

        protected void OnLinkTapped(CoreClickableSpan span, View view)
        {
            ExecuteMethod("OnLinkTapped", () =>
            {
                // A link tapped in the markdown body hands the span's argument to
                // OpenUrlOrDeepLink.
                Container.ViewPlatform.OpenUrlOrDeepLink(span.Argument);
            });
        }
    }
}
