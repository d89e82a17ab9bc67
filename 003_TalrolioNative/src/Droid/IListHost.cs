/*
 * Generic host notified with the data of a clicked list item.
 */
namespace Talrolio.Native.Droid
{
    public interface IListHost<TData>
    {
        void OnListItemClicked(TData data);
    }
}
