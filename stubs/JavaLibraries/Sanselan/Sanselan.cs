// Stand-in for the Java side of Apache Sanselan (org.apache.sanselan): reads the EXIF block of JPEG files.
// Written from the binding's callers and the JPEG and EXIF/TIFF formats; only the members the binding reaches.
using System;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;

namespace JavaLibraries.Sanselan
{
    [JavaClass("org/apache/sanselan/ImageReadException")]
    public class ImageReadException : Exception
    {
        public ImageReadException(string message) : base(message)
        {
        }
    }

    [JavaClass("org/apache/sanselan/ImageWriteException")]
    public class ImageWriteException : Exception
    {
        public ImageWriteException(string message) : base(message)
        {
        }
    }

    [JavaClass("org/apache/sanselan/Sanselan")]
    public static class Sanselan
    {
        /// <summary>The metadata of a JPEG file; null when it has no EXIF block.</summary>
        public static IImageMetadata getMetadata(Java.IO.File file)
        {
            var bytes = System.IO.File.ReadAllBytes(file.AbsolutePath);
            if (!Jpeg.IsJpeg(bytes))
                throw new ImageReadException("Can't parse this format.");
            var exif = Jpeg.Segments(bytes, out _).FirstOrDefault(s => s.IsExif(bytes));
            return exif == null ? null : new JpegImageMetadata(new TiffImageMetadata(TiffReader.Read(exif.Exif(bytes))));
        }
    }

    [JavaClass("org/apache/sanselan/common/IImageMetadata")]
    public interface IImageMetadata
    {
    }

    [JavaClass("org/apache/sanselan/formats/jpeg/JpegImageMetadata")]
    public class JpegImageMetadata : IImageMetadata
    {
        readonly TiffImageMetadata exif;

        public JpegImageMetadata(TiffImageMetadata exif)
        {
            this.exif = exif;
        }

        public TiffImageMetadata getExif() => exif;

        public TiffField findEXIFValue(TagInfo tagInfo) => exif?.findField(tagInfo);
    }

    // The marker segments of a JPEG file, in front of its image data.
    sealed class Jpeg
    {
        const int SOS = 0xDA, EOI = 0xD9, APP1 = 0xE1;
        static readonly byte[] exifHeader = { (byte) 'E', (byte) 'x', (byte) 'i', (byte) 'f', 0, 0 };

        public int Marker, Start, Payload, End;

        public static bool IsJpeg(byte[] b) => b.Length >= 2 && b[0] == 0xFF && b[1] == 0xD8;

        /// <summary>The segments after SOI up to the image data, which starts (with SOS) at imageData.</summary>
        public static List<Jpeg> Segments(byte[] b, out int imageData)
        {
            var segments = new List<Jpeg>();
            for (int i = 2; ;) {
                int start = i;
                if (i >= b.Length || b[i] != 0xFF)
                    throw new ImageReadException($"No JPEG marker at offset {i}.");
                while (i < b.Length && b[i] == 0xFF)
                    i++;
                if (i >= b.Length)
                    throw new ImageReadException("The JPEG file ends in a marker.");
                int marker = b[i++];
                if (marker == SOS || marker == EOI) {
                    imageData = start;
                    return segments;
                }
                int end = i;
                // RSTn and TEM have no length; every other segment gives its length, counting the length bytes.
                if (marker != 0x01 && (marker < 0xD0 || marker > 0xD7)) {
                    if (i + 2 > b.Length || (b[i] << 8 | b[i + 1]) < 2 || i + (b[i] << 8 | b[i + 1]) > b.Length)
                        throw new ImageReadException($"The JPEG segment at offset {start} runs past the end of the file.");
                    end = i + (b[i] << 8 | b[i + 1]);
                }
                segments.Add(new Jpeg { Marker = marker, Start = start, Payload = Math.Min(i + 2, end), End = end });
                i = end;
            }
        }

        public bool IsExif(byte[] b) => Marker == APP1 && End - Payload >= exifHeader.Length && b.AsSpan(Payload, exifHeader.Length).SequenceEqual(exifHeader);

        public byte[] Exif(byte[] b) => b.AsSpan(Payload + exifHeader.Length, End - Payload - exifHeader.Length).ToArray();

        /// <summary>An APP1 segment holding an EXIF block.</summary>
        public static byte[] ExifSegment(byte[] tiff)
        {
            int length = 2 + exifHeader.Length + tiff.Length;
            if (length > 0xFFFF)
                throw new ImageWriteException("The EXIF block is too large for a JPEG segment.");
            return new byte[] { 0xFF, APP1, (byte) (length >> 8), (byte) length }.Concat(exifHeader).Concat(tiff).ToArray();
        }
    }
}
