/*
 * Plugs into Universal Image Loader as a bitmap displayer, so each loaded image goes through the
 * EllipsizeBitmap extension. The result is bounded by the target's width and height and uses the
 * configured border width and colour. The parameterless constructor leaves BorderWidth at zero and
 * BorderColor at its default value. Display runs inside CoreUtility.ExecuteMethod.
 */
using Android.Graphics;
using Com.Nostra13.Universalimageloader.Core.Assist;
using Com.Nostra13.Universalimageloader.Core.Display;
using Com.Nostra13.Universalimageloader.Core.Imageaware;

namespace Talrolio.Native.Droid {
    public class EllipseBitmapDisplayer: Java.Lang.Object, IBitmapDisplayer {
        public EllipseBitmapDisplayer () { }

        public EllipseBitmapDisplayer ( int borderWidth, Android.Graphics.Color borderColor ) {
            BorderColor = borderColor;
            BorderWidth = borderWidth;
        }

        public float BorderWidth { get; set; }
        public Android.Graphics.Color BorderColor { get; set; }

        public void Display ( Bitmap bitmap, IImageAware imageAware, LoadedFrom loadedFrom ) {
            CoreUtility.ExecuteMethod( "EllipseBitmapDisplayer.Display", () => {
                var ellipsizedBitmap = bitmap.EllipsizeBitmap( BorderWidth, BorderColor, new Rect( 0, 0, imageAware.Width, imageAware.Height ) );
                imageAware.SetImageBitmap( ellipsizedBitmap );
            }, null, _super: false );
        }
    }
}
