/*
 * Wraps the Java TiffHeader element: its three int instance fields are read/write properties that
 * go to the Java object on every access, one constructor creates the Java object from three ints,
 * and getElementDescription works in both directions. C# callers reach Java through
 * InvokeVirtualObjectMethod. Java calls on a managed subclass reach n_GetElementDescription_Z
 * through the delegate that GetGetElementDescription_ZHandler builds once.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Sanselan.Formats.Tiff
{
    [global::Android.Runtime.Register ("org/apache/sanselan/formats/tiff/TiffHeader", DoNotGenerateAcw=true)]
    public class TiffHeader : global::Org.Apache.Sanselan.Formats.Tiff.TiffElement
    {

        static Delegate cb_getElementDescription_Z;

        [Register ("byteOrder")]
        public int ByteOrder {
            get {
                const string __id = "byteOrder.I";
                return _members.InstanceFields.GetInt32Value (__id, this);
            }
            set {
                // Writes straight through to the Java field, so there is no managed copy to keep
                // in sync.
                const string __id = "byteOrder.I";
                _members.InstanceFields.SetValue (__id, this, value);
            }
        }

        [Register ("offsetToFirstIFD")]
        public int OffsetToFirstIFD {
            get {
                const string __id = "offsetToFirstIFD.I";
                return _members.InstanceFields.GetInt32Value (__id, this);
            }
            set {
                const string __id = "offsetToFirstIFD.I";
                _members.InstanceFields.SetValue (__id, this, value);
            }
        }

        [Register ("tiffVersion")]
        public int TiffVersion {
            get {
                const string __id = "tiffVersion.I";
                return _members.InstanceFields.GetInt32Value (__id, this);
            }
            set {
                const string __id = "tiffVersion.I";
                _members.InstanceFields.SetValue (__id, this, value);
            }
        }

        static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/formats/tiff/TiffHeader", typeof (TiffHeader));

        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        protected TiffHeader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "(III)V", "")]
        public unsafe TiffHeader (int p0, int p1, int p2)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when Java has already built the object and is activating this
            // wrapper, so no second Java object is made.
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "(III)V";

            var __args = stackalloc JniArgumentValue [3];
            __args [0] = new JniArgumentValue (p0);
            __args [1] = new JniArgumentValue (p1);
            __args [2] = new JniArgumentValue (p2);
            var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
        }

        /// <summary>
        /// Builds the marshaling delegate on first use and reuses it afterwards; the Register
        /// connector on GetElementDescription names this method so the runtime can fetch it.
        /// </summary>
        static Delegate GetGetElementDescription_ZHandler ()
        {
            if (cb_getElementDescription_Z == null)
                cb_getElementDescription_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_L (n_GetElementDescription_Z));
            return cb_getElementDescription_Z;
        }

        /// <summary>
        /// Entry point from Java: it finds the wrapper without taking over the borrowed this
        /// reference, calls the C# method, which may be overridden, and returns a new Java string
        /// reference for the result.
        /// </summary>
        static IntPtr n_GetElementDescription_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::Org.Apache.Sanselan.Formats.Tiff.TiffHeader __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.GetElementDescription (p0));
        }

        [Register ("getElementDescription", "(Z)Ljava/lang/String;", "GetGetElementDescription_ZHandler")]
        public override unsafe string GetElementDescription (bool p0)
        {
            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            // InvokeVirtualObjectMethod lets a subclass override that calls base reach the Java
            // implementation instead of calling back into itself.
            return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getElementDescription.(Z)Ljava/lang/String;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
        }
    }
}
