// Stand-in for Mono.Android's Android.Runtime.ResourceIdManager: resource ids here are the ones the generated Resource classes already hold.
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        /// <summary>
        /// On a device this copies the app's final resource ids into a library's Resource class;
        /// here each library keeps the ids it was built with, so there is nothing to copy.
        /// </summary>
        public static void UpdateIdValues()
        {
        }
    }
}
