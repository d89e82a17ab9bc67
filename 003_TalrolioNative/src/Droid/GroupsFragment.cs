/*
 * Shows a faction's groups in a list with pull-to-refresh and infinite scroll, and lets the user
 * start text, photo or video posts. GroupsViewModel is created with this fragment as its view. Its
 * data reaches the list through BindData and AddData, and OnDataRefreshing drives the spinner.
 * Loading starts once, either when the view is created or when the pager shows the fragment, and
 * _hasStarted tracks this. The photo and video flows run in order: source dialog, permission
 * check, media plugin, a group list from PrepareTerms, then MediaUploadConfirmActivity. Results
 * from EditTextActivity patch or remove entries in ViewModel.Data and rebind the adapter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using Talrolio.Native.Droid.Core;
using Talrolio.Native.Droid.Core.Controls;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Intent = Android.Content.Intent;


namespace Talrolio.Native.Droid
{
	/// <summary>
	/// The fragment is passed as the view to GroupsViewModel and as the host to every
	/// CoreArrayAdapter it builds, which is why it implements these host interfaces.
	/// </summary>
	public class GroupsFragment : BaseFragment, IGroupView, IListAdapterHost, IFeedHost, IBulletinHost
	{
		/// <summary>
		/// The faction is kept as RouteData, which FactionPublic also returns. containerPosition
		/// decides whether loading starts as soon as the view exists.
		/// </summary>
		public GroupsFragment (TalrolioFragment talrolioFragment, FactionPublic faction, int containerPosition) : base("GroupsFragment")
		{
			this.ContainerPosition = containerPosition;
			this.RouteData = faction;
			this.TalrolioFragment = talrolioFragment;
		}

		/// <summary>
		/// These accessors resolve controls from the fragment_groups layout by resource id through
		/// GetControl on each read.
		/// </summary>
		protected ListView lvData { get { return GetControl<ListView> (Resource.Id.lvData); } }
		protected CoreSwipeRefreshLayout srlRefresh { get { return GetControl<CoreSwipeRefreshLayout> (Resource.Id.srlRefresh); } }
		protected TextView lblText { get { return GetControl<TextView> (Resource.Id.lblText); } }
		protected TextView lblTextIcon { get { return GetControl<TextView> (Resource.Id.lblTextIcon); } }
		protected LinearLayout vwText { get { return GetControl<LinearLayout> (Resource.Id.vwText); } }
		protected TextView lblPhoto { get { return GetControl<TextView> (Resource.Id.lblPhoto); } }
		protected TextView lblPhotoIcon { get { return GetControl<TextView> (Resource.Id.lblPhotoIcon); } }
		protected LinearLayout vwPhoto { get { return GetControl<LinearLayout> (Resource.Id.vwPhoto); } }
        protected TextView lblVideo { get { return GetControl<TextView>(Resource.Id.lblVideo); } }
        protected TextView lblVideoIcon { get { return GetControl<TextView>(Resource.Id.lblVideoIcon); } }
        protected LinearLayout vwVideo { get { return GetControl<LinearLayout>(Resource.Id.vwVideo); } }
		protected TextView lblMore { get { return GetControl<TextView> (Resource.Id.lblMore); } }

		public TalrolioFragment TalrolioFragment { get; set; }
		/// <summary>
		/// Set true right after ViewModel.Start, so OnViewCreated and OnMadeVisibleInPager together
		/// start loading once, and OnResume calls OnAppear only after a start.
		/// </summary>
		private bool _hasStarted = false;
		/// <summary>
		/// Request code used when MediaUploadConfirmActivity is launched from the text, photo and
		/// video flows.
		/// </summary>
		private int _mediaPickerConfirmRequestCode = 59;
		/// <summary>
		/// OnRequestPermissionsResult matches this code to reopen the photo source dialog after the
		/// user grants access; the video code below does the same for the video dialog.
		/// </summary>
		private int _permissionRequestPhoto = 126;
        private int _permissionRequestVideo = 127;

		public FactionPublic FactionPublic
		{
			get
			{
				return this.RouteData;
			}
		}

        /// <summary>
        /// Explicit interface member that returns the typed adapter as the ArrayAdapter the
        /// interface expects.
        /// </summary>
        ArrayAdapter IListAdapterHost.ListAdapter { get { return this.ListAdapter; } }
		public int ContainerPosition { get; set; }
		public FactionPublic RouteData { get; set; }
		public GroupsViewModel ViewModel { get; set; }
		public CoreArrayAdapter<GroupItem> ListAdapter { get; set; }

        public override void ScrollToTop()
        {
			this.ExecuteMethod("ScrollToTop", () =>
            {
                lvData.SmoothScrollToPosition(0);
            });
        }

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return this.ExecuteFunction("OnCreateView", () =>
			{
				// Inflating with a null root means the layout's root layout_* attributes are not
				// resolved against a parent here.
				return inflater.Inflate (Resource.Layout.fragment_groups, null);
			});
		}

		public override void OnViewCreated (View view, Bundle savedInstanceState)
		{
			this.ExecuteMethod("OnViewCreated", () =>
			{
				base.OnViewCreated (view, savedInstanceState);

				// A new view model is built each time the view is created, so a recreated view
				// does not reuse the old one's list state.
				this.ViewModel = new GroupsViewModel (this, this.RouteData);

				// Connects the view model to the swipe layout and list so that scrolling and
				// refreshing reach it.
				InitializeInfiniteScroll (this.ViewModel, this.srlRefresh, this.lvData);

				this.srlRefresh.OnRefreshRequested = this.RefreshLayout_RefreshRequested;
				this.lblText.Text = this.ViewModel.Text_AddText;
				this.lblPhoto.Text = this.ViewModel.Text_AddPhoto;
				this.lblVideo.Text = this.ViewModel.Text_AddVideo;
				// Each subscription here is removed in OnDestroyView, so handlers are not left
				// attached to views that have been torn down.
				this.lblMore.Click += this.lblMore_Click;
				this.vwText.Click += this.vwText_Click;
				this.vwPhoto.Click += this.vwPhoto_Click;
				this.vwVideo.Click += this.vwVideo_Click;

				// While no adapter exists, as on first creation or after OnDestroyView has set it
				// to null, this call changes nothing.
				RenderFilter (true);

				// The fragment at pager position 0, or one whose view is recreated after it has
				// started, starts loading here. The others wait for OnMadeVisibleInPager.
				// _hasStarted keeps Start from running twice.
				if (this.ContainerPosition == 0 || this._hasStarted)
				{
					this.ViewModel.Start ();
					this._hasStarted = true;
				}
			});
		}

		public override void OnActivityResult (int requestCode, int resultCode, Intent data)
		{
			this.ExecuteMethod("OnActivityResult", () =>
			{
				base.OnActivityResult (requestCode, resultCode, data);

				// Only edit results are handled here. The returned intent can carry an updated
				// post under "eta_updated" and a deleted one under "eta_deleted", each as JSON.
				if (requestCode == EditTextActivity.EDIT_REQUEST)
				{
					if (data != null)
					{
						FeedItem updatedFeedItem = data.GetExtraJsonObject<FeedItem> ("eta_updated");
						if (updatedFeedItem != null)
						{
							// Entries are matched by feed_item_id, and only those with an activity
							// and a feeditem can match. Only the post is copied onto the existing
							// entry.
							var found = this.ViewModel.Data.FirstOrDefault(x => x.activity != null && x.activity.feeditem != null && x.activity.feeditem.feed_item_id == updatedFeedItem.feed_item_id);
							if (found != null)
							{
								found.activity.feeditem.post = updatedFeedItem.post;
							}
							// The list is rebound even when no entry matched.
							this.ListAdapter.ReplaceData (this.ViewModel.Data);
							this.ListAdapter.NotifyDataSetChanged();
						}

						// This is checked separately from the update, so one result could both
						// update and delete.
						FeedItem deletedFeedItem = data.GetExtraJsonObject<FeedItem> ("eta_deleted");
						if (deletedFeedItem != null)
						{
							var found = this.ViewModel.Data.FirstOrDefault(x => x.activity != null && x.activity.feeditem != null && x.activity.feeditem.feed_item_id == deletedFeedItem.feed_item_id);
							if (found != null)
							{
								// The entry is removed from ViewModel.Data itself, which is the
								// list the adapter is then rebound to.
								this.ViewModel.Data.Remove (found);
							}
							this.ListAdapter.ReplaceData (this.ViewModel.Data);
							this.ListAdapter.NotifyDataSetChanged();
						}
					}
				}
			});
		}

		public override void OnRequestPermissionsResult (int requestCode, String [] permissions, Android.Content.PM.Permission [] grantResults)
		{
			this.ExecuteMethod("OnRequestPermissionsResult", () =>
			{
				// A request counts as granted only if the first result is Granted. On denial
				// nothing happens, and the user must choose a source again because
				// OnImageSourcePicked returned without acting.
				if (requestCode == this._permissionRequestPhoto)
				{
					if(grantResults != null && grantResults.Length > 0 && grantResults [0] == Android.Content.PM.Permission.Granted)
					{
						// The picker dialog is shown from the main thread.
						this.ExecuteMethodOnMainThread ("OnRequestPermissionsResult", () =>
						{
							ShowImagePicker();
						});
					}
				}

				if (requestCode == this._permissionRequestVideo)
				{
					if (grantResults != null && grantResults.Length > 0 && grantResults [0] == Android.Content.PM.Permission.Granted)
					{
						this.ExecuteMethodOnMainThread ("OnRequestPermissionsResult", () =>
						{
							ShowVideoPicker ();
						});
					}
				}
			});
		}

		public override void OnResume ()
		{
			this.ExecuteMethod("OnResume", () =>
			{
				base.OnResume ();

				// Before the first start this is skipped; OnMadeVisibleInPager performs the start
				// instead.
				if (this._hasStarted)
				{
					this.ViewModel.OnAppear ();
				}
			});
		}

		/// <summary>
		/// Unsubscribes the click handlers and drops the adapter. The next BindData or AddData then
		/// builds a fresh adapter and attaches it to the new ListView.
		/// </summary>
		public override void OnDestroyView ()
		{
			this.lblMore.Click -= this.lblMore_Click;
			this.vwText.Click -= this.vwText_Click;
			this.vwPhoto.Click -= this.vwPhoto_Click;
			this.vwVideo.Click -= this.vwVideo_Click;
			this.ListAdapter = null;

			base.OnDestroyView ();
		}

		public override void OnMadeVisibleInPager ()
		{
			this.ExecuteMethod("OnMadeVisibleInPager", () =>
			{
				base.OnMadeVisibleInPager ();
				// Once the fragment has started, later pager visits do not reload.
				if (!this._hasStarted)
				{
					this.ViewModel.Start ();
					this._hasStarted = true;
				}
			});
		}

		/// <summary>
		/// The first call creates the adapter over ViewModel.Data and does not read the data
		/// argument; later calls replace the adapter's contents with data.
		/// </summary>
		public void BindData (bool live_data, List<GroupItem> data)
		{
			this.ExecuteMethodOnMainThread("BindData", () =>
			{
				if (this.ListAdapter == null)
				{
					this.ListAdapter = new CoreArrayAdapter<GroupItem> (this,
						this.Activity,
						this.ViewModel.Data,
						this.CellCreate,
						this.CellGetType
					);
					this.lvData.Adapter = this.ListAdapter;
				}
				else
				{
					this.ListAdapter.ReplaceData (data);
					this.ListAdapter.NotifyDataSetChanged ();
				}
			});
		}

		/// <summary>
		/// Rebinds from ViewModel.Data, so appended items appear only if they are already in that
		/// list.
		/// </summary>
		public void AddData (List<GroupItem> data)
		{
			this.ExecuteMethodOnMainThread("AddData", () =>
			{
				if (this.ListAdapter == null)
				{
					this.ListAdapter = new CoreArrayAdapter<GroupItem> (this,
						this.Activity,
						this.ViewModel.Data,
						this.CellCreate,
						this.CellGetType
					);
					this.lvData.Adapter = this.ListAdapter;
				}
				else
				{
					this.ListAdapter.ReplaceData (this.ViewModel.Data);
					this.ListAdapter.NotifyDataSetChanged ();
				}
			});
		}

		public void OnDataRefreshing (bool refreshing)
		{
			this.ExecuteMethodOnMainThread("OnDataRefreshing", () =>
			{
				// Shows or hides the pull-to-refresh spinner as the view model reports.
				this.srlRefresh.Refreshing = refreshing;
			});
		}

		public void OnDataGettingMore (bool gettingMore)
		{
		}

        /// <summary>
        /// Picks a cell for each row by its ui_token. "group" and any unrecognised token, for
        /// example "poll", fall back to CellGroup. Feed cells get IsManager. The mapping must match
        /// CellGetType so that each position's reported type agrees with the cell created for it.
        /// </summary>
        private CoreCell<GroupItem> CellCreate(int position, View convertView, ViewGroup parent)
        {
            return this.ExecuteFunction<CoreCell<GroupItem>>("CellCreate", () =>
            {
				var found = this.ViewModel.Data[position];
				switch (found.ui_token)
                {
					case "bulletin":
						return new CellBulletinResponseGroupShim ();
					case "feed":
						return new CellFeedPhotoGroupShim (this.ViewModel.IsManager);
					case "form":
						return new CellFormGroupShim ();
					case "text":
						return new CellGroupText ();
					case "member":
						return new CellGroupMember ();
					case "group":
					default:
						return new CellGroup();
                }
            });
        }

        /// <summary>
        /// Returns the cell type per position using the same token mapping as CellCreate.
        /// </summary>
        private Type CellGetType(int position)
        {
            return this.ExecuteFunction<Type>("CellGetType", () =>
            {
				var found = this.ViewModel.Data[position];
				switch (found.ui_token)
				{
					case "bulletin":
						return typeof (CellBulletinResponseGroupShim);
					case "feed":
						return typeof (CellFeedPhotoGroupShim);
					case "form":
						return typeof (CellFormGroupShim);
					case "text":
						return typeof (CellGroupText);
					case "member":
						return typeof (CellGroupMember);
					case "group":
					default:
						return typeof (CellGroup);
				}
            });
        }

		/// <summary>
		/// Opens EditTextActivity with the post body and the item. Its result comes back in
		/// OnActivityResult under EDIT_REQUEST. item.post is read here, so it must not be null.
		/// </summary>
		public void EditPost (FeedItem item)
		{
			this.ExecuteMethod("EditPost", () =>
			{
				EditTextActivity.RouteInfo route = EditTextActivity.CreateRoute (EditTextActivity.RouteInfo.EditEntity.Post, false, item.post.body, item);
				this.StartActivityForResult<EditTextActivity, EditTextActivity.RouteInfo> (route, EditTextActivity.EDIT_REQUEST, animate: true, enterAnimation: Resource.Animation.DialogEnter, exitAnimation: Resource.Animation.DialogExit);
			});
		}

		/// <summary>
		/// With clearData false nothing happens. With true, the adapter, if one exists, is emptied
		/// until new data is bound.
		/// </summary>
		public void RenderFilter (bool clearData)
		{
			this.ExecuteMethod("RenderFilter", () =>
			{
				if (clearData)
				{
					if (this.ListAdapter != null)
					{
						this.ListAdapter.ReplaceData (new List<GroupItem> ());
						this.ListAdapter.NotifyDataSetChanged ();
					}
				}
			});
		}

		public void OnSettingsLoaded ()
		{
		}

		public void ClearNotificationIfNeeded()
		{
			this.ExecuteMethod("ClearNotificationIfNeeded", () =>
			{
				// Delegates to the view model's ClearBulletinNotificationIfNeeded.
				this.ViewModel.ClearBulletinNotificationIfNeeded();
			});
		}

		/// <summary>
		/// Builds a popup anchored on lblMore with three filter entries. Each title is an icon
		/// glyph in the FONT_AWESOME face, two spaces, and the label in bold.
		/// </summary>
		protected void ShowBrowseMore()
		{
			this.ExecuteMethod("ShowBrowseMore", () =>
			{
				PopupMenu popup = new PopupMenu(this.Context, this.lblMore);
				popup.Inflate(Resource.Menu.menu_galleries_browse);

				var font = FontLoader.GetFont (this.Context.Assets, CoreAssumptions.FONT_AWESOME);
				var fontBold = FontLoader.GetFont (this.Context.Assets, CoreAssumptions.FONT_BOLD);

				// Only the entry for the current filter is COLOR_Green. For example, with Filter
				// set to My, the second entry is green and the other two use COLOR_Active.
				var color = this.ViewModel.Filter == GroupsViewModel.GroupFilter.Recent ? CoreAssumptions.COLOR_Green : CoreAssumptions.COLOR_Active;
				var starText = "\uF27B";
				var starWithText = starText + "  " + this.ViewModel.Text_ShowRecent;
				var starSpan = new SpannableString (starWithText);
				starSpan.SetStyleSpan (starWithText, starText, TypefaceStyle.Normal, ConvertHexToColor (color), font, 0);
				// The label span is given size 15 converted to dip for this context, while the
				// glyph span is given 0.
				starSpan.SetStyleSpan (starWithText, this.ViewModel.Text_ShowRecent, TypefaceStyle.Normal, ConvertHexToColor (color), fontBold, 15.ToDip (this.Context));
				popup.Menu.FindItem (Resource.Id.menu_browse_show_recent).SetTitle (starSpan);

				color = this.ViewModel.Filter == GroupsViewModel.GroupFilter.My ? CoreAssumptions.COLOR_Green : CoreAssumptions.COLOR_Active;
				var peopleText = "\uF0C0";
				starWithText = peopleText + "  " + this.ViewModel.Text_ShowMyGroups;
				starSpan = new SpannableString (starWithText);
				starSpan.SetStyleSpan (starWithText, peopleText, TypefaceStyle.Normal, ConvertHexToColor (color), font, 0);
				starSpan.SetStyleSpan (starWithText, this.ViewModel.Text_ShowMyGroups, TypefaceStyle.Normal, ConvertHexToColor (color), fontBold, 15.ToDip (this.Context));
				popup.Menu.FindItem (Resource.Id.menu_browse_show_my).SetTitle (starSpan);

				color = this.ViewModel.Filter == GroupsViewModel.GroupFilter.All ? CoreAssumptions.COLOR_Green : CoreAssumptions.COLOR_Active;
				var flagText = "\uF234";
				starWithText = flagText + "  " + this.ViewModel.Text_ShowAllGroups;
				starSpan = new SpannableString (starWithText);
				starSpan.SetStyleSpan (starWithText, flagText, TypefaceStyle.Normal, ConvertHexToColor (color), font, 0);
				starSpan.SetStyleSpan (starWithText, this.ViewModel.Text_ShowAllGroups, TypefaceStyle.Normal, ConvertHexToColor (color), fontBold, 15.ToDip (this.Context));
				// The menu_browse_show_city entry selects the All filter, matching
				// BrowseMenu_Clicked.
				popup.Menu.FindItem (Resource.Id.menu_browse_show_city).SetTitle (starSpan);


				// The popup is created on each call, so the handler is attached to a new menu
				// every time.
				popup.MenuItemClick += this.BrowseMenu_Clicked;
				popup.Show();
			});
		}

		public void SyncUploads()
		{
			this.ExecuteMethod("SyncUploads", () =>
			{
				this.TalrolioFragment.SyncUploads ();
			});
		}

		/// <summary>
		/// Supplies the group choices for the upload screen. A missing or empty WritableGroups list
		/// is loaded first while a HUD shows, and any failure is only logged. It returns null,
		/// after an error HUD, when there are still no groups. Otherwise each group becomes an
		/// IDPair with its id as a string and its name.
		/// </summary>
		protected Task<List<IDPair>> PrepareTerms()
		{
			return this.ExecuteFunctionAsync("PrepareTerms", async () =>
			{
				// A non-empty cached list is reused without fetching again.
				if (this.ViewModel.WritableGroups == null || this.ViewModel.WritableGroups.Count == 0)
				{
					try
					{
						HUD.Show(this.Context, this.ViewModel.Text_General_Loading);
						await this.ViewModel.GetWritableGroups (true);
						HUD.Dismiss ();
					}
					catch (Exception ex)
					{
						LogError (ex, "");
					}
				}

				// This is checked again after the fetch, so a failed or empty load ends here.
				if (this.ViewModel.WritableGroups == null || this.ViewModel.WritableGroups.Count == 0)
				{
					HUD.ShowErrorWithStatus (this.Context, this.ViewModel.Text_UnableToLoadGroups, 1500);
					return null;
				}
				else
				{
					return this.ViewModel.WritableGroups.Select (x => new IDPair () { id = x.group_id.ToString (), name = x.group_name }).ToList ();
				}
			});
		}

		protected void PromptAddPost()
		{
			this.ExecuteMethodAsync("PromptAddPost", async () =>
			{
				// The post is created as text with group_id null; the user chooses the group in
				// the confirm screen from Terms.
				var route = MediaUploadConfirmActivity.CreateRoute (new MediaUploadConfirmActivity.RouteInfo ()
				{
					faction_id = this.ViewModel.Faction.faction_id,
					IsText = true,
					group_id = null,
				});
				route.TermsAreGroups = true;
				// The localized "Select {0}" template is filled with the faction's own term for
				// groups.
				route.SelectTermText = string.Format(this.Container.TalrolioApp.GetLocalizedText(I18NToken.Capture_Post_Select_X, "Select {0}"), this.ViewModel.Faction.naming.term);
				route.Terms = await PrepareTerms ();
				// A null result means PrepareTerms has already shown an error, so the flow stops
				// without opening the screen.
				if (route.Terms == null)
				{
					return;
				}

				this.StartActivityForResult<MediaUploadConfirmActivity, MediaUploadConfirmActivity.RouteInfo> (route, this._mediaPickerConfirmRequestCode, animate:true, enterAnimation: Resource.Animation.DialogEnter);
			});
		}



		protected void ShowImagePicker()
		{
			this.ExecuteMethod("ShowImagePicker", () =>
			{
				// Option 0 takes a photo and option 1 picks an existing one, matching the
				// args.Which checks in OnImageSourcePicked.
				string [] options = { this.ViewModel.MediaViewModel.Text_TakeNewPhoto, this.ViewModel.MediaViewModel.Text_ChooseExistingPhoto };
				AlertDialog dialog = new AlertDialog.Builder(this.Context)
					.SetItems(options, this.OnImageSourcePicked)
					.Create();
				dialog.Show();
			});
		}

		protected void OnImageSourcePicked (object sender, DialogClickEventArgs args)
		{
			this.ExecuteMethodAsync("OnImageSourcePicked", async () => 
			{
				// Both options need all three permissions. If any is missing, all are requested
				// and the choice is dropped. The grant path reopens the dialog rather than
				// continuing.
				if (this.Activity.CheckCallingOrSelfPermission (Android.Manifest.Permission.WriteExternalStorage) != Android.Content.PM.Permission.Granted
					|| this.Activity.CheckCallingOrSelfPermission (Android.Manifest.Permission.ReadExternalStorage) != Android.Content.PM.Permission.Granted
					|| this.Activity.CheckCallingOrSelfPermission (Android.Manifest.Permission.Camera) != Android.Content.PM.Permission.Granted)
				{
					AndroidX.Core.App.ActivityCompat.RequestPermissions (this.Activity, new String [] { Android.Manifest.Permission.Camera, Android.Manifest.Permission.ReadExternalStorage, Android.Manifest.Permission.WriteExternalStorage }, this._permissionRequestPhoto);
					return;
				}

				if (args.Which == 0)
				{
					// The media plugin is initialised before each capture or pick.
					await Plugin.Media.CrossMedia.Current.Initialize();
					// The capture is stored under the name and directory given, with metadata and
					// rotation handled by the plugin. The finished task goes to OnPhotoPicked on
					// the current synchronization context.
					await Plugin.Media.CrossMedia.Current.TakePhotoAsync(new Plugin.Media.Abstractions.StoreCameraMediaOptions()
					{
						Name = "nativecapture.jpg",
						Directory = "Talrolio",
						SaveMetaData = true,
						RotateImage = true,
					}).ContinueWith(t => OnPhotoPicked(t), TaskScheduler.FromCurrentSynchronizationContext()).ConfigureAwait(false);
				}
				else if (args.Which == 1)
				{
					await Plugin.Media.CrossMedia.Current.Initialize();
					await Plugin.Media.CrossMedia.Current.PickPhotoAsync().ContinueWith(t => OnPhotoPicked(t), TaskScheduler.FromCurrentSynchronizationContext()).ConfigureAwait(false);
				}
			});
		}

		/// <summary>
		/// A null result skips everything, so the user is returned to the list. Otherwise it
		/// fetches groups, writes a resized JPEG copy to a temp folder, and opens the confirm
		/// screen with that copy.
		/// </summary>
		protected void OnPhotoPicked (Task<Plugin.Media.Abstractions.MediaFile> task)
		{
			this.ExecuteMethodAsync("OnPhotoPicked", async () =>
			{
				HUD.Dismiss ();
				if (task.Result != null)
				{
					var route = MediaUploadConfirmActivity.CreateRoute (new MediaUploadConfirmActivity.RouteInfo ()
					{
						faction_id = this.ViewModel.Faction.faction_id,
						IsVideo = false,
						ImagePath = task.Result.Path,
						group_id = null,
					});
                    route.TermsAreGroups = true;
                    route.SelectTermText = string.Format(this.Container.TalrolioApp.GetLocalizedText(I18NToken.Capture_Post_Select_X, "Select {0}"), this.ViewModel.Faction.naming.term);
                    route.Terms = await PrepareTerms ();
					if (route.Terms == null)
					{
						return;
					}

					try
					{
						// The loading HUD is raised on the main thread because this method can run
						// after an await.
						this.ExecuteMethodOnMainThread ("OnPhotoPicked", () =>
						{
							HUD.Show (this.Context, this.ViewModel.Text_General_LoadingPhoto);
						});

						var tmpFolder = System.IO.Path.Combine (System.IO.Path.GetTempPath (), "TalrolioNative", "tmpupload");
						this.Container.FileStore.EnsureFolderExists (tmpFolder);
						// A random name without its extension is joined with the source file's
						// extension. For example, "q1w2e3r4.tmp" and a source "a.jpg" give
						// "q1w2e3r4.jpg".
						var tmpFile = System.IO.Path.Combine (tmpFolder, System.IO.Path.GetFileNameWithoutExtension (System.IO.Path.GetRandomFileName ()) + "." + System.IO.Path.GetExtension (task.Result.Path).Trim ('.'));
                        // Both steps bound the image to 1280 by 1280.
                        var resizedBitmap = task.Result.Path.LoadBitmapRotateIfNeeded(1280, 1280);
                        resizedBitmap = resizedBitmap.ResizeAspectFit(1280, 1280, true);
						using (var va = this.Container.FileStore.OpenWrite(tmpFile))
						{
							// The bitmap is written as JPEG at quality 100. The stream is closed
							// by the using block before the path is handed on.
							resizedBitmap.Compress (Android.Graphics.Bitmap.CompressFormat.Jpeg, 100, va);
						}
                        resizedBitmap.Dispose();
                        // Both paths are set to the temp copy, so the confirm screen no longer
                        // sees the original path.
                        route.PreparedImagePath = tmpFile;
						route.ImagePath = tmpFile;
					}
					finally
					{
						// The HUD is dismissed even on failure. An exception in the try block also
						// skips the launch below.
						HUD.Dismiss ();
					}

					this.ExecuteMethodOnMainThread ("OnPhotoPicked", () =>
					{
						this.StartActivityForResult<MediaUploadConfirmActivity, MediaUploadConfirmActivity.RouteInfo> (route, this._mediaPickerConfirmRequestCode, animate: true, enterAnimation: Resource.Animation.DialogEnter);
					});
				}
			});
		}

        protected void ShowVideoPicker()
        {
            this.ExecuteMethod("ShowVideoPicker", () =>
            {
                // Option 0 records a video and option 1 picks one, matching OnVideoSourcePicked.
                string[] options = { this.ViewModel.MediaViewModel.Text_TakeNewVideo, this.ViewModel.MediaViewModel.Text_ChooseExistingVideo };
                AlertDialog dialog = new AlertDialog.Builder(this.Context)
                    .SetItems(options, this.OnVideoSourcePicked)
                    .Create();
                dialog.Show();
            });
        }

		protected void OnVideoSourcePicked(object sender, DialogClickEventArgs args)
		{
			this.ExecuteMethodAsync("OnVideoSourcePicked", async () =>
			{
                // This uses the same permission gate as photos, with the video request code, so a
                // grant reopens the video dialog.
                if (this.Activity.CheckCallingOrSelfPermission(Android.Manifest.Permission.WriteExternalStorage) != Android.Content.PM.Permission.Granted
                    || this.Activity.CheckCallingOrSelfPermission(Android.Manifest.Permission.ReadExternalStorage) != Android.Content.PM.Permission.Granted
                    || this.Activity.CheckCallingOrSelfPermission(Android.Manifest.Permission.Camera) != Android.Content.PM.Permission.Granted)
                {
                    AndroidX.Core.App.ActivityCompat.RequestPermissions(this.Activity, new String[] { Android.Manifest.Permission.Camera, Android.Manifest.Permission.ReadExternalStorage, Android.Manifest.Permission.WriteExternalStorage }, this._permissionRequestVideo);
                    return;
                }

				if (args.Which == 0)
				{
					await Plugin.Media.CrossMedia.Current.Initialize();
					// The recorded video is passed to OnVideoPicked on the current synchronization
					// context.
					await Plugin.Media.CrossMedia.Current.TakeVideoAsync(new Plugin.Media.Abstractions.StoreVideoOptions()
					{
						Name = "nativecapture.mp4",
						Directory = "Talrolio",
					}).ContinueWith(t => OnVideoPicked(t), TaskScheduler.FromCurrentSynchronizationContext()).ConfigureAwait(false);
				}
				else if (args.Which == 1)
				{
					await Plugin.Media.CrossMedia.Current.Initialize();
					await Plugin.Media.CrossMedia.Current.PickVideoAsync().ContinueWith(t => OnVideoPicked(t), TaskScheduler.FromCurrentSynchronizationContext()).ConfigureAwait(false);
				}
			});
		}

		/// <summary>
		/// Unlike photos, the whole body runs on the main thread, and the video file is passed on
		/// unchanged through VideoPath once groups are ready.
		/// </summary>
		protected void OnVideoPicked(Task<Plugin.Media.Abstractions.MediaFile> task)
		{
			this.ExecuteMethodOnMainThread("OnVideoPicked", async () =>
            {
                HUD.Dismiss();
                if (task.Result != null)
                {
					var route = MediaUploadConfirmActivity.CreateRoute (new MediaUploadConfirmActivity.RouteInfo ()
					{
						faction_id = this.ViewModel.Faction.faction_id,
						IsVideo = true,
						group_id = null,
					});
                    route.TermsAreGroups = true;
                    route.SelectTermText = string.Format(this.Container.TalrolioApp.GetLocalizedText(I18NToken.Capture_Post_Select_X, "Select {0}"), this.ViewModel.Faction.naming.term);
                    route.Terms = await PrepareTerms ();
					if (route.Terms == null) return;

                    route.VideoPath = task.Result.Path;
					this.StartActivityForResult<MediaUploadConfirmActivity, MediaUploadConfirmActivity.RouteInfo> (route, this._mediaPickerConfirmRequestCode, animate: true, enterAnimation: Resource.Animation.DialogEnter);
                }
            });
		}

		private void RefreshLayout_RefreshRequested()
		{
			this.ExecuteMethodOnMainThread("RefreshLayout_RefreshRequested", () =>
			{
				// Pull-to-refresh hands reloading to the view model's DoRefreshData.
				this.ViewModel.DoRefreshData(true, false);
			});
		}

		private void vwText_Click(object sender, EventArgs e)
		{
			this.PromptAddPost ();
		}

		private void vwPhoto_Click(object sender, EventArgs e)
		{
			this.ShowImagePicker ();
		}

        private void vwVideo_Click(object sender, EventArgs e)
        {
            this.ShowVideoPicker();
        }

		private void lblMore_Click (object sender, EventArgs e)
		{
			this.ShowBrowseMore ();
		}

        /// <summary>
        /// Maps each popup item to a filter on the view model, and any other item id is ignored.
        /// </summary>
        protected void BrowseMenu_Clicked (object sender, PopupMenu.MenuItemClickEventArgs args)
		{
			this.ExecuteMethod("BrowseMenu_Clicked", () => 
			{
				if (args.Item.ItemId == Resource.Id.menu_browse_show_recent)
				{
					this.ViewModel.SetFilter (GroupsViewModel.GroupFilter.Recent, true);
				}
				else if (args.Item.ItemId == Resource.Id.menu_browse_show_my)
				{
					this.ViewModel.SetFilter (GroupsViewModel.GroupFilter.My, true);
				}
				else if (args.Item.ItemId == Resource.Id.menu_browse_show_city)
				{
					this.ViewModel.SetFilter (GroupsViewModel.GroupFilter.All, true);
				}
			});
		}
	}
}
