/*
 * Binds the nested Java class TiffOutputItem$Value to .NET so its writeItem method can be called
 * in both directions. Managed calls to WriteItem go through the static JNI member table into the
 * Java method. Java-side calls reach managed code through the handler named in the Register
 * attribute, which builds a delegate that unwraps the JNI handles and invokes WriteItem.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Sanselan.Formats.Tiff.Write {
	public abstract partial class TiffOutputItem : global::Java.Lang.Object {

		public partial class Value : global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputItem {

			static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/formats/tiff/write/TiffOutputItem$Value", typeof (Value));

#pragma warning disable 0169
			static Delegate GetWriteItem_Lorg_apache_sanselan_common_BinaryOutputStream_Handler ()
			{
				// The delegate is created on first request and kept in a static field, so later
				// lookups reuse it.
				if (cb_writeItem_Lorg_apache_sanselan_common_BinaryOutputStream_ == null)
					cb_writeItem_Lorg_apache_sanselan_common_BinaryOutputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_WriteItem_Lorg_apache_sanselan_common_BinaryOutputStream_);
				return cb_writeItem_Lorg_apache_sanselan_common_BinaryOutputStream_;
			}

			static void n_WriteItem_Lorg_apache_sanselan_common_BinaryOutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// DoNotTransfer leaves ownership of both JNI references with the caller, so these
				// wrappers do not release them.
				global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputItem.Value __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputItem.Value> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Org.Apache.Sanselan.Common.BinaryOutputStream p0 = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Common.BinaryOutputStream> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.WriteItem (p0);
			}
#pragma warning restore 0169

			[Register ("writeItem", "(Lorg/apache/sanselan/common/BinaryOutputStream;)V", "GetWriteItem_Lorg_apache_sanselan_common_BinaryOutputStream_Handler")]
			public override unsafe void WriteItem (global::Org.Apache.Sanselan.Common.BinaryOutputStream p0)
			{
				const string __id = "writeItem.(Lorg/apache/sanselan/common/BinaryOutputStream;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null stream is passed to Java as a zero handle, which Java receives as
					// null.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps p0 reachable until the Java call returns, so its handle is not
					// released while Java still uses it.
					global::System.GC.KeepAlive (p0);
				}
			}

		}
	}
}
