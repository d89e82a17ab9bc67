// Stand-in for Java.Interop's IJavaPeerable: a managed peer the runtime can read the JNI reference of.
namespace Java.Interop
{
    public interface IJavaPeerable
    {
        JniObjectReference PeerReference { get; }
    }
}
