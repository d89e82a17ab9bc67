// Stand-in for java.io.PrintWriter: only named by the Sanselan binding's dump methods, which nothing calls.
using System;
using Android.Runtime;

namespace Java.IO
{
    [Register("java/io/PrintWriter", DoNotGenerateAcw = true)]
    public class PrintWriter : Java.Lang.Object
    {
        protected PrintWriter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
