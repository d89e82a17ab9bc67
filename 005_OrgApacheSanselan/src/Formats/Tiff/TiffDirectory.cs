/*
 * Exposes a Java TIFF directory class to .NET through JNI, both its static TagInfo constants and a
 * nested image-data element type. Each InterfaceConsts getter reads a Java static field through
 * the outer class's peer member table and wraps the returned reference as a managed TagInfo.
 * ImageDataElement wraps a Java inner class. Its constructor passes the enclosing TiffDirectory as
 * the hidden first argument, creates the Java object and binds its handle before construction is
 * finished. Its description method forwards to the Java override and converts the result to a .NET
 * string.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Org.Apache.Sanselan.Formats.Tiff.Constants;
using Java.Lang;

namespace Org.Apache.Sanselan.Formats.Tiff {
	public partial class TiffDirectory {

		public static partial class InterfaceConsts {

			/// <summary>
			/// Register ties the property to the Java static field of the same name. The name in
			/// the attribute must match the field name used in the lookup key of the getter.
			/// </summary>
			[Register ("TIFF_TAG_NUMBER_OF_INKS")]
			public static TagInfo TiffTagNumberOfInks {
				get {
					// The lookup key is the Java field name and its JNI type descriptor joined by
					// a dot, and a mismatch in either part makes the field lookup fail at run
					// time. TransferLocalRef hands the local reference to the wrapper so it is
					// released after wrapping. Nothing is cached, so every property read performs
					// a fresh JNI field read.
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_NUMBER_OF_INKS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TIFF_TAG_ORIENTATION")]
			public static TagInfo TiffTagOrientation {
				get {
					// Every getter below follows the pattern of the one above. When adding a
					// constant, change the Register name and the field name in the key together,
					// and keep the TagInfo descriptor unchanged.
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_ORIENTATION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TIFF_TAG_PAGE_NAME")]
			public static TagInfo TiffTagPageName {
				get {
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_PAGE_NAME.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TIFF_TAG_PAGE_NUMBER")]
			public static TagInfo TiffTagPageNumber {
				get {
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_PAGE_NUMBER.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TIFF_TAG_PHOTOMETRIC_INTERPRETATION")]
			public static TagInfo TiffTagPhotometricInterpretation {
				get {
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_PHOTOMETRIC_INTERPRETATION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TIFF_TAG_PLANAR_CONFIGURATION")]
			public static TagInfo TiffTagPlanarConfiguration {
				get {
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_PLANAR_CONFIGURATION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TIFF_TAG_PREDICTOR")]
			public static TagInfo TiffTagPredictor {
				get {
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_PREDICTOR.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TIFF_TAG_PRIMARY_CHROMATICITIES")]
			public static TagInfo TiffTagPrimaryChromaticities {
				get {
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_PRIMARY_CHROMATICITIES.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TIFF_TAG_REFERENCE_BLACK_WHITE")]
			public static TagInfo TiffTagReferenceBlackWhite {
				get {
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_REFERENCE_BLACK_WHITE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TIFF_TAG_RESOLUTION_UNIT")]
			public static TagInfo TiffTagResolutionUnit {
				get {
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_RESOLUTION_UNIT.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TIFF_TAG_ROWS_PER_STRIP")]
			public static TagInfo TiffTagRowsPerStrip {
				get {
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_ROWS_PER_STRIP.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TIFF_TAG_SAMPLES_PER_PIXEL")]
			public static TagInfo TiffTagSamplesPerPixel {
				get {
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_SAMPLES_PER_PIXEL.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TIFF_TAG_SAMPLE_FORMAT")]
			public static TagInfo TiffTagSampleFormat {
				get {
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_SAMPLE_FORMAT.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TIFF_TAG_SMAX_SAMPLE_VALUE")]
			public static TagInfo TiffTagSmaxSampleValue {
				get {
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_SMAX_SAMPLE_VALUE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TIFF_TAG_SMIN_SAMPLE_VALUE")]
			public static TagInfo TiffTagSminSampleValue {
				get {
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_SMIN_SAMPLE_VALUE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TIFF_TAG_SOFTWARE")]
			public static TagInfo TiffTagSoftware {
				get {
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_SOFTWARE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TIFF_TAG_STRIP_BYTE_COUNTS")]
			public static TagInfo TiffTagStripByteCounts {
				get {
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_STRIP_BYTE_COUNTS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TIFF_TAG_STRIP_OFFSETS")]
			public static TagInfo TiffTagStripOffsets {
				get {
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_STRIP_OFFSETS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TIFF_TAG_SUBFILE_TYPE")]
			public static TagInfo TiffTagSubfileType {
				get {
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_SUBFILE_TYPE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TIFF_TAG_T4_OPTIONS")]
			public static TagInfo TiffTagT4Options {
				get {
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_T4_OPTIONS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TIFF_TAG_T6_OPTIONS")]
			public static TagInfo TiffTagT6Options {
				get {
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_T6_OPTIONS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TIFF_TAG_TARGET_PRINTER")]
			public static TagInfo TiffTagTargetPrinter {
				get {
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_TARGET_PRINTER.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TIFF_TAG_THRESHHOLDING")]
			public static TagInfo TiffTagThreshholding {
				get {
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_THRESHHOLDING.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TIFF_TAG_TILE_BYTE_COUNTS")]
			public static TagInfo TiffTagTileByteCounts {
				get {
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_TILE_BYTE_COUNTS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TIFF_TAG_TILE_LENGTH")]
			public static TagInfo TiffTagTileLength {
				get {
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_TILE_LENGTH.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TIFF_TAG_TILE_OFFSETS")]
			public static TagInfo TiffTagTileOffsets {
				get {
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_TILE_OFFSETS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TIFF_TAG_TILE_WIDTH")]
			public static TagInfo TiffTagTileWidth {
				get {
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_TILE_WIDTH.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TIFF_TAG_TRANSFER_FUNCTION")]
			public static TagInfo TiffTagTransferFunction {
				get {
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_TRANSFER_FUNCTION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TIFF_TAG_TRANSFER_RANGE")]
			public static TagInfo TiffTagTransferRange {
				get {
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_TRANSFER_RANGE.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// TIFF_TAG_UNKNOWN is read the same way as the named tags, and this binding adds no
			/// handling of its own for it.
			/// </summary>
			[Register ("TIFF_TAG_UNKNOWN")]
			public static TagInfo TiffTagUnknown {
				get {
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_UNKNOWN.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TIFF_TAG_WHITE_POINT")]
			public static TagInfo TiffTagWhitePoint {
				get {
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_WHITE_POINT.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TIFF_TAG_XMP")]
			public static TagInfo TiffTagXmp {
				get {
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_XMP.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TIFF_TAG_XPOSITION")]
			public static TagInfo TiffTagXposition {
				get {
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_XPOSITION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TIFF_TAG_XRESOLUTION")]
			public static TagInfo TiffTagXresolution {
				get {
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_XRESOLUTION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TIFF_TAG_YCBCR_COEFFICIENTS")]
			public static TagInfo TiffTagYcbcrCoefficients {
				get {
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_YCBCR_COEFFICIENTS.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TIFF_TAG_YCBCR_POSITIONING")]
			public static TagInfo TiffTagYcbcrPositioning {
				get {
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_YCBCR_POSITIONING.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TIFF_TAG_YCBCR_SUB_SAMPLING")]
			public static TagInfo TiffTagYcbcrSubSampling {
				get {
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_YCBCR_SUB_SAMPLING.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TIFF_TAG_YPOSITION")]
			public static TagInfo TiffTagYposition {
				get {
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_YPOSITION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TIFF_TAG_YRESOLUTION")]
			public static TagInfo TiffTagYresolution {
				get {
					return Java.Lang.Object.GetObject<TagInfo> (TiffDirectory._members.StaticFields.GetObjectValue ("TIFF_TAG_YRESOLUTION.Lorg/apache/sanselan/formats/tiff/constants/TagInfo;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}

		/// <summary>
		/// DoNotGenerateAcw = true marks this as a binding of an existing Java class, so no Android
		/// callable wrapper is generated for it. The $ in the name is the JNI spelling of a nested
		/// class.
		/// </summary>
		[Register ("org/apache/sanselan/formats/tiff/TiffDirectory$ImageDataElement", DoNotGenerateAcw = true)]
		public sealed class ImageDataElement : TiffElement {

			/// <summary>
			/// Peer member table for the nested Java class. All constructor, method and
			/// class-handle lookups in this type go through it and are resolved against the JNI
			/// name given here, not against the outer class's table.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/formats/tiff/TiffDirectory$ImageDataElement", typeof (ImageDataElement));

			/// <summary>
			/// JNI handle of the Java class object for this nested type, taken from the peer table.
			/// </summary>
			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Returning this type's own table makes inherited binding code resolve members against
			/// the nested Java class rather than the TiffElement base.
			/// </summary>
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
			/// which managed type this binding corresponds to.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java object by its handle. It is the constructor the runtime uses
			/// when turning a Java reference into a managed peer, and ownership of the reference
			/// follows transfer.
			/// </summary>
			internal ImageDataElement (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Java inner-class constructors take the enclosing instance as an extra first
			/// parameter. That is why the descriptor lists a TiffDirectory before the two ints.
			/// </summary>
			[Register (".ctor", "(Lorg/apache/sanselan/formats/tiff/TiffDirectory;II)V", "")]
			public unsafe ImageDataElement (TiffDirectory __self, int p1, int p2)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The descriptor is built at run time from the declaring type's JNI name, so it
				// follows whatever Java name TiffDirectory is registered under.
				string __id = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";II)V";

				// A non-zero Handle means a Java peer is already bound to this instance, so
				// creating a second Java object is skipped.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// Three JNI arguments are placed on the stack in constructor order: the
					// enclosing directory, then p1, then p2.
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					// A null __self is passed as a null Java reference; nothing on the managed
					// side rejects it.
					__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : __self.Handle);
					__args [1] = new JniArgumentValue (p1);
					__args [2] = new JniArgumentValue (p2);
					// Creation is split in two. StartCreateInstance returns the new Java object's
					// reference, SetHandle binds it to this managed instance, and
					// FinishCreateInstance completes construction. The handle must be set between
					// those two calls.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Keeps __self reachable until the JNI calls have used its handle, so it
					// cannot be collected and its handle released partway through.
					GC.KeepAlive (__self);
				}
			}

			/// <summary>
			/// Overrides the TiffElement binding and forwards to the Java method, passing p0 as a
			/// JNI boolean. The text itself comes from the Java implementation.
			/// </summary>
			[Register ("getElementDescription", "(Z)Ljava/lang/String;", "")]
			public override unsafe string GetElementDescription (bool p0)
			{
				// The id is the Java method name and its descriptor joined by a dot, here one
				// boolean argument and a String result. It must match the Register signature
				// exactly.
				const string __id = "getElementDescription.(Z)Ljava/lang/String;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// InvokeAbstractObjectMethod dispatches virtually on the Java object, so the Java
				// class's own override of the method runs.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// Converts the returned Java string to a .NET string and releases the local
				// reference. A null Java result gives null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
