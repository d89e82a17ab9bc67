/*
 * Exposes Java static fields of TiffOutputItem as read-only C# static properties on the nested
 * InterfaceConsts class. Each field is a TagInfo object describing one GPS or TIFF tag, and one
 * field is an array of them. Every getter takes the same path. It asks
 * TiffOutputItem._members.StaticFields for the field named by a "NAME.descriptor" string, gets
 * back a JNI local reference, and passes its handle to a wrapper factory with TransferLocalRef so
 * the managed result takes over that reference. No state is kept on the C# side, so every read
 * makes a fresh JNI call and no call order is needed. The Register attribute on each property
 * carries the Java field name, which must match the part of the lookup string before the dot.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Org.Apache.Sanselan.Formats.Tiff.Write
{
	/// <java-name>
	/// org/apache/sanselan/formats/tiff/write/TiffOutputItem
	/// </java-name>
	abstract public partial class TiffOutputItem : global::Java.Lang.Object
	{
		public static partial class InterfaceConsts
		{
			/// <java-name>
			/// GPS_TAG_GPS_IMG_DIRECTION_REF
			/// </java-name>
			[Register("GPS_TAG_GPS_IMG_DIRECTION_REF")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo GpsTagGpsImgDirectionRef
			{
				// The string splits at the dot into the Java field name
				// GPS_TAG_GPS_IMG_DIRECTION_REF and the JNI descriptor of its type. The "L...;"
				// form names an object class with slashes in place of package dots, here the same
				// TagInfo class the generic argument names.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("GPS_TAG_GPS_IMG_DIRECTION_REF.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// GPS_TAG_GPS_LATITUDE
			/// </java-name>
			[Register("GPS_TAG_GPS_LATITUDE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo GpsTagGpsLatitude
			{
				// TransferLocalRef hands the local reference from GetObjectValue over to the
				// wrapper, so this getter does not release it itself. Passing a different
				// ownership mode here would change who must release the reference.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("GPS_TAG_GPS_LATITUDE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// GPS_TAG_GPS_LATITUDE_REF
			/// </java-name>
			[Register("GPS_TAG_GPS_LATITUDE_REF")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo GpsTagGpsLatitudeRef
			{
				// No instance of the abstract TiffOutputItem is needed, because the lookup goes
				// through the class's static field table. This getter therefore works before any
				// subclass object exists.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("GPS_TAG_GPS_LATITUDE_REF.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// GPS_TAG_GPS_LONGITUDE
			/// </java-name>
			[Register("GPS_TAG_GPS_LONGITUDE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo GpsTagGpsLongitude
			{
				// Nothing caches the wrapper. Code that reads GpsTagGpsLongitude many times
				// crosses JNI on each read, so holding the result in a local variable avoids
				// repeated lookups.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("GPS_TAG_GPS_LONGITUDE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// GPS_TAG_GPS_LONGITUDE_REF
			/// </java-name>
			[Register("GPS_TAG_GPS_LONGITUDE_REF")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo GpsTagGpsLongitudeRef
			{
				// The compiler never checks the field-name half of the lookup string. A typo such
				// as a missing underscore still builds and shows up only when this getter is
				// called.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("GPS_TAG_GPS_LONGITUDE_REF.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// GPS_TAG_GPS_MAP_DATUM
			/// </java-name>
			[Register("GPS_TAG_GPS_MAP_DATUM")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo GpsTagGpsMapDatum
			{
				// The descriptor in the string and the generic argument of GetObject both name
				// TagInfo. Changing one without the other breaks either the field lookup or the
				// wrapping.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("GPS_TAG_GPS_MAP_DATUM.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// GPS_TAG_GPS_MEASURE_MODE
			/// </java-name>
			[Register("GPS_TAG_GPS_MEASURE_MODE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo GpsTagGpsMeasureMode
			{
				// Only the .Handle of GetObjectValue's result is passed on, and the wrapper built
				// from that handle is what callers receive.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("GPS_TAG_GPS_MEASURE_MODE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// GPS_TAG_GPS_PROCESSING_METHOD
			/// </java-name>
			[Register("GPS_TAG_GPS_PROCESSING_METHOD")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo GpsTagGpsProcessingMethod
			{
				// The field name before the dot matches the Register attribute above,
				// GPS_TAG_GPS_PROCESSING_METHOD, exactly. The rest of the call is the same as in
				// the other TagInfo getters.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("GPS_TAG_GPS_PROCESSING_METHOD.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// GPS_TAG_GPS_SATELLITES
			/// </java-name>
			[Register("GPS_TAG_GPS_SATELLITES")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo GpsTagGpsSatellites
			{
				// The property is get-only, so callers cannot replace the Java field through this
				// binding. They receive the TagInfo object that the field refers to at the moment
				// of the call.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("GPS_TAG_GPS_SATELLITES.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// GPS_TAG_GPS_SPEED
			/// </java-name>
			[Register("GPS_TAG_GPS_SPEED")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo GpsTagGpsSpeed
			{
				// Reads GPS_TAG_GPS_SPEED. GpsTagGpsSpeedRef below follows the identical pattern,
				// with the _REF suffix added in both the Register name and the lookup string.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("GPS_TAG_GPS_SPEED.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// GPS_TAG_GPS_SPEED_REF
			/// </java-name>
			[Register("GPS_TAG_GPS_SPEED_REF")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo GpsTagGpsSpeedRef
			{
				// The _REF suffix appears twice, once in the Register name and once in the lookup
				// string. Renaming one without the other leaves the property pointing at a
				// different or nonexistent Java field.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("GPS_TAG_GPS_SPEED_REF.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// GPS_TAG_GPS_STATUS
			/// </java-name>
			[Register("GPS_TAG_GPS_STATUS")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo GpsTagGpsStatus
			{
				// The body is a single call chain: read the static field, take its handle, then
				// wrap it. If the first step fails, no wrapper is created.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("GPS_TAG_GPS_STATUS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// GPS_TAG_GPS_TIME_STAMP
			/// </java-name>
			[Register("GPS_TAG_GPS_TIME_STAMP")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo GpsTagGpsTimeStamp
			{
				// GpsTagGpsTimeStamp is a Pascal-case form of the Java field
				// GPS_TAG_GPS_TIME_STAMP. The lookup itself uses only the Java form, inside the
				// string.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("GPS_TAG_GPS_TIME_STAMP.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// GPS_TAG_GPS_TRACK
			/// </java-name>
			[Register("GPS_TAG_GPS_TRACK")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo GpsTagGpsTrack
			{
				// Reading a Java static field can trigger initialization of the owning Java class.
				// The first read of any getter here may therefore run that class's static
				// initializer.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("GPS_TAG_GPS_TRACK.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// GPS_TAG_GPS_TRACK_REF
			/// </java-name>
			[Register("GPS_TAG_GPS_TRACK_REF")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo GpsTagGpsTrackRef
			{
				// Returns the tag description paired by name with GpsTagGpsTrack. That pairing
				// exists only in the field names, since the getter code is the same.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("GPS_TAG_GPS_TRACK_REF.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// GPS_TAG_GPS_VERSION_ID
			/// </java-name>
			[Register("GPS_TAG_GPS_VERSION_ID")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo GpsTagGpsVersionId
			{
				// Last of the GPS_TAG_ fields in this class. All of them resolve through
				// TiffOutputItem._members, not through a GPS-specific type.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("GPS_TAG_GPS_VERSION_ID.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// ALL_TIFF_TAGS
			/// </java-name>
			[Register("ALL_TIFF_TAGS")]
			public static global::System.Collections.Generic.IList<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> AllTiffTags
			{
				// The descriptor here starts with "[", which in JNI marks an array, so this field
				// holds a Java array of TagInfo rather than one object.
				// JavaArray<TagInfo>.FromJniHandle turns the handle into an IList<TagInfo> instead
				// of a single wrapper, and TransferLocalRef again passes ownership of the local
				// reference to the result. The element count comes from the Java array as it is at
				// the time of the call, and nothing here fixes or checks it.
				get { return global::Android.Runtime.JavaArray<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>.FromJniHandle(TiffOutputItem._members.StaticFields.GetObjectValue("ALL_TIFF_TAGS.[Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// TIFF_TAG_ARTIST
			/// </java-name>
			[Register("TIFF_TAG_ARTIST")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagArtist
			{
				// First of the TIFF_TAG_ fields, which use the same descriptor and wrapping as the
				// GPS ones. Adding a tag means copying any single-tag getter and changing both
				// names.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("TIFF_TAG_ARTIST.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// TIFF_TAG_BITS_PER_SAMPLE
			/// </java-name>
			[Register("TIFF_TAG_BITS_PER_SAMPLE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagBitsPerSample
			{
				// The global:: prefixes make each type name resolve from the root namespace. A
				// nested Org or Java namespace inside this one therefore cannot capture these
				// names.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("TIFF_TAG_BITS_PER_SAMPLE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// TIFF_TAG_CELL_LENGTH
			/// </java-name>
			[Register("TIFF_TAG_CELL_LENGTH")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagCellLength
			{
				// The value is a TagInfo object rather than a primitive, which is why
				// GetObjectValue and a wrapper are used here.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("TIFF_TAG_CELL_LENGTH.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// TIFF_TAG_CELL_WIDTH
			/// </java-name>
			[Register("TIFF_TAG_CELL_WIDTH")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagCellWidth
			{
				// Paired by name with TiffTagCellLength above. The getters share no state, so
				// reading one never affects the other.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("TIFF_TAG_CELL_WIDTH.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// TIFF_TAG_COLOR_MAP
			/// </java-name>
			[Register("TIFF_TAG_COLOR_MAP")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagColorMap
			{
				// Only the string is used at run time. The java-name doc comment above repeats the
				// field name for readers but has no effect on the lookup.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("TIFF_TAG_COLOR_MAP.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// TIFF_TAG_COMPRESSION
			/// </java-name>
			[Register("TIFF_TAG_COMPRESSION")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagCompression
			{
				// GetObject receives the raw handle and the ownership flag together. The flag
				// tells the wrapper that it now holds the reference and must release it later.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("TIFF_TAG_COMPRESSION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// TIFF_TAG_COPYRIGHT
			/// </java-name>
			[Register("TIFF_TAG_COPYRIGHT")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagCopyright
			{
				// This is a property, not a field, so the Java value is fetched on each access
				// rather than copied into C# once.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("TIFF_TAG_COPYRIGHT.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// TIFF_TAG_DATE_TIME
			/// </java-name>
			[Register("TIFF_TAG_DATE_TIME")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagDateTime
			{
				// Returns the TagInfo object for the DATE_TIME tag. This getter does not read or
				// format any date value.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("TIFF_TAG_DATE_TIME.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// TIFF_TAG_DOCUMENT_NAME
			/// </java-name>
			[Register("TIFF_TAG_DOCUMENT_NAME")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagDocumentName
			{
				// The Register name and the lookup string must both match the Java field
				// TIFF_TAG_DOCUMENT_NAME exactly, with the same underscores.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("TIFF_TAG_DOCUMENT_NAME.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// TIFF_TAG_DOT_RANGE
			/// </java-name>
			[Register("TIFF_TAG_DOT_RANGE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagDotRange
			{
				// JNI field lookup is case-sensitive, so TIFF_TAG_DOT_RANGE must stay upper case
				// inside the string.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("TIFF_TAG_DOT_RANGE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// TIFF_TAG_EXTRA_SAMPLES
			/// </java-name>
			[Register("TIFF_TAG_EXTRA_SAMPLES")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagExtraSamples
			{
				// Returns the TagInfo wrapper for TIFF_TAG_EXTRA_SAMPLES. Callers get the tag
				// description from this property, not any sample data.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("TIFF_TAG_EXTRA_SAMPLES.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// TIFF_TAG_FILL_ORDER
			/// </java-name>
			[Register("TIFF_TAG_FILL_ORDER")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagFillOrder
			{
				// GetObjectValue runs first, then .Handle, then GetObject. The ownership flag
				// applies to the handle taken in the middle step.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("TIFF_TAG_FILL_ORDER.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// TIFF_TAG_FREE_BYTE_COUNTS
			/// </java-name>
			[Register("TIFF_TAG_FREE_BYTE_COUNTS")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagFreeByteCounts
			{
				// Paired by name with TiffTagFreeOffsets next. Each is looked up on its own, so a
				// failure in one does not stop the other from working.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("TIFF_TAG_FREE_BYTE_COUNTS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// TIFF_TAG_FREE_OFFSETS
			/// </java-name>
			[Register("TIFF_TAG_FREE_OFFSETS")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagFreeOffsets
			{
				// The semicolon at the end of the descriptor is part of JNI syntax for object
				// types. Without it the descriptor is invalid and the lookup fails.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("TIFF_TAG_FREE_OFFSETS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// TIFF_TAG_GRAY_RESPONSE_CURVE
			/// </java-name>
			[Register("TIFF_TAG_GRAY_RESPONSE_CURVE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagGrayResponseCurve
			{
				// The lookup key is TIFF_TAG_GRAY_RESPONSE_CURVE. The descriptor after the dot is
				// the same for every single-tag getter in this class.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("TIFF_TAG_GRAY_RESPONSE_CURVE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// TIFF_TAG_GRAY_RESPONSE_UNIT
			/// </java-name>
			[Register("TIFF_TAG_GRAY_RESPONSE_UNIT")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagGrayResponseUnit
			{
				// Differs from the curve getter above only in the last word of the field name,
				// UNIT instead of CURVE, in both the Register attribute and the string.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("TIFF_TAG_GRAY_RESPONSE_UNIT.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// TIFF_TAG_HALFTONE_HINTS
			/// </java-name>
			[Register("TIFF_TAG_HALFTONE_HINTS")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagHalftoneHints
			{
				// HALFTONE is one word in the Java name and Halftone in the C# name. The C#
				// spelling has no effect on the lookup.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("TIFF_TAG_HALFTONE_HINTS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// TIFF_TAG_HOST_COMPUTER
			/// </java-name>
			[Register("TIFF_TAG_HOST_COMPUTER")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagHostComputer
			{
				// A static property on a static nested class, reachable as
				// TiffOutputItem.InterfaceConsts.TiffTagHostComputer without any object.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("TIFF_TAG_HOST_COMPUTER.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// TIFF_TAG_IMAGE_DESCRIPTION
			/// </java-name>
			[Register("TIFF_TAG_IMAGE_DESCRIPTION")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagImageDescription
			{
				// Returns the TagInfo object for the IMAGE_DESCRIPTION tag. This getter reads no
				// image or text value.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("TIFF_TAG_IMAGE_DESCRIPTION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// TIFF_TAG_IMAGE_LENGTH
			/// </java-name>
			[Register("TIFF_TAG_IMAGE_LENGTH")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagImageLength
			{
				// The C# name keeps the word Length because it mirrors the Java field
				// TIFF_TAG_IMAGE_LENGTH word for word.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("TIFF_TAG_IMAGE_LENGTH.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// TIFF_TAG_IMAGE_WIDTH
			/// </java-name>
			[Register("TIFF_TAG_IMAGE_WIDTH")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagImageWidth
			{
				// Counterpart of TiffTagImageLength. Both fields are read through the same static
				// field table with the same TagInfo descriptor.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("TIFF_TAG_IMAGE_WIDTH.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// TIFF_TAG_INK_NAMES
			/// </java-name>
			[Register("TIFF_TAG_INK_NAMES")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagInkNames
			{
				// INK_NAMES and INK_SET below differ only after INK_. A copy-paste slip between
				// their strings would return the wrong tag without any error.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("TIFF_TAG_INK_NAMES.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// TIFF_TAG_INK_SET
			/// </java-name>
			[Register("TIFF_TAG_INK_SET")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagInkSet
			{
				// Returns the INK_SET tag description, that is, whatever the Java static field
				// refers to when the getter is called.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("TIFF_TAG_INK_SET.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// TIFF_TAG_JPEG_ACTABLES
			/// </java-name>
			[Register("TIFF_TAG_JPEG_ACTABLES")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagJpegActables
			{
				// The C# name writes ACTABLES as one word, Actables. The Java field keeps
				// JPEG_ACTABLES, and only that form appears in the lookup.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("TIFF_TAG_JPEG_ACTABLES.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// TIFF_TAG_JPEG_DCTABLES
			/// </java-name>
			[Register("TIFF_TAG_JPEG_DCTABLES")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagJpegDctables
			{
				// Same shape as the Actables getter above. DCTABLES and ACTABLES differ by two
				// letters, so a slip between them still builds and still finds a real field.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("TIFF_TAG_JPEG_DCTABLES.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// TIFF_TAG_JPEG_INTERCHANGE_FORMAT
			/// </java-name>
			[Register("TIFF_TAG_JPEG_INTERCHANGE_FORMAT")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagJpegInterchangeFormat
			{
				// This Java name is a prefix of TIFF_TAG_JPEG_INTERCHANGE_FORMAT_LENGTH below. JNI
				// matches whole names, so the shorter string never resolves to the longer field.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("TIFF_TAG_JPEG_INTERCHANGE_FORMAT.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// TIFF_TAG_JPEG_INTERCHANGE_FORMAT_LENGTH
			/// </java-name>
			[Register("TIFF_TAG_JPEG_INTERCHANGE_FORMAT_LENGTH")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagJpegInterchangeFormatLength
			{
				// The longest field name here. The full name up to the dot, including _LENGTH,
				// must match for the lookup to reach this field.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("TIFF_TAG_JPEG_INTERCHANGE_FORMAT_LENGTH.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// TIFF_TAG_JPEG_LOSSLESS_PREDICTORS
			/// </java-name>
			[Register("TIFF_TAG_JPEG_LOSSLESS_PREDICTORS")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagJpegLosslessPredictors
			{
				// Reads the JPEG_LOSSLESS_PREDICTORS tag through the shared static field table.
				// Nothing in the getter depends on the tag being JPEG-related.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("TIFF_TAG_JPEG_LOSSLESS_PREDICTORS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// TIFF_TAG_JPEG_POINT_TRANSFORMS
			/// </java-name>
			[Register("TIFF_TAG_JPEG_POINT_TRANSFORMS")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagJpegPointTransforms
			{
				// The getter holds no lock and no static cache, so concurrent reads each make
				// their own JNI call.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("TIFF_TAG_JPEG_POINT_TRANSFORMS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// TIFF_TAG_JPEG_PROC
			/// </java-name>
			[Register("TIFF_TAG_JPEG_PROC")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagJpegProc
			{
				// JPEG_PROC is a short field name, but its string has the same form as the longer
				// JPEG_ getters around it.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("TIFF_TAG_JPEG_PROC.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// TIFF_TAG_JPEG_QTABLES
			/// </java-name>
			[Register("TIFF_TAG_JPEG_QTABLES")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagJpegQtables
			{
				// Qtables follows the same one-word naming as Actables and Dctables. The string
				// must spell the Java field as JPEG_QTABLES.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("TIFF_TAG_JPEG_QTABLES.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// TIFF_TAG_JPEG_RESTART_INTERVAL
			/// </java-name>
			[Register("TIFF_TAG_JPEG_RESTART_INTERVAL")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagJpegRestartInterval
			{
				// Returns the tag description for JPEG_RESTART_INTERVAL. No interval value is
				// stored or read here.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("TIFF_TAG_JPEG_RESTART_INTERVAL.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// TIFF_TAG_MAKE
			/// </java-name>
			[Register("TIFF_TAG_MAKE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagMake
			{
				// The property name TiffTagMake plays no part in the lookup; only TIFF_TAG_MAKE in
				// the string and the Register attribute does.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("TIFF_TAG_MAKE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
			/// <java-name>
			/// TIFF_TAG_MAX_SAMPLE_VALUE
			/// </java-name>
			[Register("TIFF_TAG_MAX_SAMPLE_VALUE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo TiffTagMaxSampleValue
			{
				// Last getter in this class. It reads TIFF_TAG_MAX_SAMPLE_VALUE from the static
				// field table and wraps the returned local reference as a TagInfo.
				get { return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue("TIFF_TAG_MAX_SAMPLE_VALUE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
		}
	}
}
