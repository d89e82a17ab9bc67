/*
 * Exposes a Java TIFF image-writer base class to C# through JNI, so managed code can call it and
 * managed subclasses can override it. Calls from C# go through the shared _members table, which
 * looks up Java methods and fields by name and signature. Calls from Java into overridden methods
 * enter through static n_ functions, which the handler getters named in each Register attribute
 * hand to the runtime. Those functions wrap the raw JNI handles as managed objects and then
 * dispatch to the virtual or abstract C# member.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Sanselan.Formats.Tiff.Write
{
	/// <java-name>
	/// org/apache/sanselan/formats/tiff/write/TiffImageWriterBase
	/// </java-name>
	[global::Android.Runtime.Register ("org/apache/sanselan/formats/tiff/write/TiffImageWriterBase", DoNotGenerateAcw=true)]
	public abstract partial class TiffImageWriterBase : global::Java.Lang.Object {
		/// <summary>
		/// Hides the base member and returns the JNI class handle of the Java type, taken from the
		/// same _members table as every other lookup here.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The runtime uses this table to resolve methods and fields of this type, so every member
		/// below depends on it.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares this Java class with ThresholdType to decide whether a virtual call
		/// must be sent to Java or can stay in a managed override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Built once per type, with the Java class path that names every JNI lookup in this file.
		/// If this path is wrong, every call fails to resolve.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("org/apache/sanselan/formats/tiff/write/TiffImageWriterBase", typeof (TiffImageWriterBase));

		/// <summary>
		/// Wraps an existing Java object. The transfer value decides whether this wrapper takes
		/// over the given JNI reference or leaves it with the caller.
		/// </summary>
		protected TiffImageWriterBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Caches the delegate so it is built once and stays reachable while native code still
		/// holds a pointer to it.
		/// </summary>
		static Delegate cb_write_Ljava_io_OutputStream_Lorg_apache_sanselan_formats_tiff_write_TiffOutputSet_;
#pragma warning disable 0169
		/// <summary>
		/// Only reached by the name in the Register attribute on Write, hence the disabled
		/// unused-member warning. Renaming it breaks Java-to-C# dispatch.
		/// </summary>
		static Delegate GetWrite_Ljava_io_OutputStream_Lorg_apache_sanselan_formats_tiff_write_TiffOutputSet_Handler ()
		{
			if (cb_write_Ljava_io_OutputStream_Lorg_apache_sanselan_formats_tiff_write_TiffOutputSet_ == null)
				cb_write_Ljava_io_OutputStream_Lorg_apache_sanselan_formats_tiff_write_TiffOutputSet_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Write_Ljava_io_OutputStream_Lorg_apache_sanselan_formats_tiff_write_TiffOutputSet_);
			return cb_write_Ljava_io_OutputStream_Lorg_apache_sanselan_formats_tiff_write_TiffOutputSet_;
		}

		/// <summary>
		/// Entry point when Java calls write on an object that has a managed peer. The handles are
		/// borrowed, so none of them is released here.
		/// </summary>
		static void n_Write_Ljava_io_OutputStream_Lorg_apache_sanselan_formats_tiff_write_TiffOutputSet_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffImageWriterBase __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffImageWriterBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Adapts the Java OutputStream handle to a System.IO.Stream, so the managed override
			// can write with ordinary Stream calls.
			global::System.IO.Stream p0 = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputSet p1 = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputSet> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Write is abstract here, so this always lands in a managed subclass's implementation.
			__this.Write (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffImageWriterBase']/method[@name='write' and count(parameter)=2 and parameter[1][@type='java.io.OutputStream'] and parameter[2][@type='org.apache.sanselan.formats.tiff.write.TiffOutputSet']]"
		[Register ("write", "(Ljava/io/OutputStream;Lorg/apache/sanselan/formats/tiff/write/TiffOutputSet;)V", "GetWrite_Ljava_io_OutputStream_Lorg_apache_sanselan_formats_tiff_write_TiffOutputSet_Handler")]
		public abstract void Write (global::System.IO.Stream p0, global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputSet p1);

		static Delegate cb_writeImageFileHeader_Lorg_apache_sanselan_common_BinaryOutputStream_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of the one-argument WriteImageFileHeader and used the
		/// same way as the Write handler above.
		/// </summary>
		static Delegate GetWriteImageFileHeader_Lorg_apache_sanselan_common_BinaryOutputStream_Handler ()
		{
			if (cb_writeImageFileHeader_Lorg_apache_sanselan_common_BinaryOutputStream_ == null)
				cb_writeImageFileHeader_Lorg_apache_sanselan_common_BinaryOutputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_WriteImageFileHeader_Lorg_apache_sanselan_common_BinaryOutputStream_);
			return cb_writeImageFileHeader_Lorg_apache_sanselan_common_BinaryOutputStream_;
		}

		static void n_WriteImageFileHeader_Lorg_apache_sanselan_common_BinaryOutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffImageWriterBase __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffImageWriterBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Apache.Sanselan.Common.BinaryOutputStream p0 = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Common.BinaryOutputStream> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.WriteImageFileHeader (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Kept separate from the one-argument cache because the overload has its own JNI signature
		/// and marshal shape, with an extra int.
		/// </summary>
		static Delegate cb_writeImageFileHeader_Lorg_apache_sanselan_common_BinaryOutputStream_I;
#pragma warning disable 0169
		static Delegate GetWriteImageFileHeader_Lorg_apache_sanselan_common_BinaryOutputStream_IHandler ()
		{
			if (cb_writeImageFileHeader_Lorg_apache_sanselan_common_BinaryOutputStream_I == null)
				cb_writeImageFileHeader_Lorg_apache_sanselan_common_BinaryOutputStream_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_WriteImageFileHeader_Lorg_apache_sanselan_common_BinaryOutputStream_I);
			return cb_writeImageFileHeader_Lorg_apache_sanselan_common_BinaryOutputStream_I;
		}

		/// <summary>
		/// The int arrives as a plain value, so only the stream needs to be wrapped from a handle.
		/// </summary>
		static void n_WriteImageFileHeader_Lorg_apache_sanselan_common_BinaryOutputStream_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffImageWriterBase __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffImageWriterBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Apache.Sanselan.Common.BinaryOutputStream p0 = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Common.BinaryOutputStream> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.WriteImageFileHeader (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffImageWriterBase']/field[@name='byteOrder']"
		[Register ("byteOrder")]
		protected int ByteOrder {
			// Reads the Java field byteOrder on every access, with no managed copy. The suffix .I
			// is the JNI signature for int.
			get {
				return _members.InstanceFields.GetInt32Value ("byteOrder.I", this);
			}

			// Writes straight into the Java object's field, so Java code sees the change at once.
			set {
				_members.InstanceFields.SetValue ("byteOrder.I", this, value);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffImageWriterBase']/constructor[@name='TiffImageWriterBase' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TiffImageWriterBase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already bound to this instance, the constructor returns here
			// rather than creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing the runtime type lets a managed subclass get an instance of its own Java
				// peer class instead of this abstract base.
				JniObjectReference result = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				// Takes ownership of the local reference returned by JNI. This must happen before
				// FinishCreateInstance, which needs a valid Handle.
				SetHandle (result.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffImageWriterBase']/constructor[@name='TiffImageWriterBase' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register (".ctor", "(I)V", "")]
		public unsafe TiffImageWriterBase (int p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The one JNI argument is held on the stack and is valid only during this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				JniObjectReference result = _members.InstanceMethods.StartCreateInstance ("(I)V", this.GetType (), __args);
				SetHandle (result.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(I)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffImageWriterBase']/method[@name='imageDataPaddingLength' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("imageDataPaddingLength", "(I)I", "")]
		protected static unsafe int ImageDataPaddingLength (int p0)
		{
			// Key in name.signature form that the static method table resolves to the Java static
			// method.
			const string __id = "imageDataPaddingLength.(I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Runs the Java static method and returns its int result unchanged. Any Java
				// exception it throws comes back through this call.
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffImageWriterBase']/method[@name='writeImageFileHeader' and count(parameter)=1 and parameter[1][@type='org.apache.sanselan.common.BinaryOutputStream']]"
		[Register ("writeImageFileHeader", "(Lorg/apache/sanselan/common/BinaryOutputStream;)V", "GetWriteImageFileHeader_Lorg_apache_sanselan_common_BinaryOutputStream_Handler")]
		protected virtual unsafe void WriteImageFileHeader (global::Org.Apache.Sanselan.Common.BinaryOutputStream p0)
		{
			// The one-argument overload's key. Its signature must match the Register attribute.
			const string __id = "writeImageFileHeader.(Lorg/apache/sanselan/common/BinaryOutputStream;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null stream is passed to Java as a null reference rather than causing a
				// failure here.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// A virtual call, so a Java subclass override runs. For a managed subclass, the
				// runtime may route it back through the n_ handler.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps p0 alive until the JNI call returns, so its Java reference cannot be
				// released by finalization in the middle of the call.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffImageWriterBase']/method[@name='writeImageFileHeader' and count(parameter)=2 and parameter[1][@type='org.apache.sanselan.common.BinaryOutputStream'] and parameter[2][@type='int']]"
		[Register ("writeImageFileHeader", "(Lorg/apache/sanselan/common/BinaryOutputStream;I)V", "GetWriteImageFileHeader_Lorg_apache_sanselan_common_BinaryOutputStream_IHandler")]
		protected virtual unsafe void WriteImageFileHeader (global::Org.Apache.Sanselan.Common.BinaryOutputStream p0, int p1)
		{
			const string __id = "writeImageFileHeader.(Lorg/apache/sanselan/common/BinaryOutputStream;I)V";
			try {
				// Two slots, stream then int, in the order of the JNI signature
				// (Lorg/apache/sanselan/common/BinaryOutputStream;I)V.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Same lifetime guard as the one-argument overload. The int needs none.
				GC.KeepAlive (p0);
			}
		}

	}
}
