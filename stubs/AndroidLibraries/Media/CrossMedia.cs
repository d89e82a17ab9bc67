// Stand-in for Plugin.Media: taking or picking a photo or video. On this device the user's file comes from the device
// host (`pick-file PATH`) and completes the pending request; a cancelled pick gives null.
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

        public Task<bool> Initialize() => Task.FromResult(true);

        Task<MediaFile> Wait()
        {
            _pending?.TrySetResult(null);
            _pending = new TaskCompletionSource<MediaFile>(TaskCreationOptions.RunContinuationsAsynchronously);
            return _pending.Task;
        }

        /// <summary>
        /// The options are ignored here: no size, rotation, directory or name is applied, though
        /// the real plugin applies them to the file it returns.
        /// </summary>
        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options) => Wait();
        public Task<MediaFile> PickPhotoAsync(PickMediaOptions pickMediaOptions = null) => Wait();
        public Task<MediaFile> TakeVideoAsync(StoreVideoOptions options) => Wait();
        public Task<MediaFile> PickVideoAsync() => Wait();

        public bool IsPicking => _pending != null && !_pending.Task.IsCompleted;

        public void Deliver(string path)
        {
            var pending = _pending;
            _pending = null;
            pending?.TrySetResult(path == null ? null : new MediaFile(path));
        }
    }
}

namespace Plugin.Media.Abstractions
{
    public interface IMedia
    {
        Task<bool> Initialize();
        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);
        Task<MediaFile> PickPhotoAsync(PickMediaOptions pickMediaOptions = null);
        Task<MediaFile> TakeVideoAsync(StoreVideoOptions options);
        Task<MediaFile> PickVideoAsync();
        /// <summary>True while a take or pick waits for the user's file.</summary>
        bool IsPicking { get; }
        /// <summary>The user's pick (a path) or cancel (null).</summary>
        void Deliver(string path);
    }

    public class MediaFile
    {
        /// <summary>
        /// Holds only a path; the real MediaFile also carries an album path and a way to open the
        /// file's stream.
        /// </summary>
        public MediaFile(string path)
        {
            Path = path;
        }

        public string Path { get; }
    }

    public enum PhotoSize { Large }

    public class PickMediaOptions
    {
        public PhotoSize PhotoSize { get; set; }
        public int? MaxWidthHeight { get; set; }
        public bool RotateImage { get; set; }
        public bool SaveMetaData { get; set; }
    }

    public class StoreMediaOptions
    {
        public string Directory { get; set; }
        public string Name { get; set; }
    }

    public class StoreCameraMediaOptions : StoreMediaOptions
    {
        public PhotoSize PhotoSize { get; set; }
        public int? MaxWidthHeight { get; set; }
        public bool RotateImage { get; set; }
        public bool SaveMetaData { get; set; }
    }

    public class StoreVideoOptions : StoreCameraMediaOptions
    {
    }
}
