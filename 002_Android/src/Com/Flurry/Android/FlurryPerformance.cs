/*
 * Holds the Java FlurryPerformance.ALL value as a managed constant; the only constructor is
 * internal, so code outside this assembly uses the constant and cannot create instances.
 */
using System;
using Android.Runtime;

namespace Com.Flurry.Android {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryPerformance']"
	[global::Android.Runtime.Register ("com/flurry/android/FlurryPerformance", DoNotGenerateAcw=true)]
	public sealed class FlurryPerformance : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryPerformance']/field[@name='ALL']"
		[global::Android.Runtime.Register ("ALL")]
		public const int All = (int) -1;

		internal FlurryPerformance ()
		{
		}
	}
}
