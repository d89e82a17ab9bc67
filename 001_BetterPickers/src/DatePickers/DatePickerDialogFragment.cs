/*
 * Lets .NET code create and drive a Java date-picker dialog fragment, and lets Java and .NET call
 * each other's date-set callbacks, all through JNI. The Java class handle is looked up on first
 * use and cached. The constructor, NewInstance and SetDatePickerDialogHandlers each look up their
 * method ID once and cache it in a static field. Each then packs its arguments into a
 * stack-allocated JValue array and calls into Java. In the other direction, Java reaches managed
 * overrides through the n_ callbacks. The nested invoker wraps Java objects that implement the
 * handler interface so that OnDialogDateSet calls go back to Java.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;
using Java.Lang;
using Java.Util;
namespace BetterPickers.DatePickers
{
	[global::Android.Runtime.Register ("com/zennovia/betterpickers/datepicker/DatePickerDialogFragment", DoNotGenerateAcw=true)]
	public class DatePickerDialogFragment : global::AndroidX.Fragment.App.DialogFragment {
		/// <summary>
		/// Holds the Java class reference; it stays zero until the first read of class_ref, where
		/// FindClass fills it through the ref argument.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/zennovia/betterpickers/datepicker/DatePickerDialogFragment", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, lets SetDatePickerDialogHandlers choose between a virtual
		/// and a nonvirtual Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DatePickerDialogFragment); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether the wrapper takes over the given
		/// JNI reference.
		/// </summary>
		protected DatePickerDialogFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public unsafe DatePickerDialogFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set here means the Java peer exists, so creating a second Java
			// instance is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java instance is built from the subclass's own Java
				// type, so that its overrides can be reached from Java rather than only this
				// class's methods.
				if (GetType () != typeof (DatePickerDialogFragment)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// A zero ID means the constructor lookup has not run yet; once set, it is reused
				// by every later construction.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_newInstance_IILjava_lang_Integer_Ljava_lang_Integer_Ljava_lang_Integer_;
		[Register ("newInstance", "(IILjava/lang/Integer;Ljava/lang/Integer;Ljava/lang/Integer;)Lcom/zennovia/betterpickers/datepicker/DatePickerDialogFragment;", "")]
		public static unsafe global::BetterPickers.DatePickers.DatePickerDialogFragment NewInstance (int reference, int themeResId, global::Java.Lang.Integer monthOfYear, global::Java.Lang.Integer dayOfMonth, global::Java.Lang.Integer year)
		{
			if (id_newInstance_IILjava_lang_Integer_Ljava_lang_Integer_Ljava_lang_Integer_ == IntPtr.Zero)
				id_newInstance_IILjava_lang_Integer_Ljava_lang_Integer_Ljava_lang_Integer_ = JNIEnv.GetStaticMethodID (class_ref, "newInstance", "(IILjava/lang/Integer;Ljava/lang/Integer;Ljava/lang/Integer;)Lcom/zennovia/betterpickers/datepicker/DatePickerDialogFragment;");
			try {
				// The five slots follow the Java signature in order: two ints, then three Integer
				// objects.
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (reference);
				__args [1] = new JValue (themeResId);
				__args [2] = new JValue (monthOfYear);
				__args [3] = new JValue (dayOfMonth);
				__args [4] = new JValue (year);
				// TransferLocalRef hands ownership of the returned local reference to the managed
				// wrapper.
				global::BetterPickers.DatePickers.DatePickerDialogFragment __ret = global::Java.Lang.Object.GetObject<global::BetterPickers.DatePickers.DatePickerDialogFragment> (JNIEnv.CallStaticObjectMethod  (class_ref, id_newInstance_IILjava_lang_Integer_Ljava_lang_Integer_Ljava_lang_Integer_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate cb_setDatePickerDialogHandlers_Ljava_util_Vector_;
#pragma warning restore 0169

		static IntPtr id_setDatePickerDialogHandlers_Ljava_util_Vector_;
		/// <summary>
		/// Entry point when Java calls setDatePickerDialogHandlers on a managed object. Both
		/// wrappers use DoNotTransfer because Java still owns the references, and the call goes
		/// through the virtual method so that a subclass override runs.
		/// </summary>
		static void n_SetDatePickerDialogHandlers_Ljava_util_Vector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_handlers)
		{
			global::BetterPickers.DatePickers.DatePickerDialogFragment __this = global::Java.Lang.Object.GetObject<global::BetterPickers.DatePickers.DatePickerDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.Vector handlers = global::Java.Lang.Object.GetObject<global::Java.Util.Vector> (native_handlers, JniHandleOwnership.DoNotTransfer);
			__this.SetDatePickerDialogHandlers (handlers);
		}

		/// <summary>
		/// Builds the callback delegate on first request; the Register attribute names this method
		/// so the runtime can find it.
		/// </summary>
		static Delegate GetSetDatePickerDialogHandlers_Ljava_util_Vector_Handler ()
		{
			if (cb_setDatePickerDialogHandlers_Ljava_util_Vector_ == null)
				cb_setDatePickerDialogHandlers_Ljava_util_Vector_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDatePickerDialogHandlers_Ljava_util_Vector_);
			return cb_setDatePickerDialogHandlers_Ljava_util_Vector_;
		}

		[Register ("setDatePickerDialogHandlers", "(Ljava/util/Vector;)V", "GetSetDatePickerDialogHandlers_Ljava_util_Vector_Handler")]
		public virtual unsafe void SetDatePickerDialogHandlers (global::Java.Util.Vector handlers)
		{
			if (id_setDatePickerDialogHandlers_Ljava_util_Vector_ == IntPtr.Zero)
				id_setDatePickerDialogHandlers_Ljava_util_Vector_ = JNIEnv.GetMethodID (class_ref, "setDatePickerDialogHandlers", "(Ljava/util/Vector;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (handlers);
				// For this exact type, an ordinary virtual call is made. For a subclass, the call
				// is nonvirtual to this class's Java method, so that an override calling base does
				// not dispatch back into itself.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setDatePickerDialogHandlers_Ljava_util_Vector_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDatePickerDialogHandlers", "(Ljava/util/Vector;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Wraps a Java handler object that has no managed implementation, so it can be used
		/// through IDatePickerDialogHandler.
		/// </summary>
		[global::Android.Runtime.Register ("com/zennovia/betterpickers/datepicker/DatePickerDialogFragment$DatePickerDialogHandler", DoNotGenerateAcw=true)]
		internal class IDatePickerDialogHandlerInvoker : global::Java.Lang.Object, global::BetterPickers.DatePickers.DatePickerDialogFragment.IDatePickerDialogHandler {
			/// <summary>
			/// Global reference to the wrapped object's own class; Dispose releases it.
			/// </summary>
			IntPtr class_ref;

			public static global::BetterPickers.DatePickers.DatePickerDialogFragment.IDatePickerDialogHandler GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::BetterPickers.DatePickers.DatePickerDialogFragment.IDatePickerDialogHandler> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Runs before the base constructor, so a handle of the wrong Java type throws
				// InvalidCastException instead of being wrapped.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.zennovia.betterpickers.datepicker.DatePickerDialogFragment.DatePickerDialogHandler"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Zeroing after the delete keeps a repeated Dispose from deleting the same global
				// reference twice.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IDatePickerDialogHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The local class reference is promoted to a global one so it outlives the current
				// JNI frame, and the local one is freed at once.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onDialogDateSet_IIII;
#pragma warning disable 0169
			static Delegate GetOnDialogDateSet_IIIIHandler ()
			{
				if (cb_onDialogDateSet_IIII == null)
					cb_onDialogDateSet_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int>) n_OnDialogDateSet_IIII);
				return cb_onDialogDateSet_IIII;
			}

			/// <summary>
			/// Invoked from Java on a managed handler; it resolves the managed object without
			/// taking ownership and passes the four ints on unchanged.
			/// </summary>
			static void n_OnDialogDateSet_IIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3)
			{
				global::BetterPickers.DatePickers.DatePickerDialogFragment.IDatePickerDialogHandler __this = global::Java.Lang.Object.GetObject<global::BetterPickers.DatePickers.DatePickerDialogFragment.IDatePickerDialogHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnDialogDateSet (p0, p1, p2, p3);
			}
#pragma warning restore 0169

			/// <summary>
			/// This ID is cached per instance, not statically, because it is looked up on each
			/// wrapped object's own class.
			/// </summary>
			IntPtr id_onDialogDateSet_IIII;
			public unsafe void OnDialogDateSet (int p0, int p1, int p2, int p3)
			{
				if (id_onDialogDateSet_IIII == IntPtr.Zero)
					id_onDialogDateSet_IIII = JNIEnv.GetMethodID (class_ref, "onDialogDateSet", "(IIII)V");
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				JNIEnv.CallVoidMethod (Handle, id_onDialogDateSet_IIII, __args);
			}

			/// <summary>
			/// Resolved once when the type is initialized; only Validate uses it.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/zennovia/betterpickers/datepicker/DatePickerDialogFragment$DatePickerDialogHandler");

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IDatePickerDialogHandlerInvoker); }
			}

		}

		/// <summary>
		/// The Register attribute names the invoker type, so Java handler objects are wrapped in
		/// IDatePickerDialogHandlerInvoker when seen from .NET.
		/// </summary>
		[global::Android.Runtime.Register ("com/zennovia/betterpickers/datepicker/DatePickerDialogFragment$DatePickerDialogHandler", "", "BetterPickers.DatePickers.DatePickerDialogFragment/IDatePickerDialogHandlerInvoker")]
		public interface IDatePickerDialogHandler : IJavaObject {

			/// <summary>
			/// Java passes the four int arguments through to this method as they are.
			/// </summary>
			[global::Android.Runtime.Register ("onDialogDateSet", "(IIII)V", "GetOnDialogDateSet_IIIIHandler:BetterPickers.DatePickers.DatePickerDialogFragment/IDatePickerDialogHandlerInvoker, BetterPickers")]
			void OnDialogDateSet (int p0, int p1, int p2, int p3);

		}

	}
}
