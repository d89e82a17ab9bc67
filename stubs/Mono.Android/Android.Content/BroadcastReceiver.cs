// Stand-in for Android's BroadcastReceiver: gets the broadcasts it is registered for.
namespace Android.Content
{
    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }
}
