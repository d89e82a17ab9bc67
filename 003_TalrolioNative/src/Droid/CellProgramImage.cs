/*
 * Shows one program section's image in a container sized to the image's aspect ratio, with a play
 * button for videos, and opens the media viewer on tap. The computed height is saved on the
 * section as the "imageHeight" tag, so later binds of the same section reuse it instead of
 * measuring the screen again.
 */
using System;
using System.Drawing;
using Android.App;
using Com.Nostra13.Universalimageloader.Core.Listener;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
	public class CellProgramImage : CoreCell<ProgramSection>
	{
		#region Fields

		bool _initialized;
		Activity _activity;

		#endregion

		#region Constructors

		public CellProgramImage() : base("CellProgramImage")
		{
		}

		#endregion

		#region Properties

		public override int ResourceID { get { return Resource.Layout.CellProgramImage; } }
		protected ImageView imgImage { get { return GetControl<ImageView>(Resource.Id.imgImage); } }
		protected RelativeLayout vwImageContainer { get { return GetControl<RelativeLayout>(Resource.Id.vwImageContainer); } }
		protected TextView btnPlay { get { return GetControl<TextView>(Resource.Id.btnPlay); } }

		#endregion

		#region Methods

		void EnsureInitialized()
		{
			ExecuteMethod (nameof (EnsureInitialized), delegate {
				if (_initialized) { return; }
				_initialized = true;

				imgImage.Click += imgImage_Click;
				btnPlay.Click += btnPlay_Click;
			});
		}

		public override void BindData (object owner, Context context, ProgramSection data)
		{
			ExecuteMethod (nameof (BindData), delegate {

				_activity = context as Activity;
				EnsureInitialized();
				Data = data;

				// Compute our height
				var normal = 130;
				// 130 stays when the dimensions cannot be parsed, and is the default passed when
				// reading the stored tag.
				var height = normal;
				if(!Data.TagExists("imageHeight")) {

					var screenWidth = (int)_activity.GetScreenWidth();
					var screenHeight = (int)_activity.GetScreenHeight() - 30;

					Size size = Size.Empty;
					var szText = "";
					if(data.asset != null) { szText = data.asset.thumb_medium_dimensions; }
					// Width keeps a 30 margin and height is clamped between 100 and the screen
					// height minus 30. For a 1080 by 1920 screen and a 400 wide, 300 high
					// thumbnail, ratio 0.75 gives (1080 - 30) * 0.75 = 787; 1000 by 50 gives 52,
					// raised to 100.
					if(CoreUtility.TryParseDimensions(szText, out size))
					{
						var ratio = (float)size.Height / (float)size.Width;
						height = (int)((screenWidth - 30) * ratio);
						if(height < 100) { height = 100; }
						if(height > screenHeight) { height = screenHeight; }
					}

					Data.TagSet("imageHeight", height.ToString());

				} else {

					height = Data.TagGetAsInt("imageHeight", normal);

				}

				vwImageContainer.SetLinearLayoutSize(_activity, null, height);
				// Asking the parent to lay out again applies the new container height.
				vwImageContainer.Parent.RequestLayout();
				
				// Now compute rest
				imgImage.SetImageBitmap(null);
				if(data.asset != null) {
					Container.ImageLoader.DisplayImage (data.asset.thumb_medium_url, imgImage, Container.ImageLoaderDefaultOptions);
				}

				// The play button shows only for a video asset with a public URL, the same test
				// DoPlay makes before opening a video.
				if(data != null && data.asset != null && data.asset.type == AssetType.Video && !string.IsNullOrEmpty(data.asset.public_url)) {
					btnPlay.SetGone(false);
				} else {
					btnPlay.SetGone(true);
				}
			});
		}

		protected void DoPlay()
		{
			ExecuteMethod (nameof (DoPlay), delegate {

				// Images open as a photo and videos with a public URL as a video in the media
				// viewer with a popup animation; other asset types do nothing.
				switch (Data.asset.type) {

				case AssetType.Image:
					var photoInfo = MediaDetailActivity.CreateRouteForPhoto(Data.asset);
					_activity.StartActivity<MediaDetailActivity, MediaDetailActivity.RouteInfo>(photoInfo, false, true, Resource.Animation.abc_popup_enter, 0);
					break;

				case AssetType.Video:
					if(Data.asset.type == AssetType.Video && !string.IsNullOrEmpty(Data.asset.public_url)) {
						var movieInfo = MediaDetailActivity.CreateRouteForVideo(Data.asset);
						_activity.StartActivity<MediaDetailActivity, MediaDetailActivity.RouteInfo>(movieInfo, false, true, Resource.Animation.abc_popup_enter, 0);
					}
					break;

				}
			});
		}

		#endregion

		#region Events

		void imgImage_Click (object sender, EventArgs e)
		{
			DoPlay ();
		}

		void btnPlay_Click (object sender, EventArgs e)
		{
			DoPlay ();
		}

		#endregion

	}
}
