// Stand-in for Android's Canvas, Matrix and RectF: drawing that leaves no pixels on this device.
namespace Android.Graphics
{
    public class Canvas : Java.Lang.Object
    {
        public Canvas() { }
        public Canvas(Bitmap bitmap) { }
        public int Save() => 1;
        public void Restore() { }
        public void Translate(float dx, float dy) { }
        public void Rotate(float degrees) { }
        public void DrawBitmap(Bitmap bitmap, Matrix matrix, Paint paint) { }
        public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint) { }
        public void DrawBitmap(Bitmap bitmap, Rect src, RectF dst, Paint paint) { }
        public void DrawRoundRect(RectF rect, float rx, float ry, Paint paint) { }
        public void DrawOval(RectF oval, Paint paint) { }
        public void DrawCircle(float cx, float cy, float radius, Paint paint) { }
        public void DrawRect(RectF rect, Paint paint) { }
        public void DrawColor(Color color) { }
    }

    public class Matrix : Java.Lang.Object
    {
        /// <summary>The turn (degrees) and scale this matrix applies; a bitmap made through it takes its size from them.</summary>
        internal float Degrees { get; private set; }
        internal float ScaleX { get; private set; } = 1;
        internal float ScaleY { get; private set; } = 1;
        public bool PostRotate(float degrees) { Degrees = (Degrees + degrees) % 360; return true; }
        public bool PostScale(float sx, float sy) { ScaleX *= sx; ScaleY *= sy; return true; }
        public bool PreScale(float sx, float sy) => PostScale(sx, sy);
        public void SetRotate(float degrees) => Degrees = degrees % 360;
    }

    public class RectF : Java.Lang.Object
    {
        public RectF() { }
        public RectF(float left, float top, float right, float bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        public float Left { get; set; }
        public float Top { get; set; }
        public float Right { get; set; }
        public float Bottom { get; set; }
        public float Width() => Right - Left;
        public float Height() => Bottom - Top;
    }
}
