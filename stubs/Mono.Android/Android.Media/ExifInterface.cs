// Stand-in for Android's ExifInterface: reads the orientation (and other SHORT/LONG tags) from a JPEG's EXIF block.
using System.IO;

namespace Android.Media
{
    public class ExifInterface : Java.Lang.Object
    {
        public const string TagOrientation = "Orientation";
        public const int OrientationNormal = 1;
        public const int OrientationRotate180 = 3;
        public const int OrientationRotate90 = 6;
        public const int OrientationRotate270 = 8;

        readonly byte[] _bytes;

        public ExifInterface(string filename) { _bytes = File.Exists(filename) ? File.ReadAllBytes(filename) : new byte[0]; }

        public int GetAttributeInt(string tag, int defaultValue)
        {
            // Any tag but Orientation gives defaultValue in this stub; Android's ExifInterface
            // also reads the other integer tags.
            if (tag != TagOrientation) return defaultValue;
            return ReadTag(0x0112) ?? defaultValue;
        }

        int? ReadTag(int wanted)
        {
            var b = _bytes;
            if (b.Length < 4 || b[0] != 0xFF || b[1] != 0xD8) return null;
            var i = 2;
            while (i + 4 < b.Length && b[i] == 0xFF)
            {
                var marker = b[i + 1];
                var length = (b[i + 2] << 8) | b[i + 3];
                if (marker == 0xE1 && i + 10 < b.Length && b[i + 4] == 'E' && b[i + 5] == 'x' && b[i + 6] == 'i' && b[i + 7] == 'f')
                {
                    var tiff = i + 10;
                    var little = b[tiff] == 'I';
                    int U16(int at) => little ? b[at] | (b[at + 1] << 8) : (b[at] << 8) | b[at + 1];
                    int U32(int at) => little ? U16(at) | (U16(at + 2) << 16) : (U16(at) << 16) | U16(at + 2);
                    var ifd = tiff + U32(tiff + 4);
                    var count = U16(ifd);
                    for (var e = 0; e < count; e++)
                    {
                        var entry = ifd + 2 + e * 12;
                        if (entry + 12 > b.Length) break;
                        if (U16(entry) == wanted) return U16(entry + 2) == 3 ? U16(entry + 8) : U32(entry + 8);
                    }
                    return null;
                }
                i += 2 + length;
            }
            return null;
        }
    }
}
