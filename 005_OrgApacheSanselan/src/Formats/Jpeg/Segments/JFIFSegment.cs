/*
 * Binds the Java JFIFSegment class so managed code can build one from an int and a byte array or
 * from two ints and a stream, then read or change its eight int fields: jfifMajorVersion,
 * jfifMinorVersion, densityUnits, xDensity, yDensity, xThumbnail, yThumbnail and thumbnailSize.
 * Every property goes to the Java field on each access, so values set from managed code are seen
 * by Java code at once and no managed copy can go stale. Description calls Java's getDescription,
 * and GetGetDescriptionHandler with n_GetDescription lets Java reach a managed override.
 * InterfaceConsts mirrors the JFIFSegment.Constants interface. Its int markers are compile-time
 * constants copied into callers when they build, while its byte and int arrays are read from Java
 * static fields on every access through the enclosing class's _members.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
namespace Org.Apache.Sanselan.Formats.Jpeg.Segments;

// Metadata.xml XPath class reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/class[@name='JFIFSegment']"
[global::Android.Runtime.Register("org/apache/sanselan/formats/jpeg/segments/JFIFSegment", DoNotGenerateAcw=true)]
public class JFIFSegment : global::Org.Apache.Sanselan.Formats.Jpeg.Segments.Segment {
	/// <summary>
	/// Delegate for the getDescription callback; it stays null until GetGetDescriptionHandler first
	/// runs and is cached after that.
	/// </summary>
	static Delegate? cb_getDescription;
	// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/class[@name='JFIFSegment']/field[@name='densityUnits']"
	[Register ("densityUnits")]
	public int DensityUnits {
		get {
			// Reads densityUnits straight from the Java object; the key "densityUnits.I" pairs the
			// field name with its JNI int type and is resolved once, then reused from _members.
			return _members.InstanceFields.GetInt32Value ("densityUnits.I", this);
		}
		set {
			// Stores the value in the Java field unchecked; nothing here ties it to the density
			// values.
			_members.InstanceFields.SetValue ("densityUnits.I", this, value);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/class[@name='JFIFSegment']/field[@name='jfifMajorVersion']"
	[Register ("jfifMajorVersion")]
	public int JfifMajorVersion {
		get {
			// Each read is a JNI field access, so code reading the version in a loop pays that
			// cost every time.
			return _members.InstanceFields.GetInt32Value ("jfifMajorVersion.I", this);
		}
		set {
			// Overwrites the Java field directly; no check keeps it consistent with
			// JfifMinorVersion.
			_members.InstanceFields.SetValue ("jfifMajorVersion.I", this, value);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/class[@name='JFIFSegment']/field[@name='jfifMinorVersion']"
	[Register ("jfifMinorVersion")]
	public int JfifMinorVersion {
		get {
			// Fetched from the Java object, so a change made by Java code is visible on the next
			// read.
			return _members.InstanceFields.GetInt32Value ("jfifMinorVersion.I", this);
		}
		set {
			// Any int is accepted and stored as given.
			_members.InstanceFields.SetValue ("jfifMinorVersion.I", this, value);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/class[@name='JFIFSegment']/field[@name='thumbnailSize']"
	[Register ("thumbnailSize")]
	public int ThumbnailSize {
		get {
			// Reads thumbnailSize from the Java object; this getter does not compute it from
			// XThumbnail and YThumbnail.
			return _members.InstanceFields.GetInt32Value ("thumbnailSize.I", this);
		}
		set {
			// Setting it leaves XThumbnail and YThumbnail unchanged, and they do not change it.
			_members.InstanceFields.SetValue ("thumbnailSize.I", this, value);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/class[@name='JFIFSegment']/field[@name='xDensity']"
	[Register ("xDensity")]
	public int XDensity {
		get {
			// Reads xDensity through the cached field ID on every call.
			return _members.InstanceFields.GetInt32Value ("xDensity.I", this);
		}
		set {
			// Writes the Java field with no range check; a zero or negative density is stored as
			// given.
			_members.InstanceFields.SetValue ("xDensity.I", this, value);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/class[@name='JFIFSegment']/field[@name='xThumbnail']"
	[Register ("xThumbnail")]
	public int XThumbnail {
		get {
			// Returns the Java field's current value; only a JNI field read happens here.
			return _members.InstanceFields.GetInt32Value ("xThumbnail.I", this);
		}
		set {
			// Changes only the Java field; the thumbnail data itself is not touched by this
			// setter.
			_members.InstanceFields.SetValue ("xThumbnail.I", this, value);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/class[@name='JFIFSegment']/field[@name='yDensity']"
	[Register ("yDensity")]
	public int YDensity {
		get {
			// Reads yDensity, paired with XDensity and the unit held in DensityUnits.
			return _members.InstanceFields.GetInt32Value ("yDensity.I", this);
		}
		set {
			// Stored without validation; keeping it in step with XDensity is left to the caller.
			_members.InstanceFields.SetValue ("yDensity.I", this, value);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/class[@name='JFIFSegment']/field[@name='yThumbnail']"
	[Register ("yThumbnail")]
	public int YThumbnail {
		get {
			// Live read of the Java field, like the other seven int properties.
			return _members.InstanceFields.GetInt32Value ("yThumbnail.I", this);
		}
		set {
			// Writes yThumbnail directly; ThumbnailSize does not change along with it.
			_members.InstanceFields.SetValue ("yThumbnail.I", this, value);
		}
	}

	/// <summary>
	/// JFIFSegment's own JNI cache; it serves the instance fields above and also the static fields
	/// read by InterfaceConsts.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/formats/jpeg/segments/JFIFSegment", typeof (JFIFSegment));

	internal static new IntPtr class_ref {
		get {
			// Returns the JFIFSegment class handle and hides the parent's member of the same name.
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		// Inherited lookups resolve against JFIFSegment instead of Segment.
		get { return _members; }
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2055:UnrecognizedReflectionPattern", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "Dependencies tracked when binding Java library.")]
	protected override IntPtr ThresholdClass {
		// Names JFIFSegment as the declaring class, so a call from a managed subclass can reach
		// the Java getDescription rather than loop into its own override.
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2055:UnrecognizedReflectionPattern", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "Dependencies tracked when binding Java library.")]
	protected override global::System.Type ThresholdType {
		// Managed type taken from the same cache as ThresholdClass.
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps a Java JFIFSegment that already exists; transfer decides whether this wrapper owns the
	/// reference.
	/// </summary>
	protected JFIFSegment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/class[@name='JFIFSegment']/constructor[@name='JFIFSegment' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='byte[]']]"
	[global::Android.Runtime.Register (".ctor", "(I[B)V", "")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2055:UnrecognizedReflectionPattern", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "Dependencies tracked when binding Java library.")]
	public unsafe JFIFSegment (int p0, byte[]? p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A handle that is already set means Java created the object and only the managed peer is
		// being attached, so the constructor must not run again.
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;
		// Java copy of p1; when p1 is null the finally block has nothing to copy back or delete.
		IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (native_p1);
			// Creates the Java object for the runtime type, takes ownership of it with SetHandle,
			// then completes the (I[B)V constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("(I[B)V", ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(I[B)V", this, __args);
		} finally {
			// Copies the bytes back so any change the Java constructor made reaches the caller's
			// array, then frees the local reference.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			// Keeps p1 alive until Java is done with its copy.
			global::System.GC.KeepAlive (p1);
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/class[@name='JFIFSegment']/constructor[@name='JFIFSegment' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.io.InputStream']]"
	[Register (".ctor", "(IILjava/io/InputStream;)V", "")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2055:UnrecognizedReflectionPattern", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "Dependencies tracked when binding Java library.")]
	public unsafe JFIFSegment (int p0, int p1, global::System.IO.Stream? p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;

		// Wraps the .NET stream as a java.io.InputStream; the local reference it returns is freed
		// in the finally block.
		IntPtr native_p2 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p2);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (native_p2);
			// Same creation sequence as the byte-array constructor, using the
			// (IILjava/io/InputStream;)V signature.
			var __r = _members.InstanceMethods.StartCreateInstance ("(IILjava/io/InputStream;)V", ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(IILjava/io/InputStream;)V", this, __args);
		} finally {
			// Frees the stream adapter reference even if the Java constructor throws; KeepAlive
			// keeps p2 alive through the call.
			JNIEnv.DeleteLocalRef (native_p2);
			global::System.GC.KeepAlive (p2);
		}
	}

	static Delegate GetGetDescriptionHandler ()
	{
		// Lazily created; the runtime finds this method by the connector name in the Register
		// attribute on Description.
		if (cb_getDescription == null)
			cb_getDescription = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDescription);
		return cb_getDescription;
	}

	/// <summary>
	/// Called from Java: wraps native__this without taking ownership, reads Description, which may
	/// be overridden in managed code, and hands back a new Java string.
	/// </summary>
	static IntPtr n_GetDescription (IntPtr jnienv, IntPtr native__this)
	{
		global::Org.Apache.Sanselan.Formats.Jpeg.Segments.JFIFSegment __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Jpeg.Segments.JFIFSegment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.Description);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/class[@name='JFIFSegment']/method[@name='getDescription' and count(parameter)=0]"
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2055:UnrecognizedReflectionPattern", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "Dependencies tracked when binding Java library.")]
	public override unsafe string Description {
		[Register ("getDescription", "()Ljava/lang/String;", "GetGetDescriptionHandler")]
		get {
			const string __id = "getDescription.()Ljava/lang/String;";
			// Virtual dispatch on the Java object, so a Java subclass's getDescription wins.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Converts the Java string and releases its local reference.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/interface[@name='JFIFSegment.Constants']"
	public static class InterfaceConsts {
		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/interface[@name='JFIFSegment.Constants']/field[@name='CONST_8BIM']"
		[Register ("CONST_8BIM")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3053:RequiresAssemblyFiles", Justification = "Dependencies tracked when binding Java library.")]
		public static unsafe global::System.Collections.Generic.IList<byte> Const8bim {

			get {
				// Reads the static CONST_8BIM field through the enclosing class's _members on
				// every access and wraps it in a new list; callers needing it repeatedly can keep
				// the returned list instead.
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle(_members.StaticFields.GetObjectValue ("CONST_8BIM.[B")!.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/interface[@name='JFIFSegment.Constants']/field[@name='EOI']"
		[Register ("EOI")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3053:RequiresAssemblyFiles", Justification = "Dependencies tracked when binding Java library.")]
		public static unsafe global::System.Collections.Generic.IList<byte> Eoi {

			get {
				// Each get makes a JNI static-field read and a new wrapper over the array EOI
				// refers to.
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle(_members.StaticFields.GetObjectValue ("EOI.[B")!.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/interface[@name='JFIFSegment.Constants']/field[@name='EXIF_IDENTIFIER_CODE']"
		[Register ("EXIF_IDENTIFIER_CODE")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3053:RequiresAssemblyFiles", Justification = "Dependencies tracked when binding Java library.")]
		public static unsafe global::System.Collections.Generic.IList<byte> ExifIdentifierCode {

			get {
				// Fetched from Java on every access; the key's "[B" suffix is the JNI signature
				// for a byte array.
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle(_members.StaticFields.GetObjectValue ("EXIF_IDENTIFIER_CODE.[B")!.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/interface[@name='JFIFSegment.Constants']/field[@name='JFIF0_SIGNATURE']"
		[Register ("JFIF0_SIGNATURE")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3053:RequiresAssemblyFiles", Justification = "Dependencies tracked when binding Java library.")]
		public static unsafe global::System.Collections.Generic.IList<byte> Jfif0Signature {

			get {
				// No managed copy is cached; the list wraps whatever array the Java static field
				// holds when it is read.
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle(_members.StaticFields.GetObjectValue ("JFIF0_SIGNATURE.[B")!.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/interface[@name='JFIFSegment.Constants']/field[@name='JFIF0_SIGNATURE_ALTERNATIVE']"
		[Register ("JFIF0_SIGNATURE_ALTERNATIVE")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3053:RequiresAssemblyFiles", Justification = "Dependencies tracked when binding Java library.")]
		public static unsafe global::System.Collections.Generic.IList<byte> Jfif0SignatureAlternative {

			get {
				// Read through the same static-field path as Jfif0Signature, with its own field
				// key.
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle(_members.StaticFields.GetObjectValue ("JFIF0_SIGNATURE_ALTERNATIVE.[B")!.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/interface[@name='JFIFSegment.Constants']/field[@name='JFIFMarker']"
		[Register ("JFIFMarker")]
		public const int JFIFMarker = (int)65504;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/interface[@name='JFIFSegment.Constants']/field[@name='JPEG_APP0']"
		[Register ("JPEG_APP0")]
		public const int JpegApp0 = (int)224;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/interface[@name='JFIFSegment.Constants']/field[@name='JPEG_APP0_Marker']"
		[Register ("JPEG_APP0_Marker")]
		public const int JPEGAPP0Marker = (int)65504;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/interface[@name='JFIFSegment.Constants']/field[@name='JPEG_APP13_Marker']"
		[Register ("JPEG_APP13_Marker")]
		public const int JPEGAPP13Marker = (int)65517;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/interface[@name='JFIFSegment.Constants']/field[@name='JPEG_APP14_Marker']"
		[Register ("JPEG_APP14_Marker")]
		public const int JPEGAPP14Marker = (int)65518;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/interface[@name='JFIFSegment.Constants']/field[@name='JPEG_APP15_Marker']"
		[Register ("JPEG_APP15_Marker")]
		public const int JPEGAPP15Marker = (int)65519;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/interface[@name='JFIFSegment.Constants']/field[@name='JPEG_APP1_Marker']"
		[Register ("JPEG_APP1_Marker")]
		public const int JPEGAPP1Marker = (int)65505;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/interface[@name='JFIFSegment.Constants']/field[@name='JPEG_APP2_Marker']"
		[Register ("JPEG_APP2_Marker")]
		public const int JPEGAPP2Marker = (int)65506;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/interface[@name='JFIFSegment.Constants']/field[@name='MARKERS']"
		[Register ("MARKERS")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3053:RequiresAssemblyFiles", Justification = "Dependencies tracked when binding Java library.")]
		public static unsafe global::System.Collections.Generic.IList<int> Markers {

			get {
				// The only array of ints in this class; the "[I" suffix selects the JNI int-array
				// field, and every read wraps the current array again.
				return global::Android.Runtime.JavaArray<int>.FromJniHandle(_members.StaticFields.GetObjectValue ("MARKERS.[I")!.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/interface[@name='JFIFSegment.Constants']/field[@name='MAX_SEGMENT_SIZE']"
		[Register ("MAX_SEGMENT_SIZE")]
		public const int MaxSegmentSize = (int)65535;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/interface[@name='JFIFSegment.Constants']/field[@name='PHOTOSHOP_IDENTIFICATION_STRING']"
		[Register ("PHOTOSHOP_IDENTIFICATION_STRING")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3053:RequiresAssemblyFiles", Justification = "Dependencies tracked when binding Java library.")]
		public static unsafe global::System.Collections.Generic.IList<byte> PhotoshopIdentificationString {

			get {
				// Static byte array read from Java each time, taking over the local reference the
				// lookup returns.
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle(_members.StaticFields.GetObjectValue ("PHOTOSHOP_IDENTIFICATION_STRING.[B")!.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/interface[@name='JFIFSegment.Constants']/field[@name='SOF0Marker']"
		[Register ("SOF0Marker")]
		public const int SOF0Marker = (int)65472;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/interface[@name='JFIFSegment.Constants']/field[@name='SOF10Marker']"
		[Register ("SOF10Marker")]
		public const int SOF10Marker = (int)65482;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/interface[@name='JFIFSegment.Constants']/field[@name='SOF11Marker']"
		[Register ("SOF11Marker")]
		public const int SOF11Marker = (int)65483;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/interface[@name='JFIFSegment.Constants']/field[@name='SOF12Marker']"
		[Register ("SOF12Marker")]
		public const int SOF12Marker = (int)65484;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/interface[@name='JFIFSegment.Constants']/field[@name='SOF13Marker']"
		[Register ("SOF13Marker")]
		public const int SOF13Marker = (int)65485;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/interface[@name='JFIFSegment.Constants']/field[@name='SOF14Marker']"
		[Register ("SOF14Marker")]
		public const int SOF14Marker = (int)65486;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/interface[@name='JFIFSegment.Constants']/field[@name='SOF15Marker']"
		[Register ("SOF15Marker")]
		public const int SOF15Marker = (int)65487;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/interface[@name='JFIFSegment.Constants']/field[@name='SOF1Marker']"
		[Register ("SOF1Marker")]
		public const int SOF1Marker = (int)65473;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/interface[@name='JFIFSegment.Constants']/field[@name='SOF2Marker']"
		[Register ("SOF2Marker")]
		public const int SOF2Marker = (int)65474;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/interface[@name='JFIFSegment.Constants']/field[@name='SOF3Marker']"
		[Register ("SOF3Marker")]
		public const int SOF3Marker = (int)65475;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/interface[@name='JFIFSegment.Constants']/field[@name='SOF4Marker']"
		[Register ("SOF4Marker")]
		public const int SOF4Marker = (int)65476;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/interface[@name='JFIFSegment.Constants']/field[@name='SOF5Marker']"
		[Register ("SOF5Marker")]
		public const int SOF5Marker = (int)65477;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/interface[@name='JFIFSegment.Constants']/field[@name='SOF6Marker']"
		[Register ("SOF6Marker")]
		public const int SOF6Marker = (int)65478;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/interface[@name='JFIFSegment.Constants']/field[@name='SOF7Marker']"
		[Register ("SOF7Marker")]
		public const int SOF7Marker = (int)65479;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/interface[@name='JFIFSegment.Constants']/field[@name='SOF8Marker']"
		[Register ("SOF8Marker")]
		public const int SOF8Marker = (int)65480;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/interface[@name='JFIFSegment.Constants']/field[@name='SOF9Marker']"
		[Register ("SOF9Marker")]
		public const int SOF9Marker = (int)65481;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/interface[@name='JFIFSegment.Constants']/field[@name='SOI']"
		[Register ("SOI")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3053:RequiresAssemblyFiles", Justification = "Dependencies tracked when binding Java library.")]
		public static unsafe global::System.Collections.Generic.IList<byte> Soi {

			get {
				// Another live static-field read; nothing is cached between calls.
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle(_members.StaticFields.GetObjectValue ("SOI.[B")!.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/interface[@name='JFIFSegment.Constants']/field[@name='SOS_Marker']"
		[Register ("SOS_Marker")]
		public const int SOSMarker = (int)65498;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/interface[@name='JFIFSegment.Constants']/field[@name='XMP_IDENTIFIER']"
		[Register ("XMP_IDENTIFIER")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3053:RequiresAssemblyFiles", Justification = "Dependencies tracked when binding Java library.")]
		public static unsafe global::System.Collections.Generic.IList<byte> XmpIdentifier {

			get {
				// Wraps the Java array held in XMP_IDENTIFIER; it is read afresh on each access.
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle(_members.StaticFields.GetObjectValue ("XMP_IDENTIFIER.[B")!.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/interface[@name='JFIFSegment.Constants']/field[@name='icc_profile_label']"
		[Register ("icc_profile_label")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3053:RequiresAssemblyFiles", Justification = "Dependencies tracked when binding Java library.")]
		public static unsafe global::System.Collections.Generic.IList<byte> IccProfileLabel {

			get {
				// Uses the lowercase Java field name icc_profile_label as its key; it is read and
				// wrapped on every get like the other array constants.
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle(_members.StaticFields.GetObjectValue ("icc_profile_label.[B")!.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}
	}
}
