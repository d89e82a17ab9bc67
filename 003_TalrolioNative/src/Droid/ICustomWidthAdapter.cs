/*
 * Adapter contract returning a width for the tab at a given index.
 */
namespace Talrolio.Native.Droid
{
    public interface ICustomWidthAdapter
    {
        int GetTabWidth(int index);
    }
}
