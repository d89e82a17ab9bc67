/*
 * Shows the opt-in profile form for the account: a list of header, text, input, image and terms
 * cells built from SuzyOptinViewModel.Data, plus close and next buttons. The view model starts in
 * OnViewCreated and pushes rows back through BindData and AddData, and each row's token selects
 * its cell class. Next validates the form, saves the profile through TalrolioApp and, depending on
 * the returned account status, moves the offerwall to the missions list, to the first profile
 * question or to a disabled message. Image rows use ShowImagePicker, which asks for camera and
 * storage permissions if needed and hands a 256 by 256 bitmap to ImageUploadSuccessAction.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.Native.Droid.Cells.Suzy;
using Talrolio.Native.ViewModel.Suzy;
using Talrolio.Native.Surveys;


namespace Talrolio.Native.Droid.Activities.Suzy
{
    public class SuzyOptinFragment : BaseFragment, IDataListViewModelView<SuzyOptinItem>, IViewModelView
    {
		/// <summary>
		/// Request code passed to RequestPermissions and matched in OnRequestPermissionsResult to
		/// recognise this fragment's own permission prompt.
		/// </summary>
		int _imagePermissionRequest = 126;

		// 
		// Constructor
		// 

        public SuzyOptinFragment() : base("SuzyOptinFragment") 
        {

        }


		// 
		// UI
		// 
		protected TextView lblHeader => GetControl<TextView>(Resource.Id.lblHeader);
		protected TextView btnClose => GetControl<TextView>(Resource.Id.btnClose);
		protected TextView btnNext => GetControl<TextView>(Resource.Id.btnNext);

		protected ListView lvData => GetControl<ListView>(Resource.Id.lvData);


		public SuzyOfferwallActivity Offerwall { get; set; }

		/// <summary>
		/// Read through Offerwall, so Offerwall must be assigned before OnViewCreated creates the
		/// view model.
		/// </summary>
		public SurveyManager SurveyManager => this.Offerwall.SurveyManager;

        // 
        // override
        // 
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return base.ExecuteFunction<View>("OnCreateView", () => 
            {
                var view = inflater.Inflate(Resource.Layout.SuzyOptinProfile, null);

                return view;
            });
        }
        
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.ExecuteMethod("OnViewCreated", () =>
            {
                base.OnViewCreated(view, savedInstanceState);
                     
                ViewModel = new SuzyOptinViewModel(this, SurveyManager);
                ListAdapter = null;

                lblHeader.Text = ViewModel.Text_SharedProfile;

                this.btnClose.Click += btnClose_Click;
				this.btnNext.Click += btnNext_Click;

                // Start is called after the controls and handlers are wired, so rows it delivers
                // through BindData or AddData land in the list.
                this.ViewModel.Start();
            });

        }

		public SuzyOptinViewModel ViewModel { get; set; }

		public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
		{
			base.ExecuteMethod("OnRequestPermissionsResult", () =>
			{
				if (requestCode == _imagePermissionRequest)
				{
					// Only the first grant result is checked; if it is granted the picker is
					// reopened so the user does not have to tap the image row again.
					if (grantResults[0] == Android.Content.PM.Permission.Granted) //user allowed whichever permission we asked for
					{
						this.ExecuteMethodOnMainThread(nameof(OnRequestPermissionsResult), () =>
						{
							ShowImagePicker();
						});
					}
				}
			});
		}

		/// <summary>
		/// Receives the cropped bitmap from OnPhotoPicked; if nothing is assigned the picked image
		/// is dropped.
		/// </summary>
		public System.Action<Bitmap> ImageUploadSuccessAction { get; set; }

		public void ShowImagePicker()
		{
			base.ExecuteMethod("ShowImagePicker", () =>
			{
				var items = new string[] { ViewModel.Text_TakeNewPhoto, ViewModel.Text_ChooseExistingPhoto };
				// The order of items decides args.Which in OnImageSourcePicked: 0 takes a new
				// photo, 1 picks an existing one.
				var dialog = new AlertDialog.Builder(Context).SetItems(items, this.OnImageSourcePicked).Create();
				dialog.Show();
			});
		}


        // 
        // Binding
        // 
        public CoreArrayAdapter<SuzyOptinItem> ListAdapter { get; set; }

        public void BindData(bool live_data, List<SuzyOptinItem> data)
        {
            this.ExecuteMethodOnMainThread(nameof(BindData), () =>
            {
                // The first call binds the adapter to ViewModel.Data; later calls replace its
                // contents with the passed list.
                if (ListAdapter == null)
                {
                    ListAdapter = new CoreArrayAdapter<SuzyOptinItem>(this, this.Activity, this.ViewModel.Data, CellCreate, CellGetType);
                    lvData.Adapter = ListAdapter;
                }
                else
                {
                    ListAdapter.ReplaceData(data);
                    ListAdapter.NotifyDataSetChanged();
                }

            });
        }

        /// <summary>
        /// Always rebinds the whole ViewModel.Data rather than only the new rows.
        /// </summary>
        public void AddData(List<SuzyOptinItem> data)
        {
            ExecuteMethodOnMainThread(nameof(AddData), () =>
            {
                if (ListAdapter == null)
                {
                    ListAdapter = new CoreArrayAdapter<SuzyOptinItem>(this, this.Activity, this.ViewModel.Data, CellCreate, CellGetType);
                    lvData.Adapter = ListAdapter;
                }
                else
                {
                    ListAdapter.ReplaceData(this.ViewModel.Data);
                    ListAdapter.NotifyDataSetChanged();
                }
            });
        }

		public void OnDataRefreshing(bool refreshing)
		{
			ExecuteMethodOnMainThread(nameof(OnDataRefreshing), () =>
			{

			});
		}

		public void OnDataGettingMore(bool gettingMore)
		{

		}

        /// <summary>
        /// Maps each row's token to a cell class; unknown or missing tokens fall back to the text
        /// cell. Keep this switch in step with CellGetType, which must return the type of the cell
        /// built here for the same position.
        /// </summary>
        private CoreCell<SuzyOptinItem> CellCreate(int position, View convertView, ViewGroup parent)
        {
            return base.ExecuteFunction<CoreCell<SuzyOptinItem>>("CellCreate", () =>
            {
                var item = this.ViewModel.Data[position];
                switch (item.token)
                {
					case "image":
						return new SuzyCellOptinImage();
                    case "input":
                        return new SuzyCellOptinInput();
                    case "header":
                        return new SuzyCellOptinHeader();
                    case "terms":
                        return new SuzyCellOptinTerms();
					case "text":
					default:
						return new SuzyCellOptinText();
                }
            });
        }

        /// <summary>
        /// Returns the cell type for a position using the same token mapping as CellCreate.
        /// </summary>
        private Type CellGetType(int position)
        {
            return base.ExecuteFunction<Type>("CellGetType", () =>
            {
                var item = this.ViewModel.Data[position];
                switch (item.token)
                {
					case "image":
						return typeof(SuzyCellOptinImage);
                    case "input":
                        return typeof(SuzyCellOptinInput);
                    case "header":
                        return typeof(SuzyCellOptinHeader);
                    case "terms":
                        return typeof(SuzyCellOptinTerms);
					case "text":
					default:
						return typeof(SuzyCellOptinText);
                }
            });
        }

		// 
		// Logic Functions
		// 

		protected void UpsertSelfAndContinue()
        {
            base.ExecuteMethodOrSkipAsync("UpsertSelfAndContinue", async () =>
            {
                try
                {
                    this.HideKeyboard();

                    // A non-empty message means validation failed; it is shown and nothing is
                    // saved.
                    var message = this.ViewModel.HarvestAndValidateSelf();
                    if (string.IsNullOrWhiteSpace(message) == false)
                    {
                        HUD.ShowErrorWithStatus(Context, message, 2000);
                        return;
                    }

					HUD.Show(Context, this.ViewModel.Text_Saving);

					// Sends the account's profile_data, which HarvestAndValidateSelf is expected
					// to have filled from the form.
					var result = await TalrolioApp.SurveysUpdateSelf(this.SurveyManager.faction_id, SurveyManager.SuzyAccount.profile_data);

					if (result.IsSuccess())
					{

						// The saved account replaces the cached one before branching, so later
						// screens read the updated status and profile.
						this.SurveyManager.ReplaceSuzyAccount(result.item);


	                    switch (result.item.suzy_account_status)
	                    {
	                        case SuzyAccountStatus.Active:
	                            HUD.Dismiss();
								// The refresh is not awaited, so the missions screen appears at
								// once and fills in through the SurveyManager listener.
								this.SurveyManager.RefreshMissions(force: true).ConfigureAwait(continueOnCapturedContext: false);
	                            this.Offerwall.ShowMissions();
	                            break;
	                        case SuzyAccountStatus.FillingProfile:
	                            // An account still filling its profile is sent to the first
	                            // returned profile question; if none are returned it goes to the
	                            // missions list as an active account would.
	                            var missionResponse = await TalrolioApp.SurveysGetSelfProfileQuestions(this.SurveyManager.faction_id);
	                            if (missionResponse.IsSuccess())
	                            {
	                                HUD.Dismiss();
	                                if (missionResponse.items.Count > 0)
	                                {
	                                    this.Offerwall.ShowMission(missionResponse.items[0]);
	                                }
	                                else
	                                {
	                                    this.SurveyManager.RefreshMissions(force: true).ConfigureAwait(continueOnCapturedContext: false);
	                                    this.Offerwall.ShowMissions();
	                                }
	                            }
	                            else
	                            {
	                                HUD.ShowErrorWithStatus(Context, missionResponse.GetMessage("Error Processing Request"), 2000);
	                            }
	                            break;
	                        // Disabled and any unknown status leave the saving HUD replaced by the
	                        // disabled message, which is not dismissed here.
	                        case SuzyAccountStatus.Disabled:
	                        default:
	                            HUD.Show(Context, this.ViewModel.Text_Account_Disabled);
	                            break;
	                    }
					}
					else
					{
						HUD.ShowErrorWithStatus(Context, result.GetMessage("Error Processing Request"), 2000);
					}
                }
                catch (Exception ex)
                {
                    // Any exception in the save flow is logged and its message shown, so the
                    // button can be tapped again.
                    this.LogError(ex, nameof(UpsertSelfAndContinue));
                    HUD.ShowErrorWithStatus(Context, ex.Message, 2000);
                }
            });
        }



		// 
		// Actions
		// 

		protected void OnImageSourcePicked(object sender, DialogClickEventArgs args)
		{
				ExecuteMethodAsync(nameof(OnImageSourcePicked), async () =>
				{
					// Permissions are requested unless both storage permissions and camera are
					// granted; after a grant, OnRequestPermissionsResult reopens the picker rather
					// than continuing this choice.
					if (!(Activity.CheckCallingOrSelfPermission(Android.Manifest.Permission.WriteExternalStorage) == Android.Content.PM.Permission.Granted && Activity.CheckCallingOrSelfPermission(Android.Manifest.Permission.ReadExternalStorage) == Android.Content.PM.Permission.Granted)
											|| Activity.CheckCallingOrSelfPermission(Android.Manifest.Permission.Camera) != Android.Content.PM.Permission.Granted)
					{
						ActivityCompat.RequestPermissions(this.Activity, new String[] { Android.Manifest.Permission.Camera, Android.Manifest.Permission.ReadExternalStorage, Android.Manifest.Permission.WriteExternalStorage }, _imagePermissionRequest);
						return;
					}

					if (args.Which == 0)
					{
						await Plugin.Media.CrossMedia.Current.Initialize();
						// ContinueWith with the captured synchronization context runs
						// OnPhotoPicked on the context that made this call, for both camera and
						// gallery paths.
						await Plugin.Media.CrossMedia.Current.TakePhotoAsync(new Plugin.Media.Abstractions.StoreCameraMediaOptions()
						{
							Name = "nativecapture.jpg",
							Directory = "Talrolio",
							SaveMetaData = true,
							RotateImage = true,
					}).ContinueWith(OnPhotoPicked, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext()).ConfigureAwait(false);
					}
					else if (args.Which == 1)
					{
						await Plugin.Media.CrossMedia.Current.Initialize();
						await Plugin.Media.CrossMedia.Current.PickPhotoAsync(pickMediaOptions: null).ContinueWith(OnPhotoPicked, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext()).ConfigureAwait(false);
					}
				});
		}

		protected void OnPhotoPicked(Task<Plugin.Media.Abstractions.MediaFile> file)
		{
				this.ExecuteMethod(nameof(OnPhotoPicked), () =>
				{
					// A null result, such as a cancelled capture or pick, leaves the image
					// unchanged.
					if (file.Result != null)
					{
						// The bitmap is loaded scaled toward 256 by 256 with rotation applied,
						// then center-cropped to exactly 256 by 256 before it is handed on.
						var bitmap = file.Result.Path.LoadBitmapRotateIfNeeded(256, 256);
						bitmap = bitmap.ResizeCenterCrop(256, 256, true);
						this.ImageUploadSuccessAction?.Invoke(bitmap);
					}
				});
		}

		// 
		// Events
		// 
		protected void btnNext_Click(object sender, EventArgs e)
        {
            base.ExecuteMethod("btnNext_Click", () =>
			{
				this.UpsertSelfAndContinue();
            });
        }

        protected void btnClose_Click(object sender, EventArgs e)
        {
            // The name passed here differs from the handler's name.
            base.ExecuteMethod("btnCancel_Click", () =>
            {
				this.Offerwall.CloseWall();
            });
        }
    }
}
