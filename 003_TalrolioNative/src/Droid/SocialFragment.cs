/*
 * Shows a faction's social feed in a pull-to-refresh list, lets the user start text, photo and
 * video posts, and offers a sort/filter popup. Through IFeedHost, BindData and AddData build a
 * single adapter over ViewModel.Data on first use and refresh it afterwards. A photo or video post
 * goes through a permission check, a source dialog and the media plugin; photos are first
 * re-encoded to a temporary JPEG. Each post type then opens an upload confirm activity under one
 * request code. OnActivityResult uses the request codes to refresh the list, sync uploads, or
 * patch and remove items after an edit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

using Talrolio;
using Talrolio.SDK;
using Talrolio.SDK.Models;

using AndroidX.Core.App;
using AndroidX.ViewPager.Widget;

using Plugin.CurrentActivity;
using Plugin.Media;
using Plugin.Media.Abstractions;

namespace Talrolio.Native.Droid
{
	public class SocialFragment
		 : BaseFragment
		, IFeedHost
	{
		/// <summary>
		/// Request codes tell apart whose result arrives in OnActivityResult or
		/// OnRequestPermissionsResult; each must differ from the others and from
		/// EditTextActivity.EDIT_REQUEST, or one result would trigger another branch.
		/// </summary>
		private int _mediaDetailRequestCode = 323;
		private int _mediaPickerConfirmRequestCode = 59;
		private int _permissionRequestPhoto = 126;
		private int _permissionRequestVideo = 127;

		/// <summary>
		/// ViewModel is read through TalrolioFragment, so the parent fragment given here must be
		/// non-null before any lifecycle or feed callback touches ViewModel.
		/// </summary>
		public SocialFragment(TalrolioFragment talrolioFragment) : base("SocialFragment")
		{
			TalrolioFragment = talrolioFragment;
		}

		#region Properties

		/// <summary>
		/// Each control property calls GetControl with its resource id on every read rather than
		/// holding its own field.
		/// </summary>
		protected Android.Widget.ListView lvData { get { return GetControl<Android.Widget.ListView>(Resource.Id.lvData); } }
		protected Core.Controls.CoreSwipeRefreshLayout srlRefresh { get { return GetControl<Core.Controls.CoreSwipeRefreshLayout>(Resource.Id.srlRefresh); } }
		protected Android.Widget.TextView lblText { get { return GetControl<Android.Widget.TextView>(Resource.Id.lblText); } }
		protected Android.Widget.TextView lblTextIcon { get { return GetControl<Android.Widget.TextView>(Resource.Id.lblTextIcon); } }
		protected Android.Widget.LinearLayout vwText { get { return GetControl<Android.Widget.LinearLayout>(Resource.Id.vwText); } }
		protected Android.Widget.TextView lblPhoto { get { return GetControl<Android.Widget.TextView>(Resource.Id.lblPhoto); } }
		protected Android.Widget.TextView lblPhotoIcon { get { return GetControl<Android.Widget.TextView>(Resource.Id.lblPhotoIcon); } }
		protected Android.Widget.LinearLayout vwPhoto { get { return GetControl<Android.Widget.LinearLayout>(Resource.Id.vwPhoto); } }
		protected Android.Widget.TextView lblVideo { get { return GetControl<Android.Widget.TextView>(Resource.Id.lblVideo); } }
		protected Android.Widget.TextView lblVideoIcon { get { return GetControl<Android.Widget.TextView>(Resource.Id.lblVideoIcon); } }
		protected Android.Widget.LinearLayout vwVideo { get { return GetControl<Android.Widget.LinearLayout>(Resource.Id.vwVideo); } }
		protected Android.Widget.TextView lblMore { get { return GetControl<Android.Widget.TextView>(Resource.Id.lblMore); } }

		public TalrolioFragment TalrolioFragment { get; set; }
		/// <summary>
		/// Not stored here: each read forwards to the parent fragment's ViewModel, so this fragment
		/// and its parent share one feed state.
		/// </summary>
		public TalrolioViewModel ViewModel { get { return TalrolioFragment.ViewModel; } }

		/// <summary>
		/// Stays null until BindData or AddData first runs; while it is null, the branches in
		/// OnActivityResult and RenderBrowseFilter that call it would throw.
		/// </summary>
		public CoreArrayAdapter<FeedItem> ListAdapter { get; set; }

		#endregion

		#region Activity Lifecycle

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// Inflating with a null root returns the unattached layout for the fragment framework
			// to place in its container.
			return ExecuteFunction("OnCreateView", () => { return inflater.Inflate(Resource.Layout.vwSocial, null); });
		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			ExecuteMethod(nameof(OnViewCreated), () =>
			{
				// Setup order matters: refresh and infinite-scroll hooks and click handlers are
				// wired before ReBindData, so data arriving during the rebind finds a ready view.
				base.OnViewCreated(view, savedInstanceState);

				// Initialize all controls
				srlRefresh.OnRefreshRequested = RefreshLayout_RefreshRequested;

				// Additional UI Elements
				InitializeInfiniteScroll(ViewModel, srlRefresh, lvData);

				// Bottom Post Actions
				lblText.Text = ViewModel.Text_AddText;
				// Post action labels come from the view model's text properties rather than layout
				// strings.
				lblPhoto.Text = ViewModel.Text_AddPhoto;
				lblVideo.Text = ViewModel.Text_AddVideo;

				vwText.Click += vwText_Click;
				vwPhoto.Click += vwPhoto_Click;
				vwVideo.Click += vwVideo_Click;

				// The "more" label opens the sort/filter popup built in PromptFilter.
				lblMore.Click += lblMore_Click;

				// Sort / Filter the Feed
				RenderBrowseFilter(false);

				// Load the Data
				ListAdapter = null;
				// ListAdapter was just cleared, so the next BindData or AddData builds a fresh
				// adapter and attaches it to this view's ListView instead of refreshing one tied
				// to an earlier view.
				ViewModel.ReBindData();
			});
		}

		public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
		{
			ExecuteMethod(nameof(OnRequestPermissionsResult), () =>
			{
				// Only the first entry of grantResults is checked; for both requests that entry is
				// Camera, the first permission in the requested array.
				if (requestCode == _permissionRequestPhoto)
				{
					if (grantResults[0] == Android.Content.PM.Permission.Granted)
					{
						ExecuteMethodOnMainThread(nameof(OnRequestPermissionsResult), () =>
						{
							// The source choice made before the prompt was dropped, so the picker
							// dialog is shown again for the user to pick once more.
							ShowImagePicker();
						});
					}
				}

				if (requestCode == _permissionRequestVideo)
				{
					if (grantResults[0] == Android.Content.PM.Permission.Granted)
					{
						ExecuteMethodOnMainThread(nameof(OnRequestPermissionsResult), () =>
						{
							ShowVideoPicker();
						});
					}
				}

			});
		}

		public override void OnActivityResult(int requestCode, int resultCode, Android.Content.Intent data)
		{
			ExecuteMethod(nameof(OnActivityResult), () =>
			{
				base.OnActivityResult(requestCode, resultCode, data);

				// A canceled or failed activity ends here, so none of the refresh, sync or edit
				// handling below runs.
				if (resultCode != ((int)Result.Ok))
				{
					// Don't bother for auto-canceled or failed results
					return;
				}

				// Detail
				if (requestCode == _mediaDetailRequestCode)
				{
					// Rebind
					ListAdapter.NotifyDataSetChanged();
				}

				// All post flows (text, photo, video) return under this one code, so any confirmed
				// post triggers an upload sync.
				if (requestCode == _mediaPickerConfirmRequestCode)
				{
					TalrolioFragment.SyncUploads();
					// A second sync runs 1.5 seconds later without being awaited, so this handler
					// returns at once; any exception from that delayed call is swallowed.
					Task.Delay(1500).ContinueWith(t =>
					{
						try
						{
							TalrolioFragment.SyncUploads();
							// Its okay if it fails, 
							// this is for immediate update
						}
						catch { }
					});
				}

				// Updated & Deleted Feed Items
				if (requestCode == EditTextActivity.EDIT_REQUEST)
				{
					if (data != null)
					{
						// The edit screen returns JSON-serialized FeedItems under these keys; only
						// the post of the item with the same feed_item_id is replaced, and the
						// list is rebound even if no item matches.
						var updatedFeedItem = data.GetExtraJsonObject<FeedItem>("eta_updated");
						if (updatedFeedItem != null)
						{
							var item = ViewModel.Data.FirstOrDefault(x => x.feed_item_id == updatedFeedItem.feed_item_id);
							if (item != null)
							{
								item.post = updatedFeedItem.post;
							}

							ListAdapter.ReplaceData(ViewModel.Data);
							ListAdapter.NotifyDataSetChanged();
						}

						// A deleted item is removed from the shared ViewModel.Data, not just from
						// the adapter, so later rebinds from the view model no longer show it.
						var deletedFeedItem = data.GetExtraJsonObject<FeedItem>("eta_deleted");
						if (deletedFeedItem != null)
						{
							var item = ViewModel.Data.FirstOrDefault(x => x.feed_item_id == deletedFeedItem.feed_item_id);
							if (item != null)
							{
								ViewModel.Data.Remove(item);
							}

							ListAdapter.ReplaceData(ViewModel.Data);
							ListAdapter.NotifyDataSetChanged();
						}
					}
				}
			});
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
		}

		#endregion

		#region IFeedHost Implementation

		/// <summary>
		/// With clearData false nothing happens; with true only the adapter's list is emptied and
		/// the list scrolled to the top, leaving ViewModel.Data as it is.
		/// </summary>
		public void RenderBrowseFilter(bool clearData)
		{
			ExecuteMethod(nameof(RenderBrowseFilter), () =>
			{
				if (clearData)
				{
					ListAdapter.ReplaceData(new List<FeedItem>());
					ListAdapter.NotifyDataSetChanged();
					lvData.ScrollTo(0, 0);
				}
			});
		}

		/// <summary>
		/// Runs on the main thread and does nothing before the view exists. The first call creates
		/// the adapter over ViewModel.Data and attaches it; later calls swap in ViewModel.Data and
		/// notify.
		/// </summary>
		public void BindData(bool live_data, List<FeedItem> data)
		{
			ExecuteMethodOnMainThread(nameof(BindData), () =>
			{
				if (!ViewCreated) return;

				// Re-Bind
				if (ListAdapter == null)
				{
					ListAdapter = new CoreArrayAdapter<FeedItem>(
						this,
						Activity,
						ViewModel.Data,
						CellCreate,
						CellGetType);
					lvData.Adapter = ListAdapter;
				}
				else
				{
					ListAdapter.ReplaceData(ViewModel.Data);
					ListAdapter.NotifyDataSetChanged();
				}
			});
		}

		/// <summary>
		/// Like BindData, this rebinds the whole of ViewModel.Data to the adapter on the main
		/// thread rather than appending only the new items.
		/// </summary>
		public void AddData(List<FeedItem> data)
		{
			ExecuteMethodOnMainThread(nameof(AddData), () =>
			{
				// Re-Bind
				if (ListAdapter == null)
				{
					ListAdapter = new CoreArrayAdapter<FeedItem>(
						this,
						Activity,
						ViewModel.Data,
						CellCreate,
						CellGetType);
					lvData.Adapter = ListAdapter;
				}
				else
				{
					ListAdapter.ReplaceData(ViewModel.Data);
					ListAdapter.NotifyDataSetChanged();
				}
			});
		}

		public void OnDataRefreshing(bool refreshing)
		{
			ExecuteMethod(nameof(OnDataRefreshing), () =>
			{
				if (!ViewCreated) return;

				// Drives the pull-to-refresh spinner; calls before the view is created are
				// ignored.
				srlRefresh.Refreshing = refreshing;
			});
		}

		public void OnDataGettingMore(bool gettingMore)
		{
			ExecuteMethod(nameof(OnDataGettingMore), () =>
			{
			});
		}

		#endregion

		#region Cell Logic

		/// <summary>
		/// Photo-intent items get a photo cell told whether the viewer is a manager; every other
		/// intent falls back to the text cell. This switch must stay in step with CellGetType so
		/// each position reports the type of the cell actually built for it.
		/// </summary>
		private CoreCell<FeedItem> CellCreate(int position, View convertView, ViewGroup parent)
		{
			return ExecuteFunction(nameof(CellCreate), () =>
			{
				var item = ViewModel.Data[position];
				switch (item.intent)
				{
					case TalrolioConstants.INTENT_PHOTO:
						return new CellFeedPhoto(ViewModel.IsManager);

					default:
						return new CellFeedText();
				}
			});
		}

		/// <summary>
		/// Returns the cell type for a position using the same intent rule as CellCreate.
		/// </summary>
		private Type CellGetType(int position)
		{
			return ExecuteFunction(nameof(CellGetType), () =>
			{
				var item = ViewModel.Data[position];
				switch (item.intent)
				{
					case TalrolioConstants.INTENT_PHOTO:
						return typeof(CellFeedPhoto);

					default:
						return typeof(CellFeedText);
				}
			});
		}

		#endregion

		public override void ScrollToTop()
		{
			ExecuteMethod(nameof(ScrollToTop), () =>
			{
				// Smooth scroll to the first row, unlike the instant ScrollTo in
				// RenderBrowseFilter.
				lvData.SmoothScrollToPosition(0);
			});
		}

		public void NavigateToMediaDetail(FeedItem item)
		{
			ExecuteMethod(nameof(NavigateToMediaDetail), () =>
			{
				// Delete is offered when the current account manages the item's faction or wrote
				// the post; for example a non-manager viewing someone else's post gets canDelete
				// false.
				var hasFaction = Container.TalrolioApp.CurrentAccount.GetFactionManager(item.faction_id);
				var canDelete = hasFaction != null || item.post.account_id == Container.TalrolioApp.CurrentAccount.account_id;

				var route = MediaDetailActivity.CreateRoute(item, canDelete);

				(ParentFragment as BaseFragment).StartActivityForResult<MediaDetailActivity, MediaDetailActivity.RouteInfo>(route, _mediaDetailRequestCode, overridePendingTransition: true, enterAnimation: Resource.Animation.abc_slide_in_top, exitAnimation: 0);
			});
		}

		#region Faction Actions

		public void EditPost(FeedItem item)
		{
			ExecuteMethodAsync(nameof(EditPost), async () =>
			{
				// Manager rights are checked against the view model's current faction here,
				// whereas NavigateToMediaDetail uses the item's own faction_id.
				var managerFaction = Container.TalrolioApp.CurrentAccount.GetFactionManager(ViewModel.Faction.faction_id);
				var canDelete = managerFaction != null || item.post.account_id == Container.TalrolioApp.CurrentAccount.account_id;

				try
				{
					// The loading HUD stays up while the editable copy of the post is fetched from
					// the server.
					HUD.Show(Context, Container.TalrolioApp.GetLocalizedText(I18NToken.General_Loading, "Loading.."));

					// Get current value
					var result = await Container.TalrolioApp.PostGetForEditAsync(item.faction_id, item.post.post_id);
					if (result.IsSuccess())
					{
						var payload = result.item.payload;
						// Markdown posts are edited from their payload; plain posts fall back to
						// the stored body text.
						if (!result.item.is_markdown)
						{
							payload = result.item.body;
						}

						var route = EditTextActivity.CreateRoute(EditTextActivity.RouteInfo.EditEntity.Post, canDelete, payload, item);
						// Launched from this fragment with EDIT_REQUEST, the code OnActivityResult
						// checks for the eta_updated and eta_deleted extras.
						this.StartActivityForResult<EditTextActivity, EditTextActivity.RouteInfo>(route, EditTextActivity.EDIT_REQUEST, overridePendingTransition: true, enterAnimation: Resource.Animation.pull_from_right, exitAnimation: Resource.Animation.no_change);
					}
					else
					{
						// A failed result shows the server's message, or the given fallback text
						// when there is none.
						HUD.ShowErrorWithStatus(Context, result.GetMessage("Error Processing Request"), 1500);
					}
				}
				catch (Exception ex)
				{
					HUD.ShowErrorWithStatus(Context, ex.Message, 1500);
				}
			});
		}
		#endregion

		#region Filter Actions

		/// <summary>
		/// A new popup anchored to the "more" label is built on every call, so titles always
		/// reflect the current filter and text-only state.
		/// </summary>
		protected void PromptFilter()
		{
			ExecuteMethod(nameof(PromptFilter), () =>
			{
				PopupMenu popup = new PopupMenu(Context, lblMore);
				popup.Inflate(Resource.Menu.feedfilter);

				var droidFont = FontLoader.GetFont(Context.Assets, CoreAssumptions.FONT_AWESOME);
				var droidFontBold = FontLoader.GetFont(Context.Assets, CoreAssumptions.FONT_BOLD);

				// The entry matching the active filter is drawn in green and the others in the
				// active color; the icon glyph uses the icon font and the label the bold font.
				var selectedColor = ViewModel.Filter == TalrolioViewModel.BrowseFilter.Recent ? CoreAssumptions.COLOR_Green : CoreAssumptions.COLOR_Active;
				var recentIcon = "\uf017";
				String html = recentIcon + "  " + ViewModel.Text_ShowRecent;
				SpannableString item1 = new SpannableString(html);

				item1.SetStyleSpan(html, recentIcon, TypefaceStyle.Normal, selectedColor.ConvertHexToColor(), droidFont, 0);
				item1.SetStyleSpan(html, ViewModel.Text_ShowRecent, TypefaceStyle.Normal, selectedColor.ConvertHexToColor(), droidFontBold, 15.ToDip(Context));

				// Titles are set on menu items found by id in the feedfilter menu, so those ids
				// must exist there or FindItem returns null.
				popup.Menu.FindItem(Resource.Id.ft_recent).SetTitle(item1);

				selectedColor = ViewModel.Filter == TalrolioViewModel.BrowseFilter.Popular ? CoreAssumptions.COLOR_Green : CoreAssumptions.COLOR_Active;
				var trendingIcon = "\uF004";
				html = trendingIcon + "  " + ViewModel.Text_ShowPopular;
				var item2 = new SpannableString(html);

				item2.SetStyleSpan(html, trendingIcon, TypefaceStyle.Normal, selectedColor.ConvertHexToColor(), droidFont, 0);
				item2.SetStyleSpan(html, ViewModel.Text_ShowPopular, TypefaceStyle.Normal, selectedColor.ConvertHexToColor(), droidFontBold, 15.ToDip(Context));

				popup.Menu.FindItem(Resource.Id.ft_trending).SetTitle(item2);

				selectedColor = ViewModel.Filter == TalrolioViewModel.BrowseFilter.Favorites ? CoreAssumptions.COLOR_Green : CoreAssumptions.COLOR_Active;
				var favoritesIcon = "\uf02e";
				html = favoritesIcon + "  " + ViewModel.Text_ShowSaved;
				var item3 = new SpannableString(html);

				item3.SetStyleSpan(html, favoritesIcon, TypefaceStyle.Normal, selectedColor.ConvertHexToColor(), droidFont, 0);
				item3.SetStyleSpan(html, ViewModel.Text_ShowSaved, TypefaceStyle.Normal, selectedColor.ConvertHexToColor(), droidFontBold, 15.ToDip(Context));

				popup.Menu.FindItem(Resource.Id.ft_favorites).SetTitle(item3);

				// The text-only entry works as a checkbox: one glyph when TextOnly is set and
				// another when it is not, always in the active color.
				var checkIcon = "";
				if (ViewModel.TextOnly)
				{
					checkIcon = "\uF046";
				}
				else
				{
					checkIcon = "\uF096";
				}
				html = checkIcon + "  " + ViewModel.Text_OnlyTextPosts;
				var item4 = new SpannableString(html);

				item4.SetStyleSpan(html, checkIcon, TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor(), droidFont, 0);
				item4.SetStyleSpan(html, ViewModel.Text_OnlyTextPosts, TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor(), droidFontBold, 16.ToDip(Context));

				popup.Menu.FindItem(Resource.Id.ft_textOnly).SetTitle(item4);

				// The handler is attached to this popup instance only; each new popup gets its own
				// subscription.
				popup.MenuItemClick += OnFilterSelected;
				popup.Show();
			});
		}

		protected void OnFilterSelected(object sender, PopupMenu.MenuItemClickEventArgs args)
		{
			ExecuteMethod(nameof(OnFilterSelected), () =>
			{
				// The trending menu item maps to the Popular filter; each filter choice asks the
				// view model to notify, while the text-only item flips the current TextOnly value.
				if (args.Item.ItemId == Resource.Id.ft_trending)
				{
					ViewModel.SetFilter(TalrolioViewModel.BrowseFilter.Popular, notify: true);
				}
				else if (args.Item.ItemId == Resource.Id.ft_recent)
				{
					ViewModel.SetFilter(TalrolioViewModel.BrowseFilter.Recent, notify: true);
				}
				else if (args.Item.ItemId == Resource.Id.ft_favorites)
				{
					ViewModel.SetFilter(TalrolioViewModel.BrowseFilter.Favorites, notify: true);
				}
				else if (args.Item.ItemId == Resource.Id.ft_textOnly)
				{
					ViewModel.SetTextOnly(!ViewModel.TextOnly);
				}
			});
		}

		#endregion

		#region Media Picker

		protected void ShowImagePicker()
		{
			ExecuteMethod(nameof(ShowImagePicker), () =>
			{
				// Item order matters: index 0 is take new, index 1 is choose existing, which
				// OnImageSourcePicked reads from args.Which.
				var dialog = new AlertDialog.Builder(Context)
					.SetItems(new string[] { ViewModel.MediaViewModel.Text_TakeNewPhoto, ViewModel.MediaViewModel.Text_ChooseExistingPhoto }, OnImageSourcePicked)
					.Create()
					;
				dialog.Show();
			});
		}

		protected void OnImageSourcePicked(object sender, DialogClickEventArgs args)
		{
			ExecuteMethodAsync(nameof(OnImageSourcePicked), async () =>
			{
				// If any of the three permissions is missing, all three are requested and the
				// chosen source is discarded; after a grant, OnRequestPermissionsResult reopens
				// the dialog.
				if (Activity.CheckCallingOrSelfPermission(Android.Manifest.Permission.WriteExternalStorage) != Android.Content.PM.Permission.Granted ||
					Activity.CheckCallingOrSelfPermission(Android.Manifest.Permission.ReadExternalStorage) != Android.Content.PM.Permission.Granted ||
					Activity.CheckCallingOrSelfPermission(Android.Manifest.Permission.Camera) != Android.Content.PM.Permission.Granted)
				{
					ActivityCompat.RequestPermissions(Activity, new string[] { Android.Manifest.Permission.Camera, Android.Manifest.Permission.ReadExternalStorage, Android.Manifest.Permission.WriteExternalStorage }, _permissionRequestPhoto);
					return;
				}

				if (args.Which == 0)
				{
					// The media plugin is initialized before each capture or pick call.
					await CrossMedia.Current.Initialize();
					// The continuation is scheduled on the current synchronization context, so
					// OnPhotoPicked runs there; it also runs when the task faults or is canceled,
					// and reading task.Result then throws inside OnPhotoPicked.
					await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions { Name = "nativecapture.jpg", Directory = "Talrolio", SaveMetaData = true, RotateImage = true }).ContinueWith(new Action<Task<MediaFile>>(OnPhotoPicked), TaskScheduler.FromCurrentSynchronizationContext()).ConfigureAwait(false);
				}
				else if (args.Which == 1)
				{
					await CrossMedia.Current.Initialize();
					await CrossMedia.Current.PickPhotoAsync().ContinueWith(new Action<Task<MediaFile>>(OnPhotoPicked), TaskScheduler.FromCurrentSynchronizationContext()).ConfigureAwait(false);
				}
			});
		}

		/// <summary>
		/// A null MediaFile from the plugin (the user backed out) ends the flow without opening the
		/// confirm screen.
		/// </summary>
		protected void OnPhotoPicked(Task<Plugin.Media.Abstractions.MediaFile> task)
		{
			ExecuteMethod(nameof(OnPhotoPicked), () =>
			{
				HUD.Dismiss();
				if (task.Result != null)
				{
					var route = MediaUploadConfirmActivity.CreateRoute(new MediaUploadConfirmActivity.RouteInfo { faction_id = this.ViewModel.Faction.faction_id, IsVideo = false, ImagePath = task.Result.Path });

					try
					{
						ExecuteMethodOnMainThread("OnPhotoPicked", () =>
						{
							HUD.Show(Context, ViewModel.Text_General_LoadingPhoto);
						});
						// Prepared uploads are written under a folder in the system temp path,
						// created first through the file store.
						var tmpFolder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "TalrolioNative", "tmpupload");
						Container.FileStore.EnsureFolderExists(tmpFolder);

						// The source extension is kept with its dot trimmed so it isn't doubled;
						// for a source named photo.png the name ends in .png even though the bytes
						// written below are JPEG.
						var destination = System.IO.Path.Combine(tmpFolder, System.IO.Path.GetTempFileName() + "." + System.IO.Path.GetExtension(task.Result.Path).Trim('.'));
						// The image is loaded with any needed rotation and fitted within a 1280 by
						// 1280 bound before encoding.
						var bitmap = task.Result.Path.LoadBitmapRotateIfNeeded(1280, 1280);
						bitmap = bitmap.ResizeAspectFit(1280, 1280, true);
						using (var outputStream = Container.FileStore.OpenWrite(destination))
						{
							// Encoded as JPEG at quality 100, the top of Bitmap.Compress's 0 to
							// 100 range, straight into the file store stream, which the using
							// block closes.
							bitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, outputStream);
						}
						bitmap.Dispose();
						// Both paths point at the prepared copy, so the confirm screen never reads
						// the original picked file.
						route.PreparedImagePath = destination;
						route.ImagePath = destination;

					}
					finally
					{
						// The HUD is dismissed even when preparing the image throws; in that case
						// the exception skips the launch below.
						HUD.Dismiss();
					}

					// The confirm screen opens from the parent fragment on the main thread under
					// the upload request code.
					ExecuteMethodOnMainThread("OnPhotoPicked", () =>
					{
						(ParentFragment as BaseFragment).StartActivityForResult<MediaUploadConfirmActivity, MediaUploadConfirmActivity.RouteInfo>(route, _mediaPickerConfirmRequestCode, overridePendingTransition: true, enterAnimation: Resource.Animation.abc_slide_in_top, exitAnimation: 0);
					});
				}
			});
		}

		#endregion

		#region Video Picker

		protected void ShowVideoPicker()
		{
			ExecuteMethod(nameof(ShowVideoPicker), () =>
			{
				// Index 0 records a new video and index 1 picks an existing one, matching the
				// args.Which checks in OnVideoSourcePicked.
				var dialog = new AlertDialog.Builder(Context)
					.SetItems(new string[] { ViewModel.MediaViewModel.Text_TakeNewVideo, ViewModel.MediaViewModel.Text_ChooseExistingVideo }, OnVideoSourcePicked)
					.Create()
					;
				dialog.Show();
			});
		}

		protected void OnVideoSourcePicked(object sender, DialogClickEventArgs args)
		{
			ExecuteMethodAsync(nameof(OnVideoSourcePicked), async () =>
			{
				if (Activity.CheckCallingOrSelfPermission(Android.Manifest.Permission.WriteExternalStorage) != Android.Content.PM.Permission.Granted ||
					Activity.CheckCallingOrSelfPermission(Android.Manifest.Permission.ReadExternalStorage) != Android.Content.PM.Permission.Granted ||
					Activity.CheckCallingOrSelfPermission(Android.Manifest.Permission.Camera) != Android.Content.PM.Permission.Granted)
				{
					// Same three-permission gate as photos but under the video request code, so a
					// grant reopens the video dialog.
					ActivityCompat.RequestPermissions(Activity, new string[] { Android.Manifest.Permission.Camera, Android.Manifest.Permission.ReadExternalStorage, Android.Manifest.Permission.WriteExternalStorage }, _permissionRequestVideo);
					return;
				}

				if (args.Which == 0)
				{
					await CrossMedia.Current.Initialize();
					await CrossMedia.Current.TakeVideoAsync(new StoreVideoOptions() { Name = "nativecapture.mp4", Directory = "Talrolio" }).ContinueWith(new Action<Task<MediaFile>>(OnVideoPicked), TaskScheduler.FromCurrentSynchronizationContext()).ConfigureAwait(false);
				}
				else if (args.Which == 1)
				{
					await CrossMedia.Current.Initialize();
					await CrossMedia.Current.PickVideoAsync().ContinueWith(new Action<Task<MediaFile>>(OnVideoPicked), TaskScheduler.FromCurrentSynchronizationContext()).ConfigureAwait(false);
				}
			});
		}

		/// <summary>
		/// Unlike photos, the video is passed to the confirm screen by its original path with no
		/// processing, and this continuation runs through the main-thread wrapper.
		/// </summary>
		protected void OnVideoPicked(Task<Plugin.Media.Abstractions.MediaFile> task)
		{
			ExecuteMethodOnMainThread(nameof(OnVideoPicked), () =>
			{
				HUD.Dismiss();
				if (task.Result != null)
				{
					var route = MediaUploadConfirmActivity.CreateRoute(new MediaUploadConfirmActivity.RouteInfo { faction_id = this.ViewModel.Faction.faction_id, IsVideo = true });
					route.VideoPath = task.Result.Path;

					(ParentFragment as BaseFragment).StartActivityForResult<MediaUploadConfirmActivity, MediaUploadConfirmActivity.RouteInfo>(route, _mediaPickerConfirmRequestCode, overridePendingTransition: true, enterAnimation: Resource.Animation.abc_slide_in_top, exitAnimation: 0);
				}
			});
		}

		#endregion

		#region Events

		void RefreshLayout_RefreshRequested()
		{
			ExecuteMethodOnMainThread(nameof(RefreshLayout_RefreshRequested), () =>
			{
				// Pull-to-refresh only asks the view model to reload; the spinner and list update
				// come back through OnDataRefreshing and BindData.
				this.ViewModel.DoRefreshData();
			});
		}

		void vwVideo_Click(object sender, EventArgs e)
		{
			ShowVideoPicker();
		}

		void vwPhoto_Click(object sender, System.EventArgs e)
		{
			ShowImagePicker();
		}

		void vwText_Click(object sender, System.EventArgs e)
		{
			ExecuteMethod(nameof(vwText_Click), () =>
			{
				// A text post needs no media or permissions; it opens the same confirm screen
				// flagged as text, under the same request code, so confirming it also triggers an
				// upload sync.
				var route = MediaUploadConfirmActivity.CreateRoute(new MediaUploadConfirmActivity.RouteInfo { faction_id = this.ViewModel.Faction.faction_id, IsText = true });

				(ParentFragment as BaseFragment).StartActivityForResult<MediaUploadConfirmActivity, MediaUploadConfirmActivity.RouteInfo>(route, _mediaPickerConfirmRequestCode, overridePendingTransition: true, enterAnimation: Resource.Animation.abc_slide_in_top, exitAnimation: 0);
			});
		}

		void lblMore_Click(object sender, System.EventArgs e)
		{
			// Opens the sort/filter popup anchored to this label.
			PromptFilter();
		}

		#endregion
	}
}
