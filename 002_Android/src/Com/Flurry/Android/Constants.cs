using System;
using Android.Runtime;

namespace Com.Flurry.Android {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.flurry.android']/class[@name='Constants']"
	[global::Android.Runtime.Register ("com/flurry/android/Constants", DoNotGenerateAcw=true)]
	public abstract class Constants : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.flurry.android']/class[@name='Constants']/field[@name='FEMALE']"
		[global::Android.Runtime.Register ("FEMALE")]
		public const sbyte Female = (sbyte) 0;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.flurry.android']/class[@name='Constants']/field[@name='MALE']"
		[global::Android.Runtime.Register ("MALE")]
		public const sbyte Male = (sbyte) 1;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.flurry.android']/class[@name='Constants']/field[@name='UNKNOWN']"
		[global::Android.Runtime.Register ("UNKNOWN")]
		public const sbyte Unknown = (sbyte) -1;

		/// <summary>
		/// Internal so only this assembly can subclass; apps read the constants and never
		/// instantiate or derive from this wrapper.
		/// </summary>
		internal Constants ()
		{
		}
	}
}
