/*
 * Image-loader displayer that rounds the corners of each loaded bitmap, with an optional border,
 * before it is shown. Display builds a rectangle the size of the target's width and height. It
 * passes that rectangle, with the stored radius, border width and color, to
 * AndroidUtility.RoundEdgedBitmap, then sets the result on the target.
 */
using System;
using Android.Content;
using Android.Graphics;
using Com.Nostra13.Universalimageloader.Core.Assist;
using Com.Nostra13.Universalimageloader.Core.Display;
using Com.Nostra13.Universalimageloader.Core.Imageaware;
using Talrolio.Droid;
using Talrolio.SDK;
using Java.Lang;

namespace Talrolio.Native.Droid
{
    public class RoundEdgedBitmapDisplayer : Java.Lang.Object, IBitmapDisplayer
    {
        /// <summary>
        /// This constructor leaves BorderWidth at 0 and BorderColor at its default value.
        /// </summary>
        public RoundEdgedBitmapDisplayer(float radius)
        {
            CornerRadius = radius;
        }

        public RoundEdgedBitmapDisplayer(float radius, int borderWidth, Color borderColor)
        {
            CornerRadius = radius;
            BorderColor = borderColor;
            BorderWidth = borderWidth;
        }


        public float CornerRadius { get; set; }
        public float BorderWidth { get; set; }
        public Color BorderColor { get; set; }

        public void Display(Bitmap bitmap, IImageAware imageAware, LoadedFrom loadedFrom)
        {
            CoreUtility.ExecuteMethod("RoundEdgedBitmapDisplayer.Display", () =>
            {
                var roundedBitmap = AndroidUtility.RoundEdgedBitmap(bitmap, new RectF(0, 0, imageAware.Width, imageAware.Height), CornerRadius, BorderWidth, BorderColor);
                imageAware.SetImageBitmap(roundedBitmap);
            });
        }

    }
}
