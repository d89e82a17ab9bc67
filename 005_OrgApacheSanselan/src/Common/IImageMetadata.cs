/*
 * Binds the Java interface IImageMetadata and its nested item interface, with an invoker class
 * that stands for any Java object seen only through the interface.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Sanselan.Common {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.sanselan.common']/interface[@name='IImageMetadata']"
	[Register ("org/apache/sanselan/common/IImageMetadata", "", "Org.Apache.Sanselan.Common.IImageMetadataInvoker")]
	public partial interface IImageMetadata : IJavaObject, IJavaPeerable {
	}

	[global::Android.Runtime.Register ("org/apache/sanselan/common/IImageMetadata", DoNotGenerateAcw=true)]
	internal partial class IImageMetadataInvoker : global::Java.Lang.Object, IImageMetadata {
		/// <summary>
		/// Looks up the Java interface itself, since the invoker has no Java class of its own.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/common/IImageMetadata", typeof (IImageMetadataInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime, led here by the Register attribute on the interface, builds invokers
		/// through this constructor when a Java object arrives typed only as IImageMetadata.
		/// </summary>
		public IImageMetadataInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.sanselan.common']/interface[@name='IImageMetadata.IImageMetadataItem']"
	[Register ("org/apache/sanselan/common/IImageMetadata$IImageMetadataItem")]
	public partial interface IImageMetadataImageMetadataItem : IJavaObject, IJavaPeerable {
	}
}
