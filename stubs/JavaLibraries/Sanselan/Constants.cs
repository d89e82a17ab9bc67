// Stand-in for the Java side of Apache Sanselan's TIFF constants (org.apache.sanselan.formats.tiff.constants and .fieldtypes).
using System.Linq;
using Java.Interop;

namespace JavaLibraries.Sanselan
{
    [JavaClass("org/apache/sanselan/formats/tiff/fieldtypes/FieldType")]
    public class FieldType
    {
        public const int BYTE = 1, ASCII = 2, SHORT = 3, LONG = 4, RATIONAL = 5, SBYTE = 6, UNDEFINED = 7, SSHORT = 8, SLONG = 9, SRATIONAL = 10, FLOAT = 11, DOUBLE = 12;

        // The TIFF field types by their number, with the size of one value.
        static readonly FieldType[] types = {
            new FieldType(BYTE, 1), new FieldType(ASCII, 1), new FieldType(SHORT, 2), new FieldType(LONG, 4),
            new FieldType(RATIONAL, 8), new FieldType(SBYTE, 1), new FieldType(UNDEFINED, 1), new FieldType(SSHORT, 2),
            new FieldType(SLONG, 4), new FieldType(SRATIONAL, 8), new FieldType(FLOAT, 4), new FieldType(DOUBLE, 8),
        };

        public readonly int type, length;

        FieldType(int type, int length)
        {
            this.type = type;
            this.length = length;
        }

        internal static FieldType Of(int type) => type >= 1 && type <= types.Length ? types[type - 1] : null;

        /// <summary>The size of the numbers a value is made of, which a change of byte order reverses.</summary>
        internal int NumberSize => type == RATIONAL || type == SRATIONAL ? 4 : length;
    }

    [JavaClass("org/apache/sanselan/formats/tiff/constants/TagInfo")]
    public class TagInfo
    {
        internal const int EXIF_OFFSET = 0x8769, GPS_OFFSET = 0x8825, INTEROP_OFFSET = 0xA005, JPEG_OFFSET = 0x0201, JPEG_LENGTH = 0x0202;

        public readonly string name;
        public readonly int tag;

        public TagInfo(string name, int tag)
        {
            this.name = name;
            this.tag = tag;
        }

        static readonly TagInfo[] known = { TiffTagConstants.TIFF_TAG_ORIENTATION, TiffTagConstants.TIFF_TAG_DATE_TIME };

        internal static TagInfo Of(int tag) => known.FirstOrDefault(t => t.tag == tag) ?? new TagInfo($"Unknown Tag (0x{tag:x})", tag);

        /// <summary>Fields that hold offsets into the EXIF block; the writer makes them anew.</summary>
        internal static bool IsOffset(int tag) => SubDirectoryType(tag) != 0 || tag == JPEG_OFFSET || tag == JPEG_LENGTH;

        /// <summary>The type of the directory a pointer field leads to; 0 for other fields.</summary>
        internal static int SubDirectoryType(int tag) => tag switch {
            EXIF_OFFSET => TiffDirectory.EXIF,
            GPS_OFFSET => TiffDirectory.GPS,
            INTEROP_OFFSET => TiffDirectory.INTEROPERABILITY,
            _ => 0,
        };
    }

    [JavaClass("org/apache/sanselan/formats/tiff/constants/TiffTagConstants")]
    public interface TiffTagConstants
    {
        static readonly TagInfo TIFF_TAG_ORIENTATION = new TagInfo("Orientation", 0x0112);
        static readonly TagInfo TIFF_TAG_DATE_TIME = new TagInfo("DateTime", 0x0132);
    }

    [JavaClass("org/apache/sanselan/formats/tiff/constants/ExifTagConstants")]
    public interface ExifTagConstants
    {
        static readonly TagInfo EXIF_TAG_ORIENTATION = TiffTagConstants.TIFF_TAG_ORIENTATION;
    }
}
