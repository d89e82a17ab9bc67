using System;
using System.ComponentModel;
using System.Threading.Tasks;

namespace Talrolio.Native.Services.MediaUploader
{
    public static class _MediaUploaderExtensions
    {
        public static void EnqueueRequests(this IMediaUploader uploader, params UploadRequest[] requests) => uploader.EnqueueRequests((System.Collections.Generic.IEnumerable<UploadRequest>)requests);
    }

    /// <summary>
    /// One file to send to a presigned upload URL (FileName), then hand to its callback (for
    /// example to create the post the file belongs to). Succeeded is null while it waits or runs.
    /// </summary>
    public class UploadRequest
    {
        public string GroupID { get; set; }
        public bool IsPhoto { get; set; }
        public string NativePath { get; set; }
        public Guid UploadID { get; set; }
        public string FileName { get; set; }
        public string MimeType { get; set; }
        public string ReferenceID { get; set; }
        public object CallbackArgument { get; set; }
        public Func<UploadRequest, Task> StrongCallbackAction { get; set; }
        public bool? Succeeded { get; set; }
    }

    /// <summary>The progress of the upload that is running, for the screens that show it.</summary>
    public class UploadToast : INotifyPropertyChanged
    {
        int _percentComplete;

        public event PropertyChangedEventHandler PropertyChanged;

        public int PercentComplete
        {
            get => _percentComplete;
            set
            {
                if (_percentComplete == value) return;
                _percentComplete = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(PercentComplete)));
            }
        }
    }

    public class ToastChangedEventArgs : EventArgs
    {
        public ToastChangedEventArgs(UploadToast toast)
        {
            Toast = toast;
        }

        public UploadToast Toast { get; }
    }
}
