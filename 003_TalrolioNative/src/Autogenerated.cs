/*
 * Declares the contracts between view models and the screens that show them, plus an
 * authentication mode enum. Most view interfaces extend IDataListViewModelView<T> with the item
 * type they list, and add one or two screen-specific render or bind hooks that a view model can
 * call. Only IFactionView and IDataListViewModel stand outside that pattern: the first exposes a
 * faction record, and the second is the paging side of a list view model.
 */
namespace Talrolio.Native
{
    using System;
    using System.Collections.Generic;
    using Talrolio;
    using Talrolio.SDK;
    using Talrolio.SDK.Models;

    /// <summary>
    /// The explicit int values 0 and 1 are the stored numbers, so inserting or reordering members
    /// would change what existing values mean.
    /// </summary>
    public enum AuthenticationMode : int
    {
        Anonymous = 0,
        SocialTalrolio = 1
    }

    public interface IBulletinView : IDataListViewModelView<Bulletin>, IViewModelView
    {
        void RenderFilter(bool clearData);
        void RenderCategories();
    }

    public interface IConversationViewModelView : IDataListViewModelView<Message>, IViewModelView
    {
        void ReBindMessage(Guid message_id);
    }

    public interface IDashboardMenuView : IViewModelView
    {
        void BindMenu();
        void BindProfile();
    }

    public interface IDataItemViewModelView<T> : IViewModelView
    {
        void BindData(bool live_data, T data);
        void OnDataRefreshing(bool refreshing);
    }

    /// <summary>
    /// Paging contract for a list view model: HasMoreData tells the list whether another page
    /// exists, and DoGetMoreData fetches it asynchronously.
    /// </summary>
    public interface IDataListViewModel
    {
        bool HasMoreData { get; }
        int ScrollThresholdCount { get; }
        System.Threading.Tasks.Task DoGetMoreData();
    }

    /// <summary>
    /// A view model calls BindData to replace the whole list and AddData to append a page. The two
    /// bool callbacks report start (true) and end (false) of a refresh or a load-more, so the view
    /// can toggle its spinners.
    /// </summary>
    public interface IDataListViewModelView<T> : IViewModelView
    {
        void BindData(bool live_data, List<T> data);
        void AddData(List<T> data);
        void OnDataRefreshing(bool refreshing);
        void OnDataGettingMore(bool gettingMore);
    }

    public interface IDirectoryView : IDataListViewModelView<AccountSimple>, IViewModelView
    {
        void BindActions();
        void BindMode();
    }

    public interface IEntityDetailView : IDataListViewModelView<EntityDetail>, IViewModelView
    {
        void BindFilters();
    }

    public interface IEntryDetailView : IDataListViewModelView<Entry>, IViewModelView
    {
        void BindReplyTo();
    }

    public interface IFactionView
    {
        FactionPublic FactionPublic { get; }
    }

    public interface IFormDetailView : IDataListViewModelView<FormSection>, IViewModelView
    {
        void BindPhotoUploads();
    }

    public interface IFormView : IDataListViewModelView<Form>, IViewModelView
    {
        void RenderFilter(bool clearData);
    }

    public interface IGroupView : IDataListViewModelView<GroupItem>, IViewModelView
    {
        void RenderFilter(bool clearData);
    }
}
