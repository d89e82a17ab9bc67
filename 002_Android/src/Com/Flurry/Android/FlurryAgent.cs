/*
 * Binds the Flurry analytics agent for managed code. The nested Builder creates a Java builder,
 * chains configuration calls and finishes with Build, while static methods log events and set the
 * user id. Both classes keep a JniPeerMembers table, which resolves each Java member from a
 * "name.signature" id string and caches it. Strings and maps become local Java references before
 * each call and are deleted in a finally block, so they are released whether the Java call returns
 * or throws.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Flurry.Android {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryAgent']"
	[global::Android.Runtime.Register ("com/flurry/android/FlurryAgent", DoNotGenerateAcw=true)]
	public sealed partial class FlurryAgent : global::Java.Lang.Object {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryAgent.Builder']"
		[global::Android.Runtime.Register ("com/flurry/android/FlurryAgent$Builder", DoNotGenerateAcw=true)]
		public sealed partial class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Keyed to the Java builder class name and this managed type; every Builder member
			/// below resolves through it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/flurry/android/FlurryAgent$Builder", typeof (Builder));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				// Taken from the class reference held by the members table rather than from a
				// separate FindClass lookup.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so code outside this assembly creates builders only through the public
			/// parameterless constructor.
			/// </summary>
			internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryAgent.Builder']/constructor[@name='FlurryAgent.Builder' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Builder ()
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// JNI signature of the Java constructor that takes no arguments.
				const string __id = "()V";

				// A handle that is already set means a Java object is already attached to this
				// peer, so no second one is created.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// StartCreateInstance yields the new Java object; SetHandle binds its local
				// reference to this peer between the start step and FinishCreateInstance.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			}

			/// <summary>
			/// Shared body of the With methods: it invokes the Java method named by __id
			/// non-virtually and wraps the returned builder, taking ownership of its local
			/// reference.
			/// </summary>
			unsafe Builder With (string __id, JniArgumentValue* __args)
			{
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Flurry.Android.FlurryAgent.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryAgent.Builder']/method[@name='withCaptureUncaughtExceptions' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("withCaptureUncaughtExceptions", "(Z)Lcom/flurry/android/FlurryAgent$Builder;", "")]
			public unsafe global::Com.Flurry.Android.FlurryAgent.Builder WithCaptureUncaughtExceptions (bool captureExceptions)
			{
				// The bool crosses as the JNI boolean that the (Z) signature expects.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (captureExceptions);
				return With ("withCaptureUncaughtExceptions.(Z)Lcom/flurry/android/FlurryAgent$Builder;", __args);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryAgent.Builder']/method[@name='withDataSaleOptOut' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("withDataSaleOptOut", "(Z)Lcom/flurry/android/FlurryAgent$Builder;", "")]
			public unsafe global::Com.Flurry.Android.FlurryAgent.Builder WithDataSaleOptOut (bool isOptOut)
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (isOptOut);
				return With ("withDataSaleOptOut.(Z)Lcom/flurry/android/FlurryAgent$Builder;", __args);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryAgent.Builder']/method[@name='withIncludeBackgroundSessionsInMetrics' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("withIncludeBackgroundSessionsInMetrics", "(Z)Lcom/flurry/android/FlurryAgent$Builder;", "")]
			public unsafe global::Com.Flurry.Android.FlurryAgent.Builder WithIncludeBackgroundSessionsInMetrics (bool includeBackgroundSessionsInMetrics)
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (includeBackgroundSessionsInMetrics);
				return With ("withIncludeBackgroundSessionsInMetrics.(Z)Lcom/flurry/android/FlurryAgent$Builder;", __args);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryAgent.Builder']/method[@name='withPerformanceMetrics' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("withPerformanceMetrics", "(I)Lcom/flurry/android/FlurryAgent$Builder;", "")]
			public unsafe global::Com.Flurry.Android.FlurryAgent.Builder WithPerformanceMetrics (int performanceMetrics)
			{
				// For example, FlurryPerformance.All is passed here unchanged as the int -1.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (performanceMetrics);
				return With ("withPerformanceMetrics.(I)Lcom/flurry/android/FlurryAgent$Builder;", __args);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryAgent.Builder']/method[@name='build' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
			[Register ("build", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
			public unsafe void Build (global::Android.Content.Context context, string apiKey)
			{
				// build takes a Context and a String and returns nothing, unlike the With methods,
				// so it calls InvokeNonvirtualVoidMethod and returns void.
				const string __id = "build.(Landroid/content/Context;Ljava/lang/String;)V";
				IntPtr native_apiKey = JNIEnv.NewString (apiKey);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// A null context is sent as a zero handle instead of reading Handle from it.
					__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					__args [1] = new JniArgumentValue (native_apiKey);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Freed even when the call throws; the string is needed only for the duration
					// of the call.
					JNIEnv.DeleteLocalRef (native_apiKey);
					// Keeps the context wrapper reachable until the Java call returns, so its
					// handle stays valid throughout.
					global::System.GC.KeepAlive (context);
				}
			}
		}

		/// <summary>
		/// A separate members table for the outer class, used by its static methods.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/flurry/android/FlurryAgent", typeof (FlurryAgent));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal FlurryAgent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryAgent']/method[@name='logEvent' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("logEvent", "(Ljava/lang/String;)V", "")]
		public static unsafe void LogEvent (string eventId)
		{
			// Static methods go through StaticMethods, so they need no instance handle.
			const string __id = "logEvent.(Ljava/lang/String;)V";
			IntPtr native_eventId = JNIEnv.NewString (eventId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_eventId);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_eventId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryAgent']/method[@name='logEvent' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("logEvent", "(Ljava/lang/String;Ljava/util/Map;)V", "")]
		public static unsafe void LogEvent (string eventId, global::System.Collections.Generic.IDictionary<string, string> parameters)
		{
			const string __id = "logEvent.(Ljava/lang/String;Ljava/util/Map;)V";
			IntPtr native_eventId = JNIEnv.NewString (eventId);
			// Converts the dictionary to a local Java Map reference for the call; the finally
			// block deletes it together with the event id string.
			IntPtr native_parameters = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (parameters);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_eventId);
				__args [1] = new JniArgumentValue (native_parameters);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_eventId);
				JNIEnv.DeleteLocalRef (native_parameters);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryAgent']/method[@name='setUserId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setUserId", "(Ljava/lang/String;)V", "")]
		public static unsafe void SetUserId (string userId)
		{
			// Same convert, call, delete sequence as the single-argument LogEvent.
			const string __id = "setUserId.(Ljava/lang/String;)V";
			IntPtr native_userId = JNIEnv.NewString (userId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_userId);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_userId);
			}
		}
	}
}
