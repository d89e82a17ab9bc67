// Stand-in for Android's ComponentName: a package and class name.
namespace Android.Content
{
    public class ComponentName : Java.Lang.Object
    {
        public ComponentName(string package, string className) { PackageName = package; ClassName = className; }
        public ComponentName(Context context, System.Type type) : this(context.PackageName, type.FullName) { }
        public string PackageName { get; }
        public string ClassName { get; }
    }
}
