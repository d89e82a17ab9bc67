/*
 * Supplies UnknownSegment with the constructor that wraps an existing Java object behind a JNI
 * handle.
 */
using System;
using Android.Runtime;
using Java.IO;
using Org.Apache.Sanselan.Common;
using Org.Apache.Sanselan;
using Android.Graphics;
namespace Org.Apache.Sanselan.Formats.Jpeg.Segments
{
	public partial class UnknownSegment
	{
		/// <summary>
		/// Forwards the handle and ownership unchanged, so the base constructor decides how the
		/// reference is held.
		/// </summary>
		protected UnknownSegment(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
	}
}
