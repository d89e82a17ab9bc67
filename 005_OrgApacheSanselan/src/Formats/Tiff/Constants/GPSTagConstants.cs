/*
 * Names the Java GPSTagConstants interface without binding any of its members; the internal
 * constructor blocks construction outside the assembly.
 */
using System;
using Android.Runtime;

namespace Org.Apache.Sanselan.Formats.Tiff.Constants {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.constants']/interface[@name='GPSTagConstants']"
	[Register ("org/apache/sanselan/formats/tiff/constants/GPSTagConstants", DoNotGenerateAcw=true)]
	public abstract class GPSTagConstants : Java.Lang.Object {
		internal GPSTagConstants ()
		{
		}
	}
}
