// Stand-in for Android's Bitmap: an image of a given size; its pixels are not drawn on this device.
using System;

namespace Android.Graphics
{
    public class Bitmap : Java.Lang.Object
    {
        public Bitmap(int width, int height) { Width = width; Height = height; }

        public int Width { get; }
        public int Height { get; }
        public bool IsRecycled { get; private set; }
        public void Recycle() => IsRecycled = true;

        /// <summary>Writes a picture of the bitmap's size: a PNG header with its dimensions (pixels are not kept).</summary>
        public bool Compress(CompressFormat format, int quality, System.IO.Stream stream)
        {
            var header = new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R',
                (byte)(Width >> 24), (byte)(Width >> 16), (byte)(Width >> 8), (byte)Width, (byte)(Height >> 24), (byte)(Height >> 16), (byte)(Height >> 8), (byte)Height };
            stream.Write(header, 0, header.Length);
            return true;
        }

        public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(width, height);

        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height) => new Bitmap(width, height);

        /// <summary>A piece of the source put through the matrix: a quarter turn swaps width and height.</summary>
        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
        {
            var w = (int)Math.Round(width * (m?.ScaleX ?? 1));
            var h = (int)Math.Round(height * (m?.ScaleY ?? 1));
            var quarter = m != null && Math.Abs(m.Degrees) % 180 == 90;
            return quarter ? new Bitmap(h, w) : new Bitmap(w, h);
        }

        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter) => new Bitmap(dstWidth, dstHeight);

        public sealed class Config : Java.Lang.Object
        {
            Config(string name) { Name = name; }
            public string Name { get; }
            public static Config Argb8888 { get; } = new Config("ARGB_8888");
            public static Config Rgb565 { get; } = new Config("RGB_565");
            public static Config Alpha8 { get; } = new Config("ALPHA_8");
        }

        public sealed class CompressFormat : Java.Lang.Object
        {
            CompressFormat(string name) { Name = name; }
            public string Name { get; }
            public static CompressFormat Jpeg { get; } = new CompressFormat("JPEG");
            public static CompressFormat Png { get; } = new CompressFormat("PNG");
        }
    }
}
