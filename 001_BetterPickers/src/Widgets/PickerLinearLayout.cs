/*
 * Abstract managed peer for the Java PickerLinearLayout, a LinearLayout. Subclasses complete it by
 * supplying GetViewAt, which the Register attribute binds to Java's getViewAt(int), returning a
 * View.
 */
using System;
using Android.Runtime;

namespace BetterPickers.Widgets
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zennovia.betterpickers.widget']/class[@name='PickerLinearLayout']"
	[global::Android.Runtime.Register ("com/zennovia/betterpickers/widget/PickerLinearLayout", DoNotGenerateAcw=true)]
	public abstract class PickerLinearLayout : global::Android.Widget.LinearLayout {

		/// <summary>
		/// Filled by the first JNIEnv.FindClass call made through class_ref, then reused.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/zennovia/betterpickers/widget/PickerLinearLayout", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PickerLinearLayout); }
		}

		/// <summary>
		/// Usable only by subclasses that wrap an existing Java reference.
		/// </summary>
		protected PickerLinearLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.widget']/class[@name='PickerLinearLayout']/method[@name='getViewAt' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getViewAt", "(I)Landroid/view/View;", "GetGetViewAt_IHandler")]
		public abstract global::Android.Views.View GetViewAt (int index);
	}
}
