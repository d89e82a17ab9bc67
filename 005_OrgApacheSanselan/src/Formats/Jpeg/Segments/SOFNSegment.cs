/*
 * Lets the Android binding runtime wrap an existing Java SOFNSegment object in this managed class.
 */
using System;
using Android.Runtime;
using Java.IO;
using Org.Apache.Sanselan.Common;
using Org.Apache.Sanselan;
using Android.Graphics;
namespace Org.Apache.Sanselan.Formats.Jpeg.Segments
{
	public partial class SOFNSegment
	{
		/// <summary>
		/// Hands the JNI reference and its ownership mode unchanged to the base constructor.
		/// </summary>
		protected SOFNSegment(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
	}
}
