// Stand-in for Plugin.Media: taking or picking a photo or video. On this device the user's pick comes from the
// device host (`pick-file PATH`), which completes the pending request; a cancelled pick gives null.
using System;
using System.IO;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media
{
    public static class CrossMedia
    {
        public static IMedia Current { get; } = new MediaImplementation();
    }

    class MediaImplementation : IMedia
    {
        TaskCompletionSource<MediaFile> _pending;

        public bool IsCameraAvailable => true;
        public bool IsTakePhotoSupported => true;
        public bool IsPickPhotoSupported => true;
        public bool IsTakeVideoSupported => true;
        public bool IsPickVideoSupported => true;

        public Task<bool> Initialize() => Task.FromResult(true);

        Task<MediaFile> Wait()
        {
            _pending?.TrySetResult(null);
            _pending = new TaskCompletionSource<MediaFile>(TaskCreationOptions.RunContinuationsAsynchronously);
            return _pending.Task;
        }

        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options) => Wait();
        public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null) => Wait();
        public Task<MediaFile> TakeVideoAsync(StoreVideoOptions options) => Wait();
        public Task<MediaFile> PickVideoAsync() => Wait();

        public bool IsPicking => _pending != null && !_pending.Task.IsCompleted;

        public void Deliver(string path)
        {
            var pending = _pending;
            _pending = null;
            pending?.TrySetResult(path == null ? null : new MediaFile(path, () => File.OpenRead(path)));
        }
    }
}

namespace Plugin.Media.Abstractions
{
    public interface IMedia
    {
        bool IsCameraAvailable { get; }
        bool IsTakePhotoSupported { get; }
        bool IsPickPhotoSupported { get; }
        bool IsTakeVideoSupported { get; }
        bool IsPickVideoSupported { get; }
        Task<bool> Initialize();
        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);
        Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null);
        Task<MediaFile> TakeVideoAsync(StoreVideoOptions options);
        Task<MediaFile> PickVideoAsync();
        /// <summary>True while a take or pick waits for the user's file.</summary>
        bool IsPicking { get; }
        /// <summary>The user's pick (a path) or cancel (null).</summary>
        void Deliver(string path);
    }

    public class MediaFile : IDisposable
    {
        readonly Func<Stream> _stream;

        public MediaFile(string path, Func<Stream> stream, string albumPath = null)
        {
            Path = path;
            AlbumPath = albumPath ?? path;
            _stream = stream;
        }

        public string Path { get; }
        public string AlbumPath { get; }
        public Stream GetStream() => _stream();
        public Stream GetStreamWithImageRotatedForExternalStorage() => _stream();
        public void Dispose() { }
    }

    public enum PhotoSize { Small, Medium, Large, Full, Custom, MaxWidthHeight }

    public enum CameraDevice { Rear, Front }

    public enum VideoQuality { Low, Medium, High }

    public class PickMediaOptions
    {
        public PhotoSize PhotoSize { get; set; } = PhotoSize.Full;
        public int CompressionQuality { get; set; } = 100;
        public int CustomPhotoSize { get; set; } = 100;
        public int? MaxWidthHeight { get; set; }
        public bool RotateImage { get; set; } = true;
        public bool SaveMetaData { get; set; } = true;
    }

    public class StoreMediaOptions
    {
        public string Directory { get; set; }
        public string Name { get; set; }
    }

    public class StoreCameraMediaOptions : StoreMediaOptions
    {
        public CameraDevice DefaultCamera { get; set; }
        public bool SaveToAlbum { get; set; }
        public PhotoSize PhotoSize { get; set; } = PhotoSize.Full;
        public int CompressionQuality { get; set; } = 100;
        public int CustomPhotoSize { get; set; } = 100;
        public int? MaxWidthHeight { get; set; }
        public bool AllowCropping { get; set; }
        public bool RotateImage { get; set; } = true;
        public bool SaveMetaData { get; set; } = true;
    }

    public class StoreVideoOptions : StoreCameraMediaOptions
    {
        public TimeSpan DesiredLength { get; set; } = TimeSpan.FromMinutes(10);
        public VideoQuality Quality { get; set; } = VideoQuality.High;
        public long DesiredSize { get; set; }
    }
}
