// Stand-in for Android's Environment: the shared ("external") storage is a folder inside the device's data directory.
namespace Android.OS
{
    public static class Environment
    {
        public static string DirectoryDownloads => "Download";
        public static string DirectoryPictures => "Pictures";

        public static Java.IO.File ExternalStorageDirectory
        {
            get
            {
                var path = System.IO.Path.Combine(Android.App.ActivityThread.Current?.DataDirectory ?? System.IO.Path.GetTempPath(), "sdcard");
                System.IO.Directory.CreateDirectory(path);
                return new Java.IO.File(path);
            }
        }

        public static Java.IO.File GetExternalStoragePublicDirectory(string type) => new Java.IO.File(System.IO.Path.Combine(ExternalStorageDirectory.Path, type));
    }
}
