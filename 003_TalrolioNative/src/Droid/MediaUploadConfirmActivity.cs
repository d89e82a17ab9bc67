/*
 * Confirmation screen shown before a photo, video or text post is sent to a faction. OnCreate
 * reads the route, looks up the faction and whether the account manages it, localizes the buttons,
 * shows a preview and builds the term picker. The upload button runs DoUpload, which checks the
 * term rule and creates one post id. For media it then gets a presigned URL, copies the source
 * file to a temp path and queues a MediaUploader request that carries the post's PostCreateInput.
 * Text posts are sent straight through the view model instead. Route, _terms and _selectedTermID
 * are shared by every step, and success ends with Result.Ok and the activity finishing.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Talrolio;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models.Responses;
using System.Collections.Generic;
using Android.Media;
using Android.Provider;
using Talrolio.Native.Services;

using Path = System.IO.Path;
namespace Talrolio.Native.Droid
{
    [Activity(Label = "Social Talrolio", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Theme = "@style/Theme.Talrolio.DarkTop")]
    public class MediaUploadConfirmActivity : BaseActivity, IViewModelView
    {
        public MediaUploadConfirmActivity() : base("MediaUploadConfirmActivity")
        { }

        /// <summary>
        /// Filled from GetRoute in OnCreate. The prepare methods write PreparedImagePath and
        /// PreparedVideoPath back into it, so a later attempt on the same screen reuses the copied
        /// file.
        /// </summary>
        public MediaUploadConfirmActivity.RouteInfo Route { get; set; }
        public MediaViewModel ViewModel { get; set; }
        /// <summary>
        /// Backs the term spinner. When it holds more than one term, index 0 is a placeholder with
        /// an empty id, so a spinner position is also the index into this list.
        /// </summary>
        protected List<IDPair> _terms;
        /// <summary>
        /// Null means no term is chosen. BindTerms sets it when exactly one term exists, and the
        /// spinner handler sets it otherwise. The upload methods send it as term_id, and when
        /// Route.TermsAreGroups is set it also becomes the group_id.
        /// </summary>
        protected Guid? _selectedTermID = null;
        protected FactionPublic _faction;
        /// <summary>
        /// True when GetFactionManager returns non-null for the route's faction. It stops the
        /// moderation warning toast after a post.
        /// </summary>
        protected bool _isManager = false;

        /// <summary>
        /// Returns the given route unchanged.
        /// </summary>
        public static RouteInfo CreateRoute(RouteInfo routeInfo)
        {
            return routeInfo;
        }

        protected Android.Views.View vwDivider => this.GetControl<Android.Views.View>(Resource.Id.vwDivider);
        protected ImageView imgImage => this.GetControl<ImageView>(Resource.Id.imgImage);
        protected EditText txtCaption => this.GetControl<EditText>(Resource.Id.txtCaption);
        protected Button btnUpload => this.GetControl<Button>(Resource.Id.btnUpload);
        protected Button btnCancel => this.GetControl<Button>(Resource.Id.btnCancel);
        protected LinearLayout vwTermContainer => this.GetControl<LinearLayout>(Resource.Id.vwTermContainer);
        protected Spinner txtTerm => this.GetControl<Spinner>(Resource.Id.txtTerm);

        /// <summary>
        /// Route must be read before the faction lookups, because faction_id comes from it. The
        /// control properties are only touched after SetContentView, and BindTerms runs last
        /// because it needs both _faction and the inflated views.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            ExecuteMethod(nameof(OnCreate), () =>
            {
                base.OnCreate(savedInstanceState);
                Route = this.GetRoute<MediaUploadConfirmActivity.RouteInfo>();
                ViewModel = new MediaViewModel(this);
                _faction = TalrolioApp.CurrentAccount.GetFaction(Route.faction_id);
                var manager = TalrolioApp.CurrentAccount.GetFactionManager(Route.faction_id);
                if (manager != null)
                {
                    this._isManager = true;
                }
                SetContentView(Resource.Layout.activity_upload_confirm);
                btnUpload.Click += btnUpload_Click;
                btnCancel.Click += btnCancel_Click;
                txtCaption.OnReturnDismiss();
                // Text posts label the primary button "Send", and photo or video posts label it
                // "Upload". The button text is upper-cased after localization.
                if (Route.IsText)
                {
                    btnUpload.Text = ((Container.TalrolioApp.GetLocalizedText(I18NToken.General_Send, "Send"))).ToUpper();
                }
                else
                {
                    btnUpload.Text = ((Container.TalrolioApp.GetLocalizedText(I18NToken.General_Upload, "Upload"))).ToUpper();
                }
                btnCancel.Text = ((Container.TalrolioApp.GetLocalizedText(I18NToken.General_Cancel, "Cancel"))).ToUpper();
                txtCaption.Hint = (Container.TalrolioApp.GetLocalizedText(I18NToken.General_WriteCaption, "Write a caption.."));
                // Text posts hide the preview image and its divider. Media posts show them.
                if (Route.IsText)
                {
                    imgImage.SetGone(true);
                    vwDivider.SetGone(true);
                }
                else
                {
                    imgImage.SetGone(false);
                    vwDivider.SetGone(false);
                    // An image path wins over IsVideo. The bitmap is loaded with 1280 by 1280 as
                    // the size arguments.
                    if (!string.IsNullOrEmpty(Route.ImagePath))
                    {
                        var imageBitmap = _ViewExtensions.LoadBitmapRotateIfNeeded(Route.ImagePath, 1280, 1280);
                        imgImage.SetImageBitmap(imageBitmap);
                    }
                    else if (Route.IsVideo)
                    {
                        // Videos preview a full-screen-kind thumbnail taken from VideoPath. With
                        // neither an image path nor IsVideo, the image view stays empty.
                        var bitmap = ThumbnailUtils.CreateVideoThumbnail(Route.VideoPath, ThumbnailKind.FullScreenKind);
                        imgImage.SetImageBitmap(bitmap);
                    }
                }
                BindTerms();
            });
        }

        /// <summary>
        /// Reports Canceled, like the cancel button, so the caller handles a back press the same
        /// way.
        /// </summary>
        public override void OnBackPressed(
           )
        {
            SetResult(Result.Canceled);
            base.OnBackPressed();
            this.OverridePendingTransitionDefault();
        }

        /// <summary>
        /// Fills the localized template with the faction's own word for a term. For example, "You
        /// must select a {0}" with the term word "Topic" gives "You must select a Topic".
        /// </summary>
        public string Text_MustSelectTerm => $"{string.Format(TalrolioApp.GetLocalizedText(I18NToken.Post_MustSelectTerm, "You must select a {0}"), _faction.naming.term)}";

        /// <summary>
        /// Terms given in the route take precedence when the list is non-empty. Otherwise terms are
        /// loaded from the faction only when the route has no group_id and the faction requires a
        /// term on posts. In every other case the list stays empty and the picker is hidden.
        /// </summary>
        protected void BindTerms()
        {
            ExecuteMethod(nameof(BindTerms), () =>
            {
                _terms = new List<IDPair>();
                if (Route.Terms != null && Route.Terms.Count > 0)
                {
                    // This assignment shares the list object with the route, so the placeholder
                    // inserted below also shows up in Route.Terms.
                    _terms = Route.Terms;
                }
                else
                {
                    if (Route.group_id == null)
                    {
                        if (_faction.config.post_term_required)
                        {
                            if (_faction.config.post_term_required)
                            {
                                List<Term> writeableTerms = new List<Term>();
                                if (Route.group_id != null)
                                {
                                    writeableTerms = _faction.terms_public.GetWriteableTerms(false, false, false, true);
                                }
                                else if (Route.IsText)
                                {
                                    // The four flags choose terms by post kind. Text sets the
                                    // first flag, photo the second and video the third.
                                    writeableTerms = _faction.terms_public.GetWriteableTerms(true, false, false, false);
                                }
                                else if (Route.IsVideo)
                                {
                                    writeableTerms = _faction.terms_public.GetWriteableTerms(false, false, true, false);
                                }
                                else
                                {
                                    writeableTerms = _faction.terms_public.GetWriteableTerms(false, true, false, false);
                                }
                                foreach (var item in writeableTerms)
                                {
                                    _terms.Add(new IDPair { id = item.term_id.ToString(), name = item.name });
                                }
                            }
                        }
                    }
                }


                // With zero or one term the picker is hidden. A single term is selected
                // automatically, and Guid.Parse throws a FormatException if its id is not GUID
                // text.
                if (_terms == null || _terms.Count <= 1)
                {
                    vwTermContainer.SetGone(true);
                    if (_terms != null && _terms.Count == 1)
                    {
                        _selectedTermID = Guid.Parse(_terms[0].id);
                    }
                }
                else
                {
                    // Two or more terms: the route's SelectTermText, when set, replaces the
                    // localized "Select {0}" prompt. For example, three terms become a four-item
                    // list with the prompt at position 0.
                    var selectText = ((string.Format(Container.TalrolioApp.GetLocalizedText(I18NToken.Post_SelectTerm, "Select {0}"), _faction.naming.term)));
                    if (!string.IsNullOrEmpty(Route.SelectTermText))
                    {
                        selectText = Route.SelectTermText;
                    }
                    _terms.Insert(0, new IDPair { id = "", name = selectText });
                    vwTermContainer.SetGone(false);
                    txtTerm.Adapter = new ArrayAdapter<IDPair>(this, Resource.Layout.RowSelect, _terms);
                    (txtTerm.Adapter as ArrayAdapter<IDPair>).SetDropDownViewResource(Resource.Layout.DropDownRowSelect);
                    txtTerm.ItemSelected += txtTerm_ItemSelected;
                }
            });
        }



        /// <summary>
        /// Entry point for the upload button. The missing-term check applies only to faction-feed
        /// posts (no group_id) in factions that require a term, and it ends with an error HUD and
        /// no request.
        /// </summary>
        protected void DoUpload()
        {
            ExecuteMethodAsync(nameof(DoUpload), async () =>
            {
                HideKeyboard();
                if (Route.group_id == null)
                {
                    if (_faction.config.post_term_required)
                    {
                        if (_selectedTermID == null)
                        {
                            HUD.ShowErrorWithStatus(this, Text_MustSelectTerm, 1500);
                            return;
                        }
                    }
                }
                // Media posts use this one id in three places: the presigned URL request, the
                // upload's ReferenceID and the PostCreateInput, so the stored file and the post
                // refer to the same id.
                var post_id = Guid.NewGuid();
                if (Route.IsVideo)
                {
                    var presigned = await PreparePresignedVideoUrl(post_id);
                    // Null means preparation failed and the error HUD has already been shown, so
                    // nothing more is done.
                    if (presigned == null)
                    {
                        return;
                    }
                    PerformUploadVideoAndClose(presigned, post_id, txtCaption.Text);
                }
                else if (Route.IsText)
                {
                    // The text path does not use post_id. PerformUploadPostAndClose creates its
                    // own id and repeats the validation.
                    PerformUploadPostAndClose(txtCaption.Text);
                }
                else
                {
                    var presigned = await PreparePresignedPhotoUrl(post_id);
                    if (presigned == null)
                    {
                        return;
                    }
                    PerformUploadPhotoAndClose(presigned, post_id, txtCaption.Text);
                }
            });
        }

        /// <summary>
        /// Shows a progress HUD and asks for a presigned URL for an Image asset tied to post_id. On
        /// success it makes sure a copy of the source image exists, then returns the URL item. A
        /// failed response or any exception, including a copy failure, shows the "unable to
        /// prepare" error and returns null.
        /// </summary>
        protected Task<PreSignedUrl> PreparePresignedPhotoUrl(Guid post_id)
        {
            return ExecuteFunctionAsync<PreSignedUrl>(nameof(PreparePresignedPhotoUrl), async () =>
            {
                try
                {
                    HUD.Show(this, ViewModel.Text_PreparingPhoto);
                    var preSigned = await TalrolioApp.PresignedUrlGetUnsafeAsync(
                                    faction_id: Route.faction_id,
                                    assetType: AssetType.Image,
                                    target: MediaTarget.post,
                                    path: "native_upload.jpg",
                                    post_id: post_id,
                                    faction_id_override: Route.faction_id);
                    if (preSigned.IsSuccess())
                    {
                        // The copy is made only once. If the upload step fails and the user taps
                        // again, the path stored on the route is reused.
                        if (string.IsNullOrEmpty(Route.PreparedImagePath))
                        {
                            var tempFileTempFolder = Path.Combine(Path.GetTempPath(), "TalrolioNative", "tmpupload");
                            Container.FileStore.EnsureFolderExists(tempFileTempFolder);
                            // The source extension is appended with any leading dot trimmed, so an
                            // ImagePath ending ".png" gives a temp name ending ".png".
                            var tempFile = Path.Combine(tempFileTempFolder, Path.GetTempFileName() + "." + System.IO.Path.GetExtension(Route.ImagePath).Trim('.'));
                            using (var inputStream = Container.FileStore.OpenRead(Route.ImagePath))
                            {
                                using (var fileStream = Container.FileStore.OpenWrite(tempFile))
                                {
                                    CoreUtility.CopyStream(inputStream, fileStream);
                                }
                            }
                            Route.PreparedImagePath = tempFile;
                        }
                        HUD.Dismiss();
                        return preSigned.item;
                    }
                    else
                    {
                        HUD.ShowErrorWithStatus(this, ViewModel.Text_UnableToPrepare, 1500);
                        return null;
                    }
                }
                catch (Exception)
                {
                    HUD.ShowErrorWithStatus(this, ViewModel.Text_UnableToPrepare, 1500);
                    return null;
                }
            });
        }
        /// <summary>
        /// Runs on the main thread. It builds one UploadRequest and hands it to the MediaUploader
        /// queue, then closes the screen without waiting for the transfer. The request carries the
        /// PostCreateInput as CallbackArgument, together with the view model's
        /// OnPhotoUploadComplete.
        /// </summary>
        protected void PerformUploadPhotoAndClose(PreSignedUrl preSigned, Guid post_id, string caption)
        {
            ExecuteMethodOnMainThread(nameof(PerformUploadPhotoAndClose), () =>
            {
                try
                {
                    Guid? group_id = Route.group_id;
                    // With TermsAreGroups the chosen term becomes the group. If no term is chosen,
                    // .Value throws and the catch below shows the exception message.
                    if (Route.TermsAreGroups)
                    {
                        group_id = _selectedTermID.Value;
                    }
                    // UploadID is parsed from the presigned id, so that id must be GUID text.
                    // FileName carries the signed URL, and GroupID carries the faction id as a
                    // string.
                    var uploadRequest = new Services.MediaUploader.UploadRequest
                    {
                        GroupID = this.Route.faction_id.ToString(),
                        IsPhoto = true,
                        NativePath = Route.PreparedImagePath,
                        UploadID = new Guid(preSigned.id),
                        FileName = preSigned.signed_url,
                        MimeType = "image/jpeg",
                        ReferenceID = post_id.ToString(),
                        CallbackArgument = new PostCreateInput
                        {
                            post_id = post_id,
                            faction_id = Route.faction_id,
                            account_id = TalrolioApp.CurrentAccount.account_id,
                            group_id = group_id,
                            stamp_utc = DateTime.UtcNow,
                            type = PostType.Image,
                            title = ViewModel.Text_General_Photo,
                            body = "",
                            payload = caption,
                            is_markdown = true,
                            tags = "",
                            term_id = this._selectedTermID,
                            uploaded_file = new UploadedFile
                            {
                                url = preSigned.url,
                                id = preSigned.id
                            }
                        },
                        StrongCallbackAction = this.ViewModel.OnPhotoUploadComplete,
                    };

                    Container.MediaUploader.Invoke().EnqueueRequests(new Services.MediaUploader.UploadRequest[] { uploadRequest });

                    HUD.Dismiss();
                    // The moderation warning appears only for faction-feed posts (no group_id) in
                    // factions with browse_moderated set, made by non-managers.
                    if (Route.group_id == null && _faction.config.browse_moderated && !this._isManager)
                    {
                        HUD.ShowToast(this, ViewModel.Text_ModerationWarning);
                    }
                    SetResult(Result.Ok);
                    this.FinishWithAnimation();
                }
                catch (Exception e)
                {
                    HUD.ShowErrorWithStatus(this, e.Message, 1500);
                }
            });
        }

        /// <summary>
        /// Works like PreparePresignedPhotoUrl but requests a Video asset and copies VideoPath. The
        /// temp copy always gets an ".mp4" extension, whatever the source file's extension is.
        /// </summary>
        protected Task<PreSignedUrl> PreparePresignedVideoUrl(Guid post_id)
        {
            return ExecuteFunctionAsync<PreSignedUrl>(nameof(PreparePresignedVideoUrl), async () =>
            {
                try
                {
                    HUD.Show(this, ViewModel.Text_PreparingVideo);
                    var preSigned = await TalrolioApp.PresignedUrlGetUnsafeAsync(
                                    faction_id: Route.faction_id,
                                    assetType: AssetType.Video,
                                    target: MediaTarget.post,
                                    path: "native_upload.mov",
                                    post_id: post_id,
                                    faction_id_override: Route.faction_id);
                    if (preSigned.IsSuccess())
                    {
                        if (string.IsNullOrEmpty(Route.PreparedVideoPath))
                        {
                            var tempFileTempFolder = Path.Combine(Path.GetTempPath(), "TalrolioNative", "tmpupload");
                            Container.FileStore.EnsureFolderExists(tempFileTempFolder);
                            var tempFile = Path.Combine(tempFileTempFolder, Path.GetTempFileName() + ".mp4");
                            using (var inputStream = Container.FileStore.OpenRead(Route.VideoPath))
                            {
                                using (var fileStream = Container.FileStore.OpenWrite(tempFile))
                                {
                                    CoreUtility.CopyStream(inputStream, fileStream);
                                }
                            }
                            Route.PreparedVideoPath = tempFile;
                        }
                        HUD.Dismiss();
                        return preSigned.item;
                    }
                    else
                    {
                        HUD.ShowErrorWithStatus(this,  ViewModel.Text_UnableToPrepare, 1500);
                        return null;
                    }
                }
                catch (Exception)
                {
                    HUD.ShowErrorWithStatus(this, ViewModel.Text_UnableToPrepare, 1500);
                    return null;
                }
            });
        }
        /// <summary>
        /// Works like PerformUploadPhotoAndClose, with these differences: IsPhoto is false, the
        /// MIME type is video/mp4, the post type is Video, the copy comes from PreparedVideoPath,
        /// and the completion callback is OnVideoUploadComplete.
        /// </summary>
        protected void PerformUploadVideoAndClose(PreSignedUrl preSigned, Guid post_id, string caption)
        {
            ExecuteMethodOnMainThread(nameof(PerformUploadVideoAndClose), () =>
            {
                try
                {
                    Guid? group_id = Route.group_id;
                    // The same rule as the photo path applies: a missing term makes .Value throw,
                    // and the catch shows the message.
                    if (Route.TermsAreGroups)
                    {
                        group_id = _selectedTermID.Value;
                    }
                    var uploadRequest = new Services.MediaUploader.UploadRequest
                    {
                        GroupID = this.Route.faction_id.ToString(),
                        IsPhoto = false,
                        NativePath = Route.PreparedVideoPath,
                        UploadID = new Guid(preSigned.id),
                        FileName = preSigned.signed_url,
                        MimeType = "video/mp4",
                        ReferenceID = post_id.ToString(),
                        CallbackArgument = new PostCreateInput
                        {
                            post_id = post_id,
                            faction_id = Route.faction_id,
                            account_id = TalrolioApp.CurrentAccount.account_id,
                            group_id = group_id,
                            stamp_utc = DateTime.UtcNow,
                            type = PostType.Video,
                            title = ViewModel.Text_General_Video,
                            body = "",
                            payload = caption,
                            is_markdown = true,
                            tags = "",
                            term_id = this._selectedTermID,
                            uploaded_file = new UploadedFile
                            {
                                url = preSigned.url,
                                id = preSigned.id
                            }
                        },
                        StrongCallbackAction = this.ViewModel.OnVideoUploadComplete,
                    };

                    Container.MediaUploader.Invoke().EnqueueRequests(new Services.MediaUploader.UploadRequest[] { uploadRequest });

                    HUD.Dismiss();
                    if (Route.group_id == null && _faction.config.browse_moderated && !this._isManager)
                    {
                        HUD.ShowToast(this, ViewModel.Text_ModerationWarning);
                    }
                    SetResult(Result.Ok);
                    this.FinishWithAnimation();
                }
                catch (Exception e)
                {
                    HUD.ShowErrorWithStatus(this, e.Message, 1500);
                }
            });
        }

        /// <summary>
        /// Text posts skip the uploader. The post is created directly through DoPostTextCreate, and
        /// the screen closes only when that call succeeds.
        /// </summary>
        protected void PerformUploadPostAndClose(string caption)
        {
            ExecuteMethodAsync(nameof(PerformUploadPostAndClose), async () =>
            {
                HideKeyboard();
                try
                {
                    // An empty or null caption is rejected. A caption of only whitespace passes
                    // this check.
                    if (string.IsNullOrEmpty(caption))
                    {
                        HUD.ShowErrorWithStatus(this, ViewModel.Text_General_MustProvideText, 1500);
                        return;
                    }
                    // This repeats DoUpload's term check, so the rule still holds when this method
                    // is called on its own.
                    if (Route.group_id == null)
                    {
                        if (_faction.config.post_term_required)
                        {
                            if (_selectedTermID == null)
                            {
                                HUD.ShowErrorWithStatus(this, Text_MustSelectTerm, 1500);
                                return;
                            }
                        }
                    }


                    // As in the media paths, TermsAreGroups turns the selected term into group_id,
                    // and a missing term throws into the catch.
                    Guid? group_id = Route.group_id;
                    if (Route.TermsAreGroups)
                    {
                        group_id = _selectedTermID.Value;
                    }
                    var createInput = new PostCreateInput
                    {
                        post_id = Guid.NewGuid(),
                        faction_id = _faction.faction_id,
                        account_id = TalrolioApp.CurrentAccount.account_id,
                        group_id = group_id,
                        stamp_utc = DateTime.UtcNow,
                        type = PostType.Text,
                        title = this.ViewModel.Text_General_Post,
                        body = "",
                        payload = caption,
                        is_markdown = true,
                        tags = "",
                        term_id = this._selectedTermID
                    };
                    HUD.Show(this, ViewModel.Text_General_Sending);
                    var results = await ViewModel.DoPostTextCreate(createInput);

                    // On failure the screen stays open with the typed caption, so the user can
                    // send again.
                    if (results.IsSuccess())
                    {
                        HUD.Dismiss();
                        if (Route.group_id == null && _faction.config.browse_moderated && !this._isManager)
                        {
                            HUD.ShowToast(this, ViewModel.Text_ModerationWarning);
                        }
                        SetResult(Result.Ok);
                        this.FinishWithAnimation();
                    }
                    else
                    {
                        HUD.ShowErrorWithStatus(this, ViewModel.Text_General_UnableToSubmit, 1500);
                    }
                }
                catch (Exception)
                {
                    HUD.ShowErrorWithStatus(this, ViewModel.Text_General_UnableToSubmit, 1500);
                }
            });
        }

        /// <summary>
        /// Closes with Canceled and does not upload anything.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(btnCancel_Click), () =>
            {
                SetResult(Result.Canceled);
                this.FinishWithAnimation();
            });
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            DoUpload();
        }

        /// <summary>
        /// The spinner position is used as the index into _terms. The placeholder's empty id fails
        /// TryParse, so picking it clears _selectedTermID back to null.
        /// </summary>
        private void txtTerm_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            ExecuteMethod("txtTerm_ItemSelected", () =>
            {
                var term = _terms[txtTerm.SelectedItemPosition];
                if (term != null)
                {
                    Guid newGuid = Guid.Empty;
                    if (Guid.TryParse(term.id, out newGuid))
                    {
                        _selectedTermID = newGuid;
                    }
                    else
                    {
                        _selectedTermID = null;
                    }
                }

            });
        }

        /// <summary>
        /// Passed in by the caller that opens this screen. When both IsText and IsVideo are false
        /// the post is a photo. Terms, when non-empty, replace the faction's term list. The
        /// Prepared paths are filled in by this activity.
        /// </summary>
        public class RouteInfo
        {
            public Guid faction_id { get; set; }

            public string ImagePath { get; set; }

            public string VideoPath { get; set; }

            public bool IsVideo { get; set; }
            public bool IsText { get; set; }
            public string PreparedVideoPath { get; set; }
            public string PreparedImagePath { get; set; }
            public Guid? group_id { get; set; }
            public List<IDPair> Terms { get; set; }
            public string SelectTermText { get; set; }
            public bool TermsAreGroups { get; set; }
        }
    }
}
