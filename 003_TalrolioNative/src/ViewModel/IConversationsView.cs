/*
 * Conversation list view contract that is told of each received message.
 */
using Talrolio.SDK.Models;
namespace Talrolio.Native.ViewModel
{
    public interface IConversationsView : IDataListViewModelView<Conversation>, IViewModelView
    {
        void OnMessageReceived(Talrolio.SDK.Models.Message message);
    }
}
