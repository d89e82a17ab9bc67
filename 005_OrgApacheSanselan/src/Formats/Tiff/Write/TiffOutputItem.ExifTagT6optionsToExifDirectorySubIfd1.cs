/*
 * Exposes Java static constants of the TIFF writer as read-only static properties of the nested
 * TiffOutputItem.InterfaceConsts class. Every partial InterfaceConsts block below merges into that
 * one class and adds a single property. Each getter reads one Java static field over JNI through
 * _members.StaticFields, naming it by a "FIELD_NAME.descriptor" string, and turns the returned
 * local reference into a managed object. Most fields are TagInfo tag descriptors; the last group
 * are TiffDirectoryConstants$ExifDirectoryType values plus one array of them. Nothing is cached,
 * so every property read goes back to the Java side, and the getters share no state except
 * _members.
 */
using Android.Runtime;

namespace Org.Apache.Sanselan.Formats.Tiff.Write {
    public abstract partial class TiffOutputItem : global::Java.Lang.Object {

        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_T6OPTIONS
            /// </java-name>
            [Register ("EXIF_TAG_T6OPTIONS")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagT6options {
                // Each read of ExifTagT6options does a fresh JNI static-field fetch. Callers that
                // need the tag repeatedly, such as inside a loop over entries, can hold the
                // returned TagInfo in a local instead of reading the property again.
                get {
                    // The string packs the field name and the JNI type signature together. The
                    // part before the dot, EXIF_TAG_T6OPTIONS, is the Java field, and
                    // Lorg/apache/sanselan/formats/tiff/constants/TagInfo; is the reference type
                    // that field must be declared with for the lookup to succeed.
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_T6OPTIONS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_TARGET_PRINTER
            /// </java-name>
            [Register ("EXIF_TAG_TARGET_PRINTER")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagTargetPrinter {
                // The C# name comes from the Java field by title-casing each underscore-separated
                // word and dropping the underscores: EXIF_TAG_TARGET_PRINTER becomes
                // ExifTagTargetPrinter, while the Register attribute keeps the Java spelling.
                get {
                    // TransferLocalRef hands the local reference inside the JniObjectReference
                    // over to GetObject, which releases it once it has the managed TagInfo
                    // wrapper, so the reference must not be deleted a second time here.
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_TARGET_PRINTER.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_THRESHOLDING
            /// </java-name>
            [Register ("EXIF_TAG_THRESHOLDING")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagThresholding {
                // Because the field is located by a string, a typo in the name or the descriptor
                // still compiles without error. It only fails when this getter first runs, as a
                // Java field-lookup error raised through JNI.
                get {
                    // .Handle unwraps the raw IntPtr from the JniObjectReference returned by
                    // GetObjectValue, because GetObject<T> takes a handle plus an ownership flag
                    // rather than the reference struct.
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_THRESHOLDING.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_TIFF_EPSTANDARD_ID_1
            /// </java-name>
            [Register ("EXIF_TAG_TIFF_EPSTANDARD_ID_1")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagTiffEpstandardId1 {
                // ExifTagTiffEpstandardId1 and ExifTagTiffEpstandardId2 read two distinct Java
                // fields whose names differ only in the trailing _1 and _2. In the C# name the
                // suffix becomes a bare digit.
                get {
                    // The generic argument fixes the managed wrapper type. The class named in the
                    // descriptor and the TagInfo type argument should name the same class, or the
                    // cast to the wrapper type cannot hold.
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_TIFF_EPSTANDARD_ID_1.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_TIFF_EPSTANDARD_ID_2
            /// </java-name>
            [Register ("EXIF_TAG_TIFF_EPSTANDARD_ID_2")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagTiffEpstandardId2 {
                // The property has no setter, so the constant can't be replaced from C#. The value
                // always comes from the Java static field read on each call.
                get {
                    // For EXIF_TAG_TIFF_EPSTANDARD_ID_2, the underscore before the 2 is part of
                    // the Java field name and must stay in the lookup string, even though the
                    // property name ExifTagTiffEpstandardId2 drops it.
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_TIFF_EPSTANDARD_ID_2.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_TILE_BYTE_COUNTS
            /// </java-name>
            [Register ("EXIF_TAG_TILE_BYTE_COUNTS")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagTileByteCounts {
                // The tile-related constants in this block are independent fields. Reading one
                // does not load or keep any of the others, since each getter issues its own
                // lookup.
                get {
                    // GetObjectValue is the object-typed static-field read. Every property here
                    // returns a Java reference type, so each one uses this same call rather than a
                    // primitive-typed read.
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_TILE_BYTE_COUNTS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_TILE_DEPTH
            /// </java-name>
            [Register ("EXIF_TAG_TILE_DEPTH")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagTileDepth {
                // Per JNI rules, the static-field lookup initializes the declaring Java class if
                // it has not been initialized yet. The first constant read from this class can
                // therefore carry that extra cost.
                get {
                    // The descriptor is made of L, then the class name with slashes in place of
                    // dots, then a semicolon. Lorg/apache/sanselan/formats/tiff/constants/TagInfo;
                    // therefore stands for org.apache.sanselan.formats.tiff.constants.TagInfo.
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_TILE_DEPTH.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_TILE_LENGTH
            /// </java-name>
            [Register ("EXIF_TAG_TILE_LENGTH")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagTileLength {
                // ExifTagTileLength and ExifTagTileWidth are separate fields. If their lookup
                // strings were swapped, the code would still compile and each would return the
                // other's tag, since nothing compares the string with the property name.
                get {
                    // The TagInfo type argument, the declared property type and the class in the
                    // descriptor all name one class. Changing one without the others breaks either
                    // the lookup or the cast.
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_TILE_LENGTH.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_TILE_OFFSETS
            /// </java-name>
            [Register ("EXIF_TAG_TILE_OFFSETS")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagTileOffsets {
                // ExifTagTileOffsets follows the same fetch path as its neighbours. It builds the
                // name-and-signature string, reads the static field on the Java class bound to
                // _members, and then creates or finds the wrapper.
                get {
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_TILE_OFFSETS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_TILE_WIDTH
            /// </java-name>
            [Register ("EXIF_TAG_TILE_WIDTH")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagTileWidth {
                // The Register attribute ties this property to the Java field EXIF_TAG_TILE_WIDTH.
                // The attribute value and the getter's lookup string are written separately and
                // have to agree.
                get {
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_TILE_WIDTH.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_TIME_ZONE_OFFSET
            /// </java-name>
            [Register ("EXIF_TAG_TIME_ZONE_OFFSET")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagTimeZoneOffset {
                // Despite the word Offset in its name, ExifTagTimeZoneOffset is typed TagInfo. It
                // returns the descriptor object stored in EXIF_TAG_TIME_ZONE_OFFSET, not a number.
                get {
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_TIME_ZONE_OFFSET.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_TRANSFER_FUNCTION
            /// </java-name>
            [Register ("EXIF_TAG_TRANSFER_FUNCTION")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagTransferFunction {
                // As a static property on a static nested class, ExifTagTransferFunction needs no
                // TiffOutputItem instance. Callers reach it as
                // TiffOutputItem.InterfaceConsts.ExifTagTransferFunction.
                get {
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_TRANSFER_FUNCTION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_TRANSFER_RANGE
            /// </java-name>
            [Register ("EXIF_TAG_TRANSFER_RANGE")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagTransferRange {
                // Nothing here guards the JNI read, so any failure, such as the Java class not
                // being loadable, propagates out of this getter as an exception to whoever read
                // the property.
                get {
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_TRANSFER_RANGE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_TRANSFOMATION
            /// </java-name>
            [Register ("EXIF_TAG_TRANSFOMATION")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagTransfomation {
                // The lookup string and the Register attribute both spell the field
                // EXIF_TAG_TRANSFOMATION. The two must stay identical for the property to resolve.
                get {
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_TRANSFOMATION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_TRANSPARENCY_INDICATOR
            /// </java-name>
            [Register ("EXIF_TAG_TRANSPARENCY_INDICATOR")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagTransparencyIndicator {
                // ExifTagTransparencyIndicator resolves on every read. The cost is one JNI field
                // read plus a wrapper lookup: small for one call, but paid again each time the
                // property is used.
                get {
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_TRANSPARENCY_INDICATOR.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_UNCOMPRESSED
            /// </java-name>
            [Register ("EXIF_TAG_UNCOMPRESSED")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagUncompressed {
                // Each partial InterfaceConsts block contributes exactly one property. Adding a
                // constant therefore means adding a new block with its own Register attribute,
                // property name and lookup string, as done for ExifTagUncompressed.
                get {
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_UNCOMPRESSED.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_UNIQUE_CAMERA_MODEL
            /// </java-name>
            [Register ("EXIF_TAG_UNIQUE_CAMERA_MODEL")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagUniqueCameraModel {
                // ExifTagUniqueCameraModel offers only a getter. C# code can read the Java
                // constant but has no way to assign it through this property.
                get {
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_UNIQUE_CAMERA_MODEL.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_USER_COMMENT
            /// </java-name>
            [Register ("EXIF_TAG_USER_COMMENT")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagUserComment {
                // Tracing the string: everything up to the dot, EXIF_TAG_USER_COMMENT, is looked
                // up as a static field. The text after the dot is the TagInfo class descriptor
                // that the field's type must match.
                get {
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_USER_COMMENT.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_VERSION_YEAR
            /// </java-name>
            [Register ("EXIF_TAG_VERSION_YEAR")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagVersionYear {
                // ExifTagVersionYear holds a TagInfo, not an integer year. The word Year belongs
                // only to the field name EXIF_TAG_VERSION_YEAR.
                get {
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_VERSION_YEAR.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_WANG_ANNOTATION
            /// </java-name>
            [Register ("EXIF_TAG_WANG_ANNOTATION")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagWangAnnotation {
                get {
                    // The lookup string must match the Java field exactly, including case. JNI
                    // field names are case-sensitive, so a lower-case spelling of this name would
                    // not resolve.
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_WANG_ANNOTATION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_WHITE_BALANCE_1
            /// </java-name>
            [Register ("EXIF_TAG_WHITE_BALANCE_1")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagWhiteBalance1 {
                // ExifTagWhiteBalance1 and ExifTagWhiteBalance2 map to EXIF_TAG_WHITE_BALANCE_1
                // and EXIF_TAG_WHITE_BALANCE_2. As with the EPSTANDARD pair, the numeric suffix
                // loses its underscore only on the C# side.
                get {
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_WHITE_BALANCE_1.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_WHITE_BALANCE_2
            /// </java-name>
            [Register ("EXIF_TAG_WHITE_BALANCE_2")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagWhiteBalance2 {
                get {
                    // After GetObject takes over the local reference, the managed wrapper it
                    // returns holds its own reference to the Java object. The TagInfo therefore
                    // stays usable after this getter returns.
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_WHITE_BALANCE_2.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_WHITE_LEVEL
            /// </java-name>
            [Register ("EXIF_TAG_WHITE_LEVEL")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagWhiteLevel {
                get {
                    // The static-field read runs against the Java class that _members is bound to.
                    // Every lookup string in this class is therefore resolved on that same Java
                    // class.
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_WHITE_LEVEL.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_WHITE_POINT
            /// </java-name>
            [Register ("EXIF_TAG_WHITE_POINT")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagWhitePoint {
                get {
                    // Passing TransferLocalRef leaves no JNI local reference behind. This matters
                    // when many constants are read within one native frame, because
                    // local-reference slots are limited.
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_WHITE_POINT.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_WIDTH_RESOLUTION
            /// </java-name>
            [Register ("EXIF_TAG_WIDTH_RESOLUTION")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagWidthResolution {
                // ExifTagWidthResolution reads EXIF_TAG_WIDTH_RESOLUTION. It and
                // ExifTagXresolution are separate Java fields, each with its own lookup string.
                get {
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_WIDTH_RESOLUTION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_XCLIP_PATH_UNITS
            /// </java-name>
            [Register ("EXIF_TAG_XCLIP_PATH_UNITS")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagXclipPathUnits {
                // In EXIF_TAG_XCLIP_PATH_UNITS the X is joined to CLIP in the Java name. The
                // title-casing rule therefore yields Xclip rather than XClip in
                // ExifTagXclipPathUnits.
                get {
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_XCLIP_PATH_UNITS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_XPAUTHOR
            /// </java-name>
            [Register ("EXIF_TAG_XPAUTHOR")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagXpauthor {
                // EXIF_TAG_XPAUTHOR has no underscore after XP, so ExifTagXpauthor treats XPAUTHOR
                // as one word. The same holds for the XPCOMMENT, XPKEYWORDS, XPSUBJECT and XPTITLE
                // properties that follow.
                get {
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_XPAUTHOR.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_XPCOMMENT
            /// </java-name>
            [Register ("EXIF_TAG_XPCOMMENT")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagXpcomment {
                get {
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_XPCOMMENT.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_XPKEYWORDS
            /// </java-name>
            [Register ("EXIF_TAG_XPKEYWORDS")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagXpkeywords {
                // ExifTagXpkeywords returns only the TagInfo object itself. No keyword text is
                // part of what this getter reads.
                get {
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_XPKEYWORDS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_XPOSITION
            /// </java-name>
            [Register ("EXIF_TAG_XPOSITION")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagXposition {
                // With no try/catch around the read, a failed lookup of EXIF_TAG_XPOSITION goes
                // straight to the caller of ExifTagXposition.
                get {
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_XPOSITION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_XPSUBJECT
            /// </java-name>
            [Register ("EXIF_TAG_XPSUBJECT")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagXpsubject {
                get {
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_XPSUBJECT.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_XPTITLE
            /// </java-name>
            [Register ("EXIF_TAG_XPTITLE")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagXptitle {
                // ExifTagXptitle is the last of the XP-named properties. Its field name
                // EXIF_TAG_XPTITLE follows the same single-word casing as XPAUTHOR.
                get {
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_XPTITLE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_XRESOLUTION
            /// </java-name>
            [Register ("EXIF_TAG_XRESOLUTION")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagXresolution {
                get {
                    // EXIF_TAG_XRESOLUTION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;
                    // splits at the dot into the field name and its signature. Moving TagInfo to
                    // another package would mean updating this descriptor together with the type
                    // argument.
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_XRESOLUTION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_YCBCR_COEFFICIENTS
            /// </java-name>
            [Register ("EXIF_TAG_YCBCR_COEFFICIENTS")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagYcbcrCoefficients {
                // EXIF_TAG_YCBCR_COEFFICIENTS becomes ExifTagYcbcrCoefficients. YCBCR is one
                // underscore-free word, so only its first letter stays upper case.
                get {
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_YCBCR_COEFFICIENTS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_YCBCR_POSITIONING
            /// </java-name>
            [Register ("EXIF_TAG_YCBCR_POSITIONING")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagYcbcrPositioning {
                // EXIF_TAG_YCBCR_POSITIONING is read as a TagInfo like every tag property here.
                // The Ycbcr prefix groups it with the coefficient and subsampling properties by
                // name only.
                get {
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_YCBCR_POSITIONING.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_YCBCR_SUB_SAMPLING
            /// </java-name>
            [Register ("EXIF_TAG_YCBCR_SUB_SAMPLING")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagYcbcrSubSampling {
                // In EXIF_TAG_YCBCR_SUB_SAMPLING, the underscore between SUB and SAMPLING produces
                // two title-cased words, which gives SubSampling in ExifTagYcbcrSubSampling.
                get {
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_YCBCR_SUB_SAMPLING.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_YCLIP_PATH_UNITS
            /// </java-name>
            [Register ("EXIF_TAG_YCLIP_PATH_UNITS")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagYclipPathUnits {
                get {
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_YCLIP_PATH_UNITS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_YPOSITION
            /// </java-name>
            [Register ("EXIF_TAG_YPOSITION")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagYposition {
                get {
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_YPOSITION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_TAG_YRESOLUTION
            /// </java-name>
            [Register ("EXIF_TAG_YRESOLUTION")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagYresolution {
                // ExifTagYresolution is the last TagInfo property. The properties after it return
                // ExifDirectoryType values and an array of them instead.
                get {
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(_members.StaticFields.GetObjectValue("EXIF_TAG_YRESOLUTION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_DIRECTORIES
            /// </java-name>
            [Register ("EXIF_DIRECTORIES")]
            public static global::System.Collections.Generic.IList<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> ExifDirectories {
                // ExifDirectories yields an IList built from a Java object array rather than a
                // single wrapper. That is why it goes through JavaArray<T>.FromJniHandle instead
                // of GetObject<T>.
                get {
                    // A leading [ in a JNI descriptor marks an array.
                    // [Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;
                    // is therefore an array whose elements are that class.
                    return global::Android.Runtime.JavaArray<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType>.FromJniHandle(_members.StaticFields.GetObjectValue("EXIF_DIRECTORIES.[Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_DIRECTORY_EXIF_IFD
            /// </java-name>
            [Register ("EXIF_DIRECTORY_EXIF_IFD")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType ExifDirectoryExifIfd {
                // From here on, the properties return TiffDirectoryConstantsExifDirectoryType, the
                // managed name for the nested Java class TiffDirectoryConstants$ExifDirectoryType.
                // In the descriptor, the $ separates the outer and inner class names.
                get {
                    // Compared with the TagInfo getters, only the descriptor and the type argument
                    // change. The field read and the ownership transfer stay the same.
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType>(_members.StaticFields.GetObjectValue("EXIF_DIRECTORY_EXIF_IFD.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_DIRECTORY_GPS
            /// </java-name>
            [Register ("EXIF_DIRECTORY_GPS")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType ExifDirectoryGps {
                // ExifDirectoryGps is a single ExifDirectoryType value. ExifDirectories is the
                // property that returns a whole collection of such values in one read.
                get {
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType>(_members.StaticFields.GetObjectValue("EXIF_DIRECTORY_GPS.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_DIRECTORY_IFD0
            /// </java-name>
            [Register ("EXIF_DIRECTORY_IFD0")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType ExifDirectoryIfd0 {
                // ExifDirectoryIfd0 through ExifDirectoryIfd3 read four separate fields whose Java
                // names end in IFD0 to IFD3. The digit sits directly after Ifd because the Java
                // names have no underscore there.
                get {
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType>(_members.StaticFields.GetObjectValue("EXIF_DIRECTORY_IFD0.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_DIRECTORY_IFD1
            /// </java-name>
            [Register ("EXIF_DIRECTORY_IFD1")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType ExifDirectoryIfd1 {
                get {
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType>(_members.StaticFields.GetObjectValue("EXIF_DIRECTORY_IFD1.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_DIRECTORY_IFD2
            /// </java-name>
            [Register ("EXIF_DIRECTORY_IFD2")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType ExifDirectoryIfd2 {
                // Directory-type values are Java objects exposed through properties, not C# enum
                // members or constants. As a result, a switch statement cannot use
                // ExifDirectoryIfd2 or its siblings as case labels.
                get {
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType>(_members.StaticFields.GetObjectValue("EXIF_DIRECTORY_IFD2.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_DIRECTORY_IFD3
            /// </java-name>
            [Register ("EXIF_DIRECTORY_IFD3")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType ExifDirectoryIfd3 {
                get {
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType>(_members.StaticFields.GetObjectValue("EXIF_DIRECTORY_IFD3.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_DIRECTORY_INTEROP_IFD
            /// </java-name>
            [Register ("EXIF_DIRECTORY_INTEROP_IFD")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType ExifDirectoryInteropIfd {
                // ExifDirectoryInteropIfd resolves EXIF_DIRECTORY_INTEROP_IFD. Like the other
                // directory-type getters, it depends on the nested-class descriptor spelling the $
                // separator exactly.
                get {
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType>(_members.StaticFields.GetObjectValue("EXIF_DIRECTORY_INTEROP_IFD.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_DIRECTORY_MAKER_NOTES
            /// </java-name>
            [Register ("EXIF_DIRECTORY_MAKER_NOTES")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType ExifDirectoryMakerNotes {
                // ExifDirectoryMakerNotes, like every getter here, turns a JNI local reference
                // into a managed object and returns it without storing it anywhere.
                get {
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType>(_members.StaticFields.GetObjectValue("EXIF_DIRECTORY_MAKER_NOTES.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
        
        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_DIRECTORY_SUB_IFD
            /// </java-name>
            [Register ("EXIF_DIRECTORY_SUB_IFD")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType ExifDirectorySubIfd {
                // ExifDirectorySubIfd and ExifDirectorySubIfd1 are two different fields,
                // EXIF_DIRECTORY_SUB_IFD and EXIF_DIRECTORY_SUB_IFD1. Dropping the trailing 1 from
                // the second lookup string would make it return the first field's value.
                get {
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType>(_members.StaticFields.GetObjectValue("EXIF_DIRECTORY_SUB_IFD.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }

        public static partial class InterfaceConsts {
            /// <java-name>
            /// EXIF_DIRECTORY_SUB_IFD1
            /// </java-name>
            [Register ("EXIF_DIRECTORY_SUB_IFD1")]
            public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType ExifDirectorySubIfd1 {
                get {
                    // The trailing 1 directly follows IFD in the Java name. So, unlike the
                    // WHITE_BALANCE_1 case, no underscore is dropped when forming
                    // ExifDirectorySubIfd1.
                    return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType>(_members.StaticFields.GetObjectValue("EXIF_DIRECTORY_SUB_IFD1.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
    }
}
