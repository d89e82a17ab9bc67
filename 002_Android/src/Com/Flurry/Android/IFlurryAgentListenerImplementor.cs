/*
 * Java-side listener object that turns each onSessionStarted callback into a call of the C#
 * Handler delegate, passing the sender given at construction and an empty EventArgs.
 */
using System;
using Android.Runtime;

namespace Com.Flurry.Android {
	[global::Android.Runtime.Register ("mono/com/flurry/android/FlurryAgentListenerImplementor")]
	internal sealed class IFlurryAgentListenerImplementor : global::Java.Lang.Object, global::Com.Flurry.Android.IFlurryAgentListener {
		object sender;

		public IFlurryAgentListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/flurry/android/FlurryAgentListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public System.EventHandler Handler;

		public void OnSessionStarted ()
		{
			// Copying Handler first stops a concurrent unsubscribe from nulling it between the
			// check and the call.
			var __h = Handler;
			if (__h != null)
				__h (sender, new System.EventArgs ());
		}

		internal static bool __IsEmpty (IFlurryAgentListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
