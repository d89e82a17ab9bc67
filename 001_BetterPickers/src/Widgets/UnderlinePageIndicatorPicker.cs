/*
 * Managed peer for the Java UnderlinePageIndicatorPicker view. It adds no members beyond the class
 * handle cache and the threshold overrides, and instances come only from existing Java references
 * through the protected constructor.
 */
using System;
using Android.Runtime;

namespace BetterPickers.Widgets
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zennovia.betterpickers.widget']/class[@name='UnderlinePageIndicatorPicker']"
	[global::Android.Runtime.Register ("com/zennovia/betterpickers/widget/UnderlinePageIndicatorPicker", DoNotGenerateAcw=true)]
	public class UnderlinePageIndicatorPicker : global::Android.Views.View {

		/// <summary>
		/// Set lazily by JNIEnv.FindClass, then reused.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/zennovia/betterpickers/widget/UnderlinePageIndicatorPicker", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (UnderlinePageIndicatorPicker); }
		}

		protected UnderlinePageIndicatorPicker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
