/*
 * Shows one photo or video full screen, with a top bar and a bottom bar of like, favorite,
 * comment, delete and download actions for feed posts. A caller builds a RouteInfo through one of
 * the static factories. OnCreate reads it back with GetRoute, binds it to the views, and starts
 * playback when it describes a video. Isolation mode fades both bars out; taps on photos and the
 * video's play state drive it. The video size recorded in OnPrepared is reused by OnLayoutChange
 * to refit the video view, and like, favorite and delete set _result to Ok, which close and back
 * return to the caller.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Talrolio.Native.Droid.Core.Controls;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Android;
using Android.Content.PM;
using Com.Nostra13.Universalimageloader.Core.Assist;
using Com.Nostra13.Universalimageloader.Core.Listener;
using System;
using Android.Content;
using Android.Graphics;
using System.IO;
using Android.Media;
using AndroidX.Core.App;
using Android.Content.Res;
using Orientation = Android.Content.Res.Orientation;
using System.Threading.Tasks;
using System.Linq;

using Intent = Android.Content.Intent;
namespace Talrolio.Native.Droid
{
    /// <summary>
    /// Orientation and screen size changes are handled in place instead of recreating the activity.
    /// The route data, the player and the fields below therefore survive rotation, and the refit
    /// after rotation comes through OnLayoutChange.
    /// </summary>
    [Activity(Label = "Social Talrolio", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, Theme = "@style/Theme.Talrolio.DarkTop")]
    public class MediaDetailActivity : BaseActivity, View.IOnLayoutChangeListener, MediaPlayer.IOnInfoListener, MediaPlayer.IOnErrorListener, MediaPlayer.IOnPreparedListener, MediaPlayer.IOnCompletionListener
    {
        /// <summary>
        /// True while the bars are faded out. Only SetIsolationMode reads or writes it, using it to
        /// decide whether a change needs an animation.
        /// </summary>
        protected bool _isolationMode;
        /// <summary>
        /// Request code passed to RequestPermissions in DoDownload and matched in
        /// OnRequestPermissionsResult to resume the download.
        /// </summary>
        protected int _permissionRequest = 126;
        /// <summary>
        /// Created on the first DoPlay that has a VideoUrl. Being non-null marks that a video URI
        /// has been set: OnPause and OnBackPressed use it to decide whether to stop playback, and
        /// DoPlay uses it to resume rather than reload.
        /// </summary>
        protected MediaController _mediaController;
        /// <summary>
        /// Result handed to the caller on close or back. It starts as Canceled in OnCreate and
        /// becomes Ok once any like, favorite or delete is attempted.
        /// </summary>
        protected Result _result;
        /// <summary>
        /// Held in a field so the activity keeps a reference to the listener handed to the image
        /// loader while a download runs.
        /// </summary>
        protected DownloadMonitor _downloadMonitor;
        /// <summary>
        /// Set in OnPrepared. Until then OnLayoutChange skips the refit, because _videoWidth and
        /// _videoHeight are still zero.
        /// </summary>
        protected bool _mediaPlayerHasPrepared = false;
        protected int _videoWidth;
        protected int _videoHeight;
        /// <summary>
        /// Configuration orientation at the last layout replacement in AdjustAspectRatioFit. The
        /// first call compares against the field's default value.
        /// </summary>
        protected Orientation _recentOrientation;

        public MediaDetailActivity() : base("MediaDetailActivity") { }

        /// <summary>
        /// Route for a feed post; canDelete decides whether the delete control is shown.
        /// </summary>
        public static RouteInfo CreateRoute(FeedItem item, bool canDelete)
        {
            return RouteInfo.FromFeedItem(item, canDelete);
        }

        public static RouteInfo CreateRouteForVideo(FactionAsset item)
        {
            return RouteInfo.FromVideoAsset(item);
        }

        public static RouteInfo CreateRouteForPhoto(FactionAsset item)
        {
            return RouteInfo.FromPhotoAsset(item);
        }

        public static RouteInfo CreateRouteForUrlPhoto(string title, string url)
        {
            return RouteInfo.FromUrlPhoto(title, url);
        }

        /// <summary>
        /// Each of these properties calls GetControl on every access. They are usable only after
        /// SetContentView in OnCreate has inflated screen_media.
        /// </summary>
        protected TextView lblCreator { get { return this.GetControl<TextView>(Resource.Id.lblCreator); } }
        protected TextView btnLike { get { return this.GetControl<TextView>(Resource.Id.btnLike); } }
        protected TextView lblLikes { get { return this.GetControl<TextView>(Resource.Id.lblLikes); } }
        protected TextView btnFavorite { get { return this.GetControl<TextView>(Resource.Id.btnFavorite); } }
        protected TextView lblCaption { get { return this.GetControl<TextView>(Resource.Id.lblCaption); } }
        protected TextView lblComments { get { return this.GetControl<TextView>(Resource.Id.lblComments); } }
        protected TextView btnComments { get { return this.GetControl<TextView>(Resource.Id.btnComments); } }
        protected ImageView imgImage { get { return this.GetControl<ImageView>(Resource.Id.imgImage); } }
        protected TouchImageView imgImageTouch { get { return this.GetControl<TouchImageView>(Resource.Id.imgImageTouch); } }
        protected TextView btnDownload { get { return this.GetControl<TextView>(Resource.Id.btnDownload); } }
        protected TextView btnPlay { get { return this.GetControl<TextView>(Resource.Id.btnPlay); } }
        protected LinearLayout vwTopBar { get { return this.GetControl<LinearLayout>(Resource.Id.vwTopBar); } }
        protected LinearLayout vwBottomBar { get { return this.GetControl<LinearLayout>(Resource.Id.vwBottomBar); } }
        protected CoreVideoView vwVideoView { get { return this.GetControl<CoreVideoView>(Resource.Id.vwVideoView); } }
        protected TextView lblDelete { get { return this.GetControl<TextView>(Resource.Id.lblDelete); } }
        protected TextView btnClose { get { return this.GetControl<TextView>(Resource.Id.btnClose); } }
        protected RelativeLayout vwRoot { get { return this.GetControl<RelativeLayout>(Resource.Id.vwRoot); } }
        protected RelativeLayout vwVideoWrap { get { return this.GetControl<RelativeLayout>(Resource.Id.vwVideoWrap); } }

        /// <summary>
        /// Everything the screen shows and the flags that shape it, passed in by the caller. It is
        /// also changed in place as the user likes, favorites or plays.
        /// </summary>
        public class RouteInfo
        {
            public RouteInfo() { }

            /// <summary>
            /// When true, OnCreate removes the download button; BindData separately hides that
            /// button for any video.
            /// </summary>
            public bool DisableDownload { get; set; }
            /// <summary>
            /// When true, BindData hides the bottom bar, so asset and URL routes, which set it,
            /// show no like, comment or delete actions.
            /// </summary>
            public bool MediaOnly { get; set; }
            public FeedItem FeedItem { get; set; }
            public string Caption { get; set; }
            public string Title { get; set; }
            public bool Edited { get; set; }
            public bool IsVideo { get; set; }
            public string ImageUrl { get; set; }
            public string VideoUrl { get; set; }
            public bool Liked { get; set; }
            public bool Favorited { get; set; }
            public int Likes { get; set; }
            public int Comments { get; set; }
            /// <summary>
            /// Read only once in OnCreate, which then starts the screen with the bars hidden.
            /// </summary>
            public bool InitialModeIsolated { get; set; }
            public bool CanDelete { get; set; }
            /// <summary>
            /// DoPlay sets this to true; OnCreate starts playback for any video whatever its value.
            /// </summary>
            public bool AutoPlay { get; set; }

            /// <summary>
            /// Route for a faction video asset. It opens isolated, media-only and playing, with the
            /// medium thumbnail shown until the video is ready.
            /// </summary>
            public static RouteInfo FromVideoAsset(FactionAsset item)
            {
                var result = new RouteInfo
                {
                    Caption = string.Empty,
                    Title = item.title,
                    IsVideo = true,
                    CanDelete = false,
                    AutoPlay = true,
                    ImageUrl = item.thumb_medium_url,
                    VideoUrl = item.public_url,
                    InitialModeIsolated = true,
                    MediaOnly = true
                };

                //THAT HACK PART 1
                var faction = Container.TalrolioApp.GetAvailableFactions(false).FirstOrDefault(x => x.faction_id == item.faction_id);
                // The asset's faction is looked up by id. When none matches, DisableDownload keeps
                // its default of false and downloads stay allowed.
                if (faction != null)
                {
                    if (faction.config.disable_download_video_post) { result.DisableDownload = true; }
                }

                return result;
            }

            /// <summary>
            /// Route for a bare image URL with a title. No faction is known, so download is always
            /// disabled, and the screen opens isolated and media-only.
            /// </summary>
            public static RouteInfo FromUrlPhoto(string title, string url)
            {
                var result = new RouteInfo
                {
                    Caption = string.Empty,
                    Title = title,
                    IsVideo = false,
                    CanDelete = false,
                    AutoPlay = false,
                    ImageUrl = url,
                    InitialModeIsolated = true,
                    MediaOnly = true,
                    DisableDownload = true
                };
                return result;
            }

            /// <summary>
            /// Same as FromVideoAsset but for a photo: the large thumbnail is the displayed image,
            /// and the faction's photo-download setting decides DisableDownload.
            /// </summary>
            public static RouteInfo FromPhotoAsset(FactionAsset item)
            {
                var result = new RouteInfo
                {
                    Caption = string.Empty,
                    Title = item.title,
                    IsVideo = false,
                    CanDelete = false,
                    AutoPlay = false,
                    ImageUrl = item.thumb_large_url,
                    InitialModeIsolated = true,
                    MediaOnly = true,
                };

                //THAT HACK PART 1
                var faction = Container.TalrolioApp.GetAvailableFactions(false).FirstOrDefault(x => x.faction_id == item.faction_id);
                if (faction != null)
                {
                    if (faction.config.disable_download_photo_post) { result.DisableDownload = true; }
                }
                return result;
            }

            /// <summary>
            /// Route for a feed post, copying like, favorite and comment state so the bottom bar
            /// can show and change it. The bars start visible because InitialModeIsolated stays
            /// false.
            /// </summary>
            public static RouteInfo FromFeedItem(FeedItem item, bool canDelete)
            {
                var result = new RouteInfo
                {
                    FeedItem = item,
                    Caption = string.Empty,
                    Title = item.post.account_name,
                    IsVideo = item.post.video != null,
                    Liked = item.liked,
                    Likes = item.likes,
                    Favorited = item.saved,
                    Comments = item.comments,
                    CanDelete = canDelete
                };

                // Only the faction's video-download setting is consulted here, whatever the post
                // type.
                var faction = Container.TalrolioApp.GetAvailableFactions(false).FirstOrDefault(x => x.faction_id == item.faction_id);
                if (faction != null)
                {
                    if (faction.config.disable_download_video_post) { result.DisableDownload = true; }
                }

                // IsVideo above and VideoUrl here both come from post.video, so a video post
                // always gets both.
                if (item.post.video != null)
                {
                    result.ImageUrl = item.post.video.thumb_medium_url;
                    result.VideoUrl = item.post.video.public_url;
                }

                // This runs after the video branch, so a post carrying both a video and an image
                // shows the image's thumbnail. A post with neither leaves ImageUrl null.
                if (item.post.image != null)
                {
                    result.ImageUrl = item.post.image.thumb_medium_url;
                }

                return result;
            }
        }

        /// <summary>
        /// Route read in OnCreate. The action handlers change it in place, and BindData redraws
        /// from it.
        /// </summary>
        public RouteInfo Data { get; set; }

        /// <summary>
        /// Order matters here. Data must be read before BindData and DoPlay use it, and the player
        /// listeners are attached before DoPlay so OnPrepared reaches this activity.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            ExecuteMethod(nameof(OnCreate), delegate {
                base.OnCreate(savedInstanceState);

                this.Data = this.GetRoute<RouteInfo>();

                SetContentView(Resource.Layout.screen_media);

                //bottom bar
                btnFavorite.Click += this.lblBookmark_Click;
                btnDownload.Click += this.lblDownload_Click;
                lblDelete.Click += this.lblDelete_Click;
                lblComments.Click += this.lblComment_Click;
                btnComments.Click += this.lblComment_Click;
                lblLikes.Click += lblLike_Click;
                btnLike.Click += lblLike_Click;

                //top bar
                btnClose.Click += this.btnClose_Click;
                imgImage.Click += this.imgImage_Click;
                imgImageTouch.Click += this.imgImage_Click;
                btnPlay.Click += this.btnPlay_Click;

                // Starts as Canceled so that closing without any action reports no change to the
                // caller.
                this._result = Result.Canceled;

                // The button is removed here once; BindData later also hides it for any video.
                if (Data.DisableDownload)
                {
                    this.btnDownload.SetGone(true);
                }

                // These listeners route the player's info, error, prepare and completion events to
                // the handlers at the end of this class.
                this.vwVideoView.SetOnInfoListener(this);
                this.vwVideoView.SetOnErrorListener(this);
                this.vwVideoView.SetOnPreparedListener(this);
                this.vwVideoView.SetOnCompletionListener(this);
                this.vwVideoView.OnPlayingListener = this.OnPlaying;


                if (this.Data.IsVideo)
                {
                    this.vwVideoView.SetGone(false);
                }
                else
                {
                    this.vwVideoView.SetGone(true);
                }

                // Passing true loads the image as well. Later BindData calls from the toggles pass
                // nothing, so the picture is not reloaded.
                this.BindData(true);

                if (this.Data.InitialModeIsolated)
                {
                    this.SetIsolationMode(true);
                }

                // Video routes start playing immediately, regardless of AutoPlay.
                if (Data.IsVideo)
                {
                    DoPlay();
                }


                // Every layout change of the video view now calls OnLayoutChange, which refits
                // only after OnPrepared has recorded the video size.
                this.vwVideoView.AddOnLayoutChangeListener(this);
            });
        }

        protected override void OnPause()
        {
            ExecuteMethod(nameof(OnPause), delegate
            {
                base.OnPause();

                // A controller exists only after a video URI was set, so photo screens skip
                // stopping playback.
                if (this._mediaController != null)
                {
                    this.vwVideoView.StopPlayback();
                }
            });
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        public override void OnBackPressed()
        {
            ExecuteMethod(nameof(OnBackPressed), delegate
            {
                // The result is set before base.OnBackPressed finishes the activity, which is when
                // Android delivers it to the caller.
                this.SetResult(this._result);

                if (this._mediaController != null)
                {
                    this.vwVideoView.StopPlayback();
                }


                base.OnBackPressed();
                this.OverridePendingTransitionDefault();
            });
        }



        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            ExecuteMethod(nameof(OnRequestPermissionsResult), delegate {

                // Only the first grant result is checked. DoDownload requests ReadExternalStorage
                // first, so granting that permission retries the download; a denial does nothing.
                if (requestCode == _permissionRequest)
                {
                    if (grantResults[0] == Permission.Granted)
                    {
                        this.DoDownload();
                        return;
                    }
                }

            });
        }


        /// <summary>
        /// Copies Data into the views. With includeImage, the matching image view is cleared and
        /// loaded: routes with a VideoUrl use the plain image view, and all others use the zoomable
        /// touch view.
        /// </summary>
        protected void BindData(bool includeImage = false)
        {
            ExecuteMethod(nameof(BindData), delegate {

                // The bottom bar is hidden for media-only routes and shown for feed routes.
                this.vwBottomBar.SetGone(this.Data.MediaOnly);

                if (includeImage)
                {

                    if (!string.IsNullOrEmpty(this.Data.VideoUrl))
                    {
                        this.imgImageTouch.SetGone(true);
                        this.imgImage.SetGone(false);
                        // Clearing the bitmap first keeps an earlier picture from showing while
                        // the loader fetches the new one.
                        this.imgImage.SetImageBitmap(null);
                        Container.ImageLoader.DisplayImage(this.Data.ImageUrl, this.imgImage, Container.ImageLoaderDefaultOptions);
                    }
                    else
                    {
                        this.imgImageTouch.SetGone(false);
                        this.imgImage.SetGone(true);
                        this.imgImageTouch.SetImageBitmap(null);
                        Container.ImageLoader.DisplayImage(this.Data.ImageUrl, this.imgImageTouch, Container.ImageLoaderDefaultOptions);

                    }


                }

                this.lblCaption.Text = this.Data.Caption;
                this.lblCreator.Text = this.Data.Title;
                this.btnPlay.SetHidden(!this.Data.IsVideo);
                this.lblDelete.SetHidden(!this.Data.CanDelete);


                // Videos never show the download button, even when the route allows downloads;
                // DoDownload's video branch is reached only by calling it directly.
                if (this.Data.IsVideo)
                {
                    this.btnDownload.SetHidden(true);
                }

                // The liked and favorited states switch both the button's glyph and its colour:
                // green for liked, yellow for favorited, white otherwise.
                if (this.Data.Liked)
                {
                    this.btnLike.Text = "\uF004";
                    this.btnLike.SetTextColor(CoreAssumptions.COLOR_Green.ConvertHexToColor());
                }
                else
                {
                    this.btnLike.Text = "\uF08A";
                    this.btnLike.SetTextColor(Android.Graphics.Color.White);
                }

                if (this.Data.Favorited)
                {
                    this.btnFavorite.Text = "\uF02E";
                    this.btnFavorite.SetTextColor(CoreAssumptions.COLOR_Yellow.ConvertHexToColor());
                }
                else
                {
                    this.btnFavorite.Text = "\uF097";
                    this.btnFavorite.SetTextColor(Android.Graphics.Color.White);
                }

                // Counts go through ToShortCount and get a trailing space before they are shown.
                this.lblComments.Text = this.Data.Comments.ToShortCount() + " ";
                this.lblLikes.Text = this.Data.Likes.ToShortCount() + " ";
            });
        }

        /// <summary>
        /// The first call attaches a new MediaController and sets the URI, which starts
        /// preparation; OnPrepared then starts playback. Later calls, such as a tap after
        /// OnCompletion, restart the same player with Start. Routes without a VideoUrl are ignored.
        /// </summary>
        protected void DoPlay()
        {
            ExecuteMethod(nameof(DoPlay), delegate
            {
                if (!string.IsNullOrEmpty(this.Data.VideoUrl))
                {
                    this.Data.AutoPlay = true;

                    this.btnPlay.SetGone(true);
                    // Hides the bars as playback begins. OnPrepared and OnPlaying repeat this, and
                    // OnCompletion brings them back.
                    this.SetIsolationMode(true);

                    if (this._mediaController == null)
                    {
                        this._mediaController = new MediaController(this);
                        this._mediaController.SetMediaPlayer(this.vwVideoView);
                        this.vwVideoView.SetMediaController(this._mediaController);
                        this.vwVideoView.SetVideoURI(Android.Net.Uri.Parse(this.Data.VideoUrl));
                    }
                    else
                    {
                        this.vwVideoView.Start();
                    }
                }
            });
        }


        private void lblDownload_Click(object sender, EventArgs e)
        {
            this.DoDownload();
        }

        /// <summary>
        /// Only feed routes carry a FeedItem. Asset and URL routes hide the bottom bar, so the
        /// comment buttons are not reachable there.
        /// </summary>
        protected void NavigateToComments()
        {
            ExecuteMethod(nameof(NavigateToComments), delegate {
                var route = CommentsActivity.CreateRoute(this.Data.FeedItem);
                this.StartActivity<CommentsActivity, CommentsActivity.RouteInfo>(route, false, true, Resource.Animation.reverse_slidein_right, Resource.Animation.reverse_slideout_right);
            });
        }


        /// <summary>
        /// reason is the string chosen in OnDeleteReasonSelected. _result becomes Ok before the
        /// request, so the caller is told of a change even if deletion fails; the HUD shows
        /// progress, then success or the error message.
        /// </summary>
        protected void DoDelete(string reason)
        {
            ExecuteMethodAsync(nameof(DoDelete), async delegate {

                try
                {
                    this._result = Result.Ok;

                    HUD.Show(this, Container.TalrolioApp.GetLocalizedText(I18NToken.Deleting, "Deleting.."));

                    var result = await Container.TalrolioApp.FeedItemDeleteAsync(this.Data.FeedItem.faction_id, this.Data.FeedItem.feed_item_id, reason);
                    if (result.IsSuccess())
                    {
                        HUD.ShowSuccessWithStatus(this, Container.TalrolioApp.GetLocalizedText(I18NToken.SentForDeletion, "Item Queued for deletion. It will disappear in a few moments."), 2200);
                    }
                    else
                    {
                        HUD.ShowErrorWithStatus(this, result.GetMessage("Error Processing Request"), 1500);
                    }
                }
                catch (Exception ex)
                {
                    HUD.ShowErrorWithStatus(this, ex.Message, 1500);
                }
            });
        }


        /// <summary>
        /// Updates the like state optimistically and redraws before the server call, then undoes it
        /// on failure. Example: Liked false and Likes 5 become Liked true and Likes 6. If the call
        /// fails, Liked is still true, so Likes drops back to 5 and Liked returns to false.
        /// </summary>
        protected void DoToggleLike()
        {
            ExecuteMethodAsync(nameof(DoToggleLike), async delegate {

                this._result = Result.Ok;
                var data = this.Data;

                var newLike = !data.Liked;
                data.Liked = newLike;
                if (data.Liked)
                {
                    data.Likes += 1;
                }
                else
                {
                    data.Likes -= 1;
                }

                // Clamping at zero keeps an unlike on a count of 0 from showing a negative number.
                if (data.Likes < 0) { data.Likes = 0; }
                this.BindData();

                try
                {
                    // The request sends newLike, the state chosen at the tap, rather than
                    // re-reading Data after the redraw.
                    var result = await Container.TalrolioApp.FeedItemLikeUnSafeAsync(this.Data.FeedItem.faction_id, this.Data.FeedItem.feed_item_id, newLike);
                    if (result == null || !result.IsSuccess())
                    {
                        if (data.Liked)
                        {
                            data.Likes -= 1;
                        }
                        else
                        {
                            data.Likes += 1;
                        }

                        if (data.Likes < 0) { data.Likes = 0; }
                        data.Liked = !newLike;
                        this.BindData();

                        HUD.ShowErrorWithStatus(this, result.GetMessage("Error Processing Request"), 1500);
                    }

                }
                catch (Exception ex)
                {
                    // Same rollback as the failure branch above, applied when the call throws
                    // instead of returning an unsuccessful result.
                    if (data.Liked)
                    {
                        data.Likes -= 1;
                    }
                    else
                    {
                        data.Likes += 1;
                    }

                    if (data.Likes < 0) { data.Likes = 0; }
                    data.Liked = !newLike;
                    this.BindData();

                    HUD.ShowErrorWithStatus(this, ex.Message, 1500);
                }
            });
        }

        /// <summary>
        /// Same optimistic pattern as DoToggleLike, applied to the favorite flag, with no count to
        /// adjust.
        /// </summary>
        protected void DoToggleBookMark()
        {
            ExecuteMethodAsync(nameof(DoToggleBookMark), async delegate {
                this._result = Result.Ok;
                var data = this.Data;

                var newSaved = !data.Favorited;
                data.Favorited = newSaved;
                this.BindData();

                try
                {
                    var result = await Container.TalrolioApp.FeedItemFavoriteUnSafeAsync(this.Data.FeedItem.faction_id, this.Data.FeedItem.feed_item_id, newSaved);
                    if (result == null || !result.IsSuccess())
                    {
                        data.Favorited = !newSaved;
                        this.BindData();

                        HUD.ShowErrorWithStatus(this, result.GetMessage("Error Processing Request"), 1500);
                    }

                }
                catch (Exception ex)
                {
                    data.Favorited = !data.Favorited;
                    this.BindData();

                    HUD.ShowErrorWithStatus(this, ex.Message, 1500);
                }
            });
        }

        /// <summary>
        /// Videos are handed to another app through an ACTION_VIEW intent. Photos are saved to the
        /// device image store once storage permission is granted: feed image posts use the large
        /// thumbnail, and other photos fall back to ImageUrl.
        /// </summary>
        protected void DoDownload()
        {
            ExecuteMethod(nameof(DoDownload), delegate
            {
                var imageToDownload = (string)null;

                //HACK BECAUSE ANDROID CANT HANDLE SCALING
                if (this.Data.FeedItem != null && this.Data.FeedItem.post != null)
                {
                    switch (this.Data.FeedItem.post.type)
                    {
                        case PostType.Image:
                            imageToDownload = this.Data.FeedItem.post.image.thumb_large_url;
                            break;
                    }
                }

                if (Data.IsVideo)
                {
                    var url = Data.VideoUrl;
                    if (!url.ToLower().Contains("://") && url.ToLower().Contains(":\\"))
                    {
                        url = "http://" + url;
                    }

                    var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(url));
                    this.StartActivity(intent);
                }
                else
                {

                    if (string.IsNullOrEmpty(imageToDownload))
                    {
                        imageToDownload = Data.ImageUrl;
                    }

                    // If either storage permission is missing, both are requested and nothing is
                    // downloaded in this pass. On a grant, OnRequestPermissionsResult calls
                    // DoDownload again.
                    if (CheckCallingOrSelfPermission(Manifest.Permission.WriteExternalStorage) != Permission.Granted || CheckCallingOrSelfPermission(Manifest.Permission.ReadExternalStorage) != Permission.Granted)
                    {
                        ActivityCompat.RequestPermissions(this, new[] { Manifest.Permission.ReadExternalStorage, Manifest.Permission.WriteExternalStorage }, this._permissionRequest);
                    }
                    else
                    {

                        var text = Container.TalrolioApp.GetLocalizedText(I18NToken.DownloadingPhotoText, "Download has started. Once completed it will appear in your photo album.");
                        // The toast appears before loading starts, so it shows even if the
                        // download later fails; a failure brings a second toast from
                        // DownloadMonitor.
                        HUD.ShowToast(this, text);

                        //self thread.
                        Task.Run(delegate
                        {
                            // The loader call runs on a thread-pool task. Its callbacks go to
                            // DownloadMonitor, whose completion handler moves the save back to the
                            // main thread.
                            this.ExecuteMethod("DoDownload.Internal", delegate
                            {
                                this._downloadMonitor = new DownloadMonitor(this);
                                Container.ImageLoader.LoadImage(imageToDownload, this._downloadMonitor);
                            });
                        });
                    }
                }

            });
        }

        protected void ToggleIsolation()
        {
            this.SetIsolationMode();
        }

        /// <summary>
        /// With no value the mode toggles; with a value it is forced. The bars animate only when
        /// the mode actually changes; otherwise their alpha is set directly. Example: already
        /// isolated and called with true gives animate false, so both bars are set to alpha 0 again
        /// without a fade.
        /// </summary>
        protected void SetIsolationMode(bool? value = null)
        {
            this.ExecuteMethod(nameof(SetIsolationMode), delegate
            {

                var isolated = !this._isolationMode;
                if (value.HasValue) { isolated = value.Value; }
                var animate = !(this._isolationMode == isolated);
                this._isolationMode = isolated;

                if (isolated)
                {
                    this.HideBars(animate);
                }
                else
                {
                    this.ShowBars(animate);
                }

                this._isolationMode = isolated;
            });
        }

        /// <summary>
        /// Fades both bars to full opacity with linear interpolation, or sets alpha 1 at once.
        /// Because only alpha changes, the bars keep their place in the layout while hidden.
        /// </summary>
        protected void ShowBars(bool animate)
        {
            ExecuteMethod(nameof(ShowBars), delegate
            {
                if (animate)
                {
                    {
                        // Both bars fade back in.
                        var topAnimator = new DroidAnimator(this.vwTopBar).Begin().SetDefaultDuration(0.25).SetDefaultInterpolation(AnimationInterpolation.Linear).FadeTo(null, 1).Commit();
                        var bottomAnimator = new DroidAnimator(this.vwBottomBar).Begin().SetDefaultDuration(0.25).SetDefaultInterpolation(AnimationInterpolation.Linear).FadeTo(null, 1).Commit();

                        topAnimator.Start();
                        bottomAnimator.Start();
                    }
                }
                else
                {
                    this.vwTopBar.Alpha = 1;
                    this.vwBottomBar.Alpha = 1;
                }
            });
        }

        /// <summary>
        /// Mirror of ShowBars, taking both bars to alpha 0.
        /// </summary>
        protected void HideBars(bool animate)
        {
            ExecuteMethod(nameof(HideBars), delegate
            {
                if (animate)
                {
                    {
                        var topAnimator = new DroidAnimator(this.vwTopBar).Begin().SetDefaultDuration(0.25).SetDefaultInterpolation(AnimationInterpolation.Linear).FadeTo(null, 0).Commit();
                        var bottomAnimator = new DroidAnimator(this.vwBottomBar).Begin().SetDefaultDuration(0.25).SetDefaultInterpolation(AnimationInterpolation.Linear).FadeTo(null, 0).Commit();

                        topAnimator.Start();
                        bottomAnimator.Start();
                    }
                }
                else
                {
                    this.vwTopBar.Alpha = 0;
                    this.vwBottomBar.Alpha = 0;
                }
            });
        }

        /// <summary>
        /// Fits the video inside vwRoot while keeping its shape. aspectRatio is height over width:
        /// when the root is taller than the scaled height, the video fills the width; otherwise it
        /// fills the height. Example: a 1080 by 1920 root and a 1920 by 1080 video give ratio
        /// 0.5625 and a 1080 by 607 window, so width becomes MatchParent and height WrapContent.
        /// </summary>
        protected void AdjustAspectRatioFit(int videoWidth, int videoHeight)
        {
            ExecuteMethod(nameof(AdjustAspectRatioFit), delegate
            {
                int width = this.vwRoot.Width;
                int height = this.vwRoot.Height;

                double aspectRatio = (double)videoHeight / videoWidth;

                int videoWindowWidth;
                int videoWindowHeight;

                if (height > (int)(width * aspectRatio))
                {
                    videoWindowWidth = width;
                    videoWindowHeight = (int)(width * aspectRatio);
                }
                else
                {
                    // Example for this branch: a 1920 by 1080 root and a 720 by 1280 video give a
                    // ratio of about 1.78. Since 1080 is not above 3413, the window is 607 by
                    // 1080, and the height becomes MatchParent.
                    videoWindowWidth = (int)(height / aspectRatio);
                    videoWindowHeight = height;
                }

                // fix up our aspect ratio.
                var params1 = vwVideoView.LayoutParameters as RelativeLayout.LayoutParams;
                // The layout is replaced only on an orientation change or when the window switches
                // between landscape and portrait shape. RequestLayout triggers OnLayoutChange,
                // which calls back into this method, and without this check every pass would
                // relayout again.
                if (this._recentOrientation != this.Resources.Configuration.Orientation || (params1.Width == ViewGroup.LayoutParams.MatchParent) != (videoWindowWidth > videoWindowHeight))
                {
                    this._recentOrientation = this.Resources.Configuration.Orientation;
                    // Copying params1 keeps its RelativeLayout rules and margins; only the width
                    // and height are replaced below.
                    var newLayoutParams = new RelativeLayout.LayoutParams(params1);
                    if (videoWindowWidth > videoWindowHeight)
                    {
                        newLayoutParams.Width = ViewGroup.LayoutParams.MatchParent;
                        newLayoutParams.Height = ViewGroup.LayoutParams.WrapContent;
                    }
                    else
                    {
                        newLayoutParams.Width = ViewGroup.LayoutParams.WrapContent;
                        newLayoutParams.Height = ViewGroup.LayoutParams.MatchParent;
                    }

                    this.vwVideoView.LayoutParameters = newLayoutParams;
                    this.vwVideoView.RequestLayout();
                }
            });
        }

        /// <summary>
        /// Builds a popup of delete reasons with localized titles, anchored to the delete label.
        /// The post's own author sees only the general delete; the spam and inappropriate entries
        /// stay for any other user shown the delete control.
        /// </summary>
        protected void PromptDelete()
        {
            ExecuteMethod(nameof(PromptDelete), delegate {
                PopupMenu menu = new PopupMenu(this, lblDelete);
                menu.Inflate(Resource.Menu.delete_types);
                menu.Menu.FindItem(Resource.Id.delete_popup_general).SetTitle(Container.TalrolioApp.GetLocalizedText(I18NToken.Delete, "Delete"));
                menu.Menu.FindItem(Resource.Id.delete_popup_spam).SetTitle(Container.TalrolioApp.GetLocalizedText(I18NToken.Delete_Spam, "Delete Spam"));
                menu.Menu.FindItem(Resource.Id.delete_popup_oop).SetTitle(Container.TalrolioApp.GetLocalizedText(I18NToken.Delete_Inappropriate, "Delete Inappropriate Content"));

                if (this.Data.FeedItem.post.account_id == Container.TalrolioApp.CurrentAccount.account_id)
                {
                    menu.Menu.RemoveItem(Resource.Id.delete_popup_spam);
                    menu.Menu.RemoveItem(Resource.Id.delete_popup_oop);
                }

                menu.MenuItemClick += OnDeleteReasonSelected;
                menu.Show();
            });

        }


        /// <summary>
        /// Maps the chosen menu item to the reason string DoDelete sends; any other item does
        /// nothing.
        /// </summary>
        protected void OnDeleteReasonSelected(object sender, PopupMenu.MenuItemClickEventArgs args)
        {
            ExecuteMethod(nameof(OnDeleteReasonSelected), delegate
            {
                if (args.Item.ItemId == Resource.Id.delete_popup_general)
                {
                    DoDelete("other");
                }
                else if (args.Item.ItemId == Resource.Id.delete_popup_spam)
                {
                    DoDelete("spam");
                }
                else if (args.Item.ItemId == Resource.Id.delete_popup_oop)
                {
                    DoDelete("out_of_place");
                }

            });
        }

        private void lblDelete_Click(object sender, EventArgs e)
        {
            PromptDelete();
        }

        /// <summary>
        /// Same result handoff as OnBackPressed, without stopping playback here; OnPause stops it
        /// as the activity finishes.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.ExecuteMethod("btnClose_Click", () =>
            {
                this.SetResult(this._result);
                this.FinishWithAnimation();
            });
        }

        private void lblComment_Click(object sender, EventArgs e)
        {
            this.NavigateToComments();
        }

        private void lblLike_Click(object sender, EventArgs e)
        {
            this.DoToggleLike();
        }

        private void lblBookmark_Click(object sender, EventArgs e)
        {
            this.DoToggleBookMark();
        }

        /// <summary>
        /// Photo taps toggle the bars; on video routes the bars follow the play state instead.
        /// </summary>
        private void imgImage_Click(object sender, EventArgs e)
        {
            if (!this.Data.IsVideo)
            {
                this.ToggleIsolation();
            }
        }

        private void btnPlay_Click(object sender, EventArgs e)
        {
            this.DoPlay();
        }

        /// <summary>
        /// Logs every info event and returns true to mark it handled.
        /// </summary>
        public bool OnInfo(MediaPlayer mp, MediaInfo what, int extra)
        {
            LogTrace("INFO:>>>>>>> " + what);

            return true;
        }

        /// <summary>
        /// Records the video size for later refits, selects crop scaling, fits the view, hides the
        /// play button and bars, then starts playback. DoPlay itself never calls Start on the first
        /// play, so playback depends on this handler.
        /// </summary>
        public void OnPrepared(MediaPlayer mediaPlayer)
        {
            ExecuteMethod(nameof(OnPrepared), delegate {
                LogTrace(nameof(OnPrepared));

                this._mediaPlayerHasPrepared = true;
                this._videoHeight = mediaPlayer.VideoHeight;
                this._videoWidth = mediaPlayer.VideoWidth;

                mediaPlayer.SetVideoScalingMode(VideoScalingMode.ScaleToFitWithCropping);
                AdjustAspectRatioFit(mediaPlayer.VideoWidth, mediaPlayer.VideoHeight);

                this.btnPlay.SetGone(true);
                this.SetIsolationMode(true);
                mediaPlayer.Start();
            });
        }

        /// <summary>
        /// Returning true marks the error as handled, so the player does not go on to call
        /// OnCompletion.
        /// </summary>
        public bool OnError(MediaPlayer mp, MediaError what, int extra)
        {
            return ExecuteFunction<bool>(nameof(OnError), delegate
            {
                HUD.ShowToast(this, "Error loading video");
                return true;
            });
        }

        /// <summary>
        /// Restores the play button and bars and hides the controller overlay; a later play tap
        /// resumes through DoPlay's Start branch.
        /// </summary>
        public void OnCompletion(MediaPlayer mp)
        {
            ExecuteMethod(nameof(OnCompletion), delegate
            {
                LogTrace(nameof(OnCompletion));
                this.btnPlay.SetGone(false);
                this.SetIsolationMode(false);
                this._mediaController.Hide();
            });
        }

        /// <summary>
        /// Callback from CoreVideoView, wired in OnCreate. While playing, the button is removed and
        /// the bars hidden; when playback stops, both come back.
        /// </summary>
        public void OnPlaying(bool playing)
        {
            ExecuteMethod(nameof(OnPlaying), delegate
            {
                this.btnPlay.SetGone(playing);
                this.SetIsolationMode(playing);
            });
        }


        /// <summary>
        /// Refits on each layout change of the video view once the size is known.
        /// AdjustAspectRatioFit's own check keeps the RequestLayout it issues from looping back
        /// here forever.
        /// </summary>
        public void OnLayoutChange(View view, int left, int top, int right, int bottom, int oldLeft, int oldTop, int oldRight, int oldBottom)
        {
            ExecuteMethod(nameof(OnLayoutChange), delegate {
                if (_mediaPlayerHasPrepared)
                {
                    this.AdjustAspectRatioFit(_videoWidth, _videoHeight);
                }
            });
        }

        /// <summary>
        /// Image loader listener that saves a downloaded photo to the device image store; only the
        /// failure and completion callbacks act.
        /// </summary>
        public class DownloadMonitor : Java.Lang.Object, IImageLoadingListener
        {
            protected MediaDetailActivity _activity;

            public DownloadMonitor(MediaDetailActivity activity)
            {
                _activity = activity;
            }

            public void OnLoadingFailed(string url, View p1, FailReason p2)
            {
                // A failed load shows a localized toast and saves nothing.
                HUD.ShowToast(_activity, Container.TalrolioApp.GetLocalizedText(I18NToken.ImageFailed, "Error downloading photo. :( "));
            }

            /// <summary>
            /// The insert is posted to the main thread. The URL's file name, such as b.jpg for a
            /// URL ending in /photos/b.jpg, serves as both the title and the description.
            /// </summary>
            public void OnLoadingComplete(string url, View p1, Bitmap bitmap)
            {
                //massive UI issue here, we tried from a thread.
                _activity.ExecuteMethodOnMainThread(nameof(OnLoadingComplete), delegate
                {
                    Android.Provider.MediaStore.Images.Media.InsertImage(
                        _activity.ContentResolver,
                         bitmap,
                         System.IO.Path.GetFileName(url),
                         System.IO.Path.GetFileName(url));
                });
            }

            public void OnLoadingCancelled(string url, View p1)
            {
            }

            public void OnLoadingStarted(string url, View p1)
            {
            }
        }
    }
}
