/*
 * Upload queue contract: enqueue batches of requests, dequeue one with a bool result, list
 * requests, start if needed or force stop. The current toast and its request are exposed alongside
 * ToastChanged.
 */
using System;
using System.Collections.Generic;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Services.MediaUploader
{
    public interface IMediaUploader
    {
        event EventHandler<ToastChangedEventArgs> ToastChanged;

        UploadToast CurrentToast { get; }
        UploadRequest CurrentToastRequest { get; }
        void EnqueueRequests(IEnumerable<UploadRequest> requests);
        bool DequeueRequest(UploadRequest request);
        void ForceStop();
        void StartIfNeeded();
        List<UploadRequest> GetRequests();
    }
}
