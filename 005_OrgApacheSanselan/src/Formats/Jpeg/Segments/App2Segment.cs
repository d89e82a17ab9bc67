/*
 * Wraps the Java App2Segment class, which extends APPNSegment and implements Java's Comparable, so
 * managed code can build one from an int and a byte array or from two ints and a stream. Its three
 * properties read and write the Java object's cur_marker, num_markers and icc_bytes fields through
 * JNI on every access, keeping no managed copy that could drift from the Java values. CompareTo
 * calls Java's compareTo. When Java compares an instance whose managed type overrides CompareTo,
 * GetCompareTo_Ljava_lang_Object_Handler and n_CompareTo_Ljava_lang_Object_ route the call back
 * into that override.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
namespace Org.Apache.Sanselan.Formats.Jpeg.Segments;

// Metadata.xml XPath class reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/class[@name='App2Segment']"
[global::Android.Runtime.Register("org/apache/sanselan/formats/jpeg/segments/App2Segment", DoNotGenerateAcw=true)]
public class App2Segment : global::Org.Apache.Sanselan.Formats.Jpeg.Segments.APPNSegment, global::Java.Lang.IComparable {
	/// <summary>
	/// Cached delegate for the compareTo callback; it stays null until
	/// GetCompareTo_Ljava_lang_Object_Handler first runs.
	/// </summary>
	static Delegate? cb_compareTo_Ljava_lang_Object_;

	// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/class[@name='App2Segment']/field[@name='cur_marker']"
	[Register ("cur_marker")]
	public int CurMarker {
		get {
			// Reads cur_marker from the Java object on each call; the key "cur_marker.I" pairs the
			// field name with its JNI type, int.
			return _members.InstanceFields.GetInt32Value ("cur_marker.I", this);
		}
		set {
			// Writes straight into the Java field with no range check, so any int, negative values
			// included, is stored as given.
			_members.InstanceFields.SetValue ("cur_marker.I", this, value);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/class[@name='App2Segment']/field[@name='icc_bytes']"
	[Register ("icc_bytes")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3053:RequiresAssemblyFiles", Justification = "Dependencies tracked when binding Java library.")]
	public unsafe global::System.Collections.Generic.IList<byte> IccBytes {
		get {
			// Fetches the array currently held in icc_bytes on every read and wraps it in a list,
			// taking over the local reference; the null-forgiving operator means a null field is
			// not flagged at compile time.
			return global::Android.Runtime.JavaArray<byte>.FromJniHandle(_members.InstanceFields.GetObjectValue ("icc_bytes.[B", this).Handle, JniHandleOwnership.TransferLocalRef)!;
		}
		set {
			// Converts the list to a local JNI array reference, stores it in icc_bytes and then
			// deletes only that local reference; the field itself keeps the Java array reachable.
			IntPtr native_value = JavaArray<byte>.ToLocalJniHandle (value); try {	_members.InstanceFields.SetValue ("icc_bytes.[B", this, new JniObjectReference (native_value)); } finally { JNIEnv.DeleteLocalRef (native_value); }
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/class[@name='App2Segment']/field[@name='num_markers']"
	[Register ("num_markers")]
	public int NumMarkers {
		get {
			// num_markers lives only in the Java object, so two reads can differ if Java code
			// changed the field in between.
			return _members.InstanceFields.GetInt32Value ("num_markers.I", this);
		}
		set {
			// Sets the Java int field directly; no check ties this value to CurMarker or to the
			// length of IccBytes.
			_members.InstanceFields.SetValue ("num_markers.I", this, value);
		}
	}

	/// <summary>
	/// App2Segment's own JNI cache; it shadows the parent's _members so cur_marker, icc_bytes and
	/// compareTo resolve against this Java class.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/formats/jpeg/segments/App2Segment", typeof (App2Segment));

	internal static new IntPtr class_ref {
		get {
			// Returns the JNI handle for App2Segment rather than the APPNSegment handle that the
			// hidden parent member would give.
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		// Makes inherited field and method helpers use this class's cache.
		get { return _members; }
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2055:UnrecognizedReflectionPattern", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "Dependencies tracked when binding Java library.")]
	protected override IntPtr ThresholdClass {
		// Names App2Segment as the declaring Java class, which lets the runtime send calls from
		// managed subclasses to the Java methods bound here.
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2055:UnrecognizedReflectionPattern", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "Dependencies tracked when binding Java library.")]
	protected override global::System.Type ThresholdType {
		// The managed counterpart of ThresholdClass; it comes from the same _members instance.
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps an existing Java App2Segment; the parent chain stores the handle according to
	/// transfer.
	/// </summary>
	protected App2Segment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/class[@name='App2Segment']/constructor[@name='App2Segment' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='byte[]']]"
	[global::Android.Runtime.Register (".ctor", "(I[B)V", "")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2055:UnrecognizedReflectionPattern", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "Dependencies tracked when binding Java library.")]
	public unsafe App2Segment (int p0, byte[]? p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// The handle is already set when Java created the object and the runtime is only attaching
		// its managed peer, so the Java constructor must not run a second time.
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;
		// Copies p1 into a new Java byte array behind a local reference; for a null p1 the finally
		// block skips both the copy-back and the delete.
		IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (native_p1);
			// Creates the Java object for the runtime type and runs the (I[B)V constructor, with
			// SetHandle in between so this wrapper owns the new reference.
			var __r = _members.InstanceMethods.StartCreateInstance ("(I[B)V", ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(I[B)V", this, __args);
		} finally {
			// Copies the Java array back into p1, so any change the Java constructor made to those
			// bytes shows in the caller's array, and then releases the local reference.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			// Keeps the managed array reachable until the JNI work above has finished.
			global::System.GC.KeepAlive (p1);
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/class[@name='App2Segment']/constructor[@name='App2Segment' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.io.InputStream']]"
	[global::Android.Runtime.Register (".ctor", "(IILjava/io/InputStream;)V", "")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2055:UnrecognizedReflectionPattern", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "Dependencies tracked when binding Java library.")]
	public unsafe App2Segment (int p0, int p1, global::System.IO.Stream? p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;

		// The stream goes to Java as a java.io.InputStream adapter behind a local reference that
		// must be freed in the finally block.
		IntPtr native_p2 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p2);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (native_p2);
			// Same creation sequence as the byte-array constructor, but with the
			// (IILjava/io/InputStream;)V signature and three arguments.
			var __r = _members.InstanceMethods.StartCreateInstance ("(IILjava/io/InputStream;)V", ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(IILjava/io/InputStream;)V", this, __args);
		} finally {
			// Frees the adapter's local reference whether or not construction succeeded; KeepAlive
			// holds p2 until the call is over.
			JNIEnv.DeleteLocalRef (native_p2);
			global::System.GC.KeepAlive (p2);
		}
	}

	static Delegate GetCompareTo_Ljava_lang_Object_Handler ()
	{
		// Created lazily and cached, so repeated registrations of compareTo share one delegate.
		if (cb_compareTo_Ljava_lang_Object_ == null)
			cb_compareTo_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_CompareTo_Ljava_lang_Object_);
		return cb_compareTo_Ljava_lang_Object_;
	}

	/// <summary>
	/// Entry point from Java for compareTo: wraps both references without taking ownership and
	/// calls CompareTo, so a managed override decides the result.
	/// </summary>
	static int n_CompareTo_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Org.Apache.Sanselan.Formats.Jpeg.Segments.App2Segment __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Jpeg.Segments.App2Segment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The argument can be any Java object, or null, so it is wrapped as the general
		// Java.Lang.Object type.
		global::Java.Lang.Object? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
		int __ret = __this.CompareTo (p0);
		return __ret;
	}

	[global::Android.Runtime.Register ("compareTo", "(Ljava/lang/Object;)I", "GetCompareTo_Ljava_lang_Object_Handler")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2055:UnrecognizedReflectionPattern", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "Dependencies tracked when binding Java library.")]
	public virtual unsafe int CompareTo (global::Java.Lang.Object? p0)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null argument is sent to Java as a null reference; otherwise its existing JNI
			// handle is passed without making a copy.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Virtual dispatch on the Java side, so a Java subclass's compareTo takes precedence;
			// the int result is returned unchanged.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("compareTo.(Ljava/lang/Object;)I", this, __args);
		} finally {
			// Keeps p0 alive so its handle stays valid for the whole Java call.
			global::System.GC.KeepAlive (p0);
		}
	}
}
