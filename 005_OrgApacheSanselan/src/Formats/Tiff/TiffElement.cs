/*
 * Binds the abstract Java TiffElement and its nested abstract DataElement. GetElementDescription
 * is abstract on the managed side. When Java hands back a TiffElement whose concrete class has no
 * managed binding, the runtime wraps it in TiffElementInvoker, which is registered under the same
 * Java name and forwards the call to Java. DataElement adds nothing beyond its own class table and
 * wrapping constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Sanselan.Formats.Tiff {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='TiffElement']"
	[global::Android.Runtime.Register ("org/apache/sanselan/formats/tiff/TiffElement", DoNotGenerateAcw=true)]
	public abstract class TiffElement : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/formats/tiff/TiffElement", typeof (TiffElement));

		/// <summary>
		/// JNI class handle for TiffElement, reachable from elsewhere in the assembly.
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

		protected TiffElement (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='TiffElement']/method[@name='getElementDescription' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("getElementDescription", "(Z)Ljava/lang/String;", "")]
		public abstract string GetElementDescription (bool p0);

		// Metadata.xml XPath class reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='TiffElement.DataElement']"
		[global::Android.Runtime.Register ("org/apache/sanselan/formats/tiff/TiffElement$DataElement", DoNotGenerateAcw=true)]
		public abstract class DataElement : global::Org.Apache.Sanselan.Formats.Tiff.TiffElement {
			/// <summary>
			/// DataElement has its own table, so its class handle is TiffElement$DataElement and
			/// not the outer class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/formats/tiff/TiffElement$DataElement", typeof (DataElement));

			/// <summary>
			/// The new modifier hides TiffElement.class_ref, which would return the outer class.
			/// </summary>
			internal static new IntPtr class_ref {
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

			protected DataElement (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}

	[global::Android.Runtime.Register ("org/apache/sanselan/formats/tiff/TiffElement", DoNotGenerateAcw=true)]
	internal partial class TiffElementInvoker : TiffElement {
		/// <summary>
		/// Uses the same Java class name as TiffElement, but its ManagedPeerType is the invoker
		/// type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/formats/tiff/TiffElement", typeof (TiffElementInvoker));

		/// <summary>
		/// Public so that the runtime can construct it when it wraps a Java TiffElement as this
		/// abstract type.
		/// </summary>
		public TiffElementInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[Register ("getElementDescription", "(Z)Ljava/lang/String;", "")]
		public override unsafe string GetElementDescription (bool p0)
		{
			const string __id = "getElementDescription.(Z)Ljava/lang/String;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The call dispatches virtually, so the concrete class of the Java object provides the
			// implementation.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			// Converts the Java string and frees its local reference; null stays null.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
