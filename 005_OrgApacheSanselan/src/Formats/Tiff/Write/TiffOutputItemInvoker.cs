/*
 * Lets managed code call a Java object whose type is only known as the abstract TiffOutputItem, by
 * forwarding every member to the Java implementation through JNI. Each override looks up the Java
 * method in the shared static _members table by a name-plus-signature key and invokes it on this
 * instance's handle, so no managed logic runs here.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Sanselan.Formats.Tiff.Write {
	[global::Android.Runtime.Register ("org/apache/sanselan/formats/tiff/write/TiffOutputItem", DoNotGenerateAcw=true)]
	internal class TiffOutputItemInvoker : Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputItem {

		/// <summary>
		/// Wraps an existing Java reference; transfer tells the base class how to treat ownership
		/// of that handle.
		/// </summary>
		public TiffOutputItemInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/method[@name='getItemDescription' and count(parameter)=0]"
		public override unsafe string ItemDescription {
			[global::Android.Runtime.Register ("getItemDescription", "()Ljava/lang/String;", "GetGetItemDescriptionHandler")]
			get {
				// Java returns a local string reference; TransferLocalRef lets GetString convert
				// it and release that reference.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getItemDescription.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/method[@name='getItemLength' and count(parameter)=0]"
		public override unsafe int ItemLength {
			[global::Android.Runtime.Register ("getItemLength", "()I", "GetGetItemLengthHandler")]
			get {
				return _members.InstanceMethods.InvokeAbstractInt32Method ("getItemLength.()I", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/method[@name='writeItem' and count(parameter)=1 and parameter[1][@type='org.apache.sanselan.common.BinaryOutputStream']]"
		[global::Android.Runtime.Register ("writeItem", "(Lorg/apache/sanselan/common/BinaryOutputStream;)V", "GetWriteItem_Lorg_apache_sanselan_common_BinaryOutputStream_Handler")]
		public override unsafe void WriteItem (global::Org.Apache.Sanselan.Common.BinaryOutputStream p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null stream becomes IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("writeItem.(Lorg/apache/sanselan/common/BinaryOutputStream;)V", this, __args);
			} finally {
				// Keeps p0 reachable until the Java call returns, so its handle stays valid during
				// the call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Shared by all instances, this binds the Java class path to this invoker type and backs
		/// every member above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/formats/tiff/write/TiffOutputItem", typeof (TiffOutputItemInvoker));
	}
}
