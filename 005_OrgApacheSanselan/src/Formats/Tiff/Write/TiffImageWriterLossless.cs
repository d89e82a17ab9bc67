/*
 * Wraps a Java TIFF writer object for managed code. Its constructors create the Java object from a
 * byte array, optionally with an int, and Write hands a managed Stream and a TiffOutputSet to the
 * Java write method. Calls into Java go through the static _members table, which names the Java
 * class and finds each constructor and method by its JNI signature. Calls the other way arrive
 * through the cached delegate from GetWrite_..._Handler and n_Write_..., which happens when Java
 * invokes write on an object whose managed type overrides Write. Those two methods rewrap the raw
 * handles and call the managed Write.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Sanselan.Formats.Tiff.Write
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffImageWriterLossless']"
	[Register ("org/apache/sanselan/formats/tiff/write/TiffImageWriterLossless", DoNotGenerateAcw=true)]
	public class TiffImageWriterLossless : TiffImageWriterBase {

		/// <summary>
		/// Caches the marshalling delegate for Java-to-managed write calls. It is filled on first
		/// request and shared by every instance.
		/// </summary>
		static Delegate cb_write_Ljava_io_OutputStream_Lorg_apache_sanselan_formats_tiff_write_TiffOutputSet_;
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both come from _members, so base-class lookups resolve
		/// against this Java class and this managed type rather than the parent's.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one; transfer decides whether this
		/// wrapper takes over the given reference.
		/// </summary>
		protected TiffImageWriterLossless (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffImageWriterLossless']/constructor[@name='TiffImageWriterLossless' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register (".ctor", "([B)V", "")]
		public unsafe TiffImageWriterLossless (byte[] p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached, so creating another would
			// leave two Java objects behind one managed wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// JNI arguments must be Java objects, so the managed bytes are copied into a new Java
			// byte array whose local reference is released in the finally block.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// GetType() rather than a fixed type lets creation see a managed subclass.
				// SetHandle binds the handle between the start and finish steps, so the finish
				// step, which receives this, already works on an object carrying its Java handle.
				// TransferLocalRef hands the local reference over to this object.
				var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
				if (p0 != null) {
					// Copies the Java array back into p0 so any change the Java constructor made
					// shows in the caller's array, then frees the local reference. When p0 is null
					// this is skipped, because there is nothing to copy into.
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps p0 reachable until all the JNI work above has finished.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffImageWriterLossless']/constructor[@name='TiffImageWriterLossless' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='byte[]']]"
		[Register (".ctor", "(I[B)V", "")]
		public unsafe TiffImageWriterLossless (int p0, byte[] p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				// Follows the same sequence as the one-argument constructor: the int is passed by
				// value, and the array is passed as a Java copy that is written back afterwards.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				var __r = _members.InstanceMethods.StartCreateInstance ("(I[B)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(I[B)V", this, __args);
			} finally {
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// The Register attribute on Write names this method, so the runtime calls it when it needs
		/// a native entry point for write. The delegate is created once and then reused.
		/// </summary>
		static Delegate GetWrite_Ljava_io_OutputStream_Lorg_apache_sanselan_formats_tiff_write_TiffOutputSet_Handler ()
		{
			if (cb_write_Ljava_io_OutputStream_Lorg_apache_sanselan_formats_tiff_write_TiffOutputSet_ == null)
				cb_write_Ljava_io_OutputStream_Lorg_apache_sanselan_formats_tiff_write_TiffOutputSet_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Write_Ljava_io_OutputStream_Lorg_apache_sanselan_formats_tiff_write_TiffOutputSet_);
			return cb_write_Ljava_io_OutputStream_Lorg_apache_sanselan_formats_tiff_write_TiffOutputSet_;
		}

		static void n_Write_Ljava_io_OutputStream_Lorg_apache_sanselan_formats_tiff_write_TiffOutputSet_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// DoNotTransfer is used for all three handles because the references stay owned by the
			// Java caller. The call goes through the virtual Write so that a managed override
			// runs.
			TiffImageWriterLossless __this = global::Java.Lang.Object.GetObject<TiffImageWriterLossless> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.IO.Stream p0 = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputSet p1 = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputSet> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.Write (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffImageWriterLossless']/method[@name='write' and count(parameter)=2 and parameter[1][@type='java.io.OutputStream'] and parameter[2][@type='org.apache.sanselan.formats.tiff.write.TiffOutputSet']]"
		[Register ("write", "(Ljava/io/OutputStream;Lorg/apache/sanselan/formats/tiff/write/TiffOutputSet;)V", "GetWrite_Ljava_io_OutputStream_Lorg_apache_sanselan_formats_tiff_write_TiffOutputSet_Handler")]
		public override unsafe void Write (global::System.IO.Stream? p0, global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputSet? p1)
		{
			// Wraps the managed stream as a Java OutputStream local reference. A null p1 is passed
			// as a zero handle, which Java receives as null.
			IntPtr native_p0 = OutputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("write.(Ljava/io/OutputStream;Lorg/apache/sanselan/formats/tiff/write/TiffOutputSet;)V", this, __args);
			} finally {
				// Runs even if the Java call throws, so the stream wrapper's local reference is
				// always freed and both arguments stay alive until the call returns.
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Although declared last, this static readonly initializer runs before any constructor or
		/// member above. It is the only route those members use to reach the Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/formats/tiff/write/TiffImageWriterLossless", typeof (TiffImageWriterLossless));

	}
}
