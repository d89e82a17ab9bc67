/*
 * Wraps the Java class org.apache.sanselan.FormatCompliance for .NET. It binds no Java methods, so
 * managed code can only hold and pass on instances that Java hands over.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Sanselan {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.apache.sanselan']/class[@name='FormatCompliance']"
	[global::Android.Runtime.Register ("org/apache/sanselan/FormatCompliance", DoNotGenerateAcw=true)]
	public class FormatCompliance : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/FormatCompliance", typeof (FormatCompliance));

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
		/// The transfer value decides whether the new wrapper takes over javaReference or leaves it
		/// with the caller.
		/// </summary>
		protected FormatCompliance (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
