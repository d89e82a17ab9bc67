/*
 * Exposes the Java class org/apache/sanselan/formats/tiff/TiffDirectory to managed code through
 * JNI. It offers a constructor, properties and methods that forward to the Java methods, and three
 * properties that read and write Java fields directly. Each Java method gets a method ID that is
 * looked up on first use through class_ref and then cached in a static field. Instance calls
 * choose between a virtual and a nonvirtual JNI call by comparing the runtime type with
 * ThresholdType. Each overridable member also has a static handler that builds a delegate to an n_
 * callback, so Java can reach a managed override through it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;


namespace Org.Apache.Sanselan.Formats.Tiff
{
    // Metadata.xml XPath class reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='TiffDirectory']"
    [global::Android.Runtime.Register("org/apache/sanselan/formats/tiff/TiffDirectory", DoNotGenerateAcw = true)]
    public partial class TiffDirectory : global::Org.Apache.Sanselan.Formats.Tiff.TiffElement
    {
        /// <summary>
        /// Cached JNI class reference for the Java TiffDirectory class, filled in by FindClass the
        /// first time class_ref is read and shared by every instance.
        /// </summary>
        internal new static IntPtr java_class_handle;
        /// <summary>
        /// Passes the cache by ref, so the class lookup only happens when java_class_handle is
        /// still zero. Every GetMethodID and GetStaticMethodID below resolves its member against
        /// this class.
        /// </summary>
        internal new static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("org/apache/sanselan/formats/tiff/TiffDirectory", ref java_class_handle);
            }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists; transfer says whether
        /// this wrapper takes over the given reference or leaves it with the caller.
        /// </summary>
        protected TiffDirectory(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Constructor ID for the (int, ArrayList, int, int) signature. It stays zero until the
        /// first construction of an exact TiffDirectory, and is then reused by every later one.
        /// </summary>
        static IntPtr id_ctor_ILjava_util_ArrayList_II;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='TiffDirectory']/constructor[@name='TiffDirectory' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='java.util.ArrayList'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
        [Register (".ctor", "(ILjava/util/ArrayList;II)V", "")]
        public unsafe TiffDirectory (int p0, global::System.Collections.IList p1, int p2, int p3)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means a Java peer is already attached, as when the wrapper is being
            // activated for an object Java created. Running the rest would create a second Java
            // object and replace that handle.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            // Turns the managed list into a local JNI reference that the Java constructor can
            // receive as its ArrayList argument; the finally block releases it.
            IntPtr native_p1 = Android.Runtime.JavaList.ToLocalJniHandle (p1);
            try {
                // Four slots, filled in the same order as the parameters in the JNI signature
                // "(ILjava/util/ArrayList;II)V". The buffer lives on the stack only for the
                // duration of this constructor.
                JValue* __args = stackalloc JValue [4];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (native_p1);
                __args [2] = new JValue (p2);
                __args [3] = new JValue (p3);
                // For a managed subclass the Java object must be of the subclass's own generated
                // Java type, so creation goes by the managed type and signature rather than
                // through the cached ID of the base class.
                if (((object) this).GetType () != typeof (TiffDirectory)) {
                    SetHandle (
                            global::Android.Runtime.JNIEnv.StartCreateInstance (((object) this).GetType (), "(ILjava/util/ArrayList;II)V", __args),
                            JniHandleOwnership.TransferLocalRef);
                    // Creation is split in two: SetHandle binds this wrapper to the new object
                    // before FinishCreateInstance runs the Java constructor with the same
                    // arguments.
                    global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "(ILjava/util/ArrayList;II)V", __args);
                    return;
                }

                // Only reached for an exact TiffDirectory, so the constructor ID is looked up
                // against class_ref and cached for later constructions.
                if (id_ctor_ILjava_util_ArrayList_II == IntPtr.Zero)
                    id_ctor_ILjava_util_ArrayList_II = JNIEnv.GetMethodID (class_ref, "<init>", "(ILjava/util/ArrayList;II)V");
                // The local reference returned by StartCreateInstance is handed to the wrapper
                // with TransferLocalRef, so the wrapper owns it from here on.
                SetHandle (
                        global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_ILjava_util_ArrayList_II, __args),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor_ILjava_util_ArrayList_II, __args);
            } finally {
                // The list's local reference is deleted whether construction succeeds or throws.
                // Local references are a limited per-frame resource, so leaving it would pile up
                // in long-running threads.
                JNIEnv.DeleteLocalRef (native_p1);
// Keeps the managed list reachable until the JNI calls that use its converted handle are finished.
GC.KeepAlive (p1);
            }
        }

        /// <summary>
        /// Cached delegate for the getDirectoryEntrys callback; created once and then returned on
        /// every request.
        /// </summary>
        static Delegate cb_getDirectoryEntrys;
#pragma warning disable 0169
        /// <summary>
        /// Named as the third argument of the Register attribute on DirectoryEntrys. The runtime
        /// asks for it when registering native methods for a managed subclass, and caching keeps
        /// one delegate per process.
        /// </summary>
        static Delegate GetGetDirectoryEntrysHandler ()
        {
            if (cb_getDirectoryEntrys == null)
                cb_getDirectoryEntrys = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDirectoryEntrys);
            return cb_getDirectoryEntrys;
        }

        /// <summary>
        /// Entry point from Java when getDirectoryEntrys is called on an object whose managed type
        /// overrides DirectoryEntrys. The Java "this" is borrowed, so DoNotTransfer is used, and
        /// the managed list is returned as a new local reference for Java to use.
        /// </summary>
        static IntPtr n_GetDirectoryEntrys (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffDirectory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JavaList.ToLocalJniHandle (__this.DirectoryEntrys);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for getDirectoryEntrys, looked up on first access and reused afterwards.
        /// </summary>
        static IntPtr id_getDirectoryEntrys;
        // Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='TiffDirectory']/method[@name='getDirectoryEntrys' and count(parameter)=0]"
        [Register ("getDirectoryEntrys", "()Ljava/util/ArrayList;", "GetGetDirectoryEntrysHandler")]
        public virtual unsafe global::System.Collections.IList DirectoryEntrys {
            // If the object is exactly a TiffDirectory, a normal virtual call lets Java pick the
            // implementation. If it is a managed subclass, a nonvirtual call on ThresholdClass
            // runs the Java TiffDirectory method itself. A managed override that calls base would
            // otherwise dispatch back through n_GetDirectoryEntrys and loop.
            get {
                if (id_getDirectoryEntrys == IntPtr.Zero)
                    id_getDirectoryEntrys = JNIEnv.GetMethodID (class_ref, "getDirectoryEntrys", "()Ljava/util/ArrayList;");
                // The returned local reference is wrapped by JavaList.FromJniHandle with
                // TransferLocalRef, so the wrapper takes ownership and the caller has nothing to
                // release.
                if (((object) this).GetType () == ThresholdType)
                    return global::Android.Runtime.JavaList.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getDirectoryEntrys), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Android.Runtime.JavaList.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, id_getDirectoryEntrys), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for the hasJpegImageData callback.
        /// </summary>
        static Delegate cb_hasJpegImageData;
#pragma warning disable 0169
        static Delegate GetHasJpegImageDataHandler ()
        {
            if (cb_hasJpegImageData == null)
                cb_hasJpegImageData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasJpegImageData);
            return cb_hasJpegImageData;
        }

        /// <summary>
        /// Forwards a Java call of hasJpegImageData to the managed property, so a managed override
        /// answers Java callers too.
        /// </summary>
        static bool n_HasJpegImageData (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffDirectory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.HasJpegImageData;
        }
#pragma warning restore 0169

        static IntPtr id_hasJpegImageData;
        // Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='TiffDirectory']/method[@name='hasJpegImageData' and count(parameter)=0]"
        [Register ("hasJpegImageData", "()Z", "GetHasJpegImageDataHandler")]
        public virtual unsafe bool HasJpegImageData {
            // Uses the same dispatch choice as DirectoryEntrys. A Java boolean comes back as a
            // plain value, so no reference has to be released.
            get {
                if (id_hasJpegImageData == IntPtr.Zero)
                    id_hasJpegImageData = JNIEnv.GetMethodID (class_ref, "hasJpegImageData", "()Z");
                if (((object) this).GetType () == ThresholdType)
                    return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_hasJpegImageData);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, id_hasJpegImageData);
            }
        }

        /// <summary>
        /// Cached delegate for the hasTiffImageData callback.
        /// </summary>
        static Delegate cb_hasTiffImageData;
#pragma warning disable 0169
        static Delegate GetHasTiffImageDataHandler ()
        {
            if (cb_hasTiffImageData == null)
                cb_hasTiffImageData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasTiffImageData);
            return cb_hasTiffImageData;
        }

        /// <summary>
        /// Java-to-managed bridge for hasTiffImageData; the boolean result is returned to Java
        /// unchanged.
        /// </summary>
        static bool n_HasTiffImageData (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffDirectory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.HasTiffImageData;
        }
#pragma warning restore 0169

        static IntPtr id_hasTiffImageData;
        // Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='TiffDirectory']/method[@name='hasTiffImageData' and count(parameter)=0]"
        [Register ("hasTiffImageData", "()Z", "GetHasTiffImageDataHandler")]
        public virtual unsafe bool HasTiffImageData {
            // The ID is looked up lazily, then the call is virtual for an exact TiffDirectory and
            // nonvirtual on ThresholdClass for a subclass, as in the other getters.
            get {
                if (id_hasTiffImageData == IntPtr.Zero)
                    id_hasTiffImageData = JNIEnv.GetMethodID (class_ref, "hasTiffImageData", "()Z");
                if (((object) this).GetType () == ThresholdType)
                    return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_hasTiffImageData);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, id_hasTiffImageData);
            }
        }

        /// <summary>
        /// Cached delegate for the getJpegImageData callback, used when a managed subclass
        /// overrides the JpegImageData getter.
        /// </summary>
        static Delegate cb_getJpegImageData;
#pragma warning disable 0169
        static Delegate GetGetJpegImageDataHandler ()
        {
            if (cb_getJpegImageData == null)
                cb_getJpegImageData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetJpegImageData);
            return cb_getJpegImageData;
        }

        /// <summary>
        /// Java expects an object reference, so the managed JpegImageData wrapper is turned back
        /// into a new local JNI reference before it is returned.
        /// </summary>
        static IntPtr n_GetJpegImageData (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffDirectory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.JpegImageData);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the setJpegImageData callback, kept separate from the getter's
        /// because Java calls the two through different methods.
        /// </summary>
        static Delegate cb_setJpegImageData_Lorg_apache_sanselan_formats_tiff_JpegImageData_;
#pragma warning disable 0169
        static Delegate GetSetJpegImageData_Lorg_apache_sanselan_formats_tiff_JpegImageData_Handler ()
        {
            if (cb_setJpegImageData_Lorg_apache_sanselan_formats_tiff_JpegImageData_ == null)
                cb_setJpegImageData_Lorg_apache_sanselan_formats_tiff_JpegImageData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetJpegImageData_Lorg_apache_sanselan_formats_tiff_JpegImageData_);
            return cb_setJpegImageData_Lorg_apache_sanselan_formats_tiff_JpegImageData_;
        }

        /// <summary>
        /// Entry point from Java for setJpegImageData. Both references are borrowed from the Java
        /// caller, so neither wrapper takes ownership.
        /// </summary>
        static void n_SetJpegImageData_Lorg_apache_sanselan_formats_tiff_JpegImageData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffDirectory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetObject finds the existing managed wrapper for the Java JpegImageData, or creates
            // one, before it is assigned through the managed setter.
            var p0 = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.JpegImageData> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.JpegImageData = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Getter and setter each cache their own method ID, since they map to two distinct Java
        /// methods.
        /// </summary>
        static IntPtr id_getJpegImageData;
        static IntPtr id_setJpegImageData_Lorg_apache_sanselan_formats_tiff_JpegImageData_;
        // Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='TiffDirectory']/method[@name='getJpegImageData' and count(parameter)=0]"
        [Register ("getJpegImageData", "()Lorg/apache/sanselan/formats/tiff/JpegImageData;", "GetGetJpegImageDataHandler")]
        public virtual unsafe global::Org.Apache.Sanselan.Formats.Tiff.JpegImageData JpegImageData {
            // The result is resolved to a JpegImageData wrapper with TransferLocalRef, so the
            // local reference from the call is owned by that wrapper.
            get {
                if (id_getJpegImageData == IntPtr.Zero)
                    id_getJpegImageData = JNIEnv.GetMethodID (class_ref, "getJpegImageData", "()Lorg/apache/sanselan/formats/tiff/JpegImageData;");
                if (((object) this).GetType () == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.JpegImageData> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getJpegImageData), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.JpegImageData> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, id_getJpegImageData), JniHandleOwnership.TransferLocalRef);
            }
            // The setter carries its own Register attribute, naming setJpegImageData and its
            // handler, because the attribute on the property describes only the getter.
            [Register ("setJpegImageData", "(Lorg/apache/sanselan/formats/tiff/JpegImageData;)V", "GetSetJpegImageData_Lorg_apache_sanselan_formats_tiff_JpegImageData_Handler")]
            set {
                if (id_setJpegImageData_Lorg_apache_sanselan_formats_tiff_JpegImageData_ == IntPtr.Zero)
                    id_setJpegImageData_Lorg_apache_sanselan_formats_tiff_JpegImageData_ = JNIEnv.GetMethodID (class_ref, "setJpegImageData", "(Lorg/apache/sanselan/formats/tiff/JpegImageData;)V");
                // The value is passed as a single JValue without an argument array; the same
                // virtual or nonvirtual choice applies as in the getter.
                try {
                    if (((object) this).GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setJpegImageData_Lorg_apache_sanselan_formats_tiff_JpegImageData_, new JValue (value));
                    else
                        JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, id_setJpegImageData_Lorg_apache_sanselan_formats_tiff_JpegImageData_, new JValue (value));
                } finally {
// Keeps the assigned JpegImageData reachable until the Java setter has returned, so its handle
// stays valid during the call.
GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Cached delegate for the getJpegRawImageDataElement callback.
        /// </summary>
        static Delegate cb_getJpegRawImageDataElement;
#pragma warning disable 0169
        static Delegate GetGetJpegRawImageDataElementHandler ()
        {
            if (cb_getJpegRawImageDataElement == null)
                cb_getJpegRawImageDataElement = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetJpegRawImageDataElement);
            return cb_getJpegRawImageDataElement;
        }

        /// <summary>
        /// Returns the managed override's nested ImageDataElement to Java as a new local reference.
        /// </summary>
        static IntPtr n_GetJpegRawImageDataElement (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffDirectory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.JpegRawImageDataElement);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for getJpegRawImageDataElement. Its return type is the nested Java class
        /// TiffDirectory$ImageDataElement, written with '$' in the JNI signature.
        /// </summary>
        static IntPtr id_getJpegRawImageDataElement;
        // Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='TiffDirectory']/method[@name='getJpegRawImageDataElement' and count(parameter)=0]"
        [Register ("getJpegRawImageDataElement", "()Lorg/apache/sanselan/formats/tiff/TiffDirectory$ImageDataElement;", "GetGetJpegRawImageDataElementHandler")]
        public virtual unsafe global::Org.Apache.Sanselan.Formats.Tiff.TiffDirectory.ImageDataElement JpegRawImageDataElement {
            // Maps the Java result onto the nested managed type TiffDirectory.ImageDataElement,
            // with the wrapper taking the local reference.
            get {
                if (id_getJpegRawImageDataElement == IntPtr.Zero)
                    id_getJpegRawImageDataElement = JNIEnv.GetMethodID (class_ref, "getJpegRawImageDataElement", "()Lorg/apache/sanselan/formats/tiff/TiffDirectory$ImageDataElement;");
                if (((object) this).GetType () == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffDirectory.ImageDataElement> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getJpegRawImageDataElement), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffDirectory.ImageDataElement> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, id_getJpegRawImageDataElement), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for the getTiffRawImageDataElements callback.
        /// </summary>
        static Delegate cb_getTiffRawImageDataElements;
#pragma warning disable 0169
        static Delegate GetGetTiffRawImageDataElementsHandler ()
        {
            if (cb_getTiffRawImageDataElements == null)
                cb_getTiffRawImageDataElements = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTiffRawImageDataElements);
            return cb_getTiffRawImageDataElements;
        }

        /// <summary>
        /// Converts the managed list from an override into a local Java list reference, as
        /// n_GetDirectoryEntrys does.
        /// </summary>
        static IntPtr n_GetTiffRawImageDataElements (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffDirectory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JavaList.ToLocalJniHandle (__this.TiffRawImageDataElements);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for getTiffRawImageDataElements. Like getDirectoryEntrys, it returns a
        /// java.util.ArrayList that is exposed as an IList.
        /// </summary>
        static IntPtr id_getTiffRawImageDataElements;
        // Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='TiffDirectory']/method[@name='getTiffRawImageDataElements' and count(parameter)=0]"
        [Register ("getTiffRawImageDataElements", "()Ljava/util/ArrayList;", "GetGetTiffRawImageDataElementsHandler")]
        public virtual unsafe global::System.Collections.IList TiffRawImageDataElements {
            // Resolves the ID on first use, dispatches by the runtime type, and wraps the returned
            // list with JavaList so the local reference is owned by the wrapper.
            get {
                if (id_getTiffRawImageDataElements == IntPtr.Zero)
                    id_getTiffRawImageDataElements = JNIEnv.GetMethodID (class_ref, "getTiffRawImageDataElements", "()Ljava/util/ArrayList;");
                if (((object) this).GetType () == ThresholdType)
                    return global::Android.Runtime.JavaList.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getTiffRawImageDataElements), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Android.Runtime.JavaList.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, id_getTiffRawImageDataElements), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for the callback of the parameterless description method.
        /// </summary>
        static Delegate cb_description;
#pragma warning disable 0169
        static Delegate GetDescriptionHandler ()
        {
            if (cb_description == null)
                cb_description = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Description);
            return cb_description;
        }

        /// <summary>
        /// NewString turns the managed override's string into a Java string local reference, which
        /// is the return value Java expects.
        /// </summary>
        static IntPtr n_Description (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffDirectory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.Description ());
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for the instance description(); kept apart from id_description_I because the
        /// overloads differ in signature.
        /// </summary>
        static IntPtr id_description;
        // Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='TiffDirectory']/method[@name='description' and count(parameter)=0]"
        [Register ("description", "()Ljava/lang/String;", "GetDescriptionHandler")]
        public virtual unsafe string Description ()
        {
            if (id_description == IntPtr.Zero)
                id_description = JNIEnv.GetMethodID (class_ref, "description", "()Ljava/lang/String;");
            // GetString with TransferLocalRef reads the Java string into a managed string and
            // frees the local reference it came from.
            if (GetType () == ThresholdType)
                return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_description), JniHandleOwnership.TransferLocalRef);
            else
                return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, id_description), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Static overload taking an int. Static methods cannot be overridden, so its Register
        /// attribute names no handler and there is no callback or ThresholdType check.
        /// </summary>
        static IntPtr id_description_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='TiffDirectory']/method[@name='description' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("description", "(I)Ljava/lang/String;", "")]
        public static unsafe string Description (int p0)
        {
            // Static methods need GetStaticMethodID, and the call goes to class_ref rather than to
            // an instance handle.
            if (id_description_I == IntPtr.Zero)
                id_description_I = JNIEnv.GetStaticMethodID (class_ref, "description", "(I)Ljava/lang/String;");
            try {
                // A one-slot argument buffer holding the int that is passed to the static
                // description(int).
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_description_I, __args), JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for the dump callback.
        /// </summary>
        static Delegate cb_dump;
#pragma warning disable 0169
        static Delegate GetDumpHandler ()
        {
            if (cb_dump == null)
                cb_dump = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Dump);
            return cb_dump;
        }

        /// <summary>
        /// Lets Java reach a managed override of Dump; nothing is returned.
        /// </summary>
        static void n_Dump (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffDirectory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Dump ();
        }
#pragma warning restore 0169

        static IntPtr id_dump;
        // Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='TiffDirectory']/method[@name='dump' and count(parameter)=0]"
        [Register ("dump", "()V", "GetDumpHandler")]
        public virtual unsafe void Dump ()
        {
            // Void call with no arguments, using the same lazy ID lookup and virtual or nonvirtual
            // choice as the other instance members.
            if (id_dump == IntPtr.Zero)
                id_dump = JNIEnv.GetMethodID (class_ref, "dump", "()V");
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_dump);
            else
                JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, id_dump);
        }

        /// <summary>
        /// Cached delegate for the fillInValues callback, which takes a ByteSource argument.
        /// </summary>
        static Delegate cb_fillInValues_Lorg_apache_sanselan_common_byteSources_ByteSource_;
#pragma warning disable 0169
        static Delegate GetFillInValues_Lorg_apache_sanselan_common_byteSources_ByteSource_Handler ()
        {
            if (cb_fillInValues_Lorg_apache_sanselan_common_byteSources_ByteSource_ == null)
                cb_fillInValues_Lorg_apache_sanselan_common_byteSources_ByteSource_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_FillInValues_Lorg_apache_sanselan_common_byteSources_ByteSource_);
            return cb_fillInValues_Lorg_apache_sanselan_common_byteSources_ByteSource_;
        }

        /// <summary>
        /// Entry point from Java for fillInValues. The ByteSource argument is wrapped without
        /// taking ownership, because the reference belongs to the calling Java frame.
        /// </summary>
        static void n_FillInValues_Lorg_apache_sanselan_common_byteSources_ByteSource_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffDirectory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Common.ByteSources.ByteSource> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.FillInValues (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for fillInValues(ByteSource). The managed member is protected, so only
        /// subclasses can call it or override it.
        /// </summary>
        static IntPtr id_fillInValues_Lorg_apache_sanselan_common_byteSources_ByteSource_;
        // Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='TiffDirectory']/method[@name='fillInValues' and count(parameter)=1 and parameter[1][@type='org.apache.sanselan.common.byteSources.ByteSource']]"
        [Register ("fillInValues", "(Lorg/apache/sanselan/common/byteSources/ByteSource;)V", "GetFillInValues_Lorg_apache_sanselan_common_byteSources_ByteSource_Handler")]
        protected virtual unsafe void FillInValues (global::Org.Apache.Sanselan.Common.ByteSources.ByteSource p0)
        {
            if (id_fillInValues_Lorg_apache_sanselan_common_byteSources_ByteSource_ == IntPtr.Zero)
                id_fillInValues_Lorg_apache_sanselan_common_byteSources_ByteSource_ = JNIEnv.GetMethodID (class_ref, "fillInValues", "(Lorg/apache/sanselan/common/byteSources/ByteSource;)V");
            try {
                // Holds the ByteSource as the single JNI argument for the call below.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_fillInValues_Lorg_apache_sanselan_common_byteSources_ByteSource_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, id_fillInValues_Lorg_apache_sanselan_common_byteSources_ByteSource_, __args);
            } finally {
// Keeps the ByteSource wrapper alive until the Java method has returned, so its handle is not
// released while Java is still using it.
GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Cached delegate for the one-argument findField callback.
        /// </summary>
        static Delegate cb_findField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_;
#pragma warning disable 0169
        static Delegate GetFindField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_Handler ()
        {
            if (cb_findField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_ == null)
                cb_findField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_FindField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_);
            return cb_findField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_;
        }

        /// <summary>
        /// Resolves the TagInfo wrapper, calls the managed FindField, and hands the resulting
        /// TiffField back to Java as a new local reference.
        /// </summary>
        static IntPtr n_FindField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffDirectory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.FindField (p0));
        }
#pragma warning restore 0169

        /// <summary>
        /// ID for findField(TagInfo). The overload with an extra boolean has its own ID, because
        /// JNI tells the two apart by signature.
        /// </summary>
        static IntPtr id_findField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_;
        // Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='TiffDirectory']/method[@name='findField' and count(parameter)=1 and parameter[1][@type='org.apache.sanselan.formats.tiff.constants.TagInfo']]"
        [Register ("findField", "(Lorg/apache/sanselan/formats/tiff/constants/TagInfo;)Lorg/apache/sanselan/formats/tiff/TiffField;", "GetFindField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_Handler")]
        public virtual unsafe global::Org.Apache.Sanselan.Formats.Tiff.TiffField FindField (global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo p0)
        {
            if (id_findField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_ == IntPtr.Zero)
                id_findField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_ = JNIEnv.GetMethodID (class_ref, "findField", "(Lorg/apache/sanselan/formats/tiff/constants/TagInfo;)Lorg/apache/sanselan/formats/tiff/TiffField;");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                // The returned TiffField reference is given to GetObject with TransferLocalRef,
                // which finds or creates the managed wrapper and takes ownership of the reference.
                if (GetType () == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffField> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_findField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffField> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, id_findField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_, __args), JniHandleOwnership.TransferLocalRef);
            } finally {
// Keeps the TagInfo argument reachable across the JNI call.
GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Cached delegate for the two-argument findField(TagInfo, boolean) callback.
        /// </summary>
        static Delegate cb_findField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_Z;
#pragma warning disable 0169
        static Delegate GetFindField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_ZHandler ()
        {
            if (cb_findField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_Z == null)
                cb_findField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_L) n_FindField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_Z);
            return cb_findField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_Z;
        }

        /// <summary>
        /// The boolean arrives as a plain value that needs no conversion, while the TagInfo
        /// reference is wrapped without ownership before FindField is called.
        /// </summary>
        static IntPtr n_FindField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffDirectory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.FindField (p0, p1));
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for findField with the trailing Z, the JNI code for boolean.
        /// </summary>
        static IntPtr id_findField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_Z;
        // Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='TiffDirectory']/method[@name='findField' and count(parameter)=2 and parameter[1][@type='org.apache.sanselan.formats.tiff.constants.TagInfo'] and parameter[2][@type='boolean']]"
        [Register ("findField", "(Lorg/apache/sanselan/formats/tiff/constants/TagInfo;Z)Lorg/apache/sanselan/formats/tiff/TiffField;", "GetFindField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_ZHandler")]
        public virtual unsafe global::Org.Apache.Sanselan.Formats.Tiff.TiffField FindField (global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo p0, bool p1)
        {
            if (id_findField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_Z == IntPtr.Zero)
                id_findField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_Z = JNIEnv.GetMethodID (class_ref, "findField", "(Lorg/apache/sanselan/formats/tiff/constants/TagInfo;Z)Lorg/apache/sanselan/formats/tiff/TiffField;");
            try {
                // Two slots in signature order, the TagInfo reference first and then the boolean.
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);
                if (GetType () == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffField> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_findField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_Z, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffField> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, id_findField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_Z, __args), JniHandleOwnership.TransferLocalRef);
            } finally {
// Only p0 needs GC.KeepAlive; p1 is a value type with no handle that could be collected.
GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Cached delegate for the getElementDescription callback.
        /// </summary>
        static Delegate cb_getElementDescription_Z;
#pragma warning disable 0169
        static Delegate GetGetElementDescription_ZHandler ()
        {
            if (cb_getElementDescription_Z == null)
                cb_getElementDescription_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_GetElementDescription_Z);
            return cb_getElementDescription_Z;
        }

        /// <summary>
        /// Forwards Java's boolean argument to the managed override and returns its string as a new
        /// Java string.
        /// </summary>
        static IntPtr n_GetElementDescription_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffDirectory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.GetElementDescription (p0));
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for getElementDescription(boolean). This member overrides the one from
        /// TiffElement, and the ID is looked up on this class's own reference.
        /// </summary>
        static IntPtr id_getElementDescription_Z;
        // Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='TiffDirectory']/method[@name='getElementDescription' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("getElementDescription", "(Z)Ljava/lang/String;", "GetGetElementDescription_ZHandler")]
        public override unsafe string GetElementDescription (bool p0)
        {
            // The ID is taken from class_ref, not from the base class, so a virtual call from here
            // reaches whatever override Java finds for this object.
            if (id_getElementDescription_Z == IntPtr.Zero)
                id_getElementDescription_Z = JNIEnv.GetMethodID (class_ref, "getElementDescription", "(Z)Ljava/lang/String;");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                if (GetType () == ThresholdType)
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getElementDescription_Z, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, id_getElementDescription_Z, __args), JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for the imageDataInStrips callback.
        /// </summary>
        static Delegate cb_imageDataInStrips;
#pragma warning disable 0169
        static Delegate GetImageDataInStripsHandler ()
        {
            if (cb_imageDataInStrips == null)
                cb_imageDataInStrips = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ImageDataInStrips);
            return cb_imageDataInStrips;
        }

        /// <summary>
        /// Returns the managed ImageDataInStrips result to Java as a plain boolean.
        /// </summary>
        static bool n_ImageDataInStrips (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffDirectory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ImageDataInStrips ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for imageDataInStrips(), found lazily on first call.
        /// </summary>
        static IntPtr id_imageDataInStrips;
        // Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='TiffDirectory']/method[@name='imageDataInStrips' and count(parameter)=0]"
        [Register ("imageDataInStrips", "()Z", "GetImageDataInStripsHandler")]
        public virtual unsafe bool ImageDataInStrips ()
        {
            if (id_imageDataInStrips == IntPtr.Zero)
                id_imageDataInStrips = JNIEnv.GetMethodID (class_ref, "imageDataInStrips", "()Z");
            // An exact TiffDirectory uses the virtual boolean call; a subclass uses the nonvirtual
            // one on ThresholdClass, as everywhere else in this class.
            if (GetType () == ThresholdType)
                return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_imageDataInStrips);
            else
                return JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, id_imageDataInStrips);
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='TiffDirectory']/field[@name='entries']"
        [Register ("entries")]
        public global::System.Collections.IList Entries {
            // Reads the Java field "entries" directly through _members, not through a Java getter.
            // The key joins the field name and its JNI type, and the returned reference is wrapped
            // as an IList that owns it.
            get {
                return global::Android.Runtime.JavaList.FromJniHandle (_members.InstanceFields.GetObjectValue ("entries.Ljava/util/ArrayList;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                // The new list is converted to a local reference, stored in the field, and the
                // local reference is deleted in the finally block even if SetValue throws.
                IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);	try { 				_members.InstanceFields.SetValue ("entries.Ljava/util/ArrayList;", this, new JniObjectReference (native_value)); 			} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='TiffDirectory']/field[@name='nextDirectoryOffset']"
		[Register ("nextDirectoryOffset")]
		public int NextDirectoryOffset {
			get {
				// Reads the Java int field nextDirectoryOffset; the ".I" suffix is the JNI type
				// code for int.
				return _members.InstanceFields.GetInt32Value ("nextDirectoryOffset.I", this);
			}
			set {
				// Writes straight to the Java field with no Java method involved, so the value is
				// stored exactly as given.
				_members.InstanceFields.SetValue ("nextDirectoryOffset.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='TiffDirectory']/field[@name='type']"
		[Register ("type")]
		public int Type {
			get {
				// Reads the Java int field named type directly from the instance.
				return _members.InstanceFields.GetInt32Value ("type.I", this);
			}
			set {
				// Assigns the Java int field type directly.
				_members.InstanceFields.SetValue ("type.I", this, value);
			}
		}

		/// <summary>
		/// Per-class table that caches field and method lookups by name and signature. It also
		/// supplies the Java class and managed type used for ThresholdClass and ThresholdType.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("org/apache/sanselan/formats/tiff/TiffDirectory", typeof (TiffDirectory));
		/// <summary>
		/// Overrides the base class's member table, so lookups made through this object resolve
		/// against TiffDirectory instead of TiffElement.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class used as the target of every nonvirtual call, which pins those calls to the
		/// TiffDirectory implementation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type TiffDirectory. An instance whose GetType equals it is not a managed
		/// subclass, so plain virtual calls are used for it.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
