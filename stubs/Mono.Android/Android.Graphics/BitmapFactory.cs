// Stand-in for Android's BitmapFactory: a PNG, GIF or JPEG file becomes a Bitmap of the file's own size.
using System;
using System.IO;

namespace Android.Graphics
{
    public class BitmapFactory : Java.Lang.Object
    {
        public class Options : Java.Lang.Object
        {
            public bool InJustDecodeBounds { get; set; }
            public int InSampleSize { get; set; } = 1;
            public int OutWidth { get; set; }
            public int OutHeight { get; set; }
        }

        public static Bitmap DecodeFile(string pathName) => DecodeFile(pathName, null);

        /// <summary>Null when the file is missing or not an image (as on Android).</summary>
        public static Bitmap DecodeFile(string pathName, Options opts)
        {
            if (!File.Exists(pathName) || !TryReadSize(File.ReadAllBytes(pathName), out var width, out var height)) return null;
            // Any sample size divides directly, where Android rounds it down to a power of two: a
            // sample of 3 on a 300-pixel width gives 100 here, but 150 on Android.
            var sample = Math.Max(1, opts?.InSampleSize ?? 1);
            // The sizes are divided even when only bounds are asked for; Android then reports the
            // unscaled size of the input.
            if (opts != null) { opts.OutWidth = width / sample; opts.OutHeight = height / sample; }
            return opts != null && opts.InJustDecodeBounds ? null : new Bitmap(width / sample, height / sample);
        }

        /// <summary>
        /// Only PNG, GIF and JPEG headers are read; files that Android can also decode, such as
        /// WebP or BMP, give null here.
        /// </summary>
        static bool TryReadSize(byte[] b, out int width, out int height)
        {
            width = height = 0;
            if (b.Length > 24 && b[0] == 0x89 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G')
            {
                width = (b[16] << 24) | (b[17] << 16) | (b[18] << 8) | b[19];
                height = (b[20] << 24) | (b[21] << 16) | (b[22] << 8) | b[23];
                return true;
            }
            if (b.Length > 10 && b[0] == 'G' && b[1] == 'I' && b[2] == 'F')
            {
                width = b[6] | (b[7] << 8);
                height = b[8] | (b[9] << 8);
                return true;
            }
            if (b.Length > 4 && b[0] == 0xFF && b[1] == 0xD8)
            {
                var i = 2;
                while (i + 9 < b.Length && b[i] == 0xFF)
                {
                    var marker = b[i + 1];
                    var length = (b[i + 2] << 8) | b[i + 3];
                    if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                    {
                        height = (b[i + 5] << 8) | b[i + 6];
                        width = (b[i + 7] << 8) | b[i + 8];
                        return true;
                    }
                    i += 2 + length;
                }
            }
            return false;
        }
    }
}
