/*
 * Lets a Java TIFF output item and a managed subclass call each other across JNI. Java calls into
 * managed code through the static n_ callbacks: each one finds the managed peer for the Java
 * object and reads or runs the matching abstract or virtual member. Managed code calls into Java
 * through the shared _members table, which invokes Java methods by name and JNI signature. The
 * four Get…Handler methods each create a callback delegate once and keep it in a static field.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Diagnostics.CodeAnalysis;



namespace Org.Apache.Sanselan.Formats.Tiff.Write
{
	[Register ("org/apache/sanselan/formats/tiff/write/TiffOutputItem", DoNotGenerateAcw=true)]
	public abstract partial class TiffOutputItem : global::Java.Lang.Object
	{
		/// <summary>
		/// Holds the value of the Java constant registered under the same name, so reading it needs
		/// no JNI call.
		/// </summary>
		[Register ("UNDEFINED_VALUE")]
		public const int UndefinedValue = -1;

		/// <summary>
		/// Shared by every instance and every subclass: it ties the Java class name to this managed
		/// type and serves all outbound calls and the class handle below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/formats/tiff/write/TiffOutputItem", typeof (TiffOutputItem));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers { get { return _members; } }

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the JNI reference or leaves it with the caller.
		/// </summary>
		protected TiffOutputItem (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		static Delegate cb_getItemDescription;
#pragma warning disable 0169
		static Delegate GetGetItemDescriptionHandler ()
		{
			// The delegate is built on first request only, so later lookups return the cached
			// instance.
			if (cb_getItemDescription == null)
				cb_getItemDescription = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetItemDescription);
			return cb_getItemDescription;
		}

		static IntPtr n_GetItemDescription (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the incoming reference owned by the Java caller; the wrapper
			// does not release it.
			var __this = global::Java.Lang.Object.GetObject<TiffOutputItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string is copied into a new Java string, and that handle is what Java
			// receives.
			return JNIEnv.NewString (__this.ItemDescription);
		}
#pragma warning restore 0169

		static Delegate cb_getItemLength;
#pragma warning disable 0169
		static Delegate GetGetItemLengthHandler ()
		{
			if (cb_getItemLength == null)
				cb_getItemLength = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetItemLength);
			return cb_getItemLength;
		}

		static int n_GetItemLength (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<TiffOutputItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// An int crosses JNI as is, so the value returns with no conversion.
			return __this.ItemLength;
		}
#pragma warning restore 0169

		static Delegate cb_getOffset;
#pragma warning disable 0169
		static Delegate GetGetOffsetHandler ()
		{
			if (cb_getOffset == null)
				cb_getOffset = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetOffset);
			return cb_getOffset;
		}

		static int n_GetOffset (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<TiffOutputItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Offset;
		}
#pragma warning restore 0169

		static Delegate cb_setOffset_I;
#pragma warning disable 0169
		static Delegate GetSetOffset_IHandler ()
		{
			if (cb_setOffset_I == null)
				cb_setOffset_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetOffset_I);
			return cb_setOffset_I;
		}

		static void n_SetOffset_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<TiffOutputItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// When Java calls setOffset, the value goes through the managed Offset setter, so a
			// subclass override of Offset sees it.
			__this.Offset = p0;
		}
#pragma warning restore 0169

		public abstract string ItemDescription {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/method[@name='getItemDescription' and count(parameter)=0]"
			[Register ("getItemDescription", "()Ljava/lang/String;", "GetGetItemDescriptionHandler")]
			get;
		}

		public abstract int ItemLength {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/method[@name='getItemLength' and count(parameter)=0]"
			[Register ("getItemLength", "()I", "GetGetItemLengthHandler")]
			get;
		}

		/// <summary>
		/// Not abstract: unless a subclass overrides it, both accessors call the Java getOffset and
		/// setOffset methods virtually, matched by their signature strings.
		/// </summary>
		protected virtual unsafe int Offset {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/method[@name='getOffset' and count(parameter)=0]"
			[Register ("getOffset", "()I", "GetGetOffsetHandler")]
			get {
				const string __id = "getOffset.()I";
				
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/method[@name='setOffset' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setOffset", "(I)V", "GetSetOffset_IHandler")]
			set {
				const string __id = "setOffset.(I)V";
				// The one int argument is packed into a stack-allocated JNI argument slot that
				// lasts only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate cb_writeItem_Lorg_apache_sanselan_common_BinaryOutputStream_;
#pragma warning disable 0169
		static Delegate GetWriteItem_Lorg_apache_sanselan_common_BinaryOutputStream_Handler ()
		{
			if (cb_writeItem_Lorg_apache_sanselan_common_BinaryOutputStream_ == null)
				cb_writeItem_Lorg_apache_sanselan_common_BinaryOutputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_WriteItem_Lorg_apache_sanselan_common_BinaryOutputStream_);
			return cb_writeItem_Lorg_apache_sanselan_common_BinaryOutputStream_;
		}

		static void n_WriteItem_Lorg_apache_sanselan_common_BinaryOutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<TiffOutputItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The stream handle is wrapped without taking ownership, so the Java caller keeps the
			// reference after WriteItem returns.
			var p0 = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Common.BinaryOutputStream> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.WriteItem (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff.write']/class[@name='TiffOutputItem']/method[@name='writeItem' and count(parameter)=1 and parameter[1][@type='org.apache.sanselan.common.BinaryOutputStream']]"
		[Register ("writeItem", "(Lorg/apache/sanselan/common/BinaryOutputStream;)V", "GetWriteItem_Lorg_apache_sanselan_common_BinaryOutputStream_Handler")]
		public abstract void WriteItem (global::Org.Apache.Sanselan.Common.BinaryOutputStream p0);

	}
}
