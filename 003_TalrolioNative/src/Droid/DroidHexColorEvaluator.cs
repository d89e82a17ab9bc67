/*
 * Blends two packed ARGB colors for Android animations. It splits each color into its four 8-bit
 * channels, moves each channel linearly by the animation fraction, and packs the result back into
 * one value, all inside CoreUtility.ExecuteFunction under the name "Evaluate".
 */
using System;
using Android.Animation;
using Java.Lang;

namespace Talrolio.Native.Droid
{
    public class DroidHexColorEvaluator : ArgbEvaluator
    {
        public DroidHexColorEvaluator() { }

        public DroidHexColorEvaluator(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
        public override Java.Lang.Object Evaluate (float fraction, Java.Lang.Object startValue, Java.Lang.Object endValue)
        {
            return CoreUtility.ExecuteFunction("Evaluate", () => {
                Java.Lang.Object returnObject;
                // Both values are read as 32-bit integers holding alpha in the top byte, then red,
                // green and blue.
                var startInt = Convert.ToInt32(startValue);
                var startA = (startInt >> 24) & 0xff;
                var startR = (startInt >> 16) & 0xff;
                var startG = (startInt >> 8) & 0xff;
                var startB = startInt & 0xff;

                var endInt = Convert.ToInt32(endValue);
                var endA = (endInt >> 24) & 0xff;
                var endR = (endInt >> 16) & 0xff;
                var endG = (endInt >> 8) & 0xff;
                var endB = endInt & 0xff;
                // Each channel is its start plus the truncated fraction of the gap. For example,
                // red from 0 to 200 at fraction 0.5 gives 100, which is shifted back to its byte
                // and ORed with the rest.
                returnObject = (Java.Lang.Object)(((startA + (int)(fraction * (endA - startA))) << 24) |
                    ((startR + (int)(fraction * (endR - startR))) << 16) |
                    ((startG + (int)(fraction * (endG - startG))) << 8) |
                    ((startB + (int)(fraction * (endB - startB)))));
                return returnObject;
            });
        }
    }
}
