/*
 * Bridges a Java listener for a TIFF reader into .NET and back. IListener declares five callbacks
 * that each return a boolean. IListenerImplementor is a Java-side object whose callbacks wrap
 * their argument in an event-args object, raise the matching EventHandler field and return the
 * Handled flag that handlers may change. IListenerInvoker goes the other way: it calls
 * setTiffHeader on an existing Java object through JNI, looking up the method ID once and reusing
 * it. The five EventArgs classes carry a settable Handled flag and, where the callback takes one,
 * a read-only argument.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Sanselan.Formats.Tiff {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='TiffReader']"
	public partial class TiffReader : global::Org.Apache.Sanselan.Common.BinaryFileParser {


		// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='TiffReader']/interface[@name='TiffReader.Listener']"
		[global::Android.Runtime.Register ("org/apache/sanselan/formats/tiff/TiffReader$Listener", "", "Org.Apache.Sanselan.Formats.Tiff.TiffReader/IListenerInvoker")]
		public interface IListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='TiffReader']/interface[@name='TiffReader.Listener']/method[@name='addDirectory' and count(parameter)=1 and parameter[1][@type='org.apache.sanselan.formats.tiff.TiffDirectory']]"
			[global::Android.Runtime.Register ("addDirectory", "(Lorg/apache/sanselan/formats/tiff/TiffDirectory;)Z", "GetAddDirectory_Lorg_apache_sanselan_formats_tiff_TiffDirectory_Handler:Org.Apache.Sanselan.Formats.Tiff.TiffReader/IListenerInvoker, Sanselan")]
			bool AddDirectory (global::Org.Apache.Sanselan.Formats.Tiff.TiffDirectory p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='TiffReader']/interface[@name='TiffReader.Listener']/method[@name='addField' and count(parameter)=1 and parameter[1][@type='org.apache.sanselan.formats.tiff.TiffField']]"
			[global::Android.Runtime.Register ("addField", "(Lorg/apache/sanselan/formats/tiff/TiffField;)Z", "GetAddField_Lorg_apache_sanselan_formats_tiff_TiffField_Handler:Org.Apache.Sanselan.Formats.Tiff.TiffReader/IListenerInvoker, Sanselan")]
			bool AddField (global::Org.Apache.Sanselan.Formats.Tiff.TiffField p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='TiffReader']/interface[@name='TiffReader.Listener']/method[@name='readImageData' and count(parameter)=0]"
			[global::Android.Runtime.Register ("readImageData", "()Z", "GetReadImageDataHandler:Org.Apache.Sanselan.Formats.Tiff.TiffReader/IListenerInvoker, Sanselan")]
			bool ReadImageData ();

			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='TiffReader']/interface[@name='TiffReader.Listener']/method[@name='readOffsetDirectories' and count(parameter)=0]"
			[global::Android.Runtime.Register ("readOffsetDirectories", "()Z", "GetReadOffsetDirectoriesHandler:Org.Apache.Sanselan.Formats.Tiff.TiffReader/IListenerInvoker, Sanselan")]
			bool ReadOffsetDirectories ();

			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.sanselan.formats.tiff']/class[@name='TiffReader']/interface[@name='TiffReader.Listener']/method[@name='setTiffHeader' and count(parameter)=1 and parameter[1][@type='org.apache.sanselan.formats.tiff.TiffHeader']]"
			[global::Android.Runtime.Register ("setTiffHeader", "(Lorg/apache/sanselan/formats/tiff/TiffHeader;)Z", "GetSetTiffHeader_Lorg_apache_sanselan_formats_tiff_TiffHeader_Handler:Org.Apache.Sanselan.Formats.Tiff.TiffReader/IListenerInvoker, Sanselan")]
			bool SetTiffHeader (global::Org.Apache.Sanselan.Formats.Tiff.TiffHeader p0);

		}

		/// <summary>
		/// The Register attribute binds this class to a named Java type, so Java code calling the
		/// listener methods on that type lands in the methods below.
		/// </summary>
		[global::Android.Runtime.Register ("mono/org/apache/sanselan/formats/tiff/TiffReader_ListenerImplementor")]
		internal sealed class IListenerImplementor : global::Java.Lang.Object, global::Org.Apache.Sanselan.Formats.Tiff.TiffReader.IListener {
			/// <summary>
			/// Passed as the sender to every handler this object raises; set only in the
			/// constructor.
			/// </summary>
			object sender;

			/// <summary>
			/// Creates the Java peer with the no-argument constructor signature "()V", and takes
			/// over the local JNI reference that StartCreateInstance returns.
			/// </summary>
			public IListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/org/apache/sanselan/formats/tiff/TiffReader_ListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// The Java constructor runs only here, on the handle created above; the sender is
				// stored after the Java side exists.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

#pragma warning disable 0649
			/// <summary>
			/// Each of these five fields backs one callback, and each is read afresh on every call;
			/// a null field makes its callback return false without raising anything.
			/// </summary>
			public global::System.EventHandler<global::Org.Apache.Sanselan.Formats.Tiff.TiffReader.AddDirectoryEventArgs> AddDirectoryHandler;
			public global::System.EventHandler<global::Org.Apache.Sanselan.Formats.Tiff.TiffReader.AddFieldEventArgs> AddFieldHandler;
			public global::System.EventHandler<global::Org.Apache.Sanselan.Formats.Tiff.TiffReader.ReadImageDataEventArgs> ReadImageDataHandler;
			public global::System.EventHandler<global::Org.Apache.Sanselan.Formats.Tiff.TiffReader.ReadOffsetDirectoriesEventArgs> ReadOffsetDirectoriesHandler;
			public global::System.EventHandler<global::Org.Apache.Sanselan.Formats.Tiff.TiffReader.SetTiffHeaderEventArgs> SetTiffHeaderHandler;
#pragma warning restore 0649

			/// <summary>
			/// Reports whether a handler accepted the directory: false with no handler, otherwise
			/// whatever Handled holds after the handlers run.
			/// </summary>
			public bool AddDirectory (global::Org.Apache.Sanselan.Formats.Tiff.TiffDirectory p0)
			{
				// Copying the delegate to a local before the null check means a handler removed
				// between the check and the call cannot cause a null dereference.
				var __h = AddDirectoryHandler;
				if (__h == null)
					return false;
				// Handled starts as true, so a handler that only reads P0 makes the callback
				// return true; only a handler that sets Handled to false makes it return false.
				var __e = new global::Org.Apache.Sanselan.Formats.Tiff.TiffReader.AddDirectoryEventArgs (true, p0);
				__h (sender, __e);
				// When several handlers are combined in the delegate, they share one event-args
				// object, so the last write to Handled wins.
				return __e.Handled;
			}

			/// <summary>
			/// Same pattern as AddDirectory, carrying a field instead of a directory.
			/// </summary>
			public bool AddField (global::Org.Apache.Sanselan.Formats.Tiff.TiffField p0)
			{
				var __h = AddFieldHandler;
				if (__h == null)
					return false;
				var __e = new global::Org.Apache.Sanselan.Formats.Tiff.TiffReader.AddFieldEventArgs (true, p0);
				__h (sender, __e);
				return __e.Handled;
			}

			/// <summary>
			/// Takes no argument, so its event args carry only the Handled flag.
			/// </summary>
			public bool ReadImageData ()
			{
				var __h = ReadImageDataHandler;
				if (__h == null)
					return false;
				var __e = new global::Org.Apache.Sanselan.Formats.Tiff.TiffReader.ReadImageDataEventArgs (true);
				__h (sender, __e);
				return __e.Handled;
			}

			/// <summary>
			/// Same shape as ReadImageData: false with no handler, otherwise the Handled value
			/// after the handlers run.
			/// </summary>
			public bool ReadOffsetDirectories ()
			{
				var __h = ReadOffsetDirectoriesHandler;
				if (__h == null)
					return false;
				var __e = new global::Org.Apache.Sanselan.Formats.Tiff.TiffReader.ReadOffsetDirectoriesEventArgs (true);
				__h (sender, __e);
				return __e.Handled;
			}

			/// <summary>
			/// Same pattern again, carrying the header to the handlers.
			/// </summary>
			public bool SetTiffHeader (global::Org.Apache.Sanselan.Formats.Tiff.TiffHeader p0)
			{
				var __h = SetTiffHeaderHandler;
				if (__h == null)
					return false;
				var __e = new global::Org.Apache.Sanselan.Formats.Tiff.TiffReader.SetTiffHeaderEventArgs (true, p0);
				__h (sender, __e);
				return __e.Handled;
			}

			/// <summary>
			/// True only when all five handler fields are null, meaning this object would return
			/// false from every callback.
			/// </summary>
			internal static bool __IsEmpty (global::Org.Apache.Sanselan.Formats.Tiff.TiffReader.IListenerImplementor value)
			{
				return value.AddDirectoryHandler == null && value.AddFieldHandler == null && value.ReadImageDataHandler == null && value.ReadOffsetDirectoriesHandler == null && value.SetTiffHeaderHandler == null;
			}
		}

		internal partial class IListenerInvoker : global::Java.Lang.Object, IListener {
			/// <summary>
			/// Member table keyed by the Java interface name, tied to this invoker type.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/apache/sanselan/formats/tiff/TiffReader$Listener", typeof (IListenerInvoker));

			/// <summary>
			/// Calls the Java object's setTiffHeader and returns its boolean result.
			/// </summary>
			public unsafe bool SetTiffHeader (global::Org.Apache.Sanselan.Formats.Tiff.TiffHeader p0)
			{
				// IntPtr.Zero marks the method ID as not yet looked up, so the JNI lookup happens
				// on the first call and later calls reuse the cached ID.
				if (id_setTiffHeader_Lorg_apache_sanselan_formats_tiff_TiffHeader_ == IntPtr.Zero)
					id_setTiffHeader_Lorg_apache_sanselan_formats_tiff_TiffHeader_ = JNIEnv.GetMethodID (class_ref, "setTiffHeader", "(Lorg/apache/sanselan/formats/tiff/TiffHeader;)Z");
				// Room for exactly one JNI argument on the stack, matching the one parameter in
				// the method signature.
				JValue* __args = stackalloc JValue [1];
				// A null header is passed as a zero handle, which Java receives as null.
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				return JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_setTiffHeader_Lorg_apache_sanselan_formats_tiff_TiffHeader_, __args);
			}

		}

		/// <summary>
		/// Event data for the directory callback; P0 is fixed at construction and only Handled can
		/// change afterwards.
		/// </summary>
		public class AddDirectoryEventArgs : global::System.EventArgs
		{

			public AddDirectoryEventArgs (bool handled, global::Org.Apache.Sanselan.Formats.Tiff.TiffDirectory p0)
			{
				this.handled = handled;
				this.p0 = p0;
			}

			/// <summary>
			/// Backing field for Handled; its starting value comes from the constructor, which the
			/// implementor always passes as true.
			/// </summary>
			bool handled;
			public bool Handled {
				get { return handled; }
				set { handled = value; }
			}

			/// <summary>
			/// Backing field for P0, assigned only in the constructor.
			/// </summary>
			global::Org.Apache.Sanselan.Formats.Tiff.TiffDirectory p0;
			public global::Org.Apache.Sanselan.Formats.Tiff.TiffDirectory P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Event data for the field callback, laid out the same way as AddDirectoryEventArgs.
		/// </summary>
		public class AddFieldEventArgs : global::System.EventArgs
		{

			public AddFieldEventArgs (bool handled, global::Org.Apache.Sanselan.Formats.Tiff.TiffField p0)
			{
				this.handled = handled;
				this.p0 = p0;
			}

			bool handled;
			public bool Handled {
				get { return handled; }
				set { handled = value; }
			}

			global::Org.Apache.Sanselan.Formats.Tiff.TiffField p0;
			public global::Org.Apache.Sanselan.Formats.Tiff.TiffField P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Event data for the image-data callback; it has no P0 because the callback takes no
		/// argument.
		/// </summary>
		public class ReadImageDataEventArgs : global::System.EventArgs
		{

			public ReadImageDataEventArgs (bool handled)
			{
				this.handled = handled;
			}

			bool handled;
			public bool Handled {
				get { return handled; }
				set { handled = value; }
			}
		}

		/// <summary>
		/// Event data for the offset-directories callback, which also has no argument to carry.
		/// </summary>
		public class ReadOffsetDirectoriesEventArgs : global::System.EventArgs
		{

			public ReadOffsetDirectoriesEventArgs (bool handled)
			{
				this.handled = handled;
			}

			bool handled;
			public bool Handled {
				get { return handled; }
				set { handled = value; }
			}
		}

		/// <summary>
		/// Event data for the header callback; P0 is the header passed in and cannot be replaced by
		/// handlers.
		/// </summary>
		public class SetTiffHeaderEventArgs : global::System.EventArgs
		{

			public SetTiffHeaderEventArgs (bool handled, global::Org.Apache.Sanselan.Formats.Tiff.TiffHeader p0)
			{
				this.handled = handled;
				this.p0 = p0;
			}

			bool handled;
			public bool Handled {
				get { return handled; }
				set { handled = value; }
			}

			global::Org.Apache.Sanselan.Formats.Tiff.TiffHeader p0;
			public global::Org.Apache.Sanselan.Formats.Tiff.TiffHeader P0 {
				get { return p0; }
			}
		}
	}
}
