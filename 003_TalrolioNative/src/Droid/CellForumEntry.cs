/*
 * Renders one forum post inside either a thread-detail screen or search results. It shows author,
 * avatar, text, age, like state, an optional reply-to banner, a main image or video thumbnail, and
 * nested horizontal lists of files and replies. BindData casts the owner to both
 * ThreadDetailActivity and SearchActivity, and each action branches on those two fields: in search
 * most taps just report the entry as selected, while in a thread they edit, reply, navigate or
 * open media. Handlers and list layout managers are set up once, before any adapter is attached.
 * Reply child cells call back in through _searchActivity and DoViewReply.
 */
using System;
using Android.Content;
using System.Drawing;
using Android.Views;
using Android.Webkit;
using AndroidX.RecyclerView.Widget;
using Talrolio;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Android.Widget;
using Android.Graphics;

namespace Talrolio.Native.Droid
{
	public class CellForumEntry : CoreCell<Entry>
	{
		private bool _initialized;

		/// <summary>
		/// Owner when the cell is in a thread view, reset on every bind; null otherwise.
		/// </summary>
		public ThreadDetailActivity _activity;
		private LinearLayoutManager _filesLayoutManager;
		private LinearLayoutManager _repliesLayoutManager;
		/// <summary>
		/// Owner when the cell is in search results; public because CellEntryReply reads it to
		/// route reply taps.
		/// </summary>
		public SearchActivity _searchActivity;

		/// <summary>
		/// Rebuilt on every bind that has replies, with this cell passed as the owner of each reply
		/// holder.
		/// </summary>
		private CoreRecyclerArrayAdapter<CellEntryReply, EntryReply> _repliesAdapter;
		private CoreRecyclerArrayAdapter<CellEntryFile, EntryFile> _filesAdapter;

		/// <summary>
		/// A locked thread hides the Reply label on every bind.
		/// </summary>
		public CellForumEntry(bool threadLocked
		) : base("CellForumEntry")
		{
			ThreadLocked = threadLocked;
		}

		#region "Outlets"

		protected LinearLayout vwRoot { get { return this.GetControl<LinearLayout>(Resource.Id.vwRoot); } }
		protected TextView lblText { get { return this.GetControl<TextView>(Resource.Id.lblText); } }
		protected TextView lblFavorite { get { return this.GetControl<TextView>(Resource.Id.lblFavorite); } }
		protected TextView lblReply { get { return this.GetControl<TextView>(Resource.Id.lblReply); } }
		protected TextView lblReplies { get { return this.GetControl<TextView>(Resource.Id.lblReplies); } }
		protected LinearLayout vwReplyTo { get { return this.GetControl<LinearLayout>(Resource.Id.vwReplyTo); } }
		protected LinearLayout vwFiles { get { return this.GetControl<LinearLayout>(Resource.Id.vwFiles); } }
		protected LinearLayout vwReplies { get { return this.GetControl<LinearLayout>(Resource.Id.vwReplies); } }
		protected RecyclerView lstFiles { get { return this.GetControl<RecyclerView>(Resource.Id.lstFiles); } }
		protected RecyclerView lstReplies { get { return this.GetControl<RecyclerView>(Resource.Id.lstReplies); } }
		protected ImageView imgAvatar { get { return this.GetControl<ImageView>(Resource.Id.imgAvatar); } }
		protected TextView icnAvatar { get { return this.GetControl<TextView>(Resource.Id.icnAvatar); } }
		protected TextView lblReplyingTo { get { return this.GetControl<TextView>(Resource.Id.lblReplyingTo); } }
		protected TextView lblAuthor { get { return this.GetControl<TextView>(Resource.Id.lblAuthor); } }
		protected TextView lblTimeAgo { get { return this.GetControl<TextView>(Resource.Id.lblTimeAgo); } }
		protected TextView lblEditEntry { get { return this.GetControl<TextView>(Resource.Id.lblEditEntry); } }

		protected ImageView imgMain { get { return this.GetControl<ImageView>(Resource.Id.imgMain); } }
		protected RelativeLayout imgContainer { get { return this.GetControl<RelativeLayout>(Resource.Id.imgContainer); } }

		#endregion

		#region "CoreCell"

		public override int ResourceID
		{
			get
			{
				return Resource.Layout.CellForumEntry;
			}
		}

		#endregion

		/// <summary>
		/// Read only in BindData, so a change shows after the next bind.
		/// </summary>
		public bool ThreadLocked { get; set; }

		/// <summary>
		/// Subscribes every click handler and installs horizontal layout managers for the files and
		/// replies lists, once per cell; without the flag each rebind of a recycled cell would add
		/// another subscription and one tap would run an action repeatedly.
		/// </summary>
		void EnsureInitialized()
		{
			ExecuteMethod("EnsureInitialized", () =>
			{
				if (_initialized) return;
				_initialized = true;

				lblFavorite.Click += lblFavorite_Click;
				lblReply.Click += lblReply_Click;
				vwReplyTo.Click += vwReplyTo_Click;
				lblEditEntry.Click += lblEditEntry_Click;
				vwRoot.Click += vwRoot_Click;
				imgAvatar.Click += imgAvatar_Click;
				icnAvatar.Click += icnAvatar_Click;
				imgMain.Click += imgMain_Click;

				_filesLayoutManager = new LinearLayoutManager(Context, LinearLayoutManager.Horizontal, false);
				lstFiles.SetLayoutManager(_filesLayoutManager);

				_repliesLayoutManager = new LinearLayoutManager(Context, LinearLayoutManager.Horizontal, false);
				lstReplies.SetLayoutManager(_repliesLayoutManager);

			});
		}

		public override void BindData(object owner, Context context, Entry item)
		{
			ExecuteMethod("BindData", () =>
			{
				EnsureInitialized();

				Data = item;
				_activity = owner as ThreadDetailActivity;
				_searchActivity = owner as SearchActivity;

				// Edit is offered only in a thread view, and there only to a topic admin or to the
				// post's author; in search results it stays hidden.
				bool canManageEntry = false;

				if (_activity != null)
				{
					if ((_activity.ViewModel.Thread.topic_designation != null && _activity.ViewModel.Thread.topic_designation.permission == TopicPermission.Admin) || item.account_id == Container.TalrolioApp.CurrentAccount.account_id)
					{
						canManageEntry = true;
					}
				}

				lblEditEntry.SetGone(!canManageEntry);

				if (item.replyto != null)
				{
					vwReplyTo.SetGone(false);
					lblReplyingTo.Text = string.Format(Container.TalrolioApp.GetLocalizedText(I18NToken.Forum_ReplyToPostBy, "Reply to post by {0}"), item.replyto.GetAccountHandleOrName());
				}
				else
				{
					vwReplyTo.SetGone(true);
				}

				// The avatar is cleared before loading so a recycled cell does not show the
				// previous post's picture; without a small image the icon label is shown instead.
				imgAvatar.SetImageBitmap(null);
				if (item.account.avatar.HasImageSmall())
				{
					imgAvatar.SetHidden(false);
					icnAvatar.SetHidden(true);
					Container.ImageLoader.DisplayImage(item.account.avatar.GetImageSmall(), imgAvatar, Container.ImageLoaderEllipseOptions);
				}
				else
				{
					imgAvatar.SetHidden(true);
					icnAvatar.SetHidden(false);
				}

				lblReply.SetGone(ThreadLocked);

				BindLike();

				lblText.Text = item.text;
				lblTimeAgo.Text = item.stamp_utc.ToTimeAgoLongSmartUTC(true, true);

				lblReplies.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.Forum_Replies, "Replies");

				// Example: display_name "Forum Guide" with handle "guide" gives "Forum Guide
				// (@guide)"; a null or empty handle leaves the name alone.
				string nameText = item.account.display_name;
				if (!string.IsNullOrEmpty(item.account.handle))
				{
					nameText += string.Format(" (@{0})", item.account.handle);
				}

				lblAuthor.Text = nameText;

				BindFiles(item);
				BindReplies(item);

				BindMainImage(item);
			});
		}

		/// <summary>
		/// Picks the thumbnail URL, with video overriding image when both exist, then sizes the
		/// container. The height is worked out once per entry and cached in the entry's tags, so
		/// later binds of the same entry skip the screen and dimension math.
		/// </summary>
		protected void BindMainImage(Entry item)
		{
			ExecuteMethod("BindMainImage", () =>
			{

				// Cleared first so a recycled cell never briefly shows another post's image.
				imgMain.SetImageBitmap(null);

				string imageUrl = string.Empty;

				if (item.image != null)
				{
					imageUrl = item.image.thumb_medium_url;
				}

				if (item.video != null)
				{
					imageUrl = item.video.thumb_medium_url;
				}

				if (string.IsNullOrEmpty(imageUrl))
				{
					imgContainer.SetGone(true);
					return;
				}

				int minHeight = 240;
				int imageHeight = minHeight;

				if (!item.TagExists("imageHeight"))
				{
					int maxWidth = Context.GetScreenWidth();
					int maxHeight = Context.GetScreenHeight() - 150;

					Size sizeImage = Size.Empty;

					// Same precedence as the URL, so the dimensions match the chosen thumbnail.
					string imageDimensions = "";

					if (item.image != null)
					{
						imageDimensions = item.image.thumb_medium_dimensions;
					}

					if (item.video != null)
					{
						imageDimensions = item.video.thumb_medium_dimensions;
					}

					if (CoreUtility.TryParseDimensions(imageDimensions, out sizeImage))
					{
						// Scales to the screen width minus 30 while keeping aspect ratio; e.g.
						// width 1080 and dimensions 800x600 give (1050 * 600) / 800 = 787.
						int newHeight = (int)((float)(maxWidth - 30) * (float)sizeImage.Height / sizeImage.Width);

						// The result is kept between 3 and the screen height minus 150.
						if (newHeight < 3)
						{
							newHeight = 3;
						}

						// just in case
						if (newHeight > maxHeight)
						{
							newHeight = maxHeight;
						}

						imageHeight = newHeight;
					}
					
					// Stored even when the dimensions did not parse, so that entry keeps the 240
					// fallback on every later bind.
					item.TagSet("imageHeight", imageHeight.ToString());
				} 
				else
				{
					imageHeight = item.TagGetAsInt("imageHeight", minHeight);
				}

				Container.ImageLoader.DisplayImage(imageUrl, imgMain, Container.ImageLoaderDefaultOptions);

				imgContainer.SetGone(false);
				// Only the height is set; RequestLayout makes the row measure again with it.
				imgContainer.SetLinearLayoutSize(Context, null, imageHeight);
				vwRoot.RequestLayout();


			});
		}

		/// <summary>
		/// Uses the main-thread variant because DoToggleLike calls it after awaiting the server as
		/// well as before.
		/// </summary>
		protected void BindLike()
		{
			ExecuteMethodOnMainThread("BindLike", () =>
			{
				// A missing entry_response counts as not liked; one glyph marks liked, the other
				// unliked.
				if (Data.entry_response != null && Data.entry_response.liked)
				{
					lblFavorite.Text = "\uf004";
				}
				else
				{
					lblFavorite.Text = "\uf08a";
				}
			});
		}

		/// <summary>
		/// This method and the edit, replied-to and reply-view actions each report the entry as
		/// selected when in search results and act only when in a thread view.
		/// </summary>
		protected void DoReply()
		{
			ExecuteMethod("DoReply", () =>
			{
				if (_searchActivity != null)
				{
					_searchActivity.CellSelected(Data);
					return;
				}

				if (_activity != null)
				{
					_activity.ViewModel.StartReply(Data);
				}
			});
		}

		protected void DoEditEntry()
		{
			ExecuteMethod("DoEditEntry", () =>
			{
				if (_searchActivity != null)
				{
					_searchActivity.CellSelected(Data);
					return;
				}

				if (_activity != null)
				{
					_activity.EditEntry(Data);
				}
			});
		}

		protected void DoShowRepliedTo()
		{
			ExecuteMethod("DoShowRepliedTo", () =>
			{
				if (_searchActivity != null)
				{
					_searchActivity.CellSelected(Data);
					return;
				}

				// The replied-to post's entry_id_orig is the navigation target, so nothing happens
				// without replyto.
				if (_activity != null && Data.replyto != null)
				{
					Container.ViewPlatform.NavigateUI.NavigateToThread(Data.faction_id.ToString(), Data.thread_id.ToString(), Data.replyto.entry_id_orig.ToString());
				}
			});
		}

		/// <summary>
		/// Public because CellEntryReply calls it; the reply supplies only the target entry id,
		/// while faction and thread come from this post.
		/// </summary>
		public void DoViewReply(EntryReply reply)
		{
			ExecuteMethod("DoViewReply", () =>
			{
				if (_searchActivity != null)
				{
					_searchActivity.CellSelected(Data);
					return;
				}

				if (_activity != null)
				{
					Container.ViewPlatform.NavigateUI.NavigateToThread(Data.faction_id.ToString(), Data.thread_id.ToString(), reply.entry_id_reply.ToString());
				}
			});
					
		}

		/// <summary>
		/// Each bind builds a new adapter over an array copy of the replies; with none it detaches
		/// the adapter and hides the list so a recycled cell shows no stale replies.
		/// </summary>
		protected void BindReplies(Entry item)
		{
			ExecuteMethod("BindReplies", () =>
			{
				if (item.replies == null || item.replies.Count == 0)
				{
					vwReplies.SetGone(true);
					lstReplies.SetAdapter(null);
					lstReplies.SetHidden(true);
					return;
				}


				_repliesAdapter = new CoreRecyclerArrayAdapter<CellEntryReply, EntryReply>(this, Context, Resource.Layout.CellEntryReply, item.replies.ToArray());
				lstReplies.SetAdapter(_repliesAdapter);

				vwReplies.SetGone(false);
				lstReplies.SetHidden(false);

			});
		}

		protected void BindFiles(Entry item)
		{
			ExecuteMethod("BindFiles", () =>
			{
				// When inline_attachments is set the files list stays hidden even if files exist.
				if (item.files == null || item.files.Count == 0 || item.inline_attachments)
				{
					vwFiles.SetGone(true);
					lstFiles.SetAdapter(null);
					lstFiles.SetHidden(true);
					return;
				}


				_filesAdapter = new CoreRecyclerArrayAdapter<CellEntryFile, EntryFile>(this, Context, Resource.Layout.CellEntryFile, item.files.ToArray());
				lstFiles.SetAdapter(_filesAdapter);

				vwFiles.SetGone(false);
				lstFiles.SetHidden(false);

			});
		}

		/// <summary>
		/// Optimistic toggle: the new state is written to the entry and drawn before the server
		/// call, then reverted and reported in a 1.5 second error HUD if the result is not a
		/// success or the call throws. Example: unliked, tap, the liked glyph shows at once; a
		/// failed request sets liked back to false.
		/// </summary>
		protected void DoToggleLike()
		{
			ExecuteMethodAsync("DoToggleLike", async () =>
			{

				var item = Data;
				if (item.entry_response == null)
				{
					// Created so the toggle has state to flip; starting at false makes the first
					// tap a like.
					item.entry_response = new EntryResponse
					{
						liked = false
					};
				}

				var newLiked = !item.entry_response.liked;

				item.entry_response.liked = newLiked;
				BindLike();

				try
				{
					var result = await Container.TalrolioApp.ForumEntryLikeUnSafeAsync(item.faction_id, item.entry_id, newLiked);
					if (!result.IsSuccess())
					{
						item.entry_response.liked = !newLiked;
						BindLike();
						HUD.ShowErrorWithStatus(Context, result.GetMessage("Error Processing Request"), 1500);
					}
				}
				catch (Exception ex)
				{
					item.entry_response.liked = !newLiked;
					BindLike();
					HUD.ShowErrorWithStatus(Context, ex.Message, 1500);
				}

			});
		}

		/// <summary>
		/// Search results open the profile from the search activity; any other case goes through
		/// the thread activity.
		/// </summary>
		protected void NavigateToPublicProfile()
		{
			ExecuteMethod("NavigateToPublicProfile", () =>
			{
				var route = PublicProfileActivity.CreateRoute(Data.faction_id, Data.account.ToAccountSimple());

				if (_searchActivity != null)
				{
					_searchActivity.StartActivity<PublicProfileActivity, PublicProfileActivity.RouteInfo>(route, false, true, Resource.Animation.slide_in_right_fast, Resource.Animation.slide_out_left_fast);
					return;
				}

				this._activity.StartActivity<PublicProfileActivity, PublicProfileActivity.RouteInfo>(route, false, true, Resource.Animation.slide_in_right_fast, Resource.Animation.slide_out_left_fast);

			});
		}

		/// <summary>
		/// Only acts in a thread view; unlike the thumbnail choice, an image is preferred over a
		/// video here.
		/// </summary>
		protected void DoShowDetail()
		{
			ExecuteMethod("DoShowDetail", () =>
			{
				if (_activity != null)
				{
					if (this.Data.image != null)
					{
						MediaDetailActivity.RouteInfo route = MediaDetailActivity.CreateRouteForPhoto(this.Data.image);
						_activity.StartActivity<MediaDetailActivity, MediaDetailActivity.RouteInfo>(route, false, true, Resource.Animation.slide_in_right_fast, 0);
					}
					else if (this.Data.video != null)
					{
						MediaDetailActivity.RouteInfo route = MediaDetailActivity.CreateRouteForVideo(this.Data.video);
						_activity.StartActivity<MediaDetailActivity, MediaDetailActivity.RouteInfo>(route, false, true, Resource.Animation.slide_in_right_fast, 0);
					}
				}
			});
		}

		void imgMain_Click(object sender, EventArgs e)
		{
			DoShowDetail();
		}

		/// <summary>
		/// A tap on the card body only has an effect in search results.
		/// </summary>
		void vwRoot_Click(object sender, EventArgs e)
		{
			ExecuteMethod("vwRoot_Click", () =>
			{
				if (_searchActivity != null)
				{
					_searchActivity.CellSelected(Data);
				}

			});
		}

		void lblFavorite_Click(object sender, EventArgs e)
		{
			DoToggleLike();
		}

		void lblReply_Click(object sender, EventArgs e)
		{
			DoReply();
		}

		void vwReplyTo_Click(object sender, EventArgs e)
		{
			DoShowRepliedTo();
		}

		void lblEditEntry_Click(object sender, EventArgs e)
		{
			DoEditEntry();
		}

		void icnAvatar_Click(object sender, EventArgs e)
		{
			NavigateToPublicProfile();
		}

		void imgAvatar_Click(object sender, EventArgs e)
		{
			NavigateToPublicProfile();
		}
	}
}
