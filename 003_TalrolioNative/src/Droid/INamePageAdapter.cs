using Java.Lang;
namespace Talrolio.Native.Droid
{
    public interface INamePageAdapter
    {
        /// <summary>
        /// How many items?
        /// </summary>
        int Count { get; }
        /// <summary>
        /// index is expected to run from 0 to Count - 1; the result is a Java ICharSequence.
        /// </summary>
        ICharSequence GetNameFormatted(int index);
    }
}
