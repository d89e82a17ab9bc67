/*
 * Interpolation curves an animation can use, from linear to eased.
 */
namespace Talrolio.Native.Droid
{
    public enum AnimationInterpolation
    {
        Linear,
        Accelerate,
        EaseInEaseOut,
        EaseIn,
        EaseOut
    }
}
