/*
 * Exposes the Java MonthAdapter class and its nested CalendarDay class as managed peers. Each one
 * keeps a cached JNI class handle and reports that handle, with its managed type, through the
 * threshold overrides. Both can be built only around a Java reference that already exists.
 */
using System;
using Android.Runtime;

namespace BetterPickers.CalendarDatePickers
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.doomonafireball.betterpickers.calendardatepicker']/class[@name='MonthAdapter']"
	[global::Android.Runtime.Register ("com/doomonafireball/betterpickers/calendardatepicker/MonthAdapter", DoNotGenerateAcw=true)]
	public abstract class MonthAdapter : global::Java.Lang.Object {

		/// <summary>
		/// Filled on first use by JNIEnv.FindClass through the ref argument, then reused without
		/// another lookup.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/doomonafireball/betterpickers/calendardatepicker/MonthAdapter", ref java_class_handle);
			}
		}

		/// <summary>
		/// Reports this level's Java class, and with ThresholdType its managed type, to
		/// Java.Lang.Object.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MonthAdapter); }
		}

		/// <summary>
		/// Protected, so only subclasses or the runtime wrapping an existing Java object build it;
		/// transfer states whether the wrapper takes ownership of the reference.
		/// </summary>
		protected MonthAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.doomonafireball.betterpickers.calendardatepicker']/class[@name='MonthAdapter.CalendarDay']"
		[global::Android.Runtime.Register ("com/doomonafireball/betterpickers/calendardatepicker/MonthAdapter$CalendarDay", DoNotGenerateAcw=true)]
		public class CalendarDay : global::Java.Lang.Object {

			/// <summary>
			/// A separate cache for the nested class, looked up by its binary name with the dollar
			/// sign.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/doomonafireball/betterpickers/calendardatepicker/MonthAdapter$CalendarDay", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (CalendarDay); }
			}

			protected CalendarDay (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
