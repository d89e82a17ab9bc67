/*
 * Shows a form question that takes an uploaded image. The cell holds the question title, the
 * current answer image at a computed height, an upload button, and a progress bar with a
 * percentage label fed by the shared media uploader. BindData lays out the cell, subscribes to the
 * uploader's ToastChanged event and adds the cell to the activity's Uploaders list. Progress
 * arrives through an UploadToast: SyncUploads or UploaderToast_Changed bind to the current toast,
 * and its PercentComplete changes move the bar. BindUploadText sets the bar's visibility and the
 * status text from the view model's active upload requests for this question. ActivityClosing
 * removes both subscriptions.
 */
using System;
using Android.Content;
using Android.Graphics;
using System.ComponentModel;
using Android.Widget;
using Android.Views;
using System.Drawing;
using Talrolio.SDK.Models;
using Talrolio.Native.Services.MediaUploader;

namespace Talrolio.Native.Droid
{
    public class CellFormUploadMedia : CoreCell<SDK.Models.FormSection>
    {
        public CellFormUploadMedia() : 
            base("CellFormUploadMedia")
        {
        }

        public override int ResourceID { get { return Resource.Layout.cell_form_upload_media; } }

        private bool _initialized = false;
        private FormDetailActivity _activity;
        private bool _editable;
        private bool _binding;

        /// <summary>
        /// This is the toast whose PropertyChanged event the cell is subscribed to. Each place that
        /// replaces or clears it unsubscribes the old one first, so a stale toast stops driving
        /// this cell.
        /// </summary>
        private UploadToast _boundToast;
        private UploadRequest _latestRequest;

        protected global::Android.Widget.TextView lblQuestion { get { return GetControl<global::Android.Widget.TextView>(Resource.Id.lblText); } }
        protected global::Android.Widget.ImageView imgImage { get { return GetControl<global::Android.Widget.ImageView>(Resource.Id.imgImage); } }
        protected global::Android.Widget.RelativeLayout vwImageContainer { get { return GetControl<global::Android.Widget.RelativeLayout>(Resource.Id.vwImageContainer); } }
        protected global::Android.Widget.ProgressBar pvUpload { get { return GetControl<global::Android.Widget.ProgressBar>(Resource.Id.pvUpload); } }
        protected global::Android.Widget.LinearLayout vwUpload { get { return GetControl<global::Android.Widget.LinearLayout>(Resource.Id.vwUpload); } }
        protected global::Android.Widget.Button btnUpload { get { return GetControl<global::Android.Widget.Button>(Resource.Id.btnUpload); } }
        protected global::Android.Widget.TextView lblPercentage { get { return GetControl<global::Android.Widget.TextView>(Resource.Id.lblPercentage); } }
        protected global::Android.Widget.RelativeLayout vw_upload_spinner { get { return GetControl<global::Android.Widget.RelativeLayout>(Resource.Id.vw_upload_spinner); } }

        protected global::Android.Widget.TextView icnUpload { get { return GetControl<global::Android.Widget.TextView>(Resource.Id.icnUpload); } }
        protected global::Android.Widget.TextView icnRotate { get { return GetControl<global::Android.Widget.TextView>(Resource.Id.icnRotate); } }

        private void EnsureInitialized(object owner)
        {
            ExecuteMethod(nameof(EnsureInitialized), delegate
            {
                if (_initialized)
                    return;

                _initialized = true;

                btnUpload.Click += btnUpload_Click;
            });
        }

        public override void BindData(object owner, Context context, SDK.Models.FormSection data)
        {
            ExecuteMethod(nameof(BindData), delegate
            {
                try
                {
                    _binding = true;

                    EnsureInitialized(owner);

                    Data = data;

                    _activity = owner as FormDetailActivity;
                    // Uploading is allowed only when the whole form is editable and this section
                    // is not read-only. Otherwise the progress bar and the upload row are hidden.
                    _editable = _activity.ViewModel.Form.ui_editable && !data.IsReadOnly();

                    lblQuestion.Text = data.question.title.Trim();

                    pvUpload.SetGone(!_editable);
                    vwUpload.SetGone(!_editable);

                    // 190 is the fallback height, kept when the asset has no dimensions that
                    // parse.
                    int desiredHeight = 190;

                    // The computed height is cached on the section under the "imageHeight" tag, so
                    // later binds of the same section reuse it instead of recomputing.
                    if (!Data.TagExists("imageHeight"))
                    {
                        int desiredWidth = _activity.GetScreenWidth();
                        int maxHeight = _activity.GetScreenHeight() - 30;

                        Size dimensions = Size.Empty;
                        string dimensionString = "";
                        if (data.asset != null)
                        {
                            dimensionString = data.asset.thumb_medium_dimensions;
                        }

                        if (CoreUtility.TryParseDimensions(dimensionString, out dimensions))
                        {
                            int MARGIN_PADDING = 30;

                            // Scales the image to the screen width minus 30 while keeping its
                            // aspect ratio, then clamps the result between 100 and the screen
                            // height minus 30. For example, a 1080-wide screen and an 800x600
                            // thumbnail give (1080 - 30) * 600 / 800 = 787.5, which truncates to
                            // 787.
                            desiredHeight = (int)(((float)desiredWidth - MARGIN_PADDING) * (float)dimensions.Height / dimensions.Width);

                            if (desiredHeight < 100)
                            {
                                desiredHeight = 100;
                            }
                            if (desiredHeight > maxHeight)
                            {
                                desiredHeight = maxHeight;
                            }
                        }

                        Data.TagSet("imageHeight", desiredHeight.ToString());
                    }
                    else
                    {
                        desiredHeight = Data.TagGetAsInt("imageHeight", desiredHeight);
                    }

                    vwImageContainer.SetLinearLayoutSize(_activity, null, desiredHeight);
                    // Asks the parent to lay out again so the new container height takes effect in
                    // the list.
                    vwImageContainer.Parent.RequestLayout();

                    // Clears the previous bitmap first, so a recycled cell does not keep another
                    // question's picture while the new one loads or when this answer has none.
                    imgImage.SetImageBitmap(null);

                    if (data.question.answer != null && !string.IsNullOrWhiteSpace(data.question.answer.response_display))
                    {
                        Container.ImageLoader.DisplayImage(data.question.answer.response_display, imgImage, Container.ImageLoaderDefaultOptions);
                    }

                    // Setup the uploader so we get the toast notifications
                    var uploader = Container.MediaUploader();
                    // Removing the handler before adding it keeps repeated binds from stacking it
                    // on the shared uploader.
                    uploader.ToastChanged -= UploaderToast_Changed;
                    uploader.ToastChanged += UploaderToast_Changed;
                    _activity.Uploaders.Add(this);

                    // Resets the bar without animation. After this the bar moves again only when a
                    // bound toast reports PercentComplete.
                    pvUpload.SetProgress(0, false);

                    BindUploadText();
                    SyncUploads();
                }
                finally
                {
                    _binding = false;
                }
            });
        }

        public void ActivityClosing()
        {
            ExecuteMethod(nameof(ActivityClosing), delegate
            {
                var uploader = Container.MediaUploader();
                uploader.ToastChanged -= UploaderToast_Changed;

                if (_boundToast != null)
                {
                    _boundToast.PropertyChanged -= _boundToast_PropertyChanged;
                    _boundToast = null;
                }
            });
        }

        void _boundToast_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ExecuteMethodOnMainThread(nameof(_boundToast_PropertyChanged), delegate
            {
                var toast = sender as UploadToast;
                if (e.PropertyName == nameof(UploadToast.PercentComplete) && toast != null)
                {
                    // SyncUploads does not rebind here because _boundToast is already set, so
                    // calling it from this handler does not recurse.
                    SyncUploads();
                }

                if (e.PropertyName == nameof(UploadToast.PercentComplete) && toast != null)
                {
                    // The second argument animates the bar only when progress moves forward, so a
                    // drop jumps straight to the lower value.
                    pvUpload.SetProgress(toast.PercentComplete, toast.PercentComplete > pvUpload.Progress);

                    // For example, a PercentComplete of 42 shows "42% Complete".
                    lblPercentage.Text = $"{toast.PercentComplete}% Complete";
                    BindUploadText();
                }
            });
        }

        public void SyncUploads()
        {
            ExecuteMethod(nameof(SyncUploads), delegate
            {
                var uploads = _activity.ViewModel.GetActiveUploadRequests(Data.question.form_question_id);
                // When this question has no active requests, both the percentage label and the bar
                // are hidden, and _boundToast is left as it is.
                if (uploads.Count > 0)
                {
                    lblPercentage.SetGone(false);

                    if (_boundToast == null)
                    {
                        // Bind to the "Toast" which gives us a nicely aggregated view
                        // of the file upload progress.
                        var uploader = Container.MediaUploader();
                        // CurrentToast can be null. In that case the cell stays unbound until
                        // ToastChanged supplies a toast.
                        _boundToast = uploader.CurrentToast;
                        if (_boundToast != null)
                        {
                            _boundToast.PropertyChanged -= _boundToast_PropertyChanged;
                            _boundToast.PropertyChanged += _boundToast_PropertyChanged;

                            // Force an update for the initial view
                            _boundToast_PropertyChanged(_boundToast, new PropertyChangedEventArgs(nameof(UploadToast.PercentComplete)));
                        }
                    }
                }
                else
                {
                    lblPercentage.SetGone(true);
                    pvUpload.SetGone(true);
                }
            });
        }

        private void BindUploadText()
        {
            ExecuteMethod(nameof(BindUploadText), delegate
            {
                // A request counts as pending when Succeeded is null, completed when it is true
                // and failed when it is false.
                var uploads = _activity.ViewModel.GetActiveUploadRequests(Data.question.form_question_id);

                int numPending = 0;
                int numCompleted = 0;
                int numFailed = 0;

                foreach (var upload in uploads)
                {
                    if (upload.Succeeded == null)
                        numPending++;
                    else if (upload.Succeeded == true)
                        numCompleted++;
                    else
                        numFailed++;
                }

                // Pending uploads win over failures. With 2 pending and 1 failed, the bar stays
                // visible and the label keeps its percentage text; the error text appears only
                // once nothing is pending.
                if (numPending > 0)
                {
                    pvUpload.SetGone(false);
                }
                else if (numFailed > 0)
                {
                    lblPercentage.Text = _activity.ViewModel.Text_General_ErrorUploading;
                    pvUpload.SetGone(true);
                }
                else
                {
                    lblPercentage.Text = string.Empty;
                    pvUpload.SetGone(true);
                }
            });
        }

        private void UploaderToast_Changed(object sender, ToastChangedEventArgs e)
        {
            ExecuteMethodOnMainThread(nameof(UploaderToast_Changed), delegate
            {
                // Unsubscribes from the old toast before switching, so its later progress events
                // no longer update this cell.
                if (_boundToast != null)
                    _boundToast.PropertyChanged -= _boundToast_PropertyChanged;

                _boundToast = e.Toast;
                if (_boundToast != null)
                {
                    _boundToast.PropertyChanged -= _boundToast_PropertyChanged;
                    _boundToast.PropertyChanged += _boundToast_PropertyChanged;

                    // Force an update for the initial view
                    _boundToast_PropertyChanged(_boundToast, new PropertyChangedEventArgs(nameof(UploadToast.PercentComplete)));
                }
                else
                {
                    // No more toast, refresh in case we need to show an error
                    SyncUploads();
                }

                // Runs after either branch, so the bar and status text match the request states
                // even when no new toast exists.
                BindUploadText();
            });
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(btnUpload_Click), delegate
            {
                // Hands this cell and its section to the activity, which shows the image picker.
                _activity.ShowImagePicker(this, Data);
            });
        }
    }
}
