// Stand-in for Universal Image Loader (com.nostra13.universalimageloader): shows images in image views. This device
// draws no pixels, so a loaded image is a blank placeholder bitmap of the view's size, handed to the displayer.
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Com.Nostra13.Universalimageloader.Core.Assist;
using Com.Nostra13.Universalimageloader.Core.Display;
using Com.Nostra13.Universalimageloader.Core.Imageaware;
using Com.Nostra13.Universalimageloader.Core.Listener;

namespace Com.Nostra13.Universalimageloader.Core
{
    public class ImageLoader : Java.Lang.Object
    {
        public static ImageLoader Instance { get; } = new ImageLoader();

        ImageLoaderConfiguration _configuration;

        public void Init(ImageLoaderConfiguration configuration) => _configuration = configuration;

        /// <summary>
        /// Works even before Init in this stub; the real loader throws IllegalStateException when
        /// it has no configuration.
        /// </summary>
        public void DisplayImage(string uri, ImageView imageView) => DisplayImage(uri, imageView, _configuration?.DefaultOptions);

        public void DisplayImage(string uri, ImageView imageView, DisplayImageOptions options)
        {
            var aware = new ImageViewAware(imageView);
            var bitmap = new Bitmap(System.Math.Max(1, imageView.Width), System.Math.Max(1, imageView.Height));
            var displayer = options?.Displayer ?? _configuration?.DefaultOptions?.Displayer;
            if (displayer != null) displayer.Display(bitmap, aware, LoadedFrom.Network);
            else aware.SetImageBitmap(bitmap);
        }

        /// <summary>
        /// Calls both listener methods at once on the calling thread with a 1-by-1 bitmap; the real
        /// loader loads asynchronously and can also report failure or cancellation.
        /// </summary>
        public void LoadImage(string uri, IImageLoadingListener listener)
        {
            listener.OnLoadingStarted(uri, null);
            listener.OnLoadingComplete(uri, null, new Bitmap(1, 1));
        }
    }

    public class ImageLoaderConfiguration : Java.Lang.Object
    {
        internal DisplayImageOptions DefaultOptions { get; private set; }

        public class Builder : Java.Lang.Object
        {
            readonly ImageLoaderConfiguration _config = new ImageLoaderConfiguration();
            public Builder(Android.Content.Context context) { }
            public Builder DefaultDisplayImageOptions(DisplayImageOptions options) { _config.DefaultOptions = options; return this; }
            public ImageLoaderConfiguration Build() => _config;
        }
    }

    public class DisplayImageOptions : Java.Lang.Object
    {
        public IBitmapDisplayer Displayer { get; private set; }

        public class Builder : Java.Lang.Object
        {
            readonly DisplayImageOptions _options = new DisplayImageOptions();
            /// <summary>
            /// Bitmap config, scale type and both cache settings are dropped here; only the
            /// displayer is kept.
            /// </summary>
            public Builder BitmapConfig(Bitmap.Config config) => this;
            public Builder ImageScaleType(ImageScaleType type) => this;
            public Builder CacheOnDisc(bool cache) => this;
            public Builder CacheInMemory(bool cache) => this;
            public Builder Displayer(IBitmapDisplayer displayer) { _options.Displayer = displayer; return this; }
            public DisplayImageOptions Build() => _options;
        }
    }
}

namespace Com.Nostra13.Universalimageloader.Core.Assist
{
    public sealed class ImageScaleType : Java.Lang.Object
    {
        ImageScaleType() { }
        public static ImageScaleType Exactly { get; } = new ImageScaleType();
    }

    public sealed class LoadedFrom : Java.Lang.Object
    {
        LoadedFrom() { }
        public static LoadedFrom Network { get; } = new LoadedFrom();
    }

    public class FailReason : Java.Lang.Object
    {
    }
}

namespace Com.Nostra13.Universalimageloader.Core.Imageaware
{
    public interface IImageAware : Android.Runtime.IJavaObject
    {
        int Width { get; }
        int Height { get; }
        bool SetImageBitmap(Bitmap bitmap);
    }

    public class ImageViewAware : Java.Lang.Object, IImageAware
    {
        readonly ImageView _view;
        public ImageViewAware(ImageView view) { _view = view; }
        public int Width => _view.Width;
        public int Height => _view.Height;
        public bool SetImageBitmap(Bitmap bitmap) { _view.SetImageBitmap(bitmap); return true; }
    }
}

namespace Com.Nostra13.Universalimageloader.Core.Display
{
    public interface IBitmapDisplayer : Android.Runtime.IJavaObject
    {
        void Display(Bitmap bitmap, IImageAware imageAware, LoadedFrom loadedFrom);
    }

    public class FadeInBitmapDisplayer : Java.Lang.Object, IBitmapDisplayer
    {
        /// <summary>
        /// The duration is ignored and the bitmap is set at once, with no fade animation as in the
        /// real displayer.
        /// </summary>
        public FadeInBitmapDisplayer(int durationMillis) { }
        public void Display(Bitmap bitmap, IImageAware imageAware, LoadedFrom loadedFrom) => imageAware.SetImageBitmap(bitmap);
    }
}

namespace Com.Nostra13.Universalimageloader.Core.Listener
{
    public interface IImageLoadingListener : Android.Runtime.IJavaObject
    {
        void OnLoadingStarted(string imageUri, View view);
        void OnLoadingComplete(string imageUri, View view, Bitmap loadedImage);
    }
}
