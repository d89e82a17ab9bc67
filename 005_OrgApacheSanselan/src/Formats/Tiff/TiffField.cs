/*
 * Wraps a Java TiffField object so managed code can read and write its fields and call its methods
 * through JNI, and so Java can call back into managed subclasses that override those methods.
 * Field properties go straight to the Java instance fields by name and JNI type signature through
 * the shared _members table. Method members call the Java virtual method by a "name.signature"
 * key. For each Java-callable member there is a static n_ callback that finds the managed peer for
 * the Java this and forwards to the virtual member, plus a Get...Handler that builds the delegate
 * for that callback once and caches it in a static cb_ field; the Register attributes name those
 * handlers. Objects that come back from Java arrive as local references that the managed wrapper
 * takes over (TransferLocalRef), and local references made here for arguments are deleted in
 * finally blocks.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Sanselan.Formats.Tiff {
	/// <summary>公共对象 org.apache.sanselan.formats.tiff.TiffField</summary>
	[Register("org/apache/sanselan/formats/tiff/TiffField", DoNotGenerateAcw = true)]
	public partial class TiffField : Java.Lang.Object {
		[Register("Attribute_Tag")]
		public const string AttributeTag = "Tag";

		/// <summary>
		/// Each cb_ field starts null and is filled by its Get...Handler on the first request, then
		/// reused. The null check is not locked, so concurrent first requests may each build a
		/// delegate; whichever is stored forwards to the same static callback.
		/// </summary>
		static Delegate cb_getBytesLength;
		static Delegate cb_getDescriptionWithoutValue;
		static Delegate cb_getDoubleValue;
		static Delegate cb_getFieldTypeName;
		static Delegate cb_getIntValue;
		static Delegate cb_getIntValueOrArraySum;
		static Delegate cb_isLocalValue;
		static Delegate cb_getSortHint;
		static Delegate cb_setSortHint_I;
		static Delegate cb_getStringValue;
		static Delegate cb_getTagName;
		static Delegate cb_getValue;
		static Delegate cb_getValueDescription;
		static Delegate cb_dump;
		static Delegate cb_dump_Ljava_io_PrintWriter_;
		static Delegate cb_dump_Ljava_io_PrintWriter_Ljava_lang_String_;
		static Delegate cb_fillInValue_Lorg_apache_sanselan_common_byteSources_ByteSource_;
		static Delegate cb_getByteArrayValue;
		static Delegate cb_getDoubleArrayValue;
		static Delegate cb_getIntArrayValue;
		static Delegate cb_getOversizeValueElement;
		static Delegate cb_setOversizeValue_arrayB;

		/// <summary>
		/// Reads and writes the Java int field byteOrder directly through JNI field access, so any
		/// Java getter or setter logic for it is bypassed; the same holds for every field property
		/// below.
		/// </summary>
		[Register("byteOrder")]
		public int ByteOrder {
			get {
				return _members.InstanceFields.GetInt32Value("byteOrder.I", this);
			}
			set {
				_members.InstanceFields.SetValue("byteOrder.I", this, value);
			}
		}

		[Register("directoryType")]
		public int DirectoryType {
			get {
				return _members.InstanceFields.GetInt32Value("directoryType.I", this);
			}
			set {
				_members.InstanceFields.SetValue("directoryType.I", this, value);
			}
		}

		[Register("fieldType")]
		public Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType FieldType {
			get {
				// GetObjectValue yields a local reference; passing TransferLocalRef hands it to
				// the returned wrapper, so it is not deleted here.
				var reference = _members.InstanceFields.GetObjectValue("fieldType.Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;", this);
				return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType>(reference.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The managed wrapper is turned into a fresh local reference only for the duration
				// of the store; the finally deletes it even if SetValue throws, while the Java
				// field keeps its own reference to the object.
				IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
				try {
					_members.InstanceFields.SetValue("fieldType.Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;", this, new JniObjectReference(native_value));
				} finally {
					JNIEnv.DeleteLocalRef(native_value);
				}
			}
		}

		[Register("length")]
		public int Length {
			get {
				return _members.InstanceFields.GetInt32Value("length.I", this);
			}
			set {
				_members.InstanceFields.SetValue("length.I", this, value);
			}
		}

		/// <summary>
		/// Exposes the Java byte[] field oversizeValue as a managed list wrapper over the JNI
		/// handle taken from the field read.
		/// </summary>
		[Register("oversizeValue")]
		public IList<byte> OversizeValue {
			get {
				var reference = _members.InstanceFields.GetObjectValue("oversizeValue.[B", this);
				return JavaArray<byte>.FromJniHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The setter builds a new Java byte array from the list, stores it in the field,
				// then deletes only the local reference; the stored array stays reachable from the
				// Java object.
				IntPtr native_value = JavaArray<byte>.ToLocalJniHandle(value);
				try {
					_members.InstanceFields.SetValue("oversizeValue.[B", this, new JniObjectReference(native_value));
				} finally {
					JNIEnv.DeleteLocalRef(native_value);
				}
			}
		}

		[Register("tag")]
		public int Tag {
			get {
				return _members.InstanceFields.GetInt32Value("tag.I", this);
			}
			set {
				_members.InstanceFields.SetValue("tag.I", this, value);
			}
		}

		[Register("tagInfo")]
		public Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TagInfo {
			get {
				var reference = _members.InstanceFields.GetObjectValue("tagInfo.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;", this);
				return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(reference.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
				try {
					_members.InstanceFields.SetValue("tagInfo.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;", this, new JniObjectReference(native_value));
				} finally {
					JNIEnv.DeleteLocalRef(native_value);
				}
			}
		}

		[Register("type")]
		public int Type {
			get {
				return _members.InstanceFields.GetInt32Value("type.I", this);
			}
			set {
				_members.InstanceFields.SetValue("type.I", this, value);
			}
		}

		[Register("valueOffset")]
		public int ValueOffset {
			get {
				return _members.InstanceFields.GetInt32Value("valueOffset.I", this);
			}
			set {
				_members.InstanceFields.SetValue("valueOffset.I", this, value);
			}
		}

		/// <summary>
		/// Same byte[] field pattern as OversizeValue, for the Java field valueOffsetBytes.
		/// </summary>
		[Register("valueOffsetBytes")]
		public IList<byte> ValueOffsetBytes {
			get {
				var reference = _members.InstanceFields.GetObjectValue("valueOffsetBytes.[B", this);
				return JavaArray<byte>.FromJniHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JavaArray<byte>.ToLocalJniHandle(value);
				try {
					_members.InstanceFields.SetValue("valueOffsetBytes.[B", this, new JniObjectReference(native_value));
				} finally {
					JNIEnv.DeleteLocalRef(native_value);
				}
			}
		}

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the peer-type record in _members.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returning _members makes the base Java.Lang.Object machinery resolve fields and methods
		/// against this class's member table.
		/// </summary>
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType identify this binding's Java class and managed type to
		/// the base Java.Lang.Object machinery.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer states whether ownership of javaReference passes
		/// to this wrapper.
		/// </summary>
		protected TiffField(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
		}

		[Register(".ctor", "(IIIII[BI)V", "")]
		public unsafe TiffField(int p0, int p1, int p2, int p3, int p4, byte[] p5, int p6) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
			const string signature = "(IIIII[BI)V";

			// Returns early if the object already has a Java peer, so a second Java instance is
			// never created for the same managed object.
			if (Handle != IntPtr.Zero)
				return;

			// p5 is copied into a new Java byte array because JNI constructors take Java arrays,
			// not managed ones.
			IntPtr native_p5 = JNIEnv.NewArray(p5);
			try {
				// Seven argument slots, one per constructor parameter in signature order;
				// stackalloc keeps them off the managed heap for the call.
				JniArgumentValue* args = stackalloc JniArgumentValue[7];
				args[0] = new JniArgumentValue(p0);
				args[1] = new JniArgumentValue(p1);
				args[2] = new JniArgumentValue(p2);
				args[3] = new JniArgumentValue(p3);
				args[4] = new JniArgumentValue(p4);
				args[5] = new JniArgumentValue(native_p5);
				args[6] = new JniArgumentValue(p6);
				// StartCreateInstance allocates the Java object. The handle is bound to this
				// managed object before FinishCreateInstance runs the constructor, so the Java
				// object already has its managed peer while its constructor body executes.
				var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
				SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance(signature, this, args);
			} finally {
				// When p5 was given, the Java array's contents are copied back into it, so changes
				// the Java constructor made to the array show up in the caller's array; then the
				// local array reference is released.
				if (p5 != null) {
					JNIEnv.CopyArray(native_p5, p5);
					JNIEnv.DeleteLocalRef(native_p5);
				}
				// Keeps p5 reachable until the native work above has finished with it.
				GC.KeepAlive(p5);
			}
		}

		/// <summary>
		/// Builds the JNI callback delegate for getBytesLength on first use. _JniMarshal_PP_I takes
		/// the JNI environment and the Java this pointer and returns an int; every handler below
		/// follows this pattern, with the delegate type matching the Java signature.
		/// </summary>
		static Delegate GetGetBytesLengthHandler() {
			if (cb_getBytesLength == null)
				cb_getBytesLength = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetBytesLength));
			return cb_getBytesLength;
		}

		/// <summary>
		/// Entered when Java calls getBytesLength on an object with a managed peer. The Java this
		/// is looked up with DoNotTransfer because that reference belongs to the JNI call frame.
		/// Reading the virtual property lets a managed override supply the result.
		/// </summary>
		static int n_GetBytesLength(IntPtr jnienv, IntPtr native__this) {
			var __this = Java.Lang.Object.GetObject<TiffField>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BytesLength;
		}

		/// <summary>
		/// Calls the Java getBytesLength virtually; null arguments because the method takes none.
		/// </summary>
		public virtual unsafe int BytesLength {
			[Register("getBytesLength", "()I", "GetGetBytesLengthHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method("getBytesLength.()I", this, null);
			}
		}

		static Delegate GetGetDescriptionWithoutValueHandler() {
			if (cb_getDescriptionWithoutValue == null)
				cb_getDescriptionWithoutValue = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetDescriptionWithoutValue));
			return cb_getDescriptionWithoutValue;
		}

		/// <summary>
		/// JNIEnv.NewString turns the managed result into a new local Java string, which is
		/// returned to the Java caller.
		/// </summary>
		static IntPtr n_GetDescriptionWithoutValue(IntPtr jnienv, IntPtr native__this) {
			var __this = Java.Lang.Object.GetObject<TiffField>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString(__this.DescriptionWithoutValue);
		}

		public virtual unsafe string DescriptionWithoutValue {
			[Register("getDescriptionWithoutValue", "()Ljava/lang/String;", "GetGetDescriptionWithoutValueHandler")]
			get {
				// The returned string reference is converted with TransferLocalRef, so GetString
				// releases the local reference after reading it.
				var reference = _members.InstanceMethods.InvokeVirtualObjectMethod("getDescriptionWithoutValue.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString(reference.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetDoubleValueHandler() {
			if (cb_getDoubleValue == null)
				cb_getDoubleValue = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_D(n_GetDoubleValue));
			return cb_getDoubleValue;
		}

		/// <summary>
		/// Java double results pass through as a plain double; no handle or reference is involved.
		/// </summary>
		static double n_GetDoubleValue(IntPtr jnienv, IntPtr native__this) {
			var __this = Java.Lang.Object.GetObject<TiffField>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DoubleValue;
		}

		public virtual unsafe double DoubleValue {
			[Register("getDoubleValue", "()D", "GetGetDoubleValueHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualDoubleMethod("getDoubleValue.()D", this, null);
			}
		}

		static Delegate GetGetFieldTypeNameHandler() {
			if (cb_getFieldTypeName == null)
				cb_getFieldTypeName = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetFieldTypeName));
			return cb_getFieldTypeName;
		}

		static IntPtr n_GetFieldTypeName(IntPtr jnienv, IntPtr native__this) {
			var __this = Java.Lang.Object.GetObject<TiffField>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString(__this.FieldTypeName);
		}

		/// <summary>
		/// Same string-return pattern as DescriptionWithoutValue, for getFieldTypeName.
		/// </summary>
		public virtual unsafe string FieldTypeName {
			[Register("getFieldTypeName", "()Ljava/lang/String;", "GetGetFieldTypeNameHandler")]
			get {
				var reference = _members.InstanceMethods.InvokeVirtualObjectMethod("getFieldTypeName.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString(reference.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetIntValueHandler() {
			if (cb_getIntValue == null)
				cb_getIntValue = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetIntValue));
			return cb_getIntValue;
		}

		static int n_GetIntValue(IntPtr jnienv, IntPtr native__this) {
			var __this = Java.Lang.Object.GetObject<TiffField>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IntValue;
		}

		public virtual unsafe int IntValue {
			[Register("getIntValue", "()I", "GetGetIntValueHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method("getIntValue.()I", this, null);
			}
		}

		static Delegate GetGetIntValueOrArraySumHandler() {
			if (cb_getIntValueOrArraySum == null)
				cb_getIntValueOrArraySum = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetIntValueOrArraySum));
			return cb_getIntValueOrArraySum;
		}

		/// <summary>
		/// Forwards to the virtual IntValueOrArraySum so a managed override, when present, answers
		/// the Java call.
		/// </summary>
		static int n_GetIntValueOrArraySum(IntPtr jnienv, IntPtr native__this) {
			var __this = Java.Lang.Object.GetObject<TiffField>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IntValueOrArraySum;
		}

		/// <summary>
		/// The int result is computed entirely on the Java side by getIntValueOrArraySum.
		/// </summary>
		public virtual unsafe int IntValueOrArraySum {
			[Register("getIntValueOrArraySum", "()I", "GetGetIntValueOrArraySumHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method("getIntValueOrArraySum.()I", this, null);
			}
		}

		static Delegate GetIsLocalValueHandler() {
			if (cb_isLocalValue == null)
				cb_isLocalValue = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_IsLocalValue));
			return cb_isLocalValue;
		}

		/// <summary>
		/// The _JniMarshal_PP_Z delegate type carries the Java boolean result back across JNI.
		/// </summary>
		static bool n_IsLocalValue(IntPtr jnienv, IntPtr native__this) {
			var __this = Java.Lang.Object.GetObject<TiffField>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsLocalValue;
		}

		public virtual unsafe bool IsLocalValue {
			[Register("isLocalValue", "()Z", "GetIsLocalValueHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod("isLocalValue.()Z", this, null);
			}
		}

		static Delegate GetGetSortHintHandler() {
			if (cb_getSortHint == null)
				cb_getSortHint = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetSortHint));
			return cb_getSortHint;
		}

		static int n_GetSortHint(IntPtr jnienv, IntPtr native__this) {
			var __this = Java.Lang.Object.GetObject<TiffField>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SortHint;
		}

		/// <summary>
		/// The setter callback uses _JniMarshal_PPI_V: JNI environment, Java this and one int in,
		/// nothing returned.
		/// </summary>
		static Delegate GetSetSortHint_IHandler() {
			if (cb_setSortHint_I == null)
				cb_setSortHint_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetSortHint_I));
			return cb_setSortHint_I;
		}

		/// <summary>
		/// Assigns through the virtual SortHint property so a managed override of the setter runs,
		/// not just the Java one.
		/// </summary>
		static void n_SetSortHint_I(IntPtr jnienv, IntPtr native__this, int p0) {
			var __this = Java.Lang.Object.GetObject<TiffField>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SortHint = p0;
		}

		/// <summary>
		/// Read and written through the Java getSortHint and setSortHint methods, unlike the field
		/// properties above, so any Java-side logic in them applies.
		/// </summary>
		public virtual unsafe int SortHint {
			[Register("getSortHint", "()I", "GetGetSortHintHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method("getSortHint.()I", this, null);
			}
			[Register("setSortHint", "(I)V", "GetSetSortHint_IHandler")]
			set {
				// One argument slot holds the new int value for setSortHint.
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(value);
				_members.InstanceMethods.InvokeVirtualVoidMethod("setSortHint.(I)V", this, args);
			}
		}

		static Delegate GetGetStringValueHandler() {
			if (cb_getStringValue == null)
				cb_getStringValue = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetStringValue));
			return cb_getStringValue;
		}

		static IntPtr n_GetStringValue(IntPtr jnienv, IntPtr native__this) {
			var __this = Java.Lang.Object.GetObject<TiffField>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString(__this.StringValue);
		}

		/// <summary>
		/// Same string-return pattern as DescriptionWithoutValue, for getStringValue.
		/// </summary>
		public virtual unsafe string StringValue {
			[Register("getStringValue", "()Ljava/lang/String;", "GetGetStringValueHandler")]
			get {
				var reference = _members.InstanceMethods.InvokeVirtualObjectMethod("getStringValue.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString(reference.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetTagNameHandler() {
			if (cb_getTagName == null)
				cb_getTagName = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetTagName));
			return cb_getTagName;
		}

		static IntPtr n_GetTagName(IntPtr jnienv, IntPtr native__this) {
			var __this = Java.Lang.Object.GetObject<TiffField>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString(__this.TagName);
		}

		/// <summary>
		/// Same string-return pattern, for getTagName.
		/// </summary>
		public virtual unsafe string TagName {
			[Register("getTagName", "()Ljava/lang/String;", "GetGetTagNameHandler")]
			get {
				var reference = _members.InstanceMethods.InvokeVirtualObjectMethod("getTagName.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString(reference.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetValueHandler() {
			if (cb_getValue == null)
				cb_getValue = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetValue));
			return cb_getValue;
		}

		static IntPtr n_GetValue(IntPtr jnienv, IntPtr native__this) {
			var __this = Java.Lang.Object.GetObject<TiffField>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle converts the managed result back into a local Java reference for
			// the Java caller.
			return JNIEnv.ToLocalJniHandle(__this.Value);
		}

		/// <summary>
		/// The Java value is returned typed only as Java.Lang.Object; callers needing a specific
		/// Java type must convert it themselves.
		/// </summary>
		public virtual unsafe Java.Lang.Object Value {
			[Register("getValue", "()Ljava/lang/Object;", "GetGetValueHandler")]
			get {
				var reference = _members.InstanceMethods.InvokeVirtualObjectMethod("getValue.()Ljava/lang/Object;", this, null);
				// The local reference from the call passes to the returned wrapper via
				// TransferLocalRef.
				return Java.Lang.Object.GetObject<Java.Lang.Object>(reference.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetValueDescriptionHandler() {
			if (cb_getValueDescription == null)
				cb_getValueDescription = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetValueDescription));
			return cb_getValueDescription;
		}

		static IntPtr n_GetValueDescription(IntPtr jnienv, IntPtr native__this) {
			var __this = Java.Lang.Object.GetObject<TiffField>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString(__this.ValueDescription);
		}

		/// <summary>
		/// Same string-return pattern, for getValueDescription.
		/// </summary>
		public virtual unsafe string ValueDescription {
			[Register("getValueDescription", "()Ljava/lang/String;", "GetGetValueDescriptionHandler")]
			get {
				var reference = _members.InstanceMethods.InvokeVirtualObjectMethod("getValueDescription.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString(reference.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetDumpHandler() {
			if (cb_dump == null)
				cb_dump = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_Dump));
			return cb_dump;
		}

		/// <summary>
		/// Void callback: forwards Java's dump() to the managed virtual Dump so overrides run.
		/// </summary>
		static void n_Dump(IntPtr jnienv, IntPtr native__this) {
			var __this = Java.Lang.Object.GetObject<TiffField>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Dump();
		}

		[Register("dump", "()V", "GetDumpHandler")]
		public virtual unsafe void Dump() {
			_members.InstanceMethods.InvokeVirtualVoidMethod("dump.()V", this, null);
		}

		static Delegate GetDump_Ljava_io_PrintWriter_Handler() {
			if (cb_dump_Ljava_io_PrintWriter_ == null)
				cb_dump_Ljava_io_PrintWriter_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_Dump_Ljava_io_PrintWriter_));
			return cb_dump_Ljava_io_PrintWriter_;
		}

		/// <summary>
		/// The PrintWriter argument is wrapped with DoNotTransfer because its reference belongs to
		/// the JNI call, not to this code.
		/// </summary>
		static void n_Dump_Ljava_io_PrintWriter_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0) {
			var __this = Java.Lang.Object.GetObject<TiffField>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = Java.Lang.Object.GetObject<Java.IO.PrintWriter>(native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Dump(p0);
		}

		[Register("dump", "(Ljava/io/PrintWriter;)V", "GetDump_Ljava_io_PrintWriter_Handler")]
		public virtual unsafe void Dump(Java.IO.PrintWriter p0) {
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod("dump.(Ljava/io/PrintWriter;)V", this, args);
			} finally {
				// Keeps p0 reachable until the Java call returns, so its handle is not released
				// while Java is still using it.
				GC.KeepAlive(p0);
			}
		}

		static Delegate GetDump_Ljava_io_PrintWriter_Ljava_lang_String_Handler() {
			if (cb_dump_Ljava_io_PrintWriter_Ljava_lang_String_ == null)
				cb_dump_Ljava_io_PrintWriter_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_Dump_Ljava_io_PrintWriter_Ljava_lang_String_));
			return cb_dump_Ljava_io_PrintWriter_Ljava_lang_String_;
		}

		static void n_Dump_Ljava_io_PrintWriter_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1) {
			var __this = Java.Lang.Object.GetObject<TiffField>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = Java.Lang.Object.GetObject<Java.IO.PrintWriter>(native_p0, JniHandleOwnership.DoNotTransfer);
			// The Java string argument is read into a managed string without taking ownership of
			// its reference.
			var p1 = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Dump(p0, p1);
		}

		[Register("dump", "(Ljava/io/PrintWriter;Ljava/lang/String;)V", "GetDump_Ljava_io_PrintWriter_Ljava_lang_String_Handler")]
		public virtual unsafe void Dump(Java.IO.PrintWriter p0, string p1) {
			IntPtr native_p1 = JNIEnv.NewString(p1);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue[2];
				args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
				args[1] = new JniArgumentValue(native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod("dump.(Ljava/io/PrintWriter;Ljava/lang/String;)V", this, args);
			} finally {
				JNIEnv.DeleteLocalRef(native_p1);
				GC.KeepAlive(p0);
			}
		}

		static Delegate GetFillInValue_Lorg_apache_sanselan_common_byteSources_ByteSource_Handler() {
			if (cb_fillInValue_Lorg_apache_sanselan_common_byteSources_ByteSource_ == null)
				cb_fillInValue_Lorg_apache_sanselan_common_byteSources_ByteSource_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_FillInValue_Lorg_apache_sanselan_common_byteSources_ByteSource_));
			return cb_fillInValue_Lorg_apache_sanselan_common_byteSources_ByteSource_;
		}

		/// <summary>
		/// Forwards Java's fillInValue to the managed virtual FillInValue, wrapping the ByteSource
		/// argument without taking ownership.
		/// </summary>
		static void n_FillInValue_Lorg_apache_sanselan_common_byteSources_ByteSource_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0) {
			var __this = Java.Lang.Object.GetObject<TiffField>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = Java.Lang.Object.GetObject<Org.Apache.Sanselan.Common.ByteSources.ByteSource>(native_p0, JniHandleOwnership.DoNotTransfer);
			__this.FillInValue(p0);
		}

		[Register("fillInValue", "(Lorg/apache/sanselan/common/byteSources/ByteSource;)V", "GetFillInValue_Lorg_apache_sanselan_common_byteSources_ByteSource_Handler")]
		public virtual unsafe void FillInValue(Org.Apache.Sanselan.Common.ByteSources.ByteSource p0) {
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod("fillInValue.(Lorg/apache/sanselan/common/byteSources/ByteSource;)V", this, args);
			} finally {
				GC.KeepAlive(p0);
			}
		}

		static Delegate GetGetByteArrayValueHandler() {
			if (cb_getByteArrayValue == null)
				cb_getByteArrayValue = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetByteArrayValue));
			return cb_getByteArrayValue;
		}

		static IntPtr n_GetByteArrayValue(IntPtr jnienv, IntPtr native__this) {
			var __this = Java.Lang.Object.GetObject<TiffField>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.NewArray turns the managed byte[] result into a new Java byte array whose
			// local reference is returned to the Java caller.
			return JNIEnv.NewArray(__this.GetByteArrayValue());
		}

		[Register("getByteArrayValue", "()[B", "GetGetByteArrayValueHandler")]
		public virtual unsafe byte[] GetByteArrayValue() {
			var reference = _members.InstanceMethods.InvokeVirtualObjectMethod("getByteArrayValue.()[B", this, null);
			return (byte[])JNIEnv.GetArray(reference.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
		}

		static Delegate GetGetDoubleArrayValueHandler() {
			if (cb_getDoubleArrayValue == null)
				cb_getDoubleArrayValue = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetDoubleArrayValue));
			return cb_getDoubleArrayValue;
		}

		static IntPtr n_GetDoubleArrayValue(IntPtr jnienv, IntPtr native__this) {
			var __this = Java.Lang.Object.GetObject<TiffField>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same array-return pattern as n_GetByteArrayValue, for a double[] result.
			return JNIEnv.NewArray(__this.GetDoubleArrayValue());
		}

		[Register("getDoubleArrayValue", "()[D", "GetGetDoubleArrayValueHandler")]
		public virtual unsafe double[] GetDoubleArrayValue() {
			var reference = _members.InstanceMethods.InvokeVirtualObjectMethod("getDoubleArrayValue.()[D", this, null);
			return (double[])JNIEnv.GetArray(reference.Handle, JniHandleOwnership.TransferLocalRef, typeof(double));
		}

		static Delegate GetGetIntArrayValueHandler() {
			if (cb_getIntArrayValue == null)
				cb_getIntArrayValue = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetIntArrayValue));
			return cb_getIntArrayValue;
		}

		/// <summary>
		/// Forwards Java's getIntArrayValue to the managed GetIntArrayValue and returns its int[]
		/// result to Java as a new local Java array.
		/// </summary>
		static IntPtr n_GetIntArrayValue(IntPtr jnienv, IntPtr native__this) {
			var __this = Java.Lang.Object.GetObject<TiffField>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray(__this.GetIntArrayValue());
		}
	}
}
