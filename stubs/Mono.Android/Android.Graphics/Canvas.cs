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
        public bool PostRotate(float degrees) => true;
        public bool PostScale(float sx, float sy) => true;
        public bool PreScale(float sx, float sy) => true;
        public void SetRotate(float degrees) { }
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
