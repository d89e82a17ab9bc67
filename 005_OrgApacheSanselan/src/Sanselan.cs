using Android.Runtime;
using Java.Interop;
using Org.Apache.Sanselan.Common;
using System;
using System.Runtime.CompilerServices;
namespace Org.Apache.Sanselan
{
    /// <summary>
    /// <para>Class representing 'org.apache.sanselan.Sanselan'. </para>
    /// <para>  <para><see cref="!:Sanselan" /> is intended to be the primary interface to the Sanselan image library. </para>
    ///  <para> Methods are provided for:</para> 
    ///  <para> Reading basic metadata such as the image dimensions, transparency characteristics and format. </para> 
    ///  <para> Reading and writing metadata stored in <see cref="!:EXIF" />, IPTC and other kinds of image metadata. </para> 
    ///  <para> Reading and writing ICC profiles. </para> 
    ///  <para> Extracting embedded thumbnail images. </para> 
    /// </para>
    /// </summary>
    /// <javadoc>
    /// <para><see cref="!:Sanselan" /> is intended to be the primary interface to the Sanselan image library.</para>
    /// <para>Methods are provided for:
    /// <ul>
    /// <li>Reading basic metadata such as the image dimensions, transparency characteristics and format.</li>
    /// <li>Reading and writing metadata stored in <see cref="!:EXIF" />, IPTC and other kinds of image metadata.</li>
    /// <li>Reading and writing ICC profiles.</li>
    /// <li>Extracting embedded thumbnail images.</li>
    /// </ul>
    /// </para>
    /// </javadoc>
    [global::Android.Runtime.Register("org/apache/sanselan/Sanselan", DoNotGenerateAcw = true)]
    public abstract class Sanselan : global::Java.Lang.Object
    {
        /// <summary>
        /// Every JNI call below is resolved through this member table, bound to the Java class
        /// "org/apache/sanselan/Sanselan".
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("org/apache/sanselan/Sanselan", typeof(Org.Apache.Sanselan.Sanselan));

        internal static IntPtr class_ref
        {
            get => _members.JniPeerType.PeerReference.Handle;
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get => _members;
        }

        protected override IntPtr ThresholdClass
        {
            get => _members.JniPeerType.PeerReference.Handle;
        }

        protected override global::System.Type ThresholdType
        {
            get => _members.ManagedPeerType;
        }

        /// <summary>
        ///  Tries to determine the rotation angle based on the <see cref="!:EXIF" /> tag.
        /// </summary>
        /// <param name="sourceFilePath">The file path of the image to select rotation angle for.</param>
        /// <returns>The rotation angle determined; 0 if angle cannot be determined.</returns>
        public static int GetRotationAngle(string sourceFilePath)
        {
            var rotate = 0;

            // Any failure, whether a missing or unreadable file, a non-image file or a JNI
            // exception, leaves the angle at 0 instead of reaching the caller.
            try
            {
                var imageMetadata = Sanselan.GetMetadata(new Java.IO.File(sourceFilePath));

                // Only JPEG metadata is inspected; any other format, or null metadata, yields 0.
                if (imageMetadata is Org.Apache.Sanselan.Formats.Jpeg.JpegImageMetadata)
                {
                    var exif = ((Org.Apache.Sanselan.Formats.Jpeg.JpegImageMetadata)imageMetadata).FindEXIFValue(Org.Apache.Sanselan.Formats.Tiff.Constants.ExifTagConstants.ExifTagOrientation);

                    // An image with no orientation tag is treated as upright.
                    if (exif != null)
                    {
                        // Only EXIF orientations 3, 6 and 8 map to a rotation; every other value,
                        // including 1 and the mirrored ones, gives 0. For example, a tag value of
                        // 6 returns 90.
                        switch (exif.IntValue)
                        {
                            case 8:
                                {
                                    rotate = 270;
                                    break;
                                }
                            case 3:
                                {
                                    rotate = 180;
                                    break;
                                }
                            case 6:
                                {
                                    rotate = 90;
                                    break;
                                }
                        }
                    }
                }
            }
            catch
            {
            }

            return rotate;
        }

        protected Sanselan(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe Sanselan() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A derived managed type may already have received a handle during base construction;
            // in that case no second Java object is created.
            if (Handle != IntPtr.Zero)
                return;

            // Creates the Java instance using the runtime type, so subclasses get a matching Java
            // peer.
            var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);

        }

        /// <summary>
        ///  Return image metadata.
        /// </summary>
        /// <param name="p0">Image data</param>
        /// <returns>All metadata parsed from the image. May be null, if no metadata could be parsed.</returns>
        [Register("getMetadata", "([B)Lorg/apache/sanselan/common/IImageMetadata;", "")]
        public static unsafe Org.Apache.Sanselan.Common.IImageMetadata GetMetadata(byte[] p0)
        {
            // The managed array is copied into a new Java array, so Java works on a copy rather
            // than on the caller's memory.
            IntPtr native_p0 = JNIEnv.NewArray(p0);

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getMetadata.([B)Lorg/apache/sanselan/common/IImageMetadata;", __args);
                // Takes ownership of the returned local reference; a null handle gives null, as it
                // does when no metadata could be parsed.
                return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Common.IImageMetadata>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // The Java array is copied back so the caller's buffer reflects any change Java
                // made, then its local reference is freed. With a null array nothing was
                // allocated, so there is nothing to copy or free.
                if (p0 != null)
                {
                    JNIEnv.CopyArray(native_p0, p0);
                    JNIEnv.DeleteLocalRef(native_p0);
                }

                // Keeps the managed argument reachable until the native call and the copy-back
                // have both finished.
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        ///  Return image metadata.
        /// </summary>
        /// <returns>All metadata parsed from the image. May be null, if no metadata could be parsed.</returns>
        /// <param name="p0">Image data</param>
        /// <param name="p1">Optional parameters for image parsing.</param>
        [Register("getMetadata", "([BLjava/util/Map;)Lorg/apache/sanselan/common/IImageMetadata;", "")]
        public static unsafe Org.Apache.Sanselan.Common.IImageMetadata GetMetadata(byte[] p0, System.Collections.IDictionary p1)
        {
            IntPtr native_p0 = JNIEnv.NewArray(p0);
            // The dictionary is converted to a java.util.Map local reference, which must be
            // released in the finally block.
            IntPtr native_p1 = global::Android.Runtime.JavaDictionary.ToLocalJniHandle(p1);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue(native_p1);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getMetadata.([BLjava/util/Map;)Lorg/apache/sanselan/common/IImageMetadata;", __args);
                return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Common.IImageMetadata>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                if (p0 != null)
                {
                    JNIEnv.CopyArray(native_p0, p0);
                    JNIEnv.DeleteLocalRef(native_p0);
                }
                JNIEnv.DeleteLocalRef(native_p1);

                GC.KeepAlive(p0);
                GC.KeepAlive(p1);
            }
        }

        /// <summary>
        ///  Return image metadata.
        /// </summary>
        /// <returns>All metadata parsed from the image. May be null, if no metadata could be parsed.</returns>
        /// <param name="p0">Image file.</param>
        [Register("getMetadata", "(Ljava/io/File;)Lorg/apache/sanselan/common/IImageMetadata;", "")]
        public static unsafe Org.Apache.Sanselan.Common.IImageMetadata GetMetadata(Java.IO.File p0)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null file is passed to Java as a null reference; how Java reacts to it is up
                // to the library.
                __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getMetadata.(Ljava/io/File;)Lorg/apache/sanselan/common/IImageMetadata;", __args);
                return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Common.IImageMetadata>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        ///  Return image metadata.
        /// </summary>
        /// <returns>All metadata parsed from the image. May be null, if no metadata could be parsed.</returns>
        /// <param name="p1">Optional parameters for image parsing.</param>
        /// <param name="p0">Image file.</param>
        [Register("getMetadata", "(Ljava/io/File;Ljava/util/Map;)Lorg/apache/sanselan/common/IImageMetadata;", "")]
        public static unsafe Org.Apache.Sanselan.Common.IImageMetadata GetMetadata(Java.IO.File p0, System.Collections.IDictionary p1)
        {
            IntPtr native_p1 = global::Android.Runtime.JavaDictionary.ToLocalJniHandle(p1);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                __args[1] = new JniArgumentValue(native_p1);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getMetadata.(Ljava/io/File;Ljava/util/Map;)Lorg/apache/sanselan/common/IImageMetadata;", __args);
                return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Common.IImageMetadata>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p1);
                GC.KeepAlive(p0);
                GC.KeepAlive(p1);
            }
        }

        /// <summary>
        ///  Return image metadata.
        /// </summary>
        /// <returns>All metadata parsed from the image. May be null, if no metadata could be parsed.</returns>
        /// <param name="p0">Image stream.</param>
        /// <param name="p1">Filename hint, which can aid format detection, but which is not required.</param>
        [Register("getMetadata", "(Ljava/io/InputStream;Ljava/lang/String;)Lorg/apache/sanselan/common/IImageMetadata;", "")]
        public static unsafe Org.Apache.Sanselan.Common.IImageMetadata GetMetadata(global::System.IO.Stream p0, string p1)
        {
            // The .NET stream is wrapped as a java.io.InputStream. The wrapper is a local
            // reference freed below, and the stream itself is never closed here.
            IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle(p0);
            // A new Java string is made for the filename hint, which may be null, and is freed
            // after the call.
            IntPtr native_p1 = JNIEnv.NewString(p1);

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue(native_p1);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getMetadata.(Ljava/io/InputStream;Ljava/lang/String;)Lorg/apache/sanselan/common/IImageMetadata;", __args);
                return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Common.IImageMetadata>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Local references are freed on both the success and the exception path, so
                // repeated calls do not exhaust the JNI local reference table.
                JNIEnv.DeleteLocalRef(native_p0);
                JNIEnv.DeleteLocalRef(native_p1);
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        ///  Return image metadata.
        /// </summary>
        /// <returns>All metadata parsed from the image. May be null, if no metadata could be parsed.</returns>
        /// <param name="p1">Filename hint, which can aid format detection, but which is not required.</param>
        /// <param name="p2">Optional parameters for image parsing.</param>
        /// <param name="p0">Image stream.</param>
        [Register("getMetadata", "(Ljava/io/InputStream;Ljava/lang/String;Ljava/util/Map;)Lorg/apache/sanselan/common/IImageMetadata;", "")]
        public static unsafe Org.Apache.Sanselan.Common.IImageMetadata GetMetadata(global::System.IO.Stream p0, string p1, System.Collections.IDictionary p2)
        {
            IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle(p0);
            IntPtr native_p1 = JNIEnv.NewString(p1);
            IntPtr native_p2 = global::Android.Runtime.JavaDictionary.ToLocalJniHandle(p2);

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue(native_p1);
                __args[2] = new JniArgumentValue(native_p2);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getMetadata.(Ljava/io/InputStream;Ljava/lang/String;Ljava/util/Map;)Lorg/apache/sanselan/common/IImageMetadata;", __args);
                return Java.Lang.Object.GetObject<Org.Apache.Sanselan.Common.IImageMetadata>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
                JNIEnv.DeleteLocalRef(native_p1);
                JNIEnv.DeleteLocalRef(native_p2);
                GC.KeepAlive(p0);
                GC.KeepAlive(p2);
            }
        }

        /// <summary>
        ///  Return the most likely format of an image.
        /// </summary>
        /// <param name="p0">Image data.</param>
        /// <returns>The most likely format of the image.</returns>
        /// <java-name>guessFormat</java-name>
        [Register("guessFormat", "(Lorg/apache/sanselan/common/byteSources/ByteSource;)Lorg/apache/sanselan/ImageFormat;", "")]
        public static unsafe global::Org.Apache.Sanselan.ImageFormat GuessFormat(global::Org.Apache.Sanselan.Common.ByteSources.ByteSource p0)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // The byte source is passed as its existing Java handle; no conversion or copy
                // takes place.
                __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("guessFormat.(Lorg/apache/sanselan/common/byteSources/ByteSource;)Lorg/apache/sanselan/ImageFormat;", __args);
                return Java.Lang.Object.GetObject<global::Org.Apache.Sanselan.ImageFormat>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        ///  Parameter keys shared across the image format implementations.
        /// </summary>
        public static class InterfaceConsts
        {

            [global::Android.Runtime.Register("BUFFERED_IMAGE_FACTORY")]
            public const string BufferedImageFactory = (string)"BUFFERED_IMAGE_FACTORY";

            /// <summary>
            /// The managed name follows the Java field name, and the value differs from that name.
            /// </summary>
            [global::Android.Runtime.Register("PARAM_KEY_COMPRESSION")]
            public const string ParamKeyCompression = (string)"COMPRESSION";

            [global::Android.Runtime.Register("PARAM_KEY_FILENAME")]
            public const string ParamKeyFilename = (string)"FILENAME";

            [global::Android.Runtime.Register("PARAM_KEY_FORMAT")]
            public const string ParamKeyFormat = (string)"FORMAT";

            [global::Android.Runtime.Register("PARAM_KEY_READ_THUMBNAILS")]
            public const string ParamKeyReadThumbnails = (string)"READ_THUMBNAILS";

            [global::Android.Runtime.Register("PARAM_KEY_STRICT")]
            public const string ParamKeyStrict = (string)"STRICT";

            [global::Android.Runtime.Register("PARAM_KEY_VERBOSE")]
            public const string ParamKeyVerbose = (string)"VERBOSE";

            [global::Android.Runtime.Register("PARAM_KEY_XMP_XML")]
            public const string ParamKeyXmpXml = (string)"XMP_XML";
        }
    }
}
