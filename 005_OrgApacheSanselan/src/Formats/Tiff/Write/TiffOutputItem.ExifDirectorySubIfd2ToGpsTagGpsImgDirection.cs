/*
 * Exposes Java static constants (directory kinds, TIFF field-type objects and arrays, and GPS tag
 * descriptors) as read-only C# static properties nested under TiffOutputItem.InterfaceConsts.
 * Every getter takes the same path. It asks _members.StaticFields for a static object field, using
 * a string that joins the Java field name and its JNI type descriptor, then turns the returned JNI
 * reference into a managed wrapper. Single values go through Java.Lang.Object.GetObject<T>, while
 * array-typed fields go through JavaArray<T>.FromJniHandle and come back as IList<T>. Nothing is
 * cached here, so every property read repeats both the JNI lookup and the wrapping, and the class
 * holds no state of its own beyond _members.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Org.Apache.Sanselan.Formats.Tiff.Constants;
using Org.Apache.Sanselan.Formats.Tiff.Fieldtypes;
using Org.Apache.Sanselan.Formats.Tiff.Write;

namespace Org.Apache.Sanselan.Formats.Tiff.Write
{
    public abstract partial class TiffOutputItem : Java.Lang.Object
    {
        public static partial class InterfaceConsts {
            /// <summary>
            /// The Register argument names the Java static field this property stands for, and it
            /// must stay identical to the field-name part of the lookup string in the getter. If
            /// the two drift apart, the binding metadata and the actual lookup point at different
            /// fields.
            /// </summary>
            [Register ("EXIF_DIRECTORY_SUB_IFD2")]
            public static TiffDirectoryConstantsExifDirectoryType ExifDirectorySubIfd2 {
                // The lookup string has two parts. The field name is before the dot, here
                // EXIF_DIRECTORY_SUB_IFD2. The JNI descriptor is after it, here an L, the
                // slash-separated class path and a closing semicolon, which together mark an
                // object type; the $ marks a nested Java class. TransferLocalRef hands the local
                // reference to GetObject, which takes over releasing it, so the handle must not be
                // reused or deleted after the call.
                get { return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (_members.StaticFields.GetObjectValue ("EXIF_DIRECTORY_SUB_IFD2.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            /// <summary>
            /// This directory kind uses the same descriptor as its neighbours, so all of these
            /// directory properties resolve to instances of one Java class,
            /// TiffDirectoryConstants$ExifDirectoryType. Values therefore arrive as wrapper objects
            /// rather than as C# enum members.
            /// </summary>
            [Register ("EXIF_DIRECTORY_UNKNOWN")]
            public static TiffDirectoryConstantsExifDirectoryType ExifDirectoryUnknown {
                get { return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (_members.StaticFields.GetObjectValue ("EXIF_DIRECTORY_UNKNOWN.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            [Register ("TIFF_DIRECTORY_IFD0")]
            public static TiffDirectoryConstantsExifDirectoryType TiffDirectoryIfd0 {
                // The lookup string is resolved only through JNI when the property is read. A
                // misspelt field name, or a descriptor that does not match the field's declared
                // Java type, therefore makes the read fail at runtime rather than at compile time.
                get { return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (_members.StaticFields.GetObjectValue ("TIFF_DIRECTORY_IFD0.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            [Register ("TIFF_DIRECTORY_IFD1")]
            public static TiffDirectoryConstantsExifDirectoryType TiffDirectoryIfd1 {
                get { return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (_members.StaticFields.GetObjectValue ("TIFF_DIRECTORY_IFD1.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            [Register ("TIFF_DIRECTORY_IFD2")]
            public static TiffDirectoryConstantsExifDirectoryType TiffDirectoryIfd2 {
                get { return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (_members.StaticFields.GetObjectValue ("TIFF_DIRECTORY_IFD2.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            [Register ("TIFF_DIRECTORY_IFD3")]
            public static TiffDirectoryConstantsExifDirectoryType TiffDirectoryIfd3 {
                get { return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (_members.StaticFields.GetObjectValue ("TIFF_DIRECTORY_IFD3.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            [Register ("TIFF_DIRECTORY_ROOT")]
            public static TiffDirectoryConstantsExifDirectoryType TiffDirectoryRoot {
                // Each read of this property performs a fresh static field lookup. Code that
                // compares or stores the root directory kind should read it once and keep the
                // returned wrapper rather than calling the getter repeatedly.
                get { return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (_members.StaticFields.GetObjectValue ("TIFF_DIRECTORY_ROOT.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            /// <summary>
            /// The leading [ in this field's descriptor marks a one-dimensional Java array of
            /// FieldType. That is why the getter converts with
            /// JavaArray&lt;FieldType&gt;.FromJniHandle and returns IList&lt;FieldType&gt; instead
            /// of a single wrapped object.
            /// </summary>
            [Register ("FIELD_TYPES")]
            public static IList<FieldType> FieldTypes {
                // FromJniHandle also receives TransferLocalRef, so responsibility for the array's
                // local reference moves into the conversion. Callers only see the list it
                // produces, never the raw handle.
                get { return JavaArray<Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType>.FromJniHandle (_members.StaticFields.GetObjectValue ("FIELD_TYPES.[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            /// <summary>
            /// Although its name reads like a single type, FIELD_TYPE_ANY has an array descriptor
            /// here and returns a list, just like FIELD_TYPES. Callers must treat it as a
            /// collection.
            /// </summary>
            [Register ("FIELD_TYPE_ANY")]
            public static IList<FieldType> FieldTypeAny {
                get { return JavaArray<Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType>.FromJniHandle (_members.StaticFields.GetObjectValue ("FIELD_TYPE_ANY.[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            [Register ("FIELD_TYPE_ASCII")]
            public static FieldTypeASCII FieldTypeAscii {
                // The type argument of GetObject, the class in the descriptor and the property's
                // return type all name FieldTypeASCII. The wrapper is therefore of the subclass,
                // and its members are reachable without a cast.
                get { return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldTypeASCII> (_members.StaticFields.GetObjectValue ("FIELD_TYPE_ASCII.Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldTypeASCII;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            [Register ("FIELD_TYPE_BYTE")]
            public static FieldTypeByte FieldTypeByte {
                get { return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldTypeByte> (_members.StaticFields.GetObjectValue ("FIELD_TYPE_BYTE.Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldTypeByte;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            /// <summary>
            /// The FIELD_TYPE_DESCRIPTION_* properties from here on each read an array field of
            /// FieldType and return a list. The list's length, order and contents come entirely
            /// from the Java array; this code neither checks nor reorders them.
            /// </summary>
            [Register ("FIELD_TYPE_DESCRIPTION_ANY")]
            public static IList<FieldType> FieldTypeDescriptionAny {
                get { return JavaArray<Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType>.FromJniHandle (_members.StaticFields.GetObjectValue ("FIELD_TYPE_DESCRIPTION_ANY.[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            [Register ("FIELD_TYPE_DESCRIPTION_ASCII")]
            public static IList<FieldType> FieldTypeDescriptionAscii {
                get { return JavaArray<Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType>.FromJniHandle (_members.StaticFields.GetObjectValue ("FIELD_TYPE_DESCRIPTION_ASCII.[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            [Register ("FIELD_TYPE_DESCRIPTION_BYTE")]
            public static IList<FieldType> FieldTypeDescriptionByte {
                get { return JavaArray<Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType>.FromJniHandle (_members.StaticFields.GetObjectValue ("FIELD_TYPE_DESCRIPTION_BYTE.[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            [Register ("FIELD_TYPE_DESCRIPTION_BYTE_OR_SHORT")]
            public static IList<FieldType> FieldTypeDescriptionByteOrShort {
                get { return JavaArray<Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType>.FromJniHandle (_members.StaticFields.GetObjectValue ("FIELD_TYPE_DESCRIPTION_BYTE_OR_SHORT.[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            [Register ("FIELD_TYPE_DESCRIPTION_LONG")]
            public static IList<FieldType> FieldTypeDescriptionLong {
                get { return JavaArray<Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType>.FromJniHandle (_members.StaticFields.GetObjectValue ("FIELD_TYPE_DESCRIPTION_LONG.[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            /// <summary>
            /// BYTE_OR_SHORT, LONG_OR_SHORT and SHORT_OR_LONG are separate Java fields with
            /// separate lookup strings, and this code does not relate them. LONG_OR_SHORT and
            /// SHORT_OR_LONG must not be assumed to return the same list.
            /// </summary>
            [Register ("FIELD_TYPE_DESCRIPTION_LONG_OR_SHORT")]
            public static IList<FieldType> FieldTypeDescriptionLongOrShort {
                get { return JavaArray<Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType>.FromJniHandle (_members.StaticFields.GetObjectValue ("FIELD_TYPE_DESCRIPTION_LONG_OR_SHORT.[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            [Register ("FIELD_TYPE_DESCRIPTION_RATIONAL")]
            public static IList<FieldType> FieldTypeDescriptionRational {
                get { return JavaArray<Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType>.FromJniHandle (_members.StaticFields.GetObjectValue ("FIELD_TYPE_DESCRIPTION_RATIONAL.[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            [Register ("FIELD_TYPE_DESCRIPTION_SHORT")]
            public static IList<FieldType> FieldTypeDescriptionShort {
                get { return JavaArray<Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType>.FromJniHandle (_members.StaticFields.GetObjectValue ("FIELD_TYPE_DESCRIPTION_SHORT.[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            [Register ("FIELD_TYPE_DESCRIPTION_SHORT_OR_LONG")]
            public static IList<FieldType> FieldTypeDescriptionShortOrLong {
                get { return JavaArray<Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType>.FromJniHandle (_members.StaticFields.GetObjectValue ("FIELD_TYPE_DESCRIPTION_SHORT_OR_LONG.[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            [Register ("FIELD_TYPE_DESCRIPTION_UNKNOWN")]
            public static IList<FieldType> FieldTypeDescriptionUnknown {
                get { return JavaArray<Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType>.FromJniHandle (_members.StaticFields.GetObjectValue ("FIELD_TYPE_DESCRIPTION_UNKNOWN.[Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            /// <summary>
            /// FIELD_TYPE_DOUBLE's descriptor names the base FieldType class rather than a
            /// subclass. The property is therefore typed FieldType and exposes only base members;
            /// the same holds for FLOAT, SBYTE, SLONG, SRATIONAL, SSHORT, UNDEFINED and UNKNOWN
            /// below.
            /// </summary>
            [Register ("FIELD_TYPE_DOUBLE")]
            public static FieldType FieldTypeDouble {
                get { return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType> (_members.StaticFields.GetObjectValue ("FIELD_TYPE_DOUBLE.Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            [Register ("FIELD_TYPE_FLOAT")]
            public static FieldType FieldTypeFloat {
                get { return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType> (_members.StaticFields.GetObjectValue ("FIELD_TYPE_FLOAT.Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            [Register ("FIELD_TYPE_LONG")]
            public static FieldTypeLong FieldTypeLong {
                // Unlike the signed and floating-point constants around it, FIELD_TYPE_LONG
                // carries a subclass descriptor, as do RATIONAL and SHORT. Their properties
                // therefore return FieldTypeLong, FieldTypeRational and FieldTypeShort, and these
                // lookups target subclass-typed Java fields.
                get { return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldTypeLong> (_members.StaticFields.GetObjectValue ("FIELD_TYPE_LONG.Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldTypeLong;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            [Register ("FIELD_TYPE_RATIONAL")]
            public static FieldTypeRational FieldTypeRational {
                get { return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldTypeRational> (_members.StaticFields.GetObjectValue ("FIELD_TYPE_RATIONAL.Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldTypeRational;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            [Register ("FIELD_TYPE_SBYTE")]
            public static FieldType FieldTypeSbyte {
                get { return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType> (_members.StaticFields.GetObjectValue ("FIELD_TYPE_SBYTE.Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            [Register ("FIELD_TYPE_SHORT")]
            public static FieldTypeShort FieldTypeShort {
                get { return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldTypeShort> (_members.StaticFields.GetObjectValue ("FIELD_TYPE_SHORT.Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldTypeShort;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            [Register ("FIELD_TYPE_SLONG")]
            public static FieldType FieldTypeSlong {
                get { return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType> (_members.StaticFields.GetObjectValue ("FIELD_TYPE_SLONG.Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            [Register ("FIELD_TYPE_SRATIONAL")]
            public static FieldType FieldTypeSrational {
                get { return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType> (_members.StaticFields.GetObjectValue ("FIELD_TYPE_SRATIONAL.Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            [Register ("FIELD_TYPE_SSHORT")]
            public static FieldType FieldTypeSshort {
                get { return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType> (_members.StaticFields.GetObjectValue ("FIELD_TYPE_SSHORT.Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            [Register ("FIELD_TYPE_UNDEFINED")]
            public static FieldType FieldTypeUndefined {
                // To change any property's C# return type, change the descriptor in the lookup
                // string and the GetObject type argument at the same time, since all three must
                // name the same Java class. Changing only the C# type leaves the JNI lookup asking
                // for a field of the old declared type.
                get { return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType> (_members.StaticFields.GetObjectValue ("FIELD_TYPE_UNDEFINED.Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            [Register ("FIELD_TYPE_UNKNOWN")]
            public static FieldType FieldTypeUnknown {
                get { return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Fieldtypes.FieldType> (_members.StaticFields.GetObjectValue ("FIELD_TYPE_UNKNOWN.Lorg/apache/sanselan/formats/tiff/fieldtypes/FieldType;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            /// <summary>
            /// ALL_GPS_TAGS is the only array here whose elements are TagInfo rather than
            /// FieldType. It is converted the same way as the FieldType arrays and returns
            /// IList&lt;TagInfo&gt;.
            /// </summary>
            [Register ("ALL_GPS_TAGS")]
            public static IList<TagInfo> AllGpsTags {
                get { return JavaArray<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>.FromJniHandle (_members.StaticFields.GetObjectValue ("ALL_GPS_TAGS.[Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            /// <summary>
            /// Each GPS_TAG_* property below returns a single TagInfo wrapper for the Java field of
            /// the same name. Paired tags such as ALTITUDE and ALTITUDE_REF are read independently,
            /// so a caller needing both makes two separate JNI lookups.
            /// </summary>
            [Register ("GPS_TAG_GPS_ALTITUDE")]
            public static TagInfo GpsTagGpsAltitude {
                get { return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("GPS_TAG_GPS_ALTITUDE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            [Register ("GPS_TAG_GPS_ALTITUDE_REF")]
            public static TagInfo GpsTagGpsAltitudeRef {
                get { return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("GPS_TAG_GPS_ALTITUDE_REF.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            [Register ("GPS_TAG_GPS_AREA_INFORMATION")]
            public static TagInfo GpsTagGpsAreaInformation {
                get { return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("GPS_TAG_GPS_AREA_INFORMATION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            [Register ("GPS_TAG_GPS_DATE_STAMP")]
            public static TagInfo GpsTagGpsDateStamp {
                get { return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("GPS_TAG_GPS_DATE_STAMP.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            [Register ("GPS_TAG_GPS_DEST_BEARING")]
            public static TagInfo GpsTagGpsDestBearing {
                get { return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("GPS_TAG_GPS_DEST_BEARING.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            [Register ("GPS_TAG_GPS_DEST_BEARING_REF")]
            public static TagInfo GpsTagGpsDestBearingRef {
                // A _REF tag is a separate TagInfo field with its own descriptor string. Nothing
                // in this code links it to the value tag it sits beside, so any pairing of the two
                // happens wherever both are used.
                get { return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("GPS_TAG_GPS_DEST_BEARING_REF.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            [Register ("GPS_TAG_GPS_DEST_DISTANCE")]
            public static TagInfo GpsTagGpsDestDistance {
                get { return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("GPS_TAG_GPS_DEST_DISTANCE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            [Register ("GPS_TAG_GPS_DEST_DISTANCE_REF")]
            public static TagInfo GpsTagGpsDestDistanceRef {
                get { return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("GPS_TAG_GPS_DEST_DISTANCE_REF.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            [Register ("GPS_TAG_GPS_DEST_LATITUDE")]
            public static TagInfo GpsTagGpsDestLatitude {
                get { return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("GPS_TAG_GPS_DEST_LATITUDE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            [Register ("GPS_TAG_GPS_DEST_LATITUDE_REF")]
            public static TagInfo GpsTagGpsDestLatitudeRef {
                get { return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("GPS_TAG_GPS_DEST_LATITUDE_REF.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            [Register ("GPS_TAG_GPS_DEST_LONGITUDE")]
            public static TagInfo GpsTagGpsDestLongitude {
                get { return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("GPS_TAG_GPS_DEST_LONGITUDE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            [Register ("GPS_TAG_GPS_DEST_LONGITUDE_REF")]
            public static TagInfo GpsTagGpsDestLongitudeRef {
                get { return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("GPS_TAG_GPS_DEST_LONGITUDE_REF.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            [Register ("GPS_TAG_GPS_DIFFERENTIAL")]
            public static TagInfo GpsTagGpsDifferential {
                get { return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("GPS_TAG_GPS_DIFFERENTIAL.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            /// <summary>
            /// GPS_TAG_GPS_DOP follows the same single-object pattern. Its value is the Java object
            /// itself, so it carries whatever tag metadata the TagInfo class holds rather than a
            /// plain number.
            /// </summary>
            [Register ("GPS_TAG_GPS_DOP")]
            public static TagInfo GpsTagGpsDop {
                get { return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("GPS_TAG_GPS_DOP.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
            /// <summary>
            /// GPS_TAG_GPS_IMG_DIRECTION is the last constant in this nested class. A new constant
            /// should copy all four pieces together: the Register name, the lookup string, the
            /// wrapping call and TransferLocalRef. Use JavaArray&lt;T&gt;.FromJniHandle only when
            /// the descriptor starts with [.
            /// </summary>
            [Register ("GPS_TAG_GPS_IMG_DIRECTION")]
            public static TagInfo GpsTagGpsImgDirection {
                // Every read repeats the static field lookup and the wrapping. Code that uses this
                // tag inside a loop can hold the returned TagInfo in a local variable instead of
                // reading the property each time.
                get { return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (_members.StaticFields.GetObjectValue ("GPS_TAG_GPS_IMG_DIRECTION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
            }
        }
    }
}
