/*
 * Draws one reply beneath a remark: the name, the handle with relative time, a markdown body, and
 * either an avatar or a fallback icon. It also has a swipe-to-reveal row holding Delete and Edit.
 * Each bind stores the owning remark cell and the reply, and finds a search screen either from the
 * owner or from the parent cell. When a search screen is present, most taps only report the reply
 * to it through CellSelected. Otherwise, reply, edit and delete actions go to the owning remark
 * cell, and mentions go to the remarks screen that cell exposes.
 */
using System;
using Android.Views;
using Android.Widget;
using Talrolio.SDK;
using Talrolio.Droid;
using Android.Content;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{	
	public class CellOccasionRemarkReplyText : CoreCell<OccasionRemarkReply>
	{	
		private bool _initialized = false;
		/// <summary>
		/// The parent remark cell, set on every bind; edit, delete and reply actions are forwarded
		/// through it.
		/// </summary>
		private CellOccasionRemarkText _owner;
		private OccasionRemarkReply _data;
		/// <summary>
		/// Non-null when the list is shown in search. This switches most handlers to reporting the
		/// reply instead of acting on it.
		/// </summary>
		private SearchActivity _searchActivity;
		private MarkdownOptions _bodyOptions;

		public CellOccasionRemarkReplyText () : base ("CellOccasionRemarkReplyText")
		{			
		}

		public override int ResourceID { get { return Resource.Layout.CellOccasionRemarkReplyText; } }

		protected MarkdownLinearLayout lblComment { get { return this.GetControl<MarkdownLinearLayout> (Resource.Id.lblCommentIndented); } }
		protected TextView lblTimeAgo { get { return this.GetControl<TextView> (Resource.Id.lblTimeAgo); } }
		protected ImageView imgImage { get { return this.GetControl<ImageView> (Resource.Id.imgImage); } }
		protected TextView lblIcon { get { return this.GetControl<TextView> (Resource.Id.lblIcon); } }
		protected TextView lblName { get { return this.GetControl<TextView>(Resource.Id.lblName); } }
		protected TextView lblReply { get { return this.GetControl<TextView>(Resource.Id.lblReply); } }
		protected TextView icnReply { get { return this.GetControl<TextView>(Resource.Id.icnReply); } }
		protected TextView lblDelete { get { return this.GetControl<TextView>(Resource.Id.lblDelete); } }
		protected TextView lblEdit { get { return this.GetControl<TextView>(Resource.Id.lblEdit); } }
		protected SwipeRevealLayout vwReveal { get { return this.GetControl<SwipeRevealLayout>(Resource.Id.vwReveal); } }
		protected LinearLayout vwRoot { get { return this.GetControl<LinearLayout>(Resource.Id.vwRoot); } }

		private void EnsureInitialized()
		{				
			ExecuteMethod(nameof(EnsureInitialized), delegate
			{
				if (_initialized)
				{
					return;
				}
				_initialized = true;
				// Markdown settings are built once and reused on every bind; link taps inside the
				// body go to OnLinkTapped.
				_bodyOptions = new MarkdownOptions(107)
				{
					FontSize = 15,					
					SuppressDivider = true,
					LinkTapped = OnLinkTapped,
				};

				// Tags this reveal layout as a reply row, while the parent remark row uses
				// "remark".
				vwReveal.UITAG = "reply";
				imgImage.Click += imgImage_Click;
				lblIcon.Click += lblIcon_Click;
				lblTimeAgo.Click += lblTimeAgo_Click;
				vwRoot.Click += vwRoot_Click;
				// Taps on the body are treated the same as taps on the row itself.
				lblComment.Click += vwRoot_Click;
				lblDelete.Click += lblDelete_Click;
				lblEdit.Click += lblEdit_Click;
				lblReply.Click += lblReply_Click;
				// The reply label and its icon share one handler.
				icnReply.Click += lblReply_Click;
				lblDelete.Text = Container.TalrolioApp.GetLocalizedText (I18NToken.Loc_Activity_Settings_ButtonLabelDelete, "Delete");
				lblEdit.Text = Container.TalrolioApp.GetLocalizedText (I18NToken.Loc_Swiper_EditButtonTitle, "Edit");
			});	
		}

		/// <summary>
		/// Binds dynamic data to UI components
		/// </summary>
		/// <param name="owner">Owner.</param>
		/// <param name="context">Context.</param>
		/// <param name="data">Data.</param>
		public override void BindData (Object owner, Context context, OccasionRemarkReply data)
		{
			ExecuteMethod(nameof(BindData), delegate
			{
				EnsureInitialized();		
				_owner = owner as CellOccasionRemarkText;
				_data = data;
				// The owner is normally the parent remark cell, so the search screen is taken from
				// the parent cell when the owner is not itself a search screen.
				_searchActivity = (owner as SearchActivity) ?? _owner?._searchActivity;
				// Swiping is unlocked only when a remarks screen exists and its view model allows
				// deleting this reply. Otherwise an open row is closed without animation before
				// locking, so a recycled cell does not keep showing the actions of an earlier
				// reply.
				var canDelete = (_owner.RemarksActivity == null) ? false : _owner.RemarksActivity.ViewModel.CanDelete (data);
				if(canDelete)
				{
					vwReveal.setLockDrag(false);
				} else
				{
					if(vwReveal.isOpened())
					{
						vwReveal.close(false);
					}
					vwReveal.setLockDrag(true);
				}
				// In search the swipe actions stay locked even when deletion would be allowed.
				if(_searchActivity != null)
				{
					vwReveal.setLockDrag(true);
				}
				lblName.Text = data.account.display_name;
				lblTimeAgo.Text = string.Format ("@{0} - {1}", 
					data.account?.GetHandle(false),
					data.stamp_utc.ToTimeAgoLongSmartUTC ());
				
				lblComment.SetText (_bodyOptions, data.text, data.sections);
				// The old bitmap is cleared first, so a recycled view does not show another user's
				// avatar while the loader fetches this one.
				imgImage.SetImageBitmap (null);
				if (data.account.avatar.HasImageSmall())
				{
					lblIcon.SetHidden (true);
					imgImage.SetHidden (false);
                    Container.ImageLoader.DisplayImage(data.account.avatar.GetImageSmall(), imgImage, Container.ImageLoaderEllipseOptions);
				}
				else
				{
					lblIcon.SetHidden (false);
					imgImage.SetHidden (true);
				}					
			});
		}

		protected void NavigateToPublicProfile()
		{
			ExecuteMethod(nameof(NavigateToPublicProfile), delegate
			{
				// The profile is started from the first host available: this cell's search screen,
				// then the owner's search screen, then the owner's activity.
				var route = PublicProfileActivity.CreateRoute(_data.faction_id, _data.account);

				if(_searchActivity != null)
				{
					_searchActivity.StartActivity<PublicProfileActivity, PublicProfileActivity.RouteInfo>(route);
					return;
				}
				if(_owner != null)
				{
					if(_owner._searchActivity != null)
					{
						_owner._searchActivity.StartActivity<PublicProfileActivity, PublicProfileActivity.RouteInfo>(route);
					} else
					{
						_owner._activity.StartActivity<PublicProfileActivity, PublicProfileActivity.RouteInfo>(route);
					}
				}
			});
		}

		protected void RespondToUser()
		{
			ExecuteMethod(nameof(RespondToUser), delegate
			{
				if(_searchActivity != null)
				{
					_searchActivity.CellSelected(_data);
					return;
				}
				// Outside search, this inserts "@" plus the handle into the comment being written
				// on the remarks screen; an empty handle adds nothing.
				if(!string.IsNullOrEmpty(_data.account.handle))
				{
					_owner.RemarksActivity.AddTextToComment("@" + _data.account.handle);
				}
			});
		}

		protected void PromptDeleteIfAllowed()
		{
			ExecuteMethod(nameof(PromptDeleteIfAllowed), delegate
			{
				// Shows a menu with only Delete, anchored to the body, and only when the view
				// model allows deletion.
				if(_owner.RemarksActivity.ViewModel.CanDelete(_data))
				{
					PopupMenu popup = new PopupMenu(Context, lblComment);
					popup.Inflate(Resource.Menu.menu_delete_only);
					popup.Menu.FindItem(Resource.Id.mnuDelete).SetTitle(_owner.RemarksActivity.ViewModel.Text_General_Delete);
					popup.MenuItemClick += OnDeleteReasonSelected;
					popup.Show();
				}
			});
		}

		protected void OnDeleteReasonSelected(object sender, PopupMenu.MenuItemClickEventArgs args)
		{
			ExecuteMethod("OnImageSourcePressed", delegate
			{
				if(args.Item.ItemId == Resource.Id.mnuDelete)
				{
					// The owning remark cell performs the deletion and removes the reply from its
					// own list.
					_owner.DoDeleteReply(_data);
				}
			});
		}
		private void CommentMention_Click(CoreClickableSpan span, View view)
		{
			ExecuteMethodOnMainThread(nameof(CommentMention_Click), delegate
			{
				if(_searchActivity != null)
				{
					_searchActivity.CellSelected(this._data);
					return;
				}
				var handle = span.Argument;
				if (!string.IsNullOrEmpty(handle))
		        {
		            // Only arguments that begin with "@" are inserted, and they are added exactly
		            // as given; any other argument is ignored.
		            if(handle.StartsWith("@"))
		            {
			            _owner.RemarksActivity.AddTextToComment(handle);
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
			ExecuteMethod(nameof(lblDelete_Click), delegate
			{
				// The reveal row is closed with animation before the owner is asked to delete, so
				// it is not left open.
				vwReveal.close(true);
				_owner.DoDeleteReply(_data);
			});
		}

		private void lblEdit_Click(object sender, EventArgs e)
		{
			ExecuteMethod(nameof(lblEdit_Click), delegate
			{
				vwReveal.close(true);
				// The row is closed first, and then the owner opens the editor for this reply.
				_owner.EditReply(_data);
			});
		}
		private void lblReply_Click(object sender, EventArgs e)
		{
			ExecuteMethod(nameof(lblEdit_Click), delegate
			{
				if(_searchActivity != null)
				{
					_searchActivity.CellSelected(this._data);
					return;
				}
				// Outside search, the owner starts a reply to its remark and passes this reply
				// along.
				_owner.DoStartReply(_data);
			});
		}
		private void vwRoot_Click(object sender, EventArgs e)
		{
			ExecuteMethod(nameof(vwRoot_Click), delegate
			{
				// Outside search, a plain tap on the row does nothing.
				if(_searchActivity != null)
				{
					_searchActivity.CellSelected(this._data);
					return;
				}				
			});
		}		

		protected void OnLinkTapped(CoreClickableSpan span, View view)
		{
			ExecuteMethod(nameof(OnLinkTapped), delegate
			{
				// The span's argument goes to the platform, which opens it as a URL or a deep
				// link.
				Container.ViewPlatform.OpenUrlOrDeepLink(span.Argument);
			});			
		}
	}
}
