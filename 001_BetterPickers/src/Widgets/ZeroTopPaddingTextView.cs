/*
 * Managed peer for the Java ZeroTopPaddingTextView, a TextView subclass. It caches its class
 * handle, reports its threshold class and type, and wraps existing Java references.
 */
using System;
using Android.Runtime;

namespace BetterPickers.Widgets
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zennovia.betterpickers.widget']/class[@name='ZeroTopPaddingTextView']"
	[global::Android.Runtime.Register ("com/zennovia/betterpickers/widget/ZeroTopPaddingTextView", DoNotGenerateAcw=true)]
	public class ZeroTopPaddingTextView : global::Android.Widget.TextView {

		/// <summary>
		/// Holds the class handle after the first FindClass lookup.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/zennovia/betterpickers/widget/ZeroTopPaddingTextView", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ZeroTopPaddingTextView); }
		}

		protected ZeroTopPaddingTextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
