/*
 * Binds the Java TiffOutputSet, the set of output directories that
 * ExifRewriter.UpdateExifMetadataLossless takes. A new set is made from an int byte order, and
 * ByteOrder reads the Java byteOrder field. Directories are added with AddDirectory and read back
 * through Directories. All method calls here are nonvirtual on the Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Sanselan.Formats.Tiff.Write
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputSet']"
	[Register ("org/apache/sanselan/formats/tiff/write/TiffOutputSet", DoNotGenerateAcw=true)]
	public sealed class TiffOutputSet : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputSet']/field[@name='byteOrder']"
		[Register ("byteOrder")]
		public int ByteOrder {
			get {
				// Read from the Java instance field on every access; there is no setter, so .NET
				// code cannot change the value.
				return _members.InstanceFields.GetInt32Value ("byteOrder.I", this);
			}
		}

		/// <summary>
		/// Declared after ByteOrder but, as a static readonly field, set before any instance
		/// exists.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/formats/tiff/write/TiffOutputSet", typeof (TiffOutputSet));

		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal; used to wrap a Java set that already exists.
		/// </summary>
		internal TiffOutputSet (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputSet']/constructor[@name='TiffOutputSet' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register (".ctor", "(I)V", "")]
		public unsafe TiffOutputSet (int p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Handle that is already set means the Java peer exists, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// p0 is the byte order the set is written in: 73 for Intel (little-endian), 77 for
			// Motorola (big-endian).
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The same "(I)V" signature and argument array go to both StartCreateInstance and
			// FinishCreateInstance, and the two must match.
			var __r = _members.InstanceMethods.StartCreateInstance ("(I)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(I)V", this, __args);
		}

		/// <summary>
		/// The set's TiffOutputDirectory objects, as a view of the Java list.
		/// </summary>
		public unsafe global::System.Collections.IList Directories {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputSet']/method[@name='getDirectories' and count(parameter)=0]"
			[Register ("getDirectories", "()Ljava/util/List;", "")]
			get {
				const string __id = "getDirectories.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// The non-generic IList returns elements as object, so callers must cast them.
				return global::Android.Runtime.JavaList.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputSet']/method[@name='addDirectory' and count(parameter)=1 and parameter[1][@type='org.apache.sanselan.formats.tiff.write.TiffOutputDirectory']]"
		[Register ("addDirectory", "(Lorg/apache/sanselan/formats/tiff/write/TiffOutputDirectory;)V", "")]
		public unsafe void AddDirectory (global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputDirectory p0)
		{
			const string __id = "addDirectory.(Lorg/apache/sanselan/formats/tiff/write/TiffOutputDirectory;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null directory is passed to Java as null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the directory wrapper alive through the call.
				GC.KeepAlive (p0);
			}
		}
	}
}
