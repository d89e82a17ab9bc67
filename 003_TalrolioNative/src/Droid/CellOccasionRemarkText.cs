/*
 * Draws one top-level remark with the same header, markdown body and swipe actions as its replies,
 * and hosts a nested list of those replies. On each bind it records the owner as a general
 * activity, a remarks screen or a search screen, and these decide where taps go. Search screens
 * receive the remark through CellSelected, while the remarks screen handles reply, edit, delete
 * and mention actions. The nested list reuses one adapter per cell and picks a load-more row or a
 * text row for each reply by its ui_token. Reply cells call back into this cell to start, edit or
 * delete replies.
 */
using System;
using Android.Views;
using Talrolio;
using Talrolio.SDK;
using Talrolio.Droid;
using Android.Webkit;
using Java.Interop;
using Android.Widget;
using Android.Content;
using Android.Util;
using Android.Graphics;
using Android.Runtime;
using System.ComponentModel;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{	
	public class CellOccasionRemarkText : CoreCell<OccasionRemark>
	{	
		private bool _initialized = false;
		/// <summary>
		/// Non-null only when the owner is a remarks screen; reply cells read it through
		/// RemarksActivity.
		/// </summary>
		private OccasionRemarksActivity _remarksActivity;
		/// <summary>
		/// Created on the first bind that has replies, then reused, with its data swapped on later
		/// binds.
		/// </summary>
		private CoreArrayAdapter<OccasionRemarkReply> _adapter;
		/// <summary>
		/// Public so reply cells can route their own taps to the same search screen.
		/// </summary>
		public SearchActivity _searchActivity;
		/// <summary>
		/// Used to start other screens and to measure screen width. When the owner is a search
		/// screen, this field holds that screen.
		/// </summary>
		public BaseActivity _activity;
		private MarkdownOptions _bodyOptions;

		public CellOccasionRemarkText () : base ("CellOccasionRemarkText")
		{			
		}

		public override int ResourceID { get { return Resource.Layout.CellOccasionRemarkText; } }

		protected MarkdownLinearLayout lblComment { get { return this.GetControl<MarkdownLinearLayout> (Resource.Id.lblComment); } }
		protected TextView lblTimeAgo { get { return this.GetControl<TextView> (Resource.Id.lblTimeAgo); } }
		protected ImageView imgImage { get { return this.GetControl<ImageView> (Resource.Id.imgImage); } }
		protected TextView lblIcon { get { return this.GetControl<TextView> (Resource.Id.lblIcon); } }
		protected TextView lblName { get { return this.GetControl<TextView>(Resource.Id.lblName); } }
		protected TextView lblReply { get { return this.GetControl<TextView>(Resource.Id.lblReply); } }
		protected TextView icnReply { get { return this.GetControl<TextView>(Resource.Id.icnReply); } }
		protected TextView lblDelete { get { return this.GetControl<TextView>(Resource.Id.lblDelete); } }
		protected TextView lblEdit { get { return this.GetControl<TextView>(Resource.Id.lblEdit); } }
		protected SwipeRevealLayout vwReveal { get { return this.GetControl<SwipeRevealLayout>(Resource.Id.vwReveal); } }
		protected ListView tblReplies { get { return this.GetControl<ListView>(Resource.Id.tblReplies); } }
		protected LinearLayout vwRoot { get { return this.GetControl<LinearLayout>(Resource.Id.vwRoot); } }
		public OccasionRemarksActivity RemarksActivity { get { return _remarksActivity; } }

		private void EnsureInitialized()
		{				
			ExecuteMethod(nameof(EnsureInitialized), delegate
			{
				if (_initialized)
				{
					return;
				}
				_initialized = true;				

				// Built once per cell; the body's link taps go to OnLinkTapped.
				_bodyOptions = new MarkdownOptions(74)
				{
					FontSize = 15,					
					SuppressDivider = true,
					LinkTapped = OnLinkTapped,
				};

				// Marks this reveal layout as a remark row; reply rows use "reply".
				vwReveal.UITAG = "remark";
				imgImage.Click += imgImage_Click;
				lblIcon.Click += lblIcon_Click;
				lblTimeAgo.Click += lblTimeAgo_Click;
				lblDelete.Click += lblDelete_Click;
				lblEdit.Click += lblEdit_Click;
				vwRoot.Click += vwRoot_Click;
				lblComment.Click += vwRoot_Click;
				lblReply.Click += lblReply_Click;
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
		public override void BindData (Object owner, Context context, OccasionRemark data)
		{
			ExecuteMethod(nameof(BindData), delegate
			{
				EnsureInitialized();	
				_activity = owner as BaseActivity;
				_remarksActivity = owner as OccasionRemarksActivity;
				// A search screen takes the place of the general activity, so navigation and
				// sizing use it.
				_searchActivity = owner as SearchActivity;
				if(_searchActivity != null)
				{
					_activity = _searchActivity;
				}
				// Stored on the cell because the click handlers and the reply adapter callbacks
				// all read the latest remark from Data.
				this.Data = data;
				// The swipe row unlocks only inside a remarks screen whose view model allows
				// deletion. A locked row is closed without animation first, so a recycled cell
				// does not keep an earlier remark's actions open.
				var canDelete = (_remarksActivity == null) ? false : _remarksActivity.ViewModel.CanDelete (data);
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
				
				lblName.Text = data.account.display_name;
				lblTimeAgo.Text = string.Format ("@{0} - {1}", 
					data.account?.GetHandle (),
					data.stamp_utc.ToTimeAgoLongSmartUTC ());
				
				lblComment.SetText (_bodyOptions, data.text, data.sections);
				// The old avatar is cleared before loading, so a recycled row never shows another
				// user's image.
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

				// Replies are hidden when the remark has no reply page or an empty one. The list
				// is set gone, which also frees its space in the row.
				var hideReplies = (data.replies == null || data.replies.items.Count == 0);
				if(hideReplies)
				{					
					tblReplies.SetGone(true);
				}
				else
				{
					tblReplies.SetGone(false);
					if(_adapter == null)
					{
						// This cell is passed to the adapter, and the reply cells cast their owner
						// to CellOccasionRemarkText. CellCreate and CellGetType pick the row class
						// for each position.
						_adapter = new CoreArrayAdapter<OccasionRemarkReply>(this, _activity, data.replies.items, CellCreate, CellGetType);
						tblReplies.Adapter = _adapter;
					}
					else
					{
						// A recycled cell keeps its adapter, which gets the new remark's replies
						// and is attached to the list again.
						_adapter.ReplaceData(data.replies.items);
						_adapter.NotifyDataSetChanged();
						tblReplies.Adapter = _adapter;
					}
					// Sizes the nested list to fit every reply row, using the screen width
					// converted to dp. The parent then lays out again so the row height follows.
					_adapter.ExpandToWrapContent(tblReplies, data, _activity.GetScreenWidth().ToDip(this.Context), null);
					tblReplies.Parent.RequestLayout();
				}

			});
		}

		/// <summary>
		/// Called by reply cells. The reply is passed with this remark so the remarks screen knows
		/// both the thread and the reply being answered.
		/// </summary>
		public void DoStartReply(OccasionRemarkReply reply)
		{
			ExecuteMethod(nameof(DoStartReply), delegate
			{
				if(_searchActivity != null)
				{
					_searchActivity.CellSelected(this.Data);
					return;
				}
				_remarksActivity.DoStartReply(this.Data, reply);
			});
		}

		public void EditReply(OccasionRemarkReply item)
		{
			ExecuteMethod(nameof(EditReply), delegate
			{
				if(_searchActivity != null)
				{
					_searchActivity.CellSelected(this.Data);
					return;
				}
				// Opens the editor for a reply, starting from its current text; the item is passed
				// so the result can be matched back to it.
				var route = EditTextActivity.CreateRoute(EditTextActivity.RouteInfo.EditEntity.OccasionRemarkReply, false, item.text, item);
				// EditTextActivity.EDIT_REQUEST is the request code that the hosting activity's result handler must match to
				// receive the edited text.
				_activity.StartActivityForResult<EditTextActivity, EditTextActivity.RouteInfo>(route, EditTextActivity.EDIT_REQUEST);
			});
		}

		public void DoDeleteReply(OccasionRemarkReply item)
		{
			// Shows a progress HUD and asks the service to delete the reply. On success the item
			// is removed locally on the main thread and the adapter is refreshed. A failed result
			// or an exception replaces the HUD with an error message for 1.5 seconds.
			ExecuteMethodAsync(nameof(DoDeleteReply), async delegate
			{
				try
				{
					HUD.Show(Context, Container.TalrolioApp.GetLocalizedText(I18NToken.Loc_General_Deleting, "Deleting.."));
					var result = await Container.TalrolioApp.OccasionRemarkReplyDeleteAsync(item.faction_id, item.occasion_remark_reply_id);
					if(result.IsSuccess())
					{
						HUD.Dismiss();
						ExecuteMethodOnMainThread("DeleteRemark", delegate
						{
							// The local copy disappears at once, while the message tells the user
							// that the server deletion is only queued.
							this.Data.replies.items.Remove(item);
							_adapter.ReplaceData(this.Data.replies.items);
							_adapter.NotifyDataSetChanged();
							HUD.ShowSuccessWithStatus(Context, Container.TalrolioApp.GetLocalizedText(I18NToken.Loc_General_ItemQueuedForDeletion, "Item Queued for deletion. It will disappear in a few moments."), 2200);
						});
					}
					else
					{
						HUD.ShowErrorWithStatus(Context, result.GetMessage("Error Processing Request"), 1500);
					}																		
				}
				catch(Exception ex)
				{
					HUD.ShowErrorWithStatus(Context, ex.Message, 1500);
				}
			});
		}

		private CoreCell<OccasionRemarkReply> CellCreate(int position, View convertView, ViewGroup parent)
		{
			return ExecuteFunction<CoreCell<OccasionRemarkReply>>(nameof(CellCreate), delegate
			{
				// A ui_token of "load_previous" gives a load-more cell; any other token, including
				// null, gives a text reply cell.
				var item = Data.replies.items[position];
				switch (item.ui_token)
				{
					case "load_previous":
						return new CellOccasionRemarkReplyLoad();
					default:
						return new CellOccasionRemarkReplyText();
				}
			});
		}

		/// <summary>
		/// Makes the same choice as CellCreate but returns it as a type, so both must change
		/// together.
		/// </summary>
		private Type CellGetType(int position)
		{
			return ExecuteFunction<Type>(nameof(CellGetType), delegate
			{
				var item = Data.replies.items[position];
				switch (item.ui_token)
				{
					case "load_previous":
						return typeof(CellOccasionRemarkReplyLoad);
					default:
						return typeof(CellOccasionRemarkReplyText);
				}
			});
		}

		protected void NavigateToPublicProfile()
		{
			ExecuteMethod(nameof(NavigateToPublicProfile), delegate
			{
			 	// The account is converted to its simple form before it is put in the profile
			 	// route.
			 	var route = PublicProfileActivity.CreateRoute(this.Data.faction_id, this.Data.account.ToAccountSimple());

				if(_searchActivity != null)
				{
					_searchActivity.StartActivity<PublicProfileActivity, PublicProfileActivity.RouteInfo>(route);
					return;
				}
				_activity.StartActivity<PublicProfileActivity, PublicProfileActivity.RouteInfo>(route);
			});
		}

		protected void RespondToUser()
		{
			ExecuteMethod(nameof(RespondToUser), delegate
			{
				if(_searchActivity != null)
				{
					_searchActivity.CellSelected(this.Data);
					return;
				}
				// Outside search, this adds "@" plus the handle to the comment being written; an
				// empty handle adds nothing.
				if(!string.IsNullOrEmpty(this.Data.account.handle))
			   {
					_remarksActivity.AddTextToComment("@" + this.Data.account.handle);
			   }
			});
		}

		protected void PromptDeleteIfAllowed()
		{
			ExecuteMethod(nameof(PromptDeleteIfAllowed), delegate
			{
				// Shows a delete-only menu anchored to the body when the view model allows
				// deleting this remark.
				if(_remarksActivity.ViewModel.CanDelete(this.Data))
				{
					PopupMenu popup = new PopupMenu(Context, lblComment);
					popup.Inflate(Resource.Menu.menu_delete_only);
					popup.Menu.FindItem(Resource.Id.mnuDelete).SetTitle(_remarksActivity.ViewModel.Text_General_Delete);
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
					// Remark deletion is left to the remarks screen, while reply deletion is done
					// by this cell in DoDeleteReply.
					_remarksActivity.DeleteRemark(this.Data);
				}
			});
		}
		private void CommentMention_Click(CoreClickableSpan span, View view)
		{
			ExecuteMethodOnMainThread(nameof(CommentMention_Click), delegate
			{
				if(_searchActivity != null)
				{
					_searchActivity.CellSelected(this.Data);
					return;
				}
				var handle = span.Argument;
				if (!string.IsNullOrEmpty(handle))
		        {
		            // Only arguments that start with "@" are inserted into the comment; anything
		            // else is ignored.
		            if(handle.StartsWith("@"))
		            {
			            _remarksActivity.AddTextToComment(handle);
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
				// The reveal row is closed with animation before the remarks screen deletes the
				// remark.
				vwReveal.close(true);
				_remarksActivity.DeleteRemark(this.Data);
			});
		}

		private void lblEdit_Click(object sender, EventArgs e)
		{
			ExecuteMethod(nameof(lblEdit_Click), delegate
			{
				vwReveal.close(true);
				// The row is closed first, then the remarks screen edits this remark.
				_remarksActivity.EditRemark(this.Data);
			});
		}
		private void lblReply_Click(object sender, EventArgs e)
		{
			ExecuteMethod(nameof(lblReply_Click), delegate
			{
				if(_searchActivity != null)
				{
					_searchActivity.CellSelected(this.Data);
					return;
				}
				// Passing null as the reply means the reply targets the remark itself rather than
				// one of its replies.
				_remarksActivity.DoStartReply(this.Data, null);
			});
		}
		private void vwRoot_Click(object sender, EventArgs e)
		{
			ExecuteMethod(nameof(vwRoot_Click), delegate
			{
				// Outside search, a plain tap on the row does nothing.
				if(_searchActivity != null)
				{
					_searchActivity.CellSelected(this.Data);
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
