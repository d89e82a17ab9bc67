// Stand-in for Mono.Android's stream adapters: a System.IO.Stream is the java.io.InputStream/OutputStream of the stand-in VM.
using System;
using System.IO;
using Java.Interop;

namespace Android.Runtime
{
    public static class InputStreamAdapter
    {
        public static IntPtr ToLocalJniHandle(Stream value) => JavaVM.NewRef(value);
    }

    public static class OutputStreamAdapter
    {
        public static IntPtr ToLocalJniHandle(Stream value) => JavaVM.NewRef(value);
    }

    public static class InputStreamInvoker
    {
        public static Stream FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => StreamOf(handle, transfer);

        /// <summary>
        /// Any object that is not a Stream fails the cast here. Mono.Android instead wraps a plain
        /// Java stream in an InputStreamInvoker.
        /// </summary>
        internal static Stream StreamOf(IntPtr handle, JniHandleOwnership transfer)
        {
            var stream = (Stream) JavaVM.Resolve(handle);
            if (transfer != JniHandleOwnership.DoNotTransfer)
                JavaVM.DeleteRef(handle);
            return stream;
        }
    }

    public static class OutputStreamInvoker
    {
        public static Stream FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => InputStreamInvoker.StreamOf(handle, transfer);
    }
}
