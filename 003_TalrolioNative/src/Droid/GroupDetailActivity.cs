/*
 * Shows a group's activity list within a faction and lets the user add text posts, photos and
 * videos to it. OnCreate reads the route built by CreateRoute, creates a GroupDetailViewModel,
 * inflates the layout and starts the view model, which calls back into BindData, AddData and
 * OnDataRefreshing; those rebuild the list adapter from ViewModel.Data. Photo and video buttons go
 * through a source dialog, a permission check and the Plugin.Media picker, and photos are
 * re-encoded to a temporary JPEG before MediaUploadConfirmActivity opens. Upload progress shows in
 * a lazily built top-right icon, kept current by SyncUploads and by uploader toast events that
 * OnResume subscribes to and OnPause drops.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Talrolio.SDK.Models;
using Android.Widget;
using Plugin.Media;
using Plugin.Media.Abstractions;
using System.Net.Http;
using Newtonsoft.Json;
using Plugin.CurrentActivity;
using Android.Graphics;
using Android.Media;
using Talrolio.Native.Services.MediaUploader;
using System.ComponentModel;
using AndroidX.Core.App;
using System.IO;
using Android.Database;
using Android.Provider;
using Talrolio.Droid;
using Talrolio.Native.Core;
using Android.Views.Animations;
using Intent = Android.Content.Intent;

namespace Talrolio.Native.Droid
{
	[Activity(Theme = "@style/Theme.Talrolio", Label = "Social Talrolio", ScreenOrientation = ScreenOrientation.Portrait)]
	public class GroupDetailActivity : BaseActivity, IDataListViewModelView<GroupItem>, IViewModelView, IFactionView, IListAdapterHost, IFeedHost, IBulletinHost
	{
        /// <summary>
        /// Payload read back in OnCreate through GetRoute. Both members must be set: OnCreate reads
        /// the group id and name from Group, and the FactionPublic property returns Faction.
        /// </summary>
        public class RouteInfo
        {
			public GroupMember Group { get; set;  }
			public FactionPublic Faction { get; set; }
        }

        /// <summary>
        /// Spinning glyph layered over _lblUpload. It shows while the bound toast is below 100
        /// percent and is hidden otherwise. These three upload fields stay null until
        /// EnsureUploadIcon first runs, and SyncUploads calls that only when there are active
        /// requests.
        /// </summary>
        protected CoreTextView _lblUploadRotater;
        protected CoreTextView _lblUpload;
        protected RelativeLayout _vwUpload;
		/// <summary>
		/// Toast whose PropertyChanged this activity listens to. UploaderToast_Changed unsubscribes
		/// the previous toast before replacing it, so at most one bound toast feeds
		/// _boundToast_PropertyChanged.
		/// </summary>
		UploadToast _boundToast;

        /// <summary>
        /// Request codes must differ from each other and from EditTextActivity.EDIT_REQUEST, which EditPost uses, so that
        /// each result is handled by the right branch.
        /// </summary>
        private int _mediaDetailRequestCode = 323;
        /// <summary>
        /// Request code for MediaUploadConfirmActivity, shared by the text, photo and video flows.
        /// OnActivityResult has no branch for it, so the upload icon follows these uploads through
        /// SyncUploads and the toast events.
        /// </summary>
        private int _mediaPickerConfirmRequestCode = 59;
		/// <summary>
		/// Permission request codes. OnRequestPermissionsResult uses them to tell whether to reopen
		/// the photo dialog or the video dialog after access is granted.
		/// </summary>
		int _permissionRequestPhoto = 126;
		int _permissionRequestVideo = 127;

		/// <summary>
		/// Builds the RouteInfo a caller passes when starting this activity. Nothing is checked
		/// here, so a null group only fails later, in OnCreate.
		/// </summary>
		public static RouteInfo CreateRoute(FactionPublic faction, GroupMember group)
		{
			RouteInfo route = new RouteInfo();
            route.Faction = faction;
			route.Group = group;
			return route;
		}

		/// <summary>
		/// Each view accessor in this group calls GetControl on every access. None of them can be
		/// used before SetContentView has run in OnCreate.
		/// </summary>
		protected RelativeLayout vwTopRightIcon 
		{
			get {
				return GetControl<RelativeLayout>(Resource.Id.vwTopRightIcon);
			} 
		}
        protected TextView lblHeader
        {
			get {
				return GetControl<TextView>(Resource.Id.lblHeader);
			}
        }

		protected ListView lvData
		{
			get {
				return GetControl<ListView>(Resource.Id.lvData);
			}
		}

		protected Native.Droid.Core.Controls.CoreSwipeRefreshLayout srlRefresh
        {
			get 
            {
				return GetControl<Native.Droid.Core.Controls.CoreSwipeRefreshLayout>(Resource.Id.srlRefresh);
			}
		}

		protected TextView btnClose
        {
			get 
            {
				return GetControl<TextView>(Resource.Id.btnClose);
			}
		}

        protected TextView lblPhoto
        {
            get
            {
                return GetControl<TextView>(Resource.Id.lblPhoto);
            }
        }

        protected TextView lblPhotoIcon
        {
            get
            {
                return GetControl<TextView>(Resource.Id.lblPhotoIcon);
            }
        }

        protected LinearLayout vwPhoto
        {
            get
            {
                return GetControl<LinearLayout>(Resource.Id.vwPhoto);
            }
        }

        protected TextView lblVideo
        {
            get
            {
                return GetControl<TextView>(Resource.Id.lblVideo);
            }
        }

        protected TextView lblVideoIcon
        {
            get
            {
                return GetControl<TextView>(Resource.Id.lblVideoIcon);
            }
        }

        protected LinearLayout vwVideo
        {
            get
            {
                return GetControl<LinearLayout>(Resource.Id.vwVideo);
            }
        }

        protected TextView lblPost
        {
            get
            {
                return GetControl<TextView>(Resource.Id.lblPost);
            }
        }

        protected TextView lblPostIcon
        {
            get
            {
                return GetControl<TextView>(Resource.Id.lblPostIcon);
            }
        }

        protected LinearLayout vwPost
        {
            get
            {
                return GetControl<LinearLayout>(Resource.Id.vwPost);
            }
        }

        /// <summary>
        /// Valid only once OnCreate has set Route.
        /// </summary>
        public FactionPublic FactionPublic
        {
            get { return this.Route.Faction; }
        }

        /// <summary>
        /// Explicit IListAdapterHost member that hands cells the same adapter BindData or AddData
        /// creates. It is null until the first of those calls.
        /// </summary>
        ArrayAdapter IListAdapterHost.ListAdapter
        {
            get { return this.ListAdapter; }
        }

        public RouteInfo Route { get; set; }
        public GroupDetailViewModel ViewModel { get; set; }
        public CoreArrayAdapter<GroupItem> ListAdapter { get; set; }

        public GroupDetailActivity() : base("GroupDetailActivity")
		{
		}

		/// <summary>
		/// The route must be read before the view model is built, because the view model takes its
		/// faction, group id and group name from it. Start runs last, so the list, the refresh
		/// layout and the click handlers already exist when the view model begins pushing data back
		/// through BindData.
		/// </summary>
		protected override void OnCreate(Bundle savedInstanceState)
		{			
			ExecuteMethod("OnCreate", delegate {
				base.OnCreate(savedInstanceState);

				this.Route = this.GetRoute<RouteInfo>();
                this.ViewModel = new GroupDetailViewModel(this, this.Route.Faction, this.Route.Group.group_id, Route.Group.group_name);

                // Infinite scroll is set up once the layout is inflated, since the srlRefresh and
                // lvData getters look their views up in it.
                this.SetContentView(Resource.Layout.GroupDetail);
                this.InitializeInfiniteScroll(this.ViewModel, srlRefresh, lvData);

				// Wire up events
				btnClose.Click += btnClose_Click;

                lblHeader.Text = this.ViewModel.Text_Title;
                lblPost.Text = this.ViewModel.Text_AddPost;
                lblPhoto.Text = this.ViewModel.Text_AddPhoto;
                lblVideo.Text = this.ViewModel.Text_AddVideo;

                this.vwPost.Click += vwAddPost_Click;
                this.vwPhoto.Click += vwAddPhoto_Click;
                this.vwVideo.Click += vwAddVideo_Click;

                // A swipe gesture calls RefreshLayout_RefreshRequested, which asks the view model
                // to reload.
                this.srlRefresh.OnRefreshRequested = RefreshLayout_RefreshRequested;
                this.ViewModel.Start();
			});
		}

		protected override void OnResume()
		{
			ExecuteMethod("OnResume", delegate {
				base.OnResume();

                // Runs on every return to this screen, including after the pickers and the confirm
                // screen close.
                this.ViewModel.OnAppear();

                IMediaUploader uploader = Container.MediaUploader.Invoke();
                if (uploader != null)
                {
                    // Removing the handler before adding it keeps exactly one subscription even if
                    // OnResume repeats without a matching OnPause. Removing a handler that is not
                    // registered from a C# event does nothing.
                    uploader.ToastChanged -= UploaderToast_Changed;
                    uploader.ToastChanged += UploaderToast_Changed;
                }
                // Re-reads the active requests, so the icon reflects uploads that progressed or
                // finished while the activity was paused.
                this.SyncUploads();
            }); 
		}

		protected override void OnPause()
		{
			ExecuteMethod("OnPause", delegate
            {

                // Unsubscribing before base.OnPause keeps uploader toast events from reaching a
                // paused activity. The PropertyChanged subscription on _boundToast is left in
                // place.
                IMediaUploader uploader = Container.MediaUploader.Invoke();
                if (uploader != null)
                {
                    uploader.ToastChanged -= UploaderToast_Changed;
                }

                base.OnPause();
            }); 
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
		}

		/// <summary>
		/// Any result other than Ok is ignored, so a cancelled edit or upload leaves the list
		/// untouched. A media-detail result only redraws the current rows. An EditTextActivity
		/// result carries the edited or deleted FeedItem as a JSON extra.
		/// </summary>
		protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
			ExecuteMethod("OnActivityResult", () => 
			{
				base.OnActivityResult(requestCode, resultCode, data);

				if (resultCode != Result.Ok)
                {
					return;
				}

                if (requestCode == _mediaDetailRequestCode)
                {
                    this.ListAdapter.NotifyDataSetChanged();
                }

				// EditTextActivity.EDIT_REQUEST is the request code EditPost starts EditTextActivity with.
				if (requestCode == EditTextActivity.EDIT_REQUEST)
				{
					if (data != null)
					{
                        // post
                        var updatedFeedItem = data.GetExtraJsonObject<FeedItem>("eta_updated");
                        // Rows are matched on feed_item_id, and only the matching row's post is
                        // replaced. When no row matches, the adapter is still rebound with the
                        // unchanged data.
                        if (updatedFeedItem != null)
                        {
							var item = this.ViewModel.Data.FirstOrDefault(x => x.activity != null && x.activity.feeditem != null && x.activity.feeditem.feed_item_id == updatedFeedItem.feed_item_id);
                            if (item != null)
                            {
                                item.activity.feeditem.post = updatedFeedItem.post;
                            }

                            this.ListAdapter.ReplaceData(this.ViewModel.Data);
                            this.ListAdapter.NotifyDataSetChanged();
                        }

                        // One intent can carry both extras. The update is applied first and the
                        // deletion second, and each is followed by its own adapter rebind.
                        var deletedFeedItem = data.GetExtraJsonObject<FeedItem>("eta_deleted");
                        if (deletedFeedItem != null)
                        {
                            var item = this.ViewModel.Data.FirstOrDefault(x => x.activity != null && x.activity.feeditem != null && x.activity.feeditem.feed_item_id == deletedFeedItem.feed_item_id);
                            if (item != null)
                            {
								// The row is removed from ViewModel.Data itself, and ReplaceData
								// then hands that list to the adapter.
								this.ViewModel.Data.Remove(item);
							}

							this.ListAdapter.ReplaceData(this.ViewModel.Data);
							this.ListAdapter.NotifyDataSetChanged();
						}
                    }
                }
			});
		}

		/// <summary>
		/// Only grantResults[0] is read, and that is the Camera permission because both request
		/// calls list it first. Example: with Camera granted and storage denied, the dialog
		/// reopens, and OnImageSourcePicked finds storage missing and requests all three again. An
		/// empty result array does nothing.
		/// </summary>
		public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
		{
			ExecuteMethod("OnRequestPermissionsResult", () => 
			{
				if (requestCode == _permissionRequestPhoto)
				{
					if (grantResults.Length > 0 && grantResults[0] == Permission.Granted)
					{
						ExecuteMethodOnMainThread("OnRequestPermissionsResult", () => 
						{
							ShowImagePicker();
						});
					}
				}

				if (requestCode == _permissionRequestVideo)
				{
					if (grantResults.Length > 0 && grantResults[0] == Permission.Granted)
					{
						ExecuteMethodOnMainThread("OnRequestPermissionsResult", () => 
						{
							ShowVideoPicker();
						});
					}
				}
			});
		}

		public override void OnBackPressed()
		{
			base.OnBackPressed();
			// The slide transition is applied after the default back handling, and it matches the
			// one btnClose_Click uses.
			this.OverridePendingTransitionDefault(Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
		}

		/// <summary>
		/// The view model calls this, and the work is moved to the main thread because it touches
		/// the ListView. The first call creates the adapter over ViewModel.Data with CellCreate and
		/// CellGetType and attaches it to lvData. Later calls give the existing adapter the current
		/// ViewModel.Data and redraw it.
		/// </summary>
		public void BindData(Boolean live_data, List<GroupItem> data)
        {
			ExecuteMethodOnMainThread("BindData", delegate
            {
				if (this.ListAdapter == null)
				{
					this.ListAdapter = new CoreArrayAdapter<GroupItem>(this, this, this.ViewModel.Data, this.CellCreate, this.CellGetType);
					this.lvData.Adapter = this.ListAdapter;
				} else
                {
					this.ListAdapter.ReplaceData(this.ViewModel.Data);
					this.ListAdapter.NotifyDataSetChanged();
				}

			});
		}

        /// <summary>
        /// Does the same as BindData: it creates the adapter, or rebinds the whole of
        /// ViewModel.Data. A row appears only once it is in ViewModel.Data.
        /// </summary>
        public void AddData(List<GroupItem> data)
        {
			ExecuteMethodOnMainThread("AddData", delegate
			{
				if (this.ListAdapter == null)
				{
					this.ListAdapter = new CoreArrayAdapter<GroupItem>(this, this, this.ViewModel.Data, this.CellCreate, this.CellGetType);
					this.lvData.Adapter = this.ListAdapter;
				}
				else
				{
					this.ListAdapter.ReplaceData(this.ViewModel.Data);
					this.ListAdapter.NotifyDataSetChanged();
				}

			});
		}

        /// <summary>
        /// Shows or hides the swipe-refresh spinner as the view model reports. The change is made
        /// on the main thread because it alters a view.
        /// </summary>
        public void OnDataRefreshing(Boolean refreshing)
        {
            ExecuteMethodOnMainThread("OnDataRefreshing", delegate
            {
                this.srlRefresh.Refreshing = refreshing;
            });
        }

        public void OnDataGettingMore(Boolean gettingMore)
        {
        }

        /// <summary>
        /// Picks the cell for a row from its ui_token, and unknown tokens fall back to the text
        /// cell. Only the feed cell receives state, the view model's IsManager flag. Each branch
        /// must stay paired with CellGetType; for example, "feed" gives CellFeedPhotoGroupShim in
        /// both methods.
        /// </summary>
        private CoreCell<GroupItem> CellCreate(int position, View convertView, ViewGroup parent)
        {
			return ExecuteFunction<CoreCell<GroupItem>>("CellCreate", delegate
			{
				var item = this.ViewModel.Data[position];

				switch (item.ui_token)
				{
                    case "bulletin":
						return new CellBulletinResponseGroupShim();
                    case "feed":
						return new CellFeedPhotoGroupShim(this.ViewModel.IsManager);
                    case "form":
						return new CellFormGroupShim();
                    case "text":
						return new CellGroupText();
				}

				return new CellGroupText();
			});
		}

		/// <summary>
		/// Uses the same token switch as CellCreate to report the cell type for a position. A token
		/// added to one switch but not the other would make the two disagree about which cell class
		/// a row uses.
		/// </summary>
		private Type CellGetType(int position)
        {
			return ExecuteFunction<Type>("CellGetType", delegate
			{
				var item = this.ViewModel.Data[position];

				switch (item.ui_token)
				{
                    case "bulletin":
						return typeof(CellBulletinResponseGroupShim);
                    case "feed":
                        return typeof(CellFeedPhotoGroupShim);
                    case "form":
						return typeof(CellFormGroupShim);
                    case "text":
						return typeof(CellGroupText);
				}

				return typeof(CellGroupText);
			});
		}

        /// <summary>
        /// Opens EditTextActivity on the post body, with the feed item attached, so item.post must
        /// not be null. The result comes back as the eta_updated or eta_deleted extra.
        /// </summary>
        public void EditPost(FeedItem item)
        {
            ExecuteMethod("EditPost", delegate
            {
                EditTextActivity.RouteInfo route = EditTextActivity.CreateRoute(EditTextActivity.RouteInfo.EditEntity.Post, false, item.post.body, item);
                this.StartActivityForResult<EditTextActivity, EditTextActivity.RouteInfo>(route, EditTextActivity.EDIT_REQUEST, true, Resource.Animation.slide_in_down, Resource.Animation.slide_out_down);
            });
        }

        /// <summary>
        /// With active requests, it builds the icon if needed, colours it, stops the spinner when
        /// every request has failed, binds to the uploader's current toast if none is bound, and
        /// attaches the icon if it has no parent. With no active requests, it detaches the icon and
        /// stops the spinner.
        /// </summary>
        public void SyncUploads()
        {
			ExecuteMethodOnMainThread("SyncUploads", delegate
			{
				var requests = this.ViewModel.GetActiveUploadRequests();
                if (requests.Count > 0)
                {
					this.EnsureUploadIcon();
					// Counts the requests whose Succeeded is explicitly false; a null Succeeded is
					// not counted. Example: false, null and true give 1, so the glyph turns red,
					// and the spinner is left alone because 1 is not 3.
					int completeCount = requests.Where(x => x.Succeeded.HasValue && x.Succeeded.Value == false).Count();
					if (completeCount > 0)
					{
						_lblUpload.SetTextColor(CoreAssumptions.COLOR_Red.ConvertHexToColor());
					} else
					{
						_lblUpload.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
					}

					if (completeCount == requests.Count)
					{
						if (_lblUploadRotater != null)
						{
							_lblUploadRotater.ClearAnimation();
							_lblUploadRotater.SetGone(true);
						}
					}

					if (_boundToast == null)
					{
						IMediaUploader uploader = Container.MediaUploader.Invoke();
						_boundToast = uploader.CurrentToast;

						if (_boundToast != null)
						{
							_boundToast.PropertyChanged -= _boundToast_PropertyChanged;
							_boundToast.PropertyChanged += _boundToast_PropertyChanged;
							// The synthetic PercentComplete event applies the toast's current
							// progress to the spinner at once, without waiting for its next
							// change.
							_boundToast_PropertyChanged(_boundToast, new PropertyChangedEventArgs(nameof(UploadToast.PercentComplete)));
						}

					}

                    // A null parent means the icon is not attached yet. Checking it avoids adding
                    // the view a second time, which Android rejects for a view that already has a
                    // parent.
                    var parent = this._vwUpload.Parent as ViewGroup;
                    if (parent == null)
                    {
						this.vwTopRightIcon.AddView(_vwUpload);
						this.vwTopRightIcon.RequestLayout();
					}

					
				}
                else
                {
					// Detaching keeps the views themselves, so EnsureUploadIcon reuses them the
					// next time uploads appear.
					this.vwTopRightIcon.RemoveView(_vwUpload);
					this.vwTopRightIcon.RequestLayout();


					if (_lblUploadRotater != null)
					{
						_lblUploadRotater.ClearAnimation();
						_lblUploadRotater.SetGone(true);
					}
				}
			});
		}

		/// <summary>
		/// Builds the upload icon once: a full-size RelativeLayout holding two centred icon-font
		/// glyphs, a small white one and a larger spinner on top, with taps going to
		/// _vwUpload_Click. Later calls do nothing, so the same views and a single Click
		/// subscription last for the life of the activity.
		/// </summary>
		protected void EnsureUploadIcon()
		{
			ExecuteMethod("EnsureUploadIcon", delegate
			{
				if (this._vwUpload == null)
				{
					this._vwUpload = new RelativeLayout(this);
					this._vwUpload.SetRelativeLayoutSize(this, ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
					this._vwUpload.Click += _vwUpload_Click;

					this._lblUpload = new CoreTextView(this);
					this._lblUpload.SetRelativeLayoutSize(this, ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
					this._lblUpload.SetRelativeLayoutRule(this, LayoutRules.CenterInParent);
					this._lblUpload.Text = "\uF093";
					this._lblUpload.SetCustomFont(CoreAssumptions.FONT_AWESOME);
					this._lblUpload.TextSize = 11;
					this._lblUpload.SetTextColor(Android.Graphics.Color.White);
					this._vwUpload.AddView(this._lblUpload);

					this._lblUploadRotater = new CoreTextView(this);
					this._lblUploadRotater.SetRelativeLayoutSize(this, ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
					this._lblUploadRotater.SetRelativeLayoutRule(this, LayoutRules.CenterInParent);
					this._lblUploadRotater.Text = "\uF1CE";
					this._lblUploadRotater.SetCustomFont(CoreAssumptions.FONT_AWESOME);
					this._lblUploadRotater.TextSize = 23;
					this._lblUploadRotater.SetTextColor(CoreAssumptions.COLOR_InactiveOnDark.ConvertHexToColor());
					this._vwUpload.AddView(this._lblUploadRotater);
				}
			});
		}

		/// <summary>
		/// Text posts skip the media pickers and go straight to the confirm screen with IsText set.
		/// </summary>
		protected void PromptAddPost()
        {
			ExecuteMethod("PromptAddPost", delegate
			{
				MediaUploadConfirmActivity.RouteInfo route = MediaUploadConfirmActivity.CreateRoute(new MediaUploadConfirmActivity.RouteInfo() { faction_id = this.ViewModel.Faction.faction_id, IsText = true, group_id = this.ViewModel.GroupID });
				this.StartActivityForResult<MediaUploadConfirmActivity, MediaUploadConfirmActivity.RouteInfo>(route, _mediaPickerConfirmRequestCode, true, Resource.Animation.in_bottom, 0);

			});
		}

		protected void ShowImagePicker()
		{
			ExecuteMethod("ShowImagePicker", delegate
            {
				// The order of this array sets the indices OnImageSourcePicked reads: 0 takes a
				// new photo and 1 picks an existing one.
				String[] actions = {
					this.ViewModel.MediaViewModel.Text_TakeNewPhoto,
					this.ViewModel.MediaViewModel.Text_ChooseExistingPhoto
				};

				new AlertDialog.Builder(this).SetItems(actions, OnImageSourcePicked).Create().Show();
			});
		}

		/// <summary>
		/// If camera, read-storage or write-storage permission is missing, all three are requested
		/// and the choice is dropped; OnRequestPermissionsResult later reopens the dialog so the
		/// user chooses again. Otherwise the plugin is initialised, and the picker's task continues
		/// into OnPhotoPicked on the synchronization context that is current at that point.
		/// </summary>
		protected void OnImageSourcePicked(Object sender, DialogClickEventArgs args)
		{
			ExecuteMethodAsync("OnImageSourcePicked", async delegate
			{
				if (CheckCallingOrSelfPermission(Android.Manifest.Permission.WriteExternalStorage) != Permission.Granted
					   || CheckCallingOrSelfPermission(Android.Manifest.Permission.ReadExternalStorage) != Permission.Granted
					   || CheckCallingOrSelfPermission(Android.Manifest.Permission.Camera) != Permission.Granted)
				{
					ActivityCompat.RequestPermissions(this, new[] { Android.Manifest.Permission.Camera, Android.Manifest.Permission.ReadExternalStorage, Android.Manifest.Permission.WriteExternalStorage }, _permissionRequestPhoto);
					return;
				}

				if (args.Which == 0)
				{
					await Plugin.Media.CrossMedia.Current.Initialize();

					// A captured photo is saved under a fixed name in the Talrolio directory, with
					// metadata kept and rotation applied by the plugin.
					await Plugin.Media.CrossMedia.Current.TakePhotoAsync(new Plugin.Media.Abstractions.StoreCameraMediaOptions
					{
						Name = "nativecapture.jpg",
						Directory = "Talrolio",
						SaveMetaData = true,
						RotateImage = true,
					}).ContinueWith(OnPhotoPicked, TaskScheduler.FromCurrentSynchronizationContext()).ConfigureAwait(false);
				}
				else if (args.Which == 1)
				{
					await Plugin.Media.CrossMedia.Current.Initialize();

					await Plugin.Media.CrossMedia.Current.PickPhotoAsync().ContinueWith(OnPhotoPicked, TaskScheduler.FromCurrentSynchronizationContext()).ConfigureAwait(false);
				}
			});
		}

		/// <summary>
		/// Does nothing past hiding the HUD when the picker returns no file. Otherwise it writes a
		/// prepared copy of the photo and opens the confirm screen with the route pointing at that
		/// copy.
		/// </summary>
		protected void OnPhotoPicked(Task<MediaFile> task)
		{
			ExecuteMethod("OnPhotoPicked", delegate
			{
				HUD.Dismiss();

				if (task.Result != null)
				{
					MediaUploadConfirmActivity.RouteInfo route = MediaUploadConfirmActivity.CreateRoute(new MediaUploadConfirmActivity.RouteInfo() { faction_id = this.ViewModel.Faction.faction_id, IsVideo = false, ImagePath = task.Result.Path, group_id=this.ViewModel.GroupID});
					try
					{
						ExecuteMethodOnMainThread("OnPhotoPicked", () =>
						{
							HUD.Show(this, this.ViewModel.Text_General_LoadingPhoto);
						});
					

						// Each copy gets a new GUID-named file in this temp folder, so repeated
						// picks never overwrite each other. The source extension keeps its text
						// without the dot, for example photo.jpeg becomes 32 hex digits followed
						// by .jpeg.
						var destFolder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "TalrolioNative", "tmpupload");
						this.Container.FileStore.EnsureFolderExists(destFolder);

						var destPath = System.IO.Path.Combine(destFolder, Guid.NewGuid().ToString("N") + "." + System.IO.Path.GetExtension(task.Result.Path).Trim('.'));

                        // The bitmap is loaded with rotation corrected within a 1280 by 1280
                        // bound, then passed through ResizeAspectFit with the same bound.
                        var bitmap = task.Result.Path.LoadBitmapRotateIfNeeded(1280, 1280);
                        bitmap = bitmap.ResizeAspectFit(1280, 1280);

                        using (var destStream = this.Container.FileStore.OpenWrite(destPath))
                        {
                            // JPEG quality 100 is used, and the using block closes the stream
                            // before the bitmap is disposed.
                            bitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, destStream);
                        }
                        bitmap.Dispose();

                        // Both paths on the route point at the new file, so the route no longer
                        // refers to the picked original.
                        route.PreparedImagePath = destPath;
                        route.ImagePath = destPath;
                    }
                    finally
                    {
						// The HUD is hidden even when loading or compressing throws. In that case
						// the confirm screen never opens, because the start call below is never
						// reached.
						HUD.Dismiss();
					}

                    ExecuteMethodOnMainThread("OnPhotoPicked", () =>
                    {
						this.StartActivityForResult<MediaUploadConfirmActivity, MediaUploadConfirmActivity.RouteInfo>(route, _mediaPickerConfirmRequestCode, true, Resource.Animation.in_bottom, 0);
					});
				}
			});
		}

		protected void ShowVideoPicker()
        {
			ExecuteMethod("ShowVideoPicker", delegate
			{
				// Index 0 records a new video and index 1 picks an existing one, matching
				// OnVideoSourcePicked.
				String[] actions = {
					this.ViewModel.MediaViewModel.Text_TakeNewVideo,
					this.ViewModel.MediaViewModel.Text_ChooseExistingVideo
				};

				new AlertDialog.Builder(this).SetItems(actions, OnVideoSourcePicked).Create().Show();
			});
		}

		/// <summary>
		/// Uses the same permission gate as the photo flow, but with the video request code, so a
		/// grant reopens the video dialog.
		/// </summary>
		protected void OnVideoSourcePicked(Object sender, DialogClickEventArgs args)
		{
			ExecuteMethodAsync("OnVideoSourcePicked", async delegate
			{
				if (CheckCallingOrSelfPermission(Android.Manifest.Permission.WriteExternalStorage) != Permission.Granted
					   || CheckCallingOrSelfPermission(Android.Manifest.Permission.ReadExternalStorage) != Permission.Granted
					   || CheckCallingOrSelfPermission(Android.Manifest.Permission.Camera) != Permission.Granted)
				{
					ActivityCompat.RequestPermissions(this, new[] { Android.Manifest.Permission.Camera, Android.Manifest.Permission.ReadExternalStorage, Android.Manifest.Permission.WriteExternalStorage }, _permissionRequestVideo);
					return;
				}

				if (args.Which == 0)
                {
					await Plugin.Media.CrossMedia.Current.Initialize();

					await Plugin.Media.CrossMedia.Current.TakeVideoAsync(new Plugin.Media.Abstractions.StoreVideoOptions
					{
						Name = "nativecapture.mp4",
						Directory = "Talrolio"
					}).ContinueWith(OnVideoPicked, TaskScheduler.FromCurrentSynchronizationContext()).ConfigureAwait(false);
				}
                else if (args.Which == 1)
                {
					await Plugin.Media.CrossMedia.Current.Initialize();

					await Plugin.Media.CrossMedia.Current.PickVideoAsync().ContinueWith(OnVideoPicked, TaskScheduler.FromCurrentSynchronizationContext()).ConfigureAwait(false);
				}
			});

		}

		/// <summary>
		/// Unlike OnPhotoPicked, the whole handler runs on the main thread, and the picked video
		/// path goes to the confirm screen as it is, with no temp copy.
		/// </summary>
		protected void OnVideoPicked(Task<MediaFile> task)
		{
			ExecuteMethodOnMainThread("OnVideoPicked", delegate
			{
				HUD.Dismiss();

				if (task.Result != null)
				{
					MediaUploadConfirmActivity.RouteInfo route = MediaUploadConfirmActivity.CreateRoute(new MediaUploadConfirmActivity.RouteInfo() { faction_id = this.ViewModel.Faction.faction_id, IsVideo = true, group_id = this.ViewModel.GroupID});
					route.VideoPath = task.Result.Path;
					this.StartActivityForResult<MediaUploadConfirmActivity, MediaUploadConfirmActivity.RouteInfo>(route, _mediaPickerConfirmRequestCode, true, Resource.Animation.in_bottom, 0);
				}
			});
		}

		/// <summary>
		/// Leaves it to the view model to decide whether a bulletin notification needs clearing.
		/// </summary>
		public void ClearNotificationIfNeeded()
        {
			ExecuteMethod("ClearNotificationIfNeeded", delegate
			{
				ViewModel.ClearBulletinNotificationIfNeeded();
			});
		}

        /// <summary>
        /// Moves the PropertyChanged subscription from the old toast to the new one. A new toast is
        /// applied at once through a synthetic PercentComplete event. A null toast leaves nothing
        /// to follow, so SyncUploads redraws the icon from the active requests.
        /// </summary>
        private void UploaderToast_Changed(object sender, ToastChangedEventArgs e)
        {
            ExecuteMethodOnMainThread("UploaderToast_Changed", delegate
            {
                if (_boundToast != null)
                {
                    _boundToast.PropertyChanged -= _boundToast_PropertyChanged;
                }

                _boundToast = e.Toast;

                if (_boundToast != null)
                {
                    _boundToast.PropertyChanged -= _boundToast_PropertyChanged;
                    _boundToast.PropertyChanged += _boundToast_PropertyChanged;
                    _boundToast_PropertyChanged(_boundToast, new PropertyChangedEventArgs(nameof(UploadToast.PercentComplete)));
                }
                else
                {
					this.SyncUploads();
                }
            });
        }

        /// <summary>
        /// Reacts only to PercentComplete. Before the icon exists, it defers to SyncUploads, which
        /// builds the icon when requests are active; EnsureUploadIcon creates the spinner together
        /// with _vwUpload, so the spinner is non-null below. Example: progress 40 shows the spinner
        /// and starts a rotation, and progress 100 hides it and recounts the requests.
        /// </summary>
        private void _boundToast_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			ExecuteMethodOnMainThread("_boundToast_PropertyChanged", delegate
			{
				UploadToast toast = sender as UploadToast;
                if (e.PropertyName == nameof(UploadToast.PercentComplete) && toast != null)
                {
                    if (this._vwUpload == null)
                    {
						this.SyncUploads();
					}
                    else
                    {
                        if (toast.PercentComplete != 100)
                        {
							this.LogTrace("Upload:" + toast.PercentComplete.ToString());
                            // A new looping rotation is loaded and started on every progress
                            // change below 100. FillAfter keeps the glyph's last transformation
                            // when an animation ends.
                            var rotator = global::Android.Views.Animations.AnimationUtils.LoadAnimation(this, Resource.Animation.anim_rotate_forever);
                            rotator.FillAfter = true;
							this._lblUploadRotater.SetGone(false);
							this._lblUploadRotater.StartAnimation(rotator);
                        } else
                        {
							this._lblUploadRotater.ClearAnimation();
							this._lblUploadRotater.SetGone(true);
							this.SyncUploads();
						}

					}
				}
			});
		}

		void _vwUpload_Click(object sender, EventArgs e)
		{
			ExecuteMethod("_vwUpload_Click", delegate
			{
				// The dialog gets the method itself instead of a list of requests, so it can query
				// the active uploads on its own.
				UploadDialog.UploadData data = new UploadDialog.UploadData();
				data.GetActiveUploadRequestsMethod = this.ViewModel.GetActiveUploadRequests;

				UploadDialog dialog = new UploadDialog(this);
				dialog.Initialize(data);
			});
		}

		void btnClose_Click(object sender, EventArgs e)
		{
			ExecuteMethod("btnClose_Click", delegate
			{
				// Uses the same slide animations as OnBackPressed.
				this.FinishWithAnimation(Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
			});
		}

		private void RefreshLayout_RefreshRequested()
        {
			ExecuteMethodOnMainThread("RefreshLayout_RefreshRequested", delegate
            {
                // The reload is started on the main thread, the same as the other callbacks the
                // view model touches.
                this.ViewModel.DoRefreshData();
            });
        }

		/// <summary>
		/// These three click handlers are not wrapped in ExecuteMethod, but each method they call
		/// wraps its own body.
		/// </summary>
		void vwAddVideo_Click(object sender, EventArgs e)
		{
			ShowVideoPicker();
		}

		void vwAddPhoto_Click(object sender, EventArgs e)
		{
			ShowImagePicker();
		}

		void vwAddPost_Click(object sender, EventArgs e)
		{
			PromptAddPost();
		}
	}
}
