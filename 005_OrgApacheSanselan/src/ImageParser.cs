/*
 * Exposes a Java image-parser class to managed code over JNI and lets managed subclasses act as
 * that class's implementation. Calls from managed code go through the shared _members table, keyed
 * by each Java method's name and signature. Calls from Java into managed overrides arrive through
 * static n_ callbacks, whose delegates the Get...Handler methods create once and cache in the cb_
 * fields. Overloads that take a byte array, a File or a plain ByteSource call Java non-virtually.
 * The ByteSource methods that have handlers dispatch virtually, so an override in a managed
 * subclass answers them. Arrays are copied into Java and copied back after the call, and
 * dictionaries become local Java Map references that are deleted when the call ends.
 */
using System;
using Android.Runtime;
using Java.Lang;
using Java.Interop;
using static Java.Interop.JniEnvironment.InstanceMethods;
using IDictionary = System.Collections.IDictionary;

namespace Org.Apache.Sanselan
{
    /// <summary>
    /// Binds this type to the named Java class. DoNotGenerateAcw means the build emits no Java
    /// wrapper class for this type itself, so Java sees the library's own class under this name.
    /// </summary>
    [Register ("org/apache/sanselan/ImageParser", DoNotGenerateAcw=true)]
    public abstract class ImageParser : Org.Apache.Sanselan.Common.BinaryFileParser {

        /// <summary>
        /// Single lookup table for the Java class and its methods. Every call below passes an id of
        /// the form name.signature, and that id must match the Java method exactly, or the method
        /// lookup fails at run time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/ImageParser", typeof (ImageParser));

        /// <summary>
        /// Cached callback delegates, one for each overridable Java method. Each starts null and is
        /// filled the first time its Get...Handler method runs. Later registrations reuse the same
        /// delegate.
        /// </summary>
        static Delegate cb_getDefaultExtension;
        static Delegate cb_getName;
        static Delegate cb_canAcceptType_Lorg_apache_sanselan_ImageFormat_;
        static Delegate cb_dumpImageFile_Ljava_io_PrintWriter_Lorg_apache_sanselan_common_byteSources_ByteSource_;
        static Delegate cb_embedICCProfile_Ljava_io_File_Ljava_io_File_arrayB;
        static Delegate cb_getAcceptedExtensions;
        static Delegate cb_getAcceptedTypes;
        static Delegate cb_getFormatCompliance_Lorg_apache_sanselan_common_byteSources_ByteSource_;
        static Delegate cb_getICCProfileBytes_Lorg_apache_sanselan_common_byteSources_ByteSource_Ljava_util_Map_;
        static Delegate cb_getImageInfo_Lorg_apache_sanselan_common_byteSources_ByteSource_Ljava_util_Map_;
        static Delegate cb_getMetadata_Lorg_apache_sanselan_common_byteSources_ByteSource_Ljava_util_Map_;
        static Delegate cb_getXmpXml_Lorg_apache_sanselan_common_byteSources_ByteSource_Ljava_util_Map_;

        /// <summary>
        /// Raw JNI handle of the Java class, read through the shared peer members rather than
        /// stored separately.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Hands the base class the same member table, so instance calls made by the base resolve
        /// against this Java class.
        /// </summary>
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the invoke helpers which class these bindings
        /// belong to. When the running object is a managed subclass, a virtual invoke is made
        /// non-virtually against this Java class. That way a base call from an override reaches the
        /// Java implementation and does not loop back into the override.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists. The transfer argument says whether the new
        /// wrapper takes over the given reference or leaves it with the caller.
        /// </summary>
        protected ImageParser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java object for a managed instance. The base call starts with no handle.
        /// If a handle is already present when the body runs, the Java side created this peer
        /// first, and the method returns so that no second Java object is made.
        /// </summary>
        [Register (".ctor", "()V", "")]
        public unsafe ImageParser () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // StartCreateInstance is given GetType(), so for a managed subclass the Java object
            // has that subclass's Java type, not this abstract class. The handle is stored before
            // FinishCreateInstance runs the Java constructor, so calls made during construction
            // resolve to this managed peer.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Supplied by subclasses. The third Register argument names the handler method through
        /// which a Java call to getDefaultExtension reaches the managed override.
        /// </summary>
        public abstract string DefaultExtension {
            [Register ("getDefaultExtension", "()Ljava/lang/String;", "GetGetDefaultExtensionHandler")]
            get;
        }

        public abstract string Name {
            [Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
            get;
        }

        /// <summary>
        /// Builds the delegate on first use and caches it. JNINativeWrapper.CreateDelegate wraps
        /// n_GetDefaultExtension so that a managed exception is reported back through the runtime
        /// and does not escape across the native boundary.
        /// </summary>
        static Delegate GetGetDefaultExtensionHandler ()
        {
            if (cb_getDefaultExtension == null)
                cb_getDefaultExtension = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetDefaultExtension));
            return cb_getDefaultExtension;
        }

        /// <summary>
        /// The method Java calls. It resolves the managed peer with DoNotTransfer because the
        /// reference still belongs to the Java caller. It then returns the property value as a new
        /// Java string local reference for Java to take over.
        /// </summary>
        static IntPtr n_GetDefaultExtension (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ImageParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.DefaultExtension);
        }

        /// <summary>
        /// Same lazy creation and caching as the extension handler, here for getName.
        /// </summary>
        static Delegate GetGetNameHandler ()
        {
            if (cb_getName == null)
                cb_getName = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetName));
            return cb_getName;
        }

        /// <summary>
        /// Resolves the peer without taking its reference and returns Name as a new Java string.
        /// </summary>
        static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ImageParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.Name);
        }

        /// <summary>
        /// Calls the Java method non-virtually, so the Java implementation in this class runs even
        /// when the object is a subclass. A null File is passed as a null Java reference.
        /// GC.KeepAlive keeps p0 reachable until the call has returned, so its handle stays valid
        /// during the call.
        /// </summary>
        [Register ("canAcceptExtension", "(Ljava/io/File;)Z", "")]
        protected unsafe bool CanAcceptExtension (Java.IO.File p0)
        {
            const string __id = "canAcceptExtension.(Ljava/io/File;)Z";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// The managed string is copied into a new Java string local reference. The finally block
        /// deletes that reference whether the call returns or throws, so repeated calls do not pile
        /// up local references.
        /// </summary>
        [Register ("canAcceptExtension", "(Ljava/lang/String;)Z", "")]
        protected unsafe bool CanAcceptExtension (string p0)
        {
            const string __id = "canAcceptExtension.(Ljava/lang/String;)Z";
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        /// <summary>
        /// Lazily builds and caches the callback Java uses to reach a managed override of
        /// canAcceptType.
        /// </summary>
        static Delegate GetCanAcceptType_Lorg_apache_sanselan_ImageFormat_Handler ()
        {
            if (cb_canAcceptType_Lorg_apache_sanselan_ImageFormat_ == null)
                cb_canAcceptType_Lorg_apache_sanselan_ImageFormat_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_Z (n_CanAcceptType_Lorg_apache_sanselan_ImageFormat_));
            return cb_canAcceptType_Lorg_apache_sanselan_ImageFormat_;
        }

        /// <summary>
        /// Wraps both the receiver and the ImageFormat argument without taking ownership of their
        /// references. It then calls the virtual CanAcceptType, so a managed override gives the
        /// answer Java receives.
        /// </summary>
        static bool n_CanAcceptType_Lorg_apache_sanselan_ImageFormat_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = Java.Lang.Object.GetObject<ImageParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = Java.Lang.Object.GetObject<ImageFormat> (native_p0, JniHandleOwnership.DoNotTransfer);
            return __this.CanAcceptType (p0);
        }

        /// <summary>
        /// Virtual and paired with the handler above, so a subclass may override it. Calling the
        /// base from an override goes non-virtually to the Java implementation, as set up by the
        /// threshold members.
        /// </summary>
        [Register ("canAcceptType", "(Lorg/apache/sanselan/ImageFormat;)Z", "GetCanAcceptType_Lorg_apache_sanselan_ImageFormat_Handler")]
        public virtual unsafe bool CanAcceptType (ImageFormat p0)
        {
            const string __id = "canAcceptType.(Lorg/apache/sanselan/ImageFormat;)Z";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Copies p0 into a new Java byte array and calls the Java method non-virtually. The
        /// returned Java string is converted with TransferLocalRef, which also releases the
        /// string's local reference.
        /// </summary>
        [Register ("dumpImageFile", "([B)Ljava/lang/String;", "")]
        public unsafe string DumpImageFile (byte[] p0)
        {
            const string __id = "dumpImageFile.([B)Ljava/lang/String;";
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Copies the Java array back into p0, so any bytes the Java side changed appear in
                // the caller's array, and then frees the array reference. When p0 is null both
                // steps are skipped.
                if (p0 != null) {
                    JNIEnv.CopyArray (native_p0, p0);
                    JNIEnv.DeleteLocalRef (native_p0);
                }
                GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Like the byte-array overload, but it passes the File's own handle. There is no array to
        /// copy back and no local reference of its own to delete.
        /// </summary>
        [Register ("dumpImageFile", "(Ljava/io/File;)Ljava/lang/String;", "")]
        public unsafe string DumpImageFile (Java.IO.File p0)
        {
            const string __id = "dumpImageFile.(Ljava/io/File;)Ljava/lang/String;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Lazily creates the callback for the overridable two-argument dumpImageFile.
        /// </summary>
        static Delegate GetDumpImageFile_Ljava_io_PrintWriter_Lorg_apache_sanselan_common_byteSources_ByteSource_Handler ()
        {
            if (cb_dumpImageFile_Ljava_io_PrintWriter_Lorg_apache_sanselan_common_byteSources_ByteSource_ == null)
                cb_dumpImageFile_Ljava_io_PrintWriter_Lorg_apache_sanselan_common_byteSources_ByteSource_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_Z (n_DumpImageFile_Ljava_io_PrintWriter_Lorg_apache_sanselan_common_byteSources_ByteSource_));
            return cb_dumpImageFile_Ljava_io_PrintWriter_Lorg_apache_sanselan_common_byteSources_ByteSource_;
        }

        /// <summary>
        /// Wraps the PrintWriter and the ByteSource without taking ownership of their references.
        /// It returns the boolean from the virtual managed DumpImageFile, so a subclass override
        /// answers the Java call.
        /// </summary>
        static bool n_DumpImageFile_Ljava_io_PrintWriter_Lorg_apache_sanselan_common_byteSources_ByteSource_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            var __this = Java.Lang.Object.GetObject<ImageParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = Java.Lang.Object.GetObject<Java.IO.PrintWriter> (native_p0, JniHandleOwnership.DoNotTransfer);
            var p1 = Java.Lang.Object.GetObject<Org.Apache.Sanselan.Common.ByteSources.ByteSource> (native_p1, JniHandleOwnership.DoNotTransfer);
            return __this.DumpImageFile (p0, p1);
        }

        /// <summary>
        /// Among the dumpImageFile overloads, only this one is virtual and has a handler; the
        /// string-returning overloads always call Java non-virtually.
        /// </summary>
        [Register ("dumpImageFile", "(Ljava/io/PrintWriter;Lorg/apache/sanselan/common/byteSources/ByteSource;)Z", "GetDumpImageFile_Ljava_io_PrintWriter_Lorg_apache_sanselan_common_byteSources_ByteSource_Handler")]
        public virtual unsafe bool DumpImageFile (Java.IO.PrintWriter p0, Org.Apache.Sanselan.Common.ByteSources.ByteSource p1)
        {
            const string __id = "dumpImageFile.(Ljava/io/PrintWriter;Lorg/apache/sanselan/common/byteSources/ByteSource;)Z";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // Argument order must follow the Java signature: the PrintWriter goes first, then
                // the ByteSource. Null arguments become null Java references.
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
                __args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : p1.Handle);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (p0);
                GC.KeepAlive (p1);
            }
        }

        /// <summary>
        /// Non-virtual ByteSource overload that returns the Java result as a managed string and has
        /// no copy-back step.
        /// </summary>
        [Register ("dumpImageFile", "(Lorg/apache/sanselan/common/byteSources/ByteSource;)Ljava/lang/String;", "")]
        public unsafe string DumpImageFile (Org.Apache.Sanselan.Common.ByteSources.ByteSource p0)
        {
            const string __id = "dumpImageFile.(Lorg/apache/sanselan/common/byteSources/ByteSource;)Ljava/lang/String;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Lazily creates the callback for the abstract embedICCProfile.
        /// </summary>
        static Delegate GetEmbedICCProfile_Ljava_io_File_Ljava_io_File_arrayBHandler ()
        {
            if (cb_embedICCProfile_Ljava_io_File_Ljava_io_File_arrayB == null)
                cb_embedICCProfile_Ljava_io_File_Ljava_io_File_arrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLL_Z (n_EmbedICCProfile_Ljava_io_File_Ljava_io_File_arrayB));
            return cb_embedICCProfile_Ljava_io_File_Ljava_io_File_arrayB;
        }

        /// <summary>
        /// Callback for EmbedICCProfile. It wraps the two File references and copies the Java byte
        /// array into a new managed array before the override runs.
        /// </summary>
        static bool n_EmbedICCProfile_Ljava_io_File_Ljava_io_File_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            var __this = Java.Lang.Object.GetObject<ImageParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = Java.Lang.Object.GetObject<Java.IO.File> (native_p0, JniHandleOwnership.DoNotTransfer);
            var p1 = Java.Lang.Object.GetObject<Java.IO.File> (native_p1, JniHandleOwnership.DoNotTransfer);
            var p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
            bool __ret = __this.EmbedICCProfile (p0, p1, p2);
            // Copies the managed array back into the Java array after the override returns, so
            // changes reach the Java caller. For example, if the override sets p2[0] to 5, the
            // Java array holds 5 at index 0. A null array skips the copy.
            if (p2 != null)
                JNIEnv.CopyArray (p2, native_p2);
            return __ret;
        }

        /// <summary>
        /// Abstract, so every concrete managed subclass must supply it. Java reaches the
        /// implementation only through the handler above.
        /// </summary>
        [Register ("embedICCProfile", "(Ljava/io/File;Ljava/io/File;[B)Z", "GetEmbedICCProfile_Ljava_io_File_Ljava_io_File_arrayBHandler")]
        public abstract bool EmbedICCProfile (Java.IO.File p0, Java.IO.File p1, byte[] p2);

        /// <summary>
        /// Lazily creates the callback for getAcceptedExtensions.
        /// </summary>
        static Delegate GetGetAcceptedExtensionsHandler ()
        {
            if (cb_getAcceptedExtensions == null)
                cb_getAcceptedExtensions = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetAcceptedExtensions));
            return cb_getAcceptedExtensions;
        }

        /// <summary>
        /// Calls the override and builds a new Java String[] from the managed array it returns. The
        /// local reference to that array goes back to Java.
        /// </summary>
        static IntPtr n_GetAcceptedExtensions (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ImageParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.GetAcceptedExtensions ());
        }

        /// <summary>
        /// Protected and abstract: only subclasses implement or call it directly, and Java reaches
        /// it through the handler above.
        /// </summary>
        [Register ("getAcceptedExtensions", "()[Ljava/lang/String;", "GetGetAcceptedExtensionsHandler")]
        protected abstract string[] GetAcceptedExtensions ();

        static Delegate GetGetAcceptedTypesHandler ()
        {
            if (cb_getAcceptedTypes == null)
                cb_getAcceptedTypes = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetAcceptedTypes));
            return cb_getAcceptedTypes;
        }

        /// <summary>
        /// Calls the override and places each returned ImageFormat's Java reference into a new Java
        /// ImageFormat[] for the caller.
        /// </summary>
        static IntPtr n_GetAcceptedTypes (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ImageParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray<ImageFormat> (__this.GetAcceptedTypes ());
        }

        /// <summary>
        /// Protected and abstract like GetAcceptedExtensions, and returns formats rather than
        /// extension strings.
        /// </summary>
        [Register ("getAcceptedTypes", "()[Lorg/apache/sanselan/ImageFormat;", "GetGetAcceptedTypesHandler")]
        protected abstract ImageFormat[] GetAcceptedTypes ();

        /// <summary>
        /// Static Java call, so no instance is needed. The returned Java array is converted to a
        /// managed ImageParser[], and TransferLocalRef releases the array's local reference once
        /// the elements are wrapped.
        /// </summary>
        [Register ("getAllImageParsers", "()[Lorg/apache/sanselan/ImageParser;", "")]
        public static unsafe ImageParser[] GetAllImageParsers ()
        {
            const string __id = "getAllImageParsers.()[Lorg/apache/sanselan/ImageParser;";
            var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
            return (ImageParser[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (ImageParser));
        }

        /// <summary>
        /// Returns the Java result wrapped as FormatCompliance. The caller's array is copied back
        /// after the call and then freed, as in DumpImageFile(byte[]).
        /// </summary>
        [Register ("getFormatCompliance", "([B)Lorg/apache/sanselan/FormatCompliance;", "")]
        public unsafe FormatCompliance GetFormatCompliance (byte[] p0)
        {
            const string __id = "getFormatCompliance.([B)Lorg/apache/sanselan/FormatCompliance;";
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return Java.Lang.Object.GetObject<FormatCompliance> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                if (p0 != null) {
                    JNIEnv.CopyArray (native_p0, p0);
                    JNIEnv.DeleteLocalRef (native_p0);
                }
                GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// File variant: the existing handle is passed directly and the result is wrapped with
        /// TransferLocalRef.
        /// </summary>
        [Register ("getFormatCompliance", "(Ljava/io/File;)Lorg/apache/sanselan/FormatCompliance;", "")]
        public unsafe FormatCompliance GetFormatCompliance (Java.IO.File p0)
        {
            const string __id = "getFormatCompliance.(Ljava/io/File;)Lorg/apache/sanselan/FormatCompliance;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return Java.Lang.Object.GetObject<FormatCompliance> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Lazily creates the callback for the overridable ByteSource form of getFormatCompliance.
        /// </summary>
        static Delegate GetGetFormatCompliance_Lorg_apache_sanselan_common_byteSources_ByteSource_Handler ()
        {
            if (cb_getFormatCompliance_Lorg_apache_sanselan_common_byteSources_ByteSource_ == null)
                cb_getFormatCompliance_Lorg_apache_sanselan_common_byteSources_ByteSource_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_GetFormatCompliance_Lorg_apache_sanselan_common_byteSources_ByteSource_));
            return cb_getFormatCompliance_Lorg_apache_sanselan_common_byteSources_ByteSource_;
        }

        /// <summary>
        /// Wraps the ByteSource without taking its reference and calls the virtual managed method.
        /// ToLocalJniHandle turns the managed result back into a Java reference for the return
        /// value.
        /// </summary>
        static IntPtr n_GetFormatCompliance_Lorg_apache_sanselan_common_byteSources_ByteSource_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = Java.Lang.Object.GetObject<ImageParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = Java.Lang.Object.GetObject<Org.Apache.Sanselan.Common.ByteSources.ByteSource> (native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.GetFormatCompliance (p0));
        }

        /// <summary>
        /// Virtual, so a subclass can override it. The overloads above call Java non-virtually and
        /// do not dispatch to it in managed code.
        /// </summary>
        [Register ("getFormatCompliance", "(Lorg/apache/sanselan/common/byteSources/ByteSource;)Lorg/apache/sanselan/FormatCompliance;", "GetGetFormatCompliance_Lorg_apache_sanselan_common_byteSources_ByteSource_Handler")]
        public virtual unsafe FormatCompliance GetFormatCompliance (Org.Apache.Sanselan.Common.ByteSources.ByteSource p0)
        {
            const string __id = "getFormatCompliance.(Lorg/apache/sanselan/common/byteSources/ByteSource;)Lorg/apache/sanselan/FormatCompliance;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return Java.Lang.Object.GetObject<FormatCompliance> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Copies p0 into a Java array and returns the Java byte[] result as a new managed array.
        /// The input array's contents are copied back afterwards.
        /// </summary>
        [Register ("getICCProfileBytes", "([B)[B", "")]
        public unsafe byte[] GetICCProfileBytes (byte[] p0)
        {
            const string __id = "getICCProfileBytes.([B)[B";
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
                if (p0 != null) {
                    JNIEnv.CopyArray (native_p0, p0);
                    JNIEnv.DeleteLocalRef (native_p0);
                }
                GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// The array is copied as in the one-argument form. The dictionary is converted into a
        /// local Java Map reference for the call.
        /// </summary>
        [Register ("getICCProfileBytes", "([BLjava/util/Map;)[B", "")]
        public unsafe byte[] GetICCProfileBytes (byte[] p0, IDictionary p1)
        {
            const string __id = "getICCProfileBytes.([BLjava/util/Map;)[B";
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            IntPtr native_p1 = JavaDictionary.ToLocalJniHandle (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_p0);
                __args [1] = new JniArgumentValue (native_p1);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
                // Cleanup runs even if the Java call throws. The array is copied back and freed
                // first, then the Map reference is deleted.
                if (p0 != null) {
                    JNIEnv.CopyArray (native_p0, p0);
                    JNIEnv.DeleteLocalRef (native_p0);
                }
                JNIEnv.DeleteLocalRef (native_p1);
                GC.KeepAlive (p0);
                GC.KeepAlive (p1);
            }
        }

        /// <summary>
        /// File overload: it passes the handle directly and converts the returned Java byte[] into
        /// a managed array.
        /// </summary>
        [Register ("getICCProfileBytes", "(Ljava/io/File;)[B", "")]
        public unsafe byte[] GetICCProfileBytes (Java.IO.File p0)
        {
            const string __id = "getICCProfileBytes.(Ljava/io/File;)[B";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
                GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// File plus map. Only the Map reference is created here, so it is the only reference the
        /// finally block deletes.
        /// </summary>
        [Register ("getICCProfileBytes", "(Ljava/io/File;Ljava/util/Map;)[B", "")]
        public unsafe byte[] GetICCProfileBytes (Java.IO.File p0, IDictionary p1)
        {
            const string __id = "getICCProfileBytes.(Ljava/io/File;Ljava/util/Map;)[B";
            IntPtr native_p1 = JavaDictionary.ToLocalJniHandle (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
                __args [1] = new JniArgumentValue (native_p1);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
                JNIEnv.DeleteLocalRef (native_p1);
                GC.KeepAlive (p0);
                GC.KeepAlive (p1);
            }
        }

        /// <summary>
        /// Lazily creates the callback for the abstract two-argument getICCProfileBytes.
        /// </summary>
        static Delegate GetGetICCProfileBytes_Lorg_apache_sanselan_common_byteSources_ByteSource_Ljava_util_Map_Handler ()
        {
            if (cb_getICCProfileBytes_Lorg_apache_sanselan_common_byteSources_ByteSource_Ljava_util_Map_ == null)
                cb_getICCProfileBytes_Lorg_apache_sanselan_common_byteSources_ByteSource_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_GetICCProfileBytes_Lorg_apache_sanselan_common_byteSources_ByteSource_Ljava_util_Map_));
            return cb_getICCProfileBytes_Lorg_apache_sanselan_common_byteSources_ByteSource_Ljava_util_Map_;
        }

        /// <summary>
        /// Wraps the ByteSource and converts the Java Map to a managed IDictionary without taking
        /// over either reference. It calls the abstract override and returns its byte[] as a new
        /// Java array.
        /// </summary>
        static IntPtr n_GetICCProfileBytes_Lorg_apache_sanselan_common_byteSources_ByteSource_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            var __this = Java.Lang.Object.GetObject<ImageParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = Java.Lang.Object.GetObject<Org.Apache.Sanselan.Common.ByteSources.ByteSource> (native_p0, JniHandleOwnership.DoNotTransfer);
            var p1 = JavaDictionary.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.GetICCProfileBytes (p0, p1));
        }

        /// <summary>
        /// Abstract: subclasses implement it, and Java reaches it through the handler above.
        /// </summary>
        [Register ("getICCProfileBytes", "(Lorg/apache/sanselan/common/byteSources/ByteSource;Ljava/util/Map;)[B", "GetGetICCProfileBytes_Lorg_apache_sanselan_common_byteSources_ByteSource_Ljava_util_Map_Handler")]
        public abstract byte[] GetICCProfileBytes (Org.Apache.Sanselan.Common.ByteSources.ByteSource p0, IDictionary p1);

        /// <summary>
        /// Copies the array and converts the dictionary to Java, then wraps the returned Java
        /// object as ImageInfo. The array is copied back and both local references are freed in the
        /// finally block.
        /// </summary>
        [Register ("getImageInfo", "([BLjava/util/Map;)Lorg/apache/sanselan/ImageInfo;", "")]
        public unsafe ImageInfo GetImageInfo (byte[] p0, IDictionary p1)
        {
            const string __id = "getImageInfo.([BLjava/util/Map;)Lorg/apache/sanselan/ImageInfo;";
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            IntPtr native_p1 = JavaDictionary.ToLocalJniHandle (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_p0);
                __args [1] = new JniArgumentValue (native_p1);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return Java.Lang.Object.GetObject<ImageInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                if (p0 != null) {
                    JNIEnv.CopyArray (native_p0, p0);
                    JNIEnv.DeleteLocalRef (native_p0);
                }
                JNIEnv.DeleteLocalRef (native_p1);
                GC.KeepAlive (p0);
                GC.KeepAlive (p1);
            }
        }

        /// <summary>
        /// File plus map: the File handle is passed as is, and only the converted Map reference is
        /// deleted afterwards.
        /// </summary>
        [Register ("getImageInfo", "(Ljava/io/File;Ljava/util/Map;)Lorg/apache/sanselan/ImageInfo;", "")]
        public unsafe ImageInfo GetImageInfo (Java.IO.File p0, IDictionary p1)
        {
            const string __id = "getImageInfo.(Ljava/io/File;Ljava/util/Map;)Lorg/apache/sanselan/ImageInfo;";
            IntPtr native_p1 = JavaDictionary.ToLocalJniHandle (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
                __args [1] = new JniArgumentValue (native_p1);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return Java.Lang.Object.GetObject<ImageInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_p1);
                GC.KeepAlive (p0);
                GC.KeepAlive (p1);
            }
        }

        /// <summary>
        /// Single-argument ByteSource form. It takes no map and is called non-virtually, so it is
        /// not a point where a managed subclass can override.
        /// </summary>
        [Register ("getImageInfo", "(Lorg/apache/sanselan/common/byteSources/ByteSource;)Lorg/apache/sanselan/ImageInfo;", "")]
        public unsafe ImageInfo GetImageInfo (Org.Apache.Sanselan.Common.ByteSources.ByteSource p0)
        {
            const string __id = "getImageInfo.(Lorg/apache/sanselan/common/byteSources/ByteSource;)Lorg/apache/sanselan/ImageInfo;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return Java.Lang.Object.GetObject<ImageInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Lazily creates the callback for the abstract two-argument getImageInfo.
        /// </summary>
        static Delegate GetGetImageInfo_Lorg_apache_sanselan_common_byteSources_ByteSource_Ljava_util_Map_Handler ()
        {
            if (cb_getImageInfo_Lorg_apache_sanselan_common_byteSources_ByteSource_Ljava_util_Map_ == null)
                cb_getImageInfo_Lorg_apache_sanselan_common_byteSources_ByteSource_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_GetImageInfo_Lorg_apache_sanselan_common_byteSources_ByteSource_Ljava_util_Map_));
            return cb_getImageInfo_Lorg_apache_sanselan_common_byteSources_ByteSource_Ljava_util_Map_;
        }

        /// <summary>
        /// Converts the Java arguments to managed objects without taking ownership and calls the
        /// override. The returned ImageInfo becomes a local Java reference for the caller.
        /// </summary>
        static IntPtr n_GetImageInfo_Lorg_apache_sanselan_common_byteSources_ByteSource_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            var __this = Java.Lang.Object.GetObject<ImageParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = Java.Lang.Object.GetObject<Org.Apache.Sanselan.Common.ByteSources.ByteSource> (native_p0, JniHandleOwnership.DoNotTransfer);
            var p1 = JavaDictionary.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.GetImageInfo (p0, p1));
        }

        /// <summary>
        /// Abstract: this is the ImageInfo entry point subclasses implement.
        /// </summary>
        [Register ("getImageInfo", "(Lorg/apache/sanselan/common/byteSources/ByteSource;Ljava/util/Map;)Lorg/apache/sanselan/ImageInfo;", "GetGetImageInfo_Lorg_apache_sanselan_common_byteSources_ByteSource_Ljava_util_Map_Handler")]
        public abstract ImageInfo GetImageInfo (Org.Apache.Sanselan.Common.ByteSources.ByteSource p0, IDictionary p1);

        /// <summary>
        /// Copies the array to Java, wraps the result as an IImageMetadata, and copies the array
        /// back afterwards.
        /// </summary>
        [Register ("getMetadata", "([B)Lorg/apache/sanselan/common/IImageMetadata;", "")]
        public unsafe Org.Apache.Sanselan.Common.IImageMetadata GetMetadata (byte[] p0)
        {
            const string __id = "getMetadata.([B)Lorg/apache/sanselan/common/IImageMetadata;";
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Common.IImageMetadata> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                if (p0 != null) {
                    JNIEnv.CopyArray (native_p0, p0);
                    JNIEnv.DeleteLocalRef (native_p0);
                }
                GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Array plus map. Both temporary references are released in the finally block, array first
        /// and then Map, even if the call throws.
        /// </summary>
        [Register ("getMetadata", "([BLjava/util/Map;)Lorg/apache/sanselan/common/IImageMetadata;", "")]
        public unsafe Org.Apache.Sanselan.Common.IImageMetadata GetMetadata (byte[] p0, IDictionary p1)
        {
            const string __id = "getMetadata.([BLjava/util/Map;)Lorg/apache/sanselan/common/IImageMetadata;";
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            IntPtr native_p1 = JavaDictionary.ToLocalJniHandle (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_p0);
                __args [1] = new JniArgumentValue (native_p1);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Common.IImageMetadata> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                if (p0 != null) {
                    JNIEnv.CopyArray (native_p0, p0);
                    JNIEnv.DeleteLocalRef (native_p0);
                }
                JNIEnv.DeleteLocalRef (native_p1);
                GC.KeepAlive (p0);
                GC.KeepAlive (p1);
            }
        }

        /// <summary>
        /// File-only form: the handle is passed directly and the returned metadata object is
        /// wrapped.
        /// </summary>
        [Register ("getMetadata", "(Ljava/io/File;)Lorg/apache/sanselan/common/IImageMetadata;", "")]
        public unsafe Org.Apache.Sanselan.Common.IImageMetadata GetMetadata (Java.IO.File p0)
        {
            const string __id = "getMetadata.(Ljava/io/File;)Lorg/apache/sanselan/common/IImageMetadata;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Common.IImageMetadata> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// File plus map: only the Map reference is created, so only it is deleted.
        /// </summary>
        [Register ("getMetadata", "(Ljava/io/File;Ljava/util/Map;)Lorg/apache/sanselan/common/IImageMetadata;", "")]
        public unsafe Org.Apache.Sanselan.Common.IImageMetadata GetMetadata (Java.IO.File p0, IDictionary p1)
        {
            const string __id = "getMetadata.(Ljava/io/File;Ljava/util/Map;)Lorg/apache/sanselan/common/IImageMetadata;";
            IntPtr native_p1 = JavaDictionary.ToLocalJniHandle (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
                __args [1] = new JniArgumentValue (native_p1);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Common.IImageMetadata> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_p1);
                GC.KeepAlive (p0);
                GC.KeepAlive (p1);
            }
        }

        /// <summary>
        /// ByteSource without a map, called non-virtually, so it does not dispatch to the managed
        /// override of the two-argument form.
        /// </summary>
        [Register ("getMetadata", "(Lorg/apache/sanselan/common/byteSources/ByteSource;)Lorg/apache/sanselan/common/IImageMetadata;", "")]
        public unsafe Org.Apache.Sanselan.Common.IImageMetadata GetMetadata (Org.Apache.Sanselan.Common.ByteSources.ByteSource p0)
        {
            const string __id = "getMetadata.(Lorg/apache/sanselan/common/byteSources/ByteSource;)Lorg/apache/sanselan/common/IImageMetadata;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Common.IImageMetadata> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Lazily creates the callback for the abstract two-argument getMetadata.
        /// </summary>
        static Delegate GetGetMetadata_Lorg_apache_sanselan_common_byteSources_ByteSource_Ljava_util_Map_Handler ()
        {
            if (cb_getMetadata_Lorg_apache_sanselan_common_byteSources_ByteSource_Ljava_util_Map_ == null)
                cb_getMetadata_Lorg_apache_sanselan_common_byteSources_ByteSource_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_GetMetadata_Lorg_apache_sanselan_common_byteSources_ByteSource_Ljava_util_Map_));
            return cb_getMetadata_Lorg_apache_sanselan_common_byteSources_ByteSource_Ljava_util_Map_;
        }

        /// <summary>
        /// Converts the Java ByteSource and Map without taking their references, then returns the
        /// override's metadata as a local Java reference.
        /// </summary>
        static IntPtr n_GetMetadata_Lorg_apache_sanselan_common_byteSources_ByteSource_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            var __this = Java.Lang.Object.GetObject<ImageParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = Java.Lang.Object.GetObject<Org.Apache.Sanselan.Common.ByteSources.ByteSource> (native_p0, JniHandleOwnership.DoNotTransfer);
            var p1 = JavaDictionary.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.GetMetadata (p0, p1));
        }

        /// <summary>
        /// Abstract metadata entry point that subclasses implement and Java reaches through the
        /// handler above.
        /// </summary>
        [Register ("getMetadata", "(Lorg/apache/sanselan/common/byteSources/ByteSource;Ljava/util/Map;)Lorg/apache/sanselan/common/IImageMetadata;", "GetGetMetadata_Lorg_apache_sanselan_common_byteSources_ByteSource_Ljava_util_Map_Handler")]
        public abstract Org.Apache.Sanselan.Common.IImageMetadata GetMetadata (Org.Apache.Sanselan.Common.ByteSources.ByteSource p0, IDictionary p1);

        /// <summary>
        /// Lazily creates the callback for the abstract getXmpXml.
        /// </summary>
        static Delegate GetGetXmpXml_Lorg_apache_sanselan_common_byteSources_ByteSource_Ljava_util_Map_Handler ()
        {
            if (cb_getXmpXml_Lorg_apache_sanselan_common_byteSources_ByteSource_Ljava_util_Map_ == null)
                cb_getXmpXml_Lorg_apache_sanselan_common_byteSources_ByteSource_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_GetXmpXml_Lorg_apache_sanselan_common_byteSources_ByteSource_Ljava_util_Map_));
            return cb_getXmpXml_Lorg_apache_sanselan_common_byteSources_ByteSource_Ljava_util_Map_;
        }

        /// <summary>
        /// Converts both arguments without taking ownership and returns the override's string as a
        /// new Java string.
        /// </summary>
        static IntPtr n_GetXmpXml_Lorg_apache_sanselan_common_byteSources_ByteSource_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            var __this = Java.Lang.Object.GetObject<ImageParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = Java.Lang.Object.GetObject<Org.Apache.Sanselan.Common.ByteSources.ByteSource> (native_p0, JniHandleOwnership.DoNotTransfer);
            var p1 = JavaDictionary.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.GetXmpXml (p0, p1));
        }

        /// <summary>
        /// Abstract; it has no non-virtual convenience overloads, so the only way to call it is
        /// through this signature.
        /// </summary>
        [Register ("getXmpXml", "(Lorg/apache/sanselan/common/byteSources/ByteSource;Ljava/util/Map;)Ljava/lang/String;", "GetGetXmpXml_Lorg_apache_sanselan_common_byteSources_ByteSource_Ljava_util_Map_Handler")]
        public abstract string GetXmpXml (Org.Apache.Sanselan.Common.ByteSources.ByteSource p0, IDictionary p1);

        /// <summary>
        /// Static call that takes only the map. The dictionary becomes a local Java Map reference,
        /// which the finally block deletes whether or not the call throws.
        /// </summary>
        [Register ("isStrict", "(Ljava/util/Map;)Z", "")]
        public static unsafe bool IsStrict (IDictionary p0)
        {
            const string __id = "isStrict.(Ljava/util/Map;)Z";
            IntPtr native_p0 = JavaDictionary.ToLocalJniHandle (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
                GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// String keys for the parameter maps passed as IDictionary above. Each constant is
        /// registered under a Java field name that can differ from its value. For example,
        /// ParamKeyStrict is registered as PARAM_KEY_STRICT but holds STRICT, so map keys must use
        /// the constant's value.
        /// </summary>
        public static class InterfaceConsts {

            [Register ("BUFFERED_IMAGE_FACTORY")]
            public const string BufferedImageFactory = "BUFFERED_IMAGE_FACTORY";

            [Register ("PARAM_KEY_COMPRESSION")]
            public const string ParamKeyCompression = "COMPRESSION";

            [Register ("PARAM_KEY_FILENAME")]
            public const string ParamKeyFilename = "FILENAME";

            [Register ("PARAM_KEY_FORMAT")]
            public const string ParamKeyFormat = "FORMAT";

            [Register ("PARAM_KEY_READ_THUMBNAILS")]
            public const string ParamKeyReadThumbnails = "READ_THUMBNAILS";

            [Register ("PARAM_KEY_STRICT")]
            public const string ParamKeyStrict = "STRICT";

            [Register ("PARAM_KEY_VERBOSE")]
            public const string ParamKeyVerbose = "VERBOSE";

            [Register ("PARAM_KEY_XMP_XML")]
            public const string ParamKeyXmpXml = "XMP_XML";
        }
    }
}
