/*
 * Wraps the Java APPNSegment class so managed code can build one from two ints and a stream and
 * read its description through JNI. The constructor runs the Java constructor with the .NET stream
 * exposed as a java.io.InputStream. The Description getter calls Java's getDescription. When Java
 * calls getDescription on an object whose managed type overrides Description,
 * GetGetDescriptionHandler supplies the delegate and n_GetDescription forwards the call into that
 * override, so calls can cross in both directions through the shared _members cache.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Org.Apache.Sanselan.Formats.Jpeg.Segments;

// Metadata.xml XPath class reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/class[@name='APPNSegment']"
[global::Android.Runtime.Register("org/apache/sanselan/formats/jpeg/segments/APPNSegment", DoNotGenerateAcw=true)]
public class APPNSegment : global::Org.Apache.Sanselan.Formats.Jpeg.Segments.GenericSegment {
	/// <summary>
	/// Holds the JNI callback delegate for getDescription; it stays null until
	/// GetGetDescriptionHandler first runs and is then reused for every later registration.
	/// </summary>
	static Delegate? cb_getDescription;

	/// <summary>
	/// Caches this Java class's JNI reference and the method and field IDs looked up by the
	/// "name.signature" strings below, so each ID is resolved once rather than on every call.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/formats/jpeg/segments/APPNSegment", typeof (APPNSegment));

	/// <summary>
	/// Exposes the raw JNI class handle; `new` hides the parent's member of the same name so this
	/// binding reports APPNSegment's own Java class.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Returning this class's cache makes the inherited Java.Lang.Object plumbing resolve members
	/// against APPNSegment rather than its parent.
	/// </summary>
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2055:UnrecognizedReflectionPattern", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "Dependencies tracked when binding Java library.")]
	protected override IntPtr ThresholdClass {
		// ThresholdClass and ThresholdType name the class this binding declares, so the runtime
		// can tell a call made from a managed subclass and send it to the Java method instead of
		// back into a managed override.
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2055:UnrecognizedReflectionPattern", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "Dependencies tracked when binding Java library.")]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Used by the runtime to wrap a Java object that already exists; transfer says whether this
	/// wrapper takes over the given reference or leaves it with the caller.
	/// </summary>
	protected APPNSegment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/class[@name='APPNSegment']/constructor[@name='APPNSegment' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.io.InputStream']]"
	[global::Android.Runtime.Register (".ctor", "(IILjava/io/InputStream;)V", "")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2055:UnrecognizedReflectionPattern", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "Dependencies tracked when binding Java library.")]
	public unsafe APPNSegment (int p0, int p1, global::System.IO.Stream? p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A non-zero handle here means the Java side already created this object and is building
		// its managed peer, so a second Java instance must not be created.
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;

		// Exposes the .NET stream as a java.io.InputStream through a local reference that the
		// finally block must release; a null stream is passed on as given.
		IntPtr native_p2 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p2);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (native_p2);
			// StartCreateInstance gets the runtime type so a managed subclass is paired with its
			// own Java counterpart; SetHandle sits between the two calls so this wrapper owns the
			// new reference before FinishCreateInstance completes construction.
			var __r = _members.InstanceMethods.StartCreateInstance ("(IILjava/io/InputStream;)V", ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(IILjava/io/InputStream;)V", this, __args);
		} finally {
			// Runs even if the Java constructor throws, so the local reference to the stream
			// adapter is never leaked; GC.KeepAlive keeps p2 reachable until the native call is
			// done.
			JNIEnv.DeleteLocalRef (native_p2);
			global::System.GC.KeepAlive (p2);
		}
	}

	static Delegate GetGetDescriptionHandler ()
	{
		// Built once and cached; this method's name is the connector given in the Register
		// attribute on the Description getter, which is how the runtime finds it.
		if (cb_getDescription == null)
			cb_getDescription = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDescription);
		return cb_getDescription;
	}

	/// <summary>
	/// Called from Java: finds the managed peer for native__this without taking ownership of that
	/// reference, reads Description, which may be a managed override, and returns it as a new Java
	/// string.
	/// </summary>
	static IntPtr n_GetDescription (IntPtr jnienv, IntPtr native__this)
	{
		global::Org.Apache.Sanselan.Formats.Jpeg.Segments.APPNSegment __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Jpeg.Segments.APPNSegment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.Description);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/class[@name='APPNSegment']/method[@name='getDescription' and count(parameter)=0]"
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2055:UnrecognizedReflectionPattern", Justification = "Dependencies tracked when binding Java library.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "Dependencies tracked when binding Java library.")]
	public override unsafe string Description {
		[Register ("getDescription", "()Ljava/lang/String;", "GetGetDescriptionHandler")]
		get {
			const string __id = "getDescription.()Ljava/lang/String;";
			// Dispatches getDescription virtually on the Java object with no arguments, so a Java
			// subclass's override is the one that runs.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Turns the returned Java string into a .NET string and releases its local reference
			// in the same step.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}
}
