// Stand-in for Android's text spans: styles attached to ranges of a SpannableString (kept, not drawn).
using Android.Graphics;

namespace Android.Text.Style
{
    public abstract class CharacterStyle : Java.Lang.Object { }

    public class StyleSpan : CharacterStyle
    {
        public StyleSpan(TypefaceStyle style) { Style = style; }
        public TypefaceStyle Style { get; }
    }

    public class ForegroundColorSpan : CharacterStyle
    {
        public ForegroundColorSpan(Color color) { ForegroundColor = color; }
        public Color ForegroundColor { get; }
    }

    public class BackgroundColorSpan : CharacterStyle
    {
        public BackgroundColorSpan(Color color) { BackgroundColor = color; }
        public Color BackgroundColor { get; }
    }

    public class AbsoluteSizeSpan : CharacterStyle
    {
        public AbsoluteSizeSpan(int size) { Size = size; }
        /// <summary>
        /// The dip flag is ignored here, so Size is kept as given, while Mono.Android records it in
        /// the span's Dip property.
        /// </summary>
        public AbsoluteSizeSpan(int size, bool dip) { Size = size; }
        public int Size { get; }
    }

    public class RelativeSizeSpan : CharacterStyle
    {
        public RelativeSizeSpan(float proportion) { SizeChange = proportion; }
        public float SizeChange { get; }
    }

    public class UnderlineSpan : CharacterStyle { }

    public class StrikethroughSpan : CharacterStyle { }

    public abstract class ClickableSpan : CharacterStyle
    {
        public abstract void OnClick(Android.Views.View widget);
        public virtual void UpdateDrawState(TextPaint ds) { }
    }

    public class URLSpan : ClickableSpan
    {
        public URLSpan(string url) { URL = url; }
        public string URL { get; }
        /// <summary>
        /// This does nothing here, while in Android a click on a URLSpan opens its URL through an
        /// ACTION_VIEW intent.
        /// </summary>
        public override void OnClick(Android.Views.View widget) { }
    }

    public class TypefaceSpan : CharacterStyle
    {
        /// <summary>
        /// The typeface is dropped in this stub, while Android's TypefaceSpan keeps it for drawing.
        /// </summary>
        public TypefaceSpan(Typeface typeface) { }
    }

    public abstract class DynamicDrawableSpan : CharacterStyle
    {
        public const int AlignBaseline = 1;
        public const int AlignBottom = 0;
        protected DynamicDrawableSpan() { }
        protected DynamicDrawableSpan(int verticalAlignment) { VerticalAlignment = (SpanAlign)verticalAlignment; }
        public SpanAlign VerticalAlignment { get; }
        public abstract Android.Graphics.Drawables.Drawable Drawable { get; }
        public virtual void Draw(Android.Graphics.Canvas canvas, Java.Lang.ICharSequence text, int start, int end, float x, int top, int y, int bottom, Android.Graphics.Paint paint) { }
        public virtual int GetSize(Android.Graphics.Paint paint, Java.Lang.ICharSequence text, int start, int end, Android.Graphics.Paint.FontMetricsInt fm) => Drawable?.Bounds.Width() ?? 0;
    }

    public class ImageSpan : DynamicDrawableSpan
    {
        readonly Android.Graphics.Drawables.Drawable _drawable;
        public ImageSpan(Android.Graphics.Drawables.Drawable drawable) { _drawable = drawable; }
        public override Android.Graphics.Drawables.Drawable Drawable => _drawable;
    }
}

namespace Android.Text
{
    public class TextPaint : Android.Graphics.Paint { }
}

namespace Android.Text.Style
{
    public enum SpanAlign { Bottom = 0, Baseline = 1, Center = 2 }

    /// <summary>A bullet before a paragraph (the text keeps its characters; the bullet is drawn by Android).</summary>
    public class BulletSpan : Java.Lang.Object
    {
        public BulletSpan() { }
        public BulletSpan(int gapWidth) { GapWidth = gapWidth; }
        public int GapWidth { get; }
    }
}
