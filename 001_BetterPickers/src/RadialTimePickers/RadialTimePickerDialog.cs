/*
 * Wraps a Java time-picker dialog fragment so .NET code can drive it through JNI. Each public
 * member looks up a Java method ID on first use and caches it in a static field, packs its
 * arguments into a stack-allocated JValue array, and calls the Java method on this object's
 * handle. When the .NET object is a subclass, the call goes non-virtually to this class's Java
 * implementation. The static n_ methods carry calls the other way, from Java into the .NET
 * members, so that overrides answer. Invoker classes wrap listener objects that exist only in
 * Java, and implementor classes let the Dismiss and TimeSet events act as Java listeners,
 * installed through SetOnDismissListener and SetOnTimeSetListener.
 */
using System;
using Android.Runtime;

namespace BetterPickers.RadialTimePickers
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialTimePickerDialog']"
	[global::Android.Runtime.Register ("com/zennovia/betterpickers/radialtimepicker/RadialTimePickerDialog", DoNotGenerateAcw=true)]
	public partial class RadialTimePickerDialog : global::AndroidX.Fragment.App.DialogFragment, global::BetterPickers.RadialTimePickers.RadialPickerLayout.IOnValueSelectedListener {
		/// <summary>
		/// Cached JNI reference to the Java class. JNIEnv.FindClass fills it through the ref
		/// argument on the first read of class_ref and returns the stored value afterwards. The new
		/// modifier hides the field of the same name inherited from the base wrapper.
		/// </summary>
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// The Java class that every cached method ID in this class is looked up against, and the
		/// class used as ThresholdClass.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/zennovia/betterpickers/radialtimepicker/RadialTimePickerDialog", ref java_class_handle);
			}
		}

		/// <summary>
		/// Holds the implementor created by the Dismiss event. It is held weakly so that add and
		/// remove can find and reuse the same implementor without this field keeping it alive by
		/// itself.
		/// </summary>
		WeakReference weak_implementor_SetOnDismissListener;
		/// <summary>
		/// Same role as the field above, for the implementor behind the TimeSet event.
		/// </summary>
		WeakReference weak_implementor_SetOnTimeSetListener;

		/// <summary>
		/// Each member compares GetType() with ThresholdType and, for a subclass, calls the Java
		/// method non-virtually on this class so that the Java side does not dispatch back into a
		/// .NET override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// A runtime type equal to this one means the object is a plain RadialTimePickerDialog, so
		/// a normal virtual JNI call is used. Any subclass takes the non-virtual branch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (RadialTimePickerDialog); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. The transfer value says
		/// whether the wrapper takes over the passed reference or leaves it with the caller.
		/// </summary>
		protected RadialTimePickerDialog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the Java no-argument constructor, looked up once and then reused by later
		/// constructions of the base type.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialTimePickerDialog']/constructor[@name='RadialTimePickerDialog' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RadialTimePickerDialog () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already bound to this wrapper, so creating
			// another Java object here would give one wrapper two Java objects.
			if (Handle != IntPtr.Zero)
				return;

			// For a .NET subclass, the Java object is created from the subclass's own registered
			// Java type, found from GetType(). Java-side calls on it can then reach the subclass's
			// overrides through the n_ callbacks.
			if (GetType () != typeof (RadialTimePickerDialog)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				// Allocation and the constructor call are split so that the handle is bound to
				// this wrapper before the Java constructor runs. Virtual calls made from that
				// constructor can then find this .NET object.
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// The exact base type is built directly from class_ref using the cached constructor ID
			// with signature ()V, meaning no arguments and a void result.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Cached delegate that Java calls for isThemeDark on a .NET subclass. The register
		/// attribute on the getter names GetIsThemeDarkHandler as the method that supplies it.
		/// </summary>
		static Delegate cb_isThemeDark;
#pragma warning disable 0169
		/// <summary>
		/// Builds the native delegate once and returns the same instance afterwards.
		/// JNINativeWrapper.CreateDelegate wraps n_IsThemeDark so that a .NET exception is not
		/// thrown straight across the JNI boundary.
		/// </summary>
		static Delegate GetIsThemeDarkHandler ()
		{
			if (cb_isThemeDark == null)
				cb_isThemeDark = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsThemeDark);
			return cb_isThemeDark;
		}

		/// <summary>
		/// Entry point from Java. It finds the .NET wrapper for native__this without taking
		/// ownership of the reference (DoNotTransfer) and reads the virtual ThemeDark property, so
		/// an override decides the result.
		/// </summary>
		static bool n_IsThemeDark (IntPtr jnienv, IntPtr native__this)
		{
			global::BetterPickers.RadialTimePickers.RadialTimePickerDialog __this = global::Java.Lang.Object.GetObject<global::BetterPickers.RadialTimePickers.RadialTimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ThemeDark;
		}
#pragma warning restore 0169

		static Delegate cb_setThemeDark_Z;
#pragma warning disable 0169
		static Delegate GetSetThemeDark_ZHandler ()
		{
			if (cb_setThemeDark_Z == null)
				cb_setThemeDark_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetThemeDark_Z);
			return cb_setThemeDark_Z;
		}

		/// <summary>
		/// Reverse path for setThemeDark. The jboolean arrives as a bool and is assigned through
		/// the virtual property setter.
		/// </summary>
		static void n_SetThemeDark_Z (IntPtr jnienv, IntPtr native__this, bool dark)
		{
			global::BetterPickers.RadialTimePickers.RadialTimePickerDialog __this = global::Java.Lang.Object.GetObject<global::BetterPickers.RadialTimePickers.RadialTimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ThemeDark = dark;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method IDs for the getter and setter of ThemeDark, zero until the first access of
		/// each.
		/// </summary>
		static IntPtr id_isThemeDark;
		static IntPtr id_setThemeDark_Z;
		/// <summary>
		/// Maps Java's isThemeDark and setThemeDark pair onto one .NET property. The descriptor ()Z
		/// means no arguments and a boolean result, and (Z)V means one boolean argument and a void
		/// result.
		/// </summary>
		public virtual unsafe bool ThemeDark {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialTimePickerDialog']/method[@name='isThemeDark' and count(parameter)=0]"
			[Register ("isThemeDark", "()Z", "GetIsThemeDarkHandler")]
			get {
				if (id_isThemeDark == IntPtr.Zero)
					id_isThemeDark = JNIEnv.GetMethodID (class_ref, "isThemeDark", "()Z");
				// In the subclass branch the method ID is looked up again on every call against
				// ThresholdClass rather than taken from the cache. The call is non-virtual, so a
				// .NET override that calls base reaches the Java code instead of looping back into
				// itself.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isThemeDark);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isThemeDark", "()Z"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialTimePickerDialog']/method[@name='setThemeDark' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setThemeDark", "(Z)V", "GetSetThemeDark_ZHandler")]
			set {
				if (id_setThemeDark_Z == IntPtr.Zero)
					id_setThemeDark_Z = JNIEnv.GetMethodID (class_ref, "setThemeDark", "(Z)V");
				// One JValue slot holds the single boolean argument. It lives on the stack only
				// for the duration of this call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setThemeDark_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setThemeDark", "(Z)V"), __args);
			}
		}

		/// <summary>
		/// Cached native delegate for initialize, supplied through the handler getter named in the
		/// register attribute of Initialize.
		/// </summary>
		static Delegate cb_initialize_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnTimeSetListener_IIZ;
#pragma warning disable 0169
		static Delegate GetInitialize_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnTimeSetListener_IIZHandler ()
		{
			if (cb_initialize_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnTimeSetListener_IIZ == null)
				cb_initialize_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnTimeSetListener_IIZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, bool>) n_Initialize_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnTimeSetListener_IIZ);
			return cb_initialize_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnTimeSetListener_IIZ;
		}

		/// <summary>
		/// Java calls this with raw handles. Both the dialog and the listener are resolved to .NET
		/// objects without taking ownership, then passed with the three plain values to the virtual
		/// Initialize.
		/// </summary>
		static void n_Initialize_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnTimeSetListener_IIZ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback, int hourOfDay, int minute, bool is24HourMode)
		{
			global::BetterPickers.RadialTimePickers.RadialTimePickerDialog __this = global::Java.Lang.Object.GetObject<global::BetterPickers.RadialTimePickers.RadialTimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// If the listener handle does not belong to a .NET object, the runtime wraps it in
			// IOnTimeSetListenerInvoker, the type named in the register attribute of the
			// interface.
			global::BetterPickers.RadialTimePickers.RadialTimePickerDialog.IOnTimeSetListener callback = global::Java.Lang.Object.GetObject<global::BetterPickers.RadialTimePickers.RadialTimePickerDialog.IOnTimeSetListener> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.Initialize (callback, hourOfDay, minute, is24HourMode);
		}
#pragma warning restore 0169

		static IntPtr id_initialize_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnTimeSetListener_IIZ;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialTimePickerDialog']/method[@name='initialize' and count(parameter)=4 and parameter[1][@type='com.zennovia.betterpickers.radialtimepicker.RadialTimePickerDialog.OnTimeSetListener'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='boolean']]"
		[Register ("initialize", "(Lcom/zennovia/betterpickers/radialtimepicker/RadialTimePickerDialog$OnTimeSetListener;IIZ)V", "GetInitialize_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnTimeSetListener_IIZHandler")]
		public virtual unsafe void Initialize (global::BetterPickers.RadialTimePickers.RadialTimePickerDialog.IOnTimeSetListener callback, int hourOfDay, int minute, bool is24HourMode)
		{
			// The Java descriptor (L…OnTimeSetListener;IIZ)V expects a listener, two ints and a
			// boolean in that order, so the JValue slots must be filled in the same order. For
			// example, Initialize(listener, 13, 5, true) gives args[0]=listener, args[1]=13,
			// args[2]=5 and args[3]=true.
			if (id_initialize_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnTimeSetListener_IIZ == IntPtr.Zero)
				id_initialize_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnTimeSetListener_IIZ = JNIEnv.GetMethodID (class_ref, "initialize", "(Lcom/zennovia/betterpickers/radialtimepicker/RadialTimePickerDialog$OnTimeSetListener;IIZ)V");
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (callback);
			__args [1] = new JValue (hourOfDay);
			__args [2] = new JValue (minute);
			__args [3] = new JValue (is24HourMode);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_initialize_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnTimeSetListener_IIZ, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "initialize", "(Lcom/zennovia/betterpickers/radialtimepicker/RadialTimePickerDialog$OnTimeSetListener;IIZ)V"), __args);
		}

		/// <summary>
		/// Method ID of the static Java factory, found with GetStaticMethodID rather than
		/// GetMethodID because no instance is involved.
		/// </summary>
		static IntPtr id_newInstance_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnTimeSetListener_IIZ;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialTimePickerDialog']/method[@name='newInstance' and count(parameter)=4 and parameter[1][@type='com.zennovia.betterpickers.radialtimepicker.RadialTimePickerDialog.OnTimeSetListener'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='boolean']]"
		[Register ("newInstance", "(Lcom/zennovia/betterpickers/radialtimepicker/RadialTimePickerDialog$OnTimeSetListener;IIZ)Lcom/zennovia/betterpickers/radialtimepicker/RadialTimePickerDialog;", "")]
		public static unsafe global::BetterPickers.RadialTimePickers.RadialTimePickerDialog NewInstance (global::BetterPickers.RadialTimePickers.RadialTimePickerDialog.IOnTimeSetListener callback, int hourOfDay, int minute, bool is24HourMode)
		{
			// Being static, NewInstance has no virtual or non-virtual choice and always calls the
			// Java method on class_ref. Its arguments follow the same order as Initialize.
			if (id_newInstance_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnTimeSetListener_IIZ == IntPtr.Zero)
				id_newInstance_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnTimeSetListener_IIZ = JNIEnv.GetStaticMethodID (class_ref, "newInstance", "(Lcom/zennovia/betterpickers/radialtimepicker/RadialTimePickerDialog$OnTimeSetListener;IIZ)Lcom/zennovia/betterpickers/radialtimepicker/RadialTimePickerDialog;");
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (callback);
			__args [1] = new JValue (hourOfDay);
			__args [2] = new JValue (minute);
			__args [3] = new JValue (is24HourMode);
			// The Java factory returns a local reference. TransferLocalRef lets the returned
			// wrapper take it over, so the caller has no reference to release.
			global::BetterPickers.RadialTimePickers.RadialTimePickerDialog __ret = global::Java.Lang.Object.GetObject<global::BetterPickers.RadialTimePickers.RadialTimePickerDialog> (JNIEnv.CallStaticObjectMethod  (class_ref, id_newInstance_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnTimeSetListener_IIZ, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for onValueSelected, the method this class implements for
		/// RadialPickerLayout.IOnValueSelectedListener.
		/// </summary>
		static Delegate cb_onValueSelected_IIZ;
#pragma warning disable 0169
		static Delegate GetOnValueSelected_IIZHandler ()
		{
			if (cb_onValueSelected_IIZ == null)
				cb_onValueSelected_IIZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, bool>) n_OnValueSelected_IIZ);
			return cb_onValueSelected_IIZ;
		}

		/// <summary>
		/// Lets Java deliver a selection from the picker layout to the .NET OnValueSelected, so a
		/// subclass override sees pickerIndex, newValue and autoAdvance unchanged.
		/// </summary>
		static void n_OnValueSelected_IIZ (IntPtr jnienv, IntPtr native__this, int pickerIndex, int newValue, bool autoAdvance)
		{
			global::BetterPickers.RadialTimePickers.RadialTimePickerDialog __this = global::Java.Lang.Object.GetObject<global::BetterPickers.RadialTimePickers.RadialTimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnValueSelected (pickerIndex, newValue, autoAdvance);
		}
#pragma warning restore 0169

		static IntPtr id_onValueSelected_IIZ;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialTimePickerDialog']/method[@name='onValueSelected' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='boolean']]"
		[Register ("onValueSelected", "(IIZ)V", "GetOnValueSelected_IIZHandler")]
		public virtual unsafe void OnValueSelected (int pickerIndex, int newValue, bool autoAdvance)
		{
			// Forwards the three values to the Java implementation in descriptor order (IIZ),
			// meaning two ints and then a boolean.
			if (id_onValueSelected_IIZ == IntPtr.Zero)
				id_onValueSelected_IIZ = JNIEnv.GetMethodID (class_ref, "onValueSelected", "(IIZ)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (pickerIndex);
			__args [1] = new JValue (newValue);
			__args [2] = new JValue (autoAdvance);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onValueSelected_IIZ, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onValueSelected", "(IIZ)V"), __args);
		}

		/// <summary>
		/// Cached delegate for setDoneText calls arriving from Java.
		/// </summary>
		static Delegate cb_setDoneText_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDoneText_Ljava_lang_String_Handler ()
		{
			if (cb_setDoneText_Ljava_lang_String_ == null)
				cb_setDoneText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDoneText_Ljava_lang_String_);
			return cb_setDoneText_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java string arrives as a handle. JNIEnv.GetString copies it into a .NET string
		/// without taking the reference, because the calling Java frame still owns it.
		/// </summary>
		static void n_SetDoneText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_text)
		{
			global::BetterPickers.RadialTimePickers.RadialTimePickerDialog __this = global::Java.Lang.Object.GetObject<global::BetterPickers.RadialTimePickers.RadialTimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string text = JNIEnv.GetString (native_text, JniHandleOwnership.DoNotTransfer);
			__this.SetDoneText (text);
		}
#pragma warning restore 0169

		static IntPtr id_setDoneText_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialTimePickerDialog']/method[@name='setDoneText' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setDoneText", "(Ljava/lang/String;)V", "GetSetDoneText_Ljava_lang_String_Handler")]
		public virtual unsafe void SetDoneText (string text)
		{
			// Looks up the setDoneText method ID once. Its descriptor takes one java.lang.String
			// and returns void.
			if (id_setDoneText_Ljava_lang_String_ == IntPtr.Zero)
				id_setDoneText_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDoneText", "(Ljava/lang/String;)V");
			// NewString makes a new Java string as a local reference. The finally block deletes it
			// even if the call throws, so repeated calls do not pile up local references in the
			// current JNI frame.
			IntPtr native_text = JNIEnv.NewString (text);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_text);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setDoneText_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDoneText", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_text);
			}
		}

		/// <summary>
		/// Cached delegate for setOnDismissListener calls arriving from Java.
		/// </summary>
		static Delegate cb_setOnDismissListener_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnDialogDismissListener_;
#pragma warning disable 0169
		static Delegate GetSetOnDismissListener_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnDialogDismissListener_Handler ()
		{
			if (cb_setOnDismissListener_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnDialogDismissListener_ == null)
				cb_setOnDismissListener_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnDialogDismissListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnDismissListener_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnDialogDismissListener_);
			return cb_setOnDismissListener_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnDialogDismissListener_;
		}

		/// <summary>
		/// Resolves the incoming listener handle to IOnDialogDismissListener. A listener that
		/// exists only in Java is wrapped by IOnDialogDismissListenerInvoker.
		/// </summary>
		static void n_SetOnDismissListener_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnDialogDismissListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ondialogdismisslistener)
		{
			global::BetterPickers.RadialTimePickers.RadialTimePickerDialog __this = global::Java.Lang.Object.GetObject<global::BetterPickers.RadialTimePickers.RadialTimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::BetterPickers.RadialTimePickers.RadialTimePickerDialog.IOnDialogDismissListener ondialogdismisslistener = global::Java.Lang.Object.GetObject<global::BetterPickers.RadialTimePickers.RadialTimePickerDialog.IOnDialogDismissListener> (native_ondialogdismisslistener, JniHandleOwnership.DoNotTransfer);
			__this.SetOnDismissListener (ondialogdismisslistener);
		}
#pragma warning restore 0169

		static IntPtr id_setOnDismissListener_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnDialogDismissListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialTimePickerDialog']/method[@name='setOnDismissListener' and count(parameter)=1 and parameter[1][@type='com.zennovia.betterpickers.radialtimepicker.RadialTimePickerDialog.OnDialogDismissListener']]"
		[Register ("setOnDismissListener", "(Lcom/zennovia/betterpickers/radialtimepicker/RadialTimePickerDialog$OnDialogDismissListener;)V", "GetSetOnDismissListener_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnDialogDismissListener_Handler")]
		public virtual unsafe void SetOnDismissListener (global::BetterPickers.RadialTimePickers.RadialTimePickerDialog.IOnDialogDismissListener ondialogdismisslistener)
		{
			// Passes the listener handle to Java. The remove accessor of Dismiss calls this with
			// null once no handlers remain.
			if (id_setOnDismissListener_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnDialogDismissListener_ == IntPtr.Zero)
				id_setOnDismissListener_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnDialogDismissListener_ = JNIEnv.GetMethodID (class_ref, "setOnDismissListener", "(Lcom/zennovia/betterpickers/radialtimepicker/RadialTimePickerDialog$OnDialogDismissListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (ondialogdismisslistener);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setOnDismissListener_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnDialogDismissListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnDismissListener", "(Lcom/zennovia/betterpickers/radialtimepicker/RadialTimePickerDialog$OnDialogDismissListener;)V"), __args);
		}

		/// <summary>
		/// Cached delegate for setOnTimeSetListener calls arriving from Java.
		/// </summary>
		static Delegate cb_setOnTimeSetListener_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnTimeSetListener_;
#pragma warning disable 0169
		static Delegate GetSetOnTimeSetListener_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnTimeSetListener_Handler ()
		{
			if (cb_setOnTimeSetListener_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnTimeSetListener_ == null)
				cb_setOnTimeSetListener_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnTimeSetListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnTimeSetListener_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnTimeSetListener_);
			return cb_setOnTimeSetListener_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnTimeSetListener_;
		}

		/// <summary>
		/// Same pattern as the dismiss callback: the listener is resolved through
		/// IOnTimeSetListenerInvoker when it did not come from .NET.
		/// </summary>
		static void n_SetOnTimeSetListener_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnTimeSetListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			global::BetterPickers.RadialTimePickers.RadialTimePickerDialog __this = global::Java.Lang.Object.GetObject<global::BetterPickers.RadialTimePickers.RadialTimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::BetterPickers.RadialTimePickers.RadialTimePickerDialog.IOnTimeSetListener callback = global::Java.Lang.Object.GetObject<global::BetterPickers.RadialTimePickers.RadialTimePickerDialog.IOnTimeSetListener> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.SetOnTimeSetListener (callback);
		}
#pragma warning restore 0169

		static IntPtr id_setOnTimeSetListener_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnTimeSetListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialTimePickerDialog']/method[@name='setOnTimeSetListener' and count(parameter)=1 and parameter[1][@type='com.zennovia.betterpickers.radialtimepicker.RadialTimePickerDialog.OnTimeSetListener']]"
		[Register ("setOnTimeSetListener", "(Lcom/zennovia/betterpickers/radialtimepicker/RadialTimePickerDialog$OnTimeSetListener;)V", "GetSetOnTimeSetListener_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnTimeSetListener_Handler")]
		public virtual unsafe void SetOnTimeSetListener (global::BetterPickers.RadialTimePickers.RadialTimePickerDialog.IOnTimeSetListener callback)
		{
			// Installs the listener on the Java dialog. The TimeSet event uses this method for
			// both attaching its implementor and detaching it with null.
			if (id_setOnTimeSetListener_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnTimeSetListener_ == IntPtr.Zero)
				id_setOnTimeSetListener_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnTimeSetListener_ = JNIEnv.GetMethodID (class_ref, "setOnTimeSetListener", "(Lcom/zennovia/betterpickers/radialtimepicker/RadialTimePickerDialog$OnTimeSetListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (callback);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setOnTimeSetListener_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_OnTimeSetListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnTimeSetListener", "(Lcom/zennovia/betterpickers/radialtimepicker/RadialTimePickerDialog$OnTimeSetListener;)V"), __args);
		}

		/// <summary>
		/// Cached delegate for setStartTime calls arriving from Java.
		/// </summary>
		static Delegate cb_setStartTime_II;
#pragma warning disable 0169
		static Delegate GetSetStartTime_IIHandler ()
		{
			if (cb_setStartTime_II == null)
				cb_setStartTime_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_SetStartTime_II);
			return cb_setStartTime_II;
		}

		/// <summary>
		/// Passes both ints unchanged to the virtual SetStartTime, so an override sees exactly what
		/// Java sent.
		/// </summary>
		static void n_SetStartTime_II (IntPtr jnienv, IntPtr native__this, int hourOfDay, int minute)
		{
			global::BetterPickers.RadialTimePickers.RadialTimePickerDialog __this = global::Java.Lang.Object.GetObject<global::BetterPickers.RadialTimePickers.RadialTimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetStartTime (hourOfDay, minute);
		}
#pragma warning restore 0169

		static IntPtr id_setStartTime_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialTimePickerDialog']/method[@name='setStartTime' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setStartTime", "(II)V", "GetSetStartTime_IIHandler")]
		public virtual unsafe void SetStartTime (int hourOfDay, int minute)
		{
			// Descriptor (II)V takes two ints. hourOfDay goes in slot 0 and minute in slot 1, so
			// SetStartTime(9, 30) sends 9 and then 30.
			if (id_setStartTime_II == IntPtr.Zero)
				id_setStartTime_II = JNIEnv.GetMethodID (class_ref, "setStartTime", "(II)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (hourOfDay);
			__args [1] = new JValue (minute);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setStartTime_II, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStartTime", "(II)V"), __args);
		}

		/// <summary>
		/// Cached delegate for setThemeCustom calls arriving from Java.
		/// </summary>
		static Delegate cb_setThemeCustom_I;
#pragma warning disable 0169
		static Delegate GetSetThemeCustom_IHandler ()
		{
			if (cb_setThemeCustom_I == null)
				cb_setThemeCustom_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetThemeCustom_I);
			return cb_setThemeCustom_I;
		}

		/// <summary>
		/// Hands the style resource id from Java to the virtual SetThemeCustom.
		/// </summary>
		static void n_SetThemeCustom_I (IntPtr jnienv, IntPtr native__this, int styleResId)
		{
			global::BetterPickers.RadialTimePickers.RadialTimePickerDialog __this = global::Java.Lang.Object.GetObject<global::BetterPickers.RadialTimePickers.RadialTimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetThemeCustom (styleResId);
		}
#pragma warning restore 0169

		static IntPtr id_setThemeCustom_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialTimePickerDialog']/method[@name='setThemeCustom' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setThemeCustom", "(I)V", "GetSetThemeCustom_IHandler")]
		public virtual unsafe void SetThemeCustom (int styleResId)
		{
			// The style resource id is sent to Java as a plain int with descriptor (I)V. No
			// conversion or range check is done here.
			if (id_setThemeCustom_I == IntPtr.Zero)
				id_setThemeCustom_I = JNIEnv.GetMethodID (class_ref, "setThemeCustom", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (styleResId);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setThemeCustom_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setThemeCustom", "(I)V"), __args);
		}

		/// <summary>
		/// Cached delegate for tryVibrate calls arriving from Java.
		/// </summary>
		static Delegate cb_tryVibrate;
#pragma warning disable 0169
		static Delegate GetTryVibrateHandler ()
		{
			if (cb_tryVibrate == null)
				cb_tryVibrate = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TryVibrate);
			return cb_tryVibrate;
		}

		/// <summary>
		/// Lets Java's tryVibrate reach a .NET override.
		/// </summary>
		static void n_TryVibrate (IntPtr jnienv, IntPtr native__this)
		{
			global::BetterPickers.RadialTimePickers.RadialTimePickerDialog __this = global::Java.Lang.Object.GetObject<global::BetterPickers.RadialTimePickers.RadialTimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TryVibrate ();
		}
#pragma warning restore 0169

		static IntPtr id_tryVibrate;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialTimePickerDialog']/method[@name='tryVibrate' and count(parameter)=0]"
		[Register ("tryVibrate", "()V", "GetTryVibrateHandler")]
		public virtual unsafe void TryVibrate ()
		{
			// tryVibrate takes no arguments, so no JValue array is built and the argument-free
			// call overloads are used.
			if (id_tryVibrate == IntPtr.Zero)
				id_tryVibrate = JNIEnv.GetMethodID (class_ref, "tryVibrate", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_tryVibrate);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "tryVibrate", "()V"));
		}

		/// <summary>
		/// Wraps a Java object that implements the dismiss-listener interface but has no .NET peer,
		/// so .NET code can call onDialogDismiss on it. The register attribute of the interface
		/// names this class for that purpose.
		/// </summary>
		[global::Android.Runtime.Register ("com/zennovia/betterpickers/radialtimepicker/RadialTimePickerDialog$OnDialogDismissListener", DoNotGenerateAcw=true)]
		internal class IOnDialogDismissListenerInvoker : global::Java.Lang.Object, IOnDialogDismissListener {
			/// <summary>
			/// Java interface class, resolved once when this type is first used and used only by
			/// Validate.
			/// </summary>
			static readonly IntPtr java_class_ref = JNIEnv.FindClass ("com/zennovia/betterpickers/radialtimepicker/RadialTimePickerDialog$OnDialogDismissListener");

			/// <summary>
			/// Global reference to the wrapped object's actual Java class. It is created in the
			/// constructor, serves as ThresholdClass and is released in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the existing or new .NET view of a handle as the interface type, with
			/// ownership decided by transfer.
			/// </summary>
			public static IOnDialogDismissListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnDialogDismissListener> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base-constructor argument, before the handle is stored. A Java
			/// object that does not implement the interface raises InvalidCastException naming both
			/// the actual class and the expected interface.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.zennovia.betterpickers.radialtimepicker.RadialTimePickerDialog.OnDialogDismissListener"));
				return handle;
			}

			/// <summary>
			/// Frees the global class reference only when it is still set and then clears it, so a
			/// second Dispose does not delete the same reference twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass returns a local reference that would expire with the current JNI
			/// frame. It is promoted to a global reference held by the instance, and the local one
			/// is deleted straight away.
			/// </summary>
			public IOnDialogDismissListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// The object's own runtime class, not the interface, is used as the threshold because
			/// method IDs are looked up on it.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnDialogDismissListenerInvoker); }
			}

			/// <summary>
			/// Cached delegate for onDialogDismiss calls made from Java on a .NET class that
			/// implements the interface.
			/// </summary>
			static Delegate cb_onDialogDismiss_Landroid_content_DialogInterface_;
#pragma warning disable 0169
			static Delegate GetOnDialogDismiss_Landroid_content_DialogInterface_Handler ()
			{
				if (cb_onDialogDismiss_Landroid_content_DialogInterface_ == null)
					cb_onDialogDismiss_Landroid_content_DialogInterface_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDialogDismiss_Landroid_content_DialogInterface_);
				return cb_onDialogDismiss_Landroid_content_DialogInterface_;
			}

			/// <summary>
			/// Resolves both handles without taking ownership and calls OnDialogDismiss through the
			/// interface, so any .NET implementation receives the DialogInterface.
			/// </summary>
			static void n_OnDialogDismiss_Landroid_content_DialogInterface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::BetterPickers.RadialTimePickers.RadialTimePickerDialog.IOnDialogDismissListener __this = global::Java.Lang.Object.GetObject<global::BetterPickers.RadialTimePickers.RadialTimePickerDialog.IOnDialogDismissListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Content.IDialogInterface p0 = global::Java.Lang.Object.GetObject<global::Android.Content.IDialogInterface> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnDialogDismiss (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Instance field rather than static, because the ID is looked up against this
			/// instance's class_ref and different wrapped objects can have different classes.
			/// </summary>
			IntPtr id_onDialogDismiss_Landroid_content_DialogInterface_;
			// Metadata.xml XPath interface reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialTimePickerDialog']/interface[@name='RadialTimePickerDialog.OnDialogDismissListener']/method[@name='onDialogDismiss' and count(parameter)=1 and parameter[1][@type='android.content.DialogInterface']]"
			[Register ("onDialogDismiss", "(Landroid/content/DialogInterface;)V", "GetOnDialogDismiss_Landroid_content_DialogInterface_Handler:BetterPickers.RadialTimePickers.RadialTimePickerDialog/IOnDialogDismissListenerInvoker, BetterPickers")]
			public unsafe void OnDialogDismiss (global::Android.Content.IDialogInterface p0)
			{
				// Interface methods always use a plain virtual call. There is no threshold check,
				// since the Java object itself decides which implementation runs.
				if (id_onDialogDismiss_Landroid_content_DialogInterface_ == IntPtr.Zero)
					id_onDialogDismiss_Landroid_content_DialogInterface_ = JNIEnv.GetMethodID (class_ref, "onDialogDismiss", "(Landroid/content/DialogInterface;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onDialogDismiss_Landroid_content_DialogInterface_, __args);
			}

		}

		/// <summary>
		/// Event data for Dismiss. P0 is the DialogInterface handed to onDialogDismiss.
		/// </summary>
		public class DialogDismissEventArgs : global::System.EventArgs {

			public DialogDismissEventArgs (global::Android.Content.IDialogInterface p0)
			{
				this.p0 = p0;
			}
			global::Android.Content.IDialogInterface p0;
			public global::Android.Content.IDialogInterface P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// .NET listener with its own registered Java peer class, so it can be passed to
		/// setOnDismissListener. When Java calls onDialogDismiss, it raises Handler with the dialog
		/// as sender.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/zennovia/betterpickers/radialtimepicker/RadialTimePickerDialog_OnDialogDismissListenerImplementor")]
		internal sealed class IOnDialogDismissListenerImplementor : global::Java.Lang.Object, IOnDialogDismissListener {

			/// <summary>
			/// The dialog that created this implementor, passed as the sender of every event it
			/// raises.
			/// </summary>
			object sender;

			/// <summary>
			/// Multicast delegate that the Dismiss event's add and remove accessors combine
			/// handlers into and out of.
			/// </summary>
			public global::System.EventHandler<DialogDismissEventArgs> Handler;

			/// <summary>
			/// Creates the Java peer by class name, binds it to this object and then runs its ()V
			/// constructor before storing the sender.
			/// </summary>
			public IOnDialogDismissListenerImplementor (object sender) : base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/zennovia/betterpickers/radialtimepicker/RadialTimePickerDialog_OnDialogDismissListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			public void OnDialogDismiss (global::Android.Content.IDialogInterface p0)
			{
				// Copies Handler into a local first, so a handler removed between the null check
				// and the call cannot cause a null invocation.
				var __h = Handler;
				if (__h != null)
					__h (sender, new DialogDismissEventArgs (p0));
			}

			/// <summary>
			/// Called by the event's remove accessor after each removal. True means no handlers are
			/// left, and the Java listener is then cleared.
			/// </summary>
			internal static bool __IsEmpty (IOnDialogDismissListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		// Metadata.xml XPath event reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialTimePickerDialog']/method[@name='setOnDismissListener' and count(parameter)=1 and parameter[1][@type='com.zennovia.betterpickers.radialtimepicker.RadialTimePickerDialog.OnDialogDismissListener']]"
		public event global::System.EventHandler<global::BetterPickers.RadialTimePickers.RadialTimePickerDialog.DialogDismissEventArgs> Dismiss {
			// EventHelper reuses the implementor held in weak_implementor_SetOnDismissListener if
			// it is still alive. Otherwise it creates one through
			// __CreateIOnDialogDismissListenerImplementor and installs it with
			// SetOnDismissListener. Either way, it then adds the handler to that implementor.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::BetterPickers.RadialTimePickers.RadialTimePickerDialog.IOnDialogDismissListener, global::BetterPickers.RadialTimePickers.RadialTimePickerDialog.IOnDialogDismissListenerImplementor>(
						ref weak_implementor_SetOnDismissListener,
						__CreateIOnDialogDismissListenerImplementor,
						SetOnDismissListener,
						__h => __h.Handler += value);
			}
			// Removes the handler from the current implementor. Once __IsEmpty reports no
			// handlers, the Java listener is cleared with SetOnDismissListener(null).
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::BetterPickers.RadialTimePickers.RadialTimePickerDialog.IOnDialogDismissListener, global::BetterPickers.RadialTimePickers.RadialTimePickerDialog.IOnDialogDismissListenerImplementor>(
						ref weak_implementor_SetOnDismissListener,
						global::BetterPickers.RadialTimePickers.RadialTimePickerDialog.IOnDialogDismissListenerImplementor.__IsEmpty,
						__v => SetOnDismissListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory passed to EventHelper so that the new implementor gets this dialog as its
		/// sender.
		/// </summary>
		global::BetterPickers.RadialTimePickers.RadialTimePickerDialog.IOnDialogDismissListenerImplementor __CreateIOnDialogDismissListenerImplementor ()
		{
			return new global::BetterPickers.RadialTimePickers.RadialTimePickerDialog.IOnDialogDismissListenerImplementor (this);
		}

		/// <summary>
		/// Counterpart of the dismiss invoker for OnTimeSetListener. It wraps a Java-only listener
		/// so .NET code can call onTimeSet on it.
		/// </summary>
		[global::Android.Runtime.Register ("com/zennovia/betterpickers/radialtimepicker/RadialTimePickerDialog$OnTimeSetListener", DoNotGenerateAcw = true)]
		internal class IOnTimeSetListenerInvoker : global::Java.Lang.Object, IOnTimeSetListener {
			static readonly IntPtr java_class_ref = JNIEnv.FindClass ("com/zennovia/betterpickers/radialtimepicker/RadialTimePickerDialog$OnTimeSetListener");

			IntPtr class_ref;

			public static IOnTimeSetListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnTimeSetListener> (handle, transfer);
			}

			/// <summary>
			/// Checks that the handle implements OnTimeSetListener before the base constructor
			/// accepts it, and throws InvalidCastException otherwise.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.zennovia.betterpickers.radialtimepicker.RadialTimePickerDialog.OnTimeSetListener"));
				return handle;
			}

			/// <summary>
			/// Releases the per-instance global class reference once and zeroes it before the base
			/// Dispose runs.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Keeps a global reference to the object's runtime class for the method lookups in
			/// OnTimeSet.
			/// </summary>
			public IOnTimeSetListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnTimeSetListenerInvoker); }
			}

			/// <summary>
			/// Cached delegate for onTimeSet calls made from Java on a .NET implementation of the
			/// interface.
			/// </summary>
			static Delegate cb_onTimeSet_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_II;
#pragma warning disable 0169
			static Delegate GetOnTimeSet_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_IIHandler ()
			{
				if (cb_onTimeSet_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_II == null)
					cb_onTimeSet_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_OnTimeSet_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_II);
				return cb_onTimeSet_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_II;
			}

			/// <summary>
			/// Resolves the listener and the dialog handles without ownership, then calls OnTimeSet
			/// with the two ints exactly as received.
			/// </summary>
			static void n_OnTimeSet_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
			{
				global::BetterPickers.RadialTimePickers.RadialTimePickerDialog.IOnTimeSetListener __this = global::Java.Lang.Object.GetObject<global::BetterPickers.RadialTimePickers.RadialTimePickerDialog.IOnTimeSetListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::BetterPickers.RadialTimePickers.RadialTimePickerDialog p0 = global::Java.Lang.Object.GetObject<global::BetterPickers.RadialTimePickers.RadialTimePickerDialog> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnTimeSet (p0, p1, p2);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance method ID, looked up against this instance's class_ref.
			/// </summary>
			IntPtr id_onTimeSet_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_II;
			// Metadata.xml XPath interface reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialTimePickerDialog']/interface[@name='RadialTimePickerDialog.OnTimeSetListener']/method[@name='onTimeSet' and count(parameter)=3 and parameter[1][@type='com.zennovia.betterpickers.radialtimepicker.RadialTimePickerDialog'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
			[Register ("onTimeSet", "(Lcom/zennovia/betterpickers/radialtimepicker/RadialTimePickerDialog;II)V", "GetOnTimeSet_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_IIHandler:BetterPickers.RadialTimePickers.RadialTimePickerDialog/IOnTimeSetListenerInvoker, BetterPickers")]
			public unsafe void OnTimeSet (global::BetterPickers.RadialTimePickers.RadialTimePickerDialog p0, int p1, int p2)
			{
				// Packs the dialog and two ints in descriptor order (L…RadialTimePickerDialog;II)
				// and calls onTimeSet virtually.
				if (id_onTimeSet_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_II == IntPtr.Zero)
					id_onTimeSet_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_II = JNIEnv.GetMethodID (class_ref, "onTimeSet", "(Lcom/zennovia/betterpickers/radialtimepicker/RadialTimePickerDialog;II)V");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onTimeSet_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_II, __args);
			}

		}

		/// <summary>
		/// Event data for TimeSet, holding the dialog and the two ints from onTimeSet in the same
		/// order as P0, P1 and P2.
		/// </summary>
		public class TimeSetEventArgs : global::System.EventArgs {

			public TimeSetEventArgs (global::BetterPickers.RadialTimePickers.RadialTimePickerDialog p0, int p1, int p2)
			{
				this.p0 = p0;
				this.p1 = p1;
				this.p2 = p2;
			}
			global::BetterPickers.RadialTimePickers.RadialTimePickerDialog p0;
			public global::BetterPickers.RadialTimePickers.RadialTimePickerDialog P0 {
				get { return p0; }
			}

			int p1;
			public int P1 {
				get { return p1; }
			}

			int p2;
			public int P2 {
				get { return p2; }
			}
		}

		/// <summary>
		/// .NET listener with a Java peer that setOnTimeSetListener can hold. Each onTimeSet call
		/// from Java becomes one TimeSet event raise on Handler.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/zennovia/betterpickers/radialtimepicker/RadialTimePickerDialog_OnTimeSetListenerImplementor")]
		internal sealed class IOnTimeSetListenerImplementor : global::Java.Lang.Object, IOnTimeSetListener {

			object sender;

			/// <summary>
			/// Multicast delegate maintained by the add and remove accessors of TimeSet.
			/// </summary>
			public global::System.EventHandler<TimeSetEventArgs> Handler;

			/// <summary>
			/// Creates and constructs the Java peer, then stores the dialog used as the event
			/// sender.
			/// </summary>
			public IOnTimeSetListenerImplementor (object sender) : base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/zennovia/betterpickers/radialtimepicker/RadialTimePickerDialog_OnTimeSetListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			public void OnTimeSet (global::BetterPickers.RadialTimePickers.RadialTimePickerDialog p0, int p1, int p2)
			{
				// Takes a local copy of Handler, so a handler removed during the call cannot cause
				// a null invocation.
				var __h = Handler;
				if (__h != null)
					__h (sender, new TimeSetEventArgs (p0, p1, p2));
			}

			/// <summary>
			/// Tells the remove accessor of TimeSet when the last handler has gone, so the Java
			/// listener can be cleared.
			/// </summary>
			internal static bool __IsEmpty (IOnTimeSetListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		// Metadata.xml XPath event reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialTimePickerDialog']/method[@name='setOnTimeSetListener' and count(parameter)=1 and parameter[1][@type='com.zennovia.betterpickers.radialtimepicker.RadialTimePickerDialog.OnTimeSetListener']]"
		public event global::System.EventHandler<global::BetterPickers.RadialTimePickers.RadialTimePickerDialog.TimeSetEventArgs> TimeSet {
			// Attaches to the live implementor if the weak reference still holds one. Otherwise it
			// creates a new implementor and installs it through SetOnTimeSetListener before adding
			// the handler.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::BetterPickers.RadialTimePickers.RadialTimePickerDialog.IOnTimeSetListener, global::BetterPickers.RadialTimePickers.RadialTimePickerDialog.IOnTimeSetListenerImplementor>(
						ref weak_implementor_SetOnTimeSetListener,
						__CreateIOnTimeSetListenerImplementor,
						SetOnTimeSetListener,
						__h => __h.Handler += value);
			}
			// After removing the handler, an empty implementor leads to
			// SetOnTimeSetListener(null), so Java stops calling into it.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::BetterPickers.RadialTimePickers.RadialTimePickerDialog.IOnTimeSetListener, global::BetterPickers.RadialTimePickers.RadialTimePickerDialog.IOnTimeSetListenerImplementor>(
						ref weak_implementor_SetOnTimeSetListener,
						global::BetterPickers.RadialTimePickers.RadialTimePickerDialog.IOnTimeSetListenerImplementor.__IsEmpty,
						__v => SetOnTimeSetListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Gives EventHelper a new implementor whose sender is this dialog.
		/// </summary>
		global::BetterPickers.RadialTimePickers.RadialTimePickerDialog.IOnTimeSetListenerImplementor __CreateIOnTimeSetListenerImplementor ()
		{
			return new global::BetterPickers.RadialTimePickers.RadialTimePickerDialog.IOnTimeSetListenerImplementor (this);
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialTimePickerDialog']/field[@name='AM']"
		[Register ("AM")]
		public const int Am = (int) 0;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialTimePickerDialog']/field[@name='AMPM_INDEX']"
		[Register ("AMPM_INDEX")]
		public const int AmpmIndex = (int) 2;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialTimePickerDialog']/field[@name='ENABLE_PICKER_INDEX']"
		[Register ("ENABLE_PICKER_INDEX")]
		public const int EnablePickerIndex = (int) 3;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialTimePickerDialog']/field[@name='HOUR_INDEX']"
		[Register ("HOUR_INDEX")]
		public const int HourIndex = (int) 0;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialTimePickerDialog']/field[@name='MINUTE_INDEX']"
		[Register ("MINUTE_INDEX")]
		public const int MinuteIndex = (int) 1;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialTimePickerDialog']/field[@name='PM']"
		[Register ("PM")]
		public const int Pm = (int) 1;
	}
}
