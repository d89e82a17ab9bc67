/*
 * Exposes a set of Java static fields of TiffOutputItem, each holding a TagInfo object, as
 * read-only static C# properties in TiffOutputItem.InterfaceConsts. Every getter takes the same
 * three steps. It builds a JNI id from the Java field name and the TagInfo type descriptor. It
 * asks _members.StaticFields for the field's current object reference. It then passes that
 * reference to Java.Lang.Object.GetObject, which returns a managed TagInfo wrapper and takes over
 * the local reference. Nothing is cached, so each read makes a fresh JNI call, and _members is the
 * only state the getters share.
 */
using System;
using Android.Runtime;

namespace Org.Apache.Sanselan.Formats.Tiff.Write
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']"
	public abstract partial class TiffOutputItem : global::Java.Lang.Object
	{
		public static partial class InterfaceConsts {

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_FAX_PROFILE']"
			[Register ("EXIF_TAG_FAX_PROFILE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagFaxProfile {
				// Each read goes back to Java, because nothing is stored on the managed side; two
				// reads in a row make two JNI field reads, so keep the result in a local when it
				// is needed repeatedly, for example inside a loop.
				get {
					// The id is the Java field name, a dot, and the JNI descriptor of the field's
					// type, here the TagInfo class in L...; form. Both halves must match the Java
					// field exactly or the lookup fails at runtime.
					const string __id = "EXIF_TAG_FAX_PROFILE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					// GetObjectValue returns a JniObjectReference; its Handle is the raw JNI local
					// reference, and that handle is zero when the Java field currently holds null.
					var __v = _members.StaticFields.GetObjectValue (__id);
					// TransferLocalRef makes GetObject take ownership of the local reference and
					// release it once the wrapper exists, so the handle in __v must not be used or
					// deleted again afterwards. A zero handle gives back null instead of a
					// wrapper.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_FAX_RECV_PARAMS']"
			[Register ("EXIF_TAG_FAX_RECV_PARAMS")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagFaxRecvParams {
				get {
					// The text before the dot must stay identical to the name in the Register
					// attribute above; the property name ExifTagFaxRecvParams plays no part in the
					// lookup.
					const string __id = "EXIF_TAG_FAX_RECV_PARAMS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					// Can return null when the Java static field holds no object, so callers
					// should check before using the TagInfo.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_FAX_RECV_TIME']"
			[Register ("EXIF_TAG_FAX_RECV_TIME")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagFaxRecvTime {
				// Same three-step read as ExifTagFaxProfile, aimed at EXIF_TAG_FAX_RECV_TIME;
				// there is no setter, so C# code can read this field but never replace it.
				get {
					const string __id = "EXIF_TAG_FAX_RECV_TIME.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_FAX_SUB_ADDRESS']"
			[Register ("EXIF_TAG_FAX_SUB_ADDRESS")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagFaxSubAddress {
				get {
					const string __id = "EXIF_TAG_FAX_SUB_ADDRESS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					// If the JNI lookup fails, for example because the id does not name a field on
					// the Java class, the failure surfaces here as an exception and no wrapper is
					// created.
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_FILE_SOURCE']"
			[Register ("EXIF_TAG_FILE_SOURCE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagFileSource {
				// Being static, this property needs no TiffOutputItem instance; reading it only
				// requires that the Java class these fields live on can be resolved through
				// _members.
				get {
					const string __id = "EXIF_TAG_FILE_SOURCE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					// The generic argument fixes the managed type of the wrapper as TagInfo,
					// matching the type named in the descriptor part of __id.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_FILL_ORDER']"
			[Register ("EXIF_TAG_FILL_ORDER")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagFillOrder {
				get {
					// Declared const, so the id is a single interned literal and building it costs
					// nothing per call; only the JNI read and the wrapping below do work on each
					// access.
					const string __id = "EXIF_TAG_FILL_ORDER.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_FLASH']"
			[Register ("EXIF_TAG_FLASH")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagFlash {
				// Getter for EXIF_TAG_FLASH; a Java field whose name only starts with this one,
				// such as EXIF_TAG_FLASH_ENERGY, is read by its own property with its own id
				// string.
				get {
					const string __id = "EXIF_TAG_FLASH.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_FLASHPIX_VERSION']"
			[Register ("EXIF_TAG_FLASHPIX_VERSION")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagFlashpixVersion {
				get {
					// The C# name ExifTagFlashpixVersion and the Java name here differ in case and
					// underscores; renaming the property leaves the lookup unchanged, but editing
					// this string changes which Java field is read.
					const string __id = "EXIF_TAG_FLASHPIX_VERSION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_FLASH_ENERGY']"
			[Register ("EXIF_TAG_FLASH_ENERGY")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagFlashEnergy {
				get {
					const string __id = "EXIF_TAG_FLASH_ENERGY.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					// Hands the new local reference straight to GetObject with no other use in
					// between, so the reference has a single owner for its whole short life.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_FLASH_ENERGY_EXIF_IFD']"
			[Register ("EXIF_TAG_FLASH_ENERGY_EXIF_IFD")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagFlashEnergyExifIfd {
				// Reads EXIF_TAG_FLASH_ENERGY_EXIF_IFD, which is a separate Java field from
				// EXIF_TAG_FLASH_ENERGY; the two getters look up different ids and do not share a
				// result.
				get {
					const string __id = "EXIF_TAG_FLASH_ENERGY_EXIF_IFD.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_FNUMBER']"
			[Register ("EXIF_TAG_FNUMBER")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagFnumber {
				get {
					const string __id = "EXIF_TAG_FNUMBER.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					// One JNI static-field read per access: the reference comes from the field's
					// value at the moment of the call.
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_FOCAL_LENGTH']"
			[Register ("EXIF_TAG_FOCAL_LENGTH")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagFocalLength {
				// Another getter following the same read-then-wrap order; the order cannot be
				// swapped, since GetObject needs the handle that the field read produces.
				get {
					const string __id = "EXIF_TAG_FOCAL_LENGTH.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_FOCAL_LENGTH_IN_35MM_FORMAT']"
			[Register ("EXIF_TAG_FOCAL_LENGTH_IN_35MM_FORMAT")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagFocalLengthIn35mmFormat {
				get {
					const string __id = "EXIF_TAG_FOCAL_LENGTH_IN_35MM_FORMAT.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					// Releasing the local reference here, through TransferLocalRef, matters when
					// many of these properties are read in one call chain, because unreleased
					// local references pile up in the JNI frame.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_FOCAL_PLANE_RESOLUTION_UNIT']"
			[Register ("EXIF_TAG_FOCAL_PLANE_RESOLUTION_UNIT")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagFocalPlaneResolutionUnit {
				get {
					// The descriptor after the dot is the same for every property in this class,
					// since all of these fields are declared with the TagInfo type.
					const string __id = "EXIF_TAG_FOCAL_PLANE_RESOLUTION_UNIT.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_FOCAL_PLANE_RESOLUTION_UNIT_EXIF_IFD']"
			[Register ("EXIF_TAG_FOCAL_PLANE_RESOLUTION_UNIT_EXIF_IFD")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagFocalPlaneResolutionUnitExifIfd {
				// Getter for the _EXIF_IFD variant of the focal-plane resolution unit field; it
				// reads its own Java field and never falls back to the plain
				// FOCAL_PLANE_RESOLUTION_UNIT property.
				get {
					const string __id = "EXIF_TAG_FOCAL_PLANE_RESOLUTION_UNIT_EXIF_IFD.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_FOCAL_PLANE_XRESOLUTION']"
			[Register ("EXIF_TAG_FOCAL_PLANE_XRESOLUTION")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagFocalPlaneXresolution {
				get {
					const string __id = "EXIF_TAG_FOCAL_PLANE_XRESOLUTION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					// __v is a value-type reference holder; only its Handle is passed on, and the
					// holder is not used again after the next line.
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_FOCAL_PLANE_XRESOLUTION_EXIF_IFD']"
			[Register ("EXIF_TAG_FOCAL_PLANE_XRESOLUTION_EXIF_IFD")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagFocalPlaneXresolutionExifIfd {
				get {
					// Both the field name before the dot and the type descriptor after it are
					// checked by JNI, so the id must name an existing field of exactly the TagInfo
					// type.
					const string __id = "EXIF_TAG_FOCAL_PLANE_XRESOLUTION_EXIF_IFD.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_FOCAL_PLANE_YRESOLUTION']"
			[Register ("EXIF_TAG_FOCAL_PLANE_YRESOLUTION")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagFocalPlaneYresolution {
				// Read-only wrapper over EXIF_TAG_FOCAL_PLANE_YRESOLUTION; the value the caller
				// gets reflects the Java field at call time, not a copy taken earlier.
				get {
					const string __id = "EXIF_TAG_FOCAL_PLANE_YRESOLUTION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_FOCAL_PLANE_YRESOLUTION_EXIF_IFD']"
			[Register ("EXIF_TAG_FOCAL_PLANE_YRESOLUTION_EXIF_IFD")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagFocalPlaneYresolutionExifIfd {
				get {
					const string __id = "EXIF_TAG_FOCAL_PLANE_YRESOLUTION_EXIF_IFD.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					// Gives back null if the Java field is null, otherwise a TagInfo wrapper that
					// now owns the reference taken from __v.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_FREE_BYTE_COUNTS']"
			[Register ("EXIF_TAG_FREE_BYTE_COUNTS")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagFreeByteCounts {
				// Same pattern as the getters above it, aimed at EXIF_TAG_FREE_BYTE_COUNTS; every
				// step runs on each access.
				get {
					const string __id = "EXIF_TAG_FREE_BYTE_COUNTS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_FREE_OFFSETS']"
			[Register ("EXIF_TAG_FREE_OFFSETS")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagFreeOffsets {
				get {
					// The id must end with the semicolon that closes the L...; descriptor; without
					// it the descriptor is malformed and the field lookup fails.
					const string __id = "EXIF_TAG_FREE_OFFSETS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_GAIN_CONTROL']"
			[Register ("EXIF_TAG_GAIN_CONTROL")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagGainControl {
				// Static getter for EXIF_TAG_GAIN_CONTROL; like every property here it performs a
				// JNI call, so it is slower than reading an ordinary managed constant.
				get {
					const string __id = "EXIF_TAG_GAIN_CONTROL.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					// TransferLocalRef, not DoNotTransfer, is the right choice here, because
					// GetObjectValue produced a fresh local reference that nothing else will
					// release.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_GAMMA']"
			[Register ("EXIF_TAG_GAMMA")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagGamma {
				get {
					// As in every getter of this class, the Register attribute name and the part
					// of this string before the dot are the same text.
					const string __id = "EXIF_TAG_GAMMA.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_GDALMETADATA']"
			[Register ("EXIF_TAG_GDALMETADATA")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagGdalmetadata {
				// Getter for EXIF_TAG_GDALMETADATA; the property name keeps the Java spelling run
				// together, and only the string in __id decides what is read.
				get {
					const string __id = "EXIF_TAG_GDALMETADATA.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_GDALNO_DATA']"
			[Register ("EXIF_TAG_GDALNO_DATA")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagGdalnoData {
				get {
					const string __id = "EXIF_TAG_GDALNO_DATA.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					// Reads the object stored in the static field and does not create a new
					// TagInfo on the Java side; the only new object is the managed wrapper.
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_GEO_TIFF_ASCII_PARAMS']"
			[Register ("EXIF_TAG_GEO_TIFF_ASCII_PARAMS")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagGeoTiffAsciiParams {
				// Reads EXIF_TAG_GEO_TIFF_ASCII_PARAMS through the same _members.StaticFields path
				// used by every other property of this class.
				get {
					const string __id = "EXIF_TAG_GEO_TIFF_ASCII_PARAMS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_GEO_TIFF_DIRECTORY']"
			[Register ("EXIF_TAG_GEO_TIFF_DIRECTORY")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagGeoTiffDirectory {
				get {
					const string __id = "EXIF_TAG_GEO_TIFF_DIRECTORY.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					// Wraps the handle as TagInfo; the caller gets either null or a wrapper, never
					// the raw handle, which GetObject has already released.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_GEO_TIFF_DOUBLE_PARAMS']"
			[Register ("EXIF_TAG_GEO_TIFF_DOUBLE_PARAMS")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagGeoTiffDoubleParams {
				// Getter for EXIF_TAG_GEO_TIFF_DOUBLE_PARAMS; it has no arguments and no side
				// effects on the Java field.
				get {
					const string __id = "EXIF_TAG_GEO_TIFF_DOUBLE_PARAMS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_GLOBAL_PARAMETERS_IFD']"
			[Register ("EXIF_TAG_GLOBAL_PARAMETERS_IFD")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagGlobalParametersIfd {
				get {
					// The field name before the dot is EXIF_TAG_GLOBAL_PARAMETERS_IFD; changing
					// the property name ExifTagGlobalParametersIfd keeps the lookup intact, while
					// changing this text does not.
					const string __id = "EXIF_TAG_GLOBAL_PARAMETERS_IFD.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_GPSINFO']"
			[Register ("EXIF_TAG_GPSINFO")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagGpsinfo {
				// Static read of EXIF_TAG_GPSINFO; since nothing is cached, a change to the Java
				// field is seen on the next access.
				get {
					const string __id = "EXIF_TAG_GPSINFO.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					// Queries the static field by id on every call; if the id were wrong, this
					// line is where the lookup error would appear.
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_GRAY_RESPONSE_CURVE']"
			[Register ("EXIF_TAG_GRAY_RESPONSE_CURVE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagGrayResponseCurve {
				// Same read-then-wrap pattern, for EXIF_TAG_GRAY_RESPONSE_CURVE.
				get {
					const string __id = "EXIF_TAG_GRAY_RESPONSE_CURVE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					// After this call the local reference belongs to the returned wrapper, so it
					// needs no separate cleanup.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_GRAY_RESPONSE_UNIT']"
			[Register ("EXIF_TAG_GRAY_RESPONSE_UNIT")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagGrayResponseUnit {
				get {
					// The type half of the id must stay TagInfo for as long as the property's
					// return type is TagInfo, so that the descriptor and the wrapper type agree.
					const string __id = "EXIF_TAG_GRAY_RESPONSE_UNIT.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_HALFTONE_HINTS']"
			[Register ("EXIF_TAG_HALFTONE_HINTS")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagHalftoneHints {
				// Getter for EXIF_TAG_HALFTONE_HINTS; each access costs one JNI field read plus
				// one wrapper lookup or creation.
				get {
					const string __id = "EXIF_TAG_HALFTONE_HINTS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_HCUSAGE']"
			[Register ("EXIF_TAG_HCUSAGE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagHcusage {
				// Reads EXIF_TAG_HCUSAGE; the C# name ExifTagHcusage follows the Java name word
				// for word, minus underscores and capitals.
				get {
					const string __id = "EXIF_TAG_HCUSAGE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					// Null in the field becomes null here; a non-null reference becomes a TagInfo
					// wrapper that owns the reference.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_HEIGHT_RESOLUTION']"
			[Register ("EXIF_TAG_HEIGHT_RESOLUTION")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagHeightResolution {
				// Read-only static access to EXIF_TAG_HEIGHT_RESOLUTION, done the same way as for
				// the other fields.
				get {
					const string __id = "EXIF_TAG_HEIGHT_RESOLUTION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					// Returns the reference that the field holds when this line runs; the next
					// line turns it into a managed object.
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_HOST_COMPUTER']"
			[Register ("EXIF_TAG_HOST_COMPUTER")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagHostComputer {
				// Getter for EXIF_TAG_HOST_COMPUTER; there is no setter, and no managed copy of
				// the value is kept between calls.
				get {
					const string __id = "EXIF_TAG_HOST_COMPUTER.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_ICC_PROFILE']"
			[Register ("EXIF_TAG_ICC_PROFILE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagIccProfile {
				get {
					// Field name EXIF_TAG_ICC_PROFILE plus the shared TagInfo descriptor; both
					// must match the Java declaration exactly.
					const string __id = "EXIF_TAG_ICC_PROFILE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_IMAGE_BYTE_COUNT']"
			[Register ("EXIF_TAG_IMAGE_BYTE_COUNT")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagImageByteCount {
				// Static read of EXIF_TAG_IMAGE_BYTE_COUNT; the result reflects the field at call
				// time.
				get {
					const string __id = "EXIF_TAG_IMAGE_BYTE_COUNT.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					// Ownership of the local reference passes to GetObject here, so __v must not
					// be reused once this line returns.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_IMAGE_COLOR_INDICATOR']"
			[Register ("EXIF_TAG_IMAGE_COLOR_INDICATOR")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagImageColorIndicator {
				// Getter for EXIF_TAG_IMAGE_COLOR_INDICATOR, with the same read-then-wrap steps
				// and the same null result when the field is empty.
				get {
					const string __id = "EXIF_TAG_IMAGE_COLOR_INDICATOR.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_IMAGE_COLOR_VALUE']"
			[Register ("EXIF_TAG_IMAGE_COLOR_VALUE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagImageColorValue {
				get {
					// The id names EXIF_TAG_IMAGE_COLOR_VALUE; as everywhere in this class, the
					// string rather than the C# property name decides which field is read.
					const string __id = "EXIF_TAG_IMAGE_COLOR_VALUE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_IMAGE_DATA_DISCARD']"
			[Register ("EXIF_TAG_IMAGE_DATA_DISCARD")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagImageDataDiscard {
				// Read-only getter for EXIF_TAG_IMAGE_DATA_DISCARD; each access performs its own
				// JNI round trip.
				get {
					const string __id = "EXIF_TAG_IMAGE_DATA_DISCARD.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_IMAGE_DEPTH']"
			[Register ("EXIF_TAG_IMAGE_DEPTH")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagImageDepth {
				get {
					const string __id = "EXIF_TAG_IMAGE_DEPTH.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					// A null field value gives a zero handle here, and the next line turns that
					// zero handle into a null return.
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_IMAGE_DESCRIPTION']"
			[Register ("EXIF_TAG_IMAGE_DESCRIPTION")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagImageDescription {
				// Getter for EXIF_TAG_IMAGE_DESCRIPTION; callers should treat a null return as "no
				// TagInfo in the field".
				get {
					const string __id = "EXIF_TAG_IMAGE_DESCRIPTION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_IMAGE_HEIGHT']"
			[Register ("EXIF_TAG_IMAGE_HEIGHT")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagImageHeight {
				// Reads EXIF_TAG_IMAGE_HEIGHT; the separate EXIF_TAG_IMAGE_HEIGHT_IFD0 field is
				// read by the next property with a different id.
				get {
					const string __id = "EXIF_TAG_IMAGE_HEIGHT.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_IMAGE_HEIGHT_IFD0']"
			[Register ("EXIF_TAG_IMAGE_HEIGHT_IFD0")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagImageHeightIfd0 {
				get {
					// The _IFD0 suffix belongs to the Java field name, so it stays part of the id;
					// dropping it would read EXIF_TAG_IMAGE_HEIGHT instead.
					const string __id = "EXIF_TAG_IMAGE_HEIGHT_IFD0.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_IMAGE_HISTORY']"
			[Register ("EXIF_TAG_IMAGE_HISTORY")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagImageHistory {
				// Getter for EXIF_TAG_IMAGE_HISTORY; the _EXIF_IFD variant below is a different
				// field with its own lookup.
				get {
					const string __id = "EXIF_TAG_IMAGE_HISTORY.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_IMAGE_HISTORY_EXIF_IFD']"
			[Register ("EXIF_TAG_IMAGE_HISTORY_EXIF_IFD")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagImageHistoryExifIfd {
				get {
					// Same descriptor as every other id here, with the field name
					// EXIF_TAG_IMAGE_HISTORY_EXIF_IFD before the dot.
					const string __id = "EXIF_TAG_IMAGE_HISTORY_EXIF_IFD.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_IMAGE_ID']"
			[Register ("EXIF_TAG_IMAGE_ID")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagImageId {
				// Static read of EXIF_TAG_IMAGE_ID following the shared steps; nothing links its
				// result to the other getters.
				get {
					const string __id = "EXIF_TAG_IMAGE_ID.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_IMAGE_LAYER']"
			[Register ("EXIF_TAG_IMAGE_LAYER")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagImageLayer {
				get {
					const string __id = "EXIF_TAG_IMAGE_LAYER.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					// As in each getter, the local reference is handed over with TransferLocalRef
					// and released once the wrapper is built.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_IMAGE_NUMBER']"
			[Register ("EXIF_TAG_IMAGE_NUMBER")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagImageNumber {
				// Last getter of this class, for EXIF_TAG_IMAGE_NUMBER; it works exactly like the
				// ones above, with one JNI read and one wrap per access.
				get {
					const string __id = "EXIF_TAG_IMAGE_NUMBER.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					// Returns null for a null field, otherwise a TagInfo wrapper that owns the
					// local reference from __v.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}
	}
}
