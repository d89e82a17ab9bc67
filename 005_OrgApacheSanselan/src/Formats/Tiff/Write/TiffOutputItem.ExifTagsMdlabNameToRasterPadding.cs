/*
 * Exposes a run of Java static TagInfo fields of
 * org.apache.sanselan.formats.tiff.write.TiffOutputItem to C# as read-only static properties
 * inside the nested InterfaceConsts class. Every getter follows one path. It passes an encoded
 * "FIELD_NAME.Ltype;" string to TiffOutputItem._members.StaticFields.GetObjectValue, which reads
 * the static field through JNI. It then hands that local reference's Handle to
 * Java.Lang.Object.GetObject<TagInfo> with TransferLocalRef, so the wrapping call takes ownership
 * of the reference. The getters keep no state of their own and share only the enclosing class's
 * _members table, so each read goes back to the JVM and no call order among them is required.
 */
using System;
using Android.Runtime;

namespace Org.Apache.Sanselan.Formats.Tiff.Write
{
	// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem
	public abstract partial class TiffOutputItem : global::Java.Lang.Object {

		public static partial class InterfaceConsts {

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_MDLAB_NAME
			[Register ("EXIF_TAG_MDLAB_NAME")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagMdlabName {
				// Nothing is cached here, so every read of this property performs a fresh JNI
				// field read and wrap; callers reading it in a loop can keep the result instead.
				get {
					// Traced: the string splits at the dot into the field name EXIF_TAG_MDLAB_NAME
					// and the JNI descriptor Lorg/apache/sanselan/formats/tiff/constants/TagInfo;,
					// that is, L, the slash-separated class path, then a semicolon. Both halves
					// must match the Java field exactly, or the lookup fails at run time rather
					// than at compile time.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_MDLAB_NAME.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_MDPREP_DATE
			[Register ("EXIF_TAG_MDPREP_DATE")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagMdprepDate {
				get {
					// TransferLocalRef tells GetObject that it now owns the local reference
					// produced by GetObjectValue and is responsible for releasing it. Changing the
					// ownership value here without releasing the reference elsewhere would leave
					// that reference unreleased.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_MDPREP_DATE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_MDPREP_TIME
			[Register ("EXIF_TAG_MDPREP_TIME")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagMdprepTime {
				get {
					// The field name before the dot repeats the Register attribute value. Keep the
					// two in step: the attribute maps the managed property to the Java name, while
					// this string is what the lookup actually uses.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_MDPREP_TIME.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_MDSAMPLE_INFO
			[Register ("EXIF_TAG_MDSAMPLE_INFO")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagMdsampleInfo {
				get {
					// A null static field yields a zero handle, and GetObject then returns null,
					// so callers should not assume a non-null TagInfo.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_MDSAMPLE_INFO.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_MDSCALE_PIXEL
			[Register ("EXIF_TAG_MDSCALE_PIXEL")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagMdscalePixel {
				get {
					// Static access through _members means no TiffOutputItem instance is needed,
					// even though the class is abstract; the class itself only has to be
					// resolvable by the JVM for this field read to succeed.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_MDSCALE_PIXEL.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_METERING_MODE
			[Register ("EXIF_TAG_METERING_MODE")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagMeteringMode {
				get {
					// ExifTagMeteringMode is only the C# spelling. Renaming the property leaves
					// the Java lookup intact as long as this literal and the Register value stay
					// EXIF_TAG_METERING_MODE.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_METERING_MODE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_MIN_SAMPLE_VALUE
			[Register ("EXIF_TAG_MIN_SAMPLE_VALUE")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagMinSampleValue {
				get {
					// Handle extracts the raw JNI pointer from the reference struct returned by
					// GetObjectValue; GetObject works on that raw pointer.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_MIN_SAMPLE_VALUE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_MODEL
			[Register ("EXIF_TAG_MODEL")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagModel {
				get {
					// EXIF_TAG_MODEL and EXIF_TAG_MODEL_2 are separate Java fields. The trailing
					// _2 is part of the field name, so each property must keep its own exact
					// string.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_MODEL.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_MODEL_2
			[Register ("EXIF_TAG_MODEL_2")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagModel2 {
				get {
					// The managed name drops the underscore (ExifTagModel2), but the lookup string
					// keeps it as EXIF_TAG_MODEL_2; only the string decides which Java field is
					// read.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_MODEL_2.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_MODEL_TIE_POINT
			[Register ("EXIF_TAG_MODEL_TIE_POINT")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagModelTiePoint {
				get {
					// Each read takes two steps: fetch a local reference to the field value, then
					// wrap it. An exception from the first step propagates before any wrapper
					// exists, so that path leaves no reference behind.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_MODEL_TIE_POINT.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_MODEL_TRANSFORM
			[Register ("EXIF_TAG_MODEL_TRANSFORM")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagModelTransform {
				get {
					// The descriptor after the dot names the field's Java type. Every property in
					// this class uses the same TagInfo descriptor because each field read here is
					// declared as TagInfo.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_MODEL_TRANSFORM.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_MODE_NUMBER
			[Register ("EXIF_TAG_MODE_NUMBER")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagModeNumber {
				get {
					// Reading ExifTagModeNumber costs one JNI static field read plus a peer wrap.
					// Hoisting the value out of hot loops avoids repeating that work.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_MODE_NUMBER.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_MODIFY_DATE
			[Register ("EXIF_TAG_MODIFY_DATE")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagModifyDate {
				get {
					// Because ownership of the local reference passes to GetObject, this getter
					// holds no JNI reference after it returns and needs no try/finally of its own.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_MODIFY_DATE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_MOIRE_FILTER
			[Register ("EXIF_TAG_MOIRE_FILTER")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagMoireFilter {
				get {
					// JNI matches field names case-sensitively, so EXIF_TAG_MOIRE_FILTER must stay
					// upper case even though the C# name is Pascal-cased.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_MOIRE_FILTER.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_NOISE_1
			[Register ("EXIF_TAG_NOISE_1")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagNoise1 {
				get {
					// EXIF_TAG_NOISE_1 and EXIF_TAG_NOISE_2 differ only in the final digit.
					// Editing one literal into the other would make two properties read the same
					// Java field with no compile-time warning.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_NOISE_1.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_NOISE_2
			[Register ("EXIF_TAG_NOISE_2")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagNoise2 {
				get {
					// Example: ExifTagNoise2 resolves to the name EXIF_TAG_NOISE_2 and the TagInfo
					// descriptor, performs one static field read, and returns one wrapped TagInfo.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_NOISE_2.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_NUMBEROF_INKS
			[Register ("EXIF_TAG_NUMBEROF_INKS")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagNumberofInks {
				get {
					// The Java name keeps NUMBEROF as a single token and the managed Numberof
					// mirrors it. The lookup depends only on the literal, so the property's casing
					// has no effect on which field is read.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_NUMBEROF_INKS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_OCE_APPLICATION_SELECTOR
			[Register ("EXIF_TAG_OCE_APPLICATION_SELECTOR")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagOceApplicationSelector {
				get {
					// The return type is the TagInfo binding class, so callers get its managed
					// members directly without casting from Java.Lang.Object.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_OCE_APPLICATION_SELECTOR.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_OCE_IDNUMBER
			[Register ("EXIF_TAG_OCE_IDNUMBER")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagOceIdnumber {
				get {
					// The managed Idnumber follows the Java token IDNUMBER. Renaming the property
					// is free, but the literal here must keep IDNUMBER exactly.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_OCE_IDNUMBER.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_OCE_IMAGE_LOGIC
			[Register ("EXIF_TAG_OCE_IMAGE_LOGIC")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagOceImageLogic {
				get {
					// The getter adds no defaulting: a null Java value reaches callers as null
					// rather than as a fallback TagInfo.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_OCE_IMAGE_LOGIC.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_OCE_SCANJOB_DESC
			[Register ("EXIF_TAG_OCE_SCANJOB_DESC")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagOceScanjobDesc {
				get {
					// The descriptor part is identical to its neighbours, so only the text before
					// the dot, ending in _DESC, distinguishes this lookup.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_OCE_SCANJOB_DESC.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_OFFSET_SCHEMA
			[Register ("EXIF_TAG_OFFSET_SCHEMA")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagOffsetSchema {
				get {
					// GetObjectValue receives the field name and type as one encoded string rather
					// than as two arguments.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_OFFSET_SCHEMA.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_OLD_SUBFILE_TYPE
			[Register ("EXIF_TAG_OLD_SUBFILE_TYPE")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagOldSubfileType {
				get {
					// To add a similar property, copy this line and edit only the name before the
					// dot. This works only if the Java field is also declared as TagInfo and the
					// Register value matches.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_OLD_SUBFILE_TYPE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_OPIPROXY
			[Register ("EXIF_TAG_OPIPROXY")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagOpiproxy {
				get {
					// EXIF_TAG_OPIPROXY is read as one token. ExifTagOpiproxy mirrors it without
					// splitting, and the lookup only cares about the literal.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_OPIPROXY.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_OPTO__ELECTRIC_CONV_FACTOR
			[Register ("EXIF_TAG_OPTO__ELECTRIC_CONV_FACTOR")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagOptoElectricConvFactor {
				get {
					// Worked case: the Java name contains a double underscore, OPTO__ELECTRIC,
					// while ExifTagOptoElectricConvFactor collapses it. The literal must keep both
					// underscores; a single underscore would not match this field.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_OPTO__ELECTRIC_CONV_FACTOR.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_ORIENTATION
			[Register ("EXIF_TAG_ORIENTATION")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagOrientation {
				get {
					// The value returned is a managed peer around the Java TagInfo. Calling
					// methods on it crosses into Java again, so this getter's cost is only the
					// first JNI transition a caller pays.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_ORIENTATION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_ORIGINAL_RAW_FILE_DATA
			[Register ("EXIF_TAG_ORIGINAL_RAW_FILE_DATA")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagOriginalRawFileData {
				get {
					// The generic argument types the property without an explicit cast; GetObject
					// performs the conversion at run time.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_ORIGINAL_RAW_FILE_DATA.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_ORIGINAL_RAW_FILE_NAME
			[Register ("EXIF_TAG_ORIGINAL_RAW_FILE_NAME")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagOriginalRawFileName {
				get {
					// RAW_FILE_DATA and RAW_FILE_NAME share a long prefix. Only the last word
					// differs between the two literals, which is the one place a mix-up would
					// show.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_ORIGINAL_RAW_FILE_NAME.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_OTHER_IMAGE_LENGTH
			[Register ("EXIF_TAG_OTHER_IMAGE_LENGTH")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagOtherImageLength {
				get {
					// The OTHER_IMAGE LENGTH and START entries are independent fields; reading one
					// never triggers a read of the other.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_OTHER_IMAGE_LENGTH.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_OTHER_IMAGE_START
			[Register ("EXIF_TAG_OTHER_IMAGE_START")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagOtherImageStart {
				get {
					// This follows the same path as its length counterpart: read the field by its
					// encoded name, take the raw handle, and hand the local reference to GetObject
					// to wrap.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_OTHER_IMAGE_START.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_OWNER_NAME
			[Register ("EXIF_TAG_OWNER_NAME")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagOwnerName {
				get {
					// The getter takes no input, so all its variability sits in the constant
					// literal compiled into it.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_OWNER_NAME.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_PAGE_NAME
			[Register ("EXIF_TAG_PAGE_NAME")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagPageName {
				get {
					// Page name and page number are separate Java fields read by separate
					// literals; the two getters share only the _members table.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_PAGE_NAME.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_PAGE_NUMBER
			[Register ("EXIF_TAG_PAGE_NUMBER")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagPageNumber {
				get {
					// EXIF_TAG_PAGE_NUMBER is resolved by name at each call. Nothing about the
					// field's value is checked on the managed side.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_PAGE_NUMBER.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_PHOTOMETRIC_INTERPRETATION
			[Register ("EXIF_TAG_PHOTOMETRIC_INTERPRETATION")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagPhotometricInterpretation {
				get {
					// A long literal still follows the same layout: name, dot, L-prefixed slash
					// class path, semicolon, as in
					// EXIF_TAG_PHOTOMETRIC_INTERPRETATION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_PHOTOMETRIC_INTERPRETATION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_PHOTOSHOP_SETTINGS
			[Register ("EXIF_TAG_PHOTOSHOP_SETTINGS")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagPhotoshopSettings {
				get {
					// This read is independent of every other property; there is no ordering among
					// these getters, and any of them may be read first.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_PHOTOSHOP_SETTINGS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_PIXEL_FORMAT
			[Register ("EXIF_TAG_PIXEL_FORMAT")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagPixelFormat {
				get {
					// The handle is passed on in the same expression that produced it, so the
					// local reference is used only while this call still owns it.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_PIXEL_FORMAT.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_PIXEL_INTENSITY_RANGE
			[Register ("EXIF_TAG_PIXEL_INTENSITY_RANGE")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagPixelIntensityRange {
				get {
					// A lookup that cannot find the named field surfaces as an exception from the
					// interop layer, not as null; only a null Java field gives null.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_PIXEL_INTENSITY_RANGE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_PIXEL_SCALE
			[Register ("EXIF_TAG_PIXEL_SCALE")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagPixelScale {
				get {
					// EXIF_TAG_PIXEL_SCALE and PIXEL_INTENSITY_RANGE are unrelated lookups despite
					// the shared PIXEL prefix.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_PIXEL_SCALE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_PLANAR_CONFIGURATION
			[Register ("EXIF_TAG_PLANAR_CONFIGURATION")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagPlanarConfiguration {
				get {
					// Same transfer rule as the rest: once GetObject returns, the local reference
					// from the field read is no longer this getter's concern.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_PLANAR_CONFIGURATION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_PREDICTOR
			[Register ("EXIF_TAG_PREDICTOR")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagPredictor {
				get {
					// EXIF_TAG_PREDICTOR has a plain single-word suffix, and the property name is
					// its direct Pascal-case mirror.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_PREDICTOR.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_PREVIEW_IMAGE_LENGTH_IFD0
			[Register ("EXIF_TAG_PREVIEW_IMAGE_LENGTH_IFD0")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagPreviewImageLengthIfd0 {
				get {
					// The six PREVIEW_IMAGE properties form three LENGTH/START pairs keyed by
					// IFD0, MAKER_NOTES and SUB_IFD1. Each suffix is part of the Java field name
					// and must be copied exactly.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_PREVIEW_IMAGE_LENGTH_IFD0.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_PREVIEW_IMAGE_LENGTH_MAKER_NOTES
			[Register ("EXIF_TAG_PREVIEW_IMAGE_LENGTH_MAKER_NOTES")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagPreviewImageLengthMakerNotes {
				get {
					// The managed name joins the suffix as MakerNotes, but the literal keeps
					// MAKER_NOTES with its underscore.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_PREVIEW_IMAGE_LENGTH_MAKER_NOTES.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_PREVIEW_IMAGE_LENGTH_SUB_IFD1
			[Register ("EXIF_TAG_PREVIEW_IMAGE_LENGTH_SUB_IFD1")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagPreviewImageLengthSubIfd1 {
				get {
					// SUB_IFD1 keeps both its underscore and its digit in the literal; the managed
					// SubIfd1 drops only the underscore.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_PREVIEW_IMAGE_LENGTH_SUB_IFD1.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_PREVIEW_IMAGE_START_IFD0
			[Register ("EXIF_TAG_PREVIEW_IMAGE_START_IFD0")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagPreviewImageStartIfd0 {
				get {
					// START_IFD0 pairs with LENGTH_IFD0, but the two are read by separate calls,
					// so a caller needing both makes two JNI field reads.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_PREVIEW_IMAGE_START_IFD0.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_PREVIEW_IMAGE_START_MAKER_NOTES
			[Register ("EXIF_TAG_PREVIEW_IMAGE_START_MAKER_NOTES")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagPreviewImageStartMakerNotes {
				get {
					// Swapping START and LENGTH in a literal would silently return the other pair
					// member's TagInfo, since both names exist.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_PREVIEW_IMAGE_START_MAKER_NOTES.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_PREVIEW_IMAGE_START_SUB_IFD1
			[Register ("EXIF_TAG_PREVIEW_IMAGE_START_SUB_IFD1")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagPreviewImageStartSubIfd1 {
				get {
					// This is the last of the preview set, resolved by exact name like the five
					// before it.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_PREVIEW_IMAGE_START_SUB_IFD1.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_PRIMARY_CHROMATICITIES
			[Register ("EXIF_TAG_PRIMARY_CHROMATICITIES")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagPrimaryChromaticities {
				get {
					// No managed static field holds the TagInfo between calls, so each access
					// reads the Java field again.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_PRIMARY_CHROMATICITIES.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_PRINT_IM
			[Register ("EXIF_TAG_PRINT_IM")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagPrintIm {
				get {
					// PRINT_IM is taken as written. ExifTagPrintIm mirrors it without expansion,
					// and the lookup uses only the literal.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_PRINT_IM.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_PROCESSING_SOFTWARE
			[Register ("EXIF_TAG_PROCESSING_SOFTWARE")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagProcessingSoftware {
				get {
					// The JNI descriptor must use slashes, not dots, in the class path; a dotted
					// form is not a valid field signature, and the lookup would fail.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_PROCESSING_SOFTWARE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_PROFILE_TYPE
			[Register ("EXIF_TAG_PROFILE_TYPE")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagProfileType {
				get {
					// Every property here returns the TagInfo binding, so code consuming these
					// constants can treat them uniformly whatever the tag.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_PROFILE_TYPE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Type: org.apache.sanselan.formats.tiff.write.TiffOutputItem.EXIF_TAG_RASTER_PADDING
			[Register ("EXIF_TAG_RASTER_PADDING")]
			static public global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagRasterPadding {
				get {
					// EXIF_TAG_RASTER_PADDING is read by the same field-read-then-wrap path, with
					// the local reference handed over to GetObject.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (TiffOutputItem._members.StaticFields.GetObjectValue ("EXIF_TAG_RASTER_PADDING.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}
	}
}
