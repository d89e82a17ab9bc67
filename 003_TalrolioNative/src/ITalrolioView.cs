/*
 * Feed list view contract that renders display modes and browse filters. It syncs uploads, and
 * syncs notifications with a flag for background calls.
 */
namespace Talrolio.Native
{
    public interface ITalrolioView : IDataListViewModelView<Talrolio.SDK.Models.FeedItem>, IViewModelView
    {
        void RenderDisplayMode();
        void RenderBrowseFilter(bool clearData);
        void RenderEngageDisplayMode();
        void RenderStaffDisplayMode();
        void SyncUploads();
        void SyncNotifications(bool fromBackground);
    }
}
