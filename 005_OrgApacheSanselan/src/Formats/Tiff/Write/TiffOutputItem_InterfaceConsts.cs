/*
 * Exposes static TagInfo fields of a Java class to C# as read-only static properties, one per Java
 * field. Every getter in this file takes the same path. It asks the owning class's _members table
 * for a static object field, using an encoded "name.descriptor" string, and gets back a JNI local
 * reference. It then passes that reference's handle to Java.Lang.Object.GetObject, which wraps it
 * in a C# TagInfo and takes over the reference. Nothing is cached on the C# side, so each read
 * repeats the JNI field lookup and fetch.
 */
using Android.Runtime;

namespace Org.Apache.Sanselan.Formats.Tiff.Write {
	public abstract partial class TiffOutputItem {
		public static partial class InterfaceConsts {
			// The following are fields from: org.apache.sanselan.formats.tiff.write.TiffOutputItem

			[Register ("EXIF_TAG_RATING")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagRating {
				// This getter runs on every access and stores nothing. Code that reads the same
				// tag many times, for example inside a loop, pays for a JNI call each time. Keep
				// the result in a local variable when that cost matters.
				get {
					// The string has two parts around the dot. "EXIF_TAG_RATING" is the Java field
					// name, and "Lorg/apache/sanselan/formats/tiff/constants/TagInfo;" is its JNI
					// type descriptor. Both must match the Java declaration exactly. The C#
					// compiler does not check either part, so a mismatch only shows up when the
					// property is read at run time.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_RATING.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The attribute and the lookup string below name the same Java field. A rename must
			/// change both, or the registered name and the field actually read will point at
			/// different fields.
			/// </summary>
			[Register ("EXIF_TAG_RATING_PERCENT")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagRatingPercent {
				get {
					// GetObjectValue returns a JNI local reference. TransferLocalRef hands
					// ownership of it to GetObject, which releases it once the wrapper exists. The
					// caller must not delete this handle itself or use it again after the call.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_RATING_PERCENT.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// C# names remove the underscores and capitalise each word of the Java name, so
			/// EXIF_TAG_RAW_DATA_UNIQUE_ID becomes ExifTagRawDataUniqueId. To match a property to
			/// its Java field, search for the name in the Register attribute rather than the C#
			/// name.
			/// </summary>
			[Register ("EXIF_TAG_RAW_DATA_UNIQUE_ID")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagRawDataUniqueId {
				get {
					// If the Java field holds null, the fetched handle is zero and GetObject
					// returns null rather than a wrapper. Callers must therefore check the result
					// before using it.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_RAW_DATA_UNIQUE_ID.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_RAW_FILE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagRawFile {
				// The field is static, so no TiffOutputItem instance is needed. The property can
				// be read before any object of that class has been created.
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_RAW_FILE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The "_1" and "_2" suffixes name two separate Java fields. ExifTagReductionMatrix1
			/// and ExifTagReductionMatrix2 each do their own lookup, and neither is derived from
			/// the other.
			/// </summary>
			[Register ("EXIF_TAG_REDUCTION_MATRIX_1")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagReductionMatrix1 {
				get {
					// The descriptor uses the JNI form: "L", then the class path with slashes in
					// place of dots, then ";". It and the generic argument of GetObject both
					// describe TagInfo, so if the field's type changes, both must change together.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_REDUCTION_MATRIX_1.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_REDUCTION_MATRIX_2")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagReductionMatrix2 {
				get {
					// There is no try or catch here. If the field cannot be found or read, the
					// resulting exception passes straight out of the getter, and no default value
					// is returned.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_REDUCTION_MATRIX_2.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_REFERENCE_BLACK_WHITE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagReferenceBlackWhite {
				get {
					// The getter takes no lock and shares no C# state. Concurrent reads from
					// several threads each make their own independent JNI call.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_REFERENCE_BLACK_WHITE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_RELATED_IMAGE_FILE_FORMAT")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagRelatedImageFileFormat {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_RELATED_IMAGE_FILE_FORMAT.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_RELATED_IMAGE_LENGTH")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagRelatedImageLength {
				get {
					// Ownership must stay TransferLocalRef. With DoNotTransfer, the local
					// reference would stay alive until the current JNI frame ends, and repeated
					// reads in a long-running loop could fill the local reference table.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_RELATED_IMAGE_LENGTH.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_RELATED_IMAGE_WIDTH")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagRelatedImageWidth {
				get {
					// The managed type is chosen only by the generic argument. GetObject does not
					// look at the field name, so copying this line for a new field means changing
					// only the string.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_RELATED_IMAGE_WIDTH.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_RELATED_SOUND_FILE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagRelatedSoundFile {
				// No getter here calls another, so the properties can be read in any order, and
				// reading one does nothing to prepare another.
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_RELATED_SOUND_FILE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_RESOLUTION_UNIT")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagResolutionUnit {
				get {
					// There is no setter, so this code cannot replace the Java field's value. Code
					// that wants a different TagInfo must build its own rather than assign through
					// this property.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_RESOLUTION_UNIT.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_ROWS_PER_STRIP")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagRowsPerStrip {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_ROWS_PER_STRIP.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_SAMPLES_PER_PIXEL")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagSamplesPerPixel {
				get {
					// The same string pattern is used: field name, a dot, then the TagInfo
					// descriptor. Only the part before the dot differs from one property to the
					// next.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_SAMPLES_PER_PIXEL.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_SAMPLE_FORMAT")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagSampleFormat {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_SAMPLE_FORMAT.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_SATURATION_1")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagSaturation1 {
				get {
					// ExifTagSaturation1 and ExifTagSaturation2 read separate fields, and the
					// numeric suffix stays attached to the C# name without an underscore.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_SATURATION_1.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_SATURATION_2")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagSaturation2 {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_SATURATION_2.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_SCENE_CAPTURE_TYPE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagSceneCaptureType {
				get {
					// The lookup happens at the moment of the read, so the value reflects whatever
					// the Java static field holds at that time.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_SCENE_CAPTURE_TYPE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_SCENE_TYPE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagSceneType {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_SCENE_TYPE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_SECURITY_CLASSIFICATION")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagSecurityClassification {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_SECURITY_CLASSIFICATION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_SECURITY_CLASSIFICATION_EXIF_IFD")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagSecurityClassificationExifIfd {
				get {
					// EXIF_TAG_SECURITY_CLASSIFICATION_EXIF_IFD is a different Java field from the
					// one read by ExifTagSecurityClassification. The two properties can return
					// different TagInfo values.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_SECURITY_CLASSIFICATION_EXIF_IFD.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_SELF_TIMER_MODE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagSelfTimerMode {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_SELF_TIMER_MODE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_SEMINFO")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagSeminfo {
				get {
					// The C# name keeps the Java spelling SEMINFO as a single word, Seminfo,
					// because the Java name has no underscore inside it.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_SEMINFO.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_SENSING_METHOD")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagSensingMethod {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_SENSING_METHOD.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_SENSING_METHOD_EXIF_IFD")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagSensingMethodExifIfd {
				get {
					// This is the same kind of pairing as the security classification properties:
					// ExifTagSensingMethodExifIfd reads its own Java field, separate from the one
					// behind ExifTagSensingMethod.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_SENSING_METHOD_EXIF_IFD.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_SERIAL_NUMBER")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagSerialNumber {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_SERIAL_NUMBER.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_SHADOWS")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagShadows {
				get {
					// ExifTagShadows and ExifTagShadowScale only share a prefix. They read
					// unrelated fields, and neither lookup depends on the other.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_SHADOWS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_SHADOW_SCALE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagShadowScale {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_SHADOW_SCALE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_SHARPNESS_1")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagSharpness1 {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_SHARPNESS_1.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_SHARPNESS_2")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagSharpness2 {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_SHARPNESS_2.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_SHUTTER_SPEED_VALUE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagShutterSpeedValue {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_SHUTTER_SPEED_VALUE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_SITE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagSite {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_SITE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_SMAX_SAMPLE_VALUE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagSmaxSampleValue {
				get {
					// SMAX is kept as written and becomes Smax. The string below must use the
					// exact Java spelling, not the C# form.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_SMAX_SAMPLE_VALUE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_SMIN_SAMPLE_VALUE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagSminSampleValue {
				get {
					// This is the counterpart of the previous property with SMIN in place of SMAX.
					// It reads its own field with its own lookup.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_SMIN_SAMPLE_VALUE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_SMOOTHNESS")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagSmoothness {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_SMOOTHNESS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_SOFTWARE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagSoftware {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_SOFTWARE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_SPATIAL_FREQUENCY_RESPONSE_1")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagSpatialFrequencyResponse1 {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_SPATIAL_FREQUENCY_RESPONSE_1.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_SPATIAL_FREQUENCY_RESPONSE_2")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagSpatialFrequencyResponse2 {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_SPATIAL_FREQUENCY_RESPONSE_2.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_SPECTRAL_SENSITIVITY")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagSpectralSensitivity {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_SPECTRAL_SENSITIVITY.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_STO_NITS")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagStoNits {
				get {
					// STO_NITS becomes StoNits under the usual underscore rule. Only the Java name
					// in the string decides which field is read.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_STO_NITS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_STRIP_ROW_COUNTS")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagStripRowCounts {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_STRIP_ROW_COUNTS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_SUBFILE_TYPE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagSubfileType {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_SUBFILE_TYPE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_SUBJECT_DISTANCE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagSubjectDistance {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_SUBJECT_DISTANCE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_SUBJECT_DISTANCE_RANGE")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagSubjectDistanceRange {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_SUBJECT_DISTANCE_RANGE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_SUBJECT_LOCATION_1")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagSubjectLocation1 {
				get {
					// The subject location properties ending in 1 and 2 read two distinct fields,
					// one lookup each.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_SUBJECT_LOCATION_1.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_SUBJECT_LOCATION_2")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagSubjectLocation2 {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_SUBJECT_LOCATION_2.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_SUB_IFD")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagSubIfd {
				get {
					// Only the TagInfo stored in the Java field is returned here. Reading this
					// property does not itself read or write any directory data.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_SUB_IFD.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_SUB_SEC_TIME")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagSubSecTime {
				get {
					// ExifTagSubSecTime, ExifTagSubSecTimeDigitized and ExifTagSubSecTimeOriginal
					// read three separate fields. The longer names are not built from the shorter
					// one.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_SUB_SEC_TIME.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_SUB_SEC_TIME_DIGITIZED")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagSubSecTimeDigitized {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_SUB_SEC_TIME_DIGITIZED.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EXIF_TAG_SUB_SEC_TIME_ORIGINAL")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagSubSecTimeOriginal {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_SUB_SEC_TIME_ORIGINAL.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The digit inside T4OPTIONS gives the C# name ExifTagT4options, with a lowercase
			/// "options", while the Register attribute and the lookup string keep the exact Java
			/// spelling.
			/// </summary>
			[Register ("EXIF_TAG_T4OPTIONS")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo ExifTagT4options {
				get {
					// To add another field, copy a property and change three things together: the
					// Register name, the C# property name, and the name before the dot in the
					// lookup string. The descriptor stays the same as long as the field is a
					// TagInfo.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo>(TiffOutputItem._members.StaticFields.GetObjectValue (
						"EXIF_TAG_T4OPTIONS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;"
					).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}
	}
}
