// Stand-in for Android's Build: this device's make and OS version (Android 10, API 29).
namespace Android.OS
{
    public static class Build
    {
        public static string Manufacturer => "AndroidHost";
        public static string Model => "AndroidHost";
        public static string Brand => "AndroidHost";
        public static string Device => "host";

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Q;
            public static string Release => "10";
        }
    }

    public enum BuildVersionCodes
    {
        Kitkat = 19, Lollipop = 21, LollipopMr1 = 22, M = 23, N = 24, NMr1 = 25, O = 26, OMr1 = 27, P = 28, Q = 29, R = 30, S = 31, Tiramisu = 33,
    }
}
