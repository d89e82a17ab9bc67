/*
 * Declares the abstract binding base for JPEG segment wrappers. Types derived from it, such as
 * SOFNSegment and SOSSegment, each supply Description with their own JNI call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Sanselan.Formats.Jpeg.Segments
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/class[@name='Segment']"
	[global::Android.Runtime.Register ("org/apache/sanselan/formats/jpeg/segments/Segment", DoNotGenerateAcw=true)]
	public abstract partial class Segment : global::Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/formats/jpeg/segments/Segment", typeof (Segment));

		/// <summary>
		/// Handle of the JNI class for Segment, for other binding code in the assembly that needs
		/// the class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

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
		/// Abstract, with no JNI call here; each derived binding implements it.
		/// </summary>
		public abstract string Description {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.jpeg.segments']/class[@name='Segment']/method[@name='getDescription' and count(parameter)=0]"
			[Register ("getDescription", "()Ljava/lang/String;", "")]
			get;
		}
	}
}
