// Stand-in for Android's Paint: drawing settings (colour, text size, typeface).
namespace Android.Graphics
{
    public class Paint : Java.Lang.Object
    {
        public Paint() { }
        public Paint(PaintFlags flags) { }
        public Color Color { get; set; }
        public float TextSize { get; set; }
        public Typeface Typeface { get; set; }
        public bool UnderlineText { get; set; }
        public bool AntiAlias { get; set; }
        public int Alpha { get; set; }
        public float StrokeWidth { get; set; }
        public Style? CurrentStyle { get; private set; }
        public void SetStyle(Style style) => CurrentStyle = style;
        public void SetTypeface(Typeface typeface) => Typeface = typeface;
        public float MeasureText(string text) => text.Length * TextSize / 2;

        public enum Style { Fill, Stroke, FillAndStroke }

        public class FontMetricsInt : Java.Lang.Object
        {
            public int Ascent { get; set; }
            public int Descent { get; set; }
            public int Top { get; set; }
            public int Bottom { get; set; }
        }
    }

    [System.Flags]
    public enum PaintFlags { AntiAlias = 1, FilterBitmap = 2, Dither = 4 }
}
