/*
 * Topic view contract that lists threads and binds the topic, tags and filters.
 */
using Talrolio.SDK.Models;
namespace Talrolio.Native
{
    public interface ITopicView : IDataListViewModelView<Thread>, IViewModelView
    {
        void BindTopic();
        void BindTags();
        void BindFilters();
    }
}
