using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Talrolio.Native.Caching
{
    /// <summary>
    /// The data cache: values by key, and fetches that hand back the cached value first and then
    /// the fresh one.
    /// </summary>
    public interface IDataCache
    {
        Dictionary<string, IDataCacheFilter> Filters { get; set; }
        void ClearWithPrefix(string prefix);
        void Clear();
        bool ContainsKey(string key);
        void AddToCache<T>(string key, T data);
        Task<T> GetFromCache<T>(string key);
        Task<bool> WithRefreshAsync<T>(string key, bool allowStaleData, bool forceRefresh, FetchedDelegate<T> onRefreshed, Action<bool> onRefreshing, Func<Task<T>> createMethod) where T : class;
        Task<bool> WithRefreshAsync<T>(RequestToken token, string key, bool allowStaleData, bool forceRefresh, FetchedRequestDelegate<T> onRefreshed, Action<bool> onRefreshing, Func<Task<T>> createMethod) where T : class;
    }

    /// <summary>Rules a cache applies to some keys: whether to read, refresh and save them.</summary>
    public interface IDataCacheFilter
    {
        bool CanReadCached(IDataCache cache, string key);
        bool RefreshRequired(IDataCache cache, string key);
        void OnBeforeItemRetrieved(IDataCache cache, string key);
        void OnAfterItemRetrieved(IDataCache cache, string key, object data);
        bool CanSaveToCache(IDataCache cache, string key, object data);
        void OnBeforeItemSavedToCache(IDataCache cache, string key, object data);
        void OnAfterItemSavedToCache(IDataCache cache, string key, object data);
    }

    /// <summary>The app's files: folders and streams under the app's own storage.</summary>
    public interface ICacheFileStore
    {
        string RootFolder { get; }
        void EnsureFolderExists(string folder);
        Stream OpenWrite(string path);
        Stream OpenRead(string path);
        void WriteFile(string path, byte[] data);
    }

    /// <summary>Small values kept per app and per signed-in user (settings, the account).</summary>
    public interface ICacheHost
    {
        T Get<T>(string key) where T : class;
        void Set<T>(string key, T value) where T : class;
        void Remove(string key);
    }
}
