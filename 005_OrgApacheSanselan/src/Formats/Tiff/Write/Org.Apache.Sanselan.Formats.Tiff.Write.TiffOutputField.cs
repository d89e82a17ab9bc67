/*
 * Wraps a Java TIFF output-field object so managed code can construct it, read and write its
 * count, field type, tag and tag info fields, and call its Java methods through JNI. Every Java
 * field, method and constructor is reached through the single static _members table, keyed by
 * name-and-signature strings. The static n_* callbacks, created by their Get*Handler factories,
 * carry the opposite direction: a Java call to a registered virtual method reaches the managed
 * peer's C# override. Arrays and strings cross as temporary local JNI references that finally
 * blocks release, and GC.KeepAlive keeps managed arguments reachable until each Java call returns.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Sanselan.Formats.Tiff.Write {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputField']"
	[global::Android.Runtime.Register ("org/apache/sanselan/formats/tiff/write/TiffOutputField", DoNotGenerateAcw=true)]
	public partial class TiffOutputField : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputField']/field[@name='count']"
		[Register ("count")]
		public int Count {
			get {
				// Reads the Java int field directly, with no getter in between; the key "count.I"
				// pairs the field name with its JNI type code I, so both must match the Java
				// declaration or the lookup fails at run time.
				return _members.InstanceFields.GetInt32Value ("count.I", this);
			}
			set {
				// Writes straight into the Java field, bypassing any Java setter, so nothing on
				// the Java side runs in response to the change.
				_members.InstanceFields.SetValue ("count.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputField']/field[@name='fieldType']"
		[Register ("fieldType")]
		public global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType FieldType {
			get {
				// GetObjectValue yields a local reference; TransferLocalRef hands it to GetObject,
				// which takes ownership and releases it, so the caller must not delete it, and a
				// Java null comes back as null.
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType> (_members.InstanceFields.GetObjectValue ("fieldType.Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Makes a new local reference for the value, zero when value is null, which this
				// setter owns and must free after the write.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("fieldType.Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;", this, new JniObjectReference (native_value));
				} finally {
					// Released in finally so the local reference is freed even if the field write
					// throws; leaking local references in a loop could overflow the JNI local
					// reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputField']/field[@name='tag']"
		[Register ("tag")]
		public int Tag {
			get {
				// Same direct field read as Count, keyed "tag.I".
				return _members.InstanceFields.GetInt32Value ("tag.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("tag.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputField']/field[@name='tagInfo']"
		[Register ("tagInfo")]
		public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TagInfo {
			get {
				// Same ownership pattern as the FieldType getter: the local reference passes to
				// GetObject, which releases it.
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.InstanceFields.GetObjectValue ("tagInfo.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Same create-write-delete sequence as the FieldType setter, so no local reference
				// outlives the call.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("tagInfo.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// One lookup table for this type, built from the Java class name; it resolves Java field
		/// and method IDs by their key strings, and every call below passes through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/formats/tiff/write/TiffOutputField", typeof (TiffOutputField));

		/// <summary>
		/// Handle of the Java class taken from _members; new hides the base class member of the
		/// same name so this type reports its own class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands this type's table to base-class machinery so inherited members resolve against
		/// this Java class, not the base class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type this wrapper is
		/// declared for, so calls made on a managed subclass instance are resolved against this
		/// class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer tells the base whether this wrapper takes over
		/// the passed reference or only adds its own.
		/// </summary>
		protected TiffOutputField (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputField']/constructor[@name='TiffOutputField' and count(parameter)=4 and parameter[1][@type='org.apache.sanselan.formats.tiff.constants.TagInfo'] and parameter[2][@type='org.apache.sanselan.formats.tiff.fieldtypes.FieldType'] and parameter[3][@type='int'] and parameter[4][@type='byte[]']]"
		[Register (".ctor", "(Lorg/apache/sanselan/formats/tiff/constants/TagInfo;Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;I[B)V", "")]
		public unsafe TiffOutputField (global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo p0, global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType p1, int p2, byte[] p3)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already attached to this peer; creating
			// another would leave it unused, so the constructor stops here.
			if (Handle != IntPtr.Zero)
				return;

			// Copies the managed bytes into a new Java byte array; a null p3 gives a zero handle,
			// which Java receives as null.
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			try {
				// Four stack-allocated argument slots in the same order as the signature: tag
				// info, field type, int, byte array.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// A null wrapper is passed as a zero handle so Java sees null instead of the call
				// throwing on .Handle.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (native_p3);
				// Allocates the Java object for this constructor signature; GetType() lets a
				// managed subclass pick its matching Java class, and the result is a local
				// reference.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/apache/sanselan/formats/tiff/constants/TagInfo;Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;I[B)V", GetType (), __args);
				// Binds the new Java object to this wrapper and takes over the local reference,
				// before the Java constructor runs in the next step.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the allocated object with the same four arguments.
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/apache/sanselan/formats/tiff/constants/TagInfo;Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;I[B)V", this, __args);
			} finally {
				// Copies the Java array back into p3 so any change the constructor made to the
				// bytes reaches the caller, then frees it; skipped for null because no array was
				// made.
				if (p3 != null) {
					JNIEnv.CopyArray (native_p3, p3);
					JNIEnv.DeleteLocalRef (native_p3);
				}
				// Keeps the wrappers reachable until the call ends, so a collection during it
				// cannot finalize them and release the handles stored in __args.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p3);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputField']/constructor[@name='TiffOutputField' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='org.apache.sanselan.formats.tiff.constants.TagInfo'] and parameter[3][@type='org.apache.sanselan.formats.tiff.fieldtypes.FieldType'] and parameter[4][@type='int'] and parameter[5][@type='byte[]']]"
		[Register (".ctor", "(ILorg/apache/sanselan/formats/tiff/constants/TagInfo;Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;I[B)V", "")]
		public unsafe TiffOutputField (int p0, global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo p1, global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType p2, int p3, byte[] p4)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same sequence as the four-argument constructor, with a leading int; slot order is
			// int, tag info, field type, int, byte array.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p4 = JNIEnv.NewArray (p4);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (native_p4);
				var __r = _members.InstanceMethods.StartCreateInstance ("(ILorg/apache/sanselan/formats/tiff/constants/TagInfo;Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;I[B)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILorg/apache/sanselan/formats/tiff/constants/TagInfo;Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;I[B)V", this, __args);
			} finally {
				if (p4 != null) {
					// Copy-back and release, as in the other constructor; p4 null means native_p4
					// was zero and nothing needs freeing.
					JNIEnv.CopyArray (native_p4, p4);
					JNIEnv.DeleteLocalRef (native_p4);
				}
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
				GC.KeepAlive (p4);
			}
		}

		/// <summary>
		/// Cached delegate for the isLocalValue callback, built on first request.
		/// </summary>
		static Delegate cb_isLocalValue;
#pragma warning disable 0169
		static Delegate GetIsLocalValueHandler ()
		{
			// Lazy creation without a lock: two threads may each build an equivalent delegate, and
			// the last assignment stays.
			if (cb_isLocalValue == null)
				cb_isLocalValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsLocalValue);
			return cb_isLocalValue;
		}

		/// <summary>
		/// Called from Java: finds the managed peer for native__this without taking the caller's
		/// reference (DoNotTransfer) and returns its IsLocalValue, so a C# override answers the
		/// Java call.
		/// </summary>
		static bool n_IsLocalValue (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputField> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsLocalValue;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java isLocalValue virtually, so an override in a Java subclass runs; protected, so
		/// only subclasses can ask.
		/// </summary>
		protected virtual unsafe bool IsLocalValue {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputField']/method[@name='isLocalValue' and count(parameter)=0]"
			[Register ("isLocalValue", "()Z", "GetIsLocalValueHandler")]
			get {
				// null means the method takes no arguments; the descriptor ()Z says it returns a
				// boolean.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isLocalValue.()Z", this, null);
			}
		}

		/// <summary>
		/// Cached delegate for the getSortHint callback, created lazily as in
		/// GetIsLocalValueHandler.
		/// </summary>
		static Delegate cb_getSortHint;
#pragma warning disable 0169
		static Delegate GetGetSortHintHandler ()
		{
			if (cb_getSortHint == null)
				cb_getSortHint = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSortHint);
			return cb_getSortHint;
		}

		/// <summary>
		/// Called from Java for getSortHint; returns the managed peer's SortHint, which may be an
		/// override.
		/// </summary>
		static int n_GetSortHint (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputField> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SortHint;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setSortHint callback.
		/// </summary>
		static Delegate cb_setSortHint_I;
#pragma warning disable 0169
		static Delegate GetSetSortHint_IHandler ()
		{
			if (cb_setSortHint_I == null)
				cb_setSortHint_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetSortHint_I);
			return cb_setSortHint_I;
		}

		/// <summary>
		/// Called from Java for setSortHint; hands p0 to the managed peer's SortHint setter.
		/// </summary>
		static void n_SetSortHint_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputField> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SortHint = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Unlike Count and Tag, SortHint goes through the Java methods getSortHint and setSortHint
		/// rather than a field, so any logic in those methods runs.
		/// </summary>
		public virtual unsafe int SortHint {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputField']/method[@name='getSortHint' and count(parameter)=0]"
			[Register ("getSortHint", "()I", "GetGetSortHintHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getSortHint.()I", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputField']/method[@name='setSortHint' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setSortHint", "(I)V", "GetSetSortHint_IHandler")]
			set {
				// One int argument slot, matching the (I)V descriptor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setSortHint.(I)V", this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputField']/method[@name='create' and count(parameter)=3 and parameter[1][@type='org.apache.sanselan.formats.tiff.constants.TagInfo'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.Number']]"
		[Register ("create", "(Lorg/apache/sanselan/formats/tiff/constants/TagInfo;ILjava/lang/Number;)Lorg/apache/sanselan/formats/tiff/write/TiffOutputField;", "")]
		public static unsafe global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputField Create (global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo p0, int p1, global::Java.Lang.Number p2)
		{
			// Static factory taking a single Number; the try exists only for the KeepAlive calls,
			// since no array or string is allocated.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// Static call to the Java factory; the returned local reference is to the new
				// field object, or zero for null.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("create.(Lorg/apache/sanselan/formats/tiff/constants/TagInfo;ILjava/lang/Number;)Lorg/apache/sanselan/formats/tiff/write/TiffOutputField;", __args);
				// TransferLocalRef lets GetObject take and free the returned reference; it may
				// reuse an existing wrapper for that Java object.
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputField> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputField']/method[@name='create' and count(parameter)=3 and parameter[1][@type='org.apache.sanselan.formats.tiff.constants.TagInfo'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.Number[]']]"
		[Register ("create", "(Lorg/apache/sanselan/formats/tiff/constants/TagInfo;I[Ljava/lang/Number;)Lorg/apache/sanselan/formats/tiff/write/TiffOutputField;", "")]
		public static unsafe global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputField Create (global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo p0, int p1, global::Java.Lang.Number[] p2)
		{
			// Builds a Java Number[] holding each element's handle; a null p2 gives a zero handle.
			IntPtr native_p2 = JNIEnv.NewArray<global::Java.Lang.Number> (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("create.(Lorg/apache/sanselan/formats/tiff/constants/TagInfo;I[Ljava/lang/Number;)Lorg/apache/sanselan/formats/tiff/write/TiffOutputField;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputField> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (p2 != null) {
					// Copies the Java array back into p2 so elements Java replaced show up in the
					// caller's array, then frees the array reference.
					JNIEnv.CopyArray<global::Java.Lang.Number> (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputField']/method[@name='create' and count(parameter)=3 and parameter[1][@type='org.apache.sanselan.formats.tiff.constants.TagInfo'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String']]"
		[Register ("create", "(Lorg/apache/sanselan/formats/tiff/constants/TagInfo;ILjava/lang/String;)Lorg/apache/sanselan/formats/tiff/write/TiffOutputField;", "")]
		public static unsafe global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputField Create (global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo p0, int p1, string p2)
		{
			// Copies the managed string into a new Java string; a null p2 becomes a zero handle.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("create.(Lorg/apache/sanselan/formats/tiff/constants/TagInfo;ILjava/lang/String;)Lorg/apache/sanselan/formats/tiff/write/TiffOutputField;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputField> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the Java string copy; no copy-back is needed because Java strings cannot
				// be changed.
				JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputField']/method[@name='createOffsetField' and count(parameter)=2 and parameter[1][@type='org.apache.sanselan.formats.tiff.constants.TagInfo'] and parameter[2][@type='int']]"
		[Register ("createOffsetField", "(Lorg/apache/sanselan/formats/tiff/constants/TagInfo;I)Lorg/apache/sanselan/formats/tiff/write/TiffOutputField;", "")]
		protected static unsafe global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputField CreateOffsetField (global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo p0, int p1)
		{
			// Protected factory taking only tag info and an int, with no value argument, unlike
			// the public Create overloads.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createOffsetField.(Lorg/apache/sanselan/formats/tiff/constants/TagInfo;I)Lorg/apache/sanselan/formats/tiff/write/TiffOutputField;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputField> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for the setData callback.
		/// </summary>
		static Delegate cb_setData_arrayB;
#pragma warning disable 0169
		static Delegate GetSetData_arrayBHandler ()
		{
			if (cb_setData_arrayB == null)
				cb_setData_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetData_arrayB);
			return cb_setData_arrayB;
		}

		static void n_SetData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Finds the managed peer without taking the caller's reference.
			global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputField __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputField> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java byte array into a new managed array; the override works on this
			// copy, not on Java memory.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Runs the managed SetData, which may be an override in a subclass.
			__this.SetData (p0);
			// Writes the copy back into the Java array so the Java caller sees changes the
			// override made; skipped for null, since there is nothing to write to.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputField']/method[@name='setData' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setData", "([B)V", "GetSetData_arrayBHandler")]
		protected virtual unsafe void SetData (byte[] p0)
		{
			// SetData follows the same copy-in, call, copy-back pattern as the constructors, so
			// Java changes to the bytes reach p0.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Virtual call, so a Java subclass override of setData runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setData.([B)V", this, __args);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for the toString(String) callback.
		/// </summary>
		static Delegate cb_toString_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetToString_Ljava_lang_String_Handler ()
		{
			if (cb_toString_Ljava_lang_String_ == null)
				cb_toString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ToString_Ljava_lang_String_);
			return cb_toString_Ljava_lang_String_;
		}

		static IntPtr n_ToString_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputField __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputField> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java argument into a managed string without freeing the caller's
			// reference; a Java null becomes null.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls the managed ToString(string), which may be overridden.
			string __ret = __this.ToString (p0);
			// Returns a new Java string as a local reference owned by the JNI frame that receives
			// it.
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputField']/method[@name='toString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("toString", "(Ljava/lang/String;)Ljava/lang/String;", "GetToString_Ljava_lang_String_Handler")]
		public virtual unsafe string ToString (string p0)
		{
			// An overload taking a string, separate from the parameterless ToString inherited from
			// Java.Lang.Object.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("toString.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
				// GetString copies the result into a managed string and, with TransferLocalRef,
				// frees the local reference; a Java null returns null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the argument string even if the call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for the writeField callback.
		/// </summary>
		static Delegate cb_writeField_Lorg_apache_sanselan_common_BinaryOutputStream_;
#pragma warning disable 0169
		static Delegate GetWriteField_Lorg_apache_sanselan_common_BinaryOutputStream_Handler ()
		{
			if (cb_writeField_Lorg_apache_sanselan_common_BinaryOutputStream_ == null)
				cb_writeField_Lorg_apache_sanselan_common_BinaryOutputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_WriteField_Lorg_apache_sanselan_common_BinaryOutputStream_);
			return cb_writeField_Lorg_apache_sanselan_common_BinaryOutputStream_;
		}

		static void n_WriteField_Lorg_apache_sanselan_common_BinaryOutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputField __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputField> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gets or creates a wrapper for the stream handle without taking ownership of the
			// caller's reference.
			global::Org.Apache.Sanselan.Common.BinaryOutputStream p0 = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Common.BinaryOutputStream> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Runs the managed WriteField, which may be an override, against that stream.
			__this.WriteField (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputField']/method[@name='writeField' and count(parameter)=1 and parameter[1][@type='org.apache.sanselan.common.BinaryOutputStream']]"
		[Register ("writeField", "(Lorg/apache/sanselan/common/BinaryOutputStream;)V", "GetWriteField_Lorg_apache_sanselan_common_BinaryOutputStream_Handler")]
		protected virtual unsafe void WriteField (global::Org.Apache.Sanselan.Common.BinaryOutputStream p0)
		{
			// Passes the stream's handle, zero for null, to Java writeField; KeepAlive holds the
			// stream wrapper until the call ends.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Virtual call, so a Java subclass override of writeField runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("writeField.(Lorg/apache/sanselan/common/BinaryOutputStream;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

	}
}
