// Stand-in for the Java side of Apache Sanselan's TIFF reading (org.apache.sanselan.formats.tiff): the directories and fields of an EXIF block.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Java.Interop;

namespace JavaLibraries.Sanselan
{
    /// <summary>
    /// Parses the TIFF structure of an EXIF block into directories of fields, and turns them back
    /// into an output set for the writer. TiffReader.Read checks the header. It then follows the
    /// chain of image directories and, by recursion, the directories that their pointer fields
    /// name. Each field keeps its value as raw bytes in the file's byte order. The value is decoded
    /// only when getValue is called.
    /// </summary>
    [JavaClass("org/apache/sanselan/formats/tiff/TiffImageMetadata")]
    public class TiffImageMetadata : IImageMetadata
    {
        public readonly TiffContents contents;

        public TiffImageMetadata(TiffContents contents)
        {
            this.contents = contents;
        }

        public TiffField findField(TagInfo tagInfo) => contents.directories.SelectMany(d => d.entries).FirstOrDefault(f => f.tag == tagInfo.tag);

        /// <summary>The directories and fields as an output set; the offset fields are left to the writer.</summary>
        public TiffOutputSet getOutputSet()
        {
            var set = new TiffOutputSet(contents.header.byteOrder);
            foreach (var directory in contents.directories) {
                var output = new TiffOutputDirectory(directory.type) { jpegImageData = directory.jpegImageData };
                foreach (var field in directory.entries.Where(f => !TagInfo.IsOffset(f.tag)))
                    output.add(new TiffOutputField(field.tagInfo, field.fieldType, field.length, field.valueBytes, field.byteOrder));
                set.addDirectory(output);
            }
            return set;
        }
    }

    [JavaClass("org/apache/sanselan/formats/tiff/TiffContents")]
    public class TiffContents
    {
        public readonly TiffHeader header;
        public readonly List<TiffDirectory> directories;

        public TiffContents(TiffHeader header, List<TiffDirectory> directories)
        {
            this.header = header;
            this.directories = directories;
        }
    }

    [JavaClass("org/apache/sanselan/formats/tiff/TiffHeader")]
    public class TiffHeader
    {
        public readonly int byteOrder, tiffVersion, offsetToFirstIFD;

        public TiffHeader(int byteOrder, int tiffVersion, int offsetToFirstIFD)
        {
            this.byteOrder = byteOrder;
            this.tiffVersion = tiffVersion;
            this.offsetToFirstIFD = offsetToFirstIFD;
        }
    }

    [JavaClass("org/apache/sanselan/formats/tiff/TiffDirectory")]
    public class TiffDirectory
    {
        public const int ROOT = 0, EXIF = -2, GPS = -3, INTEROPERABILITY = -4;

        public readonly int type;
        public readonly List<TiffField> entries;
        internal byte[] jpegImageData;

        public TiffDirectory(int type, List<TiffField> entries)
        {
            this.type = type;
            this.entries = entries;
        }
    }

    [JavaClass("org/apache/sanselan/formats/tiff/TiffField")]
    public class TiffField
    {
        public readonly int tag, type, length, byteOrder;
        public readonly TagInfo tagInfo;
        public readonly FieldType fieldType;
        internal readonly byte[] valueBytes;

        public TiffField(int tag, FieldType fieldType, int length, byte[] valueBytes, int byteOrder)
        {
            this.tag = tag;
            this.fieldType = fieldType;
            type = fieldType.type;
            this.length = length;
            this.valueBytes = valueBytes;
            this.byteOrder = byteOrder;
            tagInfo = TagInfo.Of(tag);
        }

        /// <summary>Text for ASCII; an int, or an int array when the field holds several; raw bytes otherwise.</summary>
        public object getValue()
        {
            var data = new ByteData(valueBytes, byteOrder == TiffReader.INTEL);
            object[] values;
            switch (type) {
            case FieldType.ASCII:
                var text = Encoding.Latin1.GetString(valueBytes);
                return text.IndexOf('\0') < 0 ? text : text.Substring(0, text.IndexOf('\0'));
            case FieldType.SHORT:
                values = Enumerable.Range(0, length).Select(i => (object) data.U16(2 * i)).ToArray();
                break;
            case FieldType.SSHORT:
                values = Enumerable.Range(0, length).Select(i => (object) (int) (short) data.U16(2 * i)).ToArray();
                break;
            case FieldType.LONG:
            case FieldType.SLONG:
                values = Enumerable.Range(0, length).Select(i => (object) data.U32(4 * i)).ToArray();
                break;
            // Rational fields come back here as their raw bytes, while Sanselan gives rational
            // number objects for them.
            default:
                return valueBytes;
            }
            return values.Length == 1 ? values[0] : values.Cast<int>().ToArray();
        }

        public int getIntValue() => getValue() switch {
            int value => value,
            int[] values when values.Length > 0 => values[0],
            _ => throw new ImageReadException($"The field {tagInfo.name} does not hold a whole number."),
        };

        public string getStringValue() => getValue() as string ?? throw new ImageReadException($"The field {tagInfo.name} does not hold text.");
    }

    // Reads numbers in a byte order, within bounds.
    readonly struct ByteData
    {
        readonly byte[] data;
        readonly bool littleEndian;

        public ByteData(byte[] data, bool littleEndian)
        {
            this.data = data;
            this.littleEndian = littleEndian;
        }

        public byte[] Bytes(long offset, long count)
        {
            if (offset < 0 || count < 0 || offset + count > data.Length)
                throw new ImageReadException("A TIFF value lies outside the EXIF block.");
            return data.AsSpan((int) offset, (int) count).ToArray();
        }

        public int U16(long offset)
        {
            var b = Bytes(offset, 2);
            return littleEndian ? b[0] | b[1] << 8 : b[0] << 8 | b[1];
        }

        public int U32(long offset)
        {
            var b = Bytes(offset, 4);
            return littleEndian ? b[0] | b[1] << 8 | b[2] << 16 | b[3] << 24 : b[0] << 24 | b[1] << 16 | b[2] << 8 | b[3];
        }
    }

    // Reads a TIFF structure (an EXIF block): the header, the chain of image directories and the EXIF, GPS and
    // interoperability directories they point at.
    static class TiffReader
    {
        public const int INTEL = 73, MOTOROLA = 77;

        public static TiffContents Read(byte[] tiff)
        {
            if (tiff.Length < 8)
                throw new ImageReadException("The TIFF header is cut short.");
            int byteOrder = tiff[0] == 'I' && tiff[1] == 'I' ? INTEL : tiff[0] == 'M' && tiff[1] == 'M' ? MOTOROLA
                : throw new ImageReadException("The TIFF header names no byte order.");
            var data = new ByteData(tiff, byteOrder == INTEL);
            var header = new TiffHeader(byteOrder, data.U16(2), data.U32(4));
            if (header.tiffVersion != 42)
                throw new ImageReadException($"Unknown TIFF version {header.tiffVersion}.");
            var directories = new List<TiffDirectory>();
            var seen = new HashSet<int>();
            for (int type = TiffDirectory.ROOT, next = header.offsetToFirstIFD; next != 0; type++)
                next = ReadDirectory(data, byteOrder, next, type, directories, seen);
            return new TiffContents(header, directories);
        }

        // Reads the directory at offset and the ones it points at; returns the offset of the next one in its chain.
        static int ReadDirectory(ByteData data, int byteOrder, int offset, int type, List<TiffDirectory> directories, HashSet<int> seen)
        {
            // A directory reached twice would make the reading loop forever.
            if (!seen.Add(offset))
                return 0;
            int count = data.U16(offset);
            var fields = new List<TiffField>();
            for (int i = 0; i < count; i++) {
                int entry = offset + 2 + 12 * i;
                var fieldType = FieldType.Of(data.U16(entry + 2));
                // A field of a type this reader doesn't know can't be sized; it is skipped.
                if (fieldType == null)
                    continue;
                long length = (uint) data.U32(entry + 4), size = length * fieldType.length;
                var value = data.Bytes(size <= 4 ? entry + 8 : (uint) data.U32(entry + 8), size);
                fields.Add(new TiffField(data.U16(entry), fieldType, (int) length, value, byteOrder));
            }
            int next = data.U32(offset + 2 + 12 * count);
            var directory = new TiffDirectory(type, fields);
            directories.Add(directory);
            var thumbnail = fields.FirstOrDefault(f => f.tag == TagInfo.JPEG_OFFSET);
            var thumbnailLength = fields.FirstOrDefault(f => f.tag == TagInfo.JPEG_LENGTH);
            if (thumbnail != null && thumbnailLength != null)
                directory.jpegImageData = data.Bytes((uint) thumbnail.getIntValue(), (uint) thumbnailLength.getIntValue());
            foreach (var field in fields) {
                int subType = TagInfo.SubDirectoryType(field.tag);
                if (subType != 0)
                    ReadDirectory(data, byteOrder, field.getIntValue(), subType, directories, seen);
            }
            return next;
        }
    }
}
