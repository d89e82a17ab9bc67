/*
 * Search view contract that binds a search response, hides the keyboard and renders categories.
 */
using Talrolio.SDK.Models.Responses;
namespace Talrolio.Native
{
    public interface ISearchView : IDataItemViewModelView<SearchResponse>, IViewModelView
    {
        void HideKeyboard();
        void RenderCategories();
    }
}
