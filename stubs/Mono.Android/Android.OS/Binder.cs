// Stand-in for Android's IBinder and Binder: the handle a bound service gives its clients.
namespace Android.OS
{
    public interface IBinder : Android.Runtime.IJavaObject { }

    public class Binder : Java.Lang.Object, IBinder { }
}
