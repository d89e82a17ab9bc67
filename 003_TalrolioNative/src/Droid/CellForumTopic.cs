namespace Talrolio.Native.Droid
{
	using System;
	using Android.App;
	using Android.Content;
	using Android.Graphics;
	using Android.OS;
	using Android.Runtime;
	using Android.Views;
	using Android.Widget;

	using Talrolio.Native.Core;
	using Talrolio.Native.Droid.Core;
	using Talrolio.Native.ViewModel;
	using Talrolio.SDK;
	using Talrolio.SDK.Models;

	/// <summary>
	/// List row for a topic item. Cells are reused across positions, so every bind must reset each
	/// control it touches.
	/// </summary>
	public class CellForumTopic : CoreCell<ForumItem>
	{
		private bool _initialized = false;
		private ForumFragment _fragment;

		/// <summary>
		/// Initializes a new instance of the <see cref="CellForumTopic"/> class
		/// </summary>
		public CellForumTopic()
			: base("CellForumTopic")
		{
		}

		/// <summary>
		///  Gets the vwRoot control
		/// </summary>
		protected LinearLayout vwRoot => this.GetControl<LinearLayout>(Resource.Id.vw_root);

		/// <summary>
		/// Gets the icnFlag control
		/// </summary>
		protected TextView icnFlag => this.GetControl<TextView>(Resource.Id.icn_flag);

		/// <summary>
		/// Gets the icnHeader control
		/// </summary>
		protected TextView icnHeader => this.GetControl<TextView>(Resource.Id.icn_header);

		/// <summary>
		/// Gets the lblHeader control
		/// </summary>
		protected TextView lblHeader => this.GetControl<TextView>(Resource.Id.lbl_header);

		/// <summary>
		/// Gets the lblSummary control
		/// </summary>
		protected TextView lblSummary => this.GetControl<TextView>(Resource.Id.lbl_summary);

		/// <summary>
		/// Gets the lblThreads control
		/// </summary>
		protected TextView lblThreads => this.GetControl<TextView>(Resource.Id.lbl_threads);

		/// <summary>
		/// Gets the icnThreads control
		/// </summary>
		protected TextView icnThreads => this.GetControl<TextView>(Resource.Id.icn_threads);

		/// <summary>
		/// Gets the icnLock control
		/// </summary>
		protected TextView icnLock => this.GetControl<TextView>(Resource.Id.icn_lock);

		/// <summary>
		/// Gets the lblFollowing control
		/// </summary>
		protected TextView lblFollowing => this.GetControl<TextView>(Resource.Id.lbl_following);

		/// <summary>
		/// Gets the icnFollowing control
		/// </summary>
		protected TextView icnFollowing => this.GetControl<TextView>(Resource.Id.icn_following);

		/// <summary>
		/// Gets the imgCover control
		/// </summary>
		protected ImageView imgCover => this.GetControl<ImageView>(Resource.Id.img_cover);

		/// <summary>
		/// Gets the imgContainer control
		/// </summary>
		protected RelativeLayout imgContainer => this.GetControl<RelativeLayout>(Resource.Id.img_container);

		/// <summary>
		/// Gets the resource id
		/// </summary>
		public override int ResourceID
		{
			get { return Resource.Layout.cell_forum_topic; }
		}

		/// <summary>
		/// Ensures that the cell is initialized
		/// </summary>
		private void EnsureInitialized()
		{
			// The flag makes sure click handlers are attached only once per cell. Reuse across
			// binds would otherwise stack handlers, and one tap would navigate or toggle several
			// times.
			this.ExecuteMethod(nameof(EnsureInitialized), () =>
			{
				// Check
				if (this._initialized)
				{
					// Done
					return;
				}

				// Set flag
				this._initialized = true;

				// Events
				this.icnHeader.Click += ToTopic_Click;
				this.lblHeader.Click += ToTopic_Click;
				this.lblThreads.Click += ToTopic_Click;
				this.lblSummary.Click += ToTopic_Click;
				this.icnFollowing.Click += ForFollow_Click;
				this.lblFollowing.Click += ForFollow_Click;
				this.imgCover.Click += ToTopic_Click;
			});
		}

		/// <summary>
		/// Initializes the cell
		/// </summary>
		/// <param name="owner">A general owner for context</param>
		/// <param name="context">Context</param>
		/// <param name="item">Item</param>
		public override void BindData(
			object owner,
			Context context,
			ForumItem item)
		{
			this.ExecuteMethod(nameof(BindData), () =>
			{
				// Init
				this.EnsureInitialized();

				// Save
				this.Data = item;
				// The owner is expected to be a ForumFragment. If it is anything else, _fragment
				// becomes null and BindCover, follow and navigation would fail on it.
				this._fragment = owner as ForumFragment;

				// Bind
				this.lblHeader.Text = item.topic.name.TrimSafe();
				this.lblSummary.Text = item.topic.description.TrimSafe();
				this.icnLock.SetHidden(!item.topic.locked);
				// Every branch sets both the text and the visibility, so a recycled cell never
				// shows the previous topic's flag.
				switch (item.topic.flag)
				{
					case TopicFlag.Important:
						this.icnFlag.Text = "\uF11E";
						this.icnFlag.SetTextColor(CoreAssumptions.COLOR_FlagRed.ConvertHexToColor());
						this.icnFlag.SetHidden(false);
						break;
					case TopicFlag.Notice:
						this.icnFlag.Text = "\uF024";
						this.icnFlag.SetTextColor(CoreAssumptions.COLOR_FlagBlue.ConvertHexToColor());
						this.icnFlag.SetHidden(false);
						break;
					case TopicFlag.Warning:
						this.icnFlag.Text = "\uF024";
						this.icnFlag.SetTextColor(CoreAssumptions.COLOR_FlagYellow.ConvertHexToColor());
						this.icnFlag.SetHidden(false);
						break;
					case TopicFlag.Success:
						this.icnFlag.Text = "\uF024";
						this.icnFlag.SetTextColor(CoreAssumptions.COLOR_FlagGreen.ConvertHexToColor());
						this.icnFlag.SetHidden(false);
						break;
					default:
						this.icnFlag.Text = "\uF024";
						this.icnFlag.SetHidden(true);
						break;
				}
				this.lblThreads.Text = string.Format(this.Container.TalrolioApp.GetLocalizedText(I18NToken.Subtitle_threadsCount, "{0} Threads"), item.topic.thread_count);
				// A missing topic_response counts as not following.
				if (item.topic.topic_response != null && item.topic.topic_response.is_favorite)
				{
					this.lblFollowing.Text = this.Container.TalrolioApp.GetLocalizedText(I18NToken.Forum1_Following, "Following");
					this.icnFollowing.Text = "\uF005";
				}
				else
				{
					this.lblFollowing.Text = this.Container.TalrolioApp.GetLocalizedText(I18NToken.Forum1_NotFollowing, "Not Following");
					this.icnFollowing.Text = "\uF006";
				}
				this.BindCover(item);
			});
		}

		/// <summary>
		/// Binds the cover image
		/// </summary>
		/// <param name="item">Item</param>
		protected void BindCover(ForumItem item)
		{
			this.ExecuteMethod(nameof(BindCover), () =>
			{
				// Prepare
				this.imgCover.SetImageBitmap(null);

				// Get URL
				string url = string.Empty;
				if (item.topic.image != null)
				{
					url = item.topic.image.thumb_medium_url;
				}
				// When both an image and a video exist, the video thumbnail wins because it is
				// assigned last.
				if (item.topic.video != null)
				{
					url = item.topic.video.thumb_medium_url;
				}

				// Check
				if (string.IsNullOrEmpty(url))
				{
					this.imgContainer.SetGone(true);
					return;
				}

				// Get image size
				const int MIN_IMAGE_HEIGHT = 240;
				int height = MIN_IMAGE_HEIGHT;
				// The computed height is cached in the item's tags, so later binds reuse it
				// without measuring the screen again.
				if (!item.TagExists("imageHeight"))
				{
					int screenWidth = this._fragment.Activity.GetScreenWidth();
					int screenHeight = this._fragment.Activity.GetScreenHeight() - 150;
					System.Drawing.Size size = System.Drawing.Size.Empty;
					string dimensions = "";
					if (item.topic.image != null)
					{
						dimensions = item.topic.image.thumb_medium_dimensions;
					}
					if (item.topic.video != null)
					{
						dimensions = item.topic.video.thumb_medium_dimensions;
					}
					if (dimensions.TryParseDimensions(out size))
					{
						// The height keeps the thumbnail's aspect ratio across the screen width
						// less 30. For example, a screen 1080 wide and a 600x400 thumbnail give
						// (1080-30)*400/600 = 700. The result is then clamped between 3 and the
						// screen height less 150.
						int calcHeight = (int)((float)(screenWidth - 30) * (float)size.Height / size.Width);
						if (calcHeight < 3)
						{
							calcHeight = 3;
						}
						if (calcHeight > screenHeight)
						{
							calcHeight = screenHeight;
						}
						// If the dimensions cannot be parsed, the 240 minimum is kept and also
						// cached.
						height = calcHeight;
					}

					// Set for next time
					item.TagSet("imageHeight", height.ToString());
				}
				else
				{
					height = item.TagGetAsInt("imageHeight", MIN_IMAGE_HEIGHT);
				}
				
				this.Container.ImageLoader.DisplayImage(url, this.imgCover, this.Container.ImageLoaderDefaultOptions);
				this.imgContainer.SetGone(false);
				this.imgContainer.SetLinearLayoutSize(this.Context, height: height);
				this.vwRoot.RequestLayout();
			});
		}

		/// <summary>
		/// Rebinds the data
		/// </summary>
		protected void ReBindData()
		{
			this.ExecuteMethod(nameof(ReBindData), () =>
			{
				// This re-runs the full bind on the current item so the following label and icon
				// reflect the changed state.
				this.BindData(this._fragment, this.Context, this.Data);
			});
		}

		/// <summary>
		/// Toggles following on topic
		/// </summary>
		protected void DoToggleFollow()
		{
			this.ExecuteMethodAsync(nameof(DoToggleFollow), async () =>
			{
				// Get item
				ForumItem item = this.Data;
				// The response object is created on demand so the toggle has a field to flip.
				if (item.topic.topic_response == null)
				{
					item.topic.topic_response = new TopicResponse()
					{
						is_favorite = false,
					};
				}

				// Invert
				bool newFavorite = !item.topic.topic_response.is_favorite;
				// The change is optimistic: the UI flips before the request, and both failure
				// paths below put back the previous value.
				item.topic.topic_response.is_favorite = newFavorite;

				// Rebind
				this.ReBindData();

				// Do request
				try
				{
					// The same flag is passed as both of the last two arguments.
					ActionResult result = await this.Container.TalrolioApp.ForumTopicFollowUnSafeAsync(
						this._fragment.ViewModel.Faction.faction_id,
						item.topic.topic_id,
						newFavorite,
						newFavorite);

					// Check
					if (!result.IsSuccess())
					{
						// Revert
						item.topic.topic_response.is_favorite = !newFavorite;
						this.ReBindData();

						// Show message
						HUD.ShowErrorWithStatus(this.Context, result.GetMessage("Error Processing Request"), 2000);
					}
				}
				catch (Exception ex)
				{
					// Revert
					item.topic.topic_response.is_favorite = !newFavorite;
					this.ReBindData();

					// Show message
					HUD.ShowErrorWithStatus(this.Context, ex.Message, 2000);
				}
			});
		}

		/// <summary>
		/// Navigates to a topic
		/// </summary>
		protected void NavigateToTopic()
		{
			// Navigation goes through the owning fragment, so it depends on _fragment having been
			// set by BindData.
			this.ExecuteMethod(nameof(NavigateToTopic), () =>
			{
				// Navigate
				TopicDetailActivity.RouteInfo route = TopicDetailActivity.CreateRoute(
					this._fragment.ViewModel.Faction,
					this.Data.topic);
				this._fragment.StartActivity<TopicDetailActivity, TopicDetailActivity.RouteInfo>(route, stackNav: true);
			});
		}

		/// <summary>
		/// Handles a tap on the vwRoot control
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Arguments</param>
		private void vwRoot_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Handles a tap on a control that should trigger topic navigation
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Arguments</param>
		private void ToTopic_Click(object sender, EventArgs e)
		{
			this.NavigateToTopic();
		}

		/// <summary>
		/// Handles a tap on a follow control
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Arguments</param>
		private void ForFollow_Click(object sender, EventArgs e)
		{
			this.DoToggleFollow();
		}
	}
}
