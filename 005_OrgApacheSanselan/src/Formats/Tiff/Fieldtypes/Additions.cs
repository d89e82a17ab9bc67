/*
 * Exposes four Java TIFF field-type classes (long, float, double and byte) as managed peers, so
 * .NET code can call their getSimpleValue and writeData methods and Java can call back into
 * managed overrides of them. Each class keeps one static JniPeerMembers table that resolves its
 * Java class and method IDs. Each public method packs its arguments into a stack-allocated
 * JniArgumentValue array, invokes the Java method and wraps the reference that comes back. Calls
 * from Java go the other way: a cached delegate, named by the Register attribute through a
 * Get…Handler method, wraps an n_ method that recovers the managed peer and argument, runs the
 * managed method and returns a new JNI reference. Long and Byte build their Java object from an
 * int and a string; Float and Double take no arguments.
 */
#pragma warning disable 1591

namespace Org.Apache.Sanselan.Formats.Tiff.Fieldtypes
{
    // Metadata.xml XPath class reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.fieldtypes']/class[@name='FieldTypeLong']"
    [global::Android.Runtime.Register("org/apache/sanselan/formats/tiff/fieldtypes/FieldTypeLong", DoNotGenerateAcw=true)]
    public class FieldTypeLong : global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType
    {
        /// <summary>
        /// One table per class, keyed by the Java class name. Every handle, constructor and method
        /// lookup below goes through it, so the name must match the Java class exactly or lookups
        /// fail on first use.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("org/apache/sanselan/formats/tiff/fieldtypes/FieldTypeLong", typeof(FieldTypeLong));

        /// <summary>
        /// Holds the callback delegate for getSimpleValue. It stays null until the connector method
        /// is first asked for it, and is reused from then on. Because the field is static, the
        /// delegate stays reachable for as long as native code may call it.
        /// </summary>
        static global::System.Delegate cb_getSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_;
        /// <summary>
        /// Same caching for the writeData callback, which has a separate delegate shape because it
        /// also carries an int.
        /// </summary>
        static global::System.Delegate cb_writeData_Ljava_lang_Object_I;

        /// <summary>
        /// Raw JNI handle of the Java class, taken from the shared members table for use inside
        /// this assembly.
        /// </summary>
        internal static global::System.IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Returns this class's own table, so operations in the Java.Lang.Object base resolve
        /// against FieldTypeLong's Java class rather than FieldType's.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// The runtime compares an instance's type with this class handle and ThresholdType to tell
        /// an exact FieldTypeLong from a managed subclass of it.
        /// </summary>
        protected override global::System.IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists. The transfer value decides whether this peer
        /// takes over, and later releases, javaReference or leaves it to the caller.
        /// </summary>
        protected FieldTypeLong(global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register(".ctor", "(ILjava/lang/String;)V", "")]
        public unsafe FieldTypeLong(int p0, string p1) : base(global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // The JNI descriptor must match the Java constructor: an int and a String, returning
            // void. The args array below is filled in that same order.
            const string signature = "(ILjava/lang/String;)V";
            // A derived constructor or the runtime may already have attached a Java object.
            // Creating a second one here would leave the first without a peer.
            if (Handle != global::System.IntPtr.Zero)
                return;
            // Makes a local reference to a Java copy of p1. It is freed in the finally block,
            // whether construction succeeds or throws.
            global::System.IntPtr nativeName = global::Android.Runtime.JNIEnv.NewString(p1);
            try
            {
                // Two slots, one per descriptor parameter. The array lives on the stack only until
                // this constructor returns.
                global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue[2];
                args[0] = new global::Java.Interop.JniArgumentValue(p0);
                args[1] = new global::Java.Interop.JniArgumentValue(nativeName);
                // GetType() is passed so that a managed subclass is created as its own Java class
                // instead of plain FieldTypeLong.
                global::Java.Interop.JniObjectReference created = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                // The handle is attached before FinishCreateInstance, so the peer is already
                // registered if the Java constructor calls back into managed overrides.
                SetHandle(created.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // The Java side keeps its own reference to the string once the constructor has
                // run, so deleting this local reference only keeps the local reference table from
                // growing.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(nativeName);
            }
        }

        /// <summary>
        /// The Register attribute on GetSimpleValue names this connector. The runtime calls it when
        /// a managed subclass registers its override with Java.
        /// </summary>
        static global::System.Delegate GetGetSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_Handler()
        {
            // Built lazily on the first request. Later requests return the same delegate.
            if (cb_getSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_ == null)
                cb_getSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_GetSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_));
            return cb_getSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_;
        }

        /// <summary>
        /// Java enters here when getSimpleValue is called on an object whose managed peer overrides
        /// it. The JVM owns native__this and native_p0 for the duration of the call, so both are
        /// looked up with DoNotTransfer and are never freed here.
        /// </summary>
        static global::System.IntPtr n_GetSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0)
        {
            FieldTypeLong self = global::Java.Lang.Object.GetObject<FieldTypeLong>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            global::Org.Apache.Sanselan.Formats.Tiff.TiffField field = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffField>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The managed result is turned into a new local reference, which Java receives as the
            // method's return value.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(self.GetSimpleValue(field));
        }

        /// <summary>
        /// Ties the Java method name, its descriptor (a TiffField in, an Object out) and the
        /// connector together.
        /// </summary>
        [global::Android.Runtime.Register("getSimpleValue", "(Lorg/apache/sanselan/formats/tiff/TiffField;)Ljava/lang/Object;", "GetGetSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_Handler")]
        public override unsafe global::Java.Lang.Object GetSimpleValue(global::Org.Apache.Sanselan.Formats.Tiff.TiffField p0)
        {
            // The method ID is the name, a dot and the descriptor. The part before the first dot,
            // getSimpleValue, is the Java method name, and the rest is its signature.
            const string methodId = "getSimpleValue.(Lorg/apache/sanselan/formats/tiff/TiffField;)Ljava/lang/Object;";
            try
            {
                global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // A null p0 is sent as IntPtr.Zero, which Java sees as null. Otherwise the peer's
                // existing handle is passed without creating a new reference.
                args[0] = new global::Java.Interop.JniArgumentValue(p0 == null ? global::System.IntPtr.Zero : p0.Handle);
                // For an exact FieldTypeLong this dispatches virtually. For a managed subclass it
                // calls FieldTypeLong's Java implementation non-virtually, so a base call from an
                // override does not loop back through n_GetSimpleValue.
                global::Java.Interop.JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod(methodId, this, args);
                // TransferLocalRef hands the returned local reference to the wrapper, which
                // releases it. If a managed peer already exists for that Java object, that peer is
                // returned.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps p0 reachable until the Java call has returned, so its finalizer cannot
                // release the handle that args[0] still points at.
                global::System.GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Connector for writeData, used in the same way as the getSimpleValue connector above.
        /// </summary>
        static global::System.Delegate GetWriteData_Ljava_lang_Object_IHandler()
        {
            if (cb_writeData_Ljava_lang_Object_I == null)
                cb_writeData_Ljava_lang_Object_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLI_L(n_WriteData_Ljava_lang_Object_I));
            return cb_writeData_Ljava_lang_Object_I;
        }

        /// <summary>
        /// Java's entry point for a managed writeData override. The object arrives as a borrowed
        /// reference and the int arrives by value in p1.
        /// </summary>
        static global::System.IntPtr n_WriteData_Ljava_lang_Object_I(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0, int p1)
        {
            FieldTypeLong self = global::Java.Lang.Object.GetObject<FieldTypeLong>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Object value = global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // NewArray turns the managed byte array into a new Java byte[] local reference, which
            // is returned to the Java caller.
            return global::Android.Runtime.JNIEnv.NewArray(self.WriteData(value, p1));
        }

        /// <summary>
        /// The descriptor reads (Object, int) returning byte[]. This is the shape that the
        /// connector's delegate type and the args array below must follow.
        /// </summary>
        [global::Android.Runtime.Register("writeData", "(Ljava/lang/Object;I)[B", "GetWriteData_Ljava_lang_Object_IHandler")]
        public override unsafe byte[] WriteData(global::Java.Lang.Object p0, int p1)
        {
            // Splits as name writeData and descriptor "(Ljava/lang/Object;I)[B", matching the
            // Register attribute above.
            const string methodId = "writeData.(Ljava/lang/Object;I)[B";
            try
            {
                global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue[2];
                // A null value becomes a Java null. Any other value is passed by its current
                // handle.
                args[0] = new global::Java.Interop.JniArgumentValue(p0 == null ? global::System.IntPtr.Zero : p0.Handle);
                // The int goes in the second slot, as the descriptor orders it.
                args[1] = new global::Java.Interop.JniArgumentValue(p1);
                global::Java.Interop.JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod(methodId, this, args);
                // The Java byte[] reference is taken over with TransferLocalRef and returned as a
                // managed byte array of element type byte.
                return (byte[])global::Android.Runtime.JNIEnv.GetArray(result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
                // Keeps p0 alive across the Java call for the same reason as in GetSimpleValue.
                global::System.GC.KeepAlive(p0);
            }
        }
    }

    // Metadata.xml XPath class reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.fieldtypes']/class[@name='FieldTypeFloat']"
    [global::Android.Runtime.Register("org/apache/sanselan/formats/tiff/fieldtypes/FieldTypeFloat", DoNotGenerateAcw=true)]
    public class FieldTypeFloat : global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType
    {
        /// <summary>
        /// Per-class table for FieldTypeFloat. Its own peer type and Java class name keep lookups
        /// separate from the other field types in this namespace.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("org/apache/sanselan/formats/tiff/fieldtypes/FieldTypeFloat", typeof(FieldTypeFloat));

        /// <summary>
        /// Lazily filled callback delegate for getSimpleValue on FieldTypeFloat.
        /// </summary>
        static global::System.Delegate cb_getSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_;
        /// <summary>
        /// Lazily filled callback delegate for writeData on FieldTypeFloat.
        /// </summary>
        static global::System.Delegate cb_writeData_Ljava_lang_Object_I;

        internal static global::System.IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Directs base-class operations to FieldTypeFloat's Java class.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Used with ThresholdType to tell an exact FieldTypeFloat from a managed subclass.
        /// </summary>
        protected override global::System.IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java FieldTypeFloat. The transfer value says who releases
        /// javaReference.
        /// </summary>
        protected FieldTypeFloat(global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe FieldTypeFloat() : base(global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // Unlike Long and Byte, the Java constructor used here takes no arguments.
            const string signature = "()V";
            // Skip creation when a handle is already attached, for example by a derived
            // constructor.
            if (Handle != global::System.IntPtr.Zero)
                return;
            // With no arguments, null is passed for the argument array. GetType() still lets a
            // managed subclass map to its own Java class.
            global::Java.Interop.JniObjectReference created = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
            // The peer is registered before the Java constructor body runs, so callbacks during
            // construction can reach this instance.
            SetHandle(created.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, null);
        }

        /// <summary>
        /// Connector named by the Register attribute on GetSimpleValue below.
        /// </summary>
        static global::System.Delegate GetGetSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_Handler()
        {
            // Creates the delegate once and reuses it for later registrations.
            if (cb_getSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_ == null)
                cb_getSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_GetSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_));
            return cb_getSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_;
        }

        /// <summary>
        /// Java calls this when a managed subclass of FieldTypeFloat overrides getSimpleValue. Both
        /// references stay owned by the JVM.
        /// </summary>
        static global::System.IntPtr n_GetSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0)
        {
            FieldTypeFloat self = global::Java.Lang.Object.GetObject<FieldTypeFloat>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            global::Org.Apache.Sanselan.Formats.Tiff.TiffField field = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffField>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Returns a fresh local reference to the managed result for Java to consume.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(self.GetSimpleValue(field));
        }

        [global::Android.Runtime.Register("getSimpleValue", "(Lorg/apache/sanselan/formats/tiff/TiffField;)Ljava/lang/Object;", "GetGetSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_Handler")]
        public override unsafe global::Java.Lang.Object GetSimpleValue(global::Org.Apache.Sanselan.Formats.Tiff.TiffField p0)
        {
            // Same lookup key as the other field types. Each class resolves it against its own
            // Java class through its own members table.
            const string methodId = "getSimpleValue.(Lorg/apache/sanselan/formats/tiff/TiffField;)Ljava/lang/Object;";
            try
            {
                global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // A null TiffField is passed to Java as null.
                args[0] = new global::Java.Interop.JniArgumentValue(p0 == null ? global::System.IntPtr.Zero : p0.Handle);
                // Virtual call for an exact FieldTypeFloat. For a subclass it calls
                // FieldTypeFloat's Java implementation non-virtually, so a base call from an
                // override does not recurse.
                global::Java.Interop.JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod(methodId, this, args);
                // The wrapper takes ownership of the returned local reference.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Holds p0 until Java has finished with its handle.
                global::System.GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Connector for writeData on FieldTypeFloat.
        /// </summary>
        static global::System.Delegate GetWriteData_Ljava_lang_Object_IHandler()
        {
            if (cb_writeData_Ljava_lang_Object_I == null)
                cb_writeData_Ljava_lang_Object_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLI_L(n_WriteData_Ljava_lang_Object_I));
            return cb_writeData_Ljava_lang_Object_I;
        }

        /// <summary>
        /// Callback for a managed writeData override. The value reference is borrowed and the int
        /// is passed through unchanged.
        /// </summary>
        static global::System.IntPtr n_WriteData_Ljava_lang_Object_I(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0, int p1)
        {
            FieldTypeFloat self = global::Java.Lang.Object.GetObject<FieldTypeFloat>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Object value = global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Converts the override's byte array into a new Java byte[] for the caller.
            return global::Android.Runtime.JNIEnv.NewArray(self.WriteData(value, p1));
        }

        [global::Android.Runtime.Register("writeData", "(Ljava/lang/Object;I)[B", "GetWriteData_Ljava_lang_Object_IHandler")]
        public override unsafe byte[] WriteData(global::Java.Lang.Object p0, int p1)
        {
            // Method ID for writeData(Object, int) returning byte[].
            const string methodId = "writeData.(Ljava/lang/Object;I)[B";
            try
            {
                global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue[2];
                // null goes out as IntPtr.Zero.
                args[0] = new global::Java.Interop.JniArgumentValue(p0 == null ? global::System.IntPtr.Zero : p0.Handle);
                args[1] = new global::Java.Interop.JniArgumentValue(p1);
                // Dispatch follows the same exact-type-versus-subclass rule as GetSimpleValue.
                global::Java.Interop.JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod(methodId, this, args);
                // The returned Java array is turned into a managed byte array, and its local
                // reference is taken over.
                return (byte[])global::Android.Runtime.JNIEnv.GetArray(result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
                // Keeps the value object alive until the Java call completes.
                global::System.GC.KeepAlive(p0);
            }
        }
    }

    // Metadata.xml XPath class reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.fieldtypes']/class[@name='FieldTypeDouble']"
    [global::Android.Runtime.Register("org/apache/sanselan/formats/tiff/fieldtypes/FieldTypeDouble", DoNotGenerateAcw=true)]
    public class FieldTypeDouble : global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType
    {
        /// <summary>
        /// Members table for FieldTypeDouble, the source of its class handle and its cached method
        /// IDs.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("org/apache/sanselan/formats/tiff/fieldtypes/FieldTypeDouble", typeof(FieldTypeDouble));

        /// <summary>
        /// Callback delegate for getSimpleValue, created on first request.
        /// </summary>
        static global::System.Delegate cb_getSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_;
        /// <summary>
        /// Callback delegate for writeData, created on first request.
        /// </summary>
        static global::System.Delegate cb_writeData_Ljava_lang_Object_I;

        internal static global::System.IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Base-class operations resolve against FieldTypeDouble's Java class through this table.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// With ThresholdType, decides whether an instance is exactly FieldTypeDouble or a managed
        /// subclass, which decides virtual or non-virtual calls.
        /// </summary>
        protected override global::System.IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to put a managed wrapper around an existing Java FieldTypeDouble.
        /// </summary>
        protected FieldTypeDouble(global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe FieldTypeDouble() : base(global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // No-argument Java constructor, as for FieldTypeFloat.
            const string signature = "()V";
            // An existing handle means a Java object is already attached, so nothing more is
            // created.
            if (Handle != global::System.IntPtr.Zero)
                return;
            // Null arguments match the empty descriptor. The runtime type picks the Java class to
            // instantiate.
            global::Java.Interop.JniObjectReference created = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
            // Register the handle before FinishCreateInstance so overrides invoked during
            // construction find this peer.
            SetHandle(created.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, null);
        }

        /// <summary>
        /// Connector returned to the runtime when a managed subclass's getSimpleValue override is
        /// registered.
        /// </summary>
        static global::System.Delegate GetGetSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_Handler()
        {
            if (cb_getSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_ == null)
                cb_getSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_GetSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_));
            return cb_getSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_;
        }

        /// <summary>
        /// Java's entry point for an overridden getSimpleValue. Borrowed references are looked up
        /// without taking ownership.
        /// </summary>
        static global::System.IntPtr n_GetSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0)
        {
            FieldTypeDouble self = global::Java.Lang.Object.GetObject<FieldTypeDouble>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            global::Org.Apache.Sanselan.Formats.Tiff.TiffField field = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffField>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The override's result goes back to Java as a new local reference.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(self.GetSimpleValue(field));
        }

        [global::Android.Runtime.Register("getSimpleValue", "(Lorg/apache/sanselan/formats/tiff/TiffField;)Ljava/lang/Object;", "GetGetSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_Handler")]
        public override unsafe global::Java.Lang.Object GetSimpleValue(global::Org.Apache.Sanselan.Formats.Tiff.TiffField p0)
        {
            const string methodId = "getSimpleValue.(Lorg/apache/sanselan/formats/tiff/TiffField;)Ljava/lang/Object;";
            try
            {
                global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // IntPtr.Zero stands for Java null when no TiffField is given.
                args[0] = new global::Java.Interop.JniArgumentValue(p0 == null ? global::System.IntPtr.Zero : p0.Handle);
                // A base call from a subclass override reaches FieldTypeDouble's Java code
                // directly instead of re-entering the managed override.
                global::Java.Interop.JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod(methodId, this, args);
                // The local reference is transferred to the returned wrapper.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Prevents p0 from being finalized while Java still uses its handle.
                global::System.GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Connector for writeData on FieldTypeDouble.
        /// </summary>
        static global::System.Delegate GetWriteData_Ljava_lang_Object_IHandler()
        {
            if (cb_writeData_Ljava_lang_Object_I == null)
                cb_writeData_Ljava_lang_Object_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLI_L(n_WriteData_Ljava_lang_Object_I));
            return cb_writeData_Ljava_lang_Object_I;
        }

        /// <summary>
        /// Callback for a managed writeData override on FieldTypeDouble. Its two parameters mirror
        /// the Java method's object and int.
        /// </summary>
        static global::System.IntPtr n_WriteData_Ljava_lang_Object_I(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0, int p1)
        {
            FieldTypeDouble self = global::Java.Lang.Object.GetObject<FieldTypeDouble>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Object value = global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // A new Java byte[] is built from the managed result and returned to Java.
            return global::Android.Runtime.JNIEnv.NewArray(self.WriteData(value, p1));
        }

        [global::Android.Runtime.Register("writeData", "(Ljava/lang/Object;I)[B", "GetWriteData_Ljava_lang_Object_IHandler")]
        public override unsafe byte[] WriteData(global::Java.Lang.Object p0, int p1)
        {
            const string methodId = "writeData.(Ljava/lang/Object;I)[B";
            try
            {
                // Two arguments in descriptor order: the object, then the int.
                global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue[2];
                args[0] = new global::Java.Interop.JniArgumentValue(p0 == null ? global::System.IntPtr.Zero : p0.Handle);
                args[1] = new global::Java.Interop.JniArgumentValue(p1);
                // Calls the Java writeData with the exact-type-versus-subclass dispatch rule.
                global::Java.Interop.JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod(methodId, this, args);
                // Ownership of the Java array reference passes to GetArray, which returns a
                // managed byte array.
                return (byte[])global::Android.Runtime.JNIEnv.GetArray(result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
                // p0 stays reachable until after the Java call.
                global::System.GC.KeepAlive(p0);
            }
        }
    }

    // Metadata.xml XPath class reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.fieldtypes']/class[@name='FieldTypeByte']"
    [global::Android.Runtime.Register("org/apache/sanselan/formats/tiff/fieldtypes/FieldTypeByte", DoNotGenerateAcw=true)]
    public class FieldTypeByte : global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType
    {
        /// <summary>
        /// Members table for FieldTypeByte. Like FieldTypeLong, its constructor takes an int and a
        /// String.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("org/apache/sanselan/formats/tiff/fieldtypes/FieldTypeByte", typeof(FieldTypeByte));

        /// <summary>
        /// getSimpleValue callback delegate, cached after first use.
        /// </summary>
        static global::System.Delegate cb_getSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_;
        /// <summary>
        /// writeData callback delegate, cached after first use.
        /// </summary>
        static global::System.Delegate cb_writeData_Ljava_lang_Object_I;

        internal static global::System.IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Makes base operations use FieldTypeByte's Java class.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Lets the runtime tell an exact FieldTypeByte from a managed subclass.
        /// </summary>
        protected override global::System.IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java FieldTypeByte that already exists, honouring the given ownership transfer.
        /// </summary>
        protected FieldTypeByte(global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register(".ctor", "(ILjava/lang/String;)V", "")]
        public unsafe FieldTypeByte(int p0, string p1) : base(global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // Descriptor for the Java constructor taking an int and a String.
            const string signature = "(ILjava/lang/String;)V";
            // Return early if a Java object is already attached.
            if (Handle != global::System.IntPtr.Zero)
                return;
            // Local reference to the Java form of p1, released in finally.
            global::System.IntPtr nativeName = global::Android.Runtime.JNIEnv.NewString(p1);
            try
            {
                global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue[2];
                // Slot order follows the descriptor: the int first, then the String reference.
                args[0] = new global::Java.Interop.JniArgumentValue(p0);
                args[1] = new global::Java.Interop.JniArgumentValue(nativeName);
                // The runtime type decides whether FieldTypeByte or a subclass's Java class is
                // instantiated.
                global::Java.Interop.JniObjectReference created = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                // The handle is attached first so the peer exists before the Java constructor
                // finishes.
                SetHandle(created.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // Frees the string reference on both the success path and the exception path.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(nativeName);
            }
        }

        /// <summary>
        /// Connector named by Register for FieldTypeByte.getSimpleValue.
        /// </summary>
        static global::System.Delegate GetGetSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_Handler()
        {
            if (cb_getSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_ == null)
                cb_getSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_GetSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_));
            return cb_getSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_;
        }

        /// <summary>
        /// Entry point for a managed getSimpleValue override. The JVM keeps ownership of both
        /// incoming references.
        /// </summary>
        static global::System.IntPtr n_GetSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0)
        {
            FieldTypeByte self = global::Java.Lang.Object.GetObject<FieldTypeByte>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            global::Org.Apache.Sanselan.Formats.Tiff.TiffField field = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffField>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Returns a new local reference to the managed result.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(self.GetSimpleValue(field));
        }

        [global::Android.Runtime.Register("getSimpleValue", "(Lorg/apache/sanselan/formats/tiff/TiffField;)Ljava/lang/Object;", "GetGetSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_Handler")]
        public override unsafe global::Java.Lang.Object GetSimpleValue(global::Org.Apache.Sanselan.Formats.Tiff.TiffField p0)
        {
            const string methodId = "getSimpleValue.(Lorg/apache/sanselan/formats/tiff/TiffField;)Ljava/lang/Object;";
            try
            {
                global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // A null TiffField maps to Java null.
                args[0] = new global::Java.Interop.JniArgumentValue(p0 == null ? global::System.IntPtr.Zero : p0.Handle);
                // Exact instances dispatch virtually; subclasses call FieldTypeByte's Java
                // implementation non-virtually.
                global::Java.Interop.JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod(methodId, this, args);
                // The wrapper owns and releases the returned local reference.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps p0 alive through the Java call.
                global::System.GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Connector for FieldTypeByte.writeData.
        /// </summary>
        static global::System.Delegate GetWriteData_Ljava_lang_Object_IHandler()
        {
            if (cb_writeData_Ljava_lang_Object_I == null)
                cb_writeData_Ljava_lang_Object_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLI_L(n_WriteData_Ljava_lang_Object_I));
            return cb_writeData_Ljava_lang_Object_I;
        }

        /// <summary>
        /// Callback for a managed writeData override on FieldTypeByte.
        /// </summary>
        static global::System.IntPtr n_WriteData_Ljava_lang_Object_I(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0, int p1)
        {
            FieldTypeByte self = global::Java.Lang.Object.GetObject<FieldTypeByte>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Object value = global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Sends the managed bytes back to Java as a new byte[] reference.
            return global::Android.Runtime.JNIEnv.NewArray(self.WriteData(value, p1));
        }

        [global::Android.Runtime.Register("writeData", "(Ljava/lang/Object;I)[B", "GetWriteData_Ljava_lang_Object_IHandler")]
        public override unsafe byte[] WriteData(global::Java.Lang.Object p0, int p1)
        {
            const string methodId = "writeData.(Ljava/lang/Object;I)[B";
            try
            {
                global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue[2];
                // Java null when p0 is null; otherwise p0's handle.
                args[0] = new global::Java.Interop.JniArgumentValue(p0 == null ? global::System.IntPtr.Zero : p0.Handle);
                args[1] = new global::Java.Interop.JniArgumentValue(p1);
                // Invokes writeData(Object, int) on the Java side.
                global::Java.Interop.JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod(methodId, this, args);
                // Converts the returned Java byte[] into a managed byte array and takes over its
                // local reference.
                return (byte[])global::Android.Runtime.JNIEnv.GetArray(result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
                // Keeps the value object reachable until Java has returned.
                global::System.GC.KeepAlive(p0);
            }
        }
    }
}
