/*
 * Exposes the Java class org/apache/sanselan/ImageInfo to C# through JNI, so managed callers can
 * build one, read its image properties and call its dump and toString methods. Calls from C# go
 * through the static _members, which finds Java methods by "name.signature" keys and invokes them
 * on the Java object behind Handle. Returned JNI values or local references are converted and then
 * released. In the other direction, each Register attribute names a Get...Handler method that
 * lazily caches a delegate to a static n_ callback, through which Java reaches a managed override.
 * The constants mirror Java static fields and need no JNI call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Sanselan {
	/// <summary>
	///  Aggregates information stored in image files.
	/// </summary>
	/// <java-name>
	/// org/apache/sanselan/ImageInfo
	/// </java-name>
	[global::Android.Runtime.Register ("org/apache/sanselan/ImageInfo", DoNotGenerateAcw=true)]
	public class ImageInfo : global::Java.Lang.Object {

		/// <summary>
		/// The Register attribute ties each constant to the Java static field of that name. Because
		/// these are C# const values, other assemblies copy the numbers in when they are built, so
		/// a changed value here only reaches them after they are rebuilt. ColorType results are
		/// compared against these numbers.
		/// </summary>
		[Register ("COLOR_TYPE_BW")]
		public const int ColorTypeBw = 0;

		[Register ("COLOR_TYPE_CMYK")]
		public const int ColorTypeCmyk = 3;

		[Register ("COLOR_TYPE_GRAYSCALE")]
		public const int ColorTypeGrayscale = 1;

		[Register ("COLOR_TYPE_OTHER")]
		public const int ColorTypeOther = -1;

		[Register ("COLOR_TYPE_RGB")]
		public const int ColorTypeRgb = 2;

		[Register ("COLOR_TYPE_UNKNOWN")]
		public const int ColorTypeUnknown = -2;

		/// <summary>
		/// The compression constants are plain strings matched by value, so the exact text,
		/// including case and punctuation, must stay identical to the Java side for equality checks
		/// to succeed.
		/// </summary>
		[Register ("COMPRESSION_ALGORITHM_CCITT_1D")]
		public const string CompressionAlgorithmCcitt1d = "CCITT 1D";

		[Register ("COMPRESSION_ALGORITHM_CCITT_GROUP_3")]
		public const string CompressionAlgorithmCcittGroup3 = "CCITT Group 3 1-Dimensional Modified Huffman run-length encoding.";

		[Register ("COMPRESSION_ALGORITHM_CCITT_GROUP_4")]
		public const string CompressionAlgorithmCcittGroup4 = "CCITT Group 4";

		[Register ("COMPRESSION_ALGORITHM_JPEG")]
		public const string CompressionAlgorithmJpeg = "JPEG";

		[Register ("COMPRESSION_ALGORITHM_LZW")]
		public const string CompressionAlgorithmLzw = "LZW";

		[Register ("COMPRESSION_ALGORITHM_NONE")]
		public const string CompressionAlgorithmNone = "None";

		[Register ("COMPRESSION_ALGORITHM_PACKBITS")]
		public const string CompressionAlgorithmPackbits = "PackBits";

		[Register ("COMPRESSION_ALGORITHM_PNG_FILTER")]
		public const string CompressionAlgorithmPngFilter = "PNG Filter";

		[Register ("COMPRESSION_ALGORITHM_PSD")]
		public const string CompressionAlgorithmPsd = "Photoshop";

		[Register ("COMPRESSION_ALGORITHM_RLE")]
		public const string CompressionAlgorithmRle = "RLE: Run-Length Encoding";

		[Register ("COMPRESSION_ALGORITHM_UNKNOWN")]
		public const string CompressionAlgorithmUnknown = "Unknown";
		/// <summary>
		/// One instance is shared by every ImageInfo. It holds the JNI class reference and caches
		/// method IDs under the "name.signature" keys used by every invoke below, so the Java type
		/// is resolved once rather than on each call.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new XAPeerMembers ("org/apache/sanselan/ImageInfo", typeof (ImageInfo));

		/// <summary>
		/// Hides the inherited class_ref with new and returns the JNI handle of this Java class,
		/// taken from the shared _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets the base Java.Lang.Object route its own JNI calls through this type's members
		/// instead of those of a parent type.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}



		/// <summary>
		/// Gives the base class this type's JNI class handle as its threshold class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the base class the managed type registered with _members as its threshold type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		
		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the given reference or leaves it with the caller. GetObject relies on this constructor
		/// when it has to build a managed peer for a handle coming from Java.
		/// </summary>
		protected ImageInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The JNI descriptor lists 18 arguments in a fixed order, and the argument array below
		/// must follow that order exactly, or the Java constructor reads values into the wrong
		/// slots.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;ILjava/util/ArrayList;Lorg/apache/sanselan/ImageFormat;Ljava/lang/String;ILjava/lang/String;IIFIFIZZZILjava/lang/String;)V", "")]
		public unsafe ImageInfo (string p0, int p1, global::System.Collections.IList p2, global::Org.Apache.Sanselan.ImageFormat p3, string p4, int p5, string p6, int p7, int p8, float p9, int p10, float p11, int p12, bool p13, bool p14, bool p15, int p16, string p17)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached to this peer, so building
			// a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// The string and list arguments become JNI local references here, before the try, so
			// that the finally block can release every one of them.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The list is converted into a Java list handle because the descriptor expects
			// java/util/ArrayList at this position.
			IntPtr native_p2 = global::Android.Runtime.JavaList.ToLocalJniHandle (p2);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			IntPtr native_p6 = JNIEnv.NewString (p6);
			IntPtr native_p17 = JNIEnv.NewString (p17);
			try {
				// The 18 argument slots live on the stack and need no freeing; each slot index
				// equals the position in the descriptor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [18];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				// A null argument here becomes a null JNI reference instead of causing a
				// dereference of a missing Handle.
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				__args [4] = new JniArgumentValue (native_p4);
				__args [5] = new JniArgumentValue (p5);
				__args [6] = new JniArgumentValue (native_p6);
				__args [7] = new JniArgumentValue (p7);
				__args [8] = new JniArgumentValue (p8);
				__args [9] = new JniArgumentValue (p9);
				__args [10] = new JniArgumentValue (p10);
				__args [11] = new JniArgumentValue (p11);
				__args [12] = new JniArgumentValue (p12);
				__args [13] = new JniArgumentValue (p13);
				__args [14] = new JniArgumentValue (p14);
				__args [15] = new JniArgumentValue (p15);
				__args [16] = new JniArgumentValue (p16);
				__args [17] = new JniArgumentValue (native_p17);
				// Passing this object's runtime type lets a managed subclass be created as its own
				// Java type rather than as plain ImageInfo.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;ILjava/util/ArrayList;Lorg/apache/sanselan/ImageFormat;Ljava/lang/String;ILjava/lang/String;IIFIFIZZZILjava/lang/String;)V", ((object) this).GetType (), __args);
				// The handle must be attached before FinishCreateInstance runs, so that any call
				// Java makes back into this object during construction finds this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;ILjava/util/ArrayList;Lorg/apache/sanselan/ImageFormat;Ljava/lang/String;ILjava/lang/String;IIFIFIZZZILjava/lang/String;)V", this, __args);
			} finally {
				// Runs even when construction throws, so no local reference leaks. The Java object
				// keeps its own references to the values it stores, so freeing ours afterwards
				// does not affect it.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p6);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p17);
				// Keeps the managed list and format wrappers reachable until the Java call has
				// returned, so their underlying handles stay valid for the whole call.
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
			}
		}

		/// <summary>
		/// Caches the delegate for the Java-to-C# getBitsPerPixel callback; it stays null until the
		/// handler below is first asked for it.
		/// </summary>
		static Delegate cb_getBitsPerPixel;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the name given in the Register attribute on
		/// BitsPerPixel and uses the returned delegate as the native implementation for Java. The
		/// null check means the delegate is built on the first request and reused afterwards.
		/// </summary>
		static Delegate GetGetBitsPerPixelHandler ()
		{
			if (cb_getBitsPerPixel == null)
				cb_getBitsPerPixel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBitsPerPixel);
			return cb_getBitsPerPixel;
		}

		/// <summary>
		/// Entry point for Java: it turns the raw this pointer into the managed peer without taking
		/// ownership, then reads the virtual property so that an override in a managed subclass
		/// supplies the value.
		/// </summary>
		static int n_GetBitsPerPixel (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Apache.Sanselan.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.ImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BitsPerPixel;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java getter through a virtual invoke, so a Java subclass override is
		/// respected. No arguments are needed, so null is passed for the argument array.
		/// </summary>
		public virtual unsafe int BitsPerPixel {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan']/class[@name='ImageInfo']/method[@name='getBitsPerPixel' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getBitsPerPixel", "()I", "GetGetBitsPerPixelHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getBitsPerPixel.()I", this, null);
			}
		}

		static Delegate cb_getColorType;
#pragma warning disable 0169
		static Delegate GetGetColorTypeHandler ()
		{
			if (cb_getColorType == null)
				cb_getColorType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetColorType);
			return cb_getColorType;
		}

		static int n_GetColorType (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Apache.Sanselan.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.ImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ColorType;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns an int meant to be compared against the ColorType constants above; 0, 1, 2, 3,
		/// -1 and -2 each match one named constant.
		/// </summary>
		public virtual unsafe int ColorType {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan']/class[@name='ImageInfo']/method[@name='getColorType' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getColorType", "()I", "GetGetColorTypeHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getColorType.()I", this, null);
			}
		}

		static Delegate cb_getColorTypeDescription;
#pragma warning disable 0169
		static Delegate GetGetColorTypeDescriptionHandler ()
		{
			if (cb_getColorTypeDescription == null)
				cb_getColorTypeDescription = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetColorTypeDescription);
			return cb_getColorTypeDescription;
		}

		/// <summary>
		/// Returns a fresh local string reference to Java; JNI releases it once the native call
		/// returns to the caller.
		/// </summary>
		static IntPtr n_GetColorTypeDescription (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Apache.Sanselan.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.ImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ColorTypeDescription);
		}
#pragma warning restore 0169

		public virtual unsafe string ColorTypeDescription {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan']/class[@name='ImageInfo']/method[@name='getColorTypeDescription' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getColorTypeDescription", "()Ljava/lang/String;", "GetGetColorTypeDescriptionHandler")]
			get {
				// GetString with TransferLocalRef both converts the returned Java string and
				// deletes its local reference, so no further cleanup is needed here.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getColorTypeDescription.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getComments;
#pragma warning disable 0169
		static Delegate GetGetCommentsHandler ()
		{
			if (cb_getComments == null)
				cb_getComments = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetComments);
			return cb_getComments;
		}

		/// <summary>
		/// The managed list is turned into a Java list handle because Java expects
		/// java/util/ArrayList from getComments.
		/// </summary>
		static IntPtr n_GetComments (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Apache.Sanselan.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.ImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList.ToLocalJniHandle (__this.Comments);
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Collections.IList Comments {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan']/class[@name='ImageInfo']/method[@name='getComments' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getComments", "()Ljava/util/ArrayList;", "GetGetCommentsHandler")]
			get {
				// FromJniHandle wraps the returned Java ArrayList as an IList and takes over its
				// local reference.
				return global::Android.Runtime.JavaList.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getComments.()Ljava/util/ArrayList;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getFormat;
#pragma warning disable 0169
		static Delegate GetGetFormatHandler ()
		{
			if (cb_getFormat == null)
				cb_getFormat = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFormat);
			return cb_getFormat;
		}

		/// <summary>
		/// Hands Java a local reference to the ImageFormat peer that the managed property returns.
		/// </summary>
		static IntPtr n_GetFormat (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Apache.Sanselan.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.ImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Format);
		}
#pragma warning restore 0169

		public virtual unsafe global::Org.Apache.Sanselan.ImageFormat Format {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan']/class[@name='ImageInfo']/method[@name='getFormat' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getFormat", "()Lorg/apache/sanselan/ImageFormat;", "GetGetFormatHandler")]
			get {
				// GetObject either reuses the managed peer already bound to the returned Java
				// object or builds a new wrapper, taking over the local reference either way.
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.ImageFormat> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getFormat.()Lorg/apache/sanselan/ImageFormat;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getFormatName;
#pragma warning disable 0169
		static Delegate GetGetFormatNameHandler ()
		{
			if (cb_getFormatName == null)
				cb_getFormatName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFormatName);
			return cb_getFormatName;
		}

		/// <summary>
		/// Same string round trip as the color-type description: the managed value is copied into a
		/// new Java string for the caller.
		/// </summary>
		static IntPtr n_GetFormatName (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Apache.Sanselan.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.ImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.FormatName);
		}
#pragma warning restore 0169

		public virtual unsafe string FormatName {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan']/class[@name='ImageInfo']/method[@name='getFormatName' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getFormatName", "()Ljava/lang/String;", "GetGetFormatNameHandler")]
			get {
				// Converts the Java format name to a C# string and releases the local reference in
				// the same step.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getFormatName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getHeight;
#pragma warning disable 0169
		static Delegate GetGetHeightHandler ()
		{
			if (cb_getHeight == null)
				cb_getHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHeight);
			return cb_getHeight;
		}

		/// <summary>
		/// Java-side height requests land here and are answered from the virtual Height property.
		/// </summary>
		static int n_GetHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Apache.Sanselan.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.ImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Height;
		}
#pragma warning restore 0169

		public virtual unsafe int Height {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan']/class[@name='ImageInfo']/method[@name='getHeight' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getHeight", "()I", "GetGetHeightHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getHeight.()I", this, null);
			}
		}

		static Delegate cb_getIsProgressive;
#pragma warning disable 0169
		static Delegate GetGetIsProgressiveHandler ()
		{
			if (cb_getIsProgressive == null)
				cb_getIsProgressive = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetIsProgressive);
			return cb_getIsProgressive;
		}

		/// <summary>
		/// A bool result is marshalled directly, with no reference to release.
		/// </summary>
		static bool n_GetIsProgressive (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Apache.Sanselan.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.ImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsProgressive;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsProgressive {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan']/class[@name='ImageInfo']/method[@name='getIsProgressive' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getIsProgressive", "()Z", "GetGetIsProgressiveHandler")]
			get {
				// The boolean invoke matches the ()Z descriptor of the Java getIsProgressive
				// method.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getIsProgressive.()Z", this, null);
			}
		}

		static Delegate cb_getMimeType;
#pragma warning disable 0169
		static Delegate GetGetMimeTypeHandler ()
		{
			if (cb_getMimeType == null)
				cb_getMimeType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMimeType);
			return cb_getMimeType;
		}

		static IntPtr n_GetMimeType (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Apache.Sanselan.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.ImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The MIME type string from the managed property is copied into a new Java string.
			return JNIEnv.NewString (__this.MimeType);
		}
#pragma warning restore 0169

		public virtual unsafe string MimeType {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan']/class[@name='ImageInfo']/method[@name='getMimeType' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getMimeType", "()Ljava/lang/String;", "GetGetMimeTypeHandler")]
			get {
				// Converts and releases the returned Java string, as in the other string getters.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getMimeType.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getNumberOfImages;
#pragma warning disable 0169
		static Delegate GetGetNumberOfImagesHandler ()
		{
			if (cb_getNumberOfImages == null)
				cb_getNumberOfImages = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNumberOfImages);
			return cb_getNumberOfImages;
		}

		/// <summary>
		/// Serves Java's getNumberOfImages from the virtual NumberOfImages property.
		/// </summary>
		static int n_GetNumberOfImages (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Apache.Sanselan.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.ImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NumberOfImages;
		}
#pragma warning restore 0169

		public virtual unsafe int NumberOfImages {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan']/class[@name='ImageInfo']/method[@name='getNumberOfImages' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getNumberOfImages", "()I", "GetGetNumberOfImagesHandler")]
			get {
				// Returns the Java count unchanged; no range check is applied here.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getNumberOfImages.()I", this, null);
			}
		}

		static Delegate cb_getPhysicalHeightDpi;
#pragma warning disable 0169
		static Delegate GetGetPhysicalHeightDpiHandler ()
		{
			if (cb_getPhysicalHeightDpi == null)
				cb_getPhysicalHeightDpi = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPhysicalHeightDpi);
			return cb_getPhysicalHeightDpi;
		}

		/// <summary>
		/// Serves Java's getPhysicalHeightDpi from the managed property.
		/// </summary>
		static int n_GetPhysicalHeightDpi (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Apache.Sanselan.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.ImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PhysicalHeightDpi;
		}
#pragma warning restore 0169

		public virtual unsafe int PhysicalHeightDpi {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan']/class[@name='ImageInfo']/method[@name='getPhysicalHeightDpi' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPhysicalHeightDpi", "()I", "GetGetPhysicalHeightDpiHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getPhysicalHeightDpi.()I", this, null);
			}
		}

		static Delegate cb_getPhysicalHeightInch;
#pragma warning disable 0169
		static Delegate GetGetPhysicalHeightInchHandler ()
		{
			if (cb_getPhysicalHeightInch == null)
				cb_getPhysicalHeightInch = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetPhysicalHeightInch);
			return cb_getPhysicalHeightInch;
		}

		/// <summary>
		/// Float results use the PP_F delegate shape, matching the ()F descriptor.
		/// </summary>
		static float n_GetPhysicalHeightInch (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Apache.Sanselan.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.ImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PhysicalHeightInch;
		}
#pragma warning restore 0169

		public virtual unsafe float PhysicalHeightInch {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan']/class[@name='ImageInfo']/method[@name='getPhysicalHeightInch' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPhysicalHeightInch", "()F", "GetGetPhysicalHeightInchHandler")]
			get {
				// The single-precision invoke matches the Java float return type, so no narrowing
				// happens.
				return _members.InstanceMethods.InvokeVirtualSingleMethod ("getPhysicalHeightInch.()F", this, null);
			}
		}

		static Delegate cb_getPhysicalWidthDpi;
#pragma warning disable 0169
		static Delegate GetGetPhysicalWidthDpiHandler ()
		{
			if (cb_getPhysicalWidthDpi == null)
				cb_getPhysicalWidthDpi = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPhysicalWidthDpi);
			return cb_getPhysicalWidthDpi;
		}

		/// <summary>
		/// Serves Java's getPhysicalWidthDpi from the managed property.
		/// </summary>
		static int n_GetPhysicalWidthDpi (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Apache.Sanselan.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.ImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PhysicalWidthDpi;
		}
#pragma warning restore 0169

		public virtual unsafe int PhysicalWidthDpi {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan']/class[@name='ImageInfo']/method[@name='getPhysicalWidthDpi' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPhysicalWidthDpi", "()I", "GetGetPhysicalWidthDpiHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getPhysicalWidthDpi.()I", this, null);
			}
		}

		static Delegate cb_getPhysicalWidthInch;
#pragma warning disable 0169
		static Delegate GetGetPhysicalWidthInchHandler ()
		{
			if (cb_getPhysicalWidthInch == null)
				cb_getPhysicalWidthInch = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetPhysicalWidthInch);
			return cb_getPhysicalWidthInch;
		}

		/// <summary>
		/// Serves Java's getPhysicalWidthInch from the managed float property.
		/// </summary>
		static float n_GetPhysicalWidthInch (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Apache.Sanselan.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.ImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PhysicalWidthInch;
		}
#pragma warning restore 0169

		public virtual unsafe float PhysicalWidthInch {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan']/class[@name='ImageInfo']/method[@name='getPhysicalWidthInch' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPhysicalWidthInch", "()F", "GetGetPhysicalWidthInchHandler")]
			get {
				// Single-precision invoke for the ()F descriptor of getPhysicalWidthInch.
				return _members.InstanceMethods.InvokeVirtualSingleMethod ("getPhysicalWidthInch.()F", this, null);
			}
		}

		static Delegate cb_getWidth;
#pragma warning disable 0169
		static Delegate GetGetWidthHandler ()
		{
			if (cb_getWidth == null)
				cb_getWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetWidth);
			return cb_getWidth;
		}

		/// <summary>
		/// Serves Java's getWidth from the virtual Width property.
		/// </summary>
		static int n_GetWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Apache.Sanselan.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.ImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Width;
		}
#pragma warning restore 0169

		public virtual unsafe int Width {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan']/class[@name='ImageInfo']/method[@name='getWidth' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getWidth", "()I", "GetGetWidthHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getWidth.()I", this, null);
			}
		}

		static Delegate cb_dump;
#pragma warning disable 0169
		static Delegate GetDumpHandler ()
		{
			if (cb_dump == null)
				cb_dump = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Dump);
			return cb_dump;
		}

		/// <summary>
		/// Void callback: Java's dump call is forwarded to the virtual Dump, so a managed override
		/// replaces the Java behaviour.
		/// </summary>
		static void n_Dump (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Apache.Sanselan.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.ImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Dump ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan']/class[@name='ImageInfo']/method[@name='dump' and count(parameter)=0]"
		[global::Android.Runtime.Register ("dump", "()V", "GetDumpHandler")]
		public virtual unsafe void Dump ()
		{
			// Dump takes no arguments, so null is passed for the argument array and nothing needs
			// releasing.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("dump.()V", this, null);
		}

		/// <summary>
		/// The field name spells out the parameter types because this toString overload takes a
		/// PrintWriter and a string, unlike the parameterless object toString.
		/// </summary>
		static Delegate cb_toString_Ljava_io_PrintWriter_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetToString_Ljava_io_PrintWriter_Ljava_lang_String_Handler ()
		{
			if (cb_toString_Ljava_io_PrintWriter_Ljava_lang_String_ == null)
				cb_toString_Ljava_io_PrintWriter_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ToString_Ljava_io_PrintWriter_Ljava_lang_String_);
			return cb_toString_Ljava_io_PrintWriter_Ljava_lang_String_;
		}

		/// <summary>
		/// Both arguments are borrowed from the Java caller, so DoNotTransfer is used and neither
		/// reference is deleted here.
		/// </summary>
		static void n_ToString_Ljava_io_PrintWriter_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Org.Apache.Sanselan.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.ImageInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.PrintWriter p0 = global::Java.Lang.Object.GetObject<global::Java.IO.PrintWriter> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.ToString (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan']/class[@name='ImageInfo']/method[@name='toString' and count(parameter)=2 and parameter[1][@type='java.io.PrintWriter'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("toString", "(Ljava/io/PrintWriter;Ljava/lang/String;)V", "GetToString_Ljava_io_PrintWriter_Ljava_lang_String_Handler")]
		public virtual unsafe void ToString (global::Java.IO.PrintWriter p0, string p1)
		{
			// This overload has two parameters, so it does not override object.ToString and is
			// reached only by explicit calls with both arguments.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null writer becomes a null JNI reference instead of a dereference of a missing
				// Handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("toString.(Ljava/io/PrintWriter;Ljava/lang/String;)V", this, __args);
			} finally {
				// Releases the temporary Java string even if the call throws, and keeps the writer
				// wrapper alive until the Java call has returned.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
