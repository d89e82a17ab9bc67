/*
 * Binds the Java GPSTagConstants class to a .NET type that inherits GPSTagConstants; the Obsolete
 * attribute's true flag turns any use of it into a compile error.
 */
using System;
using Android.Runtime;

namespace Org.Apache.Sanselan.Formats.Tiff.Constants
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.constants']/class[@name='GPSTagConstants']"
	[global::Android.Runtime.Register ("org/apache/sanselan/formats/tiff/constants/GPSTagConstants", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'GPSTagConstants' type. This type will be removed in a future release.", true)]
	public abstract class GPSTagConstantsConsts : global::Org.Apache.Sanselan.Formats.Tiff.Constants.GPSTagConstants
	{
		/// <summary>
		/// As the only constructor and private, it stops code outside this class from deriving from
		/// it.
		/// </summary>
		private GPSTagConstantsConsts ()
		{
		}
	}
}
