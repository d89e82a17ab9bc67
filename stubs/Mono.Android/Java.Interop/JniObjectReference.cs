// Stand-in for Java.Interop's JniObjectReference: a JNI reference (a handle of the stand-in VM's handle table).
using System;

namespace Java.Interop
{
    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }
    }
}
