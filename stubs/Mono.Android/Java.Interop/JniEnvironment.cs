// Stand-in for Java.Interop's JniEnvironment: ImageParser.cs imports its InstanceMethods statically and uses none of them.
namespace Java.Interop
{
    public static class JniEnvironment
    {
        public static class InstanceMethods
        {
        }
    }
}
