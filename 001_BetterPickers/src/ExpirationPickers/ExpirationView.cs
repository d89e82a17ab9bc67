/*
 * Wraps a Java layout view, a subclass of `PickerLinearLayout`, that shows a month and a year.
 * Managed code can build it from a context (optionally with attributes) and work with it through
 * these members: read its month and year text views, get a child view by index, set the expiration
 * from a month string and a year number, and set a click listener, a theme resource or an
 * underline page indicator. Each call looks up its Java method ID once and caches it statically. A
 * plain instance gets a virtual Java call, and a managed subclass gets a nonvirtual one. Each
 * member also has a handler delegate and an `n_` method, so calls made from Java reach managed
 * overrides.
 */
using System;
using Android.Runtime;

namespace BetterPickers.ExpirationPickers {
	
// Metadata.xml XPath class reference: path="/api/package[@name='com.zennovia.betterpickers.expirationpicker']/class[@name='ExpirationView']"
[global::Android.Runtime.Register ("com/zennovia/betterpickers/expirationpicker/ExpirationView", DoNotGenerateAcw=true)]
public class ExpirationView : global::BetterPickers.Widgets.PickerLinearLayout {
	
	/// <summary>
	/// Zero until `class_ref` is first read, after which it holds the resolved Java class.
	/// </summary>
	internal static global::System.IntPtr java_class_handle;

	/// <summary>
	/// Every method ID in this class is looked up against this class.
	/// </summary>
	internal static global::System.IntPtr class_ref {
		get {
			return JNIEnv.FindClass ("com/zennovia/betterpickers/expirationpicker/ExpirationView", ref java_class_handle);
		}
	}

	/// <summary>
	/// `ThresholdClass` and `ThresholdType` are what the members below compare the runtime type
	/// against to choose a virtual or a nonvirtual call.
	/// </summary>
	protected override global::System.IntPtr ThresholdClass {
		get { return class_ref; }
	}

	protected override global::System.Type ThresholdType {
		get { return typeof (global::BetterPickers.ExpirationPickers.ExpirationView); }
	}

	/// <summary>
	/// Wraps an existing Java view; `transfer` decides whether this wrapper takes ownership of
	/// `javaReference`.
	/// </summary>
	protected ExpirationView (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
		: base (javaReference, transfer)
	{
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.zennovia.betterpickers.expirationpicker']/class[@name='ExpirationView']/constructor[@name='ExpirationView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
	public unsafe ExpirationView (global::Android.Content.Context context)
		: base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
	{
		// Returns early when a Java instance is already attached, so only one Java view is ever
		// created per managed object.
		if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
			return;

		// The argument slot is filled before the type check because both creation paths pass the
		// same context.
		global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
		__args [0] = new JValue (context);
		// A managed subclass gets its Java instance created from its own type and the constructor
		// signature string, so the Java side can call its overrides.
		if (((object) this).GetType () != typeof (ExpirationView)) {
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (((object) this).GetType (), "(Landroid/content/Context;)V", __args),
					JniHandleOwnership.TransferLocalRef);
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "(Landroid/content/Context;)V", __args);
			return;
		}

		// For this exact class, the constructor ID is looked up once and shared by later
		// instances.
		if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
			id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
		SetHandle (
				global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args),
				JniHandleOwnership.TransferLocalRef);
		// The handle is set between the start and finish steps, so this object is already linked
		// to the Java view when construction completes.
		JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
	}

	/// <summary>
	/// Cached ID for the context-only constructor; zero until it is first needed.
	/// </summary>
	static IntPtr id_ctor_Landroid_content_Context_;

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.zennovia.betterpickers.expirationpicker']/class[@name='ExpirationView']/constructor[@name='ExpirationView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
	[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
	public unsafe ExpirationView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs)
		: base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
	{
		// Same early return as the one-argument constructor: an attached handle means there is
		// nothing to create.
		if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
			return;

		// Two slots, context then attribute set, matching the Java signature order.
		global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [2];
		__args [0] = new JValue (context);
		__args [1] = new JValue (attrs);
		// A managed subclass goes through its own type so the two-argument constructor is run on
		// the subclass's Java class.
		if (((object) this).GetType () != typeof (ExpirationView)) {
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (((object) this).GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args),
					JniHandleOwnership.TransferLocalRef);
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args);
			return;
		}

		// Looked up separately from the one-argument constructor ID because the signatures differ.
		if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
			id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
		SetHandle (
				global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args),
				JniHandleOwnership.TransferLocalRef);
		// Completes construction with the same two arguments used to start it.
		JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
	}

	/// <summary>
	/// Cached ID for the context-and-attributes constructor.
	/// </summary>
	static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;

	// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.expirationpicker']/class[@name='ExpirationView']/method[@name='getMonth' and count(parameter)=0]"
	public virtual global::BetterPickers.Widgets.ZeroTopPaddingTextView Month {
		// Binds this getter to Java's `getMonth`; Java reaches the managed getter through
		// `GetGetMonthHandler`.
		[global::Android.Runtime.Register ("getMonth", "()Lcom/zennovia/betterpickers/widget/ZeroTopPaddingTextView;", "GetGetMonthHandler")]
		get {
			// The ID cached here serves only the virtual branch; the subclass branch looks it up
			// again each time.
			if (id_getMonth == IntPtr.Zero)
				id_getMonth = JNIEnv.GetMethodID (class_ref, "getMonth", "()Lcom/zennovia/betterpickers/widget/ZeroTopPaddingTextView;");
			// The Java call returns a local reference, which `GetObject` takes over with
			// `TransferLocalRef`, so nothing needs releasing here.
			if (((object) this).GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::BetterPickers.Widgets.ZeroTopPaddingTextView> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getMonth), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::BetterPickers.Widgets.ZeroTopPaddingTextView> (JNIEnv.CallNonvirtualObjectMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMonth", "()Lcom/zennovia/betterpickers/widget/ZeroTopPaddingTextView;")), JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Cached ID for `getMonth`.
	/// </summary>
	static IntPtr id_getMonth;
	#pragma warning disable 0169

	/// <summary>
	/// Supplies the delegate that Java's `getMonth` is routed to, building it only once.
	/// </summary>
	static Delegate GetGetMonthHandler ()
	{
		if (cb_getMonth == null)
			cb_getMonth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMonth);
		return cb_getMonth;
	}

	/// <summary>
	/// Reads the managed `Month` and returns a new local JNI handle to Java, so an override of the
	/// property is what Java sees.
	/// </summary>
	static IntPtr n_GetMonth (IntPtr jnienv, IntPtr native__this)
	{
		global::BetterPickers.ExpirationPickers.ExpirationView __this = global::Java.Lang.Object.GetObject<global::BetterPickers.ExpirationPickers.ExpirationView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle (__this.Month);
	}
#pragma warning restore 0169
	/// <summary>
	/// Delegate cache for `getMonth`, null until first requested.
	/// </summary>
	static Delegate cb_getMonth;
	#pragma warning disable 0169

	/// <summary>
	/// Supplies the delegate for Java's `getYear`; it sits here, before the `Year` property, but
	/// plays the same role as the month handler.
	/// </summary>
	static Delegate GetGetYearHandler ()
	{
		if (cb_getYear == null)
			cb_getYear = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetYear);
		return cb_getYear;
	}

	/// <summary>
	/// Returns the managed `Year` to Java as a fresh local handle.
	/// </summary>
	static IntPtr n_GetYear (IntPtr jnienv, IntPtr native__this)
	{
		global::BetterPickers.ExpirationPickers.ExpirationView __this = global::Java.Lang.Object.GetObject<global::BetterPickers.ExpirationPickers.ExpirationView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle (__this.Year);
	}
#pragma warning restore 0169
	/// <summary>
	/// Delegate cache for `getYear`.
	/// </summary>
	static Delegate cb_getYear;

	// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.expirationpicker']/class[@name='ExpirationView']/method[@name='getYear' and count(parameter)=0]"
	public virtual global::BetterPickers.Widgets.ZeroTopPaddingTextView Year {
		// Binds the getter to Java's `getYear` and names `GetGetYearHandler` as its route back
		// from Java.
		[global::Android.Runtime.Register ("getYear", "()Lcom/zennovia/betterpickers/widget/ZeroTopPaddingTextView;", "GetGetYearHandler")]
		get {
			// Resolved on the first read of `Year`.
			if (id_getYear == IntPtr.Zero)
				id_getYear = JNIEnv.GetMethodID (class_ref, "getYear", "()Lcom/zennovia/betterpickers/widget/ZeroTopPaddingTextView;");
			// A plain instance calls Java virtually; a managed subclass calls this class's Java
			// implementation nonvirtually, so calling `base.Year` from an override does not
			// recurse.
			if (((object) this).GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::BetterPickers.Widgets.ZeroTopPaddingTextView> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getYear), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::BetterPickers.Widgets.ZeroTopPaddingTextView> (JNIEnv.CallNonvirtualObjectMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getYear", "()Lcom/zennovia/betterpickers/widget/ZeroTopPaddingTextView;")), JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Cached ID for `getYear`.
	/// </summary>
	static IntPtr id_getYear;

	// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.expirationpicker']/class[@name='ExpirationView']/method[@name='getViewAt' and count(parameter)=1 and parameter[1][@type='int']]"
	[global::Android.Runtime.Register ("getViewAt", "(I)Landroid/view/View;", "GetGetViewAt_IHandler")]
	public override unsafe global::Android.Views.View GetViewAt (int index)
	{
		// Overrides the base layout's `GetViewAt`, but the lookup uses this class's `class_ref`,
		// so this class's Java method is the one bound.
		if (id_getViewAt_I == IntPtr.Zero)
			id_getViewAt_I = JNIEnv.GetMethodID (class_ref, "getViewAt", "(I)Landroid/view/View;");
		// The index is passed through unchanged, and no range check is made on the managed side.
		global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
		__args [0] = new JValue (index);
		// As with the getters, the returned local reference is handed to the `View` wrapper.
		if (((object) this).GetType () == ThresholdType)
			return global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getViewAt_I, __args), JniHandleOwnership.TransferLocalRef);
		else
			return global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallNonvirtualObjectMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getViewAt", "(I)Landroid/view/View;"), __args), JniHandleOwnership.TransferLocalRef);
	}

	/// <summary>
	/// Cached ID for `getViewAt`.
	/// </summary>
	static IntPtr id_getViewAt_I;
	#pragma warning disable 0169

	/// <summary>
	/// Builds, once, the delegate that routes Java's `getViewAt` into managed code.
	/// </summary>
	static Delegate GetGetViewAt_IHandler ()
	{
		if (cb_getViewAt_I == null)
			cb_getViewAt_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetViewAt_I);
		return cb_getViewAt_I;
	}

	/// <summary>
	/// Calls the managed, possibly overridden, `GetViewAt` and returns its view to Java as a new
	/// local handle.
	/// </summary>
	static IntPtr n_GetViewAt_I (IntPtr jnienv, IntPtr native__this, int index)
	{
		global::BetterPickers.ExpirationPickers.ExpirationView __this = global::Java.Lang.Object.GetObject<global::BetterPickers.ExpirationPickers.ExpirationView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle (__this.GetViewAt (index));
	}
#pragma warning restore 0169
	/// <summary>
	/// Delegate cache for `getViewAt`.
	/// </summary>
	static Delegate cb_getViewAt_I;
	
	// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.expirationpicker']/class[@name='ExpirationView']/method[@name='setExpiration' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
	[global::Android.Runtime.Register ("setExpiration", "(Ljava/lang/String;I)V", "GetSetExpiration_Ljava_lang_String_IHandler")]
	public virtual unsafe void SetExpiration (string month, int year)
	{
		// Resolved once on the first call.
		if (id_setExpiration_Ljava_lang_String_I == IntPtr.Zero)
			id_setExpiration_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "setExpiration", "(Ljava/lang/String;I)V");
		// The managed month string is copied into a new Java string held as a local reference,
		// which must be released after the call.
		IntPtr native_month = JNIEnv.NewString (month);
		// The `try` makes sure the local reference to the Java string is deleted even if the Java
		// call throws.
		try {
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [2];
			__args [0] = new JValue (native_month);
			__args [1] = new JValue (year);
			// Plain instance: virtual call; managed subclass: nonvirtual call on this class's Java
			// method.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setExpiration_Ljava_lang_String_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setExpiration", "(Ljava/lang/String;I)V"), __args);
		} finally {
			// Releases the Java string made above; Java only needed it for the length of the call.
			JNIEnv.DeleteLocalRef (native_month);
		}
	}

	/// <summary>
	/// Cached ID for `setExpiration`.
	/// </summary>
	static IntPtr id_setExpiration_Ljava_lang_String_I;
	#pragma warning disable 0169

	/// <summary>
	/// Builds, once, the delegate that Java's `setExpiration` is bound to.
	/// </summary>
	static Delegate GetSetExpiration_Ljava_lang_String_IHandler ()
	{
		if (cb_setExpiration_Ljava_lang_String_I == null)
			cb_setExpiration_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_SetExpiration_Ljava_lang_String_I);
		return cb_setExpiration_Ljava_lang_String_I;
	}

	/// <summary>
	/// Java keeps ownership of `native_month`, so the string is read with `DoNotTransfer` before
	/// the managed method is called.
	/// </summary>
	static void n_SetExpiration_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_month, int year)
	{
		global::BetterPickers.ExpirationPickers.ExpirationView __this = global::Java.Lang.Object.GetObject<global::BetterPickers.ExpirationPickers.ExpirationView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		string month = JNIEnv.GetString (native_month, JniHandleOwnership.DoNotTransfer);
		__this.SetExpiration (month, year);
	}
#pragma warning restore 0169
	/// <summary>
	/// Delegate cache for `setExpiration`.
	/// </summary>
	static Delegate cb_setExpiration_Ljava_lang_String_I;
	
	// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.expirationpicker']/class[@name='ExpirationView']/method[@name='setOnClick' and count(parameter)=1 and parameter[1][@type='android.view.View.OnClickListener']]"
	[global::Android.Runtime.Register ("setOnClick", "(Landroid/view/View$OnClickListener;)V", "GetSetOnClick_Landroid_view_View_OnClickListener_Handler")]
	public virtual unsafe void SetOnClick (global::Android.Views.View.IOnClickListener mOnClickListener)
	{
		// Resolved on the first call and reused after that.
		if (id_setOnClick_Landroid_view_View_OnClickListener_ == IntPtr.Zero)
			id_setOnClick_Landroid_view_View_OnClickListener_ = JNIEnv.GetMethodID (class_ref, "setOnClick", "(Landroid/view/View$OnClickListener;)V");
		// One slot holding the listener; its Java handle is what Java receives.
		global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
		__args [0] = new JValue (mOnClickListener);
		// Chooses a virtual or a nonvirtual call in the same way as the other members.
		if (((object) this).GetType () == ThresholdType)
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setOnClick_Landroid_view_View_OnClickListener_, __args);
		else
			JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnClick", "(Landroid/view/View$OnClickListener;)V"), __args);
	}

	/// <summary>
	/// Cached ID for `setOnClick`.
	/// </summary>
	static IntPtr id_setOnClick_Landroid_view_View_OnClickListener_;
	#pragma warning disable 0169

	/// <summary>
	/// Creates, once, the delegate that routes Java's `setOnClick` into managed code.
	/// </summary>
	static Delegate GetSetOnClick_Landroid_view_View_OnClickListener_Handler ()
	{
		if (cb_setOnClick_Landroid_view_View_OnClickListener_ == null)
			cb_setOnClick_Landroid_view_View_OnClickListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnClick_Landroid_view_View_OnClickListener_);
		return cb_setOnClick_Landroid_view_View_OnClickListener_;
	}

	/// <summary>
	/// Wraps both incoming references without taking ownership, then calls the virtual managed
	/// `SetOnClick`.
	/// </summary>
	static void n_SetOnClick_Landroid_view_View_OnClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mOnClickListener)
	{
		global::BetterPickers.ExpirationPickers.ExpirationView __this = global::Java.Lang.Object.GetObject<global::BetterPickers.ExpirationPickers.ExpirationView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Android.Views.View.IOnClickListener mOnClickListener = global::Java.Lang.Object.GetObject<global::Android.Views.View.IOnClickListener> (native_mOnClickListener, JniHandleOwnership.DoNotTransfer);
		__this.SetOnClick (mOnClickListener);
	}
#pragma warning restore 0169
	/// <summary>
	/// Delegate cache for `setOnClick`.
	/// </summary>
	static Delegate cb_setOnClick_Landroid_view_View_OnClickListener_;
	
	// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.expirationpicker']/class[@name='ExpirationView']/method[@name='setTheme' and count(parameter)=1 and parameter[1][@type='int']]"
	[global::Android.Runtime.Register ("setTheme", "(I)V", "GetSetTheme_IHandler")]
	public virtual unsafe void SetTheme (int themeResId)
	{
		// The theme resource ID is an int, so it needs no conversion or release.
		if (id_setTheme_I == IntPtr.Zero)
			id_setTheme_I = JNIEnv.GetMethodID (class_ref, "setTheme", "(I)V");
		global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
		__args [0] = new JValue (themeResId);
		// A managed subclass calls this class's Java `setTheme` nonvirtually, so an override that
		// calls `base` reaches Java rather than itself.
		if (((object) this).GetType () == ThresholdType)
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setTheme_I, __args);
		else
			JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTheme", "(I)V"), __args);
	}

	/// <summary>
	/// Cached ID for `setTheme`.
	/// </summary>
	static IntPtr id_setTheme_I;
	#pragma warning disable 0169

	/// <summary>
	/// Builds, once, the delegate for Java's `setTheme`.
	/// </summary>
	static Delegate GetSetTheme_IHandler ()
	{
		if (cb_setTheme_I == null)
			cb_setTheme_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetTheme_I);
		return cb_setTheme_I;
	}

	/// <summary>
	/// Passes the int from Java straight to the virtual managed `SetTheme`.
	/// </summary>
	static void n_SetTheme_I (IntPtr jnienv, IntPtr native__this, int themeResId)
	{
		global::BetterPickers.ExpirationPickers.ExpirationView __this = global::Java.Lang.Object.GetObject<global::BetterPickers.ExpirationPickers.ExpirationView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.SetTheme (themeResId);
	}
#pragma warning restore 0169
	/// <summary>
	/// Delegate cache for `setTheme`.
	/// </summary>
	static Delegate cb_setTheme_I;
	
	// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.expirationpicker']/class[@name='ExpirationView']/method[@name='setUnderlinePage' and count(parameter)=1 and parameter[1][@type='com.zennovia.betterpickers.widget.UnderlinePageIndicatorPicker']]"
	[global::Android.Runtime.Register ("setUnderlinePage", "(Lcom/zennovia/betterpickers/widget/UnderlinePageIndicatorPicker;)V", "GetSetUnderlinePage_Lcom_zennovia_betterpickers_widget_UnderlinePageIndicatorPicker_Handler")]
	public virtual unsafe void SetUnderlinePage (global::BetterPickers.Widgets.UnderlinePageIndicatorPicker indicator)
	{
		// Resolved once against this class, using the indicator's Java type in the signature.
		if (id_setUnderlinePage_Lcom_zennovia_betterpickers_widget_UnderlinePageIndicatorPicker_ == IntPtr.Zero)
			id_setUnderlinePage_Lcom_zennovia_betterpickers_widget_UnderlinePageIndicatorPicker_ = JNIEnv.GetMethodID (class_ref, "setUnderlinePage", "(Lcom/zennovia/betterpickers/widget/UnderlinePageIndicatorPicker;)V");
		// The indicator is passed to Java as its JNI handle.
		global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
		__args [0] = new JValue (indicator);
		// Virtual call for a plain instance, nonvirtual call for a managed subclass.
		if (((object) this).GetType () == ThresholdType)
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setUnderlinePage_Lcom_zennovia_betterpickers_widget_UnderlinePageIndicatorPicker_, __args);
		else
			JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUnderlinePage", "(Lcom/zennovia/betterpickers/widget/UnderlinePageIndicatorPicker;)V"), __args);
	}

	/// <summary>
	/// Cached ID for `setUnderlinePage`.
	/// </summary>
	static IntPtr id_setUnderlinePage_Lcom_zennovia_betterpickers_widget_UnderlinePageIndicatorPicker_;
	#pragma warning disable 0169

	/// <summary>
	/// Creates, once, the delegate that Java's `setUnderlinePage` is routed to.
	/// </summary>
	static Delegate GetSetUnderlinePage_Lcom_zennovia_betterpickers_widget_UnderlinePageIndicatorPicker_Handler ()
	{
		if (cb_setUnderlinePage_Lcom_zennovia_betterpickers_widget_UnderlinePageIndicatorPicker_ == null)
			cb_setUnderlinePage_Lcom_zennovia_betterpickers_widget_UnderlinePageIndicatorPicker_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetUnderlinePage_Lcom_zennovia_betterpickers_widget_UnderlinePageIndicatorPicker_);
		return cb_setUnderlinePage_Lcom_zennovia_betterpickers_widget_UnderlinePageIndicatorPicker_;
	}

	/// <summary>
	/// Wraps the view and the indicator without taking ownership, then calls the managed method so
	/// any override runs.
	/// </summary>
	static void n_SetUnderlinePage_Lcom_zennovia_betterpickers_widget_UnderlinePageIndicatorPicker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_indicator)
	{
		global::BetterPickers.ExpirationPickers.ExpirationView __this = global::Java.Lang.Object.GetObject<global::BetterPickers.ExpirationPickers.ExpirationView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::BetterPickers.Widgets.UnderlinePageIndicatorPicker indicator = global::Java.Lang.Object.GetObject<global::BetterPickers.Widgets.UnderlinePageIndicatorPicker> (native_indicator, JniHandleOwnership.DoNotTransfer);
		__this.SetUnderlinePage (indicator);
	}
#pragma warning restore 0169
	/// <summary>
	/// Delegate cache for `setUnderlinePage`; null until Java first asks for it.
	/// </summary>
	static Delegate cb_setUnderlinePage_Lcom_zennovia_betterpickers_widget_UnderlinePageIndicatorPicker_;
}
}
