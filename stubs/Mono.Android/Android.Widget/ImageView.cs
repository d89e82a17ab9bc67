// Stand-in for Android's ImageView: keeps the image it was given (a resource id, bitmap or drawable); nothing is drawn.
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ImageView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs) { }
        protected ImageView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Drawable Drawable { get; private set; }
        public int ImageResource { get; private set; }
        ScaleType _scaleType = ScaleType.FitCenter;
        public ScaleType GetScaleType() => _scaleType;
        public void SetScaleType(ScaleType scaleType) => _scaleType = scaleType;

        public sealed class ScaleType : Java.Lang.Object
        {
            ScaleType(string name) { Name = name; }
            public string Name { get; }
            public static ScaleType CenterCrop { get; } = new ScaleType("CENTER_CROP");
            public static ScaleType CenterInside { get; } = new ScaleType("CENTER_INSIDE");
            public static ScaleType FitCenter { get; } = new ScaleType("FIT_CENTER");
            public static ScaleType FitXy { get; } = new ScaleType("FIT_XY");
            public static ScaleType Center { get; } = new ScaleType("CENTER");
            public static ScaleType Matrix { get; } = new ScaleType("MATRIX");
        }

        public virtual void SetImageResource(int resId) { ImageResource = resId; Drawable = resId == 0 ? null : Context.Resources.GetDrawable(resId); }
        public virtual void SetImageBitmap(Bitmap bm) { ImageResource = 0; Drawable = bm == null ? null : new BitmapDrawable(bm); }
        public virtual void SetImageDrawable(Drawable drawable) { ImageResource = 0; Drawable = drawable; }
        /// <summary>
        /// The color filter calls do nothing in this stub and store nothing, whereas Android
        /// applies the filter to the image when drawing it.
        /// </summary>
        public void SetColorFilter(Color color) { }
        public void SetColorFilter(Color color, PorterDuff.Mode mode) { }
        public void ClearColorFilter() { }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

}
