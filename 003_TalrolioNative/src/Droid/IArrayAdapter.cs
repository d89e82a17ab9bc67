/*
 * Adapter contract exposing a flag that can be read and set while measuring.
 */
namespace Talrolio.Native.Droid
{
    public interface IArrayAdapter
    {
        bool IsMeasuring { get; set; }
    }
}
