/*
 * Adds the JNI plumbing for the Java TiffReader and for an invoker of its nested Listener
 * interface. TiffReader wraps existing Java objects through _members. IListenerInvoker lets
 * managed code call a Java object that implements Listener. Its constructor pins the object's
 * class with a global reference. Each method looks up its JNI method ID on first use, keeps it in
 * a field, and then makes a direct call that returns a boolean.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Sanselan.Formats.Tiff {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='TiffReader']"
	[global::Android.Runtime.Register ("org/apache/sanselan/formats/tiff/TiffReader", DoNotGenerateAcw=true)]
	public partial class TiffReader {
		/// <summary>
		/// Caches TiffReader's JNI class and member IDs.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/formats/tiff/TiffReader", typeof (TiffReader));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected TiffReader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register ("org/apache/sanselan/formats/tiff/TiffReader$Listener", DoNotGenerateAcw=true)]
		internal partial class IListenerInvoker {
			/// <summary>
			/// A global reference to the listener object's class; a local reference would not stay
			/// valid past the constructor's JNI frame.
			/// </summary>
			IntPtr class_ref;
			/// <summary>
			/// Method IDs start at zero and are filled in the first time the matching method is
			/// called.
			/// </summary>
			IntPtr id_addDirectory_Lorg_apache_sanselan_formats_tiff_TiffDirectory_;
			IntPtr id_addField_Lorg_apache_sanselan_formats_tiff_TiffField_;
			IntPtr id_readImageData;
			IntPtr id_readOffsetDirectories;
			IntPtr id_setTiffHeader_Lorg_apache_sanselan_formats_tiff_TiffHeader_;

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public IListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
			{
				// Method IDs are looked up on the object's own class, which implements the listener.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				// The class reference is promoted to a global one before the local one is deleted,
				// so class_ref stays usable for later GetMethodID calls.
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			public unsafe bool AddDirectory (global::Org.Apache.Sanselan.Formats.Tiff.TiffDirectory p0)
			{
				// Zero means the ID has not been looked up yet; GetMethodID then runs once against
				// class_ref, and the ID is kept for later calls.
				if (id_addDirectory_Lorg_apache_sanselan_formats_tiff_TiffDirectory_ == IntPtr.Zero)
					id_addDirectory_Lorg_apache_sanselan_formats_tiff_TiffDirectory_ = JNIEnv.GetMethodID (class_ref, "addDirectory", "(Lorg/apache/sanselan/formats/tiff/TiffDirectory;)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// A direct JNI call on the handle that returns Java's boolean result.
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_addDirectory_Lorg_apache_sanselan_formats_tiff_TiffDirectory_, __args);
			}

			public unsafe bool AddField (global::Org.Apache.Sanselan.Formats.Tiff.TiffField p0)
			{
				if (id_addField_Lorg_apache_sanselan_formats_tiff_TiffField_ == IntPtr.Zero)
					id_addField_Lorg_apache_sanselan_formats_tiff_TiffField_ = JNIEnv.GetMethodID (class_ref, "addField", "(Lorg/apache/sanselan/formats/tiff/TiffField;)Z");
				// The field is wrapped as a single JValue argument, and addField is called with
				// it.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_addField_Lorg_apache_sanselan_formats_tiff_TiffField_, __args);
			}

			public unsafe bool ReadImageData ()
			{
				if (id_readImageData == IntPtr.Zero)
					id_readImageData = JNIEnv.GetMethodID (class_ref, "readImageData", "()Z");
				// No arguments, so the call takes just the handle and the cached ID.
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_readImageData);
			}

			public unsafe bool ReadOffsetDirectories ()
			{
				if (id_readOffsetDirectories == IntPtr.Zero)
					id_readOffsetDirectories = JNIEnv.GetMethodID (class_ref, "readOffsetDirectories", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_readOffsetDirectories);
			}
		}
	}
}
