/*
 * Exposes a Java TIFF metadata object and its nested Directory, GPSInfo and Item classes to
 * managed code through JNI peers. Each managed property or method finds its Java member by a
 * name-and-signature string in a per-class JniPeerMembers table, passes its arguments as JNI
 * handles, and wraps any returned Java object in a managed peer that takes over the returned local
 * reference. The static Get...Handler methods and n_ callbacks work in the other direction: they
 * let Java calls reach overrides written in managed subclasses. InterfaceConsts mirrors the Java
 * constants as compile-time ints, and it also exposes static object fields that are read from Java
 * on every access.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Sanselan.Formats.Tiff {
	// Metadata for org.apache.sanselan.formats.tiff.TiffImageMetadata
	[global::Android.Runtime.Register ("org/apache/sanselan/formats/tiff/TiffImageMetadata", DoNotGenerateAcw=true)]
	public class TiffImageMetadata : global::Org.Apache.Sanselan.Common.ImageMetadata {

		/// <summary>
		/// Wraps the Java instance field "contents" directly, not a getter or setter method. Reads
		/// and writes therefore go straight to the field, and a subclass cannot intercept them.
		/// </summary>
		[Register ("contents")]
		public global::Org.Apache.Sanselan.Formats.Tiff.TiffContents Contents {
			// Each read fetches the field again and wraps it in a managed peer. That peer takes
			// the local reference the lookup produced, so nothing is left for the caller to free.
			// A Java null comes back as a managed null.
			get {
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffContents> (_members.InstanceFields.GetObjectValue ("contents.Lorg/apache/sanselan/formats/tiff/TiffContents;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Makes a temporary local reference for the value, or IntPtr.Zero for null, so
				// that the field is cleared. Once the field is set, the Java object holds the
				// object itself, so the temporary can be released in finally even if SetValue
				// throws.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("contents.Lorg/apache/sanselan/formats/tiff/TiffContents;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Member table for this class, keyed by the Java class name. Every field and method lookup
		/// below uses a "name.signature" string against it. The strings must match the Java
		/// declarations exactly, because a mismatch only shows up at runtime when the lookup fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/formats/tiff/TiffImageMetadata", typeof (TiffImageMetadata));
		/// <summary>
		/// Hides the base class_ref so that code inside this assembly gets the Java class of this
		/// type rather than of ImageMetadata.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base peer machinery at this class's member table. Calls made through the
		/// inherited members then resolve against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType below, tells the base peer which Java class and managed type
		/// this wrapper corresponds to, so calls on managed subclasses can be told apart from calls
		/// on this exact type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java object already exists and only needs a managed wrapper. The transfer
		/// value decides whether the wrapper takes over the passed reference or leaves it with the
		/// caller.
		/// </summary>
		protected TiffImageMetadata (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.Xml.XPath: constructor[@name='TiffImageMetadata' and count(parameter)=1 and parameter[1][@type='org.apache.sanselan.formats.tiff.TiffContents']]
		[Register (".ctor", "(Lorg/apache/sanselan/formats/tiff/TiffContents;)V", "")]
		public unsafe TiffImageMetadata (global::Org.Apache.Sanselan.Formats.Tiff.TiffContents p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given IntPtr.Zero, so a non-zero Handle here means a Java
			// object is already bound to this peer. In that case, returning early avoids creating
			// a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One JNI argument slot on the stack, matching the single parameter in the
				// constructor signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null managed argument is passed to Java as a null reference, not rejected
				// here. Whether Java accepts it is up to the Java constructor.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Object creation runs in two phases. StartCreateInstance allocates the Java
				// object, and SetHandle binds it to this peer before FinishCreateInstance runs the
				// Java constructor. Because of that order, any callbacks the constructor makes
				// into overridden methods already find the managed object.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/apache/sanselan/formats/tiff/TiffContents;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/apache/sanselan/formats/tiff/TiffContents;)V", this, __args);
			} finally {
				// Keeps p0 reachable until the JNI call has returned. Otherwise the collector
				// could finalize it and release the handle that was copied into the argument slot.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed getAllFields callback. It stays null until the
		/// runtime first asks for the handler.
		/// </summary>
		static Delegate cb_getAllFields;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on AllFields. The runtime calls it when a managed
		/// subclass overrides the property, and it builds the marshalling delegate once, on first
		/// request. There is no lock, so two threads racing here could each create a delegate;
		/// either one works.
		/// </summary>
		static Delegate GetGetAllFieldsHandler ()
		{
			if (cb_getAllFields == null)
				cb_getAllFields = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAllFields);
			return cb_getAllFields;
		}

		/// <summary>
		/// Entry point for Java calling getAllFields on an object whose managed type overrides
		/// AllFields. It finds the existing peer without taking ownership of the incoming
		/// reference, reads the virtual property, and converts the managed list back into a local
		/// JNI reference for Java.
		/// </summary>
		static IntPtr n_GetAllFields (IntPtr jnienv, IntPtr native__this)
		{
			return JavaList.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffImageMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).AllFields);
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java method is declared to return java.util.List. The getter wraps the result as a
		/// non-generic IList, so callers must cast the elements themselves.
		/// </summary>
		public virtual unsafe global::System.Collections.IList AllFields {
			// Metadata.Xml.XPath: method[@name='getAllFields' and count(parameter)=0]
			[Register ("getAllFields", "()Ljava/util/List;", "GetGetAllFieldsHandler")]
			get {
				// Calls getAllFields virtually, so a Java subclass override runs.
				// JavaList.FromJniHandle takes over the returned local reference.
				return JavaList.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getAllFields.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the getDirectories callback. It is filled lazily by
		/// GetGetDirectoriesHandler in the same way as the AllFields one.
		/// </summary>
		static Delegate cb_getDirectories;
#pragma warning disable 0169
		static Delegate GetGetDirectoriesHandler ()
		{
			if (cb_getDirectories == null)
				cb_getDirectories = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDirectories);
			return cb_getDirectories;
		}

		/// <summary>
		/// Java-to-managed path for getDirectories. It reads the managed Directories property and
		/// hands Java a new local reference to the list it returns.
		/// </summary>
		static IntPtr n_GetDirectories (IntPtr jnienv, IntPtr native__this)
		{
			return JavaList.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffImageMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Directories);
		}
#pragma warning restore 0169

		/// <summary>
		/// Unlike AllFields, the Java signature here returns java.util.ArrayList. The signature
		/// string below must stay "()Ljava/util/ArrayList;", or the method lookup fails.
		/// </summary>
		public virtual unsafe global::System.Collections.IList Directories {
			// Metadata.Xml.XPath: method[@name='getDirectories' and count(parameter)=0]
			[Register ("getDirectories", "()Ljava/util/ArrayList;", "GetGetDirectoriesHandler")]
			get {
				// The returned ArrayList is exposed as a non-generic IList. The getter makes a
				// fresh JNI call on each access and does not cache anything.
				return JavaList.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getDirectories.()Ljava/util/ArrayList;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the getGPS callback.
		/// </summary>
		static Delegate cb_getGPS;
#pragma warning disable 0169
		static Delegate GetGetGPSHandler ()
		{
			if (cb_getGPS == null)
				cb_getGPS = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGPS);
			return cb_getGPS;
		}

		/// <summary>
		/// Java-to-managed path for getGPS. JNIEnv.ToLocalJniHandle turns the managed GPSInfo peer
		/// into a local reference that Java then owns.
		/// </summary>
		static IntPtr n_GetGPS (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffImageMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GPS);
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the nested GPSInfo peer. A null Java result comes back as a managed null, so
		/// check for it before reading coordinates.
		/// </summary>
		public virtual unsafe global::Org.Apache.Sanselan.Formats.Tiff.TiffImageMetadata.GPSInfo GPS {
			// Metadata.Xml.XPath: method[@name='getGPS' and count(parameter)=0]
			[Register ("getGPS", "()Lorg/apache/sanselan/formats/tiff/TiffImageMetadata$GPSInfo;", "GetGetGPSHandler")]
			get {
				// The Java return type is the nested class TiffImageMetadata$GPSInfo. The '$' in
				// the signature is how JNI names nested classes.
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffImageMetadata.GPSInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getGPS.()Lorg/apache/sanselan/formats/tiff/TiffImageMetadata$GPSInfo;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the getOutputSet callback.
		/// </summary>
		static Delegate cb_getOutputSet;
#pragma warning disable 0169
		static Delegate GetGetOutputSetHandler ()
		{
			if (cb_getOutputSet == null)
				cb_getOutputSet = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOutputSet);
			return cb_getOutputSet;
		}

		/// <summary>
		/// Java-to-managed path for getOutputSet. It forwards the managed property value to Java as
		/// a new local reference.
		/// </summary>
		static IntPtr n_GetOutputSet (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffImageMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OutputSet);
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns a TiffOutputSet from the write namespace. This is the only member of the outer
		/// class that reaches into that namespace; the Java method computes the result.
		/// </summary>
		public virtual unsafe global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputSet OutputSet {
			// Metadata.Xml.XPath: method[@name='getOutputSet' and count(parameter)=0]
			[Register ("getOutputSet", "()Lorg/apache/sanselan/formats/tiff/write/TiffOutputSet;", "GetGetOutputSetHandler")]
			get {
				// A virtual call, so a Java-side override of getOutputSet takes effect. Each
				// access calls Java again and returns a new wrapper.
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputSet> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getOutputSet.()Lorg/apache/sanselan/formats/tiff/write/TiffOutputSet;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the findDirectory(int) callback. The _I suffix separates it by
		/// parameter list from any other findDirectory overload.
		/// </summary>
		static Delegate cb_findDirectory_I;
#pragma warning disable 0169
		static Delegate GetFindDirectory_IHandler ()
		{
			if (cb_findDirectory_I == null)
				cb_findDirectory_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_FindDirectory_I);
			return cb_findDirectory_I;
		}

		/// <summary>
		/// Java-to-managed path for findDirectory. The int argument needs no conversion and is
		/// passed straight to the managed FindDirectory.
		/// </summary>
		static IntPtr n_FindDirectory_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffImageMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).FindDirectory (p0));
		}
#pragma warning restore 0169

		// Metadata.Xml.XPath: method[@name='findDirectory' and count(parameter)=1 and parameter[1][@type='int']]
		[Register ("findDirectory", "(I)Lorg/apache/sanselan/formats/tiff/TiffDirectory;", "GetFindDirectory_IHandler")]
		public virtual unsafe global::Org.Apache.Sanselan.Formats.Tiff.TiffDirectory FindDirectory (int p0)
		{
			// One stack slot holds the int argument. Primitive values go into JniArgumentValue
			// directly, with no handle or KeepAlive needed.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Forwards the int to Java unchanged. For example,
			// FindDirectory(InterfaceConsts.DirectoryTypeExif) sends -2, and
			// FindDirectory(InterfaceConsts.DirectoryTypeRoot) sends 0, the same as
			// DirectoryTypeDir0.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("findDirectory.(I)Lorg/apache/sanselan/formats/tiff/TiffDirectory;", this, __args);
			// Wraps the returned TiffDirectory and takes over its local reference. If Java returns
			// null, the method returns null rather than throwing.
			return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffDirectory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the findField(TagInfo) callback, named after its JNI parameter type.
		/// </summary>
		static Delegate cb_findField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_;
#pragma warning disable 0169
		static Delegate GetFindField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_Handler ()
		{
			if (cb_findField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_ == null)
				cb_findField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_FindField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_);
			return cb_findField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_;
		}

		/// <summary>
		/// Java-to-managed path for findField. Both the receiver and the TagInfo argument are
		/// looked up with DoNotTransfer, because Java still owns those references for the length of
		/// the call.
		/// </summary>
		static IntPtr n_FindField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffImageMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FindField (p0));
		}
#pragma warning restore 0169

		// Metadata.Xml.XPath: method[@name='findField' and count(parameter)=1 and parameter[1][@type='org.apache.sanselan.formats.tiff.constants.TagInfo']]
		[Register ("findField", "(Lorg/apache/sanselan/formats/tiff/constants/TagInfo;)Lorg/apache/sanselan/formats/tiff/TiffField;", "GetFindField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_Handler")]
		public virtual unsafe global::Org.Apache.Sanselan.Formats.Tiff.TiffField FindField (global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo p0)
		{
			// The try/finally exists only so that GC.KeepAlive runs after the call, whether the
			// Java method returns or throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null TagInfo is passed to Java as null. This wrapper does not validate it.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("findField.(Lorg/apache/sanselan/formats/tiff/constants/TagInfo;)Lorg/apache/sanselan/formats/tiff/TiffField;", this, __args);
				// Wraps the matching TiffField. A null result, for example when Java finds no
				// field for the tag, becomes a managed null.
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffField> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Compile-time copies of the Java int constants, plus static properties that read Java
		/// object constants on demand. Several ints share a value: Root and Dir0 are 0; Sub, Sub0
		/// and Dir1 are 1; Thumbnail, Sub1 and Dir2 are 2; Sub2 and Dir3 are 3. Two of these cannot
		/// both be case labels in one switch, and a value read back cannot show which name was
		/// used.
		/// </summary>
		public static class InterfaceConsts {

			// Metadata.Xml.XPath: field[@name='DIRECTORY_TYPE_DIR_0']/@val
			[Register ("DIRECTORY_TYPE_DIR_0")]
			public const int DirectoryTypeDir0 = 0;

			// Metadata.Xml.XPath: field[@name='DIRECTORY_TYPE_DIR_1']/@val
			[Register ("DIRECTORY_TYPE_DIR_1")]
			public const int DirectoryTypeDir1 = 1;

			// Metadata.Xml.XPath: field[@name='DIRECTORY_TYPE_DIR_2']/@val
			[Register ("DIRECTORY_TYPE_DIR_2")]
			public const int DirectoryTypeDir2 = 2;

			// Metadata.Xml.XPath: field[@name='DIRECTORY_TYPE_DIR_3']/@val
			[Register ("DIRECTORY_TYPE_DIR_3")]
			public const int DirectoryTypeDir3 = 3;

			// Metadata.Xml.XPath: field[@name='DIRECTORY_TYPE_DIR_4']/@val
			[Register ("DIRECTORY_TYPE_DIR_4")]
			public const int DirectoryTypeDir4 = 4;

			// Metadata.Xml.XPath: field[@name='DIRECTORY_TYPE_EXIF']/@val
			[Register ("DIRECTORY_TYPE_EXIF")]
			public const int DirectoryTypeExif = -2;

			// Metadata.Xml.XPath: field[@name='DIRECTORY_TYPE_GPS']/@val
			[Register ("DIRECTORY_TYPE_GPS")]
			public const int DirectoryTypeGps = -3;

			// Metadata.Xml.XPath: field[@name='DIRECTORY_TYPE_INTEROPERABILITY']/@val
			[Register ("DIRECTORY_TYPE_INTEROPERABILITY")]
			public const int DirectoryTypeInteroperability = -4;

			// Metadata.Xml.XPath: field[@name='DIRECTORY_TYPE_MAKER_NOTES']/@val
			[Register ("DIRECTORY_TYPE_MAKER_NOTES")]
			public const int DirectoryTypeMakerNotes = -5;

			// Metadata.Xml.XPath: field[@name='DIRECTORY_TYPE_ROOT']/@val
			[Register ("DIRECTORY_TYPE_ROOT")]
			public const int DirectoryTypeRoot = 0;

			// Metadata.Xml.XPath: field[@name='DIRECTORY_TYPE_SUB']/@val
			[Register ("DIRECTORY_TYPE_SUB")]
			public const int DirectoryTypeSub = 1;

			// Metadata.Xml.XPath: field[@name='DIRECTORY_TYPE_SUB0']/@val
			[Register ("DIRECTORY_TYPE_SUB0")]
			public const int DirectoryTypeSub0 = 1;

			// Metadata.Xml.XPath: field[@name='DIRECTORY_TYPE_SUB1']/@val
			[Register ("DIRECTORY_TYPE_SUB1")]
			public const int DirectoryTypeSub1 = 2;

			// Metadata.Xml.XPath: field[@name='DIRECTORY_TYPE_SUB2']/@val
			[Register ("DIRECTORY_TYPE_SUB2")]
			public const int DirectoryTypeSub2 = 3;

			// Metadata.Xml.XPath: field[@name='DIRECTORY_TYPE_THUMBNAIL']/@val
			[Register ("DIRECTORY_TYPE_THUMBNAIL")]
			public const int DirectoryTypeThumbnail = 2;

			// Metadata.Xml.XPath: field[@name='DIRECTORY_TYPE_UNKNOWN']/@val
			[Register ("DIRECTORY_TYPE_UNKNOWN")]
			public const int DirectoryTypeUnknown = -1;

			// Metadata.Xml.XPath: field[@name='EXIF_DIRECTORIES']
			[Register ("EXIF_DIRECTORIES")]
			public static global::System.Collections.Generic.IList<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> ExifDirectories {
				// Reads the Java static array field through the outer class's member table on
				// every access. Cache the result when reading it repeatedly.
				get {
					// The array signature begins with '[', marking a Java array of the nested
					// ExifDirectoryType class. JavaArray<T>.FromJniHandle takes over the returned
					// local reference.
					return global::Android.Runtime.JavaArray<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType>.FromJniHandle (TiffImageMetadata._members.StaticFields.GetObjectValue ("EXIF_DIRECTORIES.[Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Xml.XPath: field[@name='EXIF_DIRECTORY_EXIF_IFD']
			[Register ("EXIF_DIRECTORY_EXIF_IFD")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType ExifDirectoryExifIfd {
				get {
					// Like the other object constants below, this reads the static field again on
					// every access and wraps it in a managed peer, so no value is stored on the
					// managed side.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (TiffImageMetadata._members.StaticFields.GetObjectValue ("EXIF_DIRECTORY_EXIF_IFD.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Xml.XPath: field[@name='EXIF_DIRECTORY_GPS']
			[Register ("EXIF_DIRECTORY_GPS")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType ExifDirectoryGps {
				get {
					// Reads the static EXIF_DIRECTORY_GPS field of type ExifDirectoryType. This is
					// an object, unlike the int DirectoryTypeGps above, so the two cannot be
					// compared directly.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (TiffImageMetadata._members.StaticFields.GetObjectValue ("EXIF_DIRECTORY_GPS.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Xml.XPath: field[@name='EXIF_DIRECTORY_IFD0']
			[Register ("EXIF_DIRECTORY_IFD0")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType ExifDirectoryIfd0 {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (TiffImageMetadata._members.StaticFields.GetObjectValue ("EXIF_DIRECTORY_IFD0.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Xml.XPath: field[@name='EXIF_DIRECTORY_IFD1']
			[Register ("EXIF_DIRECTORY_IFD1")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType ExifDirectoryIfd1 {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (TiffImageMetadata._members.StaticFields.GetObjectValue ("EXIF_DIRECTORY_IFD1.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Xml.XPath: field[@name='EXIF_DIRECTORY_IFD2']
			[Register ("EXIF_DIRECTORY_IFD2")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType ExifDirectoryIfd2 {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (TiffImageMetadata._members.StaticFields.GetObjectValue ("EXIF_DIRECTORY_IFD2.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Xml.XPath: field[@name='EXIF_DIRECTORY_IFD3']
			[Register ("EXIF_DIRECTORY_IFD3")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType ExifDirectoryIfd3 {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (TiffImageMetadata._members.StaticFields.GetObjectValue ("EXIF_DIRECTORY_IFD3.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Xml.XPath: field[@name='EXIF_DIRECTORY_INTEROP_IFD']
			[Register ("EXIF_DIRECTORY_INTEROP_IFD")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType ExifDirectoryInteropIfd {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (TiffImageMetadata._members.StaticFields.GetObjectValue ("EXIF_DIRECTORY_INTEROP_IFD.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Xml.XPath: field[@name='EXIF_DIRECTORY_MAKER_NOTES']
			[Register ("EXIF_DIRECTORY_MAKER_NOTES")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType ExifDirectoryMakerNotes {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (TiffImageMetadata._members.StaticFields.GetObjectValue ("EXIF_DIRECTORY_MAKER_NOTES.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Xml.XPath: field[@name='EXIF_DIRECTORY_SUB_IFD']
			[Register ("EXIF_DIRECTORY_SUB_IFD")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType ExifDirectorySubIfd {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (TiffImageMetadata._members.StaticFields.GetObjectValue ("EXIF_DIRECTORY_SUB_IFD.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Xml.XPath: field[@name='EXIF_DIRECTORY_SUB_IFD1']
			[Register ("EXIF_DIRECTORY_SUB_IFD1")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType ExifDirectorySubIfd1 {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (TiffImageMetadata._members.StaticFields.GetObjectValue ("EXIF_DIRECTORY_SUB_IFD1.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Xml.XPath: field[@name='EXIF_DIRECTORY_SUB_IFD2']
			[Register ("EXIF_DIRECTORY_SUB_IFD2")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType ExifDirectorySubIfd2 {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (TiffImageMetadata._members.StaticFields.GetObjectValue ("EXIF_DIRECTORY_SUB_IFD2.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Xml.XPath: field[@name='EXIF_DIRECTORY_UNKNOWN']
			[Register ("EXIF_DIRECTORY_UNKNOWN")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType ExifDirectoryUnknown {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (TiffImageMetadata._members.StaticFields.GetObjectValue ("EXIF_DIRECTORY_UNKNOWN.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Xml.XPath: field[@name='TIFF_DIRECTORY_IFD0']
			[Register ("TIFF_DIRECTORY_IFD0")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType TiffDirectoryIfd0 {
				get {
					// The TIFF_DIRECTORY_* fields share the ExifDirectoryType type with the
					// EXIF_DIRECTORY_* fields. Whether any of them refer to the same Java object
					// is decided on the Java side.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (TiffImageMetadata._members.StaticFields.GetObjectValue ("TIFF_DIRECTORY_IFD0.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Xml.XPath: field[@name='TIFF_DIRECTORY_IFD1']
			[Register ("TIFF_DIRECTORY_IFD1")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType TiffDirectoryIfd1 {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (TiffImageMetadata._members.StaticFields.GetObjectValue ("TIFF_DIRECTORY_IFD1.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Xml.XPath: field[@name='TIFF_DIRECTORY_IFD2']
			[Register ("TIFF_DIRECTORY_IFD2")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType TiffDirectoryIfd2 {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (TiffImageMetadata._members.StaticFields.GetObjectValue ("TIFF_DIRECTORY_IFD2.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Xml.XPath: field[@name='TIFF_DIRECTORY_IFD3']
			[Register ("TIFF_DIRECTORY_IFD3")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType TiffDirectoryIfd3 {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (TiffImageMetadata._members.StaticFields.GetObjectValue ("TIFF_DIRECTORY_IFD3.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.Xml.XPath: field[@name='TIFF_DIRECTORY_ROOT']
			[Register ("TIFF_DIRECTORY_ROOT")]
			public static global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType TiffDirectoryRoot {
				get {
					// Last of the static object constants. Like the others, it uses
					// TiffImageMetadata._members, because the fields belong to the outer Java
					// class and not to a nested one.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType> (TiffImageMetadata._members.StaticFields.GetObjectValue ("TIFF_DIRECTORY_ROOT.Lorg/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}

		/// <summary>
		/// Peer for the Java nested class TiffImageMetadata$Directory. It is an ImageMetadata in
		/// its own right and also implements the item interface, so a directory can appear wherever
		/// either kind of object is expected.
		/// </summary>
		[global::Android.Runtime.Register ("org/apache/sanselan/formats/tiff/TiffImageMetadata$Directory", DoNotGenerateAcw=true)]
		public class Directory : global::Org.Apache.Sanselan.Common.ImageMetadata, global::Org.Apache.Sanselan.Common.IImageMetadataImageMetadataItem {

			// Metadata.Xml.XPath: field[@name='type']
			[Register ("type")]
			public int Type {
				// Reads the Java int field "type" directly, with no getter call. The "I" in the
				// signature marks a JNI int.
				get {
					return _members.InstanceFields.GetInt32Value ("type.I", this);
				}
				// Writes the Java field directly. No range check is made, so any int, including
				// ones outside InterfaceConsts, is stored as given.
				set {
					_members.InstanceFields.SetValue ("type.I", this, value);
				}
			}

			/// <summary>
			/// Directory's own member table, bound to the $Directory Java class. Its member lookups
			/// do not go through the outer class's table.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/formats/tiff/TiffImageMetadata$Directory", typeof (Directory));
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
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
			/// Wraps an existing Java Directory object without running any Java constructor.
			/// </summary>
			protected Directory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.Xml.XPath: constructor[@name='TiffImageMetadata.Directory' and count(parameter)=1 and parameter[1][@type='org.apache.sanselan.formats.tiff.TiffDirectory']]
			[Register (".ctor", "(Lorg/apache/sanselan/formats/tiff/TiffDirectory;)V", "")]
			public unsafe Directory (global::Org.Apache.Sanselan.Formats.Tiff.TiffDirectory p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A handle that is already bound means the Java object exists, so the Java
				// constructor must not run a second time.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// The same two-phase creation as the outer constructor: allocate, bind the
					// handle, then run the Java constructor with the TiffDirectory argument.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/apache/sanselan/formats/tiff/TiffDirectory;)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lorg/apache/sanselan/formats/tiff/TiffDirectory;)V", this, __args);
				} finally {
					GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Delegate cache for Directory's getAllFields callback. It is separate from the outer
			/// class's cache of the same name because each class registers its own handlers.
			/// </summary>
			static Delegate cb_getAllFields;
#pragma warning disable 0169
			static Delegate GetGetAllFieldsHandler ()
			{
				if (cb_getAllFields == null)
					cb_getAllFields = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAllFields);
				return cb_getAllFields;
			}

			/// <summary>
			/// Java-to-managed path for Directory.getAllFields. It resolves the peer as Directory,
			/// not as the outer class.
			/// </summary>
			static IntPtr n_GetAllFields (IntPtr jnienv, IntPtr native__this)
			{
				return JavaList.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffImageMetadata.Directory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).AllFields);
			}
#pragma warning restore 0169

			/// <summary>
			/// Hides nothing from the outer class: Directory derives from ImageMetadata, not from
			/// TiffImageMetadata, so this is its own virtual member.
			/// </summary>
			public virtual unsafe global::System.Collections.IList AllFields {
				// Metadata.Xml.XPath: method[@name='getAllFields' and count(parameter)=0]
				[Register ("getAllFields", "()Ljava/util/List;", "GetGetAllFieldsHandler")]
				get {
					// Each access makes a new JNI call and returns a new list wrapper.
					return JavaList.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getAllFields.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Delegate cache for the getJpegImageData callback.
			/// </summary>
			static Delegate cb_getJpegImageData;
#pragma warning disable 0169
			static Delegate GetGetJpegImageDataHandler ()
			{
				if (cb_getJpegImageData == null)
					cb_getJpegImageData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetJpegImageData);
				return cb_getJpegImageData;
			}

			/// <summary>
			/// Java-to-managed path for getJpegImageData. The managed result is handed back to Java
			/// as a new local reference.
			/// </summary>
			static IntPtr n_GetJpegImageData (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffImageMetadata.Directory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).JpegImageData);
			}
#pragma warning restore 0169

			/// <summary>
			/// Returns a JpegImageData peer, or null when the Java method returns null.
			/// </summary>
			public virtual unsafe global::Org.Apache.Sanselan.Formats.Tiff.JpegImageData JpegImageData {
				// Metadata.Xml.XPath: method[@name='getJpegImageData' and count(parameter)=0]
				[Register ("getJpegImageData", "()Lorg/apache/sanselan/formats/tiff/JpegImageData;", "GetGetJpegImageDataHandler")]
				get {
					// A virtual Java call with no arguments, so null is passed instead of an
					// argument array.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.JpegImageData> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getJpegImageData.()Lorg/apache/sanselan/formats/tiff/JpegImageData;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Delegate cache for the add(TiffField) callback. It uses a void-returning marshal
			/// delegate because the Java method returns nothing.
			/// </summary>
			static Delegate cb_add_Lorg_apache_sanselan_formats_tiff_TiffField_;
#pragma warning disable 0169
			static Delegate GetAdd_Lorg_apache_sanselan_formats_tiff_TiffField_Handler ()
			{
				if (cb_add_Lorg_apache_sanselan_formats_tiff_TiffField_ == null)
					cb_add_Lorg_apache_sanselan_formats_tiff_TiffField_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Add_Lorg_apache_sanselan_formats_tiff_TiffField_);
				return cb_add_Lorg_apache_sanselan_formats_tiff_TiffField_;
			}

			/// <summary>
			/// Java-to-managed path for add. It resolves both the receiver and the TiffField
			/// without taking ownership, then calls the managed Add.
			/// </summary>
			static void n_Add_Lorg_apache_sanselan_formats_tiff_TiffField_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffImageMetadata.Directory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffField> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Add (p0);
			}
#pragma warning restore 0169

			// Metadata.Xml.XPath: method[@name='add' and count(parameter)=1 and parameter[1][@type='org.apache.sanselan.formats.tiff.TiffField']]
			[Register ("add", "(Lorg/apache/sanselan/formats/tiff/TiffField;)V", "GetAdd_Lorg_apache_sanselan_formats_tiff_TiffField_Handler")]
			public virtual unsafe void Add (global::Org.Apache.Sanselan.Formats.Tiff.TiffField p0)
			{
				// The finally block keeps p0 reachable until the Java add call returns.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null TiffField is passed to Java as null. This method does not check for
					// it.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// Calls the Java add method virtually and returns nothing. Any exception
					// thrown by Java propagates from this call.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("add.(Lorg/apache/sanselan/formats/tiff/TiffField;)V", this, __args);
				} finally {
					GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Delegate cache for Directory's findField callback, separate from the outer class's
			/// cache.
			/// </summary>
			static Delegate cb_findField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_;
#pragma warning disable 0169
			static Delegate GetFindField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_Handler ()
			{
				if (cb_findField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_ == null)
					cb_findField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_FindField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_);
				return cb_findField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_;
			}

			/// <summary>
			/// Java-to-managed path for Directory.findField. It calls the managed FindField on the
			/// Directory peer with the wrapped TagInfo.
			/// </summary>
			static IntPtr n_FindField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffImageMetadata.Directory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.FindField (p0));
			}
#pragma warning restore 0169

			// Metadata.Xml.XPath: method[@name='findField' and count(parameter)=1 and parameter[1][@type='org.apache.sanselan.formats.tiff.constants.TagInfo']]
			[Register ("findField", "(Lorg/apache/sanselan/formats/tiff/constants/TagInfo;)Lorg/apache/sanselan/formats/tiff/TiffField;", "GetFindField_Lorg_apache_sanselan_formats_tiff_constants_TagInfo_Handler")]
			public virtual unsafe global::Org.Apache.Sanselan.Formats.Tiff.TiffField FindField (global::Org.Apache.Sanselan.Formats.Tiff.Constants.TagInfo p0)
			{
				// Mirrors the outer FindField, but against Directory's member table, so it reaches
				// Directory's own Java findField.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("findField.(Lorg/apache/sanselan/formats/tiff/constants/TagInfo;)Lorg/apache/sanselan/formats/tiff/TiffField;", this, __args);
					// Wraps the returned TiffField. A null Java result becomes a managed null.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffField> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Delegate cache for the getOutputDirectory(int) callback.
			/// </summary>
			static Delegate cb_getOutputDirectory_I;
#pragma warning disable 0169
			static Delegate GetGetOutputDirectory_IHandler ()
			{
				if (cb_getOutputDirectory_I == null)
					cb_getOutputDirectory_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetOutputDirectory_I);
				return cb_getOutputDirectory_I;
			}

			/// <summary>
			/// Java-to-managed path for getOutputDirectory. The int argument is forwarded without
			/// conversion.
			/// </summary>
			static IntPtr n_GetOutputDirectory_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffImageMetadata.Directory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetOutputDirectory (p0));
			}
#pragma warning restore 0169

			// Metadata.Xml.XPath: method[@name='getOutputDirectory' and count(parameter)=1 and parameter[1][@type='int']]
			[Register ("getOutputDirectory", "(I)Lorg/apache/sanselan/formats/tiff/write/TiffOutputDirectory;", "GetGetOutputDirectory_IHandler")]
			public virtual unsafe global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputDirectory GetOutputDirectory (int p0)
			{
				// The int argument goes into one stack slot as a plain value. No reference
				// handling is needed.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The Java method returns a TiffOutputDirectory from the write namespace. The int
				// is passed through unchecked.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getOutputDirectory.(I)Lorg/apache/sanselan/formats/tiff/write/TiffOutputDirectory;", this, __args);
				// Takes over the returned local reference. A null result stays null.
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.Write.TiffOutputDirectory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

		}

		/// <summary>
		/// Peer for the Java nested class TiffImageMetadata$GPSInfo, a plain Java object with no
		/// metadata base class. Its eight fields are read and written directly, and the two degree
		/// conversions are computed by Java methods.
		/// </summary>
		[global::Android.Runtime.Register ("org/apache/sanselan/formats/tiff/TiffImageMetadata$GPSInfo", DoNotGenerateAcw=true)]
		public class GPSInfo : global::Java.Lang.Object {

			// Metadata.Xml.XPath: field[@name='latitudeDegrees']
			[Register ("latitudeDegrees")]
			public global::Org.Apache.Sanselan.Common.RationalNumber LatitudeDegrees {
				// Reads the RationalNumber field directly. Each read returns a new wrapper for the
				// current Java value, so changes made on the Java side are visible.
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Common.RationalNumber> (_members.InstanceFields.GetObjectValue ("latitudeDegrees.Lorg/apache/sanselan/common/RationalNumber;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				// Replaces the Java field with the given RationalNumber, or with null. The
				// temporary local reference is released in finally after the field has taken its
				// own hold.
				set {
					IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("latitudeDegrees.Lorg/apache/sanselan/common/RationalNumber;", this, new JniObjectReference (native_value));
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.Xml.XPath: field[@name='latitudeMinutes']
			[Register ("latitudeMinutes")]
			public global::Org.Apache.Sanselan.Common.RationalNumber LatitudeMinutes {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Common.RationalNumber> (_members.InstanceFields.GetObjectValue ("latitudeMinutes.Lorg/apache/sanselan/common/RationalNumber;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("latitudeMinutes.Lorg/apache/sanselan/common/RationalNumber;", this, new JniObjectReference (native_value));
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.Xml.XPath: field[@name='latitudeRef']
			[Register ("latitudeRef")]
			public string LatitudeRef {
				// JNIEnv.GetString copies the Java string into a managed string and frees the
				// local reference. A null field gives a null string.
				get {
					return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("latitudeRef.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				// NewString makes a new Java string from the managed value; null passes as a null
				// reference. It is deleted in finally once the field holds it.
				set {
					IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("latitudeRef.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.Xml.XPath: field[@name='latitudeSeconds']
			[Register ("latitudeSeconds")]
			public global::Org.Apache.Sanselan.Common.RationalNumber LatitudeSeconds {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Common.RationalNumber> (_members.InstanceFields.GetObjectValue ("latitudeSeconds.Lorg/apache/sanselan/common/RationalNumber;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("latitudeSeconds.Lorg/apache/sanselan/common/RationalNumber;", this, new JniObjectReference (native_value));
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.Xml.XPath: field[@name='longitudeDegrees']
			[Register ("longitudeDegrees")]
			public global::Org.Apache.Sanselan.Common.RationalNumber LongitudeDegrees {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Common.RationalNumber> (_members.InstanceFields.GetObjectValue ("longitudeDegrees.Lorg/apache/sanselan/common/RationalNumber;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("longitudeDegrees.Lorg/apache/sanselan/common/RationalNumber;", this, new JniObjectReference (native_value));
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.Xml.XPath: field[@name='longitudeMinutes']
			[Register ("longitudeMinutes")]
			public global::Org.Apache.Sanselan.Common.RationalNumber LongitudeMinutes {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Common.RationalNumber> (_members.InstanceFields.GetObjectValue ("longitudeMinutes.Lorg/apache/sanselan/common/RationalNumber;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("longitudeMinutes.Lorg/apache/sanselan/common/RationalNumber;", this, new JniObjectReference (native_value));
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.Xml.XPath: field[@name='longitudeRef']
			[Register ("longitudeRef")]
			public string LongitudeRef {
				get {
					return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("longitudeRef.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("longitudeRef.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.Xml.XPath: field[@name='longitudeSeconds']
			[Register ("longitudeSeconds")]
			public global::Org.Apache.Sanselan.Common.RationalNumber LongitudeSeconds {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Common.RationalNumber> (_members.InstanceFields.GetObjectValue ("longitudeSeconds.Lorg/apache/sanselan/common/RationalNumber;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("longitudeSeconds.Lorg/apache/sanselan/common/RationalNumber;", this, new JniObjectReference (native_value));
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}
			/// <summary>
			/// GPSInfo's member table, bound to the $GPSInfo Java class. It is declared after the
			/// field properties, but as a static readonly field it is initialised before any
			/// instance member can use it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/formats/tiff/TiffImageMetadata$GPSInfo", typeof (GPSInfo));
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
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
			/// Wraps an existing Java GPSInfo reference without constructing a new Java object.
			/// </summary>
			protected GPSInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.Xml.XPath: constructor[@name='TiffImageMetadata.GPSInfo' and count(parameter)=8 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='org.apache.sanselan.common.RationalNumber'] and parameter[4][@type='org.apache.sanselan.common.RationalNumber'] and parameter[5][@type='org.apache.sanselan.common.RationalNumber'] and parameter[6][@type='org.apache.sanselan.common.RationalNumber'] and parameter[7][@type='org.apache.sanselan.common.RationalNumber'] and parameter[8][@type='org.apache.sanselan.common.RationalNumber']]
			[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Lorg/apache/sanselan/common/RationalNumber;Lorg/apache/sanselan/common/RationalNumber;Lorg/apache/sanselan/common/RationalNumber;Lorg/apache/sanselan/common/RationalNumber;Lorg/apache/sanselan/common/RationalNumber;Lorg/apache/sanselan/common/RationalNumber;)V", "")]
			public unsafe GPSInfo (string p0, string p1, global::Org.Apache.Sanselan.Common.RationalNumber p2, global::Org.Apache.Sanselan.Common.RationalNumber p3, global::Org.Apache.Sanselan.Common.RationalNumber p4, global::Org.Apache.Sanselan.Common.RationalNumber p5, global::Org.Apache.Sanselan.Common.RationalNumber p6, global::Org.Apache.Sanselan.Common.RationalNumber p7) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// If a handle is already bound, the Java constructor is skipped.
				if (Handle != IntPtr.Zero)
					return;

				// The two string arguments need new Java strings, so they are created before the
				// try. If the second NewString throws, the first string is not freed by the
				// finally below.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				try {
					// Eight slots, in the order of the Java signature: two strings, then six
					// RationalNumber objects. Reordering the managed parameters without the
					// signature would pass values to the wrong Java parameters.
					JniArgumentValue* __args = stackalloc JniArgumentValue [8];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (native_p1);
					// Each RationalNumber argument passes its existing handle, or null. No new
					// references are made, so these only need KeepAlive, not DeleteLocalRef.
					__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
					__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
					__args [4] = new JniArgumentValue ((p4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
					__args [5] = new JniArgumentValue ((p5 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p5).Handle);
					__args [6] = new JniArgumentValue ((p6 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p6).Handle);
					__args [7] = new JniArgumentValue ((p7 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p7).Handle);
					// The same allocate, bind, then construct sequence as the other constructors,
					// using the full eight-parameter signature.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lorg/apache/sanselan/common/RationalNumber;Lorg/apache/sanselan/common/RationalNumber;Lorg/apache/sanselan/common/RationalNumber;Lorg/apache/sanselan/common/RationalNumber;Lorg/apache/sanselan/common/RationalNumber;Lorg/apache/sanselan/common/RationalNumber;)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lorg/apache/sanselan/common/RationalNumber;Lorg/apache/sanselan/common/RationalNumber;Lorg/apache/sanselan/common/RationalNumber;Lorg/apache/sanselan/common/RationalNumber;Lorg/apache/sanselan/common/RationalNumber;Lorg/apache/sanselan/common/RationalNumber;)V", this, __args);
				} finally {
					// Frees only the two Java strings this constructor created. The RationalNumber
					// handles belong to their peers and are just kept alive until this point.
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p1);
					GC.KeepAlive (p2);
					GC.KeepAlive (p3);
					GC.KeepAlive (p4);
					GC.KeepAlive (p5);
					GC.KeepAlive (p6);
					GC.KeepAlive (p7);
				}
			}

			/// <summary>
			/// Delegate cache for the getLatitudeAsDegreesNorth callback. The double-returning
			/// marshal delegate matches the "()D" signature.
			/// </summary>
			static Delegate cb_getLatitudeAsDegreesNorth;
#pragma warning disable 0169
			static Delegate GetGetLatitudeAsDegreesNorthHandler ()
			{
				if (cb_getLatitudeAsDegreesNorth == null)
					cb_getLatitudeAsDegreesNorth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetLatitudeAsDegreesNorth);
				return cb_getLatitudeAsDegreesNorth;
			}

			/// <summary>
			/// Java-to-managed path for getLatitudeAsDegreesNorth. It returns the managed double as
			/// it is, because primitives need no handle conversion.
			/// </summary>
			static double n_GetLatitudeAsDegreesNorth (IntPtr jnienv, IntPtr native__this)
			{
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffImageMetadata.GPSInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).LatitudeAsDegreesNorth;
			}
#pragma warning restore 0169

			/// <summary>
			/// The conversion to a single signed degree value happens in the Java method, not here.
			/// A managed subclass can override it, and Java callers then reach the override through
			/// the handler above.
			/// </summary>
			public virtual unsafe double LatitudeAsDegreesNorth {
				// Metadata.Xml.XPath: method[@name='getLatitudeAsDegreesNorth' and count(parameter)=0]
				[Register ("getLatitudeAsDegreesNorth", "()D", "GetGetLatitudeAsDegreesNorthHandler")]
				get {
					// A virtual call to Java that returns a double. Any exception Java throws
					// during the computation propagates to the caller.
					return _members.InstanceMethods.InvokeVirtualDoubleMethod ("getLatitudeAsDegreesNorth.()D", this, null);
				}
			}

			/// <summary>
			/// Delegate cache for the getLongitudeAsDegreesEast callback.
			/// </summary>
			static Delegate cb_getLongitudeAsDegreesEast;
#pragma warning disable 0169
			static Delegate GetGetLongitudeAsDegreesEastHandler ()
			{
				if (cb_getLongitudeAsDegreesEast == null)
					cb_getLongitudeAsDegreesEast = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetLongitudeAsDegreesEast);
				return cb_getLongitudeAsDegreesEast;
			}

			/// <summary>
			/// Java-to-managed path for getLongitudeAsDegreesEast. It forwards the managed double
			/// result.
			/// </summary>
			static double n_GetLongitudeAsDegreesEast (IntPtr jnienv, IntPtr native__this)
			{
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffImageMetadata.GPSInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).LongitudeAsDegreesEast;
			}
#pragma warning restore 0169

			/// <summary>
			/// Like LatitudeAsDegreesNorth, this calls Java on every access and stores nothing
			/// managed-side.
			/// </summary>
			public virtual unsafe double LongitudeAsDegreesEast {
				// Metadata.Xml.XPath: method[@name='getLongitudeAsDegreesEast' and count(parameter)=0]
				[Register ("getLongitudeAsDegreesEast", "()D", "GetGetLongitudeAsDegreesEastHandler")]
				get {
					// A virtual Java call with the "()D" signature, which returns the double
					// directly.
					return _members.InstanceMethods.InvokeVirtualDoubleMethod ("getLongitudeAsDegreesEast.()D", this, null);
				}
			}

		}

		/// <summary>
		/// Peer for TiffImageMetadata$Item, derived from the common metadata item. It is built from
		/// a single TiffField and exposes that field.
		/// </summary>
		[global::Android.Runtime.Register ("org/apache/sanselan/formats/tiff/TiffImageMetadata$Item", DoNotGenerateAcw=true)]
		public class Item : global::Org.Apache.Sanselan.Common.ImageMetadata.Item {

			/// <summary>
			/// Item's member table, bound to the $Item Java class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/sanselan/formats/tiff/TiffImageMetadata$Item", typeof (Item));
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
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
			/// Wraps an existing Java Item reference without running a Java constructor.
			/// </summary>
			protected Item (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.Xml.XPath: constructor[@name='TiffImageMetadata.Item' and count(parameter)=1 and parameter[1][@type='org.apache.sanselan.formats.tiff.TiffField']]
			[Register (".ctor", "(Lorg/apache/sanselan/formats/tiff/TiffField;)V", "")]
			public unsafe Item (global::Org.Apache.Sanselan.Formats.Tiff.TiffField p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// An already-bound handle means the Java object exists, so the constructor returns
				// without creating another one.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null TiffField is passed to the Java constructor as null. This wrapper
					// does not check for it.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/apache/sanselan/formats/tiff/TiffField;)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lorg/apache/sanselan/formats/tiff/TiffField;)V", this, __args);
				} finally {
					GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Delegate cache for the getTiffField callback.
			/// </summary>
			static Delegate cb_getTiffField;
#pragma warning disable 0169
			static Delegate GetGetTiffFieldHandler ()
			{
				if (cb_getTiffField == null)
					cb_getTiffField = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTiffField);
				return cb_getTiffField;
			}

			/// <summary>
			/// Java-to-managed path for getTiffField. It returns the managed TiffField to Java as a
			/// new local reference.
			/// </summary>
			static IntPtr n_GetTiffField (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffImageMetadata.Item> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TiffField);
			}
#pragma warning restore 0169

			/// <summary>
			/// Returns the TiffField behind this item. A null Java result gives a managed null.
			/// </summary>
			public virtual unsafe global::Org.Apache.Sanselan.Formats.Tiff.TiffField TiffField {
				// Metadata.Xml.XPath: method[@name='getTiffField' and count(parameter)=0]
				[Register ("getTiffField", "()Lorg/apache/sanselan/formats/tiff/TiffField;", "GetGetTiffFieldHandler")]
				get {
					// Each access calls Java's getTiffField again and returns a new wrapper for
					// the result.
					return global::Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.Formats.Tiff.TiffField> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getTiffField.()Lorg/apache/sanselan/formats/tiff/TiffField;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

		}
	}
}
