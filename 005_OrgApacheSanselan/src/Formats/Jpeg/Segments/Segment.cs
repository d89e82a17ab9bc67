/*
 * Adds a handle-wrapping constructor so the Android runtime can wrap existing Java Segment
 * objects.
 */
using System;
using Android.Runtime;
using Java.IO;
using Org.Apache.Sanselan.Common;
using Org.Apache.Sanselan;
using Android.Graphics;
namespace Org.Apache.Sanselan.Formats.Jpeg.Segments
{
	public partial class Segment
	{
		/// <summary>
		/// The runtime calls this for an existing Java object, so nothing beyond passing the handle
		/// on happens here.
		/// </summary>
		protected Segment(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {

        }
	}
}
