// Stand-in for the Android device: starts the app and reads touch-screen commands from standard input, one a line.
using System;
using System.Reflection;

namespace AndroidHost
{
    public static class Program
    {
        public const string AppAssembly = "TalrolioNative";

        public static int Main(string[] args)
        {
            using var device = new Device(Assembly.Load(AppAssembly));
            string line;
            while (!device.HasQuit && (line = Console.ReadLine()) != null)
            {
                var output = device.Run(line);
                if (output.Length > 0) Console.WriteLine(output);
            }
            return 0;
        }
    }
}
