// Stand-in for the Java side of Apache Sanselan's EXIF writing (org.apache.sanselan.formats.tiff.write and
// formats.jpeg.exifRewrite): output sets, the TIFF layout of an EXIF block, and the lossless rewrite of a JPEG.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Java.Interop;

namespace JavaLibraries.Sanselan
{
    /// <summary>
    /// Builds a new EXIF block from an output set and splices it into a JPEG. TiffWriter.Write
    /// first sizes every directory, so that the pointer, next-directory and thumbnail offsets are
    /// all known before any byte is written. It drops any offset fields the caller supplied and
    /// makes them anew from the directories present. ExifRewriter then copies the JPEG segment by
    /// segment. It puts the new APP1 segment where the old EXIF one stood, or after the leading
    /// APP0 segments.
    /// </summary>
    [JavaClass("org/apache/sanselan/formats/tiff/write/TiffOutputItem")]
    public abstract class TiffOutputItem : TiffTagConstants, ExifTagConstants
    {
    }

    [JavaClass("org/apache/sanselan/formats/tiff/write/TiffOutputField")]
    public class TiffOutputField
    {
        public readonly int tag, count;
        public readonly TagInfo tagInfo;
        public readonly FieldType fieldType;
        readonly byte[] bytes;
        readonly int byteOrder;

        public TiffOutputField(TagInfo tagInfo, FieldType fieldType, int count, byte[] bytes, int byteOrder)
        {
            tag = tagInfo.tag;
            this.tagInfo = tagInfo;
            this.fieldType = fieldType;
            this.count = count;
            this.bytes = bytes;
            this.byteOrder = byteOrder;
        }

        /// <summary>The value's bytes in a byte order: each number of the value reversed when it differs from the field's own.</summary>
        internal byte[] BytesIn(int order)
        {
            if (order == byteOrder)
                return bytes;
            var result = (byte[]) bytes.Clone();
            for (int i = 0; i + fieldType.NumberSize <= result.Length; i += fieldType.NumberSize)
                Array.Reverse(result, i, fieldType.NumberSize);
            return result;
        }
    }

    [JavaClass("org/apache/sanselan/formats/tiff/write/TiffOutputDirectory")]
    public class TiffOutputDirectory : TiffOutputItem
    {
        public readonly int type;
        readonly List<TiffOutputField> fields = new List<TiffOutputField>();
        internal byte[] jpegImageData;

        public TiffOutputDirectory(int type)
        {
            this.type = type;
        }

        public IList getFields() => fields;

        public void add(TiffOutputField field) => fields.Add(field);

        public void removeField(TagInfo tagInfo) => fields.RemoveAll(f => f.tag == tagInfo.tag);
    }

    [JavaClass("org/apache/sanselan/formats/tiff/write/TiffOutputSet")]
    public class TiffOutputSet
    {
        public readonly int byteOrder;
        readonly List<TiffOutputDirectory> directories = new List<TiffOutputDirectory>();

        public TiffOutputSet(int byteOrder)
        {
            this.byteOrder = byteOrder;
        }

        public IList getDirectories() => directories;

        /// <summary>A set holds one directory of each type.</summary>
        public void addDirectory(TiffOutputDirectory directory)
        {
            if (directories.Any(d => d.type == directory.type))
                throw new ImageWriteException($"The output set already holds a directory of type {directory.type}.");
            directories.Add(directory);
        }
    }

    [JavaClass("org/apache/sanselan/formats/jpeg/exifRewrite/ExifRewriter")]
    public class ExifRewriter
    {
        /// <summary>
        /// Writes the JPEG in src to os with an EXIF block made from outputSet in place of its own (or after its
        /// APP0 segments when it has none); the other segments and the image data are copied byte for byte.
        /// </summary>
        public void updateExifMetadataLossless(Java.IO.File src, Stream os, TiffOutputSet outputSet)
        {
            var jpeg = System.IO.File.ReadAllBytes(src.AbsolutePath);
            if (!Jpeg.IsJpeg(jpeg))
                throw new ImageReadException("Not a JPEG file.");
            var segments = Jpeg.Segments(jpeg, out int imageData);
            var exif = Jpeg.ExifSegment(TiffWriter.Write(outputSet));
            int at = segments.FindIndex(s => s.IsExif(jpeg));
            if (at < 0)
                at = segments.TakeWhile(s => s.Marker == 0xE0).Count();
            os.Write(jpeg, 0, 2);
            for (int i = 0; i <= segments.Count; i++) {
                if (i == at)
                    os.Write(exif, 0, exif.Length);
                if (i < segments.Count && !segments[i].IsExif(jpeg))
                    os.Write(jpeg, segments[i].Start, segments[i].End - segments[i].Start);
            }
            os.Write(jpeg, imageData, jpeg.Length - imageData);
            os.Flush();
        }
    }

    // Lays an output set out as a TIFF structure: header, then each directory with the values that don't fit in
    // its entries. The root heads the chain of image directories and points at the EXIF and GPS directories; the
    // EXIF directory points at the interoperability one.
    static class TiffWriter
    {
        sealed class Block
        {
            public TiffOutputDirectory Directory;
            public List<(int tag, int type, int count, byte[] value)> Entries;
            public int Offset, Size;
        }

        public static byte[] Write(TiffOutputSet set)
        {
            int order = set.byteOrder;
            if (order != TiffReader.INTEL && order != TiffReader.MOTOROLA)
                throw new ImageWriteException($"Unknown byte order {order}.");
            var directories = set.getDirectories().Cast<TiffOutputDirectory>().ToList();
            if (directories.Any(d => d.type == TiffDirectory.INTEROPERABILITY) && directories.All(d => d.type != TiffDirectory.EXIF))
                directories.Add(new TiffOutputDirectory(TiffDirectory.EXIF));
            if (directories.All(d => d.type != TiffDirectory.ROOT))
                directories.Add(new TiffOutputDirectory(TiffDirectory.ROOT));
            var unplaced = directories.FirstOrDefault(d => d.type < TiffDirectory.INTEROPERABILITY || d.type == -1);
            if (unplaced != null)
                throw new ImageWriteException($"A directory of type {unplaced.type} has no place in an EXIF block.");

            // Root, EXIF, GPS, interoperability, then the rest of the image directory chain.
            var blocks = directories.OrderBy(d => d.type <= 0 ? -d.type : 4 + d.type).Select(d => new Block { Directory = d }).ToList();
            Block Of(int type) => blocks.FirstOrDefault(b => b.Directory.type == type);
            int cursor = 8;
            foreach (var block in blocks) {
                block.Entries = block.Directory.getFields().Cast<TiffOutputField>().Where(f => !TagInfo.IsOffset(f.tag))
                    .Select(f => (f.tag, f.fieldType.type, f.count, f.BytesIn(order))).ToList();
                var pointers = block.Directory.type == TiffDirectory.ROOT ? new[] { TagInfo.EXIF_OFFSET, TagInfo.GPS_OFFSET }
                    : block.Directory.type == TiffDirectory.EXIF ? new[] { TagInfo.INTEROP_OFFSET } : new int[0];
                foreach (var tag in pointers.Where(t => Of(TagInfo.SubDirectoryType(t)) != null))
                    block.Entries.Add((tag, FieldType.LONG, 1, new byte[4]));
                var thumbnail = block.Directory.jpegImageData;
                if (thumbnail != null) {
                    block.Entries.Add((TagInfo.JPEG_OFFSET, FieldType.LONG, 1, new byte[4]));
                    block.Entries.Add((TagInfo.JPEG_LENGTH, FieldType.LONG, 1, Number(thumbnail.Length, order)));
                }
                block.Entries = block.Entries.OrderBy(e => e.tag).ToList();
                block.Offset = cursor;
                block.Size = 2 + 12 * block.Entries.Count + 4 + block.Entries.Sum(e => e.value.Length > 4 ? Even(e.value.Length) : 0) + Even(thumbnail?.Length ?? 0);
                cursor += block.Size;
            }

            var tiff = new byte[cursor];
            tiff[0] = tiff[1] = (byte) (order == TiffReader.INTEL ? 'I' : 'M');
            Put(tiff, 2, 42, 2, order);
            Put(tiff, 4, 8, 4, order);
            var chain = blocks.Where(b => b.Directory.type >= 0).ToList();
            foreach (var block in blocks) {
                int entry = block.Offset + 2, values = entry + 12 * block.Entries.Count + 4;
                Put(tiff, block.Offset, block.Entries.Count, 2, order);
                foreach (var (tag, type, count, value) in block.Entries) {
                    var bytes = value;
                    int sub = TagInfo.SubDirectoryType(tag);
                    if (sub != 0)
                        bytes = Number(Of(sub).Offset, order);
                    else if (tag == TagInfo.JPEG_OFFSET)
                        bytes = Number(block.Offset + block.Size - Even(block.Directory.jpegImageData.Length), order);
                    Put(tiff, entry, tag, 2, order);
                    Put(tiff, entry + 2, type, 2, order);
                    Put(tiff, entry + 4, count, 4, order);
                    if (bytes.Length > 4) {
                        Put(tiff, entry + 8, values, 4, order);
                        bytes.CopyTo(tiff, values);
                        values += Even(bytes.Length);
                    } else {
                        bytes.CopyTo(tiff, entry + 8);
                    }
                    entry += 12;
                }
                int link = chain.IndexOf(block);
                if (link >= 0 && link + 1 < chain.Count)
                    Put(tiff, entry, chain[link + 1].Offset, 4, order);
                block.Directory.jpegImageData?.CopyTo(tiff, values);
            }
            return tiff;
        }

        static int Even(int length) => length + (length & 1);

        // A number of size bytes in the byte order.
        static void Put(byte[] target, int offset, int value, int size, int order)
        {
            for (int i = 0; i < size; i++)
                target[offset + (order == TiffReader.INTEL ? i : size - 1 - i)] = (byte) (value >> 8 * i);
        }

        static byte[] Number(int value, int order)
        {
            var bytes = new byte[4];
            Put(bytes, 0, value, 4, order);
            return bytes;
        }
    }
}
