/*
 * Exposes a run of static TagInfo constants from the Java side as read-only static C# properties,
 * grouped in the nested InterfaceConsts class of the partial TiffOutputItem binding. Every getter
 * follows the same path. It asks the _members static-field accessor for the Java field by its name
 * plus its JNI type descriptor, then passes the returned reference handle to
 * Java.Lang.Object.GetObject to get a managed TagInfo wrapper. No value is cached in managed code,
 * so each read crosses into the Java runtime again. The properties share no state apart from
 * _members and need no particular call order.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
namespace Org.Apache.Sanselan.Formats.Tiff.Write
{
    public abstract partial class TiffOutputItem : global::Java.Lang.Object
    {
        public static partial class InterfaceConsts {
			
			/// <summary>
			/// The Register attribute records the Java field name EXIF_TAG_CLIP_PATH as metadata.
			/// At run time, though, the getter finds the field only through the literal string
			/// passed to GetObjectValue below. Renaming one of the two without the other leaves
			/// them out of step.
			/// </summary>
			[Register ("EXIF_TAG_CLIP_PATH")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagClipPath {
				// The lookup key is the field name, a dot, then the JNI descriptor of the field's
				// type: L, the slash-separated class path, and a closing semicolon. Here it splits
				// into EXIF_TAG_CLIP_PATH and
				// Lorg/apache/sanselan/formats/tiff/constants/TagInfo;. A typo in either half
				// compiles fine and only fails when the property is first read.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_CLIP_PATH.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			/// <summary>
			/// Same pattern as ExifTagClipPath. Only the field name inside the lookup string
			/// changes, and that string alone decides which Java constant comes back.
			/// </summary>
			[Register ("EXIF_TAG_CODING_METHODS")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagCodingMethods {
				// TransferLocalRef gives the local JNI reference returned by GetObjectValue to the
				// new wrapper, which takes over releasing it. The getter keeps no copy of the
				// handle, so nothing else in this property has to free it.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_CODING_METHODS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			/// <summary>
			/// Like every property here, this has no setter, so managed code can only read the Java
			/// constant, never replace it.
			/// </summary>
			[Register ("EXIF_TAG_COLOR_CHARACTERIZATION")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagColorCharacterization {
				// If the Java static field holds null, the reference handle is zero and GetObject
				// returns null instead of a wrapper. Callers of any property in this class should
				// allow for that result.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_COLOR_CHARACTERIZATION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			/// <summary>
			/// Each read performs a fresh JNI static-field read and a wrapper lookup. A caller that
			/// uses this constant many times in a loop pays that cost on every access unless it
			/// keeps the result in a local.
			/// </summary>
			[Register ("EXIF_TAG_COLOR_MAP")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagColorMap {
				// The type argument to GetObject matches the TagInfo descriptor in the key. If the
				// two disagreed, the managed cast and the Java field type would no longer line up.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_COLOR_MAP.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			/// <summary>
			/// The C# name drops the underscore before the digit (ExifTagColorMatrix1), but the
			/// lookup keeps the Java spelling EXIF_TAG_COLOR_MATRIX_1. Searches by Java name must
			/// use the underscored form.
			/// </summary>
			[Register ("EXIF_TAG_COLOR_MATRIX_1")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagColorMatrix1 {
				// The trailing _1 in the key is what separates this field from its _2 sibling.
				// Both share the same type, so a wrong digit would not fail; it would just return
				// the other constant.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_COLOR_MATRIX_1.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			/// <summary>
			/// Pairs with ExifTagColorMatrix1; only the final digit in the lookup string differs
			/// between them.
			/// </summary>
			[Register ("EXIF_TAG_COLOR_MATRIX_2")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagColorMatrix2 {
				// Swapping the _1 and _2 keys between these two getters would still compile and
				// run, because both fields are TagInfo. The mistake would only show up in which
				// tag a caller gets.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_COLOR_MATRIX_2.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			[Register ("EXIF_TAG_COLOR_RESPONSE_UNIT")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagColorResponseUnit {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_COLOR_RESPONSE_UNIT.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			[Register ("EXIF_TAG_COLOR_SEQUENCE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagColorSequence {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_COLOR_SEQUENCE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			[Register ("EXIF_TAG_COLOR_SPACE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagColorSpace {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_COLOR_SPACE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			[Register ("EXIF_TAG_COLOR_TABLE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagColorTable {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_COLOR_TABLE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			/// <summary>
			/// Same static-field read as the others, keyed by EXIF_TAG_COMPONENTS_CONFIGURATION.
			/// </summary>
			[Register ("EXIF_TAG_COMPONENTS_CONFIGURATION")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagComponentsConfiguration {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_COMPONENTS_CONFIGURATION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			[Register ("EXIF_TAG_COMPRESSED_BITS_PER_PIXEL")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagCompressedBitsPerPixel {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_COMPRESSED_BITS_PER_PIXEL.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			/// <summary>
			/// This property and ExifTagCompressedBitsPerPixel above start with the same words but
			/// name separate Java fields. The full key string, not a prefix, selects the field.
			/// </summary>
			[Register ("EXIF_TAG_COMPRESSION")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagCompression {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_COMPRESSION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			[Register ("EXIF_TAG_CONSECUTIVE_BAD_FAX_LINES")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagConsecutiveBadFaxLines {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_CONSECUTIVE_BAD_FAX_LINES.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			/// <summary>
			/// ExifTagContrast1 and ExifTagContrast2 follow the same underscore-before-digit rule
			/// as the color matrix pair. The Java keys are EXIF_TAG_CONTRAST_1 and
			/// EXIF_TAG_CONTRAST_2.
			/// </summary>
			[Register ("EXIF_TAG_CONTRAST_1")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagContrast1 {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_CONTRAST_1.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			[Register ("EXIF_TAG_CONTRAST_2")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagContrast2 {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_CONTRAST_2.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			[Register ("EXIF_TAG_CONVERTER")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagConverter {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_CONVERTER.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			[Register ("EXIF_TAG_COPYRIGHT")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagCopyright {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_COPYRIGHT.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			/// <summary>
			/// Returns the TagInfo descriptor object itself, not any date value. The getter only
			/// fetches the constant and reads no image data.
			/// </summary>
			[Register ("EXIF_TAG_CREATE_DATE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagCreateDate {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_CREATE_DATE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			/// <summary>
			/// The C# name ExifTagCurrentIccprofile lower-cases part of ICCPROFILE, but the lookup
			/// uses the Java spelling EXIF_TAG_CURRENT_ICCPROFILE exactly. Matching is
			/// case-sensitive.
			/// </summary>
			[Register ("EXIF_TAG_CURRENT_ICCPROFILE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagCurrentIccprofile {
				// As elsewhere, the class path in the descriptor uses slashes rather than dots,
				// which is the JNI form the static-field lookup expects.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_CURRENT_ICCPROFILE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			[Register ("EXIF_TAG_CURRENT_PRE_PROFILE_MATRIX")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagCurrentPreProfileMatrix {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_CURRENT_PRE_PROFILE_MATRIX.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			[Register ("EXIF_TAG_CUSTOM_RENDERED")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagCustomRendered {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_CUSTOM_RENDERED.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			[Register ("EXIF_TAG_DATA_TYPE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagDataType {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_DATA_TYPE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			/// <summary>
			/// Reads EXIF_TAG_DATE_TIME_ORIGINAL with the same name-plus-descriptor key. Any change
			/// to the descriptor half would have to be made in every getter in this class, since
			/// each one repeats it literally.
			/// </summary>
			[Register ("EXIF_TAG_DATE_TIME_ORIGINAL")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagDateTimeOriginal {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_DATE_TIME_ORIGINAL.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			[Register ("EXIF_TAG_DECODE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagDecode {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_DECODE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			[Register ("EXIF_TAG_DEFAULT_CROP_ORIGIN")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagDefaultCropOrigin {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_DEFAULT_CROP_ORIGIN.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			[Register ("EXIF_TAG_DEFAULT_CROP_SIZE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagDefaultCropSize {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_DEFAULT_CROP_SIZE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			[Register ("EXIF_TAG_DEFAULT_IMAGE_COLOR")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagDefaultImageColor {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_DEFAULT_IMAGE_COLOR.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			[Register ("EXIF_TAG_DEFAULT_SCALE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagDefaultScale {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_DEFAULT_SCALE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			[Register ("EXIF_TAG_DEVICE_SETTING_DESCRIPTION")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagDeviceSettingDescription {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_DEVICE_SETTING_DESCRIPTION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			[Register ("EXIF_TAG_DIGITAL_ZOOM_RATIO")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagDigitalZoomRatio {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_DIGITAL_ZOOM_RATIO.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			/// <summary>
			/// The DNG-prefixed properties that follow, down to ExifTagDngVersion, use the same
			/// mechanism. Only the field name in each key differs.
			/// </summary>
			[Register ("EXIF_TAG_DNG_ADOBE_DATA")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagDngAdobeData {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_DNG_ADOBE_DATA.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			[Register ("EXIF_TAG_DNG_BACKWARD_VERSION")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagDngBackwardVersion {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_DNG_BACKWARD_VERSION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			[Register ("EXIF_TAG_DNG_LENS_INFO")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagDngLensInfo {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_DNG_LENS_INFO.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			[Register ("EXIF_TAG_DNG_PENTAX_DATA")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagDngPentaxData {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_DNG_PENTAX_DATA.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			[Register ("EXIF_TAG_DNG_PRIVATE_DATA")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagDngPrivateData {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_DNG_PRIVATE_DATA.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			/// <summary>
			/// Like the other getters, it returns a TagInfo constant, not a version number. Any
			/// value tied to the tag lives inside the returned Java object.
			/// </summary>
			[Register ("EXIF_TAG_DNG_VERSION")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagDngVersion {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_DNG_VERSION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			[Register ("EXIF_TAG_DOCUMENT_NAME")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagDocumentName {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_DOCUMENT_NAME.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			[Register ("EXIF_TAG_DOT_RANGE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagDotRange {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_DOT_RANGE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			/// <summary>
			/// ExifTagExifImageLength and ExifTagExifImageWidth are two independent lookups of
			/// same-typed fields. Mixing up their keys would go undetected until the wrong tag is
			/// used.
			/// </summary>
			[Register ("EXIF_TAG_EXIF_IMAGE_LENGTH")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagExifImageLength {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_EXIF_IMAGE_LENGTH.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			[Register ("EXIF_TAG_EXIF_IMAGE_WIDTH")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagExifImageWidth {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_EXIF_IMAGE_WIDTH.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			/// <summary>
			/// Resolved by the key EXIF_TAG_EXIF_OFFSET. Despite the name, the getter returns a
			/// TagInfo object, not a numeric offset.
			/// </summary>
			[Register ("EXIF_TAG_EXIF_OFFSET")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagExifOffset {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_EXIF_OFFSET.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			[Register ("EXIF_TAG_EXIF_VERSION")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagExifVersion {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_EXIF_VERSION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			[Register ("EXIF_TAG_EXPOSURE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagExposure {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_EXPOSURE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			[Register ("EXIF_TAG_EXPOSURE_COMPENSATION")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagExposureCompensation {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_EXPOSURE_COMPENSATION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			/// <summary>
			/// Two neighbouring properties have overlapping names: EXIF_TAG_EXPOSURE_INDEX here and
			/// EXIF_TAG_EXPOSURE_INDEX_EXIF_IFD next. They are separate Java fields and may hold
			/// different TagInfo objects, so pick by the full name.
			/// </summary>
			[Register ("EXIF_TAG_EXPOSURE_INDEX")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagExposureIndex {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_EXPOSURE_INDEX.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			/// <summary>
			/// The _EXIF_IFD suffix is part of the Java field name. Dropping it from the key would
			/// silently fetch ExifTagExposureIndex's field instead.
			/// </summary>
			[Register ("EXIF_TAG_EXPOSURE_INDEX_EXIF_IFD")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagExposureIndexExifIfd {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_EXPOSURE_INDEX_EXIF_IFD.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			[Register ("EXIF_TAG_EXPOSURE_MODE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagExposureMode {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_EXPOSURE_MODE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			/// <summary>
			/// Same read-through getter, keyed by EXIF_TAG_EXPOSURE_PROGRAM.
			/// </summary>
			[Register ("EXIF_TAG_EXPOSURE_PROGRAM")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagExposureProgram {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_EXPOSURE_PROGRAM.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			[Register ("EXIF_TAG_EXPOSURE_TIME")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagExposureTime {
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_EXPOSURE_TIME.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			
			/// <summary>
			/// The last constant in this group. Adding further ones means repeating the same three
			/// parts: a Register attribute, a static TagInfo property, and a getter whose key joins
			/// the exact Java field name with the TagInfo descriptor.
			/// </summary>
			[Register ("EXIF_TAG_EXTRA_SAMPLES")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagExtraSamples {
				// As with every getter above, the wrapper owns the transferred local reference,
				// and a null Java field comes back as null.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue ("EXIF_TAG_EXTRA_SAMPLES.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
		}

    }
}
