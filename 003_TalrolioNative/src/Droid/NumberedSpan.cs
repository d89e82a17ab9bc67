/*
 * Java.Lang.Object subclass constructed from a lead width, gap width and index.
 */
namespace Talrolio.Native.Droid
{
    public class NumberedSpan : Java.Lang.Object
    {
        public NumberedSpan(int leadWidth, int gapWidth, int index)
        {
        }
    }
}
