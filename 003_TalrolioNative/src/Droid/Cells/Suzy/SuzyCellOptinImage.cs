/*
 * Lets the user pick and upload an image for an opt-in form field, and shows the current one.
 * BindData fills the label, tip and button text, clears the old bitmap and calls BindImage.
 * BindImage shows the image at field_value when one is set and otherwise shows the placeholder
 * icon. Tapping the button registers OnImageAcquired with the fragment and opens its picker. The
 * picked bitmap is then uploaded on a background task by DoUploadAvatar, which requests a
 * presigned PUT URL, writes a JPEG to a temp file and uploads it. Finally, on the main thread, it
 * stores the returned URL in field_value and rebinds the image.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Talrolio.Native.Droid.Activities.Suzy;
using Talrolio.Native.ViewModel.Suzy;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid.Cells.Suzy
{
    public class SuzyCellOptinImage : CoreCell<SuzyOptinItem>
    {
        #region Ivars

        private bool _initialized;

        /// <summary>
        /// Captured from the owner on each bind. It supplies the image picker, the upload callback
        /// slot, the view model's texts and the survey manager's faction id.
        /// </summary>
        private SuzyOptinFragment _fragment;

        #endregion

        #region Constructors

        public SuzyCellOptinImage() : base(nameof(SuzyCellOptinImage))
        {
        }

        #endregion

        #region Properties

        public override int ResourceID
        {
            get
            {
                return Resource.Layout.SuzyCellOptinImage;
            }
        }

        #endregion

        #region Outlets

        protected Android.Widget.TextView lblName
        {
            get
            {
                return this.GetControl<Android.Widget.TextView>(Resource.Id.lblName);
            }
        }

        protected Android.Widget.TextView icnAvatar
        {
            get
            {
                return this.GetControl<Android.Widget.TextView>(Resource.Id.icnAvatar);
            }
        }

        protected Android.Widget.ImageView imgAvatar
        {
            get
            {
                return this.GetControl<Android.Widget.ImageView>(Resource.Id.imgAvatar);
            }
        }

        protected Android.Widget.TextView lblHelp
        {
            get
            {
                return this.GetControl<Android.Widget.TextView>(Resource.Id.lblHelp);
            }
        }

        protected Android.Widget.TextView btnChoose
        {
            get
            {
                return this.GetControl<Android.Widget.TextView>(Resource.Id.btnChoose);
            }
        }

        #endregion

        #region Methods

        private void EnsureInitialized()
        {
            ExecuteMethod(nameof(EnsureInitialized), () =>
            {
                if (_initialized) return;

                _initialized = true;

                // Attached once per cell. Rebinding does not add handlers, so one tap opens one
                // picker.
                btnChoose.Click += btnChoose_Click;
            });
        }

        public override void BindData(object owner, Context context, SuzyOptinItem data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                _fragment = owner as SuzyOptinFragment;

                EnsureInitialized();

                Data = data;

                lblName.Text = data.field_label;
                lblHelp.Text = data.field_tip;
                btnChoose.Text = data.field_placeholder;

                // Clears the previous bitmap first, so a recycled cell does not keep showing
                // another item's image.
                imgAvatar.SetImageBitmap(null);

                BindImage();
            });
        }

        private void BindImage()
        {
            // Runs on the main thread because it shows, hides and loads views. It is reached both
            // from BindData and from the end of the upload.
            ExecuteMethodOnMainThread(nameof(BindImage), () =>
            {
                // A value that is empty or only whitespace counts as no image, and the placeholder
                // icon is shown.
                if (!string.IsNullOrWhiteSpace(Data.field_value))
                {
                    icnAvatar.SetHidden(true);
                    imgAvatar.SetHidden(false);

                    Container.ImageLoader.DisplayImage(Data.field_value, imgAvatar, Container.ImageLoaderEllipseOptions);
                }
                else
                {
                    icnAvatar.SetHidden(false);
                    imgAvatar.SetHidden(true);
                }
            });
        }

        void btnChoose_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(btnChoose_Click), () =>
            {
                // Registers the callback right before opening the picker, so the chosen bitmap
                // comes back to this cell. OnImageAcquired clears the slot at once, so a later
                // pick started from another cell does not reach this one.
                _fragment.ImageUploadSuccessAction = OnImageAcquired;
                _fragment.ShowImagePicker();
            });
        }

        public void OnImageAcquired(Bitmap bitmap)
        {
            ExecuteMethod(nameof(OnImageAcquired), () =>
             {
                 _fragment.ImageUploadSuccessAction = null;

                 // The upload runs on a thread-pool task, and the task is not awaited. File and
                 // network work therefore stay off the UI thread, and this callback returns at
                 // once.
                 System.Threading.Tasks.Task.Run(() =>
                 {
                     DoUploadAvatar(bitmap);
                 });
             });
        }

        public System.Threading.Tasks.Task DoUploadAvatar(Bitmap imageToUpload)
        {
            return ExecuteMethodAsync(nameof(DoUploadAvatar), async () =>
            {
                try
                {
                    // A null bitmap does nothing: no HUD appears and field_value is left
                    // unchanged.
                    if (imageToUpload != null)
                    {
                        ExecuteMethodOnMainThread(nameof(DoUploadAvatar), () =>
                        {
                            HUD.Show(Context, _fragment.ViewModel.Text_Uploading);
                        });

                        // The old value is cleared before any network work. If the presign step or
                        // the upload then fails, the field stays empty instead of keeping the
                        // previous image URL.
                        Data.field_value = string.Empty;

                        // Requests a presigned URL for an image asset. The asset targets the
                        // current account, is scoped to the survey's faction, and is set up for a
                        // PUT with an octet-stream content type.
                        var getUrl = await Container.TalrolioApp.PresignedUrlGetUnsafeAsync(_fragment.ViewModel.SurveyManager.faction_id, AssetType.Image, MediaTarget.account, "native_profile.jpg", Container.TalrolioApp.CurrentAccount.account_id, null, "PUT", "application/octet-stream");
                        var preSigned = getUrl;

                        // On failure the HUD shown above is dismissed and the toast is shown.
                        if (!preSigned.IsSuccess())
                        {
                            ExecuteMethodOnMainThread(nameof(DoUploadAvatar), () =>
                            {
                                HUD.Dismiss();
                                HUD.ShowToast(Context, _fragment.ViewModel.Text_UploadFailed);
                            });
                            return;
                        }

                        // Uses a fixed folder and a fixed file name, so each upload overwrites the
                        // previous temp file.
                        var directory = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Talrolio", "tmpupload");
                        Container.FileStore.EnsureFolderExists(directory);

                        var path = System.IO.Path.Combine(directory, "uploadnative.jpg");

                        using (var fileStream = Container.FileStore.OpenWrite(path))
                        {
                            // Compresses the bitmap to JPEG at quality 100, the highest setting,
                            // before the upload.
                            imageToUpload.Compress(Bitmap.CompressFormat.Jpeg, 100, fileStream);
                        }

                        // send
                        var client = new System.Net.WebClient();

                        // Sends the temp file by HTTP PUT to signed_url, the presigned upload
                        // address.
                        var response = await client.UploadFileTaskAsync(
                            new Uri(preSigned.item.signed_url),
                            "PUT",
                            path);

                        var responseString = System.Text.Encoding.ASCII.GetString(response);

                        ExecuteMethodOnMainThread(nameof(DoUploadAvatar), () =>
                        {
                            // Stores item.url, not signed_url. BindImage then loads the uploaded
                            // image from that address.
                            Data.field_value = preSigned.item.url;
                            BindImage();

                            HUD.Dismiss();
                        });
                    }
                }
                catch (Exception)
                {
                    // Any exception from the presign request, the file write or the upload ends
                    // here, and an error status is shown on the main thread.
                    ExecuteMethodOnMainThread(nameof(DoUploadAvatar), () =>
                    {
                        HUD.ShowErrorWithStatus(Context, _fragment.ViewModel.Text_General_ErrorUploading, 2000);
                    });
                }
            });
        }

        #endregion
    }
}
