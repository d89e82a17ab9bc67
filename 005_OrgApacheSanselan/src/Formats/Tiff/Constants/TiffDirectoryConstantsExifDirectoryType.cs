/*
 * Wraps the nested Java class TiffDirectoryConstants$ExifDirectoryType. No Java members are bound,
 * so instances can only be received from Java and passed on.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Sanselan.Formats.Tiff.Constants {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.constants']/class[@name='TiffDirectoryConstants.ExifDirectoryType']"
	[global::Android.Runtime.Register ("org/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType", DoNotGenerateAcw=true)]
	public class TiffDirectoryConstantsExifDirectoryType : global::Java.Lang.Object {
		/// <summary>
		/// The $ is the JNI form of a nested class, and the name must match the Java binary name
		/// for the class lookup to find it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType", typeof (TiffDirectoryConstantsExifDirectoryType));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime's wrapping constructor; transfer tells whether the reference is taken over.
		/// </summary>
		protected TiffDirectoryConstantsExifDirectoryType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
