/*
 * Gives .NET code read access to the metadata that Sanselan parsed from a JPEG, through the Java
 * JpegImageMetadata object it wraps. Exif returns the TIFF-format EXIF metadata. FindEXIFValue
 * looks up one field by its TagInfo, such as ExifTagConstants.ExifTagOrientation. Both make
 * nonvirtual JNI calls through the shared _members table and cache nothing, so every access
 * crosses into Java again.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Sanselan.Formats.Jpeg {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg']/class[@name='JpegImageMetadata']"
	[global::Android.Runtime.Register ("org/apache/sanselan/formats/jpeg/JpegImageMetadata", DoNotGenerateAcw=true)]
	public class JpegImageMetadata : global::Java.Lang.Object, global::Org.Apache.Sanselan.Common.IImageMetadata {
		/// <summary>
		/// Caches the JNI class and the member IDs used by every call below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/formats/jpeg/JpegImageMetadata", typeof (JpegImageMetadata));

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
		/// Only the runtime creates instances, by wrapping a Java object; there is no public
		/// constructor.
		/// </summary>
		protected JpegImageMetadata (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The EXIF part of the JPEG's metadata; null when the image has no EXIF block.
		/// </summary>
		public unsafe global::Org.Apache.Sanselan.Formats.Tiff.TiffImageMetadata Exif {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg']/class[@name='JpegImageMetadata']/method[@name='getExif' and count(parameter)=0]"
			[Register ("getExif", "()Lorg/apache/sanselan/formats/tiff/TiffImageMetadata;", "")]
			get {
				const string __id = "getExif.()Lorg/apache/sanselan/formats/tiff/TiffImageMetadata;";
				// The call takes no arguments; the Java getter runs on this object's handle.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the wrapper, and a Java
				// null becomes a null property value.
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffImageMetadata> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg']/class[@name='JpegImageMetadata']/method[@name='findEXIFValue' and count(parameter)=1 and parameter[1][@type='org.apache.sanselan.formats.tiff.constants.TagInfo']]"
		[Register ("findEXIFValue", "(Lorg/apache/sanselan/formats/tiff/constants/TagInfo;)Lorg/apache/sanselan/formats/tiff/TiffField;", "")]
		public unsafe global::Org.Apache.Sanselan.Formats.Tiff.TiffField FindEXIFValue (global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo p0)
		{
			const string __id = "findEXIFValue.(Lorg/apache/sanselan/formats/tiff/constants/TagInfo;)Lorg/apache/sanselan/formats/tiff/TiffField;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null TagInfo reaches Java as a null reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// A tag the EXIF block does not hold comes back as null.
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffField> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the TagInfo wrapper alive until the JNI call has returned.
				global::System.GC.KeepAlive (p0);
			}
		}
	}
}
