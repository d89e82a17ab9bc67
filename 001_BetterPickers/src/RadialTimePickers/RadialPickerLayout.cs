/*
 * Wraps the Java RadialPickerLayout, a FrameLayout subclass, as a managed peer with a lazily
 * cached class handle. It also declares the nested OnValueSelectedListener marker interface, which
 * has no members, and its instances come only from existing Java references.
 */
using System;
using Android.Runtime;

namespace BetterPickers.RadialTimePickers
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialPickerLayout']"
	[global::Android.Runtime.Register ("com/zennovia/betterpickers/radialtimepicker/RadialPickerLayout", DoNotGenerateAcw=true)]
	public class RadialPickerLayout : global::Android.Widget.FrameLayout {

		/// <summary>
		/// Set by JNIEnv.FindClass the first time class_ref is read, then returned with no further
		/// lookup.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/zennovia/betterpickers/radialtimepicker/RadialPickerLayout", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RadialPickerLayout); }
		}

		/// <summary>
		/// Takes a live Java reference; transfer decides whether this wrapper or the caller
		/// releases it.
		/// </summary>
		protected RadialPickerLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/interface[@name='RadialPickerLayout.OnValueSelectedListener']"
		[Register ("com/zennovia/betterpickers/radialtimepicker/RadialPickerLayout$OnValueSelectedListener")]
		public interface IOnValueSelectedListener : IJavaObject {
		}
	}
}
