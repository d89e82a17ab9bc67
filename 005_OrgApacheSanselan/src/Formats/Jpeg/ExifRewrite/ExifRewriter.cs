/*
 * Lets .NET code replace the EXIF block of a JPEG through the Java ExifRewriter. A caller creates
 * the rewriter with the no-argument constructor and builds a TiffOutputSet. It then passes that
 * set, the source file and a destination Stream to UpdateExifMetadataLossless. Every call goes
 * through the shared _members table, which resolves the Java class and method IDs from the
 * name-and-signature strings.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Sanselan.Formats.Jpeg.ExifRewrite {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.exifRewrite']/class[@name='ExifRewriter']"
	[global::Android.Runtime.Register ("org/apache/sanselan/formats/jpeg/exifRewrite/ExifRewriter", DoNotGenerateAcw=true)]
	public class ExifRewriter : global::Org.Apache.Sanselan.Common.BinaryFileParser {
		/// <summary>
		/// Shared by all instances; caches the JNI class reference and the member IDs looked up
		/// from the strings passed to it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/formats/jpeg/exifRewrite/ExifRewriter", typeof (ExifRewriter));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected ExifRewriter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.exifRewrite']/class[@name='ExifRewriter']/constructor[@name='ExifRewriter' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ExifRewriter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A Handle that is already set means the Java peer exists, so the constructor must not
			// create a second Java object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// StartCreateInstance creates the Java object for the actual managed type, SetHandle
			// takes over its local reference, and FinishCreateInstance completes construction; the
			// three must stay in this order.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Writes the JPEG in p0 to p1 with the EXIF block built from p2; every other segment and
		/// the image data are copied unchanged. p1 is left open.
		/// </summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.exifRewrite']/class[@name='ExifRewriter']/method[@name='updateExifMetadataLossless' and count(parameter)=3 and parameter[1][@type='java.io.File'] and parameter[2][@type='java.io.OutputStream'] and parameter[3][@type='org.apache.sanselan.formats.tiff.write.TiffOutputSet']]"
		[Register ("updateExifMetadataLossless", "(Ljava/io/File;Ljava/io/OutputStream;Lorg/apache/sanselan/formats/tiff/write/TiffOutputSet;)V", "")]
		public unsafe void UpdateExifMetadataLossless (global::Java.IO.File p0, global::System.IO.Stream p1, global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputSet p2)
		{
			const string __id = "updateExifMetadataLossless.(Ljava/io/File;Ljava/io/OutputStream;Lorg/apache/sanselan/formats/tiff/write/TiffOutputSet;)V";
			// The Stream is wrapped as a Java OutputStream local reference, which the finally
			// block deletes so that no call leaks a local reference.
			IntPtr native_p1 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null file or output set reaches Java as a null reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// The call is nonvirtual, so it always runs the Java ExifRewriter implementation
				// of this method.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				// KeepAlive stops the collector from finalizing the argument wrappers, and so
				// releasing their Java references, while Java still uses the raw handles.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
			}
		}
	}
}
