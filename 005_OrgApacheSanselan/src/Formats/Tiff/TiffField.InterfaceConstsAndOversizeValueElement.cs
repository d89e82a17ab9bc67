/*
 * Exposes the Java static TagInfo fields of TiffField's nested constants as C# properties, and
 * wraps the Java inner class TiffField$OversizeValueElement. Each property getter looks up a JNI
 * field ID once, keeps it in its own static IntPtr, then reads the Java static field again on
 * every call and wraps the returned reference as a managed TagInfo. OversizeValueElement resolves
 * its constructor and getElementDescription through a per-type JniPeerMembers table, by name and
 * signature. Its public constructor needs the enclosing TiffField, because the Java constructor it
 * calls takes that outer object as its first argument.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Sanselan.Formats.Tiff
{
    public partial class TiffField : global::Java.Lang.Object
    {

        /// <summary>
        /// Cached field ID for TIFF_TAG_PRIMARY_CHROMATICITIES, with IntPtr.Zero meaning not yet
        /// looked up; it is declared on the outer class, yet the nested InterfaceConsts can read
        /// and write it because a nested type sees its container's private statics.
        /// </summary>
        static IntPtr TIFF_TAG_PRIMARY_CHROMATICITIES_id;
        public static partial class InterfaceConsts {

            /// <summary>
            /// The Register name ties this property to the Java field, and it matches the name
            /// string passed to GetStaticFieldID in the getter.
            /// </summary>
            [Register ("TIFF_TAG_PRIMARY_CHROMATICITIES")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagPrimaryChromaticities {
                // Calls GetStaticFieldID only on the first read and reuses the stored ID
                // afterwards; a JNI field ID stays valid while its class is loaded.
                get {
                    // Zero is the unresolved marker; if the lookup throws, the field stays zero
                    // and the next read tries again.
                    if (TIFF_TAG_PRIMARY_CHROMATICITIES_id == IntPtr.Zero)
                        TIFF_TAG_PRIMARY_CHROMATICITIES_id = JNIEnv.GetStaticFieldID (class_ref, "TIFF_TAG_PRIMARY_CHROMATICITIES", "Lorg/apache/sanselan/formats/tiff/constants/TagInfo;");
                    // Only the ID is cached, never the value, so each call fetches the field's
                    // current reference; TransferLocalRef hands that new local reference to
                    // GetObject, which takes it over, and a null Java field yields null.
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (JNIEnv.GetStaticObjectField (class_ref, TIFF_TAG_PRIMARY_CHROMATICITIES_id), JniHandleOwnership.TransferLocalRef);
                }
            }
            /// <summary>
            /// ID cache for TIFF_TAG_REFERENCE_BLACK_WHITE; unlike the first ID it lives inside
            /// InterfaceConsts, and the getter below uses it the same way.
            /// </summary>
            static IntPtr TIFF_TAG_REFERENCE_BLACK_WHITE_id;

            [Register ("TIFF_TAG_REFERENCE_BLACK_WHITE")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagReferenceBlackWhite {
                get {
                    if (TIFF_TAG_REFERENCE_BLACK_WHITE_id == IntPtr.Zero)
                        TIFF_TAG_REFERENCE_BLACK_WHITE_id = JNIEnv.GetStaticFieldID (class_ref, "TIFF_TAG_REFERENCE_BLACK_WHITE", "Lorg/apache/sanselan/formats/tiff/constants/TagInfo;");
                    // Without TransferLocalRef, the local reference from each GetStaticObjectField
                    // call would stay in the JNI local table after the wrapper is made.
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (JNIEnv.GetStaticObjectField (class_ref, TIFF_TAG_REFERENCE_BLACK_WHITE_id), JniHandleOwnership.TransferLocalRef);
                }
            }
            /// <summary>
            /// A static IntPtr starts at IntPtr.Zero, which is exactly the value
            /// TiffTagResolutionUnit tests before its one-time lookup.
            /// </summary>
            static IntPtr TIFF_TAG_RESOLUTION_UNIT_id;

            [Register ("TIFF_TAG_RESOLUTION_UNIT")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagResolutionUnit {
                get {
                    if (TIFF_TAG_RESOLUTION_UNIT_id == IntPtr.Zero)
                        TIFF_TAG_RESOLUTION_UNIT_id = JNIEnv.GetStaticFieldID (class_ref, "TIFF_TAG_RESOLUTION_UNIT", "Lorg/apache/sanselan/formats/tiff/constants/TagInfo;");
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (JNIEnv.GetStaticObjectField (class_ref, TIFF_TAG_RESOLUTION_UNIT_id), JniHandleOwnership.TransferLocalRef);
                }
            }
            /// <summary>
            /// Field ID for TIFF_TAG_ROWS_PER_STRIP; JNI lookup is case-sensitive, so the quoted
            /// name must equal the Java field name exactly.
            /// </summary>
            static IntPtr TIFF_TAG_ROWS_PER_STRIP_id;

            [Register ("TIFF_TAG_ROWS_PER_STRIP")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagRowsPerStrip {
                get {
                    if (TIFF_TAG_ROWS_PER_STRIP_id == IntPtr.Zero)
                        TIFF_TAG_ROWS_PER_STRIP_id = JNIEnv.GetStaticFieldID (class_ref, "TIFF_TAG_ROWS_PER_STRIP", "Lorg/apache/sanselan/formats/tiff/constants/TagInfo;");
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (JNIEnv.GetStaticObjectField (class_ref, TIFF_TAG_ROWS_PER_STRIP_id), JniHandleOwnership.TransferLocalRef);
                }
            }
            /// <summary>
            /// Field ID for TIFF_TAG_SAMPLES_PER_PIXEL; it is resolved against class_ref, so the
            /// Java class behind class_ref must declare this static field.
            /// </summary>
            static IntPtr TIFF_TAG_SAMPLES_PER_PIXEL_id;

            [Register ("TIFF_TAG_SAMPLES_PER_PIXEL")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagSamplesPerPixel {
                get {
                    if (TIFF_TAG_SAMPLES_PER_PIXEL_id == IntPtr.Zero)
                        TIFF_TAG_SAMPLES_PER_PIXEL_id = JNIEnv.GetStaticFieldID (class_ref, "TIFF_TAG_SAMPLES_PER_PIXEL", "Lorg/apache/sanselan/formats/tiff/constants/TagInfo;");
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (JNIEnv.GetStaticObjectField (class_ref, TIFF_TAG_SAMPLES_PER_PIXEL_id), JniHandleOwnership.TransferLocalRef);
                }
            }
            /// <summary>
            /// Field ID for TIFF_TAG_SAMPLE_FORMAT; the descriptor
            /// Lorg/apache/sanselan/formats/tiff/constants/TagInfo; in the lookup must match the
            /// field's declared Java type, or no field is found.
            /// </summary>
            static IntPtr TIFF_TAG_SAMPLE_FORMAT_id;

            [Register ("TIFF_TAG_SAMPLE_FORMAT")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagSampleFormat {
                get {
                    if (TIFF_TAG_SAMPLE_FORMAT_id == IntPtr.Zero)
                        TIFF_TAG_SAMPLE_FORMAT_id = JNIEnv.GetStaticFieldID (class_ref, "TIFF_TAG_SAMPLE_FORMAT", "Lorg/apache/sanselan/formats/tiff/constants/TagInfo;");
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (JNIEnv.GetStaticObjectField (class_ref, TIFF_TAG_SAMPLE_FORMAT_id), JniHandleOwnership.TransferLocalRef);
                }
            }
            /// <summary>
            /// Field ID for TIFF_TAG_SMAX_SAMPLE_VALUE; the C# property name is a PascalCase form
            /// of the Java name, but only the quoted string is used for the lookup.
            /// </summary>
            static IntPtr TIFF_TAG_SMAX_SAMPLE_VALUE_id;

            [Register ("TIFF_TAG_SMAX_SAMPLE_VALUE")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagSmaxSampleValue {
                get {
                    if (TIFF_TAG_SMAX_SAMPLE_VALUE_id == IntPtr.Zero)
                        TIFF_TAG_SMAX_SAMPLE_VALUE_id = JNIEnv.GetStaticFieldID (class_ref, "TIFF_TAG_SMAX_SAMPLE_VALUE", "Lorg/apache/sanselan/formats/tiff/constants/TagInfo;");
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (JNIEnv.GetStaticObjectField (class_ref, TIFF_TAG_SMAX_SAMPLE_VALUE_id), JniHandleOwnership.TransferLocalRef);
                }
            }
            /// <summary>
            /// TiffTagSminSampleValue has its own cache, apart from TiffTagSmaxSampleValue, so
            /// reading one of the pair does not resolve the other.
            /// </summary>
            static IntPtr TIFF_TAG_SMIN_SAMPLE_VALUE_id;

            [Register ("TIFF_TAG_SMIN_SAMPLE_VALUE")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagSminSampleValue {
                get {
                    if (TIFF_TAG_SMIN_SAMPLE_VALUE_id == IntPtr.Zero)
                        TIFF_TAG_SMIN_SAMPLE_VALUE_id = JNIEnv.GetStaticFieldID (class_ref, "TIFF_TAG_SMIN_SAMPLE_VALUE", "Lorg/apache/sanselan/formats/tiff/constants/TagInfo;");
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (JNIEnv.GetStaticObjectField (class_ref, TIFF_TAG_SMIN_SAMPLE_VALUE_id), JniHandleOwnership.TransferLocalRef);
                }
            }
            /// <summary>
            /// Field ID for TIFF_TAG_SOFTWARE; the getter reads a static field of the Java class,
            /// not data from any image.
            /// </summary>
            static IntPtr TIFF_TAG_SOFTWARE_id;

            [Register ("TIFF_TAG_SOFTWARE")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagSoftware {
                get {
                    if (TIFF_TAG_SOFTWARE_id == IntPtr.Zero)
                        TIFF_TAG_SOFTWARE_id = JNIEnv.GetStaticFieldID (class_ref, "TIFF_TAG_SOFTWARE", "Lorg/apache/sanselan/formats/tiff/constants/TagInfo;");
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (JNIEnv.GetStaticObjectField (class_ref, TIFF_TAG_SOFTWARE_id), JniHandleOwnership.TransferLocalRef);
                }
            }
            /// <summary>
            /// Field ID for TIFF_TAG_STRIP_BYTE_COUNTS; each property here pairs one such field
            /// with one getter, so adding a constant means adding both, with matching names.
            /// </summary>
            static IntPtr TIFF_TAG_STRIP_BYTE_COUNTS_id;

            [Register ("TIFF_TAG_STRIP_BYTE_COUNTS")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagStripByteCounts {
                get {
                    if (TIFF_TAG_STRIP_BYTE_COUNTS_id == IntPtr.Zero)
                        TIFF_TAG_STRIP_BYTE_COUNTS_id = JNIEnv.GetStaticFieldID (class_ref, "TIFF_TAG_STRIP_BYTE_COUNTS", "Lorg/apache/sanselan/formats/tiff/constants/TagInfo;");
                    // A getter whose ID cache is already set makes one JNI call per read,
                    // GetStaticObjectField, plus the wrapping in GetObject.
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (JNIEnv.GetStaticObjectField (class_ref, TIFF_TAG_STRIP_BYTE_COUNTS_id), JniHandleOwnership.TransferLocalRef);
                }
            }
            /// <summary>
            /// Field ID for TIFF_TAG_STRIP_OFFSETS, kept separate from the strip byte counts cache
            /// above even though both read the same Java class.
            /// </summary>
            static IntPtr TIFF_TAG_STRIP_OFFSETS_id;

            [Register ("TIFF_TAG_STRIP_OFFSETS")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagStripOffsets {
                get {
                    if (TIFF_TAG_STRIP_OFFSETS_id == IntPtr.Zero)
                        TIFF_TAG_STRIP_OFFSETS_id = JNIEnv.GetStaticFieldID (class_ref, "TIFF_TAG_STRIP_OFFSETS", "Lorg/apache/sanselan/formats/tiff/constants/TagInfo;");
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (JNIEnv.GetStaticObjectField (class_ref, TIFF_TAG_STRIP_OFFSETS_id), JniHandleOwnership.TransferLocalRef);
                }
            }
            /// <summary>
            /// Field ID for TIFF_TAG_SUBFILE_TYPE; it is looked up lazily, so nothing touches the
            /// JNI until TiffTagSubfileType is first read.
            /// </summary>
            static IntPtr TIFF_TAG_SUBFILE_TYPE_id;

            [Register ("TIFF_TAG_SUBFILE_TYPE")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagSubfileType {
                get {
                    if (TIFF_TAG_SUBFILE_TYPE_id == IntPtr.Zero)
                        TIFF_TAG_SUBFILE_TYPE_id = JNIEnv.GetStaticFieldID (class_ref, "TIFF_TAG_SUBFILE_TYPE", "Lorg/apache/sanselan/formats/tiff/constants/TagInfo;");
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (JNIEnv.GetStaticObjectField (class_ref, TIFF_TAG_SUBFILE_TYPE_id), JniHandleOwnership.TransferLocalRef);
                }
            }
            /// <summary>
            /// Field ID for TIFF_TAG_T4_OPTIONS; the digit in the Java name is carried into the C#
            /// name as TiffTagT4Options.
            /// </summary>
            static IntPtr TIFF_TAG_T4_OPTIONS_id;

            [Register ("TIFF_TAG_T4_OPTIONS")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagT4Options {
                get {
                    if (TIFF_TAG_T4_OPTIONS_id == IntPtr.Zero)
                        TIFF_TAG_T4_OPTIONS_id = JNIEnv.GetStaticFieldID (class_ref, "TIFF_TAG_T4_OPTIONS", "Lorg/apache/sanselan/formats/tiff/constants/TagInfo;");
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (JNIEnv.GetStaticObjectField (class_ref, TIFF_TAG_T4_OPTIONS_id), JniHandleOwnership.TransferLocalRef);
                }
            }
            /// <summary>
            /// Field ID for TIFF_TAG_T6_OPTIONS; it follows the same lazy lookup as
            /// TiffTagT4Options but uses its own cache.
            /// </summary>
            static IntPtr TIFF_TAG_T6_OPTIONS_id;

            [Register ("TIFF_TAG_T6_OPTIONS")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagT6Options {
                get {
                    if (TIFF_TAG_T6_OPTIONS_id == IntPtr.Zero)
                        TIFF_TAG_T6_OPTIONS_id = JNIEnv.GetStaticFieldID (class_ref, "TIFF_TAG_T6_OPTIONS", "Lorg/apache/sanselan/formats/tiff/constants/TagInfo;");
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (JNIEnv.GetStaticObjectField (class_ref, TIFF_TAG_T6_OPTIONS_id), JniHandleOwnership.TransferLocalRef);
                }
            }
            /// <summary>
            /// Field ID for TIFF_TAG_TARGET_PRINTER; reads after the first one skip the name lookup
            /// and go straight to GetStaticObjectField.
            /// </summary>
            static IntPtr TIFF_TAG_TARGET_PRINTER_id;

            [Register ("TIFF_TAG_TARGET_PRINTER")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagTargetPrinter {
                get {
                    if (TIFF_TAG_TARGET_PRINTER_id == IntPtr.Zero)
                        TIFF_TAG_TARGET_PRINTER_id = JNIEnv.GetStaticFieldID (class_ref, "TIFF_TAG_TARGET_PRINTER", "Lorg/apache/sanselan/formats/tiff/constants/TagInfo;");
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (JNIEnv.GetStaticObjectField (class_ref, TIFF_TAG_TARGET_PRINTER_id), JniHandleOwnership.TransferLocalRef);
                }
            }
            /// <summary>
            /// Field ID for TIFF_TAG_THRESHHOLDING; the spelling with a double H must stay as it
            /// is, because it has to match the Java field name.
            /// </summary>
            static IntPtr TIFF_TAG_THRESHHOLDING_id;

            [Register ("TIFF_TAG_THRESHHOLDING")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagThreshholding {
                get {
                    if (TIFF_TAG_THRESHHOLDING_id == IntPtr.Zero)
                        TIFF_TAG_THRESHHOLDING_id = JNIEnv.GetStaticFieldID (class_ref, "TIFF_TAG_THRESHHOLDING", "Lorg/apache/sanselan/formats/tiff/constants/TagInfo;");
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (JNIEnv.GetStaticObjectField (class_ref, TIFF_TAG_THRESHHOLDING_id), JniHandleOwnership.TransferLocalRef);
                }
            }
            /// <summary>
            /// Field ID for TIFF_TAG_TILE_BYTE_COUNTS; the tile group here (byte counts, length,
            /// offsets, width) uses four independent caches.
            /// </summary>
            static IntPtr TIFF_TAG_TILE_BYTE_COUNTS_id;

            [Register ("TIFF_TAG_TILE_BYTE_COUNTS")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagTileByteCounts {
                get {
                    if (TIFF_TAG_TILE_BYTE_COUNTS_id == IntPtr.Zero)
                        TIFF_TAG_TILE_BYTE_COUNTS_id = JNIEnv.GetStaticFieldID (class_ref, "TIFF_TAG_TILE_BYTE_COUNTS", "Lorg/apache/sanselan/formats/tiff/constants/TagInfo;");
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (JNIEnv.GetStaticObjectField (class_ref, TIFF_TAG_TILE_BYTE_COUNTS_id), JniHandleOwnership.TransferLocalRef);
                }
            }
            /// <summary>
            /// Field ID for TIFF_TAG_TILE_LENGTH; resolved on the first read of TiffTagTileLength.
            /// </summary>
            static IntPtr TIFF_TAG_TILE_LENGTH_id;

            [Register ("TIFF_TAG_TILE_LENGTH")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagTileLength {
                get {
                    if (TIFF_TAG_TILE_LENGTH_id == IntPtr.Zero)
                        TIFF_TAG_TILE_LENGTH_id = JNIEnv.GetStaticFieldID (class_ref, "TIFF_TAG_TILE_LENGTH", "Lorg/apache/sanselan/formats/tiff/constants/TagInfo;");
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (JNIEnv.GetStaticObjectField (class_ref, TIFF_TAG_TILE_LENGTH_id), JniHandleOwnership.TransferLocalRef);
                }
            }
            /// <summary>
            /// Field ID for TIFF_TAG_TILE_OFFSETS; resolved on the first read of
            /// TiffTagTileOffsets.
            /// </summary>
            static IntPtr TIFF_TAG_TILE_OFFSETS_id;

            [Register ("TIFF_TAG_TILE_OFFSETS")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagTileOffsets {
                get {
                    if (TIFF_TAG_TILE_OFFSETS_id == IntPtr.Zero)
                        TIFF_TAG_TILE_OFFSETS_id = JNIEnv.GetStaticFieldID (class_ref, "TIFF_TAG_TILE_OFFSETS", "Lorg/apache/sanselan/formats/tiff/constants/TagInfo;");
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (JNIEnv.GetStaticObjectField (class_ref, TIFF_TAG_TILE_OFFSETS_id), JniHandleOwnership.TransferLocalRef);
                }
            }
            /// <summary>
            /// Field ID for TIFF_TAG_TILE_WIDTH; resolved on the first read of TiffTagTileWidth.
            /// </summary>
            static IntPtr TIFF_TAG_TILE_WIDTH_id;

            [Register ("TIFF_TAG_TILE_WIDTH")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagTileWidth {
                get {
                    if (TIFF_TAG_TILE_WIDTH_id == IntPtr.Zero)
                        TIFF_TAG_TILE_WIDTH_id = JNIEnv.GetStaticFieldID (class_ref, "TIFF_TAG_TILE_WIDTH", "Lorg/apache/sanselan/formats/tiff/constants/TagInfo;");
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (JNIEnv.GetStaticObjectField (class_ref, TIFF_TAG_TILE_WIDTH_id), JniHandleOwnership.TransferLocalRef);
                }
            }
            /// <summary>
            /// Field ID for TIFF_TAG_TRANSFER_FUNCTION; the lookup string and the Register name
            /// above the property must change together if the Java field is renamed.
            /// </summary>
            static IntPtr TIFF_TAG_TRANSFER_FUNCTION_id;

            [Register ("TIFF_TAG_TRANSFER_FUNCTION")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagTransferFunction {
                get {
                    if (TIFF_TAG_TRANSFER_FUNCTION_id == IntPtr.Zero)
                        TIFF_TAG_TRANSFER_FUNCTION_id = JNIEnv.GetStaticFieldID (class_ref, "TIFF_TAG_TRANSFER_FUNCTION", "Lorg/apache/sanselan/formats/tiff/constants/TagInfo;");
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (JNIEnv.GetStaticObjectField (class_ref, TIFF_TAG_TRANSFER_FUNCTION_id), JniHandleOwnership.TransferLocalRef);
                }
            }
            /// <summary>
            /// Field ID for TIFF_TAG_TRANSFER_RANGE; like the others it is only ever set from zero
            /// to a resolved ID.
            /// </summary>
            static IntPtr TIFF_TAG_TRANSFER_RANGE_id;

            [Register ("TIFF_TAG_TRANSFER_RANGE")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagTransferRange {
                get {
                    if (TIFF_TAG_TRANSFER_RANGE_id == IntPtr.Zero)
                        TIFF_TAG_TRANSFER_RANGE_id = JNIEnv.GetStaticFieldID (class_ref, "TIFF_TAG_TRANSFER_RANGE", "Lorg/apache/sanselan/formats/tiff/constants/TagInfo;");
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (JNIEnv.GetStaticObjectField (class_ref, TIFF_TAG_TRANSFER_RANGE_id), JniHandleOwnership.TransferLocalRef);
                }
            }
            /// <summary>
            /// Field ID for TIFF_TAG_UNKNOWN; it is read exactly like the named tags, through a
            /// static TagInfo field of the Java class.
            /// </summary>
            static IntPtr TIFF_TAG_UNKNOWN_id;

            [Register ("TIFF_TAG_UNKNOWN")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagUnknown {
                get {
                    if (TIFF_TAG_UNKNOWN_id == IntPtr.Zero)
                        TIFF_TAG_UNKNOWN_id = JNIEnv.GetStaticFieldID (class_ref, "TIFF_TAG_UNKNOWN", "Lorg/apache/sanselan/formats/tiff/constants/TagInfo;");
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (JNIEnv.GetStaticObjectField (class_ref, TIFF_TAG_UNKNOWN_id), JniHandleOwnership.TransferLocalRef);
                }
            }
            /// <summary>
            /// Field ID for TIFF_TAG_WHITE_POINT; resolved on the first read of TiffTagWhitePoint.
            /// </summary>
            static IntPtr TIFF_TAG_WHITE_POINT_id;

            [Register ("TIFF_TAG_WHITE_POINT")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagWhitePoint {
                get {
                    if (TIFF_TAG_WHITE_POINT_id == IntPtr.Zero)
                        TIFF_TAG_WHITE_POINT_id = JNIEnv.GetStaticFieldID (class_ref, "TIFF_TAG_WHITE_POINT", "Lorg/apache/sanselan/formats/tiff/constants/TagInfo;");
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (JNIEnv.GetStaticObjectField (class_ref, TIFF_TAG_WHITE_POINT_id), JniHandleOwnership.TransferLocalRef);
                }
            }
            /// <summary>
            /// Field ID for TIFF_TAG_XMP; the property name TiffTagXmp keeps only the first letter
            /// upper case, while the lookup keeps the Java spelling.
            /// </summary>
            static IntPtr TIFF_TAG_XMP_id;

            [Register ("TIFF_TAG_XMP")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagXmp {
                get {
                    if (TIFF_TAG_XMP_id == IntPtr.Zero)
                        TIFF_TAG_XMP_id = JNIEnv.GetStaticFieldID (class_ref, "TIFF_TAG_XMP", "Lorg/apache/sanselan/formats/tiff/constants/TagInfo;");
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (JNIEnv.GetStaticObjectField (class_ref, TIFF_TAG_XMP_id), JniHandleOwnership.TransferLocalRef);
                }
            }
            /// <summary>
            /// Field ID for TIFF_TAG_XPOSITION; the X and Y position properties keep separate
            /// caches.
            /// </summary>
            static IntPtr TIFF_TAG_XPOSITION_id;

            [Register ("TIFF_TAG_XPOSITION")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagXposition {
                get {
                    if (TIFF_TAG_XPOSITION_id == IntPtr.Zero)
                        TIFF_TAG_XPOSITION_id = JNIEnv.GetStaticFieldID (class_ref, "TIFF_TAG_XPOSITION", "Lorg/apache/sanselan/formats/tiff/constants/TagInfo;");
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (JNIEnv.GetStaticObjectField (class_ref, TIFF_TAG_XPOSITION_id), JniHandleOwnership.TransferLocalRef);
                }
            }
            /// <summary>
            /// Field ID for TIFF_TAG_XRESOLUTION, the partner of TIFF_TAG_YRESOLUTION at the end of
            /// this list; each is resolved on its own.
            /// </summary>
            static IntPtr TIFF_TAG_XRESOLUTION_id;

            [Register ("TIFF_TAG_XRESOLUTION")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagXresolution {
                get {
                    if (TIFF_TAG_XRESOLUTION_id == IntPtr.Zero)
                        TIFF_TAG_XRESOLUTION_id = JNIEnv.GetStaticFieldID (class_ref, "TIFF_TAG_XRESOLUTION", "Lorg/apache/sanselan/formats/tiff/constants/TagInfo;");
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (JNIEnv.GetStaticObjectField (class_ref, TIFF_TAG_XRESOLUTION_id), JniHandleOwnership.TransferLocalRef);
                }
            }
            /// <summary>
            /// Field ID for TIFF_TAG_YCBCR_COEFFICIENTS; the three YCbCr properties that follow
            /// each look up their own Java field.
            /// </summary>
            static IntPtr TIFF_TAG_YCBCR_COEFFICIENTS_id;

            [Register ("TIFF_TAG_YCBCR_COEFFICIENTS")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagYcbcrCoefficients {
                get {
                    if (TIFF_TAG_YCBCR_COEFFICIENTS_id == IntPtr.Zero)
                        TIFF_TAG_YCBCR_COEFFICIENTS_id = JNIEnv.GetStaticFieldID (class_ref, "TIFF_TAG_YCBCR_COEFFICIENTS", "Lorg/apache/sanselan/formats/tiff/constants/TagInfo;");
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (JNIEnv.GetStaticObjectField (class_ref, TIFF_TAG_YCBCR_COEFFICIENTS_id), JniHandleOwnership.TransferLocalRef);
                }
            }
            /// <summary>
            /// Field ID for TIFF_TAG_YCBCR_POSITIONING; resolved on the first read of
            /// TiffTagYcbcrPositioning.
            /// </summary>
            static IntPtr TIFF_TAG_YCBCR_POSITIONING_id;

            [Register ("TIFF_TAG_YCBCR_POSITIONING")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagYcbcrPositioning {
                get {
                    if (TIFF_TAG_YCBCR_POSITIONING_id == IntPtr.Zero)
                        TIFF_TAG_YCBCR_POSITIONING_id = JNIEnv.GetStaticFieldID (class_ref, "TIFF_TAG_YCBCR_POSITIONING", "Lorg/apache/sanselan/formats/tiff/constants/TagInfo;");
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (JNIEnv.GetStaticObjectField (class_ref, TIFF_TAG_YCBCR_POSITIONING_id), JniHandleOwnership.TransferLocalRef);
                }
            }
            /// <summary>
            /// Field ID for TIFF_TAG_YCBCR_SUB_SAMPLING; resolved on the first read of
            /// TiffTagYcbcrSubSampling.
            /// </summary>
            static IntPtr TIFF_TAG_YCBCR_SUB_SAMPLING_id;

            [Register ("TIFF_TAG_YCBCR_SUB_SAMPLING")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagYcbcrSubSampling {
                get {
                    if (TIFF_TAG_YCBCR_SUB_SAMPLING_id == IntPtr.Zero)
                        TIFF_TAG_YCBCR_SUB_SAMPLING_id = JNIEnv.GetStaticFieldID (class_ref, "TIFF_TAG_YCBCR_SUB_SAMPLING", "Lorg/apache/sanselan/formats/tiff/constants/TagInfo;");
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (JNIEnv.GetStaticObjectField (class_ref, TIFF_TAG_YCBCR_SUB_SAMPLING_id), JniHandleOwnership.TransferLocalRef);
                }
            }
            /// <summary>
            /// Field ID for TIFF_TAG_YPOSITION; resolved on the first read of TiffTagYposition.
            /// </summary>
            static IntPtr TIFF_TAG_YPOSITION_id;

            [Register ("TIFF_TAG_YPOSITION")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagYposition {
                get {
                    if (TIFF_TAG_YPOSITION_id == IntPtr.Zero)
                        TIFF_TAG_YPOSITION_id = JNIEnv.GetStaticFieldID (class_ref, "TIFF_TAG_YPOSITION", "Lorg/apache/sanselan/formats/tiff/constants/TagInfo;");
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (JNIEnv.GetStaticObjectField (class_ref, TIFF_TAG_YPOSITION_id), JniHandleOwnership.TransferLocalRef);
                }
            }
            /// <summary>
            /// Field ID for TIFF_TAG_YRESOLUTION, the last cache in this list; its getter returns a
            /// fresh wrapper lookup on every read, like all the others.
            /// </summary>
            static IntPtr TIFF_TAG_YRESOLUTION_id;

            [Register ("TIFF_TAG_YRESOLUTION")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagYresolution {
                get {
                    if (TIFF_TAG_YRESOLUTION_id == IntPtr.Zero)
                        TIFF_TAG_YRESOLUTION_id = JNIEnv.GetStaticFieldID (class_ref, "TIFF_TAG_YRESOLUTION", "Lorg/apache/sanselan/formats/tiff/constants/TagInfo;");
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (JNIEnv.GetStaticObjectField (class_ref, TIFF_TAG_YRESOLUTION_id), JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        /// <summary>
        /// Binds the Java inner class TiffField$OversizeValueElement; with DoNotGenerateAcw=true no
        /// Java callable wrapper is generated, so this C# type only wraps the existing Java class.
        /// </summary>
        [global::Android.Runtime.Register ("org/apache/sanselan/formats/tiff/TiffField$OversizeValueElement", DoNotGenerateAcw=true)]
        public sealed class OversizeValueElement : global::Org.Apache.Sanselan.Formats.Tiff.TiffElement
        {
            /// <summary>
            /// Per-type JNI member table keyed by the Java class name; it resolves and caches the
            /// class, constructor and method IDs that the code below asks for by name-and-signature
            /// strings.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/formats/tiff/TiffField$OversizeValueElement", typeof (OversizeValueElement));

            /// <summary>
            /// new hides the inherited class_ref, so code that names class_ref inside this type
            /// gets the OversizeValueElement Java class, not the TiffElement one.
            /// </summary>
            internal static new IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Gives the inherited binding code this type's member table, so members it invokes are
            /// resolved on this Java class.
            /// </summary>
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get {
                    return _members;
                }
            }

            /// <summary>
            /// ThresholdClass and ThresholdType report the bound Java class and managed type to the
            /// base binding code for this wrapper.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps a Java object that already exists instead of creating one; transfer says
            /// whether the wrapper takes over the given reference.
            /// </summary>
            internal OversizeValueElement (IntPtr javaReference, JniHandleOwnership transfer)
                : base (javaReference, transfer)
            {
            }

            /// <summary>
            /// Maps to the Java constructor that takes the outer TiffField and two ints; p1 and p2
            /// are passed through unchanged.
            /// </summary>
            [Register (".ctor", "(Lorg/apache/sanselan/formats/tiff/TiffField;II)V", "")]
            public unsafe OversizeValueElement (global::Org.Apache.Sanselan.Formats.Tiff.TiffField __self, int p1, int p2)
                : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // The signature is built from the declaring type's JNI name; because the class is
                // sealed, GetType().DeclaringType is always TiffField, which gives
                // (Lorg/apache/sanselan/formats/tiff/TiffField;II)V when TiffField maps to that
                // Java name.
                string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";II)V";
                // A handle is already set when Java built the object and is activating this
                // wrapper; returning here avoids creating a second Java object.
                if (Handle != IntPtr.Zero)
                    return;

                // The try/finally exists only so that GC.KeepAlive runs whether or not
                // construction throws.
                try {
                    // Three stack slots, one per parameter of the Java signature: the outer
                    // object, then the two ints.
                    var __args = stackalloc JniArgumentValue [3];
                    // Only the raw handle of __self goes into the arguments, so a null __self is
                    // passed to Java as a null reference.
                    __args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
                    __args [1] = new JniArgumentValue (p1);
                    __args [2] = new JniArgumentValue (p2);
                    // SetHandle comes between Start and Finish, so the new Java object is bound to
                    // this wrapper before construction completes.
                    var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                    SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
                } finally {
                    // Keeps __self reachable until the JNI calls return; otherwise the collector
                    // could reclaim it while only its raw handle sits in __args.
                    GC.KeepAlive (__self);
                }
            }

            /// <summary>
            /// The empty connector means Java has no callback into a C# override here, which fits a
            /// sealed class that cannot be overridden.
            /// </summary>
            [Register ("getElementDescription", "(Z)Ljava/lang/String;", "")]
            public override unsafe string GetElementDescription (bool p0)
            {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                // Invokes the Java method through ordinary virtual dispatch; GetString turns the
                // returned Java string into a .NET string, takes over its local reference, and
                // yields null for a null result.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getElementDescription.(Z)Ljava/lang/String;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
