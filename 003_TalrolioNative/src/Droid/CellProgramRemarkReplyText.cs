/*
 * A list cell that shows one reply: the author's name, handle and age, a markdown body, and either
 * an avatar image or a fallback icon. It works in two hosts: inside a CellProgramRemarkText on a
 * remarks screen, or directly in a SearchActivity. Under search, taps select the cell and swiping
 * is locked. Otherwise a swipe reveals Delete and Edit, and swiping is allowed only when the view
 * model's CanDelete approves the reply. Every handler reads _owner, _data and _searchActivity,
 * which BindData sets, so a bind must come before any tap.
 */
using System;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Responses;
using Android.Widget;
using Android.Content;
using Talrolio.Droid;
using Android.Views;

namespace Talrolio.Native.Droid
{
	public class CellProgramRemarkReplyText : CoreCell<ProgramRemarkReply>
	{
		/// <summary>
		/// Set on the first bind, so the markdown options and event handlers are created once per
		/// cell instance even when the cell is recycled.
		/// </summary>
		private bool _initialized;
		private CellProgramRemarkText _owner;
		private ProgramRemarkReply _data;
		/// <summary>
		/// Non-null only when the owner is a SearchActivity. The handlers then send taps to
		/// CellSelected instead of the remarks activity.
		/// </summary>
		private SearchActivity _searchActivity;

		private MarkdownOptions _bodyOptions;

		public CellProgramRemarkReplyText() : base("CellProgramRemarkReplyText")
		{
		}

		public override int ResourceID
		{
			get { return Resource.Layout.CellProgramRemarkReplyText; }
		}

		protected MarkdownLinearLayout lblComment
		{
			get{ return GetControl<MarkdownLinearLayout> (Resource.Id.lblComment); }
		}
		protected TextView lblTimeAgo
		{
			get{ return GetControl<TextView> (Resource.Id.lblTimeAgo); }
		}
		protected ImageView imgImage
		{
			get{ return GetControl<ImageView> (Resource.Id.imgImage); }
		}
		protected TextView lblIcon
		{
			get{ return GetControl<TextView> (Resource.Id.lblIcon); }
		}
		protected TextView lblName
		{
			get{ return GetControl<TextView> (Resource.Id.lblName); }
		}
		protected TextView lblReply
		{
			get{ return GetControl<TextView> (Resource.Id.lblReply); }
		}
		protected TextView icnReply
		{
			get{ return GetControl<TextView> (Resource.Id.icnReply); }
		}
		protected TextView lblDelete
		{
			get{ return GetControl<TextView> (Resource.Id.lblDelete); }
		}
		protected TextView lblEdit
		{
			get{ return GetControl<TextView> (Resource.Id.lblEdit); }
		}
		protected SwipeRevealLayout vwReveal
		{
			get{ return GetControl<SwipeRevealLayout> (Resource.Id.vwReveal); }
		}
		protected LinearLayout vwRoot
		{
			get{ return GetControl<LinearLayout> (Resource.Id.vwRoot); }
		}

		private void EnsureInitialized()
		{
			ExecuteMethod("EnsureInitialized", () =>
				{
					if(_initialized) return;
					_initialized = true;

					// Built once and reused on every bind. Links tapped in the body go to
					// OnLinkTapped.
					_bodyOptions = new MarkdownOptions (107)
					{
						FontSize = 15,
						SuppressDivider = true,
						LinkTapped = OnLinkTapped,
					};

					vwReveal.UITAG = "reply";

					imgImage.Click += imgImage_Click;
					lblIcon.Click += lblIcon_Click;
					lblTimeAgo.Click += lblTimeAgo_Click;
					vwRoot.Click += vwRoot_Click;
					// A tap on the body is handled the same way as a tap on the row.
					lblComment.Click += vwRoot_Click;
					lblDelete.Click += lblDelete_Click;
					lblEdit.Click += lblEdit_Click;
					lblReply.Click += lblReply_Click;
					icnReply.Click += lblReply_Click;

					lblDelete.Text = Container.TalrolioApp.GetLocalizedText( I18NToken.General_Delete, "Delete");
					lblEdit.Text = Container.TalrolioApp.GetLocalizedText( I18NToken.General_Edit, "Edit");
				});
		}

		public override void BindData(object owner, Android.Content.Context context, ProgramRemarkReply data)
		{
			ExecuteMethod("BindData", () =>
				{
					EnsureInitialized();

					_owner = owner as CellProgramRemarkText;
					_data = data;
					_searchActivity = owner as SearchActivity;

					// Dragging stays unlocked only when the owner's remarks view model allows
					// deleting this reply. Otherwise an open panel is closed (argument false)
					// before locking, so a recycled cell does not keep showing the previous
					// reply's actions.
					if (_owner != null && _owner.RemarksActivity != null && _owner.RemarksActivity.ViewModel.CanDelete(data))
					{
						vwReveal.setLockDrag(false);
					}
					else
					{
						if(vwReveal.isOpened()) vwReveal.close(false);
						vwReveal.setLockDrag(true);
					}

					// Search hosting overrides the check above: drag is always locked there.
					if(_searchActivity != null)
					{
						vwReveal.setLockDrag(true);
					}

					lblName.Text = data.account.display_name;
					// For handle "ann" this gives "@ann - " followed by the time-ago text of
					// stamp_utc.
					lblTimeAgo.Text = string.Concat("@", data.account?.GetHandle(), " - ", data.stamp_utc.ToTimeAgoLongSmartUTC());

					lblComment.SetText(_bodyOptions, data.text, data.sections);

					// The old bitmap is cleared first, so a recycled cell does not show the
					// previous author's avatar while the new one loads.
					imgImage.SetImageBitmap(null);
					// With a small avatar, the image view shows it through the ellipse loader
					// options. Without one, only the icon label is shown.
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

		protected void RespondToUser()
		{
			ExecuteMethod("RespondToUser", () =>
				{
					// Under search this selects the cell. Otherwise it appends "@handle" to the
					// comment being written. An empty handle does nothing.
					if(_searchActivity != null)
					{
						_searchActivity.CellSelected(_data);
					}
					else if(!string.IsNullOrEmpty(_data.account.handle))
					{
						_owner.RemarksActivity.AddTextToComment("@" + _data.account.handle);
					}
				});
		}

		protected void PromptDeleteIfAllowed()
		{
			ExecuteMethod("PromptDeleteIfAllowed", () =>
				{
					// The popup opens only if the view model still allows deleting this reply. Its
					// single item is titled with the view model's delete text.
					if (_owner.RemarksActivity.ViewModel.CanDelete(_data))
					{
						var popup = new PopupMenu(Context, lblComment);
						popup.Inflate(Resource.Menu.DeletePopupMenu);
						popup.Menu.FindItem(Resource.Id.menu_delete).SetTitle(_owner.RemarksActivity.ViewModel.Text_General_Delete);

						popup.MenuItemClick += OnDeleteReasonSelected;
						popup.Show();
					}
				});
		}

		protected void OnDeleteReasonSelected(object sender, PopupMenu.MenuItemClickEventArgs args)
		{
			ExecuteMethod("OnImageSourcePressed", () =>
				{
					var id = args.Item.ItemId;
					// Only the delete item acts. Any other item id is ignored.
					if (id == Resource.Id.menu_delete)
					{
						_owner.DoDeleteReply (_data);
					}
				});
		}

		private void CommentMention_Click(CoreClickableSpan span, View view)
		{
			ExecuteMethodOnMainThread("CommentMention_Click", () =>
				{
					if(_searchActivity != null)
					{
						_searchActivity.CellSelected(_data);
					}
					else
					{
						// Only a span argument that starts with "@" is added to the comment. For
						// example, "@ann" is inserted and "ann" is ignored.
						var name = span.Argument;
						if (!string.IsNullOrEmpty(name))
						{
							if (name.StartsWith("@"))
							{
								_owner.RemarksActivity.AddTextToComment(name);
							}
						}
					}
				});
		}

		protected void NavigateToPublicProfile()
		{
			ExecuteMethod("NavigateToPublicProfile", () =>
				{

					// The profile route is started from the first host available: this cell's
					// search activity, then the owner's search activity, then the owner's
					// activity. With neither a search host nor an owner, nothing opens.
					var route = PublicProfileActivity.CreateRoute(_data.faction_id, _data.account);

					if (_searchActivity != null)
					{
						_searchActivity.StartActivity<PublicProfileActivity, PublicProfileActivity.RouteInfo>(route, false, true, Resource.Animation.pull_from_right, Resource.Animation.fade_out);
					}
					else if (_owner != null)
					{
						if (_owner._searchActivity != null)
						{
							_owner._searchActivity.StartActivity<PublicProfileActivity, PublicProfileActivity.RouteInfo>(route, false, true, Resource.Animation.pull_from_right, Resource.Animation.fade_out);
						}
						else
						{
							_owner._activity.StartActivity<PublicProfileActivity, PublicProfileActivity.RouteInfo>(route, false, true, Resource.Animation.pull_from_right, Resource.Animation.fade_out);
						}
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
					// The revealed panel is closed (argument true) before the owner deletes the
					// reply.
					vwReveal.close(true);
					_owner.DoDeleteReply(_data);
				});
		}

		private void lblEdit_Click(object sender, EventArgs e)
		{
			ExecuteMethod("lblEdit_Click", () =>
				{
					vwReveal.close(true);
					_owner.EditReply(_data);
				});
		}

		private void lblReply_Click(object sender, EventArgs e)
		{
			ExecuteMethod("lblEdit_Click", () =>
				{
					// Under search, replying is replaced by selecting the cell, and the method
					// returns before touching _owner.
					if(_searchActivity != null)
					{
						_searchActivity.CellSelected(_data);
						return;
					}
					_owner.DoStartReply(_data);
				});
		}

		private void vwRoot_Click(object sender, EventArgs e)
		{
			ExecuteMethod("vwRoot_Click", () =>
				{
					if(_searchActivity != null)
					{
						_searchActivity.CellSelected(_data);
					}
				});
		}

		protected void OnLinkTapped(CoreClickableSpan span, View view)
		{
			ExecuteMethod("OnLinkTapped", () =>
				{
					// The span's argument is passed unchanged to OpenUrlOrDeepLink.
					Container.ViewPlatform.OpenUrlOrDeepLink(span.Argument);
				});
		}
	}
}
