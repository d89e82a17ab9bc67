/*
 * Lets managed code call any Java object that implements PageIndicator through the IPageIndicator
 * interface, and lets Java call into managed implementations of it. Outward calls use method IDs
 * that each instance looks up on the wrapped object's own class the first time a method is used;
 * the arguments are packed into stack-allocated JValue arrays for JNIEnv.CallVoidMethod. Inward
 * calls arrive at the static n_ functions, whose delegates are built once by the Get...Handler
 * methods; each one resolves the managed peer of the Java object and forwards the call. The
 * constructor validates the handle and holds a global class reference, which Dispose releases.
 */
using System;
using Android.Runtime;

namespace BetterPickers.Widgets
{
	[global::Android.Runtime.Register ("com/zennovia/betterpickers/widget/PageIndicator", DoNotGenerateAcw=true)]
	internal class IPageIndicatorInvoker : global::Java.Lang.Object, IPageIndicator {

		/// <summary>
		/// Resolved once per process for the type check in Validate; unlike class_ref, it names the
		/// interface itself and not the implementing class.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/zennovia/betterpickers/widget/PageIndicator");

		/// <summary>
		/// Global reference to the wrapped object's runtime class, which may be any implementing
		/// class; method IDs are resolved against it, and ThresholdClass returns it.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IPageIndicatorInvoker); }
		}

		/// <summary>
		/// Returns the managed peer for the handle, typed as IPageIndicator, with ownership
		/// following transfer.
		/// </summary>
		public static IPageIndicator GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IPageIndicator> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument of the base constructor call, so a handle of the wrong type throws
		/// InvalidCastException, naming both classes, before any wrapper takes hold of it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.zennovia.betterpickers.widget.PageIndicator"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after the delete stops a second Dispose from deleting the same
			// global reference again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPageIndicatorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is valid only in the current JNI
			// frame; promoting it to a global one lets class_ref outlive this call, and the local
			// copy is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached so the JNI wrapper delegate is built once and shared by all instances.
		/// </summary>
		static Delegate cb_notifyDataSetChanged;
#pragma warning disable 0169
		static Delegate GetNotifyDataSetChangedHandler ()
		{
			if (cb_notifyDataSetChanged == null)
				cb_notifyDataSetChanged = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_NotifyDataSetChanged);
			return cb_notifyDataSetChanged;
		}

		/// <summary>
		/// Entry point when Java calls notifyDataSetChanged on a managed implementation;
		/// DoNotTransfer leaves the reference owned by the Java caller.
		/// </summary>
		static void n_NotifyDataSetChanged (IntPtr jnienv, IntPtr native__this)
		{
			IPageIndicator __this = global::Java.Lang.Object.GetObject<IPageIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NotifyDataSetChanged ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first call, when GetMethodID fills it from this instance's class_ref;
		/// later calls reuse it.
		/// </summary>
		IntPtr id_notifyDataSetChanged;
		public unsafe void NotifyDataSetChanged ()
		{
			if (id_notifyDataSetChanged == IntPtr.Zero)
				id_notifyDataSetChanged = JNIEnv.GetMethodID (class_ref, "notifyDataSetChanged", "()V");
			JNIEnv.CallVoidMethod (Handle, id_notifyDataSetChanged);
		}

		static Delegate cb_setCurrentItem_I;
#pragma warning disable 0169
		static Delegate GetSetCurrentItem_IHandler ()
		{
			if (cb_setCurrentItem_I == null)
				cb_setCurrentItem_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCurrentItem_I);
			return cb_setCurrentItem_I;
		}

		/// <summary>
		/// The int argument arrives unchanged and is forwarded to the managed SetCurrentItem.
		/// </summary>
		static void n_SetCurrentItem_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			IPageIndicator __this = global::Java.Lang.Object.GetObject<IPageIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCurrentItem (p0);
		}
#pragma warning restore 0169

		IntPtr id_setCurrentItem_I;
		public unsafe void SetCurrentItem (int p0)
		{
			if (id_setCurrentItem_I == IntPtr.Zero)
				id_setCurrentItem_I = JNIEnv.GetMethodID (class_ref, "setCurrentItem", "(I)V");
			// One JValue for each Java parameter, matching the (I)V signature; stackalloc keeps
			// the array on the stack for the length of the call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_setCurrentItem_I, __args);
		}

		static Delegate cb_setOnPageChangeListener_Landroid_support_v4_view_ViewPager_OnPageChangeListener_;
#pragma warning disable 0169
		static Delegate GetSetOnPageChangeListener_Landroid_support_v4_view_ViewPager_OnPageChangeListener_Handler ()
		{
			if (cb_setOnPageChangeListener_Landroid_support_v4_view_ViewPager_OnPageChangeListener_ == null)
				cb_setOnPageChangeListener_Landroid_support_v4_view_ViewPager_OnPageChangeListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnPageChangeListener_Landroid_support_v4_view_ViewPager_OnPageChangeListener_);
			return cb_setOnPageChangeListener_Landroid_support_v4_view_ViewPager_OnPageChangeListener_;
		}

		static void n_SetOnPageChangeListener_Landroid_support_v4_view_ViewPager_OnPageChangeListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IPageIndicator __this = global::Java.Lang.Object.GetObject<IPageIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener argument is also resolved to its managed peer without taking ownership
			// of the Java reference.
			var p0 = global::Java.Lang.Object.GetObject<global::AndroidX.ViewPager.Widget.ViewPager.IOnPageChangeListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnPageChangeListener (p0);
		}
#pragma warning restore 0169

		IntPtr id_setOnPageChangeListener_Landroidx_viewpager_widget_ViewPager_OnPageChangeListener_;
		public unsafe void SetOnPageChangeListener (global::AndroidX.ViewPager.Widget.ViewPager.IOnPageChangeListener p0)
		{
			// The JNI signature fixes the parameter type to the androidx
			// ViewPager.OnPageChangeListener, so only a setOnPageChangeListener with that exact
			// parameter matches.
			if (id_setOnPageChangeListener_Landroidx_viewpager_widget_ViewPager_OnPageChangeListener_ == IntPtr.Zero)
				id_setOnPageChangeListener_Landroidx_viewpager_widget_ViewPager_OnPageChangeListener_ = JNIEnv.GetMethodID (class_ref, "setOnPageChangeListener", "(Landroidx/viewpager/widget/ViewPager$OnPageChangeListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_setOnPageChangeListener_Landroidx_viewpager_widget_ViewPager_OnPageChangeListener_, __args);
		}

		static Delegate cb_setViewPager_Landroid_support_v4_view_ViewPager_;
#pragma warning disable 0169
		static Delegate GetSetViewPager_Landroid_support_v4_view_ViewPager_Handler ()
		{
			if (cb_setViewPager_Landroid_support_v4_view_ViewPager_ == null)
				cb_setViewPager_Landroid_support_v4_view_ViewPager_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetViewPager_Landroid_support_v4_view_ViewPager_);
			return cb_setViewPager_Landroid_support_v4_view_ViewPager_;
		}

		static void n_SetViewPager_Landroid_support_v4_view_ViewPager_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IPageIndicator __this = global::Java.Lang.Object.GetObject<IPageIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::AndroidX.ViewPager.Widget.ViewPager> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetViewPager (p0);
		}
#pragma warning restore 0169

		IntPtr id_setViewPager_Landroidx_viewpager_widget_ViewPager_;
		public unsafe void SetViewPager (global::AndroidX.ViewPager.Widget.ViewPager p0)
		{
			// GetMethodID tells the two setViewPager overloads apart by signature; this one takes
			// only the ViewPager, and the one below adds an int.
			if (id_setViewPager_Landroidx_viewpager_widget_ViewPager_ == IntPtr.Zero)
				id_setViewPager_Landroidx_viewpager_widget_ViewPager_ = JNIEnv.GetMethodID (class_ref, "setViewPager", "(Landroidx/viewpager/widget/ViewPager;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_setViewPager_Landroidx_viewpager_widget_ViewPager_, __args);
		}

		static Delegate cb_setViewPager_Landroid_support_v4_view_ViewPager_I;
#pragma warning disable 0169
		static Delegate GetSetViewPager_Landroid_support_v4_view_ViewPager_IHandler ()
		{
			if (cb_setViewPager_Landroid_support_v4_view_ViewPager_I == null)
				cb_setViewPager_Landroid_support_v4_view_ViewPager_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_SetViewPager_Landroid_support_v4_view_ViewPager_I);
			return cb_setViewPager_Landroid_support_v4_view_ViewPager_I;
		}

		static void n_SetViewPager_Landroid_support_v4_view_ViewPager_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			IPageIndicator __this = global::Java.Lang.Object.GetObject<IPageIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::AndroidX.ViewPager.Widget.ViewPager> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetViewPager (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_setViewPager_Landroidx_viewpager_widget_ViewPager_I;
		public unsafe void SetViewPager (global::AndroidX.ViewPager.Widget.ViewPager p0, int p1)
		{
			// The signature ending in ;I)V selects the overload with the extra int, which is sent
			// as the second JValue after the pager.
			if (id_setViewPager_Landroidx_viewpager_widget_ViewPager_I == IntPtr.Zero)
				id_setViewPager_Landroidx_viewpager_widget_ViewPager_I = JNIEnv.GetMethodID (class_ref, "setViewPager", "(Landroidx/viewpager/widget/ViewPager;I)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_setViewPager_Landroidx_viewpager_widget_ViewPager_I, __args);
		}

		/// <summary>
		/// The three page-change methods from here on call outward only, and each caches its own
		/// method ID the way the setters above do.
		/// </summary>
		IntPtr id_onPageScrollStateChanged_I;
		public unsafe void OnPageScrollStateChanged (int state)
		{
			if (id_onPageScrollStateChanged_I == IntPtr.Zero)
				id_onPageScrollStateChanged_I = JNIEnv.GetMethodID (class_ref, "onPageScrollStateChanged", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (state);
			JNIEnv.CallVoidMethod (Handle, id_onPageScrollStateChanged_I, __args);
		}

		IntPtr id_onPageScrolled_IFI;
		public unsafe void OnPageScrolled (int position, float positionOffset, int positionOffsetPixels)
		{
			if (id_onPageScrolled_IFI == IntPtr.Zero)
				id_onPageScrolled_IFI = JNIEnv.GetMethodID (class_ref, "onPageScrolled", "(IFI)V");
			// Arguments follow the (IFI)V signature in order: position as an int, positionOffset
			// as a float, positionOffsetPixels as an int.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (position);
			__args [1] = new JValue (positionOffset);
			__args [2] = new JValue (positionOffsetPixels);
			JNIEnv.CallVoidMethod (Handle, id_onPageScrolled_IFI, __args);
		}

		/// <summary>
		/// A single-int call, with the same lookup-then-invoke steps as SetCurrentItem.
		/// </summary>
		IntPtr id_onPageSelected_I;
		public unsafe void OnPageSelected (int position)
		{
			if (id_onPageSelected_I == IntPtr.Zero)
				id_onPageSelected_I = JNIEnv.GetMethodID (class_ref, "onPageSelected", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (position);
			JNIEnv.CallVoidMethod (Handle, id_onPageSelected_I, __args);
		}
	}
}
