// Missing from the project: the numbered-list span (the paragraph's number in its leading margin).
namespace Talrolio.Native.Droid
{
    public class NumberedSpan : Java.Lang.Object
    {
        public NumberedSpan(int leadWidth, int gapWidth, int index)
        {
        }
    }
}
