/*
 * Modal dialog that shows progress of the MediaUploader queue. Initialize shows the dialog and
 * subscribes to the uploader's ToastChanged event and to the current toast's PropertyChanged
 * event. Percent changes update the progress bar and label, then recount the request list supplied
 * through UploadData to rebuild the caption. When the uploader replaces its toast, the handler
 * moves from the old toast to the new one. Dismissing the dialog removes both subscriptions.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using Talrolio.SDK.Models.Requests;
using Talrolio.Native.Services;
using AndroidX.AppCompat.App;
using Android.Views;
using System.Collections.Generic;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace Talrolio.Native.Droid
{
    public class UploadDialog :
        BaseDialog
    {
        AlertDialog _alertDialog;
        /// <summary>
        /// The toast whose PropertyChanged event is currently handled. Every change of this field
        /// first unhooks the handler from the old toast.
        /// </summary>
        Services.MediaUploader.UploadToast _boundToast;

        public UploadDialog(Activity activity) : base(nameof(UploadDialog), activity)
        {
            
        }
        public UploadData Data { get; set; }
        protected TextView lblCaption => GetControl<TextView>(Resource.Id.lblCaption);
        protected TextView lblPercentage => GetControl<TextView>(Resource.Id.lblPercentage);
        protected ProgressBar pvUpload => GetControl<ProgressBar>(Resource.Id.pvUpload);

        /// <summary>
        /// The dialog is inflated and shown before any control property is read. Data must already
        /// hold GetActiveUploadRequestsMethod, because BindUploadText calls it at once.
        /// </summary>
        public void Initialize(UploadData data)
        {
            ExecuteMethod(nameof(Initialize), () =>
            {
                Data = data;
                AlertDialog.Builder builder = new AlertDialog.Builder(Activity, Resource.Style.MyDialogTheme);
                View = Activity.LayoutInflater.Inflate(Resource.Layout.view_uploader, null);
                _alertDialog = builder
                    .SetView(View)
                    .Create();
                _alertDialog.DismissEvent += _alertDialog_DismissEvent;
                _alertDialog.Show();

                lblCaption.Text = data.Title;
                pvUpload.Progress = 0;

                BindUploadText();

                var uploader = Container.MediaUploader.Invoke();
                uploader.ToastChanged += UploaderToast_Changed;
                _boundToast = uploader.CurrentToast;
                if (_boundToast != null)
                {
                    // Removing the handler before adding it keeps it from being attached twice.
                    _boundToast.PropertyChanged -= _boundToast_PropertyChanged;
                    _boundToast.PropertyChanged += _boundToast_PropertyChanged;
                    // A synthetic PercentComplete event paints the current progress right away
                    // instead of waiting for the next real change.
                    _boundToast_PropertyChanged(_boundToast, new System.ComponentModel.PropertyChangedEventArgs(nameof(Talrolio.Native.Services.MediaUploader.UploadToast.PercentComplete)));
                }
            });
        }

        /// <summary>
        /// Sorts each request by Succeeded: null means in progress, true means done, false means
        /// failed. While anything is in progress, the caption counts done plus active. For example,
        /// 2 done and 3 active show "Uploading 3 of 5 items", and 1 active with none done shows
        /// "Uploading 1 item". When nothing is active, failures take precedence over successes and
        /// the bar is hidden.
        /// </summary>
        void BindUploadText()
        {
            ExecuteMethod(nameof(BindUploadText), () =>
            {
                var active = this.Data.GetActiveUploadRequestsMethod();
                var activeCount = 0;
                var completeCount = 0;
                var failedCount = 0;

                foreach (var item in active)
                {
                    if (item.Succeeded == null)
                    {
                        activeCount++;
                    }
                    else if (item.Succeeded.Value)
                    {
                        completeCount++;
                    }
                    else
                    {
                        failedCount++;
                    }
                }
                if (activeCount > 0)
                {
                    if (completeCount + activeCount == 1)
                    {
                        pvUpload.SetGone(false);
                        lblCaption.Text = string.Format("Uploading {0} item", 1);
                    }
                    else
                    {
                        pvUpload.SetGone(false);
                        lblCaption.Text = string.Format("Uploading {0} of {1} items", completeCount + 1, completeCount + activeCount);
                    }
                }
                else
                {
                    if (failedCount > 0)
                    {
                        lblCaption.Text = string.Format("{0} failed to upload.", failedCount);
                        pvUpload.SetGone(true);
                    }
                    else
                    {
                        lblCaption.Text = string.Format("{0} successfully uploaded.", completeCount);
                        pvUpload.SetGone(true);
                    }
                }
            });
        }

        /// <summary>
        /// Runs on the main thread. It moves the PropertyChanged handler to the new toast, which
        /// may be null, and refreshes the text.
        /// </summary>
        void UploaderToast_Changed(object sender, Talrolio.Native.Services.MediaUploader.ToastChangedEventArgs e)
        {
            Activity.ExecuteMethodOnMainThread(nameof(UploaderToast_Changed), () =>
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
                    _boundToast_PropertyChanged(_boundToast, new System.ComponentModel.PropertyChangedEventArgs(nameof(Talrolio.Native.Services.MediaUploader.UploadToast.PercentComplete)));
                }
                BindUploadText();
            });
        }

        /// <summary>
        /// Ignores every property except PercentComplete, and ignores a sender that is not an
        /// UploadToast.
        /// </summary>
        void _boundToast_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            Activity.ExecuteMethodOnMainThread(nameof(_boundToast_PropertyChanged), () =>
            {
                var toast = sender as Talrolio.Native.Services.MediaUploader.UploadToast;
                var currentToasterRequest = Container.MediaUploader.Invoke().CurrentToastRequest;
                if (e.PropertyName == nameof(Talrolio.Native.Services.MediaUploader.UploadToast.PercentComplete) && toast != null)
                {
                    pvUpload.Progress = toast.PercentComplete;
                    lblPercentage.Text = string.Format("{0}% Complete", toast.PercentComplete);
                    BindUploadText();
                }
            });
        }


        /// <summary>
        /// Removes both subscriptions so the uploader stops calling into a closed dialog.
        /// </summary>
        private void _alertDialog_DismissEvent(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(_alertDialog_DismissEvent), () =>
            {
                var uploader = Container.MediaUploader.Invoke();
                uploader.ToastChanged -= UploaderToast_Changed;

                if (_boundToast != null)
                {
                    _boundToast.PropertyChanged -= _boundToast_PropertyChanged;
                }
            });
        }




        /// <summary>
        /// Title defaults to the localized upload-status text. GetActiveUploadRequestsMethod has no
        /// default and must be set before Initialize is called.
        /// </summary>
        public class UploadData
        {
            public UploadData()
            {
                Title = Container.TalrolioApp.GetLocalizedText(I18NToken.UploadStatus, "UPLOAD STATUS");
            }
            public string Title { get; set; }
            public Func<List<Services.MediaUploader.UploadRequest>> GetActiveUploadRequestsMethod
            {
                get;
                set;
            }
        }
    }
}
