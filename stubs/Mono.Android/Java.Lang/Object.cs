// Stand-in for Mono.Android's Java.Lang.Object: the managed peer of an object of the stand-in Java runtime (Java.Interop/JavaVM.cs).
// A bound type's Handle refers to its Java-side object; an object of a type with no Java-side class is its own Java object.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public partial class Object : IJavaObject, IJavaPeerable, IDisposable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));

        public Object()
            : this(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            // A bound class passes no handle and creates its Java object next; any other object is its own.
            if (handle == IntPtr.Zero && JavaVM.IsManagedOnly(GetType()))
                SetHandle(JavaVM.NewRef(this), JniHandleOwnership.TransferLocalRef);
            else
                SetHandle(handle, transfer);
        }

        public virtual IntPtr Handle { get; protected set; }

        public JniObjectReference PeerReference => new JniObjectReference(Handle);

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = JavaVM.Adopt(value, transfer, this);
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class =>
            (T) JavaVM.GetPeer(handle, transfer, typeof(T));

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class =>
            GetObject<T>(handle, transfer);

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (Handle == IntPtr.Zero)
                return;
            JavaVM.Release(this);
            Handle = IntPtr.Zero;
        }
    }
}
