/*
 * Exposes the Java class org/apache/sanselan/formats/tiff/TiffContents to managed code through
 * JNI. Its two fields, directories and header, are read and written directly as properties.
 * Elements, Dissect and FindField call virtual Java methods. Each n_ callback takes a call coming
 * from Java, resolves the managed peer and forwards to the matching virtual member, so managed
 * overrides are honoured. The constructor takes a header and a list and hands both to the Java
 * constructor. Every Java reference created along the way is freed in a finally block, and each
 * managed argument is kept alive until its call returns.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Org.Apache.Sanselan.Formats.Tiff {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='TiffContents']"
	[global::Android.Runtime.Register ("org/apache/sanselan/formats/tiff/TiffContents", DoNotGenerateAcw=true)]
	public class TiffContents : global::Java.Lang.Object {
		/// <summary>
		/// Shared lookup table for this class's fields and methods, keyed by name and JNI
		/// signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/formats/tiff/TiffContents", typeof (TiffContents));

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='TiffContents']/field[@name='directories']"
		[Register ("directories")]
		public global::System.Collections.IList Directories {
			get {
				// Reads the Java ArrayList field directly, without calling a getter.
				global::Java.Interop.JniObjectReference __result = _members.InstanceFields.GetObjectValue ("directories.Ljava/util/ArrayList;", this);
				// Each read wraps the returned Java list, which takes ownership of the local
				// reference. The result is a view of the Java list, not a detached copy.
				return global::Android.Runtime.JavaList.FromJniHandle (
					__result.Handle,
					global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Converts the managed list into a local Java list reference, which is stored in
				// the field and then released in the finally block.
				IntPtr local_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("directories.Ljava/util/ArrayList;", this, new JniObjectReference (local_value));
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='TiffContents']/field[@name='header']"
		[Register ("header")]
		public global::Org.Apache.Sanselan.Formats.Tiff.TiffHeader Header {
			get {
				// Reads the header field and returns its managed peer; the wrapper takes over the
				// local reference.
				global::Java.Interop.JniObjectReference __result = _members.InstanceFields.GetObjectValue ("header.Lorg/apache/sanselan/formats/tiff/TiffHeader;", this);
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffHeader> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// A local reference is needed for the field write. It is deleted afterwards
				// whether or not the write succeeds.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("header.Lorg/apache/sanselan/formats/tiff/TiffHeader;", this, new JniObjectReference (local_value));
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}
		internal static unsafe IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		protected TiffContents (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='TiffContents']/constructor[@name='TiffContents' and count(parameter)=2 and parameter[1][@type='org.apache.sanselan.formats.tiff.TiffHeader'] and parameter[2][@type='java.util.ArrayList']]"
		[Register (".ctor", "(Lorg/apache/sanselan/formats/tiff/TiffHeader;Ljava/util/ArrayList;)V", "")]
		public unsafe TiffContents (global::Org.Apache.Sanselan.Formats.Tiff.TiffHeader p0, global::System.Collections.IList p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already bound means the Java object exists, so Java construction is
			// skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Turns p1 into a local Java list reference for the ArrayList parameter of the Java
			// constructor.
			IntPtr native_p1 = global::Android.Runtime.JavaList.ToLocalJniHandle (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null header is passed to Java as a zero handle, that is, Java null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/apache/sanselan/formats/tiff/TiffHeader;Ljava/util/ArrayList;)V", GetType (), __args);
				// Ownership of the new reference passes to this wrapper before
				// FinishCreateInstance completes construction.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/apache/sanselan/formats/tiff/TiffHeader;Ljava/util/ArrayList;)V", this, __args);
			} finally {
				// Frees only the temporary list reference. The KeepAlive calls keep p0 and p1
				// reachable until the Java call has used their handles.
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		static Delegate cb_getElements;
#pragma warning disable 0169
		static Delegate GetGetElementsHandler ()
		{
			// The marshalling delegate is created once and cached for reuse.
			if (cb_getElements == null)
				cb_getElements = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetElements);
			return cb_getElements;
		}

		static IntPtr n_GetElements (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Apache.Sanselan.Formats.Tiff.TiffContents __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffContents> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed Elements list back into a local Java list reference, which
			// becomes the return value to Java.
			return global::Android.Runtime.JavaList.ToLocalJniHandle (__this.Elements);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='TiffContents']/method[@name='getElements' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.IList Elements {
			[Register ("getElements", "()Ljava/util/ArrayList;", "GetGetElementsHandler")]
			get {
				const string __id = "getElements.()Ljava/util/ArrayList;";
			
				// No arguments are passed, so a null argument array is used. The returned list
				// reference is then wrapped with ownership taken.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_dissect_Z;
#pragma warning disable 0169
		static Delegate GetDissect_ZHandler ()
		{
			// Lazily creates and caches the delegate that routes Java dissect calls into managed
			// code.
			if (cb_dissect_Z == null)
				cb_dissect_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_Dissect_Z);
			return cb_dissect_Z;
		}

		static void n_Dissect_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// Resolves the managed peer without taking ownership of the Java reference, then calls
			// the virtual Dissect, so a managed override runs.
			global::Org.Apache.Sanselan.Formats.Tiff.TiffContents __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffContents> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Dissect (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='TiffContents']/method[@name='dissect' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("dissect", "(Z)V", "GetDissect_ZHandler")]
		public virtual unsafe void Dissect (bool p0)
		{
			const string __id = "dissect.(Z)V";
		
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The bool is packed as the single JNI argument for the (Z)V signature.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_findField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_;
#pragma warning disable 0169
		static Delegate GetFindField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_Handler ()
		{
			// The delegate is built on first use and cached for later registrations.
			if (cb_findField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_ == null)
				cb_findField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_FindField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_);
			return cb_findField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_;
		}

		static IntPtr n_FindField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Apache.Sanselan.Formats.Tiff.TiffContents __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffContents> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming TagInfo reference without taking ownership, since that reference
			// belongs to the calling Java frame.
			global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo p0 = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed result goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.FindField (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='TiffContents']/method[@name='findField' and count(parameter)=1 and parameter[1][@type='org.apache.sanselan.formats.tiff.constants.TagInfo']]"
		[Register ("findField", "(Lorg/apache/sanselan/formats/tiff/constants/TagInfo;)Lorg/apache/sanselan/formats/tiff/TiffField;", "GetFindField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_Handler")]
		
		
		public virtual unsafe global::Org.Apache.Sanselan.Formats.Tiff.TiffField FindField (global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null TagInfo is passed to Java as a zero handle.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("findField.(Lorg/apache/sanselan/formats/tiff/constants/TagInfo;)Lorg/apache/sanselan/formats/tiff/TiffField;", this, __args);
				// Wraps the returned TiffField reference and takes ownership of the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffField> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps p0 reachable until the Java call returns, so its handle is still valid
				// while Java uses it.
				GC.KeepAlive (p0);
			}
		}

	}
}
