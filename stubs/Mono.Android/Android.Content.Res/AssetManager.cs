// Stand-in for Android's AssetManager: the app's assets (fonts and files); this device ships none.
namespace Android.Content.Res
{
    public class AssetManager : Java.Lang.Object
    {
    }
}
