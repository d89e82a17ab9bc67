/*
 * Exposes a constant of the Java ExifTagConstants interface as a static property: the TagInfo for
 * the orientation tag, which JpegImageMetadata.FindEXIFValue accepts.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Sanselan.Formats.Tiff.Constants {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.constants']/interface[@name='ExifTagConstants']"
	[Register ("org/apache/sanselan/formats/tiff/constants/ExifTagConstants", DoNotGenerateAcw=true)]
	public abstract class ExifTagConstants : Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/formats/tiff/constants/ExifTagConstants", typeof (ExifTagConstants));

		/// <summary>
		/// The class is internal and abstract, so no instance can be made outside the assembly; it
		/// only holds statics.
		/// </summary>
		internal ExifTagConstants ()
		{
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.constants']/interface[@name='ExifTagConstants']/field[@name='EXIF_TAG_ORIENTATION']"
		[Register ("EXIF_TAG_ORIENTATION")]
		public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagOrientation {
			get {
				// Reads the Java static field on every access and wraps the TagInfo it holds,
				// taking over the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_ORIENTATION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
