/*
 * Binds the Java class ImageMetadata, which implements the IImageMetadata binding, and its nested
 * Item class, which implements the item interface; both carry only the members the runtime needs
 * to wrap Java objects.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Sanselan.Common {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='ImageMetadata']"
	[global::Android.Runtime.Register ("org/apache/sanselan/common/ImageMetadata", DoNotGenerateAcw=true)]
	public class ImageMetadata : global::Java.Lang.Object, global::Org.Apache.Sanselan.Common.IImageMetadata {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/common/ImageMetadata", typeof (ImageMetadata));

		/// <summary>
		/// This is the raw handle of the Java class, for code in this assembly that makes JNI calls
		/// on it.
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
		/// The runtime uses this to wrap a Java object it already holds; transfer decides whether
		/// the wrapper takes over, copies or leaves the JNI reference.
		/// </summary>
		protected ImageMetadata (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath class reference: path="/api/package[@name='org.apache.sanselan.common']/class[@name='ImageMetadata.Item']"
		[global::Android.Runtime.Register ("org/apache/sanselan/common/ImageMetadata$Item", DoNotGenerateAcw=true)]
		public class Item : global::Java.Lang.Object, global::Org.Apache.Sanselan.Common.IImageMetadataImageMetadataItem {
			/// <summary>
			/// Item declares its own lookup, hiding the outer one, so its handles point at the
			/// nested Java class ImageMetadata$Item.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/common/ImageMetadata$Item", typeof (Item));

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

			protected Item (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
