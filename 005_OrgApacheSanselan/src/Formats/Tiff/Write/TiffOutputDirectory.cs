/*
 * Wraps a Java TIFF directory object that holds output fields, a link to another directory and
 * JPEG image data, and exposes its operations to managed code. Each property and method packs its
 * arguments into a stack array of JniArgumentValue. It then calls the Java method by JNI signature
 * through the static _members table and turns the returned handle into a managed string, list or
 * wrapper object. Fields can be found and removed either by an int or by a TagInfo. Type is the
 * exception: it reads and writes a Java int field directly with no method call. The nested
 * InterfaceConsts class holds TIFF constants as compile-time values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Sanselan.Formats.Tiff.Write
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']"
	[Register ("org/apache/sanselan/formats/tiff/write/TiffOutputDirectory", DoNotGenerateAcw=true)]
	public sealed class TiffOutputDirectory : TiffOutputItem {
		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/field[@name='type']"
		[Register ("type")]
		public int Type {
			// Reads the Java instance field type, with JNI signature I, on every access; nothing
			// is cached on the managed side.
			get {
				return _members.InstanceFields.GetInt32Value ("type.I", this);
			}
			// Writes straight into the Java field, so the Java object sees the value at once. No
			// range check is made here.
			set {
				_members.InstanceFields.SetValue ("type.I", this, value);
			}
		}

		/// <summary>
		/// Returns the JNI class handle from the shared peer-member table, hiding the base class's
		/// class_ref with this type's own class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both point at this class through _members, so
		/// base-class lookups resolve here rather than against TiffOutputItem.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This wrapping constructor is internal, so only this assembly can wrap an existing
		/// handle. Because the class is sealed, no managed subclass can reach it either.
		/// </summary>
		internal TiffOutputDirectory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/constructor[@name='TiffOutputDirectory' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register (".ctor", "(I)V", "")]
		public unsafe TiffOutputDirectory (int p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, so the constructor
			// returns rather than create a second one.
			if (Handle != IntPtr.Zero)
				return;

			// The int is passed by value in a single stack slot, so no local reference needs
			// cleanup and no try/finally is used.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// SetHandle binds the new handle and takes over its local reference between the start
			// and finish steps. The finish step, which receives this, therefore runs on an object
			// that already has its Java handle.
			var __r = _members.InstanceMethods.StartCreateInstance ("(I)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(I)V", this, __args);
		}

		/// <summary>
		/// Static readonly, so it is set before any member above uses it. It is the only route by
		/// which this class reaches Java.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/formats/tiff/write/TiffOutputDirectory", typeof (TiffOutputDirectory));
		/// <summary>
		/// These are compile-time copies of the Java constants, so reading them makes no JNI call.
		/// Several names are aliases with equal values. DefaultTiffByteOrder, ByteOrderIntel,
		/// ByteOrderLeastSignificantByte, ByteOrderLittleEndian and ByteOrderLsb are all 73.
		/// ByteOrderBigEndian, ByteOrderMostSignificantByte, ByteOrderMotorola, ByteOrderMsb and
		/// ByteOrderNetwork are all 77. TiffCompressionUncompressed and
		/// TiffCompressionUncompressed1 are both 1. A C# switch can therefore use only one name per
		/// value as a case label.
		/// </summary>
		public static class InterfaceConsts {

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/field[@name='DEFAULT_TIFF_BYTE_ORDER']"
			[Register ("DEFAULT_TIFF_BYTE_ORDER")]
			public const int DefaultTiffByteOrder = 73;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/field[@name='TIFF_COMPRESSION_CCITT_1D']"
			[Register ("TIFF_COMPRESSION_CCITT_1D")]
			public const int TiffCompressionCcitt1d = 2;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/field[@name='TIFF_COMPRESSION_CCITT_GROUP_3']"
			[Register ("TIFF_COMPRESSION_CCITT_GROUP_3")]
			public const int TiffCompressionCcittGroup3 = 3;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/field[@name='TIFF_COMPRESSION_CCITT_GROUP_4']"
			[Register ("TIFF_COMPRESSION_CCITT_GROUP_4")]
			public const int TiffCompressionCcittGroup4 = 4;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/field[@name='TIFF_COMPRESSION_JPEG']"
			[Register ("TIFF_COMPRESSION_JPEG")]
			public const int TiffCompressionJpeg = 6;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/field[@name='TIFF_COMPRESSION_LZW']"
			[Register ("TIFF_COMPRESSION_LZW")]
			public const int TiffCompressionLzw = 5;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/field[@name='TIFF_COMPRESSION_PACKBITS']"
			[Register ("TIFF_COMPRESSION_PACKBITS")]
			public const int TiffCompressionPackbits = 32773;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/field[@name='TIFF_COMPRESSION_UNCOMPRESSED']"
			[Register ("TIFF_COMPRESSION_UNCOMPRESSED")]
			public const int TiffCompressionUncompressed = 1;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/field[@name='TIFF_COMPRESSION_UNCOMPRESSED_1']"
			[Register ("TIFF_COMPRESSION_UNCOMPRESSED_1")]
			public const int TiffCompressionUncompressed1 = 1;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/field[@name='TIFF_COMPRESSION_UNCOMPRESSED_2']"
			[Register ("TIFF_COMPRESSION_UNCOMPRESSED_2")]
			public const int TiffCompressionUncompressed2 = 32771;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/field[@name='TIFF_DIRECTORY_FOOTER_LENGTH']"
			[Register ("TIFF_DIRECTORY_FOOTER_LENGTH")]
			public const int TiffDirectoryFooterLength = 4;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/field[@name='TIFF_DIRECTORY_HEADER_LENGTH']"
			[Register ("TIFF_DIRECTORY_HEADER_LENGTH")]
			public const int TiffDirectoryHeaderLength = 2;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/field[@name='TIFF_ENTRY_LENGTH']"
			[Register ("TIFF_ENTRY_LENGTH")]
			public const int TiffEntryLength = 12;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/field[@name='TIFF_ENTRY_MAX_VALUE_LENGTH']"
			[Register ("TIFF_ENTRY_MAX_VALUE_LENGTH")]
			public const int TiffEntryMaxValueLength = 4;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/field[@name='TIFF_HEADER_SIZE']"
			[Register ("TIFF_HEADER_SIZE")]
			public const int TiffHeaderSize = 8;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/field[@name='BYTE_ORDER_BIG_ENDIAN']"
			[Register ("BYTE_ORDER_BIG_ENDIAN")]
			public const int ByteOrderBigEndian = 77;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/field[@name='BYTE_ORDER_INTEL']"
			[Register ("BYTE_ORDER_INTEL")]
			public const int ByteOrderIntel = 73;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/field[@name='BYTE_ORDER_LEAST_SIGNIFICANT_BYTE']"
			[Register ("BYTE_ORDER_LEAST_SIGNIFICANT_BYTE")]
			public const int ByteOrderLeastSignificantByte = 73;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/field[@name='BYTE_ORDER_LITTLE_ENDIAN']"
			[Register ("BYTE_ORDER_LITTLE_ENDIAN")]
			public const int ByteOrderLittleEndian = 73;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/field[@name='BYTE_ORDER_LSB']"
			[Register ("BYTE_ORDER_LSB")]
			public const int ByteOrderLsb = 73;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/field[@name='BYTE_ORDER_MOST_SIGNIFICANT_BYTE']"
			[Register ("BYTE_ORDER_MOST_SIGNIFICANT_BYTE")]
			public const int ByteOrderMostSignificantByte = 77;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/field[@name='BYTE_ORDER_MOTOROLA']"
			[Register ("BYTE_ORDER_MOTOROLA")]
			public const int ByteOrderMotorola = 77;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/field[@name='BYTE_ORDER_MSB']"
			[Register ("BYTE_ORDER_MSB")]
			public const int ByteOrderMsb = 77;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/field[@name='BYTE_ORDER_NETWORK']"
			[Register ("BYTE_ORDER_NETWORK")]
			public const int ByteOrderNetwork = 77;
		}

		public unsafe global::System.Collections.IList Fields {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/method[@name='getFields' and count(parameter)=0]"
			[Register ("getFields", "()Ljava/util/ArrayList;", "")]
			get {
				// Each read calls getFields again and wraps the returned java.util.ArrayList
				// handle in a new JavaList, which takes over the local reference. The property has
				// no setter.
				const string __id = "getFields.()Ljava/util/ArrayList;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public override unsafe string ItemDescription {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/method[@name='getItemDescription' and count(parameter)=0]"
			[Register ("getItemDescription", "()Ljava/lang/String;", "")]
			get {
				// Overrides the base item description by calling Java getItemDescription with
				// virtual dispatch. The returned Java string is copied into a managed string and
				// its local reference is released.
				const string __id = "getItemDescription.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// The ! operator only silences the nullable warning; it performs no check at run
				// time.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		public override unsafe int ItemLength {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/method[@name='getItemLength' and count(parameter)=0]"
			[Register ("getItemLength", "()I", "")]
			get {
				// Overrides the base item length, which is computed on the Java side. For scale,
				// the InterfaceConsts sizes add up to 2 + 3 × 12 + 4 = 42 for a header, three
				// entries and a footer.
				const string __id = "getItemLength.()I";
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		public unsafe global::Org.Apache.Sanselan.Formats.Tiff.JpegImageData RawJpegImageData {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/method[@name='getRawJpegImageData' and count(parameter)=0]"
			[Register ("getRawJpegImageData", "()Lorg/apache/sanselan/formats/tiff/JpegImageData;", "")]
			get {
				const string __id = "getRawJpegImageData.()Lorg/apache/sanselan/formats/tiff/JpegImageData;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Wraps the returned handle as a JpegImageData and takes over its local reference.
				// The ! operator adds no run-time null check.
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.JpegImageData> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/method[@name='add' and count(parameter)=1 and parameter[1][@type='org.apache.sanselan.formats.tiff.write.TiffOutputField']]"
		[Register ("add", "(Lorg/apache/sanselan/formats/tiff/write/TiffOutputField;)V", "")]
		public unsafe void Add (global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputField? p0)
		{
			const string __id = "add.(Lorg/apache/sanselan/formats/tiff/write/TiffOutputField;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null field is sent as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Only p0's raw handle crosses into Java, so the wrapper is kept alive until the
				// call ends, even if Java throws.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/method[@name='description' and count(parameter)=0]"
		[Register ("description", "()Ljava/lang/String;", "")]
		public unsafe string Description ()
		{
			// Unlike ItemDescription, this is a method. The Java string is copied into a managed
			// string and the local reference is freed.
			const string __id = "description.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/method[@name='findField' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("findField", "(I)Lorg/apache/sanselan/formats/tiff/write/TiffOutputField;", "")]
		public unsafe global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputField? FindField (int p0)
		{
			const string __id = "findField.(I)Lorg/apache/sanselan/formats/tiff/write/TiffOutputField;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Looks up a field by an int. The int goes by value, so nothing needs cleanup. The
			// return type is nullable, so callers must handle a null result.
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputField> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/method[@name='findField' and count(parameter)=1 and parameter[1][@type='org.apache.sanselan.formats.tiff.constants.TagInfo']]"
		[Register ("findField", "(Lorg/apache/sanselan/formats/tiff/constants/TagInfo;)Lorg/apache/sanselan/formats/tiff/write/TiffOutputField;", "")]
		public unsafe global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputField? FindField (global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo? p0)
		{
			const string __id = "findField.(Lorg/apache/sanselan/formats/tiff/constants/TagInfo;)Lorg/apache/sanselan/formats/tiff/write/TiffOutputField;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Performs the same lookup keyed by a TagInfo. A null p0 becomes a zero handle,
				// and p0 is kept alive in finally because only its handle reaches Java.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputField> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/method[@name='removeField' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("removeField", "(I)V", "")]
		public unsafe void RemoveField (int p0)
		{
			const string __id = "removeField.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Removes a field by an int, mirroring FindField(int). Nothing is returned, so whether
			// a field was removed is not reported here.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/method[@name='removeField' and count(parameter)=1 and parameter[1][@type='org.apache.sanselan.formats.tiff.constants.TagInfo']]"
		[Register ("removeField", "(Lorg/apache/sanselan/formats/tiff/constants/TagInfo;)V", "")]
		public unsafe void RemoveField (global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo? p0)
		{
			const string __id = "removeField.(Lorg/apache/sanselan/formats/tiff/constants/TagInfo;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Removes a field by a TagInfo. A null p0 is passed to Java as null, and p0 stays
				// alive until the call returns.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/method[@name='setJpegImageData' and count(parameter)=1 and parameter[1][@type='org.apache.sanselan.formats.tiff.JpegImageData']]"
		[Register ("setJpegImageData", "(Lorg/apache/sanselan/formats/tiff/JpegImageData;)V", "")]
		public unsafe void SetJpegImageData (global::Org.Apache.Sanselan.Formats.Tiff.JpegImageData? p0)
		{
			const string __id = "setJpegImageData.(Lorg/apache/sanselan/formats/tiff/JpegImageData;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the image data's handle to Java setJpegImageData, or a zero handle when
				// p0 is null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/method[@name='setNextDirectory' and count(parameter)=1 and parameter[1][@type='org.apache.sanselan.formats.tiff.write.TiffOutputDirectory']]"
		[Register ("setNextDirectory", "(Lorg/apache/sanselan/formats/tiff/write/TiffOutputDirectory;)V", "")]
		public unsafe void SetNextDirectory (global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputDirectory? p0)
		{
			const string __id = "setNextDirectory.(Lorg/apache/sanselan/formats/tiff/write/TiffOutputDirectory;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes another directory's handle to Java setNextDirectory, or a zero handle for
				// null. No check is made on the managed side for p0 being this same directory.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/method[@name='sortFields' and count(parameter)=0]"
		[Register ("sortFields", "()V", "")]
		public unsafe void SortFields ()
		{
			const string __id = "sortFields.()V";
			// Takes no arguments, so null replaces the argument array and no finally block is
			// needed.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputDirectory']/method[@name='writeItem' and count(parameter)=1 and parameter[1][@type='org.apache.sanselan.common.BinaryOutputStream']]"
		[Register ("writeItem", "(Lorg/apache/sanselan/common/BinaryOutputStream;)V", "")]
		public override unsafe void WriteItem (global::Org.Apache.Sanselan.Common.BinaryOutputStream? p0)
		{
			const string __id = "writeItem.(Lorg/apache/sanselan/common/BinaryOutputStream;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Overrides the base writer and forwards the BinaryOutputStream's handle to Java
				// writeItem, which writes to that stream.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the stream wrapper alive until Java has finished writing, even when the
				// call throws.
				GC.KeepAlive (p0);
			}
		}

	}
}
