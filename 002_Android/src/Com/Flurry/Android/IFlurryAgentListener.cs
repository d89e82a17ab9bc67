/*
 * Bridges a Java session-started listener interface to C#. The interface's Register attribute
 * names the invoker type and the handler getter. When Java calls onSessionStarted on a C#
 * implementation, the runtime uses the delegate from GetOnSessionStartedHandler, which finds the
 * managed peer and calls its OnSessionStarted. The invoker wraps a Java object that implements the
 * interface, so a C# call to OnSessionStarted is forwarded through JNI to the Java method.
 */
using System;
using Android.Runtime;

namespace Com.Flurry.Android
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.flurry.android']/interface[@name='FlurryAgentListener']"
	[Register ("com/flurry/android/FlurryAgentListener", "", "Com.Flurry.Android.IFlurryAgentListenerInvoker")]
	public partial interface IFlurryAgentListener : IJavaObject, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/interface[@name='FlurryAgentListener']/method[@name='onSessionStarted' and count(parameter)=0]"
		[Register ("onSessionStarted", "()V", "GetOnSessionStartedHandler:Com.Flurry.Android.IFlurryAgentListenerInvoker, Android")]
		void OnSessionStarted ();
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.flurry.android']/interface[@name='FlurryAgentListener']"
	[Register ("com/flurry/android/FlurryAgentListener", DoNotGenerateAcw=true)]
	internal class IFlurryAgentListenerInvoker : global::Java.Lang.Object, global::Com.Flurry.Android.IFlurryAgentListener {
		/// <summary>
		/// Caches JNI type data for the Java interface; java_class_ref, JniPeerMembers and
		/// ThresholdType all read from it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/flurry/android/FlurryAgentListener", typeof (IFlurryAgentListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, not to the interface; it is
		/// created in the constructor, released in Dispose, and used to look up method IDs.
		/// </summary>
		IntPtr class_ref;

		public static global::Com.Flurry.Android.IFlurryAgentListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Flurry.Android.IFlurryAgentListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects any handle whose object does not implement the interface before the base
			// constructor takes ownership of it.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.flurry.android.FlurryAgentListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IFlurryAgentListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, so it is promoted to a global one that
			// stays valid across calls, and the local one is then deleted.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onSessionStarted;
#pragma warning disable 0169
		static Delegate GetOnSessionStartedHandler ()
		{
			// The delegate is created once and reused for every registration.
			if (cb_onSessionStarted == null)
				cb_onSessionStarted = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnSessionStarted);
			return cb_onSessionStarted;
		}

		static void n_OnSessionStarted (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Flurry.Android.IFlurryAgentListener __this = global::Java.Lang.Object.GetObject<global::Com.Flurry.Android.IFlurryAgentListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnSessionStarted ();
		}
#pragma warning restore 0169

			IntPtr id_onSessionStarted;
		public void OnSessionStarted ()
		{
			// The method ID is looked up on the first call and cached for this instance.
			if (id_onSessionStarted == IntPtr.Zero)
				id_onSessionStarted = JNIEnv.GetMethodID (class_ref, "onSessionStarted", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onSessionStarted);
		}

	}
}
