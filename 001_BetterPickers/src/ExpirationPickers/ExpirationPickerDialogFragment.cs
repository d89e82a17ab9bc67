/*
 * Wraps a Java dialog fragment class so managed code can create it, either through its
 * constructors or through the static `NewInstance` factory, and hand it a Java `Vector` of
 * handlers. Calls go out through JNI using a class handle and method IDs that are looked up on
 * first use and cached in static fields. Calls from Java come back into managed code through
 * delegates returned by the `Get...Handler` methods, which route to the `n_` methods and then to
 * the virtual managed member, so managed overrides run. The nested interface and its invoker let a
 * Java object implementing the three-int callback be called as a managed interface.
 */
using System;
using Android.Runtime;

namespace BetterPickers.ExpirationPickers {
	
// Metadata.xml XPath class reference: path="/api/package[@name='com.zennovia.betterpickers.expirationpicker']/class[@name='ExpirationPickerDialogFragment']"
[global::Android.Runtime.Register ("com/zennovia/betterpickers/expirationpicker/ExpirationPickerDialogFragment", DoNotGenerateAcw=true)]
public class ExpirationPickerDialogFragment : global::AndroidX.Fragment.App.DialogFragment {
	
	/// <summary>
	/// Holds the Java class handle; it starts as zero and is filled in by `JNIEnv.FindClass`
	/// through the `ref` argument the first time `class_ref` is read.
	/// </summary>
	internal static global::System.IntPtr java_class_handle;

	/// <summary>
	/// Every JNI lookup in this class goes through this property, so the class is resolved once and
	/// reused after that.
	/// </summary>
	internal static global::System.IntPtr class_ref {
		get {
			return JNIEnv.FindClass ("com/zennovia/betterpickers/expirationpicker/ExpirationPickerDialogFragment", ref java_class_handle);
		}
	}

	/// <summary>
	/// Together with `ThresholdType`, this is what the call methods compare against to pick a
	/// virtual call or a nonvirtual call on this exact Java class.
	/// </summary>
	protected override global::System.IntPtr ThresholdClass {
		get { return class_ref; }
	}

	protected override global::System.Type ThresholdType {
		get { return typeof (global::BetterPickers.ExpirationPickers.ExpirationPickerDialogFragment); }
	}

	/// <summary>
	/// Used when a Java object already exists and only needs a managed wrapper; `transfer` says
	/// whether this wrapper takes over the given reference.
	/// </summary>
	protected ExpirationPickerDialogFragment (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
		: base (javaReference, transfer)
	{
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.zennovia.betterpickers.expirationpicker']/class[@name='ExpirationPickerDialogFragment']/constructor[@name='ExpirationPickerDialogFragment' and count(parameter)=0]"
	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public ExpirationPickerDialogFragment ()
		: base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
	{
		// A nonzero handle means a Java instance is already attached to this object, so creating a
		// second one is skipped.
		if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
			return;

		// For a managed subclass, the Java instance is created from the managed type, so the Java
		// side is the subclass's own Java class and calls from Java can reach its overrides.
		if (((object) this).GetType () != typeof (ExpirationPickerDialogFragment)) {
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (((object) this).GetType (), "()V"),
					JniHandleOwnership.TransferLocalRef);
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			return;
		}

		// For this exact class, the no-argument constructor ID is resolved once and then reused by
		// every later instance.
		if (id_ctor == IntPtr.Zero)
			id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
		SetHandle (
				global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
				JniHandleOwnership.TransferLocalRef);
		// `SetHandle` runs between the start and finish steps, so this managed object is already
		// tied to the Java instance when construction completes.
		JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor);
	}

	/// <summary>
	/// Shared by all instances; zero means not yet looked up.
	/// </summary>
	static IntPtr id_ctor;

	// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.expirationpicker']/class[@name='ExpirationPickerDialogFragment']/method[@name='newInstance' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.Integer'] and parameter[4][@type='java.lang.Integer'] and parameter[5][@type='java.lang.Integer']]"
	[global::Android.Runtime.Register ("newInstance", "(IILjava/lang/Integer;Ljava/lang/Integer;Ljava/lang/Integer;)Lcom/zennovia/betterpickers/expirationpicker/ExpirationPickerDialogFragment;", "")]
	public static unsafe global::BetterPickers.ExpirationPickers.ExpirationPickerDialogFragment NewInstance (int reference, int themeResId, global::Java.Lang.Integer monthOfYear, global::Java.Lang.Integer year, global::Java.Lang.Integer minimumYear)
	{
		// The static factory's method ID is resolved on the first call only.
		if (id_newInstance_IILjava_lang_Integer_Ljava_lang_Integer_Ljava_lang_Integer_ == IntPtr.Zero)
			id_newInstance_IILjava_lang_Integer_Ljava_lang_Integer_Ljava_lang_Integer_ = JNIEnv.GetStaticMethodID (class_ref, "newInstance", "(IILjava/lang/Integer;Ljava/lang/Integer;Ljava/lang/Integer;)Lcom/zennovia/betterpickers/expirationpicker/ExpirationPickerDialogFragment;");
		// Five JNI argument slots on the stack, in the order of the Java signature: two ints, then
		// three `java.lang.Integer` objects.
		global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [5];
		__args [0] = new JValue (reference);
		__args [1] = new JValue (themeResId);
		__args [2] = new JValue (monthOfYear);
		__args [3] = new JValue (year);
		__args [4] = new JValue (minimumYear);
		// The returned local reference is handed to `GetObject` with `TransferLocalRef`, so the
		// wrapper takes ownership of it and the caller has nothing to release.
		return global::Java.Lang.Object.GetObject<global::BetterPickers.ExpirationPickers.ExpirationPickerDialogFragment> (JNIEnv.CallStaticObjectMethod  (class_ref, id_newInstance_IILjava_lang_Integer_Ljava_lang_Integer_Ljava_lang_Integer_, __args), JniHandleOwnership.TransferLocalRef);
	}

	static IntPtr id_newInstance_IILjava_lang_Integer_Ljava_lang_Integer_Ljava_lang_Integer_;

	// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.expirationpicker']/class[@name='ExpirationPickerDialogFragment']/method[@name='setExpirationPickerDialogHandlers' and count(parameter)=1 and parameter[1][@type='java.util.Vector']]"
	[global::Android.Runtime.Register ("setExpirationPickerDialogHandlers", "(Ljava/util/Vector;)V", "GetSetExpirationPickerDialogHandlers_Ljava_util_Vector_Handler")]
	public virtual unsafe void SetExpirationPickerDialogHandlers (global::Java.Util.Vector handlers)
	{
		// Only the ID used for the virtual call is cached; the nonvirtual branch below looks its
		// ID up again on each call.
		if (id_setExpirationPickerDialogHandlers_Ljava_util_Vector_ == IntPtr.Zero)
			id_setExpirationPickerDialogHandlers_Ljava_util_Vector_ = JNIEnv.GetMethodID (class_ref, "setExpirationPickerDialogHandlers", "(Ljava/util/Vector;)V");
		global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
		__args [0] = new JValue (handlers);
		// When the runtime type is exactly this class, a normal virtual Java call is made. For a
		// managed subclass the call is nonvirtual on this Java class, so calling `base` from an
		// override does not loop back into the override through Java dispatch.
		if (((object) this).GetType () == ThresholdType)
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setExpirationPickerDialogHandlers_Ljava_util_Vector_, __args);
		else
			JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setExpirationPickerDialogHandlers", "(Ljava/util/Vector;)V"), __args);
	}

	static IntPtr id_setExpirationPickerDialogHandlers_Ljava_util_Vector_;
	#pragma warning disable 0169

	/// <summary>
	/// Builds the delegate that Java's `setExpirationPickerDialogHandlers` is bound to once, then
	/// returns the cached one on later calls.
	/// </summary>
	static Delegate GetSetExpirationPickerDialogHandlers_Ljava_util_Vector_Handler ()
	{
		if (cb_setExpirationPickerDialogHandlers_Ljava_util_Vector_ == null)
			cb_setExpirationPickerDialogHandlers_Ljava_util_Vector_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetExpirationPickerDialogHandlers_Ljava_util_Vector_);
		return cb_setExpirationPickerDialogHandlers_Ljava_util_Vector_;
	}

	/// <summary>
	/// Entry point from Java. It finds the managed object for `native__this` without taking
	/// ownership of the borrowed references, then calls the virtual method so any override runs.
	/// </summary>
	static void n_SetExpirationPickerDialogHandlers_Ljava_util_Vector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_handlers)
	{
		global::BetterPickers.ExpirationPickers.ExpirationPickerDialogFragment __this = global::Java.Lang.Object.GetObject<global::BetterPickers.ExpirationPickers.ExpirationPickerDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Java.Util.Vector handlers = global::Java.Lang.Object.GetObject<global::Java.Util.Vector> (native_handlers, JniHandleOwnership.DoNotTransfer);
		__this.SetExpirationPickerDialogHandlers (handlers);
	}
#pragma warning restore 0169
	/// <summary>
	/// Cache for the delegate built above; null until the first request.
	/// </summary>
	static Delegate cb_setExpirationPickerDialogHandlers_Ljava_util_Vector_;
	
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.zennovia.betterpickers.expirationpicker']/class[@name='ExpirationPickerDialogFragment']/interface[@name='ExpirationPickerDialogHandler']"
	[global::Android.Runtime.Register ("com/zennovia/betterpickers/expirationpicker/ExpirationPickerDialogFragment$ExpirationPickerDialogHandler", "", "BetterPickers.ExpirationPickers.ExpirationPickerDialogFragment/IExpirationPickerDialogHandlerInvoker")]
	public interface IExpirationPickerDialogHandler : global::Android.Runtime.IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.expirationpicker']/class[@name='ExpirationPickerDialogFragment']/interface[@name='ExpirationPickerDialogHandler']/method[@name='onDialogExpirationSet' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("onDialogExpirationSet", "(III)V", "GetOnDialogExpirationSet_IIIHandler:BetterPickers.ExpirationPickers.ExpirationPickerDialogFragment/IExpirationPickerDialogHandlerInvoker, BetterPickers")]
		void OnDialogExpirationSet (int p0, int p1, int p2);
	}
	
	/// <summary>
	/// Wraps a Java object that implements the handler interface but has no managed class of its
	/// own, so it can be used as `IExpirationPickerDialogHandler`.
	/// </summary>
	[global::Android.Runtime.Register ("com/zennovia/betterpickers/expirationpicker/ExpirationPickerDialogFragment$ExpirationPickerDialogHandler", DoNotGenerateAcw=true)]
	internal class IExpirationPickerDialogHandlerInvoker : global::Java.Lang.Object, IExpirationPickerDialogHandler {
		/// <summary>
		/// Resolved once when the type is initialised; `Validate` checks every wrapped handle
		/// against it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/zennovia/betterpickers/expirationpicker/ExpirationPickerDialogFragment$ExpirationPickerDialogHandler");

		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object, owned by this
		/// instance and released in `Dispose`.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IExpirationPickerDialogHandlerInvoker); }
		}

		/// <summary>
		/// Returns the existing managed peer for the handle if there is one, otherwise a new
		/// wrapper, with ownership following `transfer`.
		/// </summary>
		public static global::BetterPickers.ExpirationPickers.ExpirationPickerDialogFragment.IExpirationPickerDialogHandler GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::BetterPickers.ExpirationPickers.ExpirationPickerDialogFragment.IExpirationPickerDialogHandler> (handle, transfer);
		}
		
		/// <summary>
		/// Runs before the base constructor, so a handle that does not implement the Java interface
		/// throws `InvalidCastException` naming both types, and no wrapper is built around it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
						JNIEnv.GetClassNameFromInstance (handle), "com.zennovia.betterpickers.expirationpicker.ExpirationPickerDialogFragment.ExpirationPickerDialogHandler"));
			return handle;
		}

		/// <summary>
		/// Zeroing `class_ref` after deleting it means a second `Dispose` does not delete the same
		/// global reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The class is taken from the object itself, so method lookups go to its real
		/// implementation.
		/// </summary>
		public IExpirationPickerDialogHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// `GetObjectClass` returns a local reference that would only be valid for the current
			// native call.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			// The local reference is promoted to a global one so it stays valid for the life of
			// this instance; the local one is then dropped.
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cache for the delegate that routes Java calls of `onDialogExpirationSet` into managed
		/// code.
		/// </summary>
		static Delegate cb_onDialogExpirationSet_III;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on first request and returns the same one after that.
		/// </summary>
		static Delegate GetOnDialogExpirationSet_IIIHandler ()
		{
			if (cb_onDialogExpirationSet_III == null)
				cb_onDialogExpirationSet_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int>) n_OnDialogExpirationSet_III);
			return cb_onDialogExpirationSet_III;
		}

		/// <summary>
		/// Finds the managed object behind `native__this` without taking ownership and passes the
		/// three ints through unchanged.
		/// </summary>
		static void n_OnDialogExpirationSet_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			global::BetterPickers.ExpirationPickers.ExpirationPickerDialogFragment.IExpirationPickerDialogHandler __this = global::Java.Lang.Object.GetObject<global::BetterPickers.ExpirationPickers.ExpirationPickerDialogFragment.IExpirationPickerDialogHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDialogExpirationSet (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Kept per instance rather than static because it is looked up on this instance's own
		/// `class_ref`, which can differ between wrapped objects.
		/// </summary>
		IntPtr id_onDialogExpirationSet_III;
		/// <summary>
		/// Forwards the three ints in order to the Java object's `onDialogExpirationSet` as a
		/// virtual call.
		/// </summary>
		public unsafe void OnDialogExpirationSet (int p0, int p1, int p2)
		{
			if (id_onDialogExpirationSet_III == IntPtr.Zero)
				id_onDialogExpirationSet_III = JNIEnv.GetMethodID (class_ref, "onDialogExpirationSet", "(III)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onDialogExpirationSet_III, __args);
		}

	}
	
}
}
