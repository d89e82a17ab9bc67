using System.Collections.Generic;

namespace Talrolio.SDK
{
    /// <summary>
    /// Outcome of a call: success, and a message the server or the app wants shown.
    /// </summary>
    public class ActionResult
    {
        public bool success { get; set; }
        public string message { get; set; }
    }

    public class ItemResult<T> : ActionResult
    {
        public ItemResult() { }

        public ItemResult(T item)
        {
            this.item = item;
            this.success = true;
        }

        public T item { get; set; }

        /// <summary>What the app adds to tell outcomes with the same success apart.</summary>
        public string detail { get; set; }
    }

    /// <summary>
    /// An item with extra data of another type beside it.
    /// </summary>
    public class ItemResult<T, U> : ItemResult<T>
    {
        public U meta { get; set; }
    }

    /// <summary>
    /// One page of items. paging counts pages, stepping counts items; a server may fill either.
    /// </summary>
    public class ListResult<T> : ActionResult
    {
        public ListResult()
        {
            this.items = new List<T>();
        }

        public List<T> items { get; set; }
        public PagingInfo paging { get; set; }
        public SteppingInfo stepping { get; set; }
    }

    public class ListResult<T, U> : ListResult<T>
    {
        public U meta { get; set; }
    }

    /// <summary>
    /// Page numbers are one-based: skip 2 with take 2 is page 2.
    /// </summary>
    public class PagingInfo
    {
        public PagingInfo() { }

        public PagingInfo(long skip, long take)
            : this(skip, take, 0, 0, 0)
        {
        }

        /// <summary>
        /// pages_before and pages_after are the pager's window around the current page; the app's
        /// pager rows draw only first/back/forward/last, so the window is not kept.
        /// </summary>
        public PagingInfo(long skip, long take, long total_items, int pages_before, int pages_after)
        {
            this.page_size = take;
            this.total_items = total_items;
            this.current_page = take > 0 ? (skip / take) + 1 : 1;
            this.total_pages = take > 0 ? (total_items + take - 1) / take : 0;
        }

        public long current_page { get; set; }
        public long page_size { get; set; }
        public long total_items { get; set; }
        public long total_pages { get; set; }
    }

    /// <summary>
    /// skip is where the next step starts; more tells whether there is one.
    /// </summary>
    public class SteppingInfo
    {
        public long current { get; set; }
        public long skip { get; set; }
        public long total { get; set; }
        public bool more { get; set; }
    }

    public static class _ResultExtensions
    {
        /// <summary>
        /// A null result (nothing came back) is a failure.
        /// </summary>
        public static bool IsSuccess(this ActionResult result)
        {
            return result != null && result.success;
        }

        /// <summary>
        /// The server's message, or defaultMessage when there is none.
        /// </summary>
        public static string GetMessage(this ActionResult result, string defaultMessage = null)
        {
            if (result != null && !string.IsNullOrEmpty(result.message))
            {
                return result.message;
            }
            return defaultMessage;
        }
    }

    /// <summary>
    /// An id and a display name, with an optional description and avatar; lists show the name.
    /// </summary>
    public class IDPair
    {
        public string id { get; set; }
        public string name { get; set; }
        public string desc { get; set; }
        public Talrolio.SDK.Models.AssetInfo avatar { get; set; }

        public override string ToString()
        {
            return this.name;
        }
    }
}
