using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Talrolio.SDK;

namespace Talrolio.Native
{
    /// <summary>
    /// A view model of a paged list: refreshes the first page (cached, then live), gets more pages
    /// as the list scrolls, and hands both to its view. Each refresh carries a RequestToken, so a
    /// late answer to an older refresh (another filter) is dropped.
    /// </summary>
    public abstract class BaseDataListViewModel<TModel, TView> : BaseViewModel<TView>, IDataListViewModel where TView : IDataListViewModelView<TModel>
    {
        protected BaseDataListViewModel(TView view, string trackPrefix) : base(view, trackPrefix)
        {
            Data = new List<TModel>();
        }

        public List<TModel> Data { get; set; }

        public TView DataViewModelView => View;

        public RequestToken DataTrackerRefresh { get; protected set; } = RequestToken.Empty;

        /// <summary>What the current filter is; a refresh under another parameter replaces the list.</summary>
        public virtual string RefreshParameter => string.Empty;

        public virtual bool HasMoreData { get; set; }

        /// <summary>Where the next page starts (the number of items held, unless a page says otherwise).</summary>
        public int NextStart { get; set; }

        public bool ShowNoData { get; set; }

        public virtual bool SupressRefreshDataOnAppear { get; set; }

        public bool IsRefreshing { get; protected set; }

        Task _refreshing;

        public bool IsGettingMore { get; protected set; }

        /// <summary>When the first page of this listing was asked for; later pages keep to it.</summary>
        public DateTime? DataTrackerPagingStarted { get; set; }

        public DateTime? PagingStartedUtc { get; set; }

        public virtual int ScrollThresholdCount => 5;

        public virtual int ScrollThresholdSize => 20;

        /// <summary>Issues the first refresh, unless refreshes are suppressed; an appearance while it is on its way leaves the data to it (DoRefreshData).</summary>
        public override void Start()
        {
            ExecuteMethod(nameof(Start), () =>
            {
                base.Start();
                if (!SupressRefreshDataOnAppear)
                {
                    DoRefreshData(false, false, null);
                }
            });
        }

        public override void OnAppear()
        {
            ExecuteMethod(nameof(OnAppear), () =>
            {
                base.OnAppear();
                if (!SupressRefreshDataOnAppear)
                {
                    DoRefreshData(false, false, null);
                }
            });
        }

        /// <summary>
        /// Refreshes the first page. clearData empties the list first; onComplete is told when the
        /// refresh has finished. While a refresh under the same filter is on its way (a screen
        /// that starts and appears at once), that one brings the data.
        /// </summary>
        public Task DoRefreshData(bool force = false, bool clearData = false, Action<bool> onComplete = null)
        {
            if (IsRefreshing && DataTrackerRefresh.Parameter == RefreshParameter)
            {
                onComplete?.Invoke(false);
                return _refreshing ?? Task.CompletedTask;
            }
            return _refreshing = ExecuteMethodAsync(nameof(DoRefreshData), async () =>
            {
                var token = new RequestToken(RefreshParameter);
                DataTrackerRefresh = token;
                DataTrackerPagingStarted = DateTime.UtcNow;
                if (clearData)
                {
                    Data = new List<TModel>();
                    View.BindData(false, Data);
                }
                IsRefreshing = true;
                OnDataRefreshing(true);
                try
                {
                    await PerformRefreshData(token, force);
                }
                finally
                {
                    IsRefreshing = false;
                    OnDataRefreshing(false);
                    onComplete?.Invoke(true);
                }
            });
        }

        /// <summary>Hands the list held to the view again (after its rows changed in place).</summary>
        public void ReBindData() => View.BindData(false, Data);

        public Task DoGetMoreData() => DoGetMoreData(false, null);

        /// <summary>Gets the next page, unless one is on its way or there is none.</summary>
        public Task DoGetMoreData(bool force, Action<bool> onGettingMore)
        {
            return ExecuteMethodAsync(nameof(DoGetMoreData), async () =>
            {
                if (IsGettingMore || IsRefreshing || (!force && !HasMoreData))
                {
                    return;
                }
                IsGettingMore = true;
                OnDataGettingMore(true);
                onGettingMore?.Invoke(true);
                try
                {
                    await PerformGetMoreData(DataTrackerRefresh, NextStart > 0 ? NextStart : Data.Count);
                }
                finally
                {
                    IsGettingMore = false;
                    OnDataGettingMore(false);
                    onGettingMore?.Invoke(false);
                }
            });
        }

        protected abstract Task PerformRefreshData(RequestToken requestToken, bool force);

        protected abstract Task PerformGetMoreData(RequestToken requestToken, int skip);

        protected virtual void OnDataRefreshing(bool refreshing) => View.OnDataRefreshing(refreshing);

        protected virtual void OnDataGettingMore(bool gettingMore) => View.OnDataGettingMore(gettingMore);

        /// <summary>Whether the page being handed over came live from the server (false: from the cache).</summary>
        protected bool LiveData { get; private set; }

        protected virtual void OnDataRetrieved(RequestToken requestToken, bool live_data, ListResult<TModel> data)
        {
            LiveData = live_data;
            OnDataRetrieved(requestToken, data);
        }

        protected virtual void OnMoreDataRetrieved(RequestToken requestToken, bool live_data, ListResult<TModel> data)
        {
            LiveData = live_data;
            OnMoreDataRetrieved(requestToken, data);
        }

        protected virtual void OnDataRetrieved(RequestToken requestToken, ListResult<TModel> data)
        {
            var live_data = LiveData;
            ExecuteMethod(nameof(OnDataRetrieved), () =>
            {
                if (requestToken != DataTrackerRefresh && requestToken != RequestToken.Empty)
                {
                    return;
                }
                if (data?.items == null)
                {
                    return;
                }
                Data = new List<TModel>(data.items ?? new List<TModel>());
                UpdatePaging(data);
                ShowNoData = Data.Count == 0;
                View.BindData(live_data, Data);
            });
        }

        protected virtual void OnMoreDataRetrieved(RequestToken requestToken, ListResult<TModel> data)
        {
            ExecuteMethod(nameof(OnMoreDataRetrieved), () =>
            {
                if (requestToken != DataTrackerRefresh || data == null || data.items == null)
                {
                    return;
                }
                Data.AddRange(data.items);
                UpdatePaging(data);
                View.AddData(data.items);
            });
        }

        void UpdatePaging(ListResult<TModel> data)
        {
            if (data.stepping != null)
            {
                HasMoreData = data.stepping.more;
                NextStart = (int)data.stepping.skip;
            }
            else if (data.paging != null)
            {
                HasMoreData = data.paging.current_page < data.paging.total_pages;
                NextStart = Data.Count;
            }
            else
            {
                HasMoreData = false;
                NextStart = Data.Count;
            }
        }
    }
}
