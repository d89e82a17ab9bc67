/*
 * Profile editing screen for a Principal passed in through the route. It shows display-name and
 * full-name fields and the avatar, lets the user take or pick a new photo, and submits the
 * changes. OnCreate reads the route, builds PrincipalViewModel, wires handlers and fills the
 * fields. Tapping the avatar opens a source picker; once the camera and storage permissions are
 * granted, the photo is loaded, rotated, cropped to 512x512, made elliptical and held in
 * _imageToUpload. Update copies the text into the principal, validates it, uploads any pending
 * avatar through a presigned URL, then saves the profile and returns the result as JSON to the
 * caller.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Core.App;
using Newtonsoft.Json;
using Plugin.Media;
using Plugin.Media.Abstractions;

using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Responses;
using System.Text;
using System.Net;
using Intent = Android.Content.Intent;

namespace Talrolio.Native.Droid
{
	[Activity(Label = "Social Talrolio", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Theme = "@style/Theme.Talrolio")]
	public class PrincipalActivity : BaseActivity, IViewModelView
	{
		#region Constructors

		public PrincipalActivity() : base("PrincipalActivity")
		{
		}

		#endregion


		#region Properties, Outlets & Variables

		/// <summary>
		/// Builds the route object that OnCreate reads back with GetRoute to get the principal to
		/// edit.
		/// </summary>
		public static RouteInfo CreateRoute(Principal principal)
		{
			var results = new RouteInfo();
			results.Principal = principal;
			return results;
		}

		public class RouteInfo
		{
			public Principal Principal { get; set; }
		}

		protected EditText txtDisplayName { get { return this.GetControl<EditText>(Resource.Id.txtDisplayName); } }
		protected EditText txtFullName { get { return this.GetControl<EditText>(Resource.Id.txtFullName); } }
		protected TextView lblDisplayName { get { return this.GetControl<TextView>(Resource.Id.lblDisplayName); } }
		protected TextView lblFullName { get { return this.GetControl<TextView>(Resource.Id.lblFullName); } }
		protected TextView btnClose { get { return this.GetControl<TextView>(Resource.Id.btnClose); } }
		protected Button btnUpdate { get { return this.GetControl<Button>(Resource.Id.btnUpdate); } }
		protected TextView lblHeader { get { return this.GetControl<TextView>(Resource.Id.lblHeader); } }

		protected ImageView imgAvatar { get { return this.GetControl<ImageView>(Resource.Id.imgAvatar); } }
		protected TextView lblAvatar { get { return this.GetControl<TextView>(Resource.Id.lblAvatar); } }

		public PrincipalViewModel ViewModel { get; set; }
		public RouteInfo Route { get; set; }
		/// <summary>
		/// Request code passed to RequestPermissions and matched in OnRequestPermissionsResult, so
		/// the callback recognises this screen's request.
		/// </summary>
		int _permissionRequest = 126;

		#endregion


		#region Base Overrides

		protected override void OnCreate(Bundle savedInstanceState)
		{
			ExecuteMethod("OnCreate",() => {
				base.OnCreate(savedInstanceState);

				// The route must carry a Principal, because the view model is built from it before
				// any field reads ViewModel.principal.
				Route = this.GetRoute<RouteInfo>();
				ViewModel = new PrincipalViewModel(this, Route.Principal);

				// SetContentView must come before the handlers are wired, since the control
				// properties look up views in this layout.
				SetContentView(Resource.Layout.PrincipalActivity);
				btnUpdate.Click += btnUpdate_Click;
				btnClose.Click += btnClose_Click;
				lblAvatar.Click += lblAvatar_Click;
				imgAvatar.Click += imgAvatar_Click;

				lblHeader.Text = ViewModel.Text_Title;
				btnUpdate.Text = ViewModel.Text_UpdateProfile;
				txtDisplayName.Hint = ViewModel.Text_DisplayName;
				txtFullName.Hint = ViewModel.Text_FullName;
				lblDisplayName.Text = ViewModel.Text_DisplayName_Help;
				lblFullName.Text = ViewModel.Text_FullName_Help;

				txtDisplayName.Text = ViewModel.principal.display_name;
				txtFullName.Text = ViewModel.principal.full_name;
				// With a medium-size avatar, the image view shows it loaded with the ellipse
				// options. Otherwise the placeholder label shows instead.
				if (ViewModel.principal.avatar.HasImageMedium())
				{
					lblAvatar.SetHidden(true);
					imgAvatar.SetHidden(false);
					Container.ImageLoader.DisplayImage(ViewModel.principal.avatar.GetImageMedium(), imgAvatar, Container.ImageLoaderEllipseOptions);
				}
				else
				{
					lblAvatar.SetHidden(false);
					imgAvatar.SetHidden(true);
				}

				ViewModel.Start();
			}, null);
		}

		protected override void OnActivityResult(int requestCode, [GeneratedEnum] Android.App.Result resultCode, Intent data)
		{
			ExecuteMethod("OnActivityResult",() => {
				base.OnActivityResult(requestCode, resultCode, data);

				if (resultCode == Android.App.Result.Canceled)
				{
					// Do nothing
				}
			}, null);
		}

		public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
		{
			ExecuteMethod("OnRequestPermissionsResult",() => {
				if (requestCode == _permissionRequest)
				{
					// When the first result is granted, the picker is reopened on the main thread
					// so the user chooses a source again. In the request, the camera is listed
					// first.
					if (grantResults[0] == Android.Content.PM.Permission.Granted)
					{
						ExecuteMethodOnMainThread("OnRequestPermissionsResult",() => {
							ShowImagePicker();
						});
					}
				}
			}, null);
		}

		public override void OnBackPressed()
		{
			base.OnBackPressed();
			// Back navigation uses the same slide-up and slide-down animation pair as the close
			// button.
			this.OverridePendingTransitionDefault(Resource.Animation.activity_slide_up_in, Resource.Animation.activity_slide_down_out);
		}

		#endregion


		#region Methods

		protected void ShowImagePicker()
		{
			ExecuteMethod("ShowImagePicker",() => {
				// Item order matters: index 0 is take-new-photo and index 1 is choose-existing,
				// matching args.Which in OnImageSourcePicked.
				new Android.App.AlertDialog.Builder(this).SetItems(new string[] { ViewModel.Text_TakeNewPhoto, ViewModel.Text_ChooseExistingPhoto }, OnImageSourcePicked).Create().Show();
			}, null);
		}

		protected void OnImageSourcePicked(System.Object sender, Android.Content.DialogClickEventArgs args)
		{
			ExecuteMethodAsync("OnImageSourcePicked",async () => {
				// If any of the three permissions is missing, they are requested and the chosen
				// option is dropped. The permission callback reopens the picker.
				if (CheckCallingOrSelfPermission(Android.Manifest.Permission.WriteExternalStorage) != Android.Content.PM.Permission.Granted || CheckCallingOrSelfPermission(Android.Manifest.Permission.ReadExternalStorage) != Android.Content.PM.Permission.Granted || CheckCallingOrSelfPermission(Android.Manifest.Permission.Camera) != Android.Content.PM.Permission.Granted)
				{
					ActivityCompat.RequestPermissions(this, new string[]
					{
						Android.Manifest.Permission.Camera,
						Android.Manifest.Permission.ReadExternalStorage,
						Android.Manifest.Permission.WriteExternalStorage
					}, _permissionRequest);
				}
				else
				{
					// user picked take photo
					if (args.Which == 0)
					{
						await CrossMedia.Current.Initialize();

						// The continuation is scheduled on the synchronization context captured
						// here, so OnPhotoPicked runs on the thread that started the capture.
						await CrossMedia.Current.TakePhotoAsync(new Plugin.Media.Abstractions.StoreCameraMediaOptions()
						{
							Name = "nativecapture.jpg",
							Directory = "Talrolio",
							SaveMetaData = true,
							RotateImage = true,
							PhotoSize = Plugin.Media.Abstractions.PhotoSize.Large,
							MaxWidthHeight = 1024
						}).ContinueWith(OnPhotoPicked, TaskScheduler.FromCurrentSynchronizationContext()).ConfigureAwait(false);
					}
					// user picked existing photo
					else if (args.Which == 1)
					{
						await CrossMedia.Current.Initialize();

						await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions()
						{
							SaveMetaData = true,
							RotateImage = true,
							PhotoSize = Plugin.Media.Abstractions.PhotoSize.Large,
							MaxWidthHeight = 1024
						}).ContinueWith(OnPhotoPicked, TaskScheduler.FromCurrentSynchronizationContext()).ConfigureAwait(false);
					}
				}
			});
		}

		/// <summary>
		/// A null result shows the loading error. Otherwise the file is decoded at no more than
		/// 1024x1024 with rotation correction, then centre-cropped to 512x512.
		/// </summary>
		protected void OnPhotoPicked(Task<MediaFile> file)
		{
			ExecuteMethod("OnPhotoPicked",() => {
				if (file.Result != null)
				{
					var bitmap = _ViewExtensions.LoadBitmapRotateIfNeeded(file.Result.Path, 1024, 1024);
					bitmap = _ViewExtensions.ResizeCenterCrop(bitmap, 512, 512, true);
					SetProfileImage(bitmap);
				}
				else
				{
					HUD.ShowErrorWithStatus(this, ViewModel.Text_ErrorLoadingImage, 1500);
				}
			}, null);
		}

		/// <summary>
		/// Pending avatar bitmap, set by SetProfileImage and cleared by DoUploadAvatar after the
		/// PUT completes. Null means there is nothing to upload.
		/// </summary>
		private Android.Graphics.Bitmap _imageToUpload;
		protected virtual void SetProfileImage(Android.Graphics.Bitmap bitmap)
		{
			ExecuteMethodOnMainThread("SetProfileImage",() => {
				var bmSquare = AndroidUtility.EllipsizeBitmap(bitmap);
				imgAvatar.SetImageBitmap(bmSquare);
				_imageToUpload = bmSquare;
			});
		}


		/// <summary>
		/// Copies the edited names into the principal first, so ValidateProfile and UpdateProfile
		/// see them. A non-empty validation message stops the flow with a 1900 ms error.
		/// </summary>
		protected void DoUdate()
		{
			ExecuteMethodAsync("DoUdate", async () => {
				HideKeyboard();

				ViewModel.principal.display_name = txtDisplayName.Text;
				ViewModel.principal.full_name = txtFullName.Text;

				try
				{
					HUD.Show(this, ViewModel.Text_General_Sending);

				    var message = ViewModel.ValidateProfile();
				    if (!string.IsNullOrEmpty(message))
				    {
				        HUD.ShowErrorWithStatus(this, message, 1900);
                        return;
				    }

					HUD.Show(this, ViewModel.Text_General_Sending);
					await DoUploadAvatar();

					// DoUploadAvatar catches its own exceptions and reports failures by toast, so
					// the profile update is still attempted after a failed upload.
					var data = await ViewModel.UpdateProfile();
					if (data.IsSuccess())
					{
						HUD.Dismiss();
						HUD.ShowToast(this, ViewModel.Text_UpdateSuccess);
						Intent intent = new Intent();
						// On success, the saved item goes back to the calling activity as JSON
						// under item_json, with Result.Ok.
						intent.PutExtra("item_json", JsonConvert.SerializeObject(data.item));
						SetResult(Result.Ok, intent);

						this.FinishWithAnimation(Resource.Animation.activity_slide_up_in, Resource.Animation.activity_slide_down_out);
					}
					else
					{
						HUD.ShowErrorWithStatus(this, ViewModel.Text_General_UnableToSubmit, 1500);
					}
				}
				catch (Exception ex)
				{
					LogError(ex, "DoUdate");
					HUD.ShowErrorWithStatus(this, ViewModel.Text_General_UnableToSubmit, 1500);
				}
			});
		}

		protected Task DoUploadAvatar()
		{
			return ExecuteMethodAsync("DoUploadAvatar",async () => {
				try
				{
					if (_imageToUpload != null)
					{
						HUD.Show(this, ViewModel.Text_Uploading);
						ViewModel.UploadedFile = null;

						// Requests a presigned target for an account image under the current
						// account id. The returned item supplies the signed_url for the PUT and
						// the id and url recorded afterwards.
						var preSigned = await TalrolioApp.PresignedUrlGetUnsafeAsync(CoreAssumptions.EMPTY_FACTION_ID, AssetType.Image, MediaTarget.account, "native_profile.jpg", TalrolioApp.CurrentAccount.account_id);
						if (!preSigned.IsSuccess())
						{
							HUD.ShowToast(this, ViewModel.Text_UploadFailed);
							return;
						}

						//https://stackoverflow.com/questions/31692444/uploading-file-to-amazon-s3-with-presigned-url-android

						//we need to convert to local file.
						var directory = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Talrolio", "tmpupload");
						// The bitmap is written to a temp JPEG at quality 100 because the upload
						// call takes a file path. Each upload overwrites the same path.
						Container.FileStore.EnsureFolderExists(directory);
						var localPath = System.IO.Path.Combine(directory, "uploadnative.jpg");
						using (var fileStream = Container.FileStore.OpenWrite(localPath))
						{
							_imageToUpload.Compress(Android.Graphics.Bitmap.CompressFormat.Jpeg, 100, fileStream);
						}

						var webClient = new WebClient();
						// Sends the file by HTTP PUT to the signed URL. _imageToUpload is cleared
						// only after this returns, so a thrown upload error keeps the pending
						// image.
						var response = await webClient.UploadFileTaskAsync(new Uri(preSigned.item.signed_url), "PUT", localPath);
						string responseString = Encoding.ASCII.GetString(response);
						_imageToUpload = null;

						// Records the uploaded asset's id and url on the view model for
						// UpdateProfile to use.
						ViewModel.UploadedFile = new UploadedFile()
						{
							id = preSigned.item.id,
							url = preSigned.item.url
						};
					}
				}
				catch (Exception ex)
				{
					LogError(ex, "DoUploadPhoto");
					HUD.ShowToast(this, ViewModel.Text_UploadFailed);
				}
			});
		}

		#endregion


		#region Events


		private void btnClose_Click(object sender, EventArgs e)
		{
			ExecuteMethod("btnClose_Click",() => {
				this.FinishWithAnimation(Resource.Animation.activity_slide_up_in, Resource.Animation.activity_slide_down_out);
			},null);
		}

		/// <summary>
		/// Update runs asynchronously; this handler only starts it.
		/// </summary>
		private void btnUpdate_Click(object sender, EventArgs e)
		{
			ExecuteMethod("btnUpdate_Click",() => {
				DoUdate();
			});
		}

		private void lblAvatar_Click(object sender, EventArgs e)
		{
			ShowImagePicker();
		}

		/// <summary>
		/// Both avatar views open the same source picker, whichever one is visible.
		/// </summary>
		private void imgAvatar_Click(object sender, EventArgs e)
		{
			ShowImagePicker();
		}

		#endregion
	}
}
