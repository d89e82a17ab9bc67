/*
 * Exposes Java static fields of type TagInfo as read-only C# static properties nested under
 * TiffOutputItem.InterfaceConsts, one property per field. Every getter follows the same path. It
 * asks the shared _members static-field accessor for the field by name and JNI type descriptor,
 * takes the raw handle of the returned reference, and passes it to Java.Lang.Object.GetObject,
 * which wraps it as a managed TagInfo. Nothing is stored on the C# side, so each read is an
 * independent JNI lookup. The getters share no state besides _members and need no particular call
 * order.
 */
using System;
using Android.Runtime;

namespace Org.Apache.Sanselan.Formats.Tiff.Write {
    public abstract partial class TiffOutputItem : Java.Lang.Object {
        public static partial class InterfaceConsts {
            /// <summary>
            /// The Register value tells the Android binding runtime which Java field this property
            /// stands for. It must stay identical to the name at the front of the signature string
            /// below, because the getter locates the field by that string alone, not by the
            /// attribute.
            /// </summary>
            [Android.Runtime.Register ("EXIF_TAG_IMAGE_NUMBER_EXIF_IFD")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagImageNumberExifIfd {
                // The signature has the form "NAME.descriptor". The descriptor uses slashes, never
                // dots, so the one dot splits EXIF_TAG_IMAGE_NUMBER_EXIF_IFD from
                // Lorg/apache/sanselan/formats/tiff/constants/TagInfo;. TransferLocalRef gives
                // GetObject ownership of the new local reference, so the raw handle must not be
                // reused or released after this call.
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_IMAGE_NUMBER_EXIF_IFD.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_IMAGE_OFFSET")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagImageOffset {
                // A null Java field yields a zero handle, and GetObject then returns null. Callers
                // must check the result before dereferencing it, since this getter adds no check
                // of its own.
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_IMAGE_OFFSET.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_IMAGE_SOURCE_DATA")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagImageSourceData {
                // No value is cached here. Each read repeats the field lookup and the wrapping, so
                // code that needs this tag many times in a loop can keep the result in a local.
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_IMAGE_SOURCE_DATA.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_IMAGE_TYPE")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagImageType {
                // The Java field is resolved only when the property is read. If the name or
                // descriptor in the string stops matching a field on the Java class, the mismatch
                // appears at run time on first access, not at compile time.
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_IMAGE_TYPE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_IMAGE_UNIQUE_ID")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagImageUniqueId {
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_IMAGE_UNIQUE_ID.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            /// <summary>
            /// EXIF_TAG_IMAGE_WIDTH and EXIF_TAG_IMAGE_WIDTH_IFD0 are both real fields. Dropping or
            /// adding the suffix in the string would quietly read the sibling tag instead of
            /// failing.
            /// </summary>
            [Android.Runtime.Register ("EXIF_TAG_IMAGE_WIDTH")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagImageWidth {
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_IMAGE_WIDTH.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            /// <summary>
            /// Only the _IFD0 suffix separates this field from the one above. Keep the Register
            /// value, the string and the property name in step when editing either entry.
            /// </summary>
            [Android.Runtime.Register ("EXIF_TAG_IMAGE_WIDTH_IFD0")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagImageWidthIfd0 {
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_IMAGE_WIDTH_IFD0.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_INDEXED")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagIndexed {
                // The C# name is a PascalCase form of the Java name, but only the string is used
                // for lookup. Renaming the property breaks callers but not the field lookup, while
                // editing the string changes which field is read.
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_INDEXED.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_INK_NAMES")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagInkNames {
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_INK_NAMES.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            /// <summary>
            /// EXIF_TAG_INK_NAMES and EXIF_TAG_INK_SET differ only after the shared INK_ prefix.
            /// Check the suffix when copying one of these getters to make another.
            /// </summary>
            [Android.Runtime.Register ("EXIF_TAG_INK_SET")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagInkSet {
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_INK_SET.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_INTERGRAPH_FLAG_REGISTERS")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagIntergraphFlagRegisters {
                // The three INTERGRAPH_ entries share one prefix, so a copied getter with an
                // unchanged suffix still compiles and still finds a field. It just returns the
                // wrong tag.
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_INTERGRAPH_FLAG_REGISTERS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_INTERGRAPH_MATRIX")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagIntergraphMatrix {
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_INTERGRAPH_MATRIX.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_INTERGRAPH_PACKET_DATA")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagIntergraphPacketData {
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_INTERGRAPH_PACKET_DATA.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_INTERLACE")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagInterlace {
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_INTERLACE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_INTEROP_INDEX")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagInteropIndex {
                // The INTEROP_INDEX, INTEROP_OFFSET and INTEROP_VERSION fields form another
                // near-identical group. Each getter must name its own suffix, because all three
                // lookups succeed whichever one is written.
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_INTEROP_INDEX.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_INTEROP_OFFSET")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagInteropOffset {
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_INTEROP_OFFSET.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_INTEROP_VERSION")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagInteropVersion {
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_INTEROP_VERSION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_IPTC_NAA")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagIptcNaa {
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_IPTC_NAA.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_ISO")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagIso {
                // The descriptor must name the field's exact declared type. If the Java field were
                // retyped, this string and the GetObject type argument would both have to change,
                // since JNI matches the descriptor literally.
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_ISO.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_IT8HEADER")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagIt8header {
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_IT8HEADER.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            /// <summary>
            /// The Java name EXIF_TAG_JPEGACTABLES has no underscore inside JPEGACTABLES, so the C#
            /// name keeps it as one word, Jpegactables. The string must keep the Java spelling
            /// exactly, because field names are case-sensitive.
            /// </summary>
            [Android.Runtime.Register ("EXIF_TAG_JPEGACTABLES")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagJpegactables {
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_JPEGACTABLES.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_JPEGDCTABLES")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagJpegdctables {
                // EXIF_TAG_JPEGDCTABLES, EXIF_TAG_JPEGACTABLES, EXIF_TAG_JPEGQTABLES and
                // EXIF_TAG_JPEGTABLES differ by one or two letters, and each is a real field. A
                // typo among them reads a different tag without any error.
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_JPEGDCTABLES.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_JPEGLOSSLESS_PREDICTORS")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagJpeglosslessPredictors {
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_JPEGLOSSLESS_PREDICTORS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_JPEGPOINT_TRANSFORMS")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagJpegpointTransforms {
                // Properties are sorted by Java field name in ordinal order. For example,
                // JPEGTABLES comes before JPG_ because E sorts before G. The order has no effect
                // at run time, but keeping it makes a duplicate or missing entry easy to spot.
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_JPEGPOINT_TRANSFORMS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_JPEGPROC")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagJpegproc {
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_JPEGPROC.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_JPEGQTABLES")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagJpegqtables {
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_JPEGQTABLES.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_JPEGRESTART_INTERVAL")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagJpegrestartInterval {
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_JPEGRESTART_INTERVAL.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_JPEGTABLES")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagJpegtables {
                // The property has no setter, so the Java field cannot be assigned through this
                // binding. Each read still returns whatever object the field holds at that moment.
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_JPEGTABLES.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_JPG_FROM_RAW_LENGTH_IFD2")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagJpgFromRawLengthIfd2 {
                // Six JPG_FROM_RAW_ fields follow. They vary in START or LENGTH and in the IFD2,
                // SUB_IFD or SUB_IFD2 suffix, so each string has to match its property name on
                // both parts.
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_JPG_FROM_RAW_LENGTH_IFD2.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_JPG_FROM_RAW_LENGTH_SUB_IFD")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagJpgFromRawLengthSubIfd {
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_JPG_FROM_RAW_LENGTH_SUB_IFD.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_JPG_FROM_RAW_LENGTH_SUB_IFD2")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagJpgFromRawLengthSubIfd2 {
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_JPG_FROM_RAW_LENGTH_SUB_IFD2.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            /// <summary>
            /// EXIF_TAG_JPG_FROM_RAW_START_IFD2 pairs by name with
            /// EXIF_TAG_JPG_FROM_RAW_LENGTH_IFD2 above. Swapping START and LENGTH in the string
            /// would return the partner tag with no error.
            /// </summary>
            [Android.Runtime.Register ("EXIF_TAG_JPG_FROM_RAW_START_IFD2")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagJpgFromRawStartIfd2 {
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_JPG_FROM_RAW_START_IFD2.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_JPG_FROM_RAW_START_SUB_IFD")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagJpgFromRawStartSubIfd {
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_JPG_FROM_RAW_START_SUB_IFD.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_JPG_FROM_RAW_START_SUB_IFD2")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagJpgFromRawStartSubIfd2 {
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_JPG_FROM_RAW_START_SUB_IFD2.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_LEAF_DATA")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagLeafData {
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_LEAF_DATA.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            /// <summary>
            /// The access is static and needs no TiffOutputItem instance. Callers write
            /// TiffOutputItem.InterfaceConsts.ExifTagLeafSubIfd, and the abstract outer class is
            /// never constructed for it.
            /// </summary>
            [Android.Runtime.Register ("EXIF_TAG_LEAF_SUB_IFD")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagLeafSubIfd {
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_LEAF_SUB_IFD.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_LENS")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagLens {
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_LENS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_LIGHT_SOURCE")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagLightSource {
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_LIGHT_SOURCE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_LINEARIZATION_TABLE")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagLinearizationTable {
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_LINEARIZATION_TABLE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_LINEAR_RESPONSE_LIMIT")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagLinearResponseLimit {
                // The first static-field lookup on the Java class can cause JNI to initialise that
                // class. Any static initialiser on the Java side therefore runs the first time one
                // of these properties is read.
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_LINEAR_RESPONSE_LIMIT.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_LOCALIZED_CAMERA_MODEL")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagLocalizedCameraModel {
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_LOCALIZED_CAMERA_MODEL.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_MAKE")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagMake {
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_MAKE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_MAKER_NOTE")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagMakerNote {
                // EXIF_TAG_MAKER_NOTE is a prefix of EXIF_TAG_MAKER_NOTE_SAFETY below. A truncated
                // string here still resolves, and an extended one resolves to the other tag.
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_MAKER_NOTE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_MAKER_NOTE_SAFETY")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagMakerNoteSafety {
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_MAKER_NOTE_SAFETY.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_MASKED_AREAS")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagMaskedAreas {
                // The generic argument to GetObject and the class in the descriptor both name
                // TagInfo. The returned object is typed as TagInfo only because the two agree.
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_MASKED_AREAS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_MATTEING")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagMatteing {
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_MATTEING.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_MAX_APERTURE_VALUE")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagMaxApertureValue {
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_MAX_APERTURE_VALUE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_MAX_SAMPLE_VALUE")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagMaxSampleValue {
                // MAX_APERTURE_VALUE and MAX_SAMPLE_VALUE share both the MAX_ prefix and the
                // _VALUE suffix. Only the middle word tells them apart in the string.
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_MAX_SAMPLE_VALUE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_MDCOLOR_TABLE")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagMdcolorTable {
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_MDCOLOR_TABLE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_MDFILE_TAG")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagMdfileTag {
                // EXIF_TAG_MDFILE_TAG and EXIF_TAG_MDFILE_UNITS share the MDFILE_ prefix. The C#
                // names keep MDFILE as the single word Mdfile, matching the Java spelling.
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_MDFILE_TAG.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Android.Runtime.Register ("EXIF_TAG_MDFILE_UNITS")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagMdfileUnits {
                // This is the last entry. A new field is added by copying one getter and changing
                // the Register value, the property name and the string's field name together,
                // while leaving the descriptor unchanged for another TagInfo field.
                get { return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("EXIF_TAG_MDFILE_UNITS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
        }
    }
}
