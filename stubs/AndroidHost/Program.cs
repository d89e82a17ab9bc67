// Stand-in for the Android device: starts the app and reads touch-screen commands from standard input.
namespace AndroidHost
{
    public static class Program
    {
        public static int Main(string[] args) => 0;
    }
}
