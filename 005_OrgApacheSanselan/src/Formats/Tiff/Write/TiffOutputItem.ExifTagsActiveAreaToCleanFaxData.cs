/*
 * Exposes Java static fields of the TiffOutputItem class to C# as read-only static properties of
 * the nested InterfaceConsts class, with one property per field. Every getter takes the same path.
 * It asks _members.StaticFields for the object value of a field named by an encoded string, takes
 * the raw handle of the reference it gets back, and passes that handle to a wrapper factory with
 * TransferLocalRef so the wrapper owns the local reference. AllTags and AllExifTags return lists
 * over Java TagInfo arrays through JavaArray, and every other property returns a single TagInfo
 * through Java.Lang.Object.GetObject. No getter stores its result, so each read goes back to the
 * Java field.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

using Org.Apache.Sanselan.Formats.Tiff.Constants;

namespace Org.Apache.Sanselan.Formats.Tiff.Write {
	public abstract partial class TiffOutputItem : global::Java.Lang.Object {

		public static partial class InterfaceConsts {

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='ALL_TAGS']"
			[Register ("ALL_TAGS")]
			public static IList<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> AllTags {
				// Reads the Java static field ALL_TAGS on every access. The C# name AllTags
				// differs from the Java name, and only the Register value and the encoded string
				// below link the two.
				get {
					// The encoded string is the field name, a dot, then the JNI descriptor
					// "[Lorg/apache/sanselan/formats/tiff/constants/TagInfo;". The leading bracket
					// marks an array of TagInfo. JavaArray.FromJniHandle presents that array as an
					// IList, and TransferLocalRef hands it ownership of the local reference.
					return JavaArray<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>.FromJniHandle (_members.StaticFields.GetObjectValue ("ALL_TAGS.[Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='ALL_EXIF_TAGS']"
			[Register ("ALL_EXIF_TAGS")]
			public static IList<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> AllExifTags {
				// Same array path as AllTags, but against the Java field ALL_EXIF_TAGS. The getter
				// keeps nothing between reads, so a caller that needs one stable list should read
				// the property once and hold the result.
				get {
					// The bracket in the descriptor and the IList return type must change
					// together. If the Java field were not an array, this descriptor would stop
					// matching its declared type and the field lookup would fail.
					return JavaArray<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>.FromJniHandle (_members.StaticFields.GetObjectValue ("ALL_EXIF_TAGS.[Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_ACTIVE_AREA']"
			[Register ("EXIF_TAG_ACTIVE_AREA")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagActiveArea {
				// This is the first of the single-object getters. Its descriptor has no bracket,
				// so the field is read as one TagInfo reference rather than as an array.
				get {
					// GetObjectValue returns a JNI object reference, and .Handle takes its raw
					// handle because GetObject works on handles. GetObject<TagInfo> wraps that
					// handle, and TransferLocalRef makes the wrapper responsible for releasing the
					// local reference.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_ACTIVE_AREA.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_AFCP_IPTC']"
			[Register ("EXIF_TAG_AFCP_IPTC")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagAfcpIptc {
				// The Java field is found by the exact text EXIF_TAG_AFCP_IPTC. A wrong character
				// in the string only shows up when the property is read, not when the code is
				// built.
				get {
					// The Register attribute and this string both carry EXIF_TAG_AFCP_IPTC. Keep
					// them in step when editing, because the C# compiler checks neither one
					// against the Java class.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_AFCP_IPTC.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_ALIAS_LAYER_METADATA']"
			[Register ("EXIF_TAG_ALIAS_LAYER_METADATA")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagAliasLayerMetadata {
				// The C# name drops the underscores of EXIF_TAG_ALIAS_LAYER_METADATA, but only the
				// quoted field name matters for the lookup.
				get {
					// As a worked example, splitting this string at its one dot gives the field
					// name EXIF_TAG_ALIAS_LAYER_METADATA and the descriptor
					// "Lorg/apache/sanselan/formats/tiff/constants/TagInfo;". The L and the
					// closing semicolon mark a class type, and slashes separate the package parts.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_ALIAS_LAYER_METADATA.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_ALPHA_BYTE_COUNT']"
			[Register ("EXIF_TAG_ALPHA_BYTE_COUNT")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagAlphaByteCount {
				// A static getter with no setter, so C# code can read EXIF_TAG_ALPHA_BYTE_COUNT
				// but cannot assign to it through this class.
				get {
					// The descriptor names the TagInfo class in the constants package. The generic
					// argument of GetObject must be a wrapper that fits the object this field
					// holds.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_ALPHA_BYTE_COUNT.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_ALPHA_DATA_DISCARD']"
			[Register ("EXIF_TAG_ALPHA_DATA_DISCARD")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagAlphaDataDiscard {
				// Reads EXIF_TAG_ALPHA_DATA_DISCARD. Like every property here, it does not depend
				// on any other property being read first.
				get {
					// The local reference from GetObjectValue is passed on, not deleted here.
					// Adding an explicit delete of it next to TransferLocalRef would release the
					// same reference twice.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_ALPHA_DATA_DISCARD.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_ALPHA_OFFSET']"
			[Register ("EXIF_TAG_ALPHA_OFFSET")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagAlphaOffset {
				// Reads EXIF_TAG_ALPHA_OFFSET. No instance of TiffOutputItem is needed, because
				// the property and the Java field are both static.
				get {
					// Each read costs a JNI static field read plus a wrapper lookup. Callers in
					// tight loops can store the returned TagInfo in a local variable.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_ALPHA_OFFSET.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_ANALOG_BALANCE']"
			[Register ("EXIF_TAG_ANALOG_BALANCE")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagAnalogBalance {
				// Reads EXIF_TAG_ANALOG_BALANCE.
				get {
					// The field name and descriptor are joined with a dot. The descriptor itself
					// uses slashes, so the dot is the only separator in the string.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_ANALOG_BALANCE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_ANNOTATIONS']"
			[Register ("EXIF_TAG_ANNOTATIONS")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagAnnotations {
				// Reads EXIF_TAG_ANNOTATIONS.
				get {
					// Uses the same single-object path and ownership transfer as the other TagInfo
					// getters.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_ANNOTATIONS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_ANTI_ALIAS_STRENGTH']"
			[Register ("EXIF_TAG_ANTI_ALIAS_STRENGTH")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagAntiAliasStrength {
				// Reads EXIF_TAG_ANTI_ALIAS_STRENGTH. The C# name keeps the word order of the Java
				// name.
				get {
					// The returned TagInfo wraps the object the Java field holds at the moment of
					// the read.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_ANTI_ALIAS_STRENGTH.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_APERTURE_VALUE']"
			[Register ("EXIF_TAG_APERTURE_VALUE")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagApertureValue {
				// Reads EXIF_TAG_APERTURE_VALUE.
				get {
					// The descriptor must name TagInfo exactly as the Java field declares it. A
					// wrong package path in the descriptor makes the lookup fail just as a wrong
					// field name does.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_APERTURE_VALUE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_APPLICATION_NOTES']"
			[Register ("EXIF_TAG_APPLICATION_NOTES")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagApplicationNotes {
				// Reads EXIF_TAG_APPLICATION_NOTES.
				get {
					// The string is the only thing that selects the Java field. The C# property
					// name and the attribute play no part in this call.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_APPLICATION_NOTES.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_ARTIST']"
			[Register ("EXIF_TAG_ARTIST")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagArtist {
				// Reads EXIF_TAG_ARTIST.
				get {
					// Splitting at the dot gives the field EXIF_TAG_ARTIST and the class type
					// TagInfo, and the handle is wrapped through GetObject with TransferLocalRef.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_ARTIST.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_AS_SHOT_ICCPROFILE']"
			[Register ("EXIF_TAG_AS_SHOT_ICCPROFILE")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagAsShotIccprofile {
				// Reads EXIF_TAG_AS_SHOT_ICCPROFILE. The C# name writes the last part as
				// Iccprofile, while the quoted Java name keeps ICCPROFILE.
				get {
					// Uses the single-object path; the local reference passes to the TagInfo
					// wrapper.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_AS_SHOT_ICCPROFILE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_AS_SHOT_NEUTRAL']"
			[Register ("EXIF_TAG_AS_SHOT_NEUTRAL")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagAsShotNeutral {
				// Reads EXIF_TAG_AS_SHOT_NEUTRAL.
				get {
					// Reads the field's current value on each call, with nothing kept on the C#
					// side.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_AS_SHOT_NEUTRAL.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_AS_SHOT_PRE_PROFILE_MATRIX']"
			[Register ("EXIF_TAG_AS_SHOT_PRE_PROFILE_MATRIX")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagAsShotPreProfileMatrix {
				// Reads EXIF_TAG_AS_SHOT_PRE_PROFILE_MATRIX, which has the longest field name
				// among these getters. The whole name must match the Java field exactly.
				get {
					// The descriptor repeats the same TagInfo class path used by every
					// single-object getter in this class.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_AS_SHOT_PRE_PROFILE_MATRIX.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_AS_SHOT_WHITE_XY']"
			[Register ("EXIF_TAG_AS_SHOT_WHITE_XY")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagAsShotWhiteXy {
				// Reads EXIF_TAG_AS_SHOT_WHITE_XY. The C# name writes the last part as Xy, while
				// the quoted Java name uses XY.
				get {
					// Uses the single-object path, with TransferLocalRef giving the local
					// reference to the wrapper.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_AS_SHOT_WHITE_XY.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_BACKGROUND_COLOR_INDICATOR']"
			[Register ("EXIF_TAG_BACKGROUND_COLOR_INDICATOR")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagBackgroundColorIndicator {
				// Reads EXIF_TAG_BACKGROUND_COLOR_INDICATOR.
				get {
					// The Java field is looked up by the text before the dot, so this name must
					// match the Register value above it.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_BACKGROUND_COLOR_INDICATOR.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_BACKGROUND_COLOR_VALUE']"
			[Register ("EXIF_TAG_BACKGROUND_COLOR_VALUE")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagBackgroundColorValue {
				// Reads EXIF_TAG_BACKGROUND_COLOR_VALUE. It is a separate field from the indicator
				// getter above and is looked up on its own.
				get {
					// Uses the single-object path; the handle comes from the reference that
					// GetObjectValue returns.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_BACKGROUND_COLOR_VALUE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_BAD_FAX_LINES']"
			[Register ("EXIF_TAG_BAD_FAX_LINES")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagBadFaxLines {
				// Reads EXIF_TAG_BAD_FAX_LINES.
				get {
					// Uses the same lookup, wrap and ownership steps as the getters before it.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_BAD_FAX_LINES.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_BASELINE_EXPOSURE']"
			[Register ("EXIF_TAG_BASELINE_EXPOSURE")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagBaselineExposure {
				// Reads EXIF_TAG_BASELINE_EXPOSURE.
				get {
					// The descriptor marks a TagInfo object, not an array, so the result is one
					// wrapper rather than a list.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_BASELINE_EXPOSURE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_BASELINE_NOISE']"
			[Register ("EXIF_TAG_BASELINE_NOISE")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagBaselineNoise {
				// Reads EXIF_TAG_BASELINE_NOISE.
				get {
					// The reference ownership passes to the wrapper through TransferLocalRef.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_BASELINE_NOISE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_BASELINE_SHARPNESS']"
			[Register ("EXIF_TAG_BASELINE_SHARPNESS")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagBaselineSharpness {
				// Reads EXIF_TAG_BASELINE_SHARPNESS.
				get {
					// Each call asks _members again; no value is stored in a static C# field.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_BASELINE_SHARPNESS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_BATTERY_LEVEL']"
			[Register ("EXIF_TAG_BATTERY_LEVEL")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagBatteryLevel {
				// Reads EXIF_TAG_BATTERY_LEVEL.
				get {
					// Uses the single-object path: field read, raw handle, then a TagInfo wrapper
					// that owns the reference.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_BATTERY_LEVEL.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_BAYER_GREEN_SPLIT']"
			[Register ("EXIF_TAG_BAYER_GREEN_SPLIT")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagBayerGreenSplit {
				// Reads EXIF_TAG_BAYER_GREEN_SPLIT.
				get {
					// The field name in the string, EXIF_TAG_BAYER_GREEN_SPLIT, matches the
					// Register value exactly.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_BAYER_GREEN_SPLIT.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_BEST_QUALITY_SCALE']"
			[Register ("EXIF_TAG_BEST_QUALITY_SCALE")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagBestQualityScale {
				// Reads EXIF_TAG_BEST_QUALITY_SCALE.
				get {
					// Uses the same TagInfo descriptor as its neighbours, so only the part before
					// the dot changes between these getters.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_BEST_QUALITY_SCALE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_BITS_PER_EXTENDED_RUN_LENGTH']"
			[Register ("EXIF_TAG_BITS_PER_EXTENDED_RUN_LENGTH")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagBitsPerExtendedRunLength {
				// Reads EXIF_TAG_BITS_PER_EXTENDED_RUN_LENGTH. Do not confuse it with the shorter
				// EXIF_TAG_BITS_PER_RUN_LENGTH below.
				get {
					// Uses the single-object path; the longer field name is what tells this lookup
					// apart from the next one.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_BITS_PER_EXTENDED_RUN_LENGTH.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_BITS_PER_RUN_LENGTH']"
			[Register ("EXIF_TAG_BITS_PER_RUN_LENGTH")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagBitsPerRunLength {
				// Reads EXIF_TAG_BITS_PER_RUN_LENGTH.
				get {
					// Uses the single-object path, with the wrapper taking ownership of the local
					// reference.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_BITS_PER_RUN_LENGTH.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_BITS_PER_SAMPLE']"
			[Register ("EXIF_TAG_BITS_PER_SAMPLE")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagBitsPerSample {
				// Reads EXIF_TAG_BITS_PER_SAMPLE.
				get {
					// The returned wrapper is typed as TagInfo by the generic argument to
					// GetObject.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_BITS_PER_SAMPLE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_BLACK_LEVEL']"
			[Register ("EXIF_TAG_BLACK_LEVEL")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagBlackLevel {
				// Reads EXIF_TAG_BLACK_LEVEL. It is the first of four getters whose Java names
				// start with EXIF_TAG_BLACK_LEVEL.
				get {
					// Only the exact name EXIF_TAG_BLACK_LEVEL is matched. The longer names that
					// start with it are separate fields.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_BLACK_LEVEL.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_BLACK_LEVEL_DELTA_H']"
			[Register ("EXIF_TAG_BLACK_LEVEL_DELTA_H")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagBlackLevelDeltaH {
				// Reads EXIF_TAG_BLACK_LEVEL_DELTA_H. The C# name ends in H, and the V variant
				// follows.
				get {
					// Uses the single-object path; the trailing _H in the string is part of the
					// field name.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_BLACK_LEVEL_DELTA_H.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_BLACK_LEVEL_DELTA_V']"
			[Register ("EXIF_TAG_BLACK_LEVEL_DELTA_V")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagBlackLevelDeltaV {
				// Reads EXIF_TAG_BLACK_LEVEL_DELTA_V.
				get {
					// Differs from the previous getter only in the final letter of the field name.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_BLACK_LEVEL_DELTA_V.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_BLACK_LEVEL_REPEAT_DIM']"
			[Register ("EXIF_TAG_BLACK_LEVEL_REPEAT_DIM")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagBlackLevelRepeatDim {
				// Reads EXIF_TAG_BLACK_LEVEL_REPEAT_DIM.
				get {
					// Uses the single-object path with TransferLocalRef.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_BLACK_LEVEL_REPEAT_DIM.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_BRIGHTNESS']"
			[Register ("EXIF_TAG_BRIGHTNESS")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagBrightness {
				// Reads EXIF_TAG_BRIGHTNESS. It is a separate Java field from
				// EXIF_TAG_BRIGHTNESS_VALUE below.
				get {
					// Only the exact text EXIF_TAG_BRIGHTNESS is matched, not the longer name that
					// starts with it.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_BRIGHTNESS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_BRIGHTNESS_VALUE']"
			[Register ("EXIF_TAG_BRIGHTNESS_VALUE")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagBrightnessValue {
				// Reads EXIF_TAG_BRIGHTNESS_VALUE.
				get {
					// Uses the single-object path; the wrapper owns the local reference.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_BRIGHTNESS_VALUE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_CALIBRATION_ILLUMINANT_1']"
			[Register ("EXIF_TAG_CALIBRATION_ILLUMINANT_1")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagCalibrationIlluminant1 {
				// Reads EXIF_TAG_CALIBRATION_ILLUMINANT_1. The C# name drops the underscore before
				// the 1, while the Java name keeps it.
				get {
					// The string must keep "_1", because the Java field name contains it even
					// though the C# property name does not.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_CALIBRATION_ILLUMINANT_1.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_CALIBRATION_ILLUMINANT_2']"
			[Register ("EXIF_TAG_CALIBRATION_ILLUMINANT_2")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagCalibrationIlluminant2 {
				// Reads EXIF_TAG_CALIBRATION_ILLUMINANT_2.
				get {
					// Matches the previous getter except for the trailing digit in the field name.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_CALIBRATION_ILLUMINANT_2.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_CAMERA_CALIBRATION_1']"
			[Register ("EXIF_TAG_CAMERA_CALIBRATION_1")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagCameraCalibration1 {
				// Reads EXIF_TAG_CAMERA_CALIBRATION_1; the C# name again drops the underscore
				// before the digit.
				get {
					// Uses the single-object path with TransferLocalRef.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_CAMERA_CALIBRATION_1.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_CAMERA_CALIBRATION_2']"
			[Register ("EXIF_TAG_CAMERA_CALIBRATION_2")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagCameraCalibration2 {
				// Reads EXIF_TAG_CAMERA_CALIBRATION_2.
				get {
					// Only the digit after the last underscore differs from the _1 lookup above.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_CAMERA_CALIBRATION_2.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_CAMERA_SERIAL_NUMBER']"
			[Register ("EXIF_TAG_CAMERA_SERIAL_NUMBER")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagCameraSerialNumber {
				// Reads EXIF_TAG_CAMERA_SERIAL_NUMBER.
				get {
					// Uses the single-object path: field read, handle, and a TagInfo wrapper.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_CAMERA_SERIAL_NUMBER.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_CELL_LENGTH']"
			[Register ("EXIF_TAG_CELL_LENGTH")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagCellLength {
				// Reads EXIF_TAG_CELL_LENGTH.
				get {
					// Uses the same TagInfo descriptor; the reference ownership passes to the
					// wrapper.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_CELL_LENGTH.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_CELL_WIDTH']"
			[Register ("EXIF_TAG_CELL_WIDTH")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagCellWidth {
				// Reads EXIF_TAG_CELL_WIDTH.
				get {
					// Each read performs its own field lookup through _members.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_CELL_WIDTH.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_CFALAYOUT']"
			[Register ("EXIF_TAG_CFALAYOUT")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagCfalayout {
				// Reads EXIF_TAG_CFALAYOUT. The C# name writes it as Cfalayout, while the Java
				// name is one word in capitals.
				get {
					// The string has no underscore inside CFALAYOUT, and it must match the Java
					// field exactly.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_CFALAYOUT.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_CFAPATTERN']"
			[Register ("EXIF_TAG_CFAPATTERN")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagCfapattern {
				// Reads EXIF_TAG_CFAPATTERN. It is a separate field from EXIF_TAG_CFAPATTERN_2
				// below.
				get {
					// Only the exact name EXIF_TAG_CFAPATTERN is matched, not the _2 variant.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_CFAPATTERN.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_CFAPATTERN_2']"
			[Register ("EXIF_TAG_CFAPATTERN_2")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagCfapattern2 {
				// Reads EXIF_TAG_CFAPATTERN_2; the C# name Cfapattern2 drops the underscore.
				get {
					// Uses the single-object path with TransferLocalRef.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_CFAPATTERN_2.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_CFAPLANE_COLOR']"
			[Register ("EXIF_TAG_CFAPLANE_COLOR")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagCfaplaneColor {
				// Reads EXIF_TAG_CFAPLANE_COLOR.
				get {
					// Uses the single-object path; the wrapper owns the local reference.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_CFAPLANE_COLOR.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_CFAREPEAT_PATTERN_DIM']"
			[Register ("EXIF_TAG_CFAREPEAT_PATTERN_DIM")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagCfarepeatPatternDim {
				// Reads EXIF_TAG_CFAREPEAT_PATTERN_DIM.
				get {
					// The field name and the TagInfo descriptor are joined by the single dot in
					// the string.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_CFAREPEAT_PATTERN_DIM.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_CHROMA_BLUR_RADIUS']"
			[Register ("EXIF_TAG_CHROMA_BLUR_RADIUS")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagChromaBlurRadius {
				// Reads EXIF_TAG_CHROMA_BLUR_RADIUS.
				get {
					// Uses the single-object path, with no caching between reads.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_CHROMA_BLUR_RADIUS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/field[@name='EXIF_TAG_CLEAN_FAX_DATA']"
			[Register ("EXIF_TAG_CLEAN_FAX_DATA")]
			public static Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagCleanFaxData {
				// Reads EXIF_TAG_CLEAN_FAX_DATA. This is the last property in the class, and it
				// behaves like every other single-object getter.
				get {
					// It follows the same steps as every single-object getter: read the static
					// field by its encoded name, take the handle, and wrap it as TagInfo with
					// TransferLocalRef.
					return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_CLEAN_FAX_DATA.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}
	}
}
