/*
 * Shows one cover thumbnail for a forum entry and hides the image area when there is no URL. The
 * URL comes from the entry's video if present, otherwise from its image. The display height is
 * worked out once from the thumbnail's dimension string and the screen width, then stored on the
 * entry as the "imageHeight" tag. Later binds of the same entry reuse that stored height instead
 * of recomputing it. The owning activity supplies the screen size, and the container's image
 * loader fills the view.
 */
using System;
using System.Drawing;
using Android.Content;
using Android.Net;
using Android.Views;
using Android.Widget;
using Talrolio.SDK.Models;
using Android.Graphics;

namespace Talrolio.Native.Droid
{
	public class CellForumEntryPhoto : CoreCell<Entry>
	{
		public CellForumEntryPhoto() : base("CellForumEntryPhoto")
		{
		}
		#region Controls
		protected LinearLayout vwRoot { get { return GetControl<LinearLayout>(Resource.Id.vwRoot); } }
		protected ImageView imgCover { get { return GetControl<ImageView>(Resource.Id.imgCover); } }
		protected RelativeLayout imgContainer { get { return GetControl<RelativeLayout>(Resource.Id.imgContainer); } }
		#endregion
		#region Public Properties
		public override int ResourceID { get { return Resource.Layout.CellForumEntryPhoto; } }
		#endregion
		#region UI Helpers
		private bool _initialized;
		private ThreadDetailActivity _activity;

		private void EnsureInitialized()
		{
			ExecuteMethod(nameof(EnsureInitialized), () =>
			{
				if (_initialized) return;

				_initialized = true;
			});
		}
		#endregion
		#region Methods
		public override void BindData(object owner, Context context, Entry item)
		{
			ExecuteMethod(nameof(BindData), () =>
			{
				EnsureInitialized();

				Data = item;
				// The owner must be a ThreadDetailActivity; otherwise _activity is null and the
				// height calculation below cannot read the screen size.
				_activity = owner as ThreadDetailActivity;

				// Clearing the bitmap first stops a reused cell from showing the previous entry's
				// picture while the new one loads.
				imgCover.SetImageBitmap(null);

				var src = string.Empty;
				if (item.image != null)
				{
					src = item.image.thumb_medium_url;
				}
				// Video is checked after image, so when an entry has both, the video thumbnail
				// wins; the dimensions below follow the same order.
				if (item.video != null)
				{
					src = item.video.thumb_medium_url;
				}

				if (string.IsNullOrEmpty(src))
				{
					imgContainer.SetGone(true);
				}
				else
				{
					var defaultHeight = 240;
					var finalHeight = defaultHeight;

					// Figure out what height to use
					if (!item.TagExists("imageHeight"))
					{
						// This branch runs only on the first bind of an entry, because its result
						// is cached in the "imageHeight" tag.
						int activityWidth = _activity.GetScreenWidth();
						int activityHeight = _activity.GetScreenHeight() - 150;
						var size = Size.Empty;
						var dimensions = "";
						if (item.image != null)
						{
							dimensions = item.image.thumb_medium_dimensions;
						}
						if (item.video != null)
						{
							dimensions = item.video.thumb_medium_dimensions;
						}
						if (CoreUtility.TryParseDimensions(dimensions, out size))
						{
							// The thumbnail's aspect ratio is scaled to the screen width minus 30,
							// then clamped between 3 and the screen height minus 150. For example,
							// a width of 1080 and dimensions parsing to 640×480 give 1050 × 480 /
							// 640 = 787. If parsing fails, the default of 240 is cached instead.
							var calculatedHeight = (int)((activityWidth - 30.0f) * size.Height / size.Width);
							if (calculatedHeight < 3) calculatedHeight = 3;
							if (calculatedHeight > activityHeight) calculatedHeight = activityHeight;
							finalHeight = calculatedHeight;
						}
						item.TagSet("imageHeight", finalHeight.ToString());
					}
					else
					{
						finalHeight = item.TagGetAsInt("imageHeight", defaultHeight);
					}
						
					Container.ImageLoader.DisplayImage(src, imgCover, Container.ImageLoaderDefaultOptions);
					imgContainer.SetGone(false);
					// The container is sized to the chosen height, and the root is asked for a
					// fresh layout pass so the row picks up the new size.
					imgContainer.SetLinearLayoutSize(Context, null, finalHeight);
					vwRoot.RequestLayout();
				}
			});
		}
		#endregion
		#region Events
		private void vwRoot_Click(object sender, EventArgs e)
		{
		}
		#endregion
	}
}
