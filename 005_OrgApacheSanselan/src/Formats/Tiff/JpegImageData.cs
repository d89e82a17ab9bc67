/*
 * Wraps the Java class org/apache/sanselan/formats/tiff/JpegImageData so managed code can use it
 * through JNI. The constructor creates the Java object from two ints and a byte array.
 * GetElementDescription forwards to the Java method. n_GetElementDescription_Z routes Java calls
 * of getElementDescription to the managed override. All member lookups go through the shared
 * _members table.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Org.Apache.Sanselan.Formats.Tiff {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='JpegImageData']"
	[global::Android.Runtime.Register ("org/apache/sanselan/formats/tiff/JpegImageData", DoNotGenerateAcw=true)]
	public class JpegImageData : global::Org.Apache.Sanselan.Formats.Tiff.TiffElement.DataElement {
		/// <summary>
		/// Resolves Java members of this class by name and JNI signature; the constructor, the
		/// method call and the class handle properties all rely on it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/formats/tiff/JpegImageData", typeof (JpegImageData));
		static Delegate cb_getElementDescription_Z;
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
		protected JpegImageData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='JpegImageData']/constructor[@name='JpegImageData' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
		[Register (".ctor", "(II[B)V", "")]
		public unsafe JpegImageData (int p0, int p1, byte[] p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already bound means the Java object already exists, so Java
			// construction is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Copies p2 into a new Java byte array, which is passed to the Java constructor as its
			// third argument.
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				var __r = _members.InstanceMethods.StartCreateInstance ("(II[B)V", GetType (), __args);
				// The wrapper takes ownership of the new local reference before
				// FinishCreateInstance runs, so the Java object is bound to this instance during
				// construction.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(II[B)V", this, __args);
			} finally {
				if (p2 != null) {
					// Copies the Java array back into p2, so writes made by the Java constructor
					// show up in the caller's array, then frees the local reference; a null p2
					// skips both steps.
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}

				GC.KeepAlive (p2);
			}
		}

		static Delegate GetGetElementDescription_ZHandler ()
		{
			// The delegate is created on the first request and cached, so later registrations
			// reuse the same instance.
			if (cb_getElementDescription_Z == null)
				cb_getElementDescription_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_GetElementDescription_Z);
			return cb_getElementDescription_Z;
		}

		static IntPtr n_GetElementDescription_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// Looks up the managed peer for the Java receiver without taking ownership of its
			// reference, then returns the virtual call's result to Java as a new Java string.
			global::Org.Apache.Sanselan.Formats.Tiff.JpegImageData __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.JpegImageData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetElementDescription (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='JpegImageData']/method[@name='getElementDescription' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("getElementDescription", "(Z)Ljava/lang/String;", "GetGetElementDescription_ZHandler")]
		
		
		public override unsafe string GetElementDescription (bool p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Calls the Java method by name and signature, then turns the returned local reference
			// into a .NET string and releases that reference.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getElementDescription.(Z)Ljava/lang/String;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
