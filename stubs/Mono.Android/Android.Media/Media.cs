// Stand-in for Android's media classes: a MediaPlayer that reports itself prepared and finished at once (no sound
// or picture on this device), and video thumbnails as blank placeholders.
using System;

namespace Android.Media
{
    public class MediaPlayer : Java.Lang.Object
    {
        public bool Looping { get; set; }
        public int VideoWidth { get; internal set; }
        public int VideoHeight { get; internal set; }
        public VideoScalingMode ScalingMode { get; private set; }
        public void SetVideoScalingMode(VideoScalingMode mode) => ScalingMode = mode;
        public bool IsPlaying { get; private set; }
        /// <summary>
        /// Ignored here; Android's MediaPlayer sets the volume.
        /// </summary>
        public void SetVolume(float left, float right) { }
        public void Start() => IsPlaying = true;
        public void Pause() => IsPlaying = false;
        public void Stop() => IsPlaying = false;
        public void Release() => IsPlaying = false;

        public interface IOnPreparedListener : Android.Runtime.IJavaObject { void OnPrepared(MediaPlayer mp); }
        public interface IOnCompletionListener : Android.Runtime.IJavaObject { void OnCompletion(MediaPlayer mp); }
        public interface IOnErrorListener : Android.Runtime.IJavaObject { bool OnError(MediaPlayer mp, MediaError what, int extra); }
        public interface IOnInfoListener : Android.Runtime.IJavaObject { bool OnInfo(MediaPlayer mp, MediaInfo what, int extra); }
    }

    public enum MediaError { Unknown = 1, ServerDied = 100 }

    public enum MediaInfo { Unknown = 1, VideoRenderingStart = 3, BufferingStart = 701, BufferingEnd = 702 }

    public static class ThumbnailUtils
    {
        /// <summary>
        /// Always a 1×1 bitmap, where Android may give null.
        /// </summary>
        public static Android.Graphics.Bitmap CreateVideoThumbnail(string filePath, Android.Provider.ThumbnailKind kind) => new Android.Graphics.Bitmap(1, 1);
    }

    public enum VideoScalingMode { ScaleToFit = 1, ScaleToFitWithCropping = 2 }
}
