/*
 * Wraps a Java TIFF rational field-type class so managed code can construct it and call its
 * getSimpleValue method and three writeData overloads over JNI. Each public method packs its
 * arguments into a stack-allocated JniArgumentValue array and invokes the Java method virtually
 * through the shared _members table, keyed by JNI signature. It then turns the returned local
 * reference into a managed object or byte array. For each method, a static Get...Handler lazily
 * creates and caches a delegate to an n_ callback, through which Java reaches a managed override.
 * Each callback resolves peer objects from raw handles, calls the managed method and hands Java
 * back a new reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Sanselan.Formats.Tiff.Fieldtypes {
    [global::Android.Runtime.RegisterAttribute ("org/apache/sanselan/formats/tiff/fieldtypes/FieldTypeRational", DoNotGenerateAcw=true)]
    public class FieldTypeRational : global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType {

        /// <summary>
        /// Holds the JNI class reference and method lookup for this Java class; every property and
        /// call below goes through it.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/formats/tiff/fieldtypes/FieldTypeRational", typeof (FieldTypeRational));
            
        /// <summary>
        /// Raw JNI class handle for this type; `new` hides the base class's member of the same
        /// name.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Reports this class's handle rather than the base FieldType's, matching the type recorded
        /// in _members.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object; whether this peer takes ownership of javaReference
        /// depends on transfer.
        /// </summary>
        protected FieldTypeRational (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [global::Android.Runtime.Register (".ctor", "(ILjava/lang/String;)V", "")]
        public unsafe FieldTypeRational (int p0, string p1)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creating a Java object when a handle is already attached, so one managed peer
            // is never bound to two Java instances.
            if (Handle != IntPtr.Zero)
                return;

            // The string becomes a JNI local reference, which the finally block deletes whether or
            // not construction throws.
            IntPtr native_p1 = JNIEnv.NewString (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (native_p1);
                // Allocation and the constructor call are split so SetHandle can bind this peer to
                // the new object before FinishCreateInstance runs the (ILjava/lang/String;)V
                // constructor.
                var __r = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_p1);
            }
        }

        /// <summary>
        /// Cached delegate for the callback below; it stays null until the handler is first
        /// requested.
        /// </summary>
        static Delegate cb_getSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_;
#pragma warning disable 0169
        static Delegate GetGetSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_Handler ()
        {
            // The delegate is built once and reused on later requests.
            if (cb_getSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_ == null)
                cb_getSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_);
            return cb_getSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_;
        }

        /// <summary>
        /// Java passes raw handles it still owns, so both are wrapped with DoNotTransfer, and the
        /// result is returned as a fresh local reference for Java.
        /// </summary>
        static IntPtr n_GetSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldTypeRational __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldTypeRational> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Org.Apache.Sanselan.Formats.Tiff.TiffField p0 = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffField> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.GetSimpleValue (p0));
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register ("getSimpleValue", "(Lorg/apache/sanselan/formats/tiff/TiffField;)Ljava/lang/Object;", "GetGetSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_Handler")]
        public override unsafe global::Java.Lang.Object? GetSimpleValue (global::Org.Apache.Sanselan.Formats.Tiff.TiffField? p0)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null field is passed as IntPtr.Zero, which Java receives as null.
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSimpleValue.(Lorg/apache/sanselan/formats/tiff/TiffField;)Ljava/lang/Object;", this, __args);
                // TransferLocalRef gives the returned local reference to the managed wrapper, so
                // no separate delete is needed.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps p0 reachable until the Java call returns, so its handle is not released
                // mid-call.
                GC.KeepAlive (p0);
            }
        }

        static Delegate cb_writeData_III;
#pragma warning disable 0169
        static Delegate GetWriteData_IIIHandler ()
        {
            if (cb_writeData_III == null)
                cb_writeData_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_L) n_WriteData_III);
            return cb_writeData_III;
        }

        /// <summary>
        /// Copies the managed byte array returned by WriteData into a new Java array for the Java
        /// caller.
        /// </summary>
        static IntPtr n_WriteData_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
        {
            global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldTypeRational __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldTypeRational> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewArray (__this.WriteData (p0, p1, p2));
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register ("writeData", "(III)[B", "GetWriteData_IIIHandler")]
        public virtual unsafe byte[] WriteData (int p0, int p1, int p2)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [3];
            __args [0] = new JniArgumentValue (p0);
            __args [1] = new JniArgumentValue (p1);
            __args [2] = new JniArgumentValue (p2);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("writeData.(III)[B", this, __args);
            // The Java byte[] is copied into a managed byte array, and ownership of the local
            // reference passes to the conversion.
            return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
        }

        static Delegate cb_writeData_arrayIarrayII;
#pragma warning disable 0169
        static Delegate GetWriteData_arrayIarrayIIHandler ()
        {
            if (cb_writeData_arrayIarrayII == null)
                cb_writeData_arrayIarrayII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_L) n_WriteData_arrayIarrayII);
            return cb_writeData_arrayIarrayII;
        }

        static IntPtr n_WriteData_arrayIarrayII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
        {
            global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldTypeRational __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldTypeRational> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Java arrays are copied into managed int arrays; the Java originals stay owned by the
            // caller.
            int[] p0 = (int[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
            int[] p1 = (int[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (int));
            IntPtr __ret = JNIEnv.NewArray (__this.WriteData (p0, p1, p2));
            // Copies any changes a managed override made to the arrays back into the Java arrays,
            // so the Java caller sees them; null arrays are skipped.
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
            if (p1 != null)
                JNIEnv.CopyArray (p1, native_p1);
            return __ret;
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register ("writeData", "([I[II)[B", "GetWriteData_arrayIarrayIIHandler")]
        public virtual unsafe byte[] WriteData (int[] p0, int[] p1, int p2)
        {
            // Both int arrays are copied into new Java arrays before the call; the Java side works
            // on these copies, not on p0 and p1.
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            IntPtr native_p1 = JNIEnv.NewArray (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_p0);
                __args [1] = new JniArgumentValue (native_p1);
                __args [2] = new JniArgumentValue (p2);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("writeData.([I[II)[B", this, __args);
                return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
                // After the call, the Java contents are copied back, so if Java stores 7 in the
                // first element, p0[0] reads 7 afterwards; the local reference is then deleted.
                // This is skipped for a null array.
                if (p0 != null) {
                    JNIEnv.CopyArray (native_p0, p0);
                    JNIEnv.DeleteLocalRef (native_p0);
                }
                if (p1 != null) {
                    JNIEnv.CopyArray (native_p1, p1);
                    JNIEnv.DeleteLocalRef (native_p1);
                }
                // Keeps both managed arrays reachable until the copy-back has finished.
                GC.KeepAlive (p0);
                GC.KeepAlive (p1);
            }
        }

        static Delegate cb_writeData_Ljava_lang_Object_I;
#pragma warning disable 0169
        static Delegate GetWriteData_Ljava_lang_Object_IHandler ()
        {
            if (cb_writeData_Ljava_lang_Object_I == null)
                cb_writeData_Ljava_lang_Object_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_WriteData_Ljava_lang_Object_I);
            return cb_writeData_Ljava_lang_Object_I;
        }

        /// <summary>
        /// The object argument is wrapped without taking ownership, and the resulting byte array is
        /// copied into a new Java array.
        /// </summary>
        static IntPtr n_WriteData_Ljava_lang_Object_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldTypeRational __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldTypeRational> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewArray (__this.WriteData (p0, p1));
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register ("writeData", "(Ljava/lang/Object;I)[B", "GetWriteData_Ljava_lang_Object_IHandler")]
        public override unsafe byte[] WriteData (global::Java.Lang.Object? p0, int p1)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // A null value is sent to Java as IntPtr.Zero; p1 is passed through unchanged as a
                // Java int.
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue (p1);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("writeData.(Ljava/lang/Object;I)[B", this, __args);
                return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
                // Keeps p0 alive across the JNI call so its handle stays valid while Java reads
                // it.
                GC.KeepAlive (p0);
            }
        }

    }
}
