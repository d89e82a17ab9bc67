/*
 * Binds the Java class ByteSource, from the byteSources package, so .NET code on Android can hold
 * its instances.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Sanselan.Common.ByteSources {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.apache.sanselan.common.byteSources']/class[@name='ByteSource']"
	[global::Android.Runtime.Register ("org/apache/sanselan/common/byteSources/ByteSource", DoNotGenerateAcw=true)]
	public class ByteSource : global::Java.Lang.Object {
		/// <summary>
		/// This Java class lookup is shared by all ByteSource wrappers and read by the overrides
		/// below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/common/byteSources/ByteSource", typeof (ByteSource));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java object; transfer sets who owns the
		/// reference.
		/// </summary>
		protected ByteSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
