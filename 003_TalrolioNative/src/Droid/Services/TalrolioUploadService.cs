/*
 * An Android bound service that uploads queued files one at a time. EnqueueRequests adds requests
 * under the lock and calls StartIfNeeded, which starts at most one background RunQueue loop. The
 * loop picks the first request whose Succeeded is still null, PUTs the file, marks the result and
 * repeats until none is left or ForceStop is set. _gate guards the list and both flags, while the
 * current toast and request are set outside it by the single running loop. The binder, connection
 * and wrapper pass this service object to the app once binding completes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Talrolio.Native.Services.MediaUploader;

namespace Talrolio.Native.Droid
{
    /// <summary>
    /// The background uploader: takes upload requests in order, sends each file to its presigned
    /// URL, reports progress through the current toast, and calls the request's callback when
    /// the file is up.
    /// </summary>
    [Service]
    public class TalrolioUploadService : Service, IMediaUploader
    {
        /// <summary>
        /// A single static HttpClient is reused for every upload.
        /// </summary>
        static readonly HttpClient Http = new HttpClient();
        readonly List<UploadRequest> _requests = new List<UploadRequest>();
        readonly object _gate = new object();
        /// <summary>
        /// True while a RunQueue loop is active; StartIfNeeded checks it so a second loop is not
        /// started.
        /// </summary>
        bool _running;
        /// <summary>
        /// Set by ForceStop and cleared by EnqueueRequests; while set, no new loop starts and the
        /// running loop takes no further request.
        /// </summary>
        bool _stopped;

        public event EventHandler<ToastChangedEventArgs> ToastChanged;

        public UploadToast CurrentToast { get; private set; }

        public UploadRequest CurrentToastRequest { get; private set; }

        public override IBinder OnBind(Intent intent) => new TalrolioUploadServiceBinder(this);

        public void EnqueueRequests(IEnumerable<UploadRequest> requests)
        {
            lock (_gate)
            {
                _requests.AddRange(requests);
                // Adding requests lifts an earlier ForceStop, so a new batch starts uploading
                // again.
                _stopped = false;
            }
            StartIfNeeded();
        }

        public bool DequeueRequest(UploadRequest request)
        {
            lock (_gate)
            {
                // The request being uploaded cannot be removed. The result is false for it and for
                // a request not in the list.
                return request != CurrentToastRequest && _requests.Remove(request);
            }
        }

        public List<UploadRequest> GetRequests()
        {
            // Returns a copy so callers can go through it without holding the lock.
            lock (_gate) return _requests.ToList();
        }

        public void ForceStop()
        {
            // This does not cancel the upload in progress; the loop stops once it finishes.
            lock (_gate) _stopped = true;
        }

        public void StartIfNeeded()
        {
            lock (_gate)
            {
                // The check and set happen under one lock, so two concurrent callers cannot both
                // start a loop.
                if (_running || _stopped) return;
                _running = true;
            }
            Task.Run(RunQueue);
        }

        async Task RunQueue()
        {
            while (true)
            {
                UploadRequest next;
                lock (_gate)
                {
                    // Finished requests stay in the list; a true or false Succeeded marks them
                    // done, so failed ones are not retried here. For example, with the states
                    // [true, false, null], the third request is picked.
                    next = _stopped ? null : _requests.FirstOrDefault(r => r.Succeeded == null);
                    if (next == null)
                    {
                        // _running is cleared under the same lock that found nothing to do, so an
                        // enqueue right after it starts a fresh loop.
                        _running = false;
                        return;
                    }
                }
                await Upload(next);
            }
        }

        async Task Upload(UploadRequest request)
        {
            CurrentToastRequest = request;
            CurrentToast = new UploadToast();
            ToastChanged?.Invoke(this, new ToastChangedEventArgs(CurrentToast));
            try
            {
                // The whole file is read into memory before sending.
                var content = new ByteArrayContent(File.ReadAllBytes(request.NativePath));
                content.Headers.ContentType = new MediaTypeHeaderValue(request.MimeType);
                // Progress has only two steps: 50 before the PUT and 100 after it succeeds.
                CurrentToast.PercentComplete = 50;
                // request.FileName is used as the PUT's request URI.
                var response = await Http.PutAsync(request.FileName, content);
                // A non-success status throws, so the catch below marks the request failed.
                response.EnsureSuccessStatusCode();
                CurrentToast.PercentComplete = 100;
                // Succeeded is set before the callback runs. If the callback throws, the catch
                // turns it back to false.
                request.Succeeded = true;
                if (request.StrongCallbackAction != null)
                {
                    await request.StrongCallbackAction(request);
                }
            }
            catch (Exception ex)
            {
                Container.Track.LogError(ex, nameof(TalrolioUploadService));
                request.Succeeded = false;
            }
            finally
            {
                // Whether it succeeded or failed, the toast is cleared and listeners get a null
                // toast.
                CurrentToastRequest = null;
                CurrentToast = null;
                ToastChanged?.Invoke(this, new ToastChangedEventArgs(null));
            }
        }
    }

    /// <summary>What binding to the upload service hands back: the service itself.</summary>
    public class TalrolioUploadServiceBinder : Binder
    {
        public TalrolioUploadServiceBinder(TalrolioUploadService service)
        {
            Service = service;
        }

        public TalrolioUploadService Service { get; }
    }

    /// <summary>The connection to the bound upload service.</summary>
    public class TalrolioUploadServiceConnection : Java.Lang.Object, IServiceConnection
    {
        public TalrolioUploadServiceConnection(TalrolioUploadService service)
        {
            Service = service;
        }

        public TalrolioUploadService Service { get; private set; }

        /// <summary>
        /// If the binder is not this service's binder, the cast gives null, and so does Service.
        /// </summary>
        public void OnServiceConnected(ComponentName name, IBinder service) => Service = (service as TalrolioUploadServiceBinder)?.Service;

        public void OnServiceDisconnected(ComponentName name) => Service = null;
    }

    /// <summary>The uploader as the app reaches it: the bound service, once it is connected.</summary>
    public class MediaUploaderWrapper
    {
        readonly TalrolioUploadServiceConnection _connection;

        public MediaUploaderWrapper(TalrolioUploadServiceConnection connection)
        {
            _connection = connection;
        }

        /// <summary>
        /// null until the connection is made and again after it is lost, so callers have to check
        /// it.
        /// </summary>
        public IMediaUploader Uploader => _connection.Service;
    }
}
