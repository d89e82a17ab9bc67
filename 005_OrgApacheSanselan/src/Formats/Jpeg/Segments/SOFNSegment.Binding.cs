/*
 * Binds the Java SOFNSegment so that .NET code can read its Description. It overrides the abstract
 * Segment.Description with a virtual JNI call, so a Java override in a subclass of SOFNSegment
 * still runs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Sanselan.Formats.Jpeg.Segments
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/class[@name='SOFNSegment']"
	[global::Android.Runtime.Register ("org/apache/sanselan/formats/jpeg/segments/SOFNSegment", DoNotGenerateAcw=true)]
	public partial class SOFNSegment : global::Org.Apache.Sanselan.Formats.Jpeg.Segments.Segment
	{
		/// <summary>
		/// This class has its own table, so getDescription is resolved on SOFNSegment rather than
		/// on Segment.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/formats/jpeg/segments/SOFNSegment", typeof (SOFNSegment));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public override unsafe string Description {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/class[@name='SOFNSegment']/method[@name='getDescription' and count(parameter)=0]"
			[Register ("getDescription", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getDescription.()Ljava/lang/String;";
				// The Java string is copied into a .NET string and its local reference released; a
				// Java null gives null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
