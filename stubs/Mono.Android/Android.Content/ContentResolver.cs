// Stand-in for Android's ContentResolver: the device's content providers (none on this device).
namespace Android.Content
{
    public class ContentResolver : Java.Lang.Object
    {
    }
}
