/*
 * Wraps Akavache's local-machine blob cache as a keyed data cache with a fetch-and-refresh flow.
 * WithRefreshAsync is the main path. It asks the registered filters whether to read or refresh,
 * and may hand cached data to the caller first. It then runs the supplied fetch for a key only if
 * no other fetch for that key is in progress, saves the result and reports it again as fresh.
 * AddToCache records a typed invalidation delegate per key, which ClearWithPrefix later uses.
 * Writes and clears schedule a debounced flush through DelayPersist and PerformPersist.
 */
using Akavache;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace Talrolio.Native.Caching
{
    public class AkaDataCache : BaseClass, IDataCache
    {
        #region -- Static data ---
        /// <summary>
        /// Static, so every instance shares it, even though each instance keeps its own Executing
        /// set.
        /// </summary>
        static protected object _ExecutingLock = new object();
        /// <summary>
        /// Also static: only one PerformPersist across all instances can be inside the flush block
        /// at a time, while the IsPersisting flag itself is per instance.
        /// </summary>
        static protected object _PersistLock = new object();
        #endregion

        #region --- Constructors ---
        public AkaDataCache(string appName) : base("AkaDataCache")
        {
            // These are process-wide Akavache settings, so constructing a second instance with a
            // different name overwrites the first one's values.
            BlobCache.ApplicationName = appName;
            BlobCache.ForcedDateTimeKind = DateTimeKind.Local;

            // Filter names are matched case-insensitively, so "Auth" and "auth" refer to the same
            // entry and replace each other.
            this.Filters = new Dictionary<string, IDataCacheFilter>(StringComparer.OrdinalIgnoreCase);
            this.Executing = new();
            this.InvalidateMethodCache = new();
        }
        #endregion

        #region -- Public members ---
        public virtual Dictionary<String, IDataCacheFilter> Filters { get; set; }

        #endregion

        #region --- Protected properties ---
        /// <summary>
        /// Guards against overlapping flushes; read without the lock for a quick exit and rechecked
        /// under _PersistLock.
        /// </summary>
        protected virtual bool IsPersisting { get; set; }
        /// <summary>
        /// True while a delayed flush is already scheduled, which lets DelayPersist ignore repeat
        /// requests.
        /// </summary>
        protected virtual bool PersistRequested { get; set; }
        /// <summary>
        /// Keys whose fetch is currently running in WithRefreshAsync; every access is guarded by
        /// _ExecutingLock.
        /// </summary>
        protected virtual HashSet<string> Executing { get; set; }
        /// <summary>
        /// Per-key invalidator capturing the T from the first AddToCache for that key; guarded by
        /// locking the dictionary itself.
        /// </summary>
        protected virtual Dictionary<string, Action<string>> InvalidateMethodCache { get; set; }
        #endregion

        #region --- Public methods ---
        public virtual void ClearWithPrefix(string prefix)
        {
            ExecuteMethodAsync(nameof(ClearWithPrefix), async () =>
            {
                foreach (var key in await BlobCache.LocalMachine.GetAllKeys())
                {
                    // StartsWith without a comparison argument uses the current culture's rules;
                    // an empty prefix matches every key.
                    if (key.StartsWith(prefix))
                    {
                        lock (InvalidateMethodCache)
                        {
                            // Keys written through AddToCache are invalidated with the type they
                            // were saved as; keys from elsewhere fall back to an untyped
                            // invalidate.
                            if (InvalidateMethodCache.TryGetValueSafe(key, out var invalidateMethod))
                            {
                                invalidateMethod(key);
                            }
                            else
                            {
                                BlobCache.LocalMachine.Invalidate(key);
                            }
                        }
                    }
                }
                DelayPersist();
            });
        }
        public virtual void Clear()
        {
            ExecuteMethod(nameof(Clear), () =>
            {
                // Wipes every key, including ones not written through this class;
                // InvalidateMethodCache entries are left in place.
                BlobCache.LocalMachine.InvalidateAll();
                DelayPersist();
            });

        }
        public virtual Boolean ContainsKey(String key)
        {
            return ExecuteFunction<Boolean>(nameof(ContainsKey), () =>
            {
                try
                {
                    // Blocks the calling thread until the read completes; a missing key surfaces
                    // as an exception, and any other read failure is reported the same way, as
                    // false.
                    BlobCache.LocalMachine.Get(key).Wait();
                    return true;
                }
                catch
                {
                    return false;
                }
            });
        }
        public virtual void AddToCache<T>(String key, T data)
        {

            ExecuteMethod(nameof(AddToCache), () =>
             {
                //This seems to be called Multiple times, with invalid values so try to trap here.
                try
                 {
                     lock (InvalidateMethodCache)
                     {
                         // Only the first add for a key records the invalidator, so a later add of
                         // the same key with a different T keeps the first T's delegate.
                         if (!InvalidateMethodCache.ContainsKey(key))
                         {
                             //Poor man's GenericType. Allows us to execure a T Static method with just a string
                             InvalidateMethodCache[key] = (s) => BlobCache.LocalMachine.InvalidateObject<T>(s);
                         }
                     }
                     // Any exception in this block is swallowed, so a failed insert also skips
                     // DelayPersist.
                     BlobCache.LocalMachine.InsertObject<T>(key, data);
                     DelayPersist();
                 }
                 catch
                 {

                 }
             });
        }

        public async Task<T> GetFromCache<T>(String key)
        {
            try
            {
                LogTrace($"<GetFromCache.{key} - {DateTime.Now:ss.fff}>");
                T result = await BlobCache.LocalMachine.GetObject<T>(key);
                LogTrace($"</GetFromCache.{key} - {DateTime.Now:ss.fff}>");
                return result;
            }
            catch (KeyNotFoundException)
            {
                // A missing key is normal and returns default without logging; callers therefore
                // cannot tell a missing entry from a stored default value.
                return default(T);
            }
            catch (Exception ex)
            {
                LogError(ex, nameof(GetFromCache));
                return default(T);
            }
        }

        //Update listen refresh
        public async Task<Boolean> WithRefreshAsync<T>(String key, Boolean allowStaleData, Boolean forceRefresh, FetchedDelegate<T> onRefreshed, Action<Boolean> onRefreshing, Func<Task<T>> createMethod) where T : class
        {
            // Adapts the token-less callback so both overloads share one implementation; a null
            // callback stays null and both the cached and fresh notifications are skipped.
            FetchedRequestDelegate<T>? onRefreshedRequestDelegate = null;
            //Expand onRefreshed to include RequestToken
            if (onRefreshed != null)
            {
                onRefreshedRequestDelegate = (token, freshData, data) =>
                {
                    onRefreshed(freshData, data);
                };
            }
            return await WithRefreshAsync<T>(RequestToken.Empty, key, allowStaleData, forceRefresh, onRefreshedRequestDelegate, onRefreshing, createMethod);
        }
        public async Task<bool> WithRefreshAsync<T>(RequestToken token, string key, bool allowStaleData, bool forceRefresh, FetchedRequestDelegate<T> onRefreshed, Action<bool> onRefreshing, Func<Task<T>> createMethod) where T : class
        {
            // Snapshot the filters so the loops below are unaffected if Filters changes while this
            // method awaits.
            var filters = this.Filters.Values.ToArray();
            var canReadCached = true;
            foreach (var filter in filters)
            {
                //If this is false, then we are a writter, and do not want to read data, as we want to take
                //non-Data actions and we don't want to clutter the logs, so we have a second set
                if (!filter.CanReadCached(this, key))
                {
                    canReadCached = false;
                    break;
                }
            }

            T? foundData = default(T);
            // With allowStaleData false, foundData stays null, which forces a fetch below.
            if (allowStaleData && canReadCached)
            {
                if (ContainsKey(key))
                {
                    foundData = await GetFromCache<T>(key);
                    //I think you always want to refresh if cache value is null.
                    if (foundData == null)
                    {
                        forceRefresh = true;
                    }
                }
            }

            // Any single filter can force a refresh; the loop stops at the first one that asks.
            if (!forceRefresh)
            {
                foreach (var filter in filters)
                {
                    if (filter.RefreshRequired(this, key))
                    {
                        forceRefresh = true;
                        break;
                    }
                }
            }

            // Cached data is delivered first with freshData false, before any fetch; a throwing
            // callback is logged and does not stop the refresh.
            if (foundData != null)
            {
                if (onRefreshed != null)
                {
                    try
                    {
                        onRefreshed(token, false, foundData);
                    }
                    catch (Exception ex)
                    {
                        LogError(ex, "onRefreshed:old");
                    }
                }
            }
            // Example: allowStaleData true, forceRefresh false, a non-null cached value and no
            // filter objecting; the caller gets the cached data and the else branch returns false
            // without fetching. With forceRefresh true the same caller receives the cached data,
            // then the fresh data with freshData true.
            if (foundData == null || forceRefresh || canReadCached == false || ContainsKey(key) == false)
            {
                // If we are executing, break out.
                // Having an 'Execute' flag per key solves the race condition 
                // of multiple threads making the same request.
                // This way, the second thread will do nothing and wait for the
                // first thread to obtain the data and callback with it
                lock (_ExecutingLock)
                {
                    // A second caller for the same key returns false here, before the try, so it
                    // gets no onRefreshing calls at all.
                    if (Executing.Contains(key))
                    {
                        return false;
                    }
                    Executing.Add(key);
                }
                // Wrapped so the Executing entry is removed even when a filter hook or
                // createMethod throws; those exceptions still propagate to the caller.
                try
                {
                    foreach (var filter in filters)
                    {
                        filter.OnBeforeItemRetrieved(this, key);
                    }

                    if (onRefreshing != null)
                    {
                        try
                        {
                            onRefreshing(true);
                        }
                        catch (Exception ex)
                        {
                            LogError(ex, "onRefreshing:true");
                        }
                    }

                    var data = default(T);
                    // With no createMethod, data stays null, so the method returns false after
                    // running the retrieval hooks.
                    if (createMethod != null)
                    {
                        data = await createMethod();
                    }

                    foreach (var filter in filters)
                    {
                        // Runs even when data is null, so filters see empty fetches too.
                        filter.OnAfterItemRetrieved(this, key, data);
                    }

                    if (data != null)
                    {
                        // A single filter refusing prevents the save but not the onRefreshed
                        // callback below.
                        bool canWriteToCache = true;
                        foreach (var filter in filters)
                        {
                            if (filter.CanSaveToCache(this, key, data) == false)
                            {
                                canWriteToCache = false;
                                break;
                            }
                        }

                        if (canWriteToCache)
                        {
                            foreach (var filter in filters)
                            {
                                filter.OnBeforeItemSavedToCache(this, key, data);
                            }

                            AddToCache<T>(key, data);

                            foreach (var filter in filters)
                            {
                                filter.OnAfterItemSavedToCache(this, key, data);
                            }

                        }

                        if (onRefreshed != null)
                        {
                            try
                            {
                                onRefreshed(token, true, data);
                            }
                            catch (Exception ex)
                            {
                                LogError(ex, "onRefreshed:new");
                            }
                        }
                        // True only here, when fresh non-null data was produced, whether or not it
                        // was saved.
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                finally
                {
                    lock (_ExecutingLock)
                    {
                        Executing.Remove(key);
                    }

                    if (onRefreshing != null)
                    {
                        try
                        {
                            onRefreshing(false);
                        }
                        catch (Exception ex)
                        {
                            LogError(ex, "onRefreshing:false");
                        }
                    }
                }
            }
            else
            {
                // No fetch was needed; onRefreshing(false) is still raised even though
                // onRefreshing(true) was not.
                if (onRefreshing != null)
                {
                    try
                    {
                        onRefreshing(false);
                    }
                    catch (Exception ex)
                    {
                        LogError(ex, "onRefreshing:false");
                    }
                }
                // False means no fresh data was fetched, even if cached data was delivered above.
                return false;
            }
        }



        #endregion


        #region --- Private methods ---
        protected virtual void DelayPersist()
        {
            ExecuteMethod("DelayPersist", () =>
            {
                // Debounce: the first call schedules one flush five seconds out; calls in the
                // meantime see PersistRequested true and add nothing, so a burst of writes yields
                // a single flush.
                if (!PersistRequested)
                {

                    var start = DateTime.Now;
                    Task.Run(async () =>
                    {
                        await Task.Delay(5000);
                        if (PersistRequested)
                        {
                            // Cleared before flushing so writes arriving during the flush schedule
                            // a new delayed flush.
                            PersistRequested = false;
                            PerformPersist();
                        }
                    }).ConfigureAwait(false);
                    PersistRequested = true;
                }
            });
        }

        protected virtual void PerformPersist()
        {
            ExecuteMethod("PerformPersist", () =>
            {
                // Quick exit without the lock when a flush is underway; the recheck inside the
                // lock closes the gap between two callers.
                if (IsPersisting)
                {
                    return;
                }

                lock (_PersistLock)
                {
                    if (!IsPersisting)
                    {
                        IsPersisting = true;
                        try
                        {
                            LogTrace("Performing Flush Now");
                            // Blocks until Akavache has written pending data; failures are logged
                            // rather than thrown.
                            BlobCache.LocalMachine.Flush().Wait();
                        }
                        catch (Exception ex)
                        {
                            LogError(ex, nameof(PerformPersist));
                        }
                        finally
                        {
                            IsPersisting = false;
                        }
                    }
                }
            });
        }
        #endregion
    }
}
