/*
 * Shows an occasion section's image thumbnail at a height fitted to the screen, and opens the
 * media detail screen when the image or the play button is tapped. BindData computes the container
 * height once per model, stores it as an "imageHeight" tag on the model and reuses it on later
 * binds. It then loads the thumbnail and shows the play button only for video assets that have a
 * public URL. DoPlay is reached from either click handler and relies on the bound Data and on the
 * Activity captured during BindData.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using Talrolio;
using Talrolio.Droid;
using Talrolio.SDK;
using Talrolio.SDK.Models;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Text;
using Android.Text.Style;
using Android.Graphics.Drawables;
using Android.Graphics;

using Newtonsoft.Json;
using Form = Talrolio.SDK.Models.Form;
using Activity = Android.App.Activity;

namespace Talrolio.Native.Droid
{
	public class CellOccasionSectionImage : CoreCell<OccasionUIModel>
	{
		private bool _initialized = false;
		private Activity _activity = null;

		public CellOccasionSectionImage ()
			: base ("CellOccasionSectionImage")
		{
		}
			
		public override int ResourceID 
		{ 
			get { return Resource.Layout.CellOccasionSectionImage; }
		}

		protected ImageView imgImage 
		{ 
			get { return GetControl<ImageView> (Resource.Id.imgImage);} 
		}
		
		protected RelativeLayout vwImageContainer 
		{ 
			get { return GetControl<RelativeLayout> (Resource.Id.vwImageContainer);} 
		}
		
		protected TextView btnPlay 
		{ 
			get { return GetControl<TextView> (Resource.Id.btnPlay);} 
		}
		
		private void EnsureInitialized ()
		{
			ExecuteMethod ("EnsureInitialized", delegate {

				if (_initialized == true) {
					return;
				}
				_initialized = true;

				imgImage.Click += imgImage_Click;
				btnPlay.Click += btnPlay_Click;
			});
		}
		
		public override void BindData (
			object owner,
			Context context,
			OccasionUIModel model)
		{
			ExecuteMethod ("BindData", delegate {
				_activity = context as Activity;

				OccasionSection section = model.Section;

				EnsureInitialized ();
				
				Data = model;
				// 130 is the height used when no dimensions can be parsed, and 100 is the lowest
				// height a parsed size may produce.
				int height = 130;
				int min = 100;

				if (!Data.TagExists ("imageHeight")) {

					int width = _activity.GetScreenWidth (); // preferred size
					int max = _activity.GetScreenHeight () - 30; // device size

					Size size = Size.Empty;
					string value = "";
					if (section.asset != null) {
						value = section.asset.thumb_medium_dimensions;
					}
					if (CoreUtility.TryParseDimensions (value, out size) == true) {
						// Scales the asset's aspect ratio to the screen width minus 30. For
						// example, width 1080 with dimensions parsing to 640x480 gives 1050 * 480
						// / 640 = 787, which is then clamped to between 100 and the screen height
						// minus 30.
						int newheight = (int)(((float)width - 30f) * (float)size.Height / size.Width);
						if (newheight < min) {
							newheight = min;
						}
						if (newheight > max) {
							newheight = max;
						}
						height = newheight;
					}

					// Storing the height on the model means that a row bound again to the same
					// model skips the parse and the screen queries and keeps the same height.
					Data.TagSet ("imageHeight", height.ToString ());
				}
				else {
					height = Data.TagGetAsInt ("imageHeight", height);
				}

				vwImageContainer.SetLinearLayoutSize (_activity, null, height);
				vwImageContainer.Parent.RequestLayout();
				// Clearing the bitmap first keeps a recycled cell from showing the previous row's
				// image while the new one loads.
				imgImage.SetImageBitmap (null);

				if (section.asset != null) {
					Container.ImageLoader.DisplayImage (
						section.asset.thumb_medium_url,
						imgImage,
						Container.ImageLoaderDefaultOptions);
				}

				if (section != null && 
					section.asset != null &&
					section.asset.type == Talrolio.SDK.Models.AssetType.Video && 
					!String.IsNullOrEmpty (section.asset.public_url)) {

					btnPlay.SetGone (false);
				}
				else {
					btnPlay.SetGone (true);
				}
			});
		}

		protected void DoPlay ()
		{
			ExecuteMethod ("DoPlay", delegate {

				// Asset types other than Image and Video do nothing here. A video without a public
				// URL also does nothing, which matches the play button being hidden in that case.
				switch (Data.Section.asset.type) {
				case Talrolio.SDK.Models.AssetType.Image:
					MediaDetailActivity.RouteInfo routePhoto = MediaDetailActivity.CreateRouteForPhoto (Data.Section.asset);
					_activity.StartActivity<MediaDetailActivity, MediaDetailActivity.RouteInfo> (routePhoto, false, true, Resource.Animation.anim_slide_up, 0);
					break;

				case Talrolio.SDK.Models.AssetType.Video:
					
					if (!String.IsNullOrEmpty (Data.Section.asset.public_url)) {
						MediaDetailActivity.RouteInfo routeVideo = MediaDetailActivity.CreateRouteForVideo (Data.Section.asset);
						_activity.StartActivity<MediaDetailActivity, MediaDetailActivity.RouteInfo> (routeVideo, false, true, Resource.Animation.anim_slide_up, 0);
					}
					break;
				}
			});
		}

		private void imgImage_Click (
			object sender,
			EventArgs e)
		{
			DoPlay ();
		}

		private void btnPlay_Click (
			object sender,
			EventArgs e)
		{
			DoPlay ();
		}
	}
}
