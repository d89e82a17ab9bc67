/*
 * Holds the app's services in static properties. RegisterDependencies sets five of them; the image
 * loader, dashboard and uploader wrapper are set directly. Until they are set they read as null.
 * ContainerScope forwards to the same statics, and the extension members let view models and
 * screens reach it as this.Container. Track writes log lines to standard error.
 */
using System;
using Com.Nostra13.Universalimageloader.Core;
using Talrolio.Native.Caching;
using Talrolio.Native.Droid;
using Talrolio.Native.Services.MediaUploader;

namespace Talrolio.Native
{
    /// <summary>
    /// The app's services, registered once by the Application at process start.
    /// </summary>
    public static class Container
    {
        public static ITalrolioApp TalrolioApp { get; private set; }
        public static IViewPlatform ViewPlatform { get; private set; }
        public static ICacheFileStore FileStore { get; private set; }
        public static ICacheHost CacheHost { get; private set; }
        public static IDataCache DataCache { get; private set; }
        /// <summary>
        /// Created with the class, so logging works before RegisterDependencies runs.
        /// </summary>
        public static Track Track { get; } = new Track();
        public static ImageLoader ImageLoader { get; set; }
        public static IDashboardActivity DashboardActivity { get; set; }
        public static MediaUploaderWrapper MediaUploaderWrapper { get; set; }

        /// <summary>The background uploader, once the upload service is bound.</summary>
        public static Func<IMediaUploader> MediaUploader { get; } = () => MediaUploaderWrapper?.Uploader;

        /// <summary>
        /// Every option set caches images in memory and on disc; they differ only in the displayer.
        /// </summary>
        public static DisplayImageOptions ImageLoaderDefaultOptions { get; } = new DisplayImageOptions.Builder().CacheInMemory(true).CacheOnDisc(true).Build();
        public static DisplayImageOptions ImageLoaderEllipseOptions { get; } = new DisplayImageOptions.Builder().CacheInMemory(true).CacheOnDisc(true).Displayer(new EllipseBitmapDisplayer()).Build();
        /// <summary>
        /// Built by the same method callers use for other radii, here with radius 10.
        /// </summary>
        public static DisplayImageOptions ImageLoaderRoundedOptions { get; } = GetImageLoaderOptionsActivityRoundEdged(10);

        public static DisplayImageOptions GetImageLoaderOptionsActivityRoundEdged(float radius) =>
            new DisplayImageOptions.Builder().CacheInMemory(true).CacheOnDisc(true).Displayer(new RoundEdgedBitmapDisplayer(radius)).Build();

        /// <summary>
        /// Calling it again replaces all five services.
        /// </summary>
        public static void RegisterDependencies(ICacheFileStore fileStore, ICacheHost cacheHost, IDataCache dataCache, ITalrolioApp talrolioApp, IViewPlatform viewPlatform)
        {
            FileStore = fileStore;
            CacheHost = cacheHost;
            DataCache = dataCache;
            TalrolioApp = talrolioApp;
            ViewPlatform = viewPlatform;
        }
    }

    /// <summary>
    /// The Container as the app's base classes hand it to their subclasses (this.Container).
    /// </summary>
    public sealed class ContainerScope
    {
        /// <summary>
        /// One shared instance with no state of its own; even the DashboardActivity setter writes
        /// through to Container.
        /// </summary>
        public static ContainerScope Instance { get; } = new ContainerScope();

        public ITalrolioApp TalrolioApp => Container.TalrolioApp;
        public IViewPlatform ViewPlatform => Container.ViewPlatform;
        public ICacheFileStore FileStore => Container.FileStore;
        public Track Track => Container.Track;
        public ImageLoader ImageLoader => Container.ImageLoader;
        public IDashboardActivity DashboardActivity { get => Container.DashboardActivity; set => Container.DashboardActivity = value; }
        public Func<IMediaUploader> MediaUploader => Container.MediaUploader;
        public DisplayImageOptions ImageLoaderDefaultOptions => Container.ImageLoaderDefaultOptions;
        public DisplayImageOptions ImageLoaderEllipseOptions => Container.ImageLoaderEllipseOptions;
        public DisplayImageOptions ImageLoaderRoundedOptions => Container.ImageLoaderRoundedOptions;
        public DisplayImageOptions GetImageLoaderOptionsActivityRoundEdged(float radius) => Container.GetImageLoaderOptionsActivityRoundEdged(radius);
    }

    /// <summary>
    /// The app's log, written where Android's log goes on this device (standard error).
    /// </summary>
    public sealed class Track
    {
        /// <summary>
        /// Lines take the form "E/tag: exception" or "W/tag: message".
        /// </summary>
        public void LogError(Exception ex, string tag = "") => Console.Error.WriteLine($"E/{tag}: {ex}");
        public void LogWarning(string message, string tag = "") => Console.Error.WriteLine($"W/{tag}: {message}");
        public void LogTrace(string message, string tag = "") { }
    }

    /// <summary>
    /// C# extension blocks; each property ignores its receiver and returns the shared
    /// ContainerScope.
    /// </summary>
    public static class _ContainerExtensions
    {
        extension(BaseClass item)
        {
            /// <summary>The app's container reached from a view model (this.Container); plain Container is the static one.</summary>
            public ContainerScope Container => ContainerScope.Instance;
        }

        extension(Android.App.Activity activity)
        {
            /// <summary>The app's container reached from a screen (this.Container); plain Container is the static one.</summary>
            public ContainerScope Container => ContainerScope.Instance;
        }
    }
}
