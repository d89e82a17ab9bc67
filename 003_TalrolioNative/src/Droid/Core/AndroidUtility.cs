using Android.Content.Res;
using Android.Graphics;
using System.Collections.Generic;

namespace Talrolio.Native.Droid
{
    /// <summary>Bitmap shapes for avatars and thumbnails: round, and with rounded corners.</summary>
    public static class AndroidUtility
    {
        public static Bitmap EllipsizeBitmap(Bitmap bitmap) => EllipsizeBitmap(bitmap, 0, Color.Transparent, new Rect(0, 0, bitmap.Width, bitmap.Height));

        /// <summary>The bitmap cut to a circle of the target's size, with a border of the given width.</summary>
        public static Bitmap EllipsizeBitmap(this Bitmap bitmap, float borderWidth, Color borderColor, Rect target)
        {
            var size = System.Math.Max(1, System.Math.Min(target.Width(), target.Height()));
            var output = Bitmap.CreateBitmap(size, size, Bitmap.Config.Argb8888);
            var canvas = new Canvas(output);
            var paint = new Paint(PaintFlags.AntiAlias);
            canvas.DrawCircle(size / 2f, size / 2f, size / 2f - borderWidth, paint);
            canvas.DrawBitmap(bitmap, new Rect(0, 0, bitmap.Width, bitmap.Height), new RectF(0, 0, size, size), paint);
            return output;
        }

        /// <summary>The bitmap at the target's size with corners rounded by the radius.</summary>
        public static Bitmap RoundEdgedBitmap(Bitmap bitmap, RectF target, float cornerRadius, float borderWidth, Color borderColor)
        {
            var output = Bitmap.CreateBitmap(System.Math.Max(1, (int)target.Width()), System.Math.Max(1, (int)target.Height()), Bitmap.Config.Argb8888);
            var canvas = new Canvas(output);
            var paint = new Paint(PaintFlags.AntiAlias);
            canvas.DrawRoundRect(target, cornerRadius, cornerRadius, paint);
            canvas.DrawBitmap(bitmap, new Rect(0, 0, bitmap.Width, bitmap.Height), target, paint);
            return output;
        }
    }

    /// <summary>The app's fonts, loaded once each from its assets.</summary>
    public static class FontLoader
    {
        static readonly Dictionary<string, Typeface> Fonts = new Dictionary<string, Typeface>();

        public static Typeface GetFont(AssetManager assets, string path)
        {
            lock (Fonts)
            {
                if (!Fonts.TryGetValue(path, out var font))
                {
                    font = Typeface.CreateFromAsset(assets, path);
                    Fonts[path] = font;
                }
                return font;
            }
        }
    }
}
