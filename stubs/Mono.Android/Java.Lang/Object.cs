// Stand-in for Mono.Android's Java.Lang.Object: the managed peer of an object of the stand-in Java runtime.
// The runtime members (handle table, peer lookup, GetObject<T>) are added in other partial files.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public partial class Object : IJavaObject, IDisposable
    {
        public Object()
        {
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
        }

        public virtual IntPtr Handle { get; protected set; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
