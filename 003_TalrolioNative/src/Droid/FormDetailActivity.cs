/*
 * Displays one form as a list of section rows, collects the answers and sends them. OnCreate reads
 * the RouteInfo, builds a FormDetailViewModel with this activity as its view and starts it; the
 * view methods BindData, OnDataRefreshing and BindPhotoUploads run their work on the main thread.
 * CellCreate and CellGetType map each section to a row class. SubmitForm validates every question
 * before choosing one of three send paths, and the photo flow runs ShowImagePicker,
 * OnImageSourcePicked and OnPhotoPicked in turn, sharing the chosen cell and section through two
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using DK.Ostebaronen.Droid.ViewPagerIndicator;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Newtonsoft.Json;
using Talrolio.SDK.Models.Responses;
using AndroidX.Core.App;
using System.IO;
using Talrolio.SDK.Models.Requests;
using Android.Text.Style;
using Talrolio.Native.Services.MediaUploader;
using Talrolio.Native.Droid.Core.Controls;

namespace Talrolio.Native.Droid
{
    /// <summary>
    /// Locked to portrait; AdjustPan makes the window pan rather than resize when the keyboard
    /// opens, keeping the focused input in view.
    /// </summary>
    [Android.App.ActivityAttribute(Label = "Social Talrolio", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.Talrolio", WindowSoftInputMode = SoftInput.AdjustPan)]
    public class FormDetailActivity : BaseActivity, IFormDetailView, IDataListViewModelView<FormSection>
    {
        #region Public Constructors

        public FormDetailActivity()
            : base(nameof(FormDetailActivity))
        {
            // Starts empty; the cells it holds are told ActivityClosing when the screen closes
            // through back or the close button.
            Uploaders = new HashSet<CellFormUploadMedia>();
        }

        /// <summary>A form opened from an entity; autofillCurrentAccount is not used by this screen.</summary>
        public static RouteInfo CreateRoute(Guid faction_id, Form form, bool autofillCurrentAccount, Entity entity = null) => CreateRoute(form, false, faction_id, null, entity);

        /// <summary>
        /// Bundles what OnCreate needs: preventedit is inverted there into the view model's edit
        /// flag, and commandInput is handed on to the view model, whose CommandInput selects
        /// SubmitForm's command path.
        /// </summary>
        public static RouteInfo CreateRoute(Form form, bool preventedit, Guid faction_id, SDK.Models.Requests.ExecuteCommandInput commandInput = null, Entity entity = null) => new RouteInfo { Form = form, PreventEdit = preventedit, faction_id = faction_id, CommandInput = commandInput, Entity = entity };

        public class RouteInfo
        {
            public Form Form { get; set; }

            public bool PreventEdit { get; set; }

            public Guid faction_id { get; set; }

            public Talrolio.SDK.Models.Requests.ExecuteCommandInput CommandInput { get; set; }

            public Entity Entity { get; set; }
        }

        #endregion Public Constructors

        #region Protected Properties

        protected TextView lblHeader => GetControl<TextView>(Resource.Id.lblHeader);
        protected ListView lvData => GetControl<ListView>(Resource.Id.lvData);
        protected CoreSwipeRefreshLayout srlRefresh => GetControl<CoreSwipeRefreshLayout>(Resource.Id.srlRefresh);
        protected TextView btnClose => GetControl<TextView>(Resource.Id.btnClose);

        #endregion Protected Properties

        #region Public Properties

        public RouteInfo Route { get; set; }

        public FormDetailViewModel ViewModel { get; set; }

        public CoreArrayAdapter<FormSection> ListAdapter { get; set; }

        public HashSet<CellFormUploadMedia> Uploaders { get; set; }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Only the photo request is handled. grantResults follows the order of the requested
        /// permissions, so index 0 is the Camera result; when it is granted the picker is shown
        /// again for the cell and section remembered by ShowImagePicker, because the pick that
        /// triggered the request was not carried out.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            ExecuteMethod(nameof(OnRequestPermissionsResult), () =>
            {
                if (requestCode == _permissionRequestPhoto)
                {
                    if (grantResults[0] == Android.Content.PM.Permission.Granted)
                    {
                        ExecuteMethodOnMainThread(nameof(OnRequestPermissionsResult), () =>
                        {
                            ShowImagePicker(_recentUploadCell, _recentImageSection);
                        });
                    }
                }
            });
        }

        /// <summary>
        /// Upload cells are warned before the activity goes; any exception from them is swallowed
        /// so back navigation still happens, followed by the slide-right transition.
        /// </summary>
        public override void OnBackPressed()
        {
            ExecuteMethod(nameof(OnBackPressed), () =>
            {
                try
                {
                    if (Uploaders != null)
                    {
                        foreach (var upl in Uploaders)
                        {
                            upl.ActivityClosing();
                        }
                    }
                }
                catch
                {
                }

                base.OnBackPressed();
                this.OverridePendingTransitionDefault(Resource.Animation.slide_right_in, Resource.Animation.slide_right_out);
            });
        }

        #endregion Public Methods

        #region Protected Methods

        /// <summary>
        /// Order matters: the route must be read before the view model is built from it, and
        /// SetContentView comes before the control properties are first read. ViewModel.Start runs
        /// last so the list and refresh layout are already set up. AlwaysScroll keeps the list
        /// scrolled to the bottom as its data changes.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            ExecuteMethod(nameof(OnCreate), () =>
            {
                base.OnCreate(savedInstanceState);
                Route = this.GetRoute<RouteInfo>();
                ViewModel = new FormDetailViewModel(this, Route.faction_id, Route.Form, !Route.PreventEdit, Route.CommandInput, Route.Entity);
                SetContentView(Resource.Layout.activity_formdetail);
                btnClose.Click += btnClose_Click;
                lblHeader.Text = ViewModel.Text_Title;
                lvData.TranscriptMode = Android.Widget.TranscriptMode.AlwaysScroll;
                srlRefresh.OnRefreshRequested = RefreshLayout_RefreshRequested;
                ViewModel.Start();
            });
        }

        /// <summary>
        /// The first call creates the adapter over ViewModel.Data with CellCreate and CellGetType
        /// as row factories and attaches it; later calls swap in the current ViewModel.Data and
        /// tell the list to redraw.
        /// </summary>
        public void BindData(bool live_data, List<FormSection> data)
        {
            ExecuteMethodOnMainThread(nameof(BindData), () =>
            {
                if (ListAdapter == null)
                {
                    ListAdapter = new CoreArrayAdapter<FormSection>(this, this, ViewModel.Data, CellCreate, CellGetType);
                    lvData.Adapter = ListAdapter;
                    lvData.ClearChoices();
                }
                else
                {
                    ListAdapter.ReplaceData(ViewModel.Data);
                    ListAdapter.NotifyDataSetChanged();
                }
            });
        }

        #endregion Protected Methods

        #region Private Fields

        /// <summary>
        /// The section and upload cell of the latest picker request, read after a permission grant
        /// and again when the picked photo is queued for upload.
        /// </summary>
        private FormSection _recentImageSection;
        private CellFormUploadMedia _recentUploadCell;
        /// <summary>
        /// Request code sent with the permission request and matched in OnRequestPermissionsResult.
        /// </summary>
        private int _permissionRequestPhoto = 126;

        #endregion Private Fields

        #region Private Methods

        /// <summary>
        /// Builds the row for a position from its section kind: text, bullet_text, header and image
        /// each map to one cell, a button whose target is "_submit" becomes the submit cell, and a
        /// question picks by option kind, with Text and any unlisted kind using the input cell. A
        /// kind with no case gives null.
        /// </summary>
        private CoreCell<FormSection> CellCreate(int position, View convertView, ViewGroup parent)
        {
            return ExecuteFunction<CoreCell<FormSection>>(nameof(CellCreate), () =>
            {
                var dta = ViewModel.Data[position];

                switch (dta.kind)
                {
                    case FormSectionKind.text:
                        return new CellFormTextDetail();

                    case FormSectionKind.bullet_text:
                        return new CellFormTextBullet();

                    case FormSectionKind.button:
                        if (dta.target == "_submit")
                        {
                            return new CellFormSubmit();
                        }
                        return new CellFormButton();

                    case FormSectionKind.header:
                        return new CellFormHeader();

                    case FormSectionKind.image:
                        return new CellFormImage();

                    case FormSectionKind.form_question:

                        switch (dta.question.config.kind)
                        {
                            case FormOptionKind.MultipleChoice:
                            case FormOptionKind.SingleChoice:
                                return new CellFormChoice();

                            case FormOptionKind.PhotoUpload:
                                return new CellFormUploadMedia();

                            case FormOptionKind.Text:
                            default:
                                return new CellFormInput();
                        }
                }
                return null;
            });
        }

        /// <summary>
        /// Returns the type CellCreate would build for the same position, so the two switches must
        /// be kept in step whenever a kind or cell is added.
        /// </summary>
        private Type CellGetType(int position)
        {
            return ExecuteFunction<Type>(nameof(CellGetType), () =>
            {
                var dta = ViewModel.Data[position];

                switch (dta.kind)
                {
                    case FormSectionKind.text:
                        return typeof(CellFormTextDetail);

                    case FormSectionKind.bullet_text:
                        return typeof(CellFormTextBullet);

                    case FormSectionKind.button:
                        if (dta.target == "_submit")
                        {
                            return typeof(CellFormSubmit);
                        }
                        return typeof(CellFormButton);

                    case FormSectionKind.header:
                        return typeof(CellFormHeader);

                    case FormSectionKind.image:
                        return typeof(CellFormImage);

                    case FormSectionKind.form_question:

                        switch (dta.question.config.kind)
                        {
                            case FormOptionKind.MultipleChoice:
                            case FormOptionKind.SingleChoice:
                                return typeof(CellFormChoice);

                            case FormOptionKind.PhotoUpload:
                                return typeof(CellFormUploadMedia);

                            case FormOptionKind.Text:
                            default:
                                return typeof(CellFormInput);
                        }
                }
                return null;
            });
        }

        /// <summary>
        /// Validation walks the form's sections in order; the first question whose Validate leaves
        /// ui_show_required set scrolls the list to index i, shows that question's message and
        /// stops before anything is sent. Questions that passed before it have already had
        /// ApplyChoices run.
        /// </summary>
        public void SubmitForm()
        {
            ExecuteMethodAsync(nameof(SubmitForm), async () =>
            {
                this.HideKeyboard();

                for (var i = 0; i < ViewModel.Form.sections.Count; i++)
                {
                    var section = ViewModel.Form.sections[i];
                    if (section.kind == FormSectionKind.form_question)
                    {
                        section.question.Validate(this.TalrolioApp);
                        if (section.question.ui_show_required)
                        {
                            lvData.SmoothScrollToPosition(i);
                            HUD.ShowToast(this, section.question.ui_validation_message);
                            return;
                        }
                        section.question.ApplyChoices();
                    }
                }
                try
                {
                    HUD.Show(this, ViewModel.Text_General_Sending);
                    // Three send paths, tried in this order: share to an entity, run a command
                    // with the answers, or submit the form itself. Each reports failure through
                    // GetMessage with the generic unable-to-submit text as default, shown for
                    // 2500.
                    if(ViewModel.ShareEntity != null)
                    {
                        var result = await ViewModel.ExecuteShareForm(ViewModel.Form.form_response.response_data.ToArray());
                        if (result.IsSuccess())
                        {
                            HUD.Dismiss();
                            if (!System.String.IsNullOrEmpty(result.message))
                            {
                                HUD.ShowToast(this, result.message);

                            }
                            else
                            {
                                HUD.ShowToast(this, ViewModel.Text_ShareSuccess);
                            }

                            // The share and command paths set Result.Ok before finishing; the
                            // plain submit path below finishes without setting a result.
                            this.SetResult(Android.App.Result.Ok);
                            this.Finish();
                        }
                        else
                        {
                            string message = result.GetMessage(ViewModel.Text_General_UnableToSubmit);
                            HUD.ShowErrorWithStatus(this, message, 2500);
                        }
                    } 
                    else if (ViewModel.CommandInput != null)
                    {
                        // The command carries the collected answers, copied into a new array at
                        // send time.
                        ViewModel.CommandInput.answers = ViewModel.Form.form_response.response_data.ToArray();
                        var result = await ViewModel.ExecuteCommand(ViewModel.CommandInput);
                        if (result.IsSuccess())
                        {
                            HUD.Dismiss();
                            // Unlike the share path, nothing is toasted when result.message is
                            // empty.
                            if (!System.String.IsNullOrEmpty(result.message))
                            {
                                HUD.ShowToast(this, result.message);
                            }
                            this.SetResult(Android.App.Result.Ok);
                            this.Finish();
                        }
                        else
                        {
                            string message = result.GetMessage(ViewModel.Text_General_UnableToSubmit);
                            HUD.ShowErrorWithStatus(this, message, 2500);
                        }
                    }
                    else
                    {
                        var result = await ViewModel.SubmitForm();
                        if (result.IsSuccess())
                        {
                            HUD.Dismiss();
                            HUD.ShowToast(this, ViewModel.Text_Submitted);
                            this.Finish();
                        }
                        else
                        {
                            string message = result.GetMessage(ViewModel.Text_General_UnableToSubmit);
                            HUD.ShowErrorWithStatus(this, message, 2500);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // Any exception thrown while sending is logged and reported with the generic
                    // message for 1500.
                    this.LogError(ex);
                    HUD.ShowErrorWithStatus(this, ViewModel.Text_General_UnableToSubmit, 1500);
                }
            });
        }

        /// <summary>
        /// Remembers the cell and section before showing the two-item dialog, so the choice handler
        /// and a later permission grant know which question the photo belongs to. Item 0 takes a
        /// new photo, item 1 picks an existing one.
        /// </summary>
        public void ShowImagePicker(CellFormUploadMedia cell, FormSection section)
        {
            ExecuteMethod(nameof(ShowImagePicker), () =>
            {
                _recentUploadCell = cell;
                _recentImageSection = section;
                new AlertDialog.Builder(this)
                    .SetItems(new string[] { ViewModel.MediaViewModel.Text_TakeNewPhoto, ViewModel.MediaViewModel.Text_ChooseExistingPhoto }, OnImageSourcePicked)
                    .Create()
                    .Show();
            });
        }

        protected void OnImageSourcePicked(object sender, DialogClickEventArgs args)
        {
            ExecuteMethodAsync(nameof(OnImageSourcePicked), async () =>
            {
                // If camera, read or write storage access is missing, all three are requested and
                // nothing else happens now; OnRequestPermissionsResult reopens the picker once
                // camera access is granted.
                if ((this.CheckCallingOrSelfPermission(Android.Manifest.Permission.WriteExternalStorage) != Permission.Granted) ||
                    (this.CheckCallingOrSelfPermission(Android.Manifest.Permission.ReadExternalStorage) != Permission.Granted) ||
                    (this.CheckCallingOrSelfPermission(Android.Manifest.Permission.Camera) != Permission.Granted))
                {
                    //ask for it
                    ActivityCompat.RequestPermissions(this, new string[] {
                Android.Manifest.Permission.Camera,
                Android.Manifest.Permission.ReadExternalStorage,
                Android.Manifest.Permission.WriteExternalStorage}, _permissionRequestPhoto);
                }
                else
                {
                    // Which is the tapped item index, 0 for the camera and 1 for the gallery. Both
                    // continue in OnPhotoPicked on the synchronization context captured at this
                    // point.
                    if (args.Which == 0)
                    {
                        await Plugin.Media.CrossMedia.Current.Initialize();

                        //take photo
                        await Plugin.Media.CrossMedia.Current.TakePhotoAsync(new Plugin.Media.Abstractions.StoreCameraMediaOptions
                        {
                            Name = "nativecapture.jpg",
                            Directory = "Talrolio",
                            SaveMetaData = true,
                            RotateImage = true
                        })
                        .ContinueWith(OnPhotoPicked, TaskScheduler.FromCurrentSynchronizationContext()).ConfigureAwait(false);
                    }
                    else if (args.Which == 1)
                    {
                        await Plugin.Media.CrossMedia.Current.Initialize();

                        await Plugin.Media.CrossMedia.Current.PickPhotoAsync(null)
                                    .ContinueWith(OnPhotoPicked, TaskScheduler.FromCurrentSynchronizationContext()).ConfigureAwait(false);

                    }
                }
            });
        }

        /// <summary>
        /// The picked file is loaded and resized with a 1280×1280 limit, written as a full-quality
        /// JPEG under a temporary name, then queued for upload to a presigned URL; a null result
        /// skips all of it.
        /// </summary>
        protected void OnPhotoPicked(Task<Plugin.Media.Abstractions.MediaFile> task)
        {
            ExecuteMethodAsync(nameof(OnPhotoPicked), async () =>
            {
                HUD.Dismiss();
                if (task.Result != null)
                {
                    try {

                        this.ExecuteMethodOnMainThread(nameof(OnPhotoPicked), () =>
                        {
                            HUD.Show(this, ViewModel.Text_General_LoadingPhoto);
                        });

                        string directory = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "TalrolioNative", "tmpupload");
                        this.Container.FileStore.EnsureFolderExists(directory);

                        // The source extension keeps its dot trimmed and re-added, so a path
                        // ending ".PNG" gives a new name ending ".PNG".
                        string newPath = System.IO.Path.Combine(directory, System.IO.Path.GetTempFileName() + "." + System.IO.Path.GetExtension(task.Result.Path).Trim('.'));

                        var bitmap = task.Result.Path
                                                .LoadBitmapRotateIfNeeded(1280,1280)
                                                .ResizeAspectFit(1280, 1280, true);
                        using (var fileStream = this.Container.FileStore.OpenWrite(newPath))
                        {
                            // Quality 100 is the highest JPEG quality; the using block closes the
                            // stream before the bitmap is disposed.
                            bitmap.Compress(Android.Graphics.Bitmap.CompressFormat.Jpeg, 100, fileStream);
                        }
                        bitmap.Dispose();

                        string fileName = "native_upload.jpg";

                        // The presigned URL is requested for a PUT of application/octet-stream
                        // under the form's faction, with a fixed file name.
                        var preSigned = await this.TalrolioApp.PresignedUrlGetUnsafeAsync(ViewModel.Form.faction_id, AssetType.Media, MediaTarget.form, fileName, null, ViewModel.Form.faction_id, "PUT", "application/octet-stream", null);

                        if (!preSigned.IsSuccess())
                        {
                            this.ExecuteMethodOnMainThread(nameof(OnPhotoPicked), () =>
                            {
                                HUD.ShowErrorWithStatus(this, ViewModel.MediaViewModel.Text_UnableToPrepare, 2000);
                            });
                        }
                        else
                        {
                            // UploadID parses the presign item's id as a Guid, so an id in another
                            // format throws and lands in the catch below. ReferenceID ties the
                            // upload to the remembered question, and
                            // ViewModel.OnPhotoUploadComplete is set as the callback alongside an
                            // UploadedFile holding the presigned url and id.
                            var request = new UploadRequest
                            {
                                GroupID = ViewModel.Form.faction_id.ToString(),
                                IsPhoto = true,
                                NativePath = newPath,
                                UploadID = new Guid(preSigned.item.id),
                                FileName = preSigned.item.signed_url,
                                MimeType = "image/jpg",
                                ReferenceID = _recentImageSection.question.form_question_id.ToString(),
                                CallbackArgument = new UploadedFile
                                {
                                    url = preSigned.item.url,
                                    id = preSigned.item.id,
                                },
                                StrongCallbackAction = ViewModel.OnPhotoUploadComplete
                            };

                            this.Container.MediaUploader().EnqueueRequests(request);
                        }

                        HUD.Dismiss();
                    }
                    catch (System.Exception ex)
                    {
                        // Failures from the bitmap load, the file write, the presign call or the
                        // request show their own message for 2000.
                        HUD.ShowErrorWithStatus(this, ex.Message, 2000);
                    }
                }
            });

        }

        #endregion Private Methods

        /// <summary>
        /// Same uploader notification as OnBackPressed, then finishes with the slide-right
        /// animation.
        /// </summary>
        void btnClose_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(btnClose_Click), () =>
            {
                try
                {
                    if (Uploaders != null)
                    {
                        foreach (var upl in Uploaders)
                        {
                            upl.ActivityClosing();
                        }
                    }
                }
                catch
                {
                }
                this.FinishWithAnimation(Resource.Animation.slide_right_in, Resource.Animation.slide_right_out);
            });
        }

        /// <summary>
        /// A pull gesture asks the view model to reload its data, on the main thread.
        /// </summary>
        private void RefreshLayout_RefreshRequested()
        {
            ExecuteMethodOnMainThread(nameof(RefreshLayout_RefreshRequested), () =>
            {
                ViewModel.DoRefreshData(true, false, null);
            });
        }

        /// <summary>
        /// Rebinds each registered upload cell to the data it already holds, on the main thread.
        /// </summary>
        public void BindPhotoUploads()
        {
            ExecuteMethodOnMainThread(nameof(BindPhotoUploads), () =>
            {
                foreach (var reu in Uploaders)
                {
                    reu.BindData(this, this, reu.Data);
                }
            });
        }

        public void AddData(List<FormSection> data)
        {
        }

        /// <summary>
        /// Shows or hides the pull-to-refresh spinner on the main thread.
        /// </summary>
        public void OnDataRefreshing(bool refreshing)
        {
            ExecuteMethodOnMainThread(nameof(OnDataRefreshing), () =>
            {
                srlRefresh.Refreshing = refreshing;
            });
        }

        public void OnDataGettingMore(bool gettingMore)
        {
        }
    }
}
