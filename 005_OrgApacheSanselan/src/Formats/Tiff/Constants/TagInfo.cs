/*
 * Binds the Java class org.apache.sanselan.formats.tiff.constants.TagInfo to .NET through JNI,
 * together with its nested Date, Offset, Text, Text.TextEncoding and Unknown classes. Managed
 * calls go through each class's static _members table, which finds Java fields and methods by a
 * name plus a JNI type descriptor and reads, writes or invokes them on the Java object behind
 * Handle. Calls that start in Java and target a managed override come back through the static n_
 * callbacks. Those callbacks are reached through the cached delegates named in each Register
 * attribute. Each constructor creates the Java instance in three steps: StartCreateInstance, then
 * SetHandle, then FinishCreateInstance. InterfaceConsts holds compile-time numbers and strings,
 * and it also holds properties that read Java static fields on every access.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Org.Apache.Sanselan.Formats.Tiff.Constants {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.constants']/class[@name='TagInfo']"
	[global::Android.Runtime.Register ("org/apache/sanselan/formats/tiff/constants/TagInfo", DoNotGenerateAcw=true)]
	public class TagInfo : global::Java.Lang.Object {

		
		/// <summary>
		/// Shared by every field accessor, method call and constructor in TagInfo, and by
		/// InterfaceConsts, which reaches it as TagInfo._members. It pairs the JNI class name with
		/// the managed type and caches the Java field and method IDs after their first lookup. The
		/// nested classes each declare their own _members, which hides this one inside their
		/// bodies.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/apache/sanselan/formats/tiff/constants/TagInfo", typeof (global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo));

		/// <summary>
		/// Mirrors the Java instance field dataTypes. There is no managed backing field, so every
		/// get and set crosses JNI, and a change made on the Java side shows up on the next read.
		/// </summary>
		[Register ("dataTypes")]
		public System.Collections.Generic.IList<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType> DataTypes {
			get {
				// The descriptor after the dot, "[L...FieldType;", means an array of FieldType and
				// must match the Java field exactly or the lookup fails. TransferLocalRef hands
				// the fresh local reference to the array wrapper, so nothing here deletes it.
				return Android.Runtime.JavaArray<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType>.FromJniHandle (_members.InstanceFields.GetObjectValue ("dataTypes.[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The managed list is turned into a new Java array and a local reference to it.
				// That reference is only needed long enough for SetValue to store it in the field.
				var __v = Android.Runtime.JavaArray<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("dataTypes.[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;", this, new Java.Interop.JniObjectReference (__v));
				} finally {
					// The local reference is released even when SetValue throws. The Java field
					// keeps its own reference to the array, so deleting the local one does not
					// free the stored array.
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Mirrors the Java instance field directoryType. The "$" in the descriptor marks
		/// ExifDirectoryType as a class nested inside TiffDirectoryConstants on the Java side.
		/// </summary>
		[Register ("directoryType")]
		public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType DirectoryType {
			get {
				// GetObject wraps the returned reference in a managed peer and takes ownership of
				// the local reference. If the Java field holds null, the result is null; the
				// trailing "!" only suppresses the nullable warning and adds no check.
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (_members.InstanceFields.GetObjectValue ("directoryType.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				// ToLocalJniHandle yields a new local reference to the Java object behind value.
				// The finally block deletes it once the field has been written.
				var __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("directoryType.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;", this, new Java.Interop.JniObjectReference (__v));
				} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Raw JNI handle of the Java class TagInfo, taken from the cached peer type. It is
		/// internal so that other bindings in this assembly can use it where a jclass is needed.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's own table makes the base Java.Lang.Object machinery resolve
		/// members against TagInfo's Java class and not against java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
		/// wrapper stands for. A managed subclass below that threshold is the case in which calls
		/// must be dispatched non-virtually to reach Java code.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Reads and writes the Java int field length directly; the ".I" suffix is the JNI
		/// descriptor for int. No value range is enforced on this side.
		/// </summary>
		[Register ("length")]
		public int Length {
			get {
				return _members.InstanceFields.GetInt32Value ("length.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("length.I", this, value);
			}
		}

		/// <summary>
		/// Mirrors the Java String field name. The getter builds a fresh managed string on each
		/// read.
		/// </summary>
		[Register ("name")]
		public string Name {
			get {
				// GetString copies the Java characters into a managed string and, because of
				// TransferLocalRef, deletes the local reference afterwards.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("name.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The managed string is copied into a new Java String. Its local reference lives
				// only across SetValue and is deleted in the finally block.
				var __v = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("name.Ljava/lang/String;", this, new Java.Interop.JniObjectReference (__v));
				} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Reads and writes the Java int field tag in the same way as Length, one JNI field access
		/// per get or set.
		/// </summary>
		[Register ("tag")]
		public int Tag {
			get {
				return _members.InstanceFields.GetInt32Value ("tag.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("tag.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.constants']/class[@name='TagInfo']/field[@name='LENGTH_UNKNOWN']"
		[Register ("LENGTH_UNKNOWN")]
		protected    const int LengthUnknown = -1;

		/// <summary>
		/// Used by the runtime when it must wrap an existing Java TagInfo, for example a reference
		/// returned from Java, in a managed object. The transfer argument says whether that
		/// reference is taken over or duplicated.
		/// </summary>
		protected TagInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.constants']/class[@name='TagInfo']/constructor[@name='TagInfo' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='org.apache.sanselan.formats.tiff.fieldtypes.FieldType'] and parameter[4][@type='int'] and parameter[5][@type='org.apache.sanselan.formats.tiff.constants.TiffDirectoryConstants.ExifDirectoryType']]"
		[Register (".ctor", "(Ljava/lang/String;ILorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;ILorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;)V", "")]
		public unsafe TagInfo (string p0, int p1, global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType p2, int p3, global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType p4) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor receives IntPtr.Zero. A non-zero Handle at this point means a
			// Java instance is already attached, for example when Java itself is activating this
			// managed peer. Returning stops a second Java object from being created.
			if (Handle != IntPtr.Zero)
				return;

			// Only reference-typed arguments need conversion. The string becomes a Java String
			// local reference here, while the ints and the FieldType handle go into the argument
			// block as they are.
			var native_p0 = JNIEnv.NewString (p0);
			try {
				// The argument block is allocated on the stack, so it needs no freeing. Its five
				// slots must follow the order in the descriptor: String, int, FieldType, int,
				// ExifDirectoryType, returning void (V).
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				// A null FieldType or ExifDirectoryType is passed to Java as a null reference
				// (IntPtr.Zero) instead of failing in the cast.
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue ((p4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
				// Passing this.GetType() rather than typeof(TagInfo) lets the runtime pick the
				// Java class to instantiate when this constructor runs on behalf of a managed
				// subclass.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;ILorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;ILorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;)V", this.GetType (), __args);
				// The new reference is attached before the Java constructor is finished, so a
				// virtual call that Java makes back into managed code during construction can
				// already find this object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes the construction that StartCreateInstance began, with the same
				// descriptor and arguments. The descriptor strings in both calls must stay
				// identical.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;ILorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;ILorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;)V", this, __args);
			} finally {
				// Releases the temporary Java String on every path, including when Start or Finish
				// throws. The Java object has already taken any copy it needs.
				JNIEnv.DeleteLocalRef (native_p0);
				// Only raw handles of p2 and p4 were placed in the argument block. KeepAlive stops
				// the garbage collector from finalizing those wrappers, and so releasing their
				// Java references, before the JNI calls return.
				GC.KeepAlive (p2);
				GC.KeepAlive (p4);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.constants']/class[@name='TagInfo']/constructor[@name='TagInfo' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='org.apache.sanselan.formats.tiff.fieldtypes.FieldType[]'] and parameter[4][@type='int'] and parameter[5][@type='org.apache.sanselan.formats.tiff.constants.TiffDirectoryConstants.ExifDirectoryType']]"
		[Register (".ctor", "(Ljava/lang/String;I[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;ILorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;)V", "")]
		public unsafe TagInfo (string p0, int p1, global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType[] p2, int p3, global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType p4) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			var native_p0 = JNIEnv.NewString (p0);
			// This overload takes an array of FieldType. The managed array is copied into a new
			// Java array, and its local reference is passed in slot 2.
			var native_p2 = JNIEnv.NewArray (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue ((p4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;I[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;ILorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;I[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;ILorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// Once the call returns, the contents of the Java array are copied back into p2,
				// so any element the Java constructor replaced also shows up in the caller's
				// array. When p2 is null no array reference was taken, and this step is skipped.
				if (p2 != null) {
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
				GC.KeepAlive (p2);
				GC.KeepAlive (p4);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.constants']/class[@name='TagInfo']/constructor[@name='TagInfo' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='org.apache.sanselan.formats.tiff.fieldtypes.FieldType[]'] and parameter[4][@type='int'] and parameter[5][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;I[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;ILjava/lang/String;)V", "")]
		public unsafe TagInfo (string p0, int p1, global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType[] p2, int p3, string p4) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			var native_p0 = JNIEnv.NewString (p0);
			var native_p2 = JNIEnv.NewArray (p2);
			// A second temporary Java String is created for p4. It is deleted in the finally block
			// alongside native_p0.
			var native_p4 = JNIEnv.NewString (p4);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (native_p4);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;I[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;ILjava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;I[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;ILjava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				if (p2 != null) {
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
				JNIEnv.DeleteLocalRef (native_p4);
				// Only p2 is a Java.Lang.Object-derived array here. The two strings were copied
				// into Java Strings, so they have no managed wrapper that must be kept alive.
				GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.constants']/class[@name='TagInfo']/constructor[@name='TagInfo' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='org.apache.sanselan.formats.tiff.fieldtypes.FieldType'] and parameter[4][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;ILorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;Ljava/lang/String;)V", "")]
		public unsafe TagInfo (string p0, int p1, global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType p2, string p3) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			var native_p0 = JNIEnv.NewString (p0);
			var native_p3 = JNIEnv.NewString (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (native_p3);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;ILorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;ILorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p3);
				GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.constants']/class[@name='TagInfo']/constructor[@name='TagInfo' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='org.apache.sanselan.formats.tiff.fieldtypes.FieldType'] and parameter[4][@type='int']]"
		[Register (".ctor", "(Ljava/lang/String;ILorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;I)V", "")]
		public unsafe TagInfo (string p0, int p1, global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType p2, int p3) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			var native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (p3);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;ILorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;I)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;ILorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;I)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.constants']/class[@name='TagInfo']/constructor[@name='TagInfo' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='org.apache.sanselan.formats.tiff.fieldtypes.FieldType[]'] and parameter[4][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;I[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;Ljava/lang/String;)V", "")]
		public unsafe TagInfo (string p0, int p1, global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType[] p2, string p3) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			var native_p0 = JNIEnv.NewString (p0);
			var native_p2 = JNIEnv.NewArray (p2);
			var native_p3 = JNIEnv.NewString (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;I[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;I[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				if (p2 != null) {
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
				JNIEnv.DeleteLocalRef (native_p3);
				GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.constants']/class[@name='TagInfo']/constructor[@name='TagInfo' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='org.apache.sanselan.formats.tiff.fieldtypes.FieldType']]"
		[Register (".ctor", "(Ljava/lang/String;ILorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;)V", "")]
		public unsafe TagInfo (string p0, int p1, global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			var native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;ILorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;ILorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of getDescription. It is created on first
		/// request and reused afterwards.
		/// </summary>
		static Delegate? cb_getDescription;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Description. The runtime calls it when it registers
		/// native methods for a managed subclass that overrides Description. CreateDelegate wraps
		/// n_GetDescription so that a managed exception is passed to Java and does not cross the
		/// native frame.
		/// </summary>
		static Delegate GetGetDescriptionHandler ()
		{
			if (cb_getDescription == null)
				cb_getDescription = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDescription);
			return cb_getDescription;
		}

		/// <summary>
		/// Runs when Java calls getDescription on an object whose managed type overrides
		/// Description. It finds the managed peer and reads the virtual property, so the override
		/// runs.
		/// </summary>
		static IntPtr n_GetDescription (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference belongs to the calling Java frame.
			// Taking it over would free a reference that Java still owns.
			var __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed result is copied into a new Java String, and the local reference to it
			// becomes the return value for Java.
			return JNIEnv.NewString (__this.Description);
		}
#pragma warning restore 0169

		/// <summary>
		/// The get calls Java's getDescription each time; nothing is cached. A managed subclass can
		/// override it and is then also reached from Java through n_GetDescription.
		/// </summary>
		public virtual unsafe string? Description {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.constants']/class[@name='TagInfo']/method[@name='getDescription' and count(parameter)=0]"
			[Register ("getDescription", "()Ljava/lang/String;", "GetGetDescriptionHandler")]
			get {
				const string __id = "getDescription.()Ljava/lang/String;";
				// The peer-members helper chooses virtual or non-virtual dispatch from the runtime
				// type. A managed override that calls base therefore reaches the Java method
				// instead of looping back into itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned local reference is converted to a managed string and released. A
				// Java null comes back as null, which matches the string? type.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The same callback pattern as getDescription, for isDate. Boolean results need no
		/// reference handling in either direction.
		/// </summary>
		static Delegate? cb_isDate;
#pragma warning disable 0169
		static Delegate GetIsDateHandler ()
		{
			if (cb_isDate == null)
				cb_isDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsDate);
			return cb_isDate;
		}

		/// <summary>
		/// Called from Java for managed overrides of IsDate. The bool from the property is returned
		/// directly as a JNI boolean.
		/// </summary>
		static bool n_IsDate (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsDate;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java's isDate on every read. The "()Z" descriptor means no arguments and a boolean
		/// result, which matches InvokeVirtualBooleanMethod.
		/// </summary>
		public virtual unsafe bool IsDate {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.constants']/class[@name='TagInfo']/method[@name='isDate' and count(parameter)=0]"
			[Register ("isDate", "()Z", "GetIsDateHandler")]
			get {
				const string __id = "isDate.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for isOffset, created lazily by GetIsOffsetHandler just like the isDate
		/// one.
		/// </summary>
		static Delegate? cb_isOffset;
#pragma warning disable 0169
		static Delegate GetIsOffsetHandler ()
		{
			if (cb_isOffset == null)
				cb_isOffset = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsOffset);
			return cb_isOffset;
		}

		static bool n_IsOffset (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsOffset;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java's isOffset on every read. Overriding it in a managed subclass also changes
		/// what Java sees, through n_IsOffset.
		/// </summary>
		public virtual unsafe bool IsOffset {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.constants']/class[@name='TagInfo']/method[@name='isOffset' and count(parameter)=0]"
			[Register ("isOffset", "()Z", "GetIsOffsetHandler")]
			get {
				const string __id = "isOffset.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for isText, created lazily by GetIsTextHandler.
		/// </summary>
		static Delegate? cb_isText;
#pragma warning disable 0169
		static Delegate GetIsTextHandler ()
		{
			if (cb_isText == null)
				cb_isText = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsText);
			return cb_isText;
		}

		static bool n_IsText (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsText;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java's isText on every read, using the same virtual-dispatch rule as the other
		/// boolean properties.
		/// </summary>
		public virtual unsafe bool IsText {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.constants']/class[@name='TagInfo']/method[@name='isText' and count(parameter)=0]"
			[Register ("isText", "()Z", "GetIsTextHandler")]
			get {
				const string __id = "isText.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for isUnknown, created lazily by GetIsUnknownHandler.
		/// </summary>
		static Delegate? cb_isUnknown;
#pragma warning disable 0169
		static Delegate GetIsUnknownHandler ()
		{
			if (cb_isUnknown == null)
				cb_isUnknown = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUnknown);
			return cb_isUnknown;
		}

		static bool n_IsUnknown (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsUnknown;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java's isUnknown on every read. Like IsDate, IsOffset and IsText it returns the
		/// Java boolean unchanged.
		/// </summary>
		public virtual unsafe bool IsUnknown {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.constants']/class[@name='TagInfo']/method[@name='isUnknown' and count(parameter)=0]"
			[Register ("isUnknown", "()Z", "GetIsUnknownHandler")]
			get {
				const string __id = "isUnknown.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for encodeValue. The long name is built from the Java parameter types so
		/// that overloads with the same method name would not collide.
		/// </summary>
		static Delegate? cb_encodeValue_Lorg_apache_sanselan_formats_tiff_fieldtypes_FieldType_Ljava_lang_Object_I;
#pragma warning disable 0169
		static Delegate GetEncodeValue_Lorg_apache_sanselan_formats_tiff_fieldtypes_FieldType_Ljava_lang_Object_IHandler ()
		{
			if (cb_encodeValue_Lorg_apache_sanselan_formats_tiff_fieldtypes_FieldType_Ljava_lang_Object_I == null)
				cb_encodeValue_Lorg_apache_sanselan_formats_tiff_fieldtypes_FieldType_Ljava_lang_Object_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_L) n_EncodeValue_Lorg_apache_sanselan_formats_tiff_fieldtypes_FieldType_Ljava_lang_Object_I);
			return cb_encodeValue_Lorg_apache_sanselan_formats_tiff_fieldtypes_FieldType_Ljava_lang_Object_I;
		}

		/// <summary>
		/// Java-to-managed path for encodeValue. The two object arguments are wrapped without
		/// taking ownership, and the int is passed through. The managed override's byte[] is then
		/// copied into a new Java byte array for the return.
		/// </summary>
		static IntPtr n_EncodeValue_Lorg_apache_sanselan_formats_tiff_fieldtypes_FieldType_Ljava_lang_Object_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetObject with DoNotTransfer wraps the caller's references without deleting them.
			// The "!" adds no null check, so a null from Java reaches the override as null.
			var p0 = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			var __ret = JNIEnv.NewArray (__this.EncodeValue (p0, p1, p2));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.constants']/class[@name='TagInfo']/method[@name='encodeValue' and count(parameter)=3 and parameter[1][@type='org.apache.sanselan.formats.tiff.fieldtypes.FieldType'] and parameter[2][@type='java.lang.Object'] and parameter[3][@type='int']]"
		[Register ("encodeValue", "(Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;Ljava/lang/Object;I)[B", "GetEncodeValue_Lorg_apache_sanselan_formats_tiff_fieldtypes_FieldType_Ljava_lang_Object_IHandler")]
		public virtual unsafe byte[] EncodeValue (global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType? p0, global::Java.Lang.Object? p1, int p2)
		{
			// The descriptor lists FieldType, Object and int and returns "[B", a Java byte array.
			// The three argument slots below must follow that order.
			const string __id = "encodeValue.(Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;Ljava/lang/Object;I)[B";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Null arguments become null Java references. Neither argument is converted or
				// copied, so the Java method sees the same objects that the managed wrappers refer
				// to.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetArray copies the Java byte array into a new managed byte[] and releases the
				// local reference. The result is a copy, and changing it does not affect Java.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// p0 and p1 were passed only as raw handles, so they are kept alive until the Java
				// call has returned.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached delegate for getValue, created on first request by its handler.
		/// </summary>
		static Delegate? cb_getValue_Lorg_apache_sanselan_formats_tiff_TiffField_;
#pragma warning disable 0169
		static Delegate GetGetValue_Lorg_apache_sanselan_formats_tiff_TiffField_Handler ()
		{
			if (cb_getValue_Lorg_apache_sanselan_formats_tiff_TiffField_ == null)
				cb_getValue_Lorg_apache_sanselan_formats_tiff_TiffField_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetValue_Lorg_apache_sanselan_formats_tiff_TiffField_);
			return cb_getValue_Lorg_apache_sanselan_formats_tiff_TiffField_;
		}

		/// <summary>
		/// Runs when Java calls getValue on an object with a managed override. The TiffField is
		/// wrapped without ownership, and the override's result goes back as a new local reference.
		/// </summary>
		static IntPtr n_GetValue_Lorg_apache_sanselan_formats_tiff_TiffField_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffField> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle creates the local reference that Java receives as the return value,
			// so the managed result keeps its own reference.
			return JNIEnv.ToLocalJniHandle (__this.GetValue (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.constants']/class[@name='TagInfo']/method[@name='getValue' and count(parameter)=1 and parameter[1][@type='org.apache.sanselan.formats.tiff.TiffField']]"
		[Register ("getValue", "(Lorg/apache/sanselan/formats/tiff/TiffField;)Ljava/lang/Object;", "GetGetValue_Lorg_apache_sanselan_formats_tiff_TiffField_Handler")]
		public virtual unsafe global::Java.Lang.Object? GetValue (global::Org.Apache.Sanselan.Formats.Tiff.TiffField? p0)
		{
			// Takes one TiffField and returns a java.lang.Object, as the descriptor shows. The
			// caller must cast the result to a more specific wrapper type itself.
			const string __id = "getValue.(Lorg/apache/sanselan/formats/tiff/TiffField;)Ljava/lang/Object;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned reference is wrapped and its ownership is taken. A Java null yields
				// null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Holds values that the Java class TagInfo exposes as constants. Numbers and strings are
		/// C# consts and cost no JNI call. The object-valued properties read a Java static field
		/// through TagInfo._members on every access and return a new wrapper each time.
		/// </summary>
		public static class InterfaceConsts {
			
			/// <summary>
			/// Several of these ints share a value: Dir0 and Root are 0; Dir1, Sub and Sub0 are 1;
			/// Dir2, Sub1 and Thumbnail are 2; Dir3 and Sub2 are 3. A value alone cannot tell them
			/// apart, and a switch with two of them as case labels will not compile.
			/// </summary>
			[Register ("DIRECTORY_TYPE_DIR_0")]
			public const int DirectoryTypeDir0 = (int) 0;

			[Register ("DIRECTORY_TYPE_DIR_1")]
			public const int DirectoryTypeDir1 = (int) 1;

			[Register ("DIRECTORY_TYPE_DIR_2")]
			public const int DirectoryTypeDir2 = (int) 2;

			[Register ("DIRECTORY_TYPE_DIR_3")]
			public const int DirectoryTypeDir3 = (int) 3;

			[Register ("DIRECTORY_TYPE_DIR_4")]
			public const int DirectoryTypeDir4 = (int) 4;

			/// <summary>
			/// These directory kinds use negative values, from -2 to -5, with Unknown at -1. They
			/// cannot clash with the zero-based numbered directories above.
			/// </summary>
			[Register ("DIRECTORY_TYPE_EXIF")]
			public const int DirectoryTypeExif = (int) -2;

			[Register ("DIRECTORY_TYPE_GPS")]
			public const int DirectoryTypeGps = (int) -3;

			[Register ("DIRECTORY_TYPE_INTEROPERABILITY")]
			public const int DirectoryTypeInteroperability = (int) -4;

			[Register ("DIRECTORY_TYPE_MAKER_NOTES")]
			public const int DirectoryTypeMakerNotes = (int) -5;

			[Register ("DIRECTORY_TYPE_ROOT")]
			public const int DirectoryTypeRoot = (int) 0;

			[Register ("DIRECTORY_TYPE_SUB")]
			public const int DirectoryTypeSub = (int) 1;

			[Register ("DIRECTORY_TYPE_SUB0")]
			public const int DirectoryTypeSub0 = (int) 1;

			[Register ("DIRECTORY_TYPE_SUB1")]
			public const int DirectoryTypeSub1 = (int) 2;

			[Register ("DIRECTORY_TYPE_SUB2")]
			public const int DirectoryTypeSub2 = (int) 3;

			[Register ("DIRECTORY_TYPE_THUMBNAIL")]
			public const int DirectoryTypeThumbnail = (int) 2;

			[Register ("DIRECTORY_TYPE_UNKNOWN")]
			public const int DirectoryTypeUnknown = (int) -1;

			/// <summary>
			/// Reads the Java static array EXIF_DIRECTORIES each time. The returned list wraps a
			/// freshly fetched array reference and is not cached here.
			/// </summary>
			[Register ("EXIF_DIRECTORIES")]
			public static System.Collections.Generic.IList<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> ExifDirectories {
				get {
					return Android.Runtime.JavaArray<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType>.FromJniHandle (TagInfo._members.StaticFields.GetObjectValue ("EXIF_DIRECTORIES.[Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Each of these properties returns a wrapper over the Java static ExifDirectoryType
			/// object of the same name. Two reads give separate managed objects, even though they
			/// may wrap the same Java instance.
			/// </summary>
			[Register ("EXIF_DIRECTORY_EXIF_IFD")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType ExifDirectoryExifIfd {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (TagInfo._members.StaticFields.GetObjectValue ("EXIF_DIRECTORY_EXIF_IFD.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[Register ("EXIF_DIRECTORY_GPS")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType ExifDirectoryGps {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (TagInfo._members.StaticFields.GetObjectValue ("EXIF_DIRECTORY_GPS.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[Register ("EXIF_DIRECTORY_IFD0")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType ExifDirectoryIfd0 {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (TagInfo._members.StaticFields.GetObjectValue ("EXIF_DIRECTORY_IFD0.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[Register ("EXIF_DIRECTORY_IFD1")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType ExifDirectoryIfd1 {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (TagInfo._members.StaticFields.GetObjectValue ("EXIF_DIRECTORY_IFD1.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[Register ("EXIF_DIRECTORY_IFD2")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType ExifDirectoryIfd2 {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (TagInfo._members.StaticFields.GetObjectValue ("EXIF_DIRECTORY_IFD2.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[Register ("EXIF_DIRECTORY_IFD3")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType ExifDirectoryIfd3 {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (TagInfo._members.StaticFields.GetObjectValue ("EXIF_DIRECTORY_IFD3.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[Register ("EXIF_DIRECTORY_INTEROP_IFD")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType ExifDirectoryInteropIfd {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (TagInfo._members.StaticFields.GetObjectValue ("EXIF_DIRECTORY_INTEROP_IFD.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[Register ("EXIF_DIRECTORY_MAKER_NOTES")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType ExifDirectoryMakerNotes {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (TagInfo._members.StaticFields.GetObjectValue ("EXIF_DIRECTORY_MAKER_NOTES.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[Register ("EXIF_DIRECTORY_SUB_IFD")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType ExifDirectorySubIfd {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (TagInfo._members.StaticFields.GetObjectValue ("EXIF_DIRECTORY_SUB_IFD.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[Register ("EXIF_DIRECTORY_SUB_IFD1")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType ExifDirectorySubIfd1 {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (TagInfo._members.StaticFields.GetObjectValue ("EXIF_DIRECTORY_SUB_IFD1.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[Register ("EXIF_DIRECTORY_SUB_IFD2")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType ExifDirectorySubIfd2 {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (TagInfo._members.StaticFields.GetObjectValue ("EXIF_DIRECTORY_SUB_IFD2.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[Register ("EXIF_DIRECTORY_UNKNOWN")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType ExifDirectoryUnknown {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (TagInfo._members.StaticFields.GetObjectValue ("EXIF_DIRECTORY_UNKNOWN.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// The TIFF_DIRECTORY_* fields are read through the same TagInfo._members table as the
			/// EXIF_DIRECTORY_* ones and share their ExifDirectoryType type.
			/// </summary>
			[Register ("TIFF_DIRECTORY_IFD0")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType TiffDirectoryIfd0 {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (TagInfo._members.StaticFields.GetObjectValue ("TIFF_DIRECTORY_IFD0.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[Register ("TIFF_DIRECTORY_IFD1")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType TiffDirectoryIfd1 {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (TagInfo._members.StaticFields.GetObjectValue ("TIFF_DIRECTORY_IFD1.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[Register ("TIFF_DIRECTORY_IFD2")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType TiffDirectoryIfd2 {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (TagInfo._members.StaticFields.GetObjectValue ("TIFF_DIRECTORY_IFD2.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[Register ("TIFF_DIRECTORY_IFD3")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType TiffDirectoryIfd3 {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (TagInfo._members.StaticFields.GetObjectValue ("TIFF_DIRECTORY_IFD3.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[Register ("TIFF_DIRECTORY_ROOT")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType TiffDirectoryRoot {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (TagInfo._members.StaticFields.GetObjectValue ("TIFF_DIRECTORY_ROOT.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// String consts are copied into any code that uses them, so changing the Java-side
			/// value would not affect callers until they are recompiled against an updated value
			/// here.
			/// </summary>
			[Register ("BUFFERED_IMAGE_FACTORY")]
			public const string BufferedImageFactory = (string) "BUFFERED_IMAGE_FACTORY";

			/// <summary>
			/// FIELD_TYPES and the other FieldType arrays below are read anew on each access and
			/// wrapped as lists of FieldType.
			/// </summary>
			[Register ("FIELD_TYPES")]
			public static System.Collections.Generic.IList<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType> FieldTypes {
				get {
					return Android.Runtime.JavaArray<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType>.FromJniHandle (TagInfo._members.StaticFields.GetObjectValue ("FIELD_TYPES.[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("FIELD_TYPE_ANY")]
			public static System.Collections.Generic.IList<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType> FieldTypeAny {
				get {
					return Android.Runtime.JavaArray<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType>.FromJniHandle (TagInfo._members.StaticFields.GetObjectValue ("FIELD_TYPE_ANY.[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Some field-type properties use a specific subclass (ASCII, Byte, Long, Rational,
			/// Short), while the rest use the base FieldType. The managed type follows the declared
			/// Java field type in the descriptor.
			/// </summary>
			[Register ("FIELD_TYPE_ASCII")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldTypeASCII FieldTypeAscii {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldTypeASCII> (TagInfo._members.StaticFields.GetObjectValue ("FIELD_TYPE_ASCII.Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldTypeASCII;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[Register ("FIELD_TYPE_BYTE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldTypeByte FieldTypeByte {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldTypeByte> (TagInfo._members.StaticFields.GetObjectValue ("FIELD_TYPE_BYTE.Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldTypeByte;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// The FIELD_TYPE_DESCRIPTION_* values are arrays of FieldType, not single objects.
			/// They are read through JavaArray in the same way as FIELD_TYPES.
			/// </summary>
			[Register ("FIELD_TYPE_DESCRIPTION_ANY")]
			public static System.Collections.Generic.IList<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType> FieldTypeDescriptionAny {
				get {
					return Android.Runtime.JavaArray<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType>.FromJniHandle (TagInfo._members.StaticFields.GetObjectValue ("FIELD_TYPE_DESCRIPTION_ANY.[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("FIELD_TYPE_DESCRIPTION_ASCII")]
			public static System.Collections.Generic.IList<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType> FieldTypeDescriptionAscii {
				get {
					return Android.Runtime.JavaArray<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType>.FromJniHandle (TagInfo._members.StaticFields.GetObjectValue ("FIELD_TYPE_DESCRIPTION_ASCII.[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("FIELD_TYPE_DESCRIPTION_BYTE")]
			public static System.Collections.Generic.IList<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType> FieldTypeDescriptionByte {
				get {
					return Android.Runtime.JavaArray<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType>.FromJniHandle (TagInfo._members.StaticFields.GetObjectValue ("FIELD_TYPE_DESCRIPTION_BYTE.[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("FIELD_TYPE_DESCRIPTION_BYTE_OR_SHORT")]
			public static System.Collections.Generic.IList<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType> FieldTypeDescriptionByteOrShort {
				get {
					return Android.Runtime.JavaArray<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType>.FromJniHandle (TagInfo._members.StaticFields.GetObjectValue ("FIELD_TYPE_DESCRIPTION_BYTE_OR_SHORT.[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("FIELD_TYPE_DESCRIPTION_LONG")]
			public static System.Collections.Generic.IList<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType> FieldTypeDescriptionLong {
				get {
					return Android.Runtime.JavaArray<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType>.FromJniHandle (TagInfo._members.StaticFields.GetObjectValue ("FIELD_TYPE_DESCRIPTION_LONG.[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("FIELD_TYPE_DESCRIPTION_LONG_OR_SHORT")]
			public static System.Collections.Generic.IList<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType> FieldTypeDescriptionLongOrShort {
				get {
					return Android.Runtime.JavaArray<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType>.FromJniHandle (TagInfo._members.StaticFields.GetObjectValue ("FIELD_TYPE_DESCRIPTION_LONG_OR_SHORT.[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("FIELD_TYPE_DESCRIPTION_RATIONAL")]
			public static System.Collections.Generic.IList<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType> FieldTypeDescriptionRational {
				get {
					return Android.Runtime.JavaArray<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType>.FromJniHandle (TagInfo._members.StaticFields.GetObjectValue ("FIELD_TYPE_DESCRIPTION_RATIONAL.[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("FIELD_TYPE_DESCRIPTION_SHORT")]
			public static System.Collections.Generic.IList<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType> FieldTypeDescriptionShort {
				get {
					return Android.Runtime.JavaArray<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType>.FromJniHandle (TagInfo._members.StaticFields.GetObjectValue ("FIELD_TYPE_DESCRIPTION_SHORT.[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("FIELD_TYPE_DESCRIPTION_SHORT_OR_LONG")]
			public static System.Collections.Generic.IList<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType> FieldTypeDescriptionShortOrLong {
				get {
					return Android.Runtime.JavaArray<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType>.FromJniHandle (TagInfo._members.StaticFields.GetObjectValue ("FIELD_TYPE_DESCRIPTION_SHORT_OR_LONG.[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("FIELD_TYPE_DESCRIPTION_UNKNOWN")]
			public static System.Collections.Generic.IList<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType> FieldTypeDescriptionUnknown {
				get {
					return Android.Runtime.JavaArray<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType>.FromJniHandle (TagInfo._members.StaticFields.GetObjectValue ("FIELD_TYPE_DESCRIPTION_UNKNOWN.[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Declared as the base FieldType, so GetObject builds a FieldType wrapper even when
			/// the Java object belongs to a subclass.
			/// </summary>
			[Register ("FIELD_TYPE_DOUBLE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType FieldTypeDouble {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType> (TagInfo._members.StaticFields.GetObjectValue ("FIELD_TYPE_DOUBLE.Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[Register ("FIELD_TYPE_FLOAT")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType FieldTypeFloat {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType> (TagInfo._members.StaticFields.GetObjectValue ("FIELD_TYPE_FLOAT.Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[Register ("FIELD_TYPE_LONG")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldTypeLong FieldTypeLong {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldTypeLong> (TagInfo._members.StaticFields.GetObjectValue ("FIELD_TYPE_LONG.Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldTypeLong;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[Register ("FIELD_TYPE_RATIONAL")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldTypeRational FieldTypeRational {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldTypeRational> (TagInfo._members.StaticFields.GetObjectValue ("FIELD_TYPE_RATIONAL.Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldTypeRational;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[Register ("FIELD_TYPE_SBYTE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType FieldTypeSbyte {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType> (TagInfo._members.StaticFields.GetObjectValue ("FIELD_TYPE_SBYTE.Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[Register ("FIELD_TYPE_SHORT")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldTypeShort FieldTypeShort {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldTypeShort> (TagInfo._members.StaticFields.GetObjectValue ("FIELD_TYPE_SHORT.Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldTypeShort;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[Register ("FIELD_TYPE_SLONG")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType FieldTypeSlong {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType> (TagInfo._members.StaticFields.GetObjectValue ("FIELD_TYPE_SLONG.Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[Register ("FIELD_TYPE_SRATIONAL")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType FieldTypeSrational {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType> (TagInfo._members.StaticFields.GetObjectValue ("FIELD_TYPE_SRATIONAL.Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[Register ("FIELD_TYPE_SSHORT")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType FieldTypeSshort {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType> (TagInfo._members.StaticFields.GetObjectValue ("FIELD_TYPE_SSHORT.Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[Register ("FIELD_TYPE_UNDEFINED")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType FieldTypeUndefined {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType> (TagInfo._members.StaticFields.GetObjectValue ("FIELD_TYPE_UNDEFINED.Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[Register ("FIELD_TYPE_UNKNOWN")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType FieldTypeUnknown {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType> (TagInfo._members.StaticFields.GetObjectValue ("FIELD_TYPE_UNKNOWN.Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Plain string keys whose text matches the constant name without its prefix. Being
			/// consts, they need no JNI access.
			/// </summary>
			[Register ("PARAM_KEY_COMPRESSION")]
			public const string ParamKeyCompression = (string) "COMPRESSION";

			[Register ("PARAM_KEY_FILENAME")]
			public const string ParamKeyFilename = (string) "FILENAME";

			[Register ("PARAM_KEY_FORMAT")]
			public const string ParamKeyFormat = (string) "FORMAT";

			[Register ("PARAM_KEY_READ_THUMBNAILS")]
			public const string ParamKeyReadThumbnails = (string) "READ_THUMBNAILS";

			[Register ("PARAM_KEY_STRICT")]
			public const string ParamKeyStrict = (string) "STRICT";

			[Register ("PARAM_KEY_VERBOSE")]
			public const string ParamKeyVerbose = (string) "VERBOSE";

			[Register ("PARAM_KEY_XMP_XML")]
			public const string ParamKeyXmpXml = (string) "XMP_XML";
		}

		/// <summary>
		/// Binds the nested Java class TagInfo$Date. It inherits every TagInfo member, but its own
		/// _members table makes construction and peer lookup target the nested Java class.
		/// </summary>
		[global::Android.Runtime.Register ("org/apache/sanselan/formats/tiff/constants/TagInfo$Date", DoNotGenerateAcw=true)]
		public class Date : global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo {

			/// <summary>
			/// "new" hides TagInfo.class_ref, so code inside Date that uses class_ref gets the
			/// handle of TagInfo$Date and not of TagInfo.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Overriding with Date's own table directs base-class helpers that use JniPeerMembers
			/// to the TagInfo$Date class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Protected, so a managed subclass of Date can also be wrapped around an existing Java
			/// reference.
			/// </summary>
			protected Date (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.constants']/class[@name='TagInfo.Date']/constructor[@name='TagInfo.Date' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='org.apache.sanselan.formats.tiff.fieldtypes.FieldType'] and parameter[4][@type='int']]"
			[Register (".ctor", "(Ljava/lang/String;ILorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;I)V", "")]
			public unsafe Date (string p0, int p1, global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType p2, int p3)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same early return as the TagInfo constructors: a Java instance that is already
				// attached is kept and not created a second time.
				if (Handle != IntPtr.Zero)
					return;

				var native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
					__args [3] = new JniArgumentValue (p3);
					// Uses the "_members" of Date, because inside this class the name resolves to
					// the nested field declared below. The call therefore creates a TagInfo$Date
					// and not a plain TagInfo.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;ILorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;I)V", this.GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;ILorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;I)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
					GC.KeepAlive (p2);
				}
			}

			/// <summary>
			/// Declared after the constructor but initialized with the other static fields, before
			/// the first instance is built. It resolves the Java class TagInfo$Date.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members =
				new global::Android.Runtime.XAPeerMembers ("org/apache/sanselan/formats/tiff/constants/TagInfo$Date", typeof (global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo.Date));
		}

		/// <summary>
		/// Binds TagInfo$Offset. It offers three constructors (single FieldType with four or five
		/// arguments, and a FieldType array with five) and stays open to managed subclassing.
		/// </summary>
		[global::Android.Runtime.Register ("org/apache/sanselan/formats/tiff/constants/TagInfo$Offset", DoNotGenerateAcw=true)]
		public class Offset : global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo {

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java Offset reference; this is the path the runtime uses for
			/// objects that Java returns.
			/// </summary>
			protected Offset (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.constants']/class[@name='TagInfo.Offset']/constructor[@name='TagInfo.Offset' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='org.apache.sanselan.formats.tiff.fieldtypes.FieldType'] and parameter[4][@type='int']]"
			[Register (".ctor", "(Ljava/lang/String;ILorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;I)V", "")]
			public unsafe Offset (string p0, int p1, global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType p2, int p3)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				var native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
					__args [3] = new JniArgumentValue (p3);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;ILorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;I)V", this.GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;ILorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;I)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
					GC.KeepAlive (p2);
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.constants']/class[@name='TagInfo.Offset']/constructor[@name='TagInfo.Offset' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='org.apache.sanselan.formats.tiff.fieldtypes.FieldType'] and parameter[4][@type='int'] and parameter[5][@type='org.apache.sanselan.formats.tiff.constants.TiffDirectoryConstants.ExifDirectoryType']]"
			[Register (".ctor", "(Ljava/lang/String;ILorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;ILorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;)V", "")]
			public unsafe Offset (string p0, int p1, global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType p2, int p3, global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType p4)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Five-argument form with a single FieldType. p2 and p4 are passed as raw handles
				// and kept alive in the finally block.
				if (Handle != IntPtr.Zero)
					return;

				var native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [5];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
					__args [3] = new JniArgumentValue (p3);
					__args [4] = new JniArgumentValue ((p4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;ILorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;ILorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;)V", this.GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;ILorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;ILorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
					GC.KeepAlive (p2);
					GC.KeepAlive (p4);
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.constants']/class[@name='TagInfo.Offset']/constructor[@name='TagInfo.Offset' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='org.apache.sanselan.formats.tiff.fieldtypes.FieldType[]'] and parameter[4][@type='int'] and parameter[5][@type='org.apache.sanselan.formats.tiff.constants.TiffDirectoryConstants.ExifDirectoryType']]"
			[Register (".ctor", "(Ljava/lang/String;I[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;ILorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;)V", "")]
			public unsafe Offset (string p0, int p1, global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType[] p2, int p3, global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType p4)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Array form. The FieldType array is copied into Java before the call and copied
				// back into p2 afterwards when p2 is not null.
				if (Handle != IntPtr.Zero)
					return;

				var native_p0 = JNIEnv.NewString (p0);
				var native_p2 = JNIEnv.NewArray (p2);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [5];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					__args [2] = new JniArgumentValue (native_p2);
					__args [3] = new JniArgumentValue (p3);
					__args [4] = new JniArgumentValue ((p4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;I[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;ILorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;)V", this.GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;I[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;ILorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
					if (p2 != null) {
						JNIEnv.CopyArray (native_p2, p2);
						JNIEnv.DeleteLocalRef (native_p2);
					}
					GC.KeepAlive (p2);
					GC.KeepAlive (p4);
				}
			}

			/// <summary>
			/// JNI table for TagInfo$Offset. It hides TagInfo._members for every use inside Offset.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members =
				new global::Android.Runtime.XAPeerMembers ("org/apache/sanselan/formats/tiff/constants/TagInfo$Offset", typeof (global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo.Offset));
		}

		/// <summary>
		/// Binds TagInfo$Text. The class is sealed, so no managed subclass can change how IsText or
		/// the other virtual members are dispatched for it.
		/// </summary>
		[global::Android.Runtime.Register ("org/apache/sanselan/formats/tiff/constants/TagInfo$Text", DoNotGenerateAcw=true)]
		public sealed class Text : global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo {

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, because a sealed class needs this wrap-existing-reference constructor only
			/// for the runtime and the assembly itself.
			/// </summary>
			internal Text (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.constants']/class[@name='TagInfo.Text']/constructor[@name='TagInfo.Text' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='org.apache.sanselan.formats.tiff.fieldtypes.FieldType'] and parameter[4][@type='int'] and parameter[5][@type='org.apache.sanselan.formats.tiff.constants.TiffDirectoryConstants.ExifDirectoryType']]"
			[Register (".ctor", "(Ljava/lang/String;ILorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;ILorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;)V", "")]
			public unsafe Text (string p0, int p1, global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType p2, int p3, global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType p4)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The same construction sequence as the TagInfo five-argument overload, but it
				// creates a TagInfo$Text through Text's own _members.
				if (Handle != IntPtr.Zero)
					return;

				var native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [5];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
					__args [3] = new JniArgumentValue (p3);
					__args [4] = new JniArgumentValue ((p4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;ILorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;ILorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;)V", this.GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;ILorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;ILorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
					GC.KeepAlive (p2);
					GC.KeepAlive (p4);
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.constants']/class[@name='TagInfo.Text']/constructor[@name='TagInfo.Text' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='org.apache.sanselan.formats.tiff.fieldtypes.FieldType[]'] and parameter[4][@type='int'] and parameter[5][@type='org.apache.sanselan.formats.tiff.constants.TiffDirectoryConstants.ExifDirectoryType']]"
			[Register (".ctor", "(Ljava/lang/String;I[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;ILorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;)V", "")]
			public unsafe Text (string p0, int p1, global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType[] p2, int p3, global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType p4)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Array overload of Text. It copies the array back into p2 after the Java
				// constructor returns.
				if (Handle != IntPtr.Zero)
					return;

				var native_p0 = JNIEnv.NewString (p0);
				var native_p2 = JNIEnv.NewArray (p2);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [5];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					__args [2] = new JniArgumentValue (native_p2);
					__args [3] = new JniArgumentValue (p3);
					__args [4] = new JniArgumentValue ((p4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;I[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;ILorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;)V", this.GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;I[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;ILorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
					if (p2 != null) {
						JNIEnv.CopyArray (native_p2, p2);
						JNIEnv.DeleteLocalRef (native_p2);
					}
					GC.KeepAlive (p2);
					GC.KeepAlive (p4);
				}
			}

			/// <summary>
			/// JNI table for TagInfo$Text. The nested TextEncoding declares its own table, so that
			/// class does not use this one.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members =
				new global::Android.Runtime.XAPeerMembers ("org/apache/sanselan/formats/tiff/constants/TagInfo$Text", typeof (global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo.Text));

			/// <summary>
			/// Binds TagInfo$Text$TextEncoding, which derives from java.lang.Object and not from
			/// TagInfo. It holds a byte prefix and an encoding name, both as Java fields.
			/// </summary>
			[global::Android.Runtime.Register ("org/apache/sanselan/formats/tiff/constants/TagInfo$Text$TextEncoding", DoNotGenerateAcw=true)]
			public sealed class TextEncoding : global::Java.Lang.Object {
				/// <summary>
				/// Reads or writes the Java String field encodingName on each access. The setter
				/// creates a temporary Java String and deletes its local reference afterwards.
				/// </summary>
				[Register ("encodingName")]
				public string EncodingName {
					get {
						return Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("encodingName.Ljava/lang/String;", this).Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
					}
					set {
						var __v = Android.Runtime.JNIEnv.NewString (value);
						try {
							_members.InstanceFields.SetValue ("encodingName.Ljava/lang/String;", this, new Java.Interop.JniObjectReference (__v));
						} finally {
							Android.Runtime.JNIEnv.DeleteLocalRef (__v);
						}
					}
				}

				/// <summary>
				/// Mirrors the Java byte[] field prefix. Each read fetches the current array
				/// reference and wraps it as a list of bytes.
				/// </summary>
				[Register ("prefix")]
				public System.Collections.Generic.IList<byte> Prefix {
					get {
						return Android.Runtime.JavaArray<byte>.FromJniHandle (_members.InstanceFields.GetObjectValue ("prefix.[B", this).Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
					}
					set {
						// The managed byte list is turned into a new Java byte array that is
						// stored in the field. Only the temporary local reference is deleted.
						var __v = Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
						try {
							_members.InstanceFields.SetValue ("prefix.[B", this, new Java.Interop.JniObjectReference (__v));
						} finally {
							Android.Runtime.JNIEnv.DeleteLocalRef (__v);
						}
					}
				}
				
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Internal wrap-existing-reference constructor, used by the runtime when Java
				/// hands back a TextEncoding.
				/// </summary>
				internal TextEncoding (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
				/// <summary>
				/// The descriptor "([BLjava/lang/String;)V" means a byte array followed by a
				/// String. The argument block below fills its two slots in that order.
				/// </summary>
				[Register (".ctor", "([BLjava/lang/String;)V", "")]
				public unsafe TextEncoding (byte[] p0, string p1)
					: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					if (Handle != IntPtr.Zero)
						return;

					// The managed byte[] is copied into a new Java byte array before the call.
					// Java therefore works on that copy and not on p0 directly.
					var native_p0 = JNIEnv.NewArray (p0);
					var native_p1 = JNIEnv.NewString (p1);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [2];
						__args [0] = new JniArgumentValue (native_p0);
						__args [1] = new JniArgumentValue (native_p1);
						var __r = _members.InstanceMethods.StartCreateInstance ("([BLjava/lang/String;)V", this.GetType (), __args);
						SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance ("([BLjava/lang/String;)V", this, __args);
					} finally {
						// After construction the contents of the Java array are copied back into
						// p0, so any bytes the Java constructor changed become visible to the
						// caller. The step is skipped when p0 is null.
						if (p0 != null) {
							JNIEnv.CopyArray (native_p0, p0);
							JNIEnv.DeleteLocalRef (native_p0);
						}
						JNIEnv.DeleteLocalRef (native_p1);
						GC.KeepAlive (p0);
					}
				}

				/// <summary>
				/// JNI table for the doubly nested Java class, whose name joins the levels with
				/// "$": TagInfo$Text$TextEncoding.
				/// </summary>
				static readonly global::Java.Interop.JniPeerMembers _members =
				new global::Android.Runtime.XAPeerMembers ("org/apache/sanselan/formats/tiff/constants/TagInfo$Text$TextEncoding", typeof (global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo.Text.TextEncoding));
			}

		}

		/// <summary>
		/// Binds TagInfo$Unknown, a sealed subclass with a single public constructor that takes a
		/// FieldType array.
		/// </summary>
		[global::Android.Runtime.Register ("org/apache/sanselan/formats/tiff/constants/TagInfo$Unknown", DoNotGenerateAcw=true)]
		public sealed class Unknown : global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo {

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal constructor for wrapping an existing Java Unknown reference.
			/// </summary>
			internal Unknown (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.constants']/class[@name='TagInfo.Unknown']/constructor[@name='TagInfo.Unknown' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='org.apache.sanselan.formats.tiff.fieldtypes.FieldType[]'] and parameter[4][@type='int'] and parameter[5][@type='org.apache.sanselan.formats.tiff.constants.TiffDirectoryConstants.ExifDirectoryType']]"
			[Register (".ctor", "(Ljava/lang/String;I[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;ILorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;)V", "")]
			public unsafe Unknown (string p0, int p1, global::Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType[] p2, int p3, global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType p4)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same steps as the other array constructors: convert the string and array, pass
				// raw handles, create the Java object, then copy the array back and release the
				// local references.
				if (Handle != IntPtr.Zero)
					return;

				var native_p0 = JNIEnv.NewString (p0);
				var native_p2 = JNIEnv.NewArray (p2);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [5];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					__args [2] = new JniArgumentValue (native_p2);
					__args [3] = new JniArgumentValue (p3);
					__args [4] = new JniArgumentValue ((p4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;I[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;ILorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;)V", this.GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;I[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;ILorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
					if (p2 != null) {
						JNIEnv.CopyArray (native_p2, p2);
						JNIEnv.DeleteLocalRef (native_p2);
					}
					GC.KeepAlive (p2);
					GC.KeepAlive (p4);
				}
			}

			/// <summary>
			/// JNI table for TagInfo$Unknown. It is used by the constructor above and by the
			/// overridden class_ref, JniPeerMembers and ThresholdClass members.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members =
				new global::Android.Runtime.XAPeerMembers ("org/apache/sanselan/formats/tiff/constants/TagInfo$Unknown", typeof (global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo.Unknown));
		}
	}
}
