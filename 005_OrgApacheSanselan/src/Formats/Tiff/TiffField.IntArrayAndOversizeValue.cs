/*
 * Exposes three Java methods of a TIFF field to managed code: reading its values as an int array,
 * getting the element that describes an oversize value, and setting the oversize value's bytes.
 * Outgoing calls go through the shared static _members table and are identified by a JNI
 * name-and-signature string. The handler factories create a delegate once so Java can reach
 * managed overrides, and the native entry points wrap the Java object and forward to the virtual
 * method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Sanselan.Formats.Tiff
{
	/// <java-name>
	/// org/apache/sanselan/formats/tiff/TiffField
	/// </java-name>
	public partial class TiffField : global::Java.Lang.Object {

		[global::Android.Runtime.Register ("getIntArrayValue", "()[I", "GetGetIntArrayValueHandler")]
		public unsafe virtual int[] GetIntArrayValue ()
		{
			// The id must match the Java method name and signature exactly, or the method lookup
			// fails at call time.
			const string __id = "getIntArrayValue.()[I";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the conversion copy the Java int array into a managed
				// int[] and release the local reference.
				return (int[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (int));
			} finally {
			}
		}

		[global::Android.Runtime.Register ("getOversizeValueElement", "()Lorg/apache/sanselan/formats/tiff/TiffElement;", "GetGetOversizeValueElementHandler")]
		public unsafe virtual global::Org.Apache.Sanselan.Formats.Tiff.TiffElement GetOversizeValueElement ()
		{
			const string __id = "getOversizeValueElement.()Lorg/apache/sanselan/formats/tiff/TiffElement;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned local reference is handed over to the TiffElement wrapper.
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffElement> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
#pragma warning disable 0169
		static global::System.Delegate GetGetOversizeValueElementHandler ()
		{
			// The delegate is created once and cached, so each later request returns the same
			// instance.
			if (cb_getOversizeValueElement == null) {
				cb_getOversizeValueElement = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOversizeValueElement);
			}
			return cb_getOversizeValueElement;
		}

		static global::System.IntPtr n_GetOversizeValueElement (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			// DoNotTransfer is used because the JNI caller still owns the reference to this.
			var __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffField> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetOversizeValueElement ());
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setOversizeValue", "([B)V", "GetSetOversizeValue_arrayBHandler")]
		public unsafe virtual void SetOversizeValue (byte[] p0)
		{
			const string __id = "setOversizeValue.([B)V";
			// p0 is copied into a new Java byte array for the call.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Java-side writes to the array are copied back into p0, then the local reference
				// is freed.
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
				// KeepAlive keeps p0 reachable until the call and copy-back finish.
				global::System.GC.KeepAlive (p0);
			}
		}
#pragma warning disable 0169
		static global::System.Delegate GetSetOversizeValue_arrayBHandler ()
		{
			if (cb_setOversizeValue_arrayB == null) {
				cb_setOversizeValue_arrayB = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOversizeValue_arrayB);
			}
			return cb_setOversizeValue_arrayB;
		}

		static void n_SetOversizeValue_arrayB (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffField> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// After the override runs, any changes to p0 are copied back so the Java caller sees
			// them.
			byte[] p0 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetOversizeValue (p0);
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// One table is shared by all instances of TiffField.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/formats/tiff/TiffField", typeof (TiffField));
	}
}
