/*
 * Program list view contract that renders filters, optionally clearing data.
 */
namespace Talrolio.Native
{
    public interface IProgramView : IDataListViewModelView<ProgramItem>, IViewModelView
    {
        void RenderFilter(bool clearData);
    }
}
