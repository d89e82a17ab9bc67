/*
 * Android application class that builds and registers the app's shared services when the process
 * starts, then finishes platform setup once Android creates the application. The constructor
 * creates the file store, cache host, analytics, view platform and data cache, and registers them
 * with Container. It then starts SDK initialization and launches the upload service in the
 * background. OnCreate later reads Container.TalrolioApp, so the constructor's registration must
 * already have run. OnCreate sets up current-activity tracking, the image loader and Firebase
 * before reporting activation.
 */
using System;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Com.Nostra13.Universalimageloader.Core;
using Com.Nostra13.Universalimageloader.Core.Assist;
using Com.Nostra13.Universalimageloader.Core.Display;
using Talrolio.Native.App;
using Talrolio.Native.Caching;
using Talrolio.Native.Core;
using Talrolio.Native.Droid.Caching;
using Plugin.CurrentActivity;

namespace Talrolio.Native.Droid
{
    [Application(Debuggable = false,
        Label = APP_LABEL,
        Icon = "@mipmap/ic_socialhaven",
        RoundIcon = "@mipmap/ic_round_socialhaven")]
    public class TalrolioApplication : Application
    {
        public const string APP_LABEL = "Social Talrolio";

        public static int APP_ICON_RESOURCE = Resource.Mipmap.ic_socialhaven;
        public static int CORNER_ICON_RESOURCE = Resource.Drawable.ic_havenicon;
        public static int VEGAS_IMAGE = Resource.Drawable.vegas_big_image;

        // Login
        public static int CUSTOM_LOGO_HEADER = 0;

        public TalrolioApplication(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
            // Raises the pool minimum to 35 worker and 35 I/O threads, so bursts of background
            // work start at once instead of waiting for the pool to add threads gradually.
            ThreadPool.SetMinThreads(35, 35);

            // 1 - Setup storage and analytics
            ICacheFileStore fileStore = new AndroidFileStore(this);
            ICacheHost cacheHost = new CacheHost(CoreAssumptions.INTERNAL_APP_NAME);
            // Analytics is initialized with this context before a new AndroidAnalytics instance is
            // handed to the view platform.
            AndroidAnalytics.Initialize(this);

            // 2 - Setup interfaces
            IViewPlatform viewPlatform = new AndroidViewPlatform(this, new AndroidAnalytics());

            IDataCache dataCache = new AkaDataCache(CoreAssumptions.INTERNAL_APP_NAME);

            ITalrolioApp talrolioApp = new Native.App.TalrolioApp(viewPlatform, cacheHost, dataCache);

            // 3 - Register them
            Container.RegisterDependencies(fileStore, cacheHost, dataCache, talrolioApp, viewPlatform);

            // 4 - Attempt to initialize the sdk (async)
            Container.TalrolioApp.Initialize();

            StartServices();
        }

        public override void OnCreate()
        {
            CoreUtility.ExecuteMethod("TalrolioApplication.OnCreate", () =>
            {
                base.OnCreate();

                CrossCurrentActivity.Current.Init(this);

                InitializeEnvironment();

                Firebase.FirebaseApp.InitializeApp(this);
                Firebase.FirebaseApp app = Firebase.FirebaseApp.Instance;

                Container.TalrolioApp.OnAppActivated();
            });
        }

        protected void InitializeEnvironment()
        {
            CoreUtility.ExecuteMethod("InitializeEnvironment", () =>
            {
                // RGB565 stores 2 bytes per pixel instead of 4 and has no alpha channel. Images
                // are scaled exactly to their target, cached in memory and on disk, and faded in
                // over 200 ms.
                DisplayImageOptions options = new DisplayImageOptions.Builder()
                    .BitmapConfig(Android.Graphics.Bitmap.Config.Rgb565)
                    .ImageScaleType(ImageScaleType.Exactly)
                    .CacheOnDisc(true)
                    .CacheInMemory(true)
                    .Displayer(new FadeInBitmapDisplayer(200))
                    .Build();

                ImageLoaderConfiguration config = new ImageLoaderConfiguration.Builder(this.BaseContext)
                    .DefaultDisplayImageOptions(options)
                    .Build();

                ImageLoader.Instance.Init(config);

                // The loader is a singleton, so Container exposes the same instance that was just
                // configured.
                Container.ImageLoader = ImageLoader.Instance;
            });
        }

        protected void StartServices()
        {
            // Runs on a thread-pool thread, so starting and binding the service does not hold up
            // the constructor.
            System.Threading.Tasks.Task.Run(() =>
            {
                CoreUtility.ExecuteMethod("StartServices", () =>
                {
                    Intent intent = new Intent(this, typeof(TalrolioUploadService));
                    // A plain start is tried first. On Android 8 and later a background start can
                    // throw, and the catch then retries as a foreground service.
                    try
                    {
                        StartService(intent);
                    }
                    catch
                    {
                        if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                            StartForegroundService(intent);
                        else
                            StartService(intent);
                    }

                    // The connection starts with no binder. AutoCreate creates the service if it
                    // is not running, and the wrapper keeps the connection for later uploads.
                    TalrolioUploadServiceConnection conn = new TalrolioUploadServiceConnection(null);
                    Intent serviceToStart = new Intent(ApplicationContext, typeof(TalrolioUploadService));
                    ApplicationContext.BindService(serviceToStart, conn, Bind.AutoCreate);
                    Container.MediaUploaderWrapper = new MediaUploaderWrapper(conn);
                });
            });
        }
    }
}
