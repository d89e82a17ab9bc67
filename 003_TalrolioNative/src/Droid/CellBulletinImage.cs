/*
 * Binds a bulletin section to a cell that shows the section's asset thumbnail, with a play button
 * for videos that have a public URL. BindData works out the image container's height from the
 * thumbnail's dimensions and the screen size, and stores it on the section as the "imageHeight"
 * tag so later binds read it back instead of recalculating. Taps on either the image or the play
 * button go through DoPlay, which opens the media detail screen for photos and for videos that
 * have a URL.
 */
using System;
using System.Drawing;
using Akavache;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Talrolio.Droid;
using Talrolio.SDK.Models;
using Java.Lang;
using Suzy.SDK;

namespace Talrolio.Native.Droid
{
    public class CellBulletinImage : CoreCell<BulletinSection>
    {
        public CellBulletinImage () : base ("CellBulletinImage") {}
        
        public override int ResourceID => Resource.Layout.CellBulletinImage;
        
        protected ImageView imgImage => GetControl<ImageView>(Resource.Id.imgImage);
        
        protected RelativeLayout vwImageContainer => GetControl<RelativeLayout>(Resource.Id.vwImageContainer);
        
        protected TextView btnPlay => GetControl<TextView>(Resource.Id.btnPlay);
        
        /// <summary>
        /// Keeps click handlers from being attached more than once when the same cell instance is
        /// bound again.
        /// </summary>
        private bool _initialized;

        /// <summary>
        /// Taken from the bind context on each bind; DoPlay uses it later to start the detail
        /// activity.
        /// </summary>
        private Activity _activity;

        private void EnsureInitialized ()
        {
            ExecuteMethod(nameof(EnsureInitialized), () =>
            {
                // Without this guard, each rebind would add another pair of handlers, and one tap
                // would open several detail screens.
                if (_initialized) return;

                _initialized = true;
                
                imgImage.Click += imgImage_Click;
                btnPlay.Click += btnPlay_Click;
            });
        }

        public override void BindData (object owner, Context context, BulletinSection data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                _activity = context as Activity;

                EnsureInitialized();

                Data = data;

                // Used when the asset has no parseable thumbnail dimensions, including when there
                // is no asset at all.
                const int DefaultHeight = 130;
                var height = DefaultHeight;

                if (!Data.TagExists("imageHeight"))
                {
                    // calculate the height we should use.

                    var screenWidth = _activity.GetScreenWidth();
                    var maxHeight = _activity.GetScreenHeight() - 30;

                    var size = Size.Empty;

                    var dimensions = "";


                    if (data.asset != null)
                    {
                        dimensions = data.asset.thumb_medium_dimensions;
                    }

                    if (CoreUtility.TryParseDimensions(dimensions, out size))
                    {
                        // Scales the thumbnail's aspect ratio to the screen width minus 30; e.g.
                        // width 1080 and dimensions 640x480 give 1050 * 480 / 640 = 787.
                        var calculatedHeight = (int) (((screenWidth - 30) * (float) size.Height / size.Width));

                        // Keeps the height between 100 and the screen height minus 30.
                        if (calculatedHeight < 100)
                        {
                            calculatedHeight = 100;
                        }

                        if (calculatedHeight > maxHeight)
                        {
                            calculatedHeight = maxHeight;
                        }

                        height = calculatedHeight;
                    }

                    // Stored even when the default was used, so the calculation runs only once per
                    // section.
                    Data.TagSet("imageHeight", height.ToString());
                }
                else
                {
                    height = Data.TagGetAsInt("imageHeight", DefaultHeight);
                }
                
                vwImageContainer.SetLinearLayoutSize(_activity, null, height);
                
                vwImageContainer.Parent.RequestLayout(); // make sure this happens ASAP!
                
                
                // Clears the previous bitmap so an earlier image does not stay visible while the
                // new thumbnail loads.
                imgImage.SetImageBitmap(null);

                if (data.asset != null)
                    Container.ImageLoader.DisplayImage(data.asset.thumb_medium_url, imgImage, Container.ImageLoaderDefaultOptions);

                if (data != null &&
                    data.asset != null &&
                    data.asset.type == AssetType.Video &&
                    !string.IsNullOrEmpty(Data.asset.public_url))
                {
                    // The play button is shown only for video assets that have a public URL, which
                    // matches the cases where DoPlay opens a video.
                    btnPlay.SetGone(false);
                }
                else
                {
                    btnPlay.SetGone(true);
                }
            });
        }

        protected void DoPlay ()
        {
            ExecuteMethod(nameof(DoPlay), () =>
            {
                // Asset types other than Image and Video do nothing when tapped.
                switch (Data.asset.type)
                {
                    case AssetType.Image:
                        _activity.StartActivity<MediaDetailActivity, MediaDetailActivity.RouteInfo>(MediaDetailActivity.CreateRouteForPhoto(Data.asset), false, animHorizontal:true);
                        break;
                    case AssetType.Video:
                        if (!string.IsNullOrEmpty(Data.asset.public_url))
                        {
                            _activity.StartActivity<MediaDetailActivity, MediaDetailActivity.RouteInfo>(MediaDetailActivity.CreateRouteForVideo(Data.asset), false, animHorizontal:true);
                        }

                        break;
                }
                
            });
        }
        
        /// <summary>
        /// The image and the play button share the same action.
        /// </summary>
        private void imgImage_Click(object sender, EventArgs e)
        {
            DoPlay();
        }

        private void btnPlay_Click(object sender, EventArgs e)
        {
            DoPlay();
        }
    }
}
