// Stand-in for Android's Drawable: something a view can draw. Images are blank placeholders on this device.
namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        /// <summary>
        /// Both intrinsic sizes are 1 here, where Android's base Drawable gives -1.
        /// </summary>
        public virtual int IntrinsicWidth => 1;
        public virtual void Draw(Android.Graphics.Canvas canvas) { }
        public virtual int IntrinsicHeight => 1;
        public Rect Bounds { get; private set; } = new Rect();
        public int Alpha { get; set; } = 255;
        public void SetBounds(int left, int top, int right, int bottom) => Bounds = new Rect(left, top, right, bottom);
        /// <summary>
        /// The filter is ignored.
        /// </summary>
        public void SetColorFilter(Color color, PorterDuff.Mode mode) { }
        public virtual Drawable Mutate() => this;
    }

    public class GradientDrawable : Drawable
    {
        public Color Color { get; private set; }
        public void SetColor(int argb) => Color = new Color(argb);
        public void SetColor(Color color) => Color = color;
        public void SetCornerRadius(float radius) => CornerRadius = radius;
        public float CornerRadius { get; private set; }
        public void SetStroke(int width, Color color) { }
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) { Color = color; }
        public Color Color { get; set; }
    }

    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Bitmap bitmap) { Bitmap = bitmap; }
        public BitmapDrawable(Android.Content.Res.Resources res, Bitmap bitmap) : this(bitmap) { }
        public Bitmap Bitmap { get; }
    }
}
