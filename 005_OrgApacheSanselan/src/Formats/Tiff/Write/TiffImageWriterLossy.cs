/*
 * Wraps a Java TIFF writer object that is built with no argument or with one int. Its Write passes
 * a managed Stream and a TiffOutputSet to Java. Managed-to-Java calls go through the static
 * _members table by JNI signature. Java-to-managed write calls, made on objects whose managed type
 * overrides Write, arrive through the cached delegate from the handler method and n_Write_...,
 * which rewrap the raw handles and call the virtual Write.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Sanselan.Formats.Tiff.Write
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffImageWriterLossy']"
	[Register ("org/apache/sanselan/formats/tiff/write/TiffImageWriterLossy", DoNotGenerateAcw=true)]
	public class TiffImageWriterLossy : TiffImageWriterBase {

		/// <summary>
		/// Caches the marshalling delegate for Java-to-managed write calls. It is created lazily
		/// and shared by every instance.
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
		/// ThresholdClass and ThresholdType both read _members, so base-class lookups resolve
		/// against this Java class and this managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object without creating one; transfer decides who owns the given
		/// reference.
		/// </summary>
		protected TiffImageWriterLossy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffImageWriterLossy']/constructor[@name='TiffImageWriterLossy' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TiffImageWriterLossy ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, so creation is skipped to
			// avoid a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// With no arguments, null stands in for the argument array. The handle is bound
			// between the start and finish steps, so the finish step sees an object that already
			// has its Java handle.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffImageWriterLossy']/constructor[@name='TiffImageWriterLossy' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register (".ctor", "(I)V", "")]
		public unsafe TiffImageWriterLossy (int p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The int sits in one stack slot by value. No local reference is created, so unlike
			// the byte-array constructors this one needs no finally block.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __r = _members.InstanceMethods.StartCreateInstance ("(I)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(I)V", this, __args);
		}

		/// <summary>
		/// The Register attribute on Write names this method. It builds the native entry delegate
		/// once and returns the cached copy afterwards.
		/// </summary>
		static Delegate GetWrite_Ljava_io_OutputStream_Lorg_apache_sanselan_formats_tiff_write_TiffOutputSet_Handler ()
		{
			if (cb_write_Ljava_io_OutputStream_Lorg_apache_sanselan_formats_tiff_write_TiffOutputSet_ == null)
				cb_write_Ljava_io_OutputStream_Lorg_apache_sanselan_formats_tiff_write_TiffOutputSet_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Write_Ljava_io_OutputStream_Lorg_apache_sanselan_formats_tiff_write_TiffOutputSet_);
			return cb_write_Ljava_io_OutputStream_Lorg_apache_sanselan_formats_tiff_write_TiffOutputSet_;
		}

		static void n_Write_Ljava_io_OutputStream_Lorg_apache_sanselan_formats_tiff_write_TiffOutputSet_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// All handles are wrapped with DoNotTransfer because the Java caller still owns them.
			// The virtual Write is called so that a managed override runs.
			TiffImageWriterLossy __this = global::Java.Lang.Object.GetObject<TiffImageWriterLossy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.IO.Stream p0 = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputSet p1 = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputSet> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.Write (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffImageWriterLossy']/method[@name='write' and count(parameter)=2 and parameter[1][@type='java.io.OutputStream'] and parameter[2][@type='org.apache.sanselan.formats.tiff.write.TiffOutputSet']]"
		[Register ("write", "(Ljava/io/OutputStream;Lorg/apache/sanselan/formats/tiff/write/TiffOutputSet;)V", "GetWrite_Ljava_io_OutputStream_Lorg_apache_sanselan_formats_tiff_write_TiffOutputSet_Handler")]
		public override unsafe void Write (global::System.IO.Stream? p0, global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputSet? p1)
		{
			// Wraps the managed stream as a Java OutputStream local reference. A null p1 becomes a
			// zero handle, which is Java null.
			IntPtr native_p0 = OutputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("write.(Ljava/io/OutputStream;Lorg/apache/sanselan/formats/tiff/write/TiffOutputSet;)V", this, __args);
			} finally {
				// Frees the stream wrapper's local reference and keeps both arguments alive, even
				// when the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Initialized before any member runs, despite its position. Every constructor, property
		/// and method in this class reaches Java only through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/formats/tiff/write/TiffImageWriterLossy", typeof (TiffImageWriterLossy));

	}
}
