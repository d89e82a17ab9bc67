/*
 * Exposes the Java class org/apache/sanselan/common/BinaryFileFunctions to .NET: each wrapped
 * method, the Debug property and the constructor forward to their Java counterparts through the
 * static _members table, keyed by a "name.descriptor" string. Before each call, .NET arrays,
 * strings and streams become JNI local references: arrays are copied into fresh Java arrays, and
 * streams are wrapped in adapter objects. A finally block then copies arrays back into the
 * caller's managed arrays and deletes those references, even if the Java call throws. Array and
 * object results come back through ownership-transferring conversions that yield new managed
 * arrays or wrapper objects. Control runs from Java into managed code only for SkipBytes(Stream,
 * int), whose Register attribute names the handler that binds Java's skipBytes to n_SkipBytes.
 * Instance methods pass this to the Java call, so the object must first be constructed or wrapped
 * from an existing reference.
 */
using System;
using Android.Runtime;

namespace Org.Apache.Sanselan.Common {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']"
	[global::Android.Runtime.Register ("org/apache/sanselan/common/BinaryFileFunctions", DoNotGenerateAcw=true)]
	public class BinaryFileFunctions : global::Java.Lang.Object {
		/// <summary>
		/// Exposes the raw JNI class handle held by _members, read through the peer type's
		/// reference; the 'new' modifier hides the base class member of the same name.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object the shared _members table, which ties every call made on
		/// this instance to the BinaryFileFunctions Java class rather than to any other class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this binding's own Java class as the threshold the base class compares against.
		/// Together with ThresholdType, it lets the runtime tell an instance of exactly this type
		/// from an instance of a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed half of the threshold pair: the type registered with _members, compared against
		/// the runtime type of this instance.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. javaReference is the JNI handle, and transfer
		/// says whether this wrapper takes over that reference (for example TransferLocalRef) or
		/// leaves it with the caller (DoNotTransfer). The (IntPtr, JniHandleOwnership) shape is
		/// what the runtime looks for when it must create a managed peer for a Java object, as
		/// GetObject may in n_SkipBytes.
		/// </summary>
		protected BinaryFileFunctions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Shared by all instances and by the static calls. It is created once from the Java class
		/// name and this managed type, and every Invoke call below gives it a "name.descriptor" id
		/// so it can find and cache the matching JNI method ID. Because it is static readonly,
		/// class_ref and both Threshold properties always report the same class.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("org/apache/sanselan/common/BinaryFileFunctions", typeof (BinaryFileFunctions));

		// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/constructor[@name='BinaryFileFunctions' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BinaryFileFunctions () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already attached by the time the base constructor returns,
			// returning here keeps a second Java instance from being created and replacing the
			// first handle.
			if (Handle != IntPtr.Zero)
				return;

			// Starts the two-step creation of a new Java object using the no-argument constructor
			// descriptor ()V. Passing GetType() rather than this class's own type lets a managed
			// subclass decide which Java class is instantiated.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The new reference must be attached before FinishCreateInstance runs, because that
			// step invokes the constructor on this. TransferLocalRef hands the local reference
			// over to this object, so nothing is left for the caller to delete.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java ()V constructor on the object just attached, which completes creation.
			// Calls made on the instance before this step would reach a Java object whose
			// constructor has not yet run.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Caches the delegate that Java's native method registration binds to
		/// skipBytes(InputStream, int). It stays null until the handler below is first asked for
		/// it.
		/// </summary>
		static Delegate cb_skipBytes_Ljava_io_InputStream_I;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on SkipBytes(Stream, int) names this handler, so it is found by
		/// name rather than called directly; warning 0169 is turned off around it for that reason.
		/// It returns the callback that routes Java calls to n_SkipBytes.
		/// </summary>
		static Delegate GetSkipBytes_Ljava_io_InputStream_IHandler ()
		{
			// Builds the delegate only on first request, then returns the same cached delegate on
			// every later request. The method-group conversion to _JniMarshal_PPLI_V compiles only
			// while n_SkipBytes keeps its shape of three IntPtr parameters, one int and a void
			// result.
			if (cb_skipBytes_Ljava_io_InputStream_I == null)
				cb_skipBytes_Ljava_io_InputStream_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_SkipBytes_Ljava_io_InputStream_I);
			return cb_skipBytes_Ljava_io_InputStream_I;
		}

		/// <summary>
		/// Entry point Java uses when skipBytes(InputStream, int) is called on an object with a
		/// managed peer. jnienv and native__this identify the calling environment and the Java
		/// object, native_p0 is the Java InputStream, and p1 is passed on unchanged.
		/// </summary>
		static void n_SkipBytes_Ljava_io_InputStream_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			// Finds or creates the managed peer for the calling Java object. DoNotTransfer leaves
			// native__this owned by the JNI caller, since the reference is only borrowed for the
			// length of this callback.
			global::Org.Apache.Sanselan.Common.BinaryFileFunctions __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Common.BinaryFileFunctions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java InputStream as a .NET Stream, so the managed method receives the same
			// Stream type it gets when called from .NET. DoNotTransfer again leaves the incoming
			// reference with Java.
			global::System.IO.Stream p0 = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls through the virtual method, so when __this is a managed subclass, its override
			// handles the Java call. Nothing is returned because the Java method is void.
			__this.SkipBytes (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds the Java class's int constants as C# const values. These are copied into calling
		/// assemblies at compile time, so a change here reaches callers only when they are rebuilt.
		/// The nine names carry just two values. ByteOrderBigEndian, ByteOrderMostSignificantByte,
		/// ByteOrderMotorola, ByteOrderMsb and ByteOrderNetwork are all 77, and the other four are
		/// all 73, so a value received at runtime cannot reveal which name within a group was used.
		/// </summary>
		public static class InterfaceConsts {

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/field[@name='BYTE_ORDER_BIG_ENDIAN']"
			[Register ("BYTE_ORDER_BIG_ENDIAN")]
			public const int ByteOrderBigEndian = (int) 77;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/field[@name='BYTE_ORDER_INTEL']"
			[Register ("BYTE_ORDER_INTEL")]
			public const int ByteOrderIntel = (int) 73;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/field[@name='BYTE_ORDER_LEAST_SIGNIFICANT_BYTE']"
			[Register ("BYTE_ORDER_LEAST_SIGNIFICANT_BYTE")]
			public const int ByteOrderLeastSignificantByte = (int) 73;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/field[@name='BYTE_ORDER_LITTLE_ENDIAN']"
			[Register ("BYTE_ORDER_LITTLE_ENDIAN")]
			public const int ByteOrderLittleEndian = (int) 73;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/field[@name='BYTE_ORDER_LSB']"
			[Register ("BYTE_ORDER_LSB")]
			public const int ByteOrderLsb = (int) 73;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/field[@name='BYTE_ORDER_MOST_SIGNIFICANT_BYTE']"
			[Register ("BYTE_ORDER_MOST_SIGNIFICANT_BYTE")]
			public const int ByteOrderMostSignificantByte = (int) 77;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/field[@name='BYTE_ORDER_MOTOROLA']"
			[Register ("BYTE_ORDER_MOTOROLA")]
			public const int ByteOrderMotorola = (int) 77;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/field[@name='BYTE_ORDER_MSB']"
			[Register ("BYTE_ORDER_MSB")]
			public const int ByteOrderMsb = (int) 77;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/field[@name='BYTE_ORDER_NETWORK']"
			[Register ("BYTE_ORDER_NETWORK")]
			public const int ByteOrderNetwork = (int) 77;
		}

		/// <summary>
		/// Reads and writes the Java object's debug flag through getDebug and setDebug. Both
		/// accessors call nonvirtually, so the BinaryFileFunctions implementations run even if the
		/// object's Java class overrides them.
		/// </summary>
		public unsafe bool Debug {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='getDebug' and count(parameter)=0]"
			[Register ("getDebug", "()Z", "")]
			get {
				// Nothing is marshalled in, so no try/finally is needed, and the Java boolean
				// comes back directly as a C# bool.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getDebug.()Z", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='setDebug' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setDebug", "(Z)V", "")]
			set {
				// A one-slot stack buffer is enough because descriptor (Z)V takes a single
				// boolean. The buffer is released when the setter returns, which is after the Java
				// call has completed.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setDebug.(Z)V", this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='CharsToQuad' and count(parameter)=4 and parameter[1][@type='char'] and parameter[2][@type='char'] and parameter[3][@type='char'] and parameter[4][@type='char']]"
		[Register ("CharsToQuad", "(CCCC)I", "")]
		public static unsafe int CharsToQuad (char p0, char p1, char p2, char p3)
		{
			// The id joins the Java method name and its JNI descriptor, here four chars (CCCC)
			// returning an int (I). _members looks the method up by this exact text, so the
			// descriptor must match the Java declaration character for character, or the lookup
			// fails the first time the method is called.
			const string __id = "CharsToQuad.(CCCC)I";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			__args [1] = new global::Java.Interop.JniArgumentValue (p1);
			__args [2] = new global::Java.Interop.JniArgumentValue (p2);
			__args [3] = new global::Java.Interop.JniArgumentValue (p3);
			// Static call through StaticMethods with no instance, so CharsToQuad works before any
			// BinaryFileFunctions object exists. The four chars go by value in the order p0 to p3,
			// and the int result is returned as is.
			var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='compareByteArrays' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
		[Register ("compareByteArrays", "([B[B)Z", "")]
		public unsafe bool CompareByteArrays (byte[] p0, byte[] p1)
		{
			const string __id = "compareByteArrays.([B[B)Z";
			// Each managed array is copied into a new Java byte array and referenced through a
			// local handle. The Java method works on these copies, not on p0 and p1 themselves.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				// Instance call made nonvirtually, so the BinaryFileFunctions implementation runs
				// even if this object's Java class overrides compareByteArrays.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Runs even when the Java call throws. The Java copy's contents are written back
				// into p0, so any change made on the Java side shows up in the caller's array, and
				// then the local reference is released so repeated calls do not fill the JNI local
				// reference table. A null p0 skips both steps.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				// Keeps the managed arrays reachable until the copy-back and deletion above have
				// finished.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='compareByteArrays' and count(parameter)=5 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='byte[]'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("compareByteArrays", "([BI[BII)Z", "")]
		public unsafe bool CompareByteArrays (byte[] p0, int p1, byte[] p2, int p3, int p4)
		{
			// Same marshalling as the two-array overload. The five descriptor slots ([BI[BII) map
			// to buffer indices 0 to 4 as p0, p1, p2, p3, p4. Only slots 0 and 2 hold array
			// handles, so only p0 and p2 need copy-back, deletion and KeepAlive.
			const string __id = "compareByteArrays.([BI[BII)Z";
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [5];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (p3);
				__args [4] = new global::Java.Interop.JniArgumentValue (p4);
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				if (p2 != null) {
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='compareBytes' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
		[Register ("compareBytes", "([B[B)Z", "")]
		public static unsafe bool CompareBytes (byte[] p0, byte[] p1)
		{
			// Static counterpart of CompareByteArrays: the same two-array marshalling, but invoked
			// through StaticMethods without an instance, so no constructed object is needed.
			const string __id = "compareBytes.([B[B)Z";
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='compareBytes' and count(parameter)=5 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='byte[]'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("compareBytes", "([BI[BII)Z", "")]
		public static unsafe bool CompareBytes (byte[] p0, int p1, byte[] p2, int p3, int p4)
		{
			// Static five-argument form. The ints p1, p3 and p4 travel by value and are untouched
			// by the call, while p0 and p2 are copied to Java and written back afterwards.
			const string __id = "compareBytes.([BI[BII)Z";
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [5];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (p3);
				__args [4] = new global::Java.Interop.JniArgumentValue (p4);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				if (p2 != null) {
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='convertByteArrayToDouble' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int']]"
		[Register ("convertByteArrayToDouble", "(Ljava/lang/String;[BI)D", "")]
		protected unsafe double ConvertByteArrayToDouble (string p0, byte[] p1, int p2)
		{
			const string __id = "convertByteArrayToDouble.(Ljava/lang/String;[BI)D";
			// The string becomes a new Java string local reference. Unlike the array, it is never
			// copied back, because Java strings are immutable and the managed string itself is
			// never handed over.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				var __rm = _members.InstanceMethods.InvokeNonvirtualDoubleMethod (__id, this, __args);
				// A Java double maps directly to a C# double, so the result needs no conversion
				// and leaves no reference to clean up.
				return __rm;
			} finally {
				// Deleted without the null check used for the array below. The managed string
				// needs no KeepAlive because only the new Java string was passed.
				JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='convertByteArrayToDouble' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("convertByteArrayToDouble", "(Ljava/lang/String;[BII)D", "")]
		protected unsafe double ConvertByteArrayToDouble (string p0, byte[] p1, int p2, int p3)
		{
			// Adds a trailing int p3 in buffer slot 3, matching descriptor
			// (Ljava/lang/String;[BII)D. String and array handling is the same as in the
			// three-argument overload.
			const string __id = "convertByteArrayToDouble.(Ljava/lang/String;[BII)D";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (p3);
				var __rm = _members.InstanceMethods.InvokeNonvirtualDoubleMethod (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='convertByteArrayToDoubleArray' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("convertByteArrayToDoubleArray", "(Ljava/lang/String;[BIII)[D", "")]
		protected unsafe double[] ConvertByteArrayToDoubleArray (string p0, byte[] p1, int p2, int p3, int p4)
		{
			// Returns a new array rather than a single value. The three ints p2, p3 and p4 fill
			// slots 2 to 4, after the string and the byte array.
			const string __id = "convertByteArrayToDoubleArray.(Ljava/lang/String;[BIII)[D";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [5];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (p3);
				__args [4] = new global::Java.Interop.JniArgumentValue (p4);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// The Java double[] result is copied into a fresh managed double[], and the
				// transfer releases its local reference. For example, a Java result of length 3
				// yields a new managed double[3] that no longer refers to the Java array. The cast
				// relies on the descriptor's [D return type.
				return (double[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='convertByteArrayToFloat' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int']]"
		[Register ("convertByteArrayToFloat", "(Ljava/lang/String;[BI)F", "")]
		protected unsafe float ConvertByteArrayToFloat (string p0, byte[] p1, int p2)
		{
			// Float counterpart of ConvertByteArrayToDouble, with identical argument handling. The
			// Java float comes back through InvokeNonvirtualSingleMethod, Single being the .NET
			// name for float.
			const string __id = "convertByteArrayToFloat.(Ljava/lang/String;[BI)F";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				var __rm = _members.InstanceMethods.InvokeNonvirtualSingleMethod (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='convertByteArrayToFloat' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("convertByteArrayToFloat", "(Ljava/lang/String;[BII)F", "")]
		protected unsafe float ConvertByteArrayToFloat (string p0, byte[] p1, int p2, int p3)
		{
			// Adds a trailing int p3 as the fourth argument. The result again passes straight
			// through, because a Java float maps directly to a C# float.
			const string __id = "convertByteArrayToFloat.(Ljava/lang/String;[BII)F";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (p3);
				var __rm = _members.InstanceMethods.InvokeNonvirtualSingleMethod (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='convertByteArrayToFloatArray' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("convertByteArrayToFloatArray", "(Ljava/lang/String;[BIII)[F", "")]
		protected unsafe float[] ConvertByteArrayToFloatArray (string p0, byte[] p1, int p2, int p3, int p4)
		{
			// Array-returning float form. The five slots are the string, the bytes and then three
			// ints, matching (Ljava/lang/String;[BIII)[F.
			const string __id = "convertByteArrayToFloatArray.(Ljava/lang/String;[BIII)[F";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [5];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (p3);
				__args [4] = new global::Java.Interop.JniArgumentValue (p4);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// Converts the returned Java float[] into a new managed float[] and gives up the
				// local reference in the same step.
				return (float[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (float));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='convertByteArrayToInt' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int']]"
		[Register ("convertByteArrayToInt", "(Ljava/lang/String;[BI)I", "")]
		protected unsafe int ConvertByteArrayToInt (string p0, byte[] p1, int p2)
		{
			// Int form of the byte-array converters; the int result passes straight through. The
			// Java method receives a copy of p1, and whatever that copy holds afterwards is
			// written back into p1 in the finally block.
			const string __id = "convertByteArrayToInt.(Ljava/lang/String;[BI)I";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='convertByteArrayToInt' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("convertByteArrayToInt", "(Ljava/lang/String;[BII)I", "")]
		protected unsafe int ConvertByteArrayToInt (string p0, byte[] p1, int p2, int p3)
		{
			// Four-argument int form, which differs from the three-argument overload only by the
			// extra int in slot 3.
			const string __id = "convertByteArrayToInt.(Ljava/lang/String;[BII)I";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (p3);
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='convertByteArrayToIntArray' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("convertByteArrayToIntArray", "(Ljava/lang/String;[BIII)[I", "")]
		protected unsafe int[] ConvertByteArrayToIntArray (string p0, byte[] p1, int p2, int p3, int p4)
		{
			// Returns the Java int[] as a new managed int[]. The arguments follow the same layout
			// of a string, the bytes and three ints used by the double and float array forms.
			const string __id = "convertByteArrayToIntArray.(Ljava/lang/String;[BIII)[I";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [5];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (p3);
				__args [4] = new global::Java.Interop.JniArgumentValue (p4);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return (int[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (int));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='convertByteArrayToRational' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int']]"
		[Register ("convertByteArrayToRational", "(Ljava/lang/String;[BI)Lorg/apache/sanselan/common/RationalNumber;", "")]
		protected unsafe RationalNumber ConvertByteArrayToRational (string p0, byte[] p1, int p2)
		{
			// Returns an object rather than a primitive, so the result goes through GetObject
			// instead of being returned directly.
			const string __id = "convertByteArrayToRational.(Ljava/lang/String;[BI)Lorg/apache/sanselan/common/RationalNumber;";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// TransferLocalRef lets the RationalNumber wrapper take over the returned local
				// reference. The caller receives a managed object, and nothing is left here to
				// delete.
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Common.RationalNumber> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='convertByteArrayToRational' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("convertByteArrayToRational", "(Ljava/lang/String;[BII)Lorg/apache/sanselan/common/RationalNumber;", "")]
		protected unsafe RationalNumber ConvertByteArrayToRational (string p0, byte[] p1, int p2, int p3)
		{
			// Same as the three-argument rational conversion with one more int argument; the
			// returned object is wrapped the same way.
			const string __id = "convertByteArrayToRational.(Ljava/lang/String;[BII)Lorg/apache/sanselan/common/RationalNumber;";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (p3);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Common.RationalNumber> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='convertByteArrayToRationalArray' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("convertByteArrayToRationalArray", "(Ljava/lang/String;[BIII)[Lorg/apache/sanselan/common/RationalNumber;", "")]
		protected unsafe RationalNumber[] ConvertByteArrayToRationalArray (string p0, byte[] p1, int p2, int p3, int p4)
		{
			// Returns a Java array of RationalNumber objects, built from the same layout of a
			// string, the bytes and three ints.
			const string __id = "convertByteArrayToRationalArray.(Ljava/lang/String;[BIII)[Lorg/apache/sanselan/common/RationalNumber;";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [5];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (p3);
				__args [4] = new global::Java.Interop.JniArgumentValue (p4);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// GetArray with the RationalNumber element type builds a managed RationalNumber[]
				// from the returned Java array. The transfer releases the local reference to the
				// array itself.
				return (RationalNumber[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Org.Apache.Sanselan.Common.RationalNumber));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='convertByteArrayToShort' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int']]"
		[Register ("convertByteArrayToShort", "(Ljava/lang/String;[BI)I", "")]
		protected unsafe int ConvertByteArrayToShort (string p0, byte[] p1, int p2)
		{
			// Despite the name, the descriptor's result is I, so the value arrives as a 32-bit C#
			// int. Nothing narrows it to 16 bits on this side.
			const string __id = "convertByteArrayToShort.(Ljava/lang/String;[BI)I";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='convertByteArrayToShort' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='byte[]'] and parameter[4][@type='int']]"
		[Register ("convertByteArrayToShort", "(Ljava/lang/String;I[BI)I", "")]
		protected unsafe int ConvertByteArrayToShort (string p0, int p1, byte[] p2, int p3)
		{
			// This overload puts the int before the byte array, following descriptor
			// (Ljava/lang/String;I[BI)I, so p1 is an int and p2 is the array. Swapping them would
			// not compile, and only p2 needs copy-back and release.
			const string __id = "convertByteArrayToShort.(Ljava/lang/String;I[BI)I";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (p3);
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				if (p2 != null) {
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
				global::System.GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='convertByteArrayToShortArray' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("convertByteArrayToShortArray", "(Ljava/lang/String;[BIII)[I", "")]
		protected unsafe int[] ConvertByteArrayToShortArray (string p0, byte[] p1, int p2, int p3, int p4)
		{
			// Returns int[] because the descriptor's result is [I. Each element keeps the full int
			// range even though the name speaks of shorts.
			const string __id = "convertByteArrayToShortArray.(Ljava/lang/String;[BIII)[I";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [5];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (p3);
				__args [4] = new global::Java.Interop.JniArgumentValue (p4);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return (int[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (int));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='convertDoubleArrayToByteArray' and count(parameter)=2 and parameter[1][@type='double[]'] and parameter[2][@type='int']]"
		[Register ("convertDoubleArrayToByteArray", "([DI)[B", "")]
		protected unsafe byte[] ConvertDoubleArrayToByteArray (double[] p0, int p1)
		{
			// Converts in the other direction: the double[] p0 goes to Java together with the int
			// p1, and a new byte array comes back. p0 is still copied back afterwards, so any
			// change Java made to its copy reaches the caller.
			const string __id = "convertDoubleArrayToByteArray.([DI)[B";
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='convertDoubleToByteArray' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='int']]"
		[Register ("convertDoubleToByteArray", "(DI)[B", "")]
		protected unsafe byte[] ConvertDoubleToByteArray (double p0, int p1)
		{
			// No try/finally is needed, because the double and the int travel by value in the
			// buffer and no argument references are created.
			const string __id = "convertDoubleToByteArray.(DI)[B";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			__args [1] = new global::Java.Interop.JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			// The returned Java byte[] becomes a new managed byte[], and the transfer releases its
			// local reference.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='convertFloatArrayToByteArray' and count(parameter)=2 and parameter[1][@type='float[]'] and parameter[2][@type='int']]"
		[Register ("convertFloatArrayToByteArray", "([FI)[B", "")]
		protected unsafe byte[] ConvertFloatArrayToByteArray (float[] p0, int p1)
		{
			// Float-array version of the double-array converter, with the same copy to Java,
			// copy-back and release of p0.
			const string __id = "convertFloatArrayToByteArray.([FI)[B";
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='convertFloatToByteArray' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='int']]"
		[Register ("convertFloatToByteArray", "(FI)[B", "")]
		protected unsafe byte[] ConvertFloatToByteArray (float p0, int p1)
		{
			// Scalar float form. Both arguments are values, so only the result needs conversion.
			const string __id = "convertFloatToByteArray.(FI)[B";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			__args [1] = new global::Java.Interop.JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='convertIntArrayToByteArray' and count(parameter)=2 and parameter[1][@type='int[]'] and parameter[2][@type='int']]"
		[Register ("convertIntArrayToByteArray", "([II)[B", "")]
		protected unsafe byte[] ConvertIntArrayToByteArray (int[] p0, int p1)
		{
			// Int-array version: p0 is sent as a Java int[] and goes through the same copy-back on
			// the way out.
			const string __id = "convertIntArrayToByteArray.([II)[B";
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='convertIntArrayToRationalArray' and count(parameter)=3 and parameter[1][@type='int[]'] and parameter[2][@type='int[]'] and parameter[3][@type='int']]"
		[Register ("convertIntArrayToRationalArray", "([I[II)[B", "")]
		protected unsafe byte[] ConvertIntArrayToRationalArray (int[] p0, int[] p1, int p2)
		{
			// Takes two int arrays and an int. Despite the name, the descriptor's return is [B, so
			// the result arrives as a byte[]. Both arrays are copied to Java and are each written
			// back and released in the finally block.
			const string __id = "convertIntArrayToRationalArray.([I[II)[B";
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='convertRationalArrayToByteArray' and count(parameter)=2 and parameter[1][@type='org.apache.sanselan.common.RationalNumber[]'] and parameter[2][@type='int']]"
		[Register ("convertRationalArrayToByteArray", "([Lorg/apache/sanselan/common/RationalNumber;I)[B", "")]
		protected unsafe byte[] ConvertRationalArrayToByteArray (global::Org.Apache.Sanselan.Common.RationalNumber[] p0, int p1)
		{
			const string __id = "convertRationalArrayToByteArray.([Lorg/apache/sanselan/common/RationalNumber;I)[B";
			// The generic NewArray builds a Java array of RationalNumber references from the Java
			// objects behind the wrappers in p0, instead of copying primitive values.
			IntPtr native_p0 = JNIEnv.NewArray<global::Org.Apache.Sanselan.Common.RationalNumber> (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p0 != null) {
					// For an object array, the copy-back writes the Java array's element
					// references back into p0's slots as RationalNumber wrappers, so any element
					// the Java side replaced shows up in p0.
					JNIEnv.CopyArray<global::Org.Apache.Sanselan.Common.RationalNumber> (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='convertRationalToByteArray' and count(parameter)=2 and parameter[1][@type='org.apache.sanselan.common.RationalNumber'] and parameter[2][@type='int']]"
		[Register ("convertRationalToByteArray", "(Lorg/apache/sanselan/common/RationalNumber;I)[B", "")]
		protected unsafe byte[] ConvertRationalToByteArray (global::Org.Apache.Sanselan.Common.RationalNumber p0, int p1)
		{
			// Takes a single wrapper object rather than an array, so no new reference is created
			// for it. The try block exists only so that KeepAlive runs after the call.
			const string __id = "convertRationalToByteArray.(Lorg/apache/sanselan/common/RationalNumber;I)[B";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// Passes the existing handle of p0, or a JNI null when p0 is null. Because no
				// local reference was created, there is nothing to delete afterwards.
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Keeps p0 reachable until the Java call returns, so the wrapper cannot be
				// finalized and release its Java object while the handle is in use.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='convertShortArrayToByteArray' and count(parameter)=2 and parameter[1][@type='int[]'] and parameter[2][@type='int']]"
		[Register ("convertShortArrayToByteArray", "([II)[B", "")]
		protected unsafe byte[] ConvertShortArrayToByteArray (int[] p0, int p1)
		{
			// Takes int[] for what the name calls shorts, matching descriptor [I. Values outside
			// 16 bits are still passed to Java in full.
			const string __id = "convertShortArrayToByteArray.([II)[B";
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='convertShortToByteArray' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("convertShortToByteArray", "(II)[B", "")]
		protected unsafe byte[] ConvertShortToByteArray (int p0, int p1)
		{
			// Two ints go by value, so no cleanup is needed and only the returned byte[] is
			// converted.
			const string __id = "convertShortToByteArray.(II)[B";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			__args [1] = new global::Java.Interop.JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='copyStreamToStream' and count(parameter)=2 and parameter[1][@type='java.io.InputStream'] and parameter[2][@type='java.io.OutputStream']]"
		[Register ("copyStreamToStream", "(Ljava/io/InputStream;Ljava/io/OutputStream;)V", "")]
		public unsafe void CopyStreamToStream (global::System.IO.Stream p0, global::System.IO.Stream p1)
		{
			// Both Stream arguments are wrapped in Java adapter objects, so the Java method can
			// read from p0 and write to p1. Any bytes the Java side reads or writes pass through
			// those .NET streams and move their positions.
			const string __id = "copyStreamToStream.(Ljava/io/InputStream;Ljava/io/OutputStream;)V";
			// ToLocalJniHandle creates a Java InputStream backed by p0 and returns a local
			// reference to it. The next line does the same for p1 with an OutputStream adapter.
			IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			IntPtr native_p1 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// The adapter references are deleted unconditionally once the call ends. Nothing
				// in this method disposes p0 or p1 themselves.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='debugByteArray' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]']]"
		[Register ("debugByteArray", "(Ljava/lang/String;[B)V", "")]
		public unsafe void DebugByteArray (string p0, byte[] p1)
		{
			// Sends a string and a byte array and returns nothing. The array still goes through
			// copy-back, so p1 holds the Java copy's contents afterwards.
			const string __id = "debugByteArray.(Ljava/lang/String;[B)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='debugNumber' and count(parameter)=3 and parameter[1][@type='java.io.PrintWriter'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[Register ("debugNumber", "(Ljava/io/PrintWriter;Ljava/lang/String;I)V", "")]
		public unsafe void DebugNumber (global::Java.IO.PrintWriter p0, string p1, int p2)
		{
			// The PrintWriter is already a Java wrapper, so its existing handle is passed
			// directly, and only the string needs a new local reference.
			const string __id = "debugNumber.(Ljava/io/PrintWriter;Ljava/lang/String;I)V";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				// A null writer is sent as a JNI null instead of failing here on the managed side.
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				// Holds the writer until the call is done. The string needs no KeepAlive because
				// Java received its own copy.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='debugNumber' and count(parameter)=4 and parameter[1][@type='java.io.PrintWriter'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("debugNumber", "(Ljava/io/PrintWriter;Ljava/lang/String;II)V", "")]
		public unsafe void DebugNumber (global::Java.IO.PrintWriter p0, string p1, int p2, int p3)
		{
			// Same as the three-argument writer overload with a second int. The descriptor
			// (Ljava/io/PrintWriter;Ljava/lang/String;II)V is what tells these overloads apart on
			// the Java side.
			const string __id = "debugNumber.(Ljava/io/PrintWriter;Ljava/lang/String;II)V";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (p3);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='debugNumber' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("debugNumber", "(Ljava/lang/String;I)V", "")]
		public unsafe void DebugNumber (string p0, int p1)
		{
			// Takes only a string and an int. The string handle is the only local reference, and
			// no KeepAlive is needed because no wrapper object is passed.
			const string __id = "debugNumber.(Ljava/lang/String;I)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='debugNumber' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("debugNumber", "(Ljava/lang/String;II)V", "")]
		public unsafe void DebugNumber (string p0, int p1, int p2)
		{
			// Two-int form of the string overload, with the slots in the order string, p1, p2.
			const string __id = "debugNumber.(Ljava/lang/String;II)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='debugNumberArray' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int[]'] and parameter[3][@type='int']]"
		[Register ("debugNumberArray", "(Ljava/lang/String;[II)V", "")]
		protected unsafe void DebugNumberArray (string p0, int[] p1, int p2)
		{
			// Sends an int[] along with the string and an int. The array is copied back into p1
			// afterwards, just as the byte-array methods do.
			const string __id = "debugNumberArray.(Ljava/lang/String;[II)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='findNull' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("findNull", "([B)I", "")]
		public unsafe int FindNull (byte[] p0)
		{
			// Single-array query that returns an int. The result is computed on the Java copy of
			// p0, which is then written back into p0.
			const string __id = "findNull.([B)I";
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='findNull' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[Register ("findNull", "([BI)I", "")]
		public unsafe int FindNull (byte[] p0, int p1)
		{
			// Adds an int p1 as the second argument. Array handling and the int result are the
			// same as in the one-argument form.
			const string __id = "findNull.([BI)I";
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='getByteArrayTail' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int']]"
		[Register ("getByteArrayTail", "(Ljava/lang/String;[BI)[B", "")]
		protected unsafe byte[] GetByteArrayTail (string p0, byte[] p1, int p2)
		{
			// Returns a new byte array from the Java method, while the input p1 goes through
			// copy-back. The caller ends up with its own array plus a separate result.
			const string __id = "getByteArrayTail.(Ljava/lang/String;[BI)[B";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='getBytearrayHead' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int']]"
		[Register ("getBytearrayHead", "(Ljava/lang/String;[BI)[B", "")]
		protected unsafe byte[] GetBytearrayHead (string p0, byte[] p1, int p2)
		{
			// Same argument shape and result conversion as GetByteArrayTail. The id keeps the
			// lowercase 'a' of getBytearrayHead, which must match the Java name exactly for the
			// lookup to succeed.
			const string __id = "getBytearrayHead.(Ljava/lang/String;[BI)[B";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='getRAFBytes' and count(parameter)=4 and parameter[1][@type='java.io.RandomAccessFile'] and parameter[2][@type='long'] and parameter[3][@type='int'] and parameter[4][@type='java.lang.String']]"
		[Register ("getRAFBytes", "(Ljava/io/RandomAccessFile;JILjava/lang/String;)[B", "")]
		protected unsafe byte[] GetRAFBytes (global::Java.IO.RandomAccessFile p0, long p1, int p2, string p3)
		{
			// Takes a RandomAccessFile wrapper, a long, an int and a string. Only the string p3
			// needs its own local reference, because the file wrapper passes its existing handle.
			const string __id = "getRAFBytes.(Ljava/io/RandomAccessFile;JILjava/lang/String;)[B";
			IntPtr native_p3 = JNIEnv.NewString (p3);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The long travels as a 64-bit JNI long (J in the descriptor), so values beyond
				// the int range pass without truncation.
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_p3);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				JNIEnv.DeleteLocalRef (native_p3);
				// Keeps the file wrapper alive until Java has finished using its handle.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='getStreamBytes' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[Register ("getStreamBytes", "(Ljava/io/InputStream;)[B", "")]
		public unsafe byte[] GetStreamBytes (global::System.IO.Stream p0)
		{
			// Wraps p0 in a Java InputStream adapter, calls the Java method and returns the
			// resulting Java byte[] as a new managed byte[]. Any bytes Java reads come from p0
			// through the adapter.
			const string __id = "getStreamBytes.(Ljava/io/InputStream;)[B";
			IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='head' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[Register ("head", "([BI)[B", "")]
		public static unsafe byte[] Head (byte[] p0, int p1)
		{
			// Static, so no instance is needed. p0 is copied to Java, the int p1 goes by value,
			// and the returned array is converted into a new managed array distinct from p0.
			const string __id = "head.([BI)[B";
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='int2ToByteArray' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("int2ToByteArray", "(II)[B", "")]
		protected static unsafe byte[] Int2ToByteArray (int p0, int p1)
		{
			// Static and protected, so only subclasses can call it. Two ints go in by value, and a
			// new managed byte[] comes out.
			const string __id = "int2ToByteArray.(II)[B";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			__args [1] = new global::Java.Interop.JniArgumentValue (p1);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='printByteBits' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte']]"
		[Register ("printByteBits", "(Ljava/lang/String;B)V", "")]
		protected unsafe void PrintByteBits (string p0, sbyte p1)
		{
			// Java bytes are signed, so p1 is an sbyte, and a bit pattern such as 0xFF has to be
			// given as -1 (unchecked((sbyte)0xFF) is -1 in C#).
			const string __id = "printByteBits.(Ljava/lang/String;B)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='printCharQuad' and count(parameter)=3 and parameter[1][@type='java.io.PrintWriter'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[Register ("printCharQuad", "(Ljava/io/PrintWriter;Ljava/lang/String;I)V", "")]
		protected unsafe void PrintCharQuad (global::Java.IO.PrintWriter p0, string p1, int p2)
		{
			// Passes the writer's handle as is (or a JNI null) together with an int. The string
			// gets a local reference that is deleted afterwards.
			const string __id = "printCharQuad.(Ljava/io/PrintWriter;Ljava/lang/String;I)V";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='printCharQuad' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("printCharQuad", "(Ljava/lang/String;I)V", "")]
		protected unsafe void PrintCharQuad (string p0, int p1)
		{
			// Overload without a writer, so only the string reference needs cleanup.
			const string __id = "printCharQuad.(Ljava/lang/String;I)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='read2Bytes' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.io.InputStream'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='int']]"
		[Register ("read2Bytes", "(Ljava/lang/String;Ljava/io/InputStream;Ljava/lang/String;I)I", "")]
		protected unsafe int Read2Bytes (string p0, global::System.IO.Stream p1, string p2, int p3)
		{
			// Reads from p1 through an InputStream adapter. Both strings, p0 and p2, become Java
			// strings, the int p3 goes by value, and the int result is returned directly.
			const string __id = "read2Bytes.(Ljava/lang/String;Ljava/io/InputStream;Ljava/lang/String;I)I";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (p3);
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// All three local references are released in the order they were made. Only p1 is
				// kept alive, because the strings were copied into Java strings and their managed
				// objects are not needed afterwards.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='read3Bytes' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.io.InputStream'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='int']]"
		[Register ("read3Bytes", "(Ljava/lang/String;Ljava/io/InputStream;Ljava/lang/String;I)I", "")]
		protected unsafe int Read3Bytes (string p0, global::System.IO.Stream p1, string p2, int p3)
		{
			// Same marshalling as Read2Bytes; only the Java method name in the id differs.
			const string __id = "read3Bytes.(Ljava/lang/String;Ljava/io/InputStream;Ljava/lang/String;I)I";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (p3);
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='read4Bytes' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.io.InputStream'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='int']]"
		[Register ("read4Bytes", "(Ljava/lang/String;Ljava/io/InputStream;Ljava/lang/String;I)I", "")]
		protected unsafe int Read4Bytes (string p0, global::System.IO.Stream p1, string p2, int p3)
		{
			// Same marshalling again. The three numbered read methods share the argument order
			// string, stream, string, int and all return an int.
			const string __id = "read4Bytes.(Ljava/lang/String;Ljava/io/InputStream;Ljava/lang/String;I)I";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (p3);
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='readAndVerifyBytes' and count(parameter)=3 and parameter[1][@type='java.io.InputStream'] and parameter[2][@type='byte[]'] and parameter[3][@type='java.lang.String']]"
		[Register ("readAndVerifyBytes", "(Ljava/io/InputStream;[BLjava/lang/String;)V", "")]
		public unsafe void ReadAndVerifyBytes (global::System.IO.Stream p0, byte[] p1, string p2)
		{
			// Public overload with the stream first. The stream gets an adapter, the byte array p1
			// gets a Java copy that is written back afterwards, and the string p2 becomes a Java
			// string.
			const string __id = "readAndVerifyBytes.(Ljava/io/InputStream;[BLjava/lang/String;)V";
			IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				JNIEnv.DeleteLocalRef (native_p2);
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='readAndVerifyBytes' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.io.InputStream'] and parameter[3][@type='byte[]'] and parameter[4][@type='java.lang.String']]"
		[Register ("readAndVerifyBytes", "(Ljava/lang/String;Ljava/io/InputStream;[BLjava/lang/String;)V", "")]
		protected unsafe void ReadAndVerifyBytes (string p0, global::System.IO.Stream p1, byte[] p2, string p3)
		{
			// Protected overload that adds a leading string, with slots in the order string,
			// stream, bytes, string. The finally block always releases the stream and both string
			// references, but releases the array reference only when p2 is not null.
			const string __id = "readAndVerifyBytes.(Ljava/lang/String;Ljava/io/InputStream;[BLjava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_p3);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				if (p2 != null) {
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
				JNIEnv.DeleteLocalRef (native_p3);
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='readByte' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.io.InputStream'] and parameter[3][@type='java.lang.String']]"
		[Register ("readByte", "(Ljava/lang/String;Ljava/io/InputStream;Ljava/lang/String;)B", "")]
		public unsafe sbyte ReadByte (string p0, global::System.IO.Stream p1, string p2)
		{
			// Returns a Java byte as an sbyte, so a Java byte of -1 arrives as -1. Callers who
			// want the range 0 to 255 must convert it; for example, unchecked((byte)(sbyte)-1) is
			// 255.
			const string __id = "readByte.(Ljava/lang/String;Ljava/io/InputStream;Ljava/lang/String;)B";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
				var __rm = _members.InstanceMethods.InvokeNonvirtualSByteMethod (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='readByteArray' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='java.io.InputStream']]"
		[Register ("readByteArray", "(Ljava/lang/String;ILjava/io/InputStream;)[B", "")]
		public unsafe byte[] ReadByteArray (string p0, int p1, global::System.IO.Stream p2)
		{
			// Takes a string, an int and a stream. The stream is read through an adapter, and the
			// resulting Java byte[] becomes a new managed array.
			const string __id = "readByteArray.(Ljava/lang/String;ILjava/io/InputStream;)[B";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p2);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p2);
				global::System.GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='readByteArray' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='java.io.InputStream'] and parameter[4][@type='java.lang.String']]"
		[Register ("readByteArray", "(Ljava/lang/String;ILjava/io/InputStream;Ljava/lang/String;)[B", "")]
		public unsafe byte[] ReadByteArray (string p0, int p1, global::System.IO.Stream p2, string p3)
		{
			// Adds a trailing string p3. Three local references are created (two strings and one
			// adapter), and all of them are released in the finally block.
			const string __id = "readByteArray.(Ljava/lang/String;ILjava/io/InputStream;Ljava/lang/String;)[B";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_p3);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
				global::System.GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='readBytearray' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("readBytearray", "(Ljava/lang/String;[BII)[B", "")]
		public unsafe byte[] ReadBytearray (string p0, byte[] p1, int p2, int p3)
		{
			// The lowercase 'a' makes readBytearray a different Java method from readByteArray. It
			// takes an existing byte array and two ints instead of a stream, copies p1 back
			// afterwards, and returns a separate new array.
			const string __id = "readBytearray.(Ljava/lang/String;[BII)[B";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (p3);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='readBytes' and count(parameter)=2 and parameter[1][@type='java.io.InputStream'] and parameter[2][@type='int']]"
		[Register ("readBytes", "(Ljava/io/InputStream;I)[B", "")]
		public unsafe byte[] ReadBytes (global::System.IO.Stream p0, int p1)
		{
			// A stream and an int go in, and a new managed byte[] comes out; the stream is read
			// through its adapter.
			const string __id = "readBytes.(Ljava/io/InputStream;I)[B";
			IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='readRandomBytes' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[Register ("readRandomBytes", "(Ljava/io/InputStream;)V", "")]
		protected unsafe void ReadRandomBytes (global::System.IO.Stream p0)
		{
			// Void call that takes only a stream, so the adapter reference is the only thing to
			// release.
			const string __id = "readRandomBytes.(Ljava/io/InputStream;)V";
			IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='scanForByte' and count(parameter)=2 and parameter[1][@type='java.io.InputStream'] and parameter[2][@type='byte']]"
		[Register ("scanForByte", "(Ljava/io/InputStream;B)V", "")]
		protected unsafe void ScanForByte (global::System.IO.Stream p0, sbyte p1)
		{
			// Passes the signed Java byte p1 alongside the stream adapter, so a target byte with
			// bit pattern 0x80 has to be given as -128.
			const string __id = "scanForByte.(Ljava/io/InputStream;B)V";
			IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='skipBytes' and count(parameter)=2 and parameter[1][@type='java.io.InputStream'] and parameter[2][@type='int']]"
		[Register ("skipBytes", "(Ljava/io/InputStream;I)V", "GetSkipBytes_Ljava_io_InputStream_IHandler")]
		protected virtual unsafe void SkipBytes (global::System.IO.Stream p0, int p1)
		{
			// The only virtual binding in the class. The handler named in its Register attribute
			// pairs it with n_SkipBytes, so Java calls to skipBytes(InputStream, int) on a managed
			// subclass reach an override of this method.
			const string __id = "skipBytes.(Ljava/io/InputStream;I)V";
			IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				// Dispatched virtually in Java, unlike every other instance call in this class, so
				// a Java-side override of skipBytes is what runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='skipBytes' and count(parameter)=3 and parameter[1][@type='java.io.InputStream'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String']]"
		[Register ("skipBytes", "(Ljava/io/InputStream;ILjava/lang/String;)V", "")]
		public unsafe void SkipBytes (global::System.IO.Stream p0, int p1, string p2)
		{
			// Nonvirtual three-argument overload with a trailing string. It is not connected to
			// n_SkipBytes and cannot be overridden in managed code, because it is not virtual.
			const string __id = "skipBytes.(Ljava/io/InputStream;ILjava/lang/String;)V";
			IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p2);
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='slice' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("slice", "([BII)[B", "")]
		public static unsafe byte[] Slice (byte[] p0, int p1, int p2)
		{
			// Static. p0 is copied to Java, the two ints p1 and p2 go by value, and the returned
			// Java array becomes a new managed byte[] separate from p0.
			const string __id = "slice.([BII)[B";
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='startsWith' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
		[Register ("startsWith", "([B[B)Z", "")]
		public unsafe bool StartsWith (byte[] p0, byte[] p1)
		{
			// Instance method that takes two byte arrays and returns a bool. Both arrays are
			// copied to Java, written back and released, and both are kept alive until that
			// finishes.
			const string __id = "startsWith.([B[B)Z";
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='tail' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[Register ("tail", "([BI)[B", "")]
		public static unsafe byte[] Tail (byte[] p0, int p1)
		{
			// Static and shaped like Head: one array and one int go in, and a new managed byte[]
			// comes out.
			const string __id = "tail.([BI)[B";
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryFileFunctions']/method[@name='writeIntInToByteArray' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("writeIntInToByteArray", "(I[BII)V", "")]
		protected unsafe void WriteIntInToByteArray (int p0, byte[] p1, int p2, int p3)
		{
			// Void method taking an int, a byte array and two ints. Because nothing is returned,
			// the copy-back into p1 in the finally block is the only way a change the Java side
			// makes to its copy of the array reaches the caller.
			const string __id = "writeIntInToByteArray.(I[BII)V";
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (p3);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Without this copy-back, p1 would stay unchanged whatever the Java method wrote,
				// because Java only ever saw the copy made by NewArray.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				global::System.GC.KeepAlive (p1);
			}
		}

	}
}
