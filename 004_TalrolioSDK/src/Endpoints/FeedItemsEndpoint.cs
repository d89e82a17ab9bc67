/*
 * Sends feed-item actions and queries to the remote API. The four Set methods share one shape: a
 * POST whose route carries both the item id and a flag, each turned into text with ToString, so
 * true becomes "True" in the path. The delete method puts a free-text reason in the path, and the
 * three Get methods add paging and sorting values as named parameters. Every method returns the
 * task from the SDK's ExecuteAsync without awaiting it, so request failures surface only when the
 * caller awaits.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints{
    public class FeedItemsEndpoint : EndpointBase
    {
        public FeedItemsEndpoint(TalrolioSDK api) : base(api)
        {
        }

        /// <summary>
        /// The flag is placed in the URL, not a body, so SetSpam(id, false) posts to
        /// feeditems/set_spam/&lt;id&gt;/False.
        /// </summary>
        public Task<ActionResult> SetSpam(Guid feed_item_id, bool spam)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = @"feeditems/set_spam/{feed_item_id}/{spam}";
            request.AddUrlSegment("feed_item_id", feed_item_id.ToString());
            request.AddUrlSegment("spam", spam.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
        public Task<ActionResult> SetLike(Guid feed_item_id, bool like)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = @"feeditems/set_like/{feed_item_id}/{like}";
            request.AddUrlSegment("feed_item_id", feed_item_id.ToString());
            request.AddUrlSegment("like", like.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        public Task<ActionResult> SetFavorite(Guid feed_item_id, bool favorite)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = @"feeditems/set_favorite/{feed_item_id}/{favorite}";
            request.AddUrlSegment("feed_item_id", feed_item_id.ToString());
            request.AddUrlSegment("favorite", favorite.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
        /// <summary>
        /// The route used is set_status, and approved is sent as "True" or "False" in the path.
        /// </summary>
        public Task<ActionResult> SetModeration(Guid feed_item_id, bool approved)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = @"feeditems/set_status/{feed_item_id}/{approved}";
            request.AddUrlSegment("feed_item_id", feed_item_id.ToString());
            request.AddUrlSegment("approved", approved.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        public Task<ActionResult> DeleteFeedItemForSpamAsync(Guid feed_item_id, string reason)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = @"feeditems/{feed_item_id}/spam/{reason}";
            request.AddUrlSegment("feed_item_id", feed_item_id.ToString());
            // The reason is a path segment and ToString is called on it, so a null reason throws
            // NullReferenceException synchronously, before ExecuteAsync is reached and before any
            // task is returned.
            request.AddUrlSegment("reason", reason.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Get the favorites for a faction.
        /// </summary>
        /// <returns>The feed items by faction favorites async.</returns>
        /// <param name="faction_id">Faction identifier.</param>
        /// <param name="skip">Skip.</param>
        /// <param name="take">Take.</param>
        public Task<ListResult<FeedItem>> GetFeedItemByFactionFavoritesAsync(Guid faction_id, int skip = 0, int take = 10)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = @"feeditems/by_faction/{faction_id}/favorites";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            // skip and take default to 0 and 10 and are passed unchanged. No range check is made
            // here, so negative or zero values reach the server as given.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            return Sdk.ExecuteAsync<ListResult<FeedItem>>(request);
        }

        /// <summary>
        /// Get the feed items for an account.
        /// </summary>
        /// <returns>The feed item for account async.</returns>
        /// <param name="faction_id">Faction identifier.</param>
        /// <param name="skip">Skip.</param>
        /// <param name="take">Take.</param>
        public Task<ListResult<FeedItem>> GetFeedItemForAccountAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, bool text_only = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = @"feeditems/for_account/{faction_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            // order_by defaults to an empty string and is still added, as are descending and
            // text_only, so every call carries all five parameters.
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("text_only", text_only);
            return Sdk.ExecuteAsync<ListResult<FeedItem>>(request);
        }

        /// <summary>
        /// Get the feed items for faction.
        /// </summary>
        /// <returns>The feed item for faction async.</returns>
        /// <param name="faction_id">Faction identifier.</param>
        /// <param name="future">If set to <c>true</c> future.</param>
        /// <param name="skip">Skip.</param>
        /// <param name="take">Take.</param>
        public Task<ListResult<FeedItem>> GetFeedItemForFactionAsync(Guid faction_id, bool future = false, int skip = 0, int take = 10,string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = @"feeditems/for_faction/{faction_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            // Unlike GetFeedItemForAccountAsync, this query has a future flag and no text_only
            // flag. All six values are sent on every call, defaults included.
            request.AddParameter("future", future);
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<FeedItem>>(request);
        }
    }
}
