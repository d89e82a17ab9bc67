/*
 * Builds small JPEG files byte by byte and checks how the Sanselan binding reads, rewrites and
 * copies their EXIF data. Exif lays out a TIFF block in either byte order, and Jpeg wraps it in an
 * APP1 segment between fixed segments. Write puts the result in a per-test temporary folder that
 * Dispose deletes. Reads go through Binding.GetRotationAngle and GetMetadata, and Rewrite applies
 * a TiffOutputSet through ExifRewriter. CopyInTheApp starts the app on AndroidHost so the app's
 * copy helper has its registered services, then disposes it after the one copy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Org.Apache.Sanselan.Formats.Jpeg;
using Org.Apache.Sanselan.Formats.Jpeg.ExifRewrite;
using Org.Apache.Sanselan.Formats.Tiff.Constants;
using Org.Apache.Sanselan.Formats.Tiff.Write;
using Talrolio.Native.Droid;
using Talrolio.Tests.App;
using Xunit;
using Binding = Org.Apache.Sanselan.Sanselan;

namespace Talrolio.Tests.Sanselan
{
    // The Sanselan binding's public calls, and 003's SanselanExtensions.CopyExifData, on small JPEG files the
    // tests write, with an EXIF block of their own making (orientation and DateTime in IFD0, optionally a field in an
    // EXIF sub-directory).
    [Collection("AndroidHost")]
    public class SanselanTests : IDisposable
    {
        /// <summary>
        /// Nineteen characters; with the trailing NUL that Exif writes, the string fills the count
        /// of 20 given in the DateTime entry.
        /// </summary>
        const string Taken = "2021:02:03 04:05:06";
        /// <summary>
        /// xUnit creates a class instance for each test, so each test writes into its own temporary
        /// folder, which Dispose deletes with everything in it.
        /// </summary>
        readonly string dir = Directory.CreateTempSubdirectory("sanselan").FullName;

        public void Dispose() => Directory.Delete(dir, true);

        // 270 from a big-endian EXIF block.
        [Fact]
        public void RotationAngleFollowsTheExifOrientation()
        {
            // Orientation 6 reads as 90 and orientation 3 as 180, both from little-endian blocks.
            Assert.Equal(90, Binding.GetRotationAngle(Write("photo.jpg", Jpeg(Exif(true, 6)))));
            Assert.Equal(180, Binding.GetRotationAngle(Write("photo.jpg", Jpeg(Exif(true, 3)))));
            Assert.Equal(270, Binding.GetRotationAngle(Write("photo.jpg", Jpeg(Exif(false, 8)))));
        }

        [Fact]
        public void RotationAngleIsZeroWithoutExifOrForAnythingButAJpeg()
        {
            // A JPEG without EXIF, a text file and a missing path all give 0 rather than an
            // exception.
            Assert.Equal(0, Binding.GetRotationAngle(Write("plain.jpg", Jpeg(null))));
            Assert.Equal(0, Binding.GetRotationAngle(Write("notes.txt", Encoding.ASCII.GetBytes("not an image"))));
            Assert.Equal(0, Binding.GetRotationAngle(Path.Combine(dir, "missing.jpg")));
        }

        [Fact]
        public void MetadataOfAJpegReadsItsExifFields()
        {
            // ByteOrder 73 is the ASCII code of I, from the II header that Exif writes for
            // little-endian. The root directory holds exactly the two fields Exif wrote, in that
            // order.
            var metadata = Assert.IsType<JpegImageMetadata>(Binding.GetMetadata(new Java.IO.File(Write("photo.jpg", Jpeg(Exif(true, 6))))));

            Assert.Equal(6, metadata.FindEXIFValue(ExifTagConstants.ExifTagOrientation).IntValue);
            Assert.Equal(Taken, metadata.FindEXIFValue(TiffOutputItem.InterfaceConsts.TiffTagDateTime).StringValue);
            Assert.Equal(73, metadata.Exif.Contents.Header.ByteOrder);
            var root = (TiffOutputDirectory) metadata.Exif.OutputSet.Directories[0];
            Assert.Equal(new[] { "Orientation", "DateTime" }, root.Fields.Cast<TiffOutputField>().Select(f => f.TagInfo.Name));
        }

        [Fact]
        public async Task CopyingExifLeavesOutExcludedTagsAndKeepsTheImageData()
        {
            // The source has the EXIF sub-directory and the destination starts with no EXIF. The
            // exclusion is passed in lower case, and DateTime must be gone from the result.
            var src = Write("src.jpg", Jpeg(Exif(true, 6, exifSubDirectory: true)));
            var dst = Write("dst.jpg", Jpeg(null));

            Assert.True(await CopyInTheApp(src, dst, "datetime"));

            var metadata = (JpegImageMetadata) Binding.GetMetadata(new Java.IO.File(dst));
            // Orientation survives the copy. The result has the root directory (type 0) and the
            // EXIF sub-directory (type -2), and the exposure tag is the sub-directory's only
            // field.
            Assert.Equal(90, Binding.GetRotationAngle(dst));
            Assert.Null(metadata.FindEXIFValue(TiffOutputItem.InterfaceConsts.TiffTagDateTime));
            var directories = metadata.Exif.OutputSet.Directories.Cast<TiffOutputDirectory>().ToList();
            Assert.Equal(new[] { 0, -2 }, directories.Select(d => d.Type));
            Assert.Equal(0x829A, ((TiffOutputField) Assert.Single(directories[1].Fields)).Tag);
            // The bytes from start-of-scan on match those of a plain JPEG, so only the segments
            // before the scan changed.
            Assert.Equal(ImageData(Jpeg(null)), ImageData(File.ReadAllBytes(dst)));

            // A destination with EXIF of its own takes the source's orientation into its root directory.
            Assert.True(await CopyInTheApp(Write("src.jpg", Jpeg(Exif(false, 8))), dst));
            Assert.Equal(270, Binding.GetRotationAngle(dst));
        }

        [Fact]
        public void CopiedFieldsKeepTheirValuesInTheOtherByteOrder()
        {
            var src = Write("src.jpg", Jpeg(Exif(true, 6)));
            var dst = Write("dst.jpg", Jpeg(Exif(false, 1)));
            // 77 is the ASCII code of M, the big-endian mark, while the source was written
            // little-endian. The source's directories are added into this set.
            var set = new TiffOutputSet(77);
            foreach (TiffOutputDirectory directory in ((JpegImageMetadata) Binding.GetMetadata(new Java.IO.File(src))).Exif.OutputSet.Directories)
                set.AddDirectory(directory);

            // After the rewrite, the file header is big-endian, and the orientation and the
            // DateTime string still read back unchanged.
            Rewrite(dst, set);

            var metadata = (JpegImageMetadata) Binding.GetMetadata(new Java.IO.File(dst));
            Assert.Equal(77, metadata.Exif.Contents.Header.ByteOrder);
            Assert.Equal(90, Binding.GetRotationAngle(dst));
            Assert.Equal(Taken, metadata.FindEXIFValue(TiffOutputItem.InterfaceConsts.TiffTagDateTime).StringValue);
        }

        [Fact]
        public void RewritingReplacesTheOldExifBlock()
        {
            var path = Write("photo.jpg", Jpeg(Exif(true, 6)));
            // Removes orientation from the file's own output set, then rewrites the same file with
            // it.
            var set = ((JpegImageMetadata) Binding.GetMetadata(new Java.IO.File(path))).Exif.OutputSet;
            ((TiffOutputDirectory) set.Directories[0]).RemoveField(ExifTagConstants.ExifTagOrientation);

            Rewrite(path, set);

            var bytes = File.ReadAllBytes(path);
            // Exactly one FF E1 pair remains, so the new APP1 replaced the old one rather than
            // being added. Orientation now reads 0, while DateTime is kept.
            Assert.Single(Enumerable.Range(0, bytes.Length - 1).Where(i => bytes[i] == 0xFF && bytes[i + 1] == 0xE1));
            Assert.Equal(0, Binding.GetRotationAngle(path));
            Assert.Equal(Taken, ((JpegImageMetadata) Binding.GetMetadata(new Java.IO.File(path))).FindEXIFValue(TiffOutputItem.InterfaceConsts.TiffTagDateTime).StringValue);
        }

        [Fact]
        public async Task CopyFailsWithoutTouchingTheDestination()
        {
            var dst = Write("dst.jpg", Jpeg(null));
            // A missing source makes the copy return false. The folder then holds only dst.jpg, so
            // no side file is left, and its bytes are the ones it was written with.
            Assert.False(await CopyInTheApp(Path.Combine(dir, "missing.jpg"), dst));
            Assert.Equal(new[] { "dst.jpg" }, Directory.GetFiles(dir).Select(Path.GetFileName));
            Assert.Equal(Jpeg(null), File.ReadAllBytes(dst));

            // A set takes only one directory of each type, so adding a second root directory
            // throws.
            var set = new TiffOutputSet(73);
            set.AddDirectory(new TiffOutputDirectory(0));
            Assert.ThrowsAny<Exception>(() => set.AddDirectory(new TiffOutputDirectory(0)));
        }

        // CopyExifData runs in the app started on AndroidHost (against the in-process server), whose TalrolioApplication registers
        // the Container.FileStore and Container.Track that SanselanExtensions.CopyExifData writes and logs through.
        static async Task<bool> CopyInTheApp(string source, string dest, params string[] exclude)
        {
            // The app lives for this one copy only: await using disposes it, and its server,
            // before the caller sees the result.
            await using var app = await TestApp.StartAsync();
            return SanselanExtensions.CopyExifData(source, dest, exclude.ToList());
        }

        static void Rewrite(string path, TiffOutputSet set)
        {
            // The rewriter reads the original file while it writes the output, so the output goes
            // to a side file that is then moved over the original with overwrite.
            using (var output = File.OpenWrite(path + ".tmp"))
                new ExifRewriter().UpdateExifMetadataLossless(new Java.IO.File(path), output, set);
            File.Move(path + ".tmp", path, true);
        }

        string Write(string name, byte[] bytes)
        {
            // A later call with the same name overwrites the earlier file, which the second copy
            // in the copying test relies on.
            var path = Path.Combine(dir, name);
            File.WriteAllBytes(path, bytes);
            return path;
        }

        // The bytes from the start-of-scan marker on.
        static byte[] ImageData(byte[] jpeg) => jpeg.Skip(Enumerable.Range(2, jpeg.Length).First(i => jpeg[i] == 0xFF && jpeg[i + 1] == 0xDA)).ToArray();

        // SOI, a JFIF APP0, the EXIF APP1 when there is one, a quantization table, then a scan and EOI.
        static byte[] Jpeg(byte[] tiff)
        {
            // Starts with the SOI marker. Segment then appends a marker and a big-endian length
            // that counts the payload plus the two length bytes, so the 65-byte quantization
            // payload gets length 67.
            var jpeg = new List<byte> { 0xFF, 0xD8 };
            void Segment(int marker, byte[] payload) => jpeg.AddRange(new byte[] { 0xFF, (byte) marker, (byte) ((payload.Length + 2) >> 8), (byte) (payload.Length + 2) }.Concat(payload));
            Segment(0xE0, Encoding.ASCII.GetBytes("JFIF\0\x01\x02\0\0\x01\0\x01\0\0"));
            // The APP1 payload is the six-byte Exif header followed by the TIFF block; with null
            // the file has no EXIF segment at all.
            if (tiff != null)
                Segment(0xE1, Encoding.ASCII.GetBytes("Exif\0\0").Concat(tiff).ToArray());
            Segment(0xDB, Enumerable.Range(0, 65).Select(i => (byte) i).ToArray());
            // The scan header, a few bytes of scan data and the EOI marker are appended as raw
            // bytes, not through Segment.
            jpeg.AddRange(new byte[] { 0xFF, 0xDA, 0, 8, 1, 1, 0, 0, 0x3F, 0, 0x12, 0xFF, 0x00, 0x34, 0xFF, 0xD9 });
            return jpeg.ToArray();
        }

        // A TIFF block: IFD0 with Orientation (SHORT) and DateTime (ASCII), and, when asked, a pointer to an EXIF
        // directory holding ExposureTime (RATIONAL).
        static byte[] Exif(bool intel, int orientation, bool exifSubDirectory = false)
        {
            // Put writes the low size bytes of value, least significant first for intel and most
            // significant first otherwise: Put(42, 2) gives 2A 00 or 00 2A.
            var tiff = new List<byte>();
            void Put(long value, int size) => tiff.AddRange(Enumerable.Range(0, size).Select(i => (byte) (value >> 8 * (intel ? i : size - 1 - i))));
            // The 8-byte header, the 2-byte count, 12 bytes per entry and the 4-byte
            // next-directory link put the date string at 38 with two entries or 50 with three. The
            // EXIF directory starts 20 bytes later, right after the string.
            int entries = exifSubDirectory ? 3 : 2, dateAt = 8 + 2 + 12 * entries + 4, exifAt = dateAt + 20;
            tiff.AddRange(Encoding.ASCII.GetBytes(intel ? "II" : "MM"));
            Put(42, 2);
            // IFD0 begins at offset 8, right after the byte-order mark, the 42 and this offset.
            Put(8, 4);
            Put(entries, 2);
            // A SHORT value fits inside the 4-byte value field, so two bytes of zero padding
            // follow it.
            Put(0x0112, 2); Put(3, 2); Put(1, 4); Put(orientation, 2); Put(0, 2);
            // The ASCII DateTime does not fit in four bytes, so its entry holds the offset of the
            // string written after the directory.
            Put(0x0132, 2); Put(2, 2); Put(20, 4); Put(dateAt, 4);
            if (exifSubDirectory) {
                Put(0x8769, 2); Put(4, 2); Put(1, 4); Put(exifAt, 4);
            }
            // A next-directory link of zero ends the chain after IFD0.
            Put(0, 4);
            tiff.AddRange(Encoding.ASCII.GetBytes(Taken + "\0"));
            if (exifSubDirectory) {
                // The sub-directory has one entry. Its RATIONAL value sits after the 2-byte count,
                // the 12-byte entry and the 4-byte link, hence exifAt + 18, and is written as
                // numerator 1 and denominator 125.
                Put(1, 2);
                Put(0x829A, 2); Put(5, 2); Put(1, 4); Put(exifAt + 18, 4);
                Put(0, 4);
                Put(1, 4); Put(125, 4);
            }
            return tiff.ToArray();
        }
    }
}
