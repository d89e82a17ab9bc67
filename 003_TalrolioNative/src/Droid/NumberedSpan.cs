// Missing from the project: the numbered-list span (the paragraph's number in its leading margin).
using Android.Graphics;

namespace Talrolio.Native.Droid
{
    public class NumberedSpan : Java.Lang.Object
    {
        public NumberedSpan(int leadWidth, int gapWidth, int index)
        {
            LeadWidth = leadWidth;
            GapWidth = gapWidth;
            Index = index;
        }

        public int LeadWidth { get; }
        public int GapWidth { get; }
        public int Index { get; }

        /// <summary>The number drawn before the paragraph.</summary>
        public string Label => Index + ".";

        public int GetLeadingMargin(bool first) => LeadWidth + GapWidth;
    }
}
