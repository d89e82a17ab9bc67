/*
 * Host contract exposing its Android ArrayAdapter.
 */
using Android.Widget;

namespace Talrolio.Native.Droid
{
    public interface IListAdapterHost
    {
        ArrayAdapter ListAdapter { get; }
    }
}
