/*
 * Binds the abstract Java GenericSegment class, which extends Segment and exposes a Java
 * byte-array field named bytes. Subclasses such as APPNSegment are built either from an int and a
 * byte array or from two ints and a stream, and each constructor forwards to the matching Java
 * constructor. Dump passes a PrintWriter and an int to Java's dump. When Java calls dump on an
 * object whose managed type overrides Dump, GetDump_Ljava_io_PrintWriter_IHandler and
 * n_Dump_Ljava_io_PrintWriter_I route the call into that override. GenericSegmentInvoker is the
 * concrete type the runtime can create when a Java GenericSegment has no more specific managed
 * binding.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
namespace Org.Apache.Sanselan.Formats.Jpeg.Segments;

// Metadata.xml XPath class reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/class[@name='GenericSegment']"
[Register ("org/apache/sanselan/formats/jpeg/segments/GenericSegment", DoNotGenerateAcw=true)]
public abstract class GenericSegment : global::Org.Apache.Sanselan.Formats.Jpeg.Segments.Segment {
	// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/class[@name='GenericSegment']/field[@name='bytes']"
	[Register ("bytes")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3053:RequiresAssemblyFiles", Justification = "Dependencies tracked when binding Java library.")]
	public unsafe global::System.Collections.Generic.IList<byte> Bytes {
		get {
			// Reads the bytes field afresh on each access, so each call returns a new list over
			// whatever array the Java object holds at that moment.
			return global::Android.Runtime.JavaArray<byte>.FromJniHandle(_members.InstanceFields.GetObjectValue ("bytes.[B", this).Handle, JniHandleOwnership.TransferLocalRef)!;
		}
		set {
			// Replaces the array the Java field refers to; only the temporary local reference is
			// deleted, so the Java array itself is kept alive by the field.
			IntPtr native_value = JavaArray<byte>.ToLocalJniHandle (value); try {	_members.InstanceFields.SetValue ("bytes.[B", this, new JniObjectReference (native_value)); } finally { JNIEnv.DeleteLocalRef (native_value); }
		}
	}

	/// <summary>
	/// Cached delegate for the dump callback, filled on first use by
	/// GetDump_Ljava_io_PrintWriter_IHandler.
	/// </summary>
	static Delegate? cb_dump_Ljava_io_PrintWriter_I;

	/// <summary>
	/// GenericSegment's own JNI cache; subclasses shadow it with theirs, and the bytes field and
	/// dump method are looked up here.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/formats/jpeg/segments/GenericSegment", typeof (GenericSegment));

	internal static new IntPtr class_ref {
		get {
			// Returns the JNI handle of the GenericSegment class itself, never that of a subclass.
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		// Points inherited member lookups at GenericSegment's Java class.
		get { return _members; }
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2055:UnrecognizedReflectionPattern", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "Dependencies tracked when binding Java library.")]
	protected override IntPtr ThresholdClass {
		// Identifies GenericSegment as the declaring class, so a call from a managed subclass can
		// go to the Java method instead of looping into its own override.
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2055:UnrecognizedReflectionPattern", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "Dependencies tracked when binding Java library.")]
	protected override global::System.Type ThresholdType {
		// Managed type paired with ThresholdClass, taken from the same cache.
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Lets subclasses and the invoker wrap a Java object that already exists without running any
	/// Java constructor.
	/// </summary>
	protected GenericSegment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/class[@name='GenericSegment']/constructor[@name='GenericSegment' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.io.InputStream']]"
	[Register (".ctor", "(IILjava/io/InputStream;)V", "")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2055:UnrecognizedReflectionPattern", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "Dependencies tracked when binding Java library.")]
	public unsafe GenericSegment (int p0, int p1, global::System.IO.Stream? p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A set handle means this object is a peer of a Java instance that already exists, so no
		// Java object is created here.
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;

		// Converts the stream to a local java.io.InputStream reference that the finally block
		// releases.
		IntPtr native_p2 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p2);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (native_p2);
			// Passing the runtime type lets a managed subclass of this abstract class get a
			// matching Java object; SetHandle gives this wrapper ownership before
			// FinishCreateInstance finishes construction.
			var __r = _members.InstanceMethods.StartCreateInstance ("(IILjava/io/InputStream;)V", ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(IILjava/io/InputStream;)V", this, __args);
		} finally {
			// Cleanup runs on both success and failure; KeepAlive keeps p2 from being collected
			// while Java may still read from it.
			JNIEnv.DeleteLocalRef (native_p2);
			global::System.GC.KeepAlive (p2);
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/class[@name='GenericSegment']/constructor[@name='GenericSegment' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='byte[]']]"
	[Register (".ctor", "(I[B)V", "")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2055:UnrecognizedReflectionPattern", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "Dependencies tracked when binding Java library.")]
	public unsafe GenericSegment (int p0, byte[]? p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Skips construction when the runtime is attaching a managed peer to an existing Java
		// object.
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;
		// Makes a Java copy of p1; when p1 is null there is nothing to copy back or delete
		// afterwards.
		IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (native_p1);
			// Runs the (I[B)V constructor with the int and the array copy.
			var __r = _members.InstanceMethods.StartCreateInstance ("(I[B)V", ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(I[B)V", this, __args);
		} finally {
			// Writes the Java array's contents back into p1 after construction, so changes made by
			// the Java constructor reach the caller, then frees the local reference.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			// Holds p1 reachable until the whole exchange with Java is over.
			global::System.GC.KeepAlive (p1);
		}
	}

	static Delegate GetDump_Ljava_io_PrintWriter_IHandler ()
	{
		// Builds the delegate once; its name matches the connector in the Register attribute on
		// Dump.
		if (cb_dump_Ljava_io_PrintWriter_I == null)
			cb_dump_Ljava_io_PrintWriter_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_Dump_Ljava_io_PrintWriter_I);
		return cb_dump_Ljava_io_PrintWriter_I;
	}

	/// <summary>
	/// Called from Java: wraps this object and the PrintWriter without taking ownership and passes
	/// the int through unchanged to the managed Dump, which may be overridden.
	/// </summary>
	static void n_Dump_Ljava_io_PrintWriter_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
	{
		global::Org.Apache.Sanselan.Formats.Jpeg.Segments.GenericSegment __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Jpeg.Segments.GenericSegment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The writer may be null, and then the managed Dump receives null.
		global::Java.IO.PrintWriter? p0 = global::Java.Lang.Object.GetObject<global::Java.IO.PrintWriter> (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.Dump (p0, p1);
	}

	[Register ("dump", "(Ljava/io/PrintWriter;I)V", "GetDump_Ljava_io_PrintWriter_IHandler")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2055:UnrecognizedReflectionPattern", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "Dependencies tracked when binding Java library.")]
	public virtual unsafe void Dump (global::Java.IO.PrintWriter? p0, int p1)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null writer is sent to Java as a null reference; what Java does with it is left to
			// the Java dump method.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			// Virtual dispatch, so a Java subclass's dump runs when it has one.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("dump.(Ljava/io/PrintWriter;I)V", this, __args);
		} finally {
			// Keeps the writer's handle valid until dump returns.
			global::System.GC.KeepAlive (p0);
		}
	}
}

/// <summary>
/// Registers under GenericSegment's own Java name, so this concrete class can stand in for Java
/// objects whose actual class has no managed binding.
/// </summary>
[Register ("org/apache/sanselan/formats/jpeg/segments/GenericSegment", DoNotGenerateAcw=true)]
internal class GenericSegmentInvoker : GenericSegment {
	/// <summary>
	/// The runtime calls this constructor to wrap such a Java object; no Java constructor runs.
	/// </summary>
	public GenericSegmentInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

	/// <summary>
	/// Separate cache keyed to the invoker type, while still pointing at the GenericSegment Java
	/// class.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/formats/jpeg/segments/GenericSegment", typeof (GenericSegmentInvoker));

	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		// Member lookups from the invoker use its own cache.
		get { return _members; }
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2055:UnrecognizedReflectionPattern", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "Dependencies tracked when binding Java library.")]
	protected override global::System.Type ThresholdType {
		// Reports the invoker as the managed peer type, matching the cache above.
		get { return _members.ManagedPeerType; }
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2055:UnrecognizedReflectionPattern", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "Dependencies tracked when binding Java library.")]
	public override unsafe string Description {
		[Register ("getDescription", "()Ljava/lang/String;", "GetGetDescriptionHandler")]
		get {
			const string __id = "getDescription.()Ljava/lang/String;";
			// Uses abstract-method dispatch, so the call always reaches the Java object's own
			// getDescription.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// Converts the Java string and releases the local reference in the same call.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}
}
