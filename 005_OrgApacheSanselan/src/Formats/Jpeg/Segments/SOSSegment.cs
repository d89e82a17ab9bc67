/*
 * Gives SOSSegment the constructor the Android runtime calls to wrap an existing Java instance.
 */
using System;
using Android.Runtime;
using Java.IO;
using Org.Apache.Sanselan.Common;
using Org.Apache.Sanselan;
using Android.Graphics;
namespace Org.Apache.Sanselan.Formats.Jpeg.Segments
{
	public partial class SOSSegment
	{
		/// <summary>
		/// The transfer value tells the runtime whether this wrapper takes over the JNI reference.
		/// </summary>
		protected SOSSegment(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
	}
}
