/*
 * Exposes a Java TIFF field-type class to .NET through JNI. Its properties read and write the Java
 * object's length, name and type fields, and its methods forward calls to the Java methods with
 * matching JNI signatures. All field and method lookups go through the shared static peer-members
 * table declared at the end. Calls run both ways: managed callers reach Java through the Invoke*
 * methods, and Java reaches managed overrides through lazily built delegates. Those delegates
 * point at the n_ methods, which wrap raw handles as managed objects and turn results back into
 * JNI references.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Sanselan.Formats.Tiff.Fieldtypes
{
	[Register("org/apache/sanselan/formats/tiff/fieldtypes/FieldType", DoNotGenerateAcw = true)]
	public abstract partial class FieldType : Org.Apache.Sanselan.Common.BinaryFileFunctions
	{
		/// <summary>
		/// Cached callback delegates, one per overridable Java method. Each is built by its handler
		/// getter on first request and reused after that.
		/// </summary>
		static Delegate? cb_getBytesLength_Lorg_apache_sanselan_formats_tiff_TiffField_;
		static Delegate cb_getDisplayValue_Lorg_apache_sanselan_formats_tiff_TiffField_;
		static Delegate cb_getSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_;
		static Delegate cb_isLocalValue_Lorg_apache_sanselan_formats_tiff_TiffField_;
		static Delegate cb_writeData_Ljava_lang_Object_I;
		/// <summary>
		/// Abstract. The Register entry names the handler getter, so a managed subclass's
		/// implementation is reached from Java through n_GetSimpleValue.
		/// </summary>
		[Register ("getSimpleValue", "(Lorg/apache/sanselan/formats/tiff/TiffField;)Ljava/lang/Object;", "GetGetSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_Handler")]
		public abstract Java.Lang.Object GetSimpleValue (Org.Apache.Sanselan.Formats.Tiff.TiffField p0);

		[Register ("writeData", "(Ljava/lang/Object;I)[B", "GetWriteData_Ljava_lang_Object_IHandler")]
		public abstract byte[] WriteData (Java.Lang.Object p0, int p1);

		[Register ("length")]
		public int Length {
			get {
				// The key is the Java field name followed by its JNI type code, where "I" means
				// int.
				return _members.InstanceFields.GetInt32Value ("length.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("length.I", this, value);
			}
		}

		[Register ("name")]
		public string Name {
			get {
				// TransferLocalRef lets the string conversion release the local reference returned
				// by the field read.
				return Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("name.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				// NewString creates a local reference. The finally block deletes it once the field
				// has been set, so repeated sets do not pile up local references.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("name.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("type")]
		public int Type {
			get {
				return _members.InstanceFields.GetInt32Value ("type.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("type.I", this, value);
			}
		}

		/// <summary>
		/// Hides the inherited class_ref so that code using this class gets the Java class of this
		/// binding.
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
		/// These report the Java class and managed type this binding declares. The runtime compares
		/// them with an instance's actual type when deciding how to dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. The transfer argument says whether this wrapper takes
		/// over the passed reference.
		/// </summary>
		protected FieldType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(IILjava/lang/String;)V", "")]
		public unsafe FieldType (int p0, int p1, string? p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already exists when Java created the object and is activating its managed
			// peer. In that case the Java constructor must not run a second time.
			if (Handle != IntPtr.Zero)
				return;

			// The string argument becomes a local reference, which the finally block deletes after
			// the Java constructor has run.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				// Creation runs in two steps with the same signature. StartCreateInstance makes
				// the Java object for the actual runtime type, SetHandle binds it to this wrapper,
				// and FinishCreateInstance completes the (int, int, String) construction.
				var __r = _members.InstanceMethods.StartCreateInstance ("(IILjava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(IILjava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		static Delegate GetGetBytesLength_Lorg_apache_sanselan_formats_tiff_TiffField_Handler ()
		{
			// The delegate is built on first use and reused on later requests.
			if (cb_getBytesLength_Lorg_apache_sanselan_formats_tiff_TiffField_ == null)
				cb_getBytesLength_Lorg_apache_sanselan_formats_tiff_TiffField_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_GetBytesLength_Lorg_apache_sanselan_formats_tiff_TiffField_);
			return cb_getBytesLength_Lorg_apache_sanselan_formats_tiff_TiffField_;
		}

		static int n_GetBytesLength_Lorg_apache_sanselan_formats_tiff_TiffField_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Java passes borrowed references, so DoNotTransfer wraps them without taking
			// ownership. The int result goes back to Java unchanged.
			Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType __this = global::Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.TiffField> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.GetBytesLength (p0);
			return __ret;
		}

		[Register ("getBytesLength", "(Lorg/apache/sanselan/formats/tiff/TiffField;)I", "GetGetBytesLength_Lorg_apache_sanselan_formats_tiff_TiffField_Handler")]
		public virtual unsafe int GetBytesLength (Org.Apache.Sanselan.Formats.Tiff.TiffField? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null field is passed to Java as a null reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Virtual dispatch, so an override of getBytesLength runs if one exists.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getBytesLength.(Lorg/apache/sanselan/formats/tiff/TiffField;)I", this, __args);
			} finally {
				// KeepAlive keeps p0 reachable until the Java call returns, so its handle is not
				// released in the middle of the call.
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate GetGetDisplayValue_Lorg_apache_sanselan_formats_tiff_TiffField_Handler ()
		{
			if (cb_getDisplayValue_Lorg_apache_sanselan_formats_tiff_TiffField_ == null)
				cb_getDisplayValue_Lorg_apache_sanselan_formats_tiff_TiffField_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetDisplayValue_Lorg_apache_sanselan_formats_tiff_TiffField_);
			return cb_getDisplayValue_Lorg_apache_sanselan_formats_tiff_TiffField_;
		}

		static IntPtr n_GetDisplayValue_Lorg_apache_sanselan_formats_tiff_TiffField_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType __this = global::Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.TiffField> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string __ret = __this.GetDisplayValue (p0);
			// NewString gives Java a new local reference holding the managed string's text.
			return JNIEnv.NewString (__ret);
		}

		[Register ("getDisplayValue", "(Lorg/apache/sanselan/formats/tiff/TiffField;)Ljava/lang/String;", "GetGetDisplayValue_Lorg_apache_sanselan_formats_tiff_TiffField_Handler")]
		public virtual unsafe string GetDisplayValue (Org.Apache.Sanselan.Formats.Tiff.TiffField? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDisplayValue.(Lorg/apache/sanselan/formats/tiff/TiffField;)Ljava/lang/String;", this, __args);
				// The returned local reference is converted to a managed string and released in
				// one step.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// There is no connector, so managed code cannot override this method.
		/// InvokeNonvirtualObjectMethod runs the Java implementation declared on this class.
		/// </summary>
		[Register ("getRawBytes", "(Lorg/apache/sanselan/formats/tiff/TiffField;)[B", "")]
		public unsafe byte[] GetRawBytes (Org.Apache.Sanselan.Formats.Tiff.TiffField? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getRawBytes.(Lorg/apache/sanselan/formats/tiff/TiffField;)[B", this, __args);
				// GetArray copies the Java byte array into a new managed byte array and releases
				// the local reference.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate GetGetSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_Handler ()
		{
			if (cb_getSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_ == null)
				cb_getSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_);
			return cb_getSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_;
		}

		static IntPtr n_GetSimpleValue_Lorg_apache_sanselan_formats_tiff_TiffField_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType __this = global::Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.TiffField> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			Java.Lang.Object __ret = __this.GetSimpleValue (p0);
			// ToLocalJniHandle hands Java a local reference to the Java peer of the returned
			// object.
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		[Register ("getStubLocalValue", "()[B", "")]
		public static unsafe byte[] GetStubLocalValue ()
		{
			// Static, so the call goes through StaticMethods with no instance, and null means no
			// arguments.
			return (byte[]?) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("getStubLocalValue.()[B", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		[Register ("getStubValue", "(I)[B", "")]
		public unsafe byte[] GetStubValue (int p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// A nonvirtual call like GetRawBytes. The int argument is passed directly as a JNI
			// value.
			return (byte[]?) JNIEnv.GetArray (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getStubValue.(I)[B", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate GetIsLocalValue_Lorg_apache_sanselan_formats_tiff_TiffField_Handler ()
		{
			if (cb_isLocalValue_Lorg_apache_sanselan_formats_tiff_TiffField_ == null)
				cb_isLocalValue_Lorg_apache_sanselan_formats_tiff_TiffField_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsLocalValue_Lorg_apache_sanselan_formats_tiff_TiffField_);
			return cb_isLocalValue_Lorg_apache_sanselan_formats_tiff_TiffField_;
		}

		static bool n_IsLocalValue_Lorg_apache_sanselan_formats_tiff_TiffField_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType __this = global::Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.TiffField> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The managed bool result is returned to Java as its JNI boolean.
			bool __ret = __this.IsLocalValue (p0);
			return __ret;
		}

		[Register ("isLocalValue", "(Lorg/apache/sanselan/formats/tiff/TiffField;)Z", "GetIsLocalValue_Lorg_apache_sanselan_formats_tiff_TiffField_Handler")]
		public virtual unsafe bool IsLocalValue (Org.Apache.Sanselan.Formats.Tiff.TiffField? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Virtual dispatch, so an override of isLocalValue runs if one exists.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isLocalValue.(Lorg/apache/sanselan/formats/tiff/TiffField;)Z", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate GetWriteData_Ljava_lang_Object_IHandler ()
		{
			if (cb_writeData_Ljava_lang_Object_I == null)
				cb_writeData_Ljava_lang_Object_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_WriteData_Ljava_lang_Object_I);
			return cb_writeData_Ljava_lang_Object_I;
		}

		static IntPtr n_WriteData_Ljava_lang_Object_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType __this = global::Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Unlike the other callbacks, the first argument is wrapped as a plain Java object
			// rather than a TiffField. The int p1 arrives as a managed int.
			var p0 = global::Java.Lang.Object.GetObject<Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.WriteData (p0, p1);
			// NewArray copies the managed bytes into a new Java byte array, which is returned to
			// the Java caller.
			return JNIEnv.NewArray (__ret);
		}

		/// <summary>
		/// Binds the JNI class name to this managed type. Every property, constructor and method
		/// above resolves its JNI IDs through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/formats/tiff/fieldtypes/FieldType", typeof (FieldType));

	}
}
