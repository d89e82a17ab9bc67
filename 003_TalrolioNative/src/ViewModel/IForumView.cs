/*
 * Forum list view contract that renders filters, optionally clearing data.
 */
namespace Talrolio.Native.ViewModel
{
    public interface IForumView : IDataListViewModelView<ForumItem>, IViewModelView
    {
        void RenderFilter(bool clearData);
    }
}
