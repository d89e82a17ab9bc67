/*
 * Declares an abstract subclass of Constants bound to the same Java class and marked obsolete with
 * the error flag set, so any use stops compilation and points callers to Constants.
 */
using System;

namespace Com.Flurry.Android {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.flurry.android']/class[@name='Constants']"
	[global::Android.Runtime.Register ("com/flurry/android/Constants", DoNotGenerateAcw=true)]
	// Metadata.xml XPath attribute reference: path="/api/package[@name='com.flurry.android']/class[@name='Constants']/attribute[@name='Deprecated'][@visibility='protected']"
	[global::System.Obsolete ("Use the 'Constants' type. This type will be removed in a future release.", true)]
	public abstract class ConstantsConsts : global::Com.Flurry.Android.Constants {

		/// <summary>
		/// Private, so no instance can be made; only the inherited constants remain reachable.
		/// </summary>
		private ConstantsConsts ()
			: base ()
		{
		}
	}
}
