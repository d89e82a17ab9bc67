/*
 * Exposes the feed item routes of the REST API as typed async calls. The ten list lookups are
 * identical except for the route segment and the name of the id placeholder. Each takes an owner
 * Guid for the path plus skip, take, order_by and descending, which go into the query string, and
 * returns ListResult<FeedItem>. Get, create and update return ItemResult<FeedItem>, and delete
 * returns ActionResult. Every method builds a fresh request and returns the Sdk.ExecuteAsync task
 * directly. No state is kept between calls.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints
{
    public class FeedItemEndpoint: EndpointBase  {
        public FeedItemEndpoint(TalrolioSDK api) : base(api) {}
        
        /// <summary>
        /// Reads one feed item. AddUrlSegment fills the {feed_item_id} placeholder in the resource
        /// with the Guid's hyphenated string form.
        /// </summary>
        public Task<ItemResult<FeedItem>> GetFeedItemAsync(Guid feed_item_id)
        {
            var request = new RestRequestEx(Method.GET);
            
            request.Resource = "feeditems/{feed_item_id}";
                        
            request.AddUrlSegment("feed_item_id", feed_item_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<FeedItem>>(request, null);
        }        
            
        /// <summary>
        /// Lists feed items for a faction. The defaults skip=0, take=10, order_by="" and
        /// descending=false are all sent as query parameters. With no arguments beyond the id, the
        /// request asks for the first ten items.
        /// </summary>
        public Task<ListResult<FeedItem>> GetFeedItemByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            
            request.Resource = "feeditems/by_faction/{faction_id}";
                        
            request.AddUrlSegment("faction_id", faction_id.ToString());
            
            // The same four paging parameters appear in every list method below. A change to
            // paging has to be repeated in each of them to keep the calls consistent.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<FeedItem>>(request, null);
        }        
        
        /// <summary>
        /// Same paging contract as the faction lookup, routed through by_post with the {post_id}
        /// placeholder.
        /// </summary>
        public Task<ListResult<FeedItem>> GetFeedItemByPostAsync(Guid post_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            
            request.Resource = "feeditems/by_post/{post_id}";
                        
            request.AddUrlSegment("post_id", post_id.ToString());
            
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<FeedItem>>(request, null);
        }        
        
        /// <summary>
        /// Lookup by principal id. Only the route segment and placeholder name differ from the
        /// other list methods.
        /// </summary>
        public Task<ListResult<FeedItem>> GetFeedItemByPrincipalAsync(Guid principal_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            
            request.Resource = "feeditems/by_principal/{principal_id}";
                        
            request.AddUrlSegment("principal_id", principal_id.ToString());
            
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<FeedItem>>(request, null);
        }        
        
        /// <summary>
        /// Lookup by account id, sent to the by_account route.
        /// </summary>
        public Task<ListResult<FeedItem>> GetFeedItemByAccountAsync(Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            
            request.Resource = "feeditems/by_account/{account_id}";
                        
            request.AddUrlSegment("account_id", account_id.ToString());
            
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<FeedItem>>(request, null);
        }        
        
        /// <summary>
        /// Lookup by member id, sent to the by_member route.
        /// </summary>
        public Task<ListResult<FeedItem>> GetFeedItemByMemberAsync(Guid member_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            
            request.Resource = "feeditems/by_member/{member_id}";
                        
            request.AddUrlSegment("member_id", member_id.ToString());
            
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<FeedItem>>(request, null);
        }        
        
        /// <summary>
        /// Lookup by participant id, sent to the by_participant route.
        /// </summary>
        public Task<ListResult<FeedItem>> GetFeedItemByParticipantAsync(Guid participant_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            
            request.Resource = "feeditems/by_participant/{participant_id}";
                        
            request.AddUrlSegment("participant_id", participant_id.ToString());
            
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<FeedItem>>(request, null);
        }        
        
        /// <summary>
        /// Lookup by project id, sent to the by_project route.
        /// </summary>
        public Task<ListResult<FeedItem>> GetFeedItemByProjectAsync(Guid project_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            
            request.Resource = "feeditems/by_project/{project_id}";
                        
            request.AddUrlSegment("project_id", project_id.ToString());
            
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<FeedItem>>(request, null);
        }        
        
        /// <summary>
        /// Lookup by group id on the by_group route. The placeholder name group_id is shared with
        /// GetFeedItemByGroupIgnoreAsync.
        /// </summary>
        public Task<ListResult<FeedItem>> GetFeedItemByGroupAsync(Guid group_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            
            request.Resource = "feeditems/by_group/{group_id}";
                        
            request.AddUrlSegment("group_id", group_id.ToString());
            
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<FeedItem>>(request, null);
        }        
        
        /// <summary>
        /// Takes the same group id and paging values as GetFeedItemByGroupAsync, but calls a
        /// separate route. Whatever by_groupignore returns is decided by the server, not in this
        /// method.
        /// </summary>
        public Task<ListResult<FeedItem>> GetFeedItemByGroupIgnoreAsync(Guid group_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            
            // The segment differs from the plain group lookup only in the route text. The
            // {group_id} placeholder name must still match the AddUrlSegment key below, or the
            // placeholder stays unfilled.
            request.Resource = "feeditems/by_groupignore/{group_id}";
                        
            request.AddUrlSegment("group_id", group_id.ToString());
            
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<FeedItem>>(request, null);
        }        
        
        /// <summary>
        /// Lookup by term id on the by_term route, with the same paging parameters.
        /// </summary>
        public Task<ListResult<FeedItem>> GetFeedItemByTermAsync(Guid term_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            
            request.Resource = "feeditems/by_term/{term_id}";
                        
            request.AddUrlSegment("term_id", term_id.ToString());
            
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<FeedItem>>(request, null);
        }

        /// <summary>
        /// POSTs the whole FeedItem as JSON to the collection root. The id placeholder is not used
        /// here.
        /// </summary>
        public Task<ItemResult<FeedItem>> CreateFeedItemAsync(FeedItem feeditem)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "feeditems";
            request.AddJsonBody(feeditem);
            return Sdk.ExecuteAsync<ItemResult<FeedItem>>(request, null);
        }

        /// <summary>
        /// Sends the id in the path and the FeedItem as the JSON body of a PUT. The two are not
        /// compared on the client.
        /// </summary>
        public Task<ItemResult<FeedItem>> UpdateFeedItemAsync(Guid feed_item_id, FeedItem feeditem)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "feeditems/{feed_item_id}";
            request.AddUrlSegment("feed_item_id", feed_item_id.ToString());
            request.AddJsonBody(feeditem);
            return Sdk.ExecuteAsync<ItemResult<FeedItem>>(request, null);
        }

        /// <summary>
        /// DELETE with only the path id. The response is read as ActionResult, not as an item.
        /// </summary>
        public Task<ActionResult> DeleteFeedItemAsync(Guid feed_item_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "feeditems/{feed_item_id}";
            request.AddUrlSegment("feed_item_id", feed_item_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request, null);
        }
    }

}
