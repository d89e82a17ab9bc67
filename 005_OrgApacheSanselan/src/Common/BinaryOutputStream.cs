/*
 * Binds the Java class BinaryOutputStream so .NET code on Android can hold and pass its instances.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Sanselan.Common {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='BinaryOutputStream']"
	[global::Android.Runtime.Register ("org/apache/sanselan/common/BinaryOutputStream", DoNotGenerateAcw=true)]
	public class BinaryOutputStream : global::Java.Lang.Object {
		/// <summary>
		/// Resolves the Java class once; both overrides below read from this shared lookup.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/common/BinaryOutputStream", typeof (BinaryOutputStream));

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
		/// Wraps a Java object the runtime already has, under the handle ownership that transfer
		/// states.
		/// </summary>
		protected BinaryOutputStream (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
