/*
 * Manages topics. It uploads photos or videos, creates topics, lists them for accounts or admins,
 * reads single topics, and sets status or follow flags. Each method fills Guid and bool values
 * into a resource path by AddUrlSegment, adds paging values or a JSON body, and returns the
 * unawaited task from Sdk.ExecuteAsync. The listing methods convert skip, take and the flags to
 * strings themselves before adding them. No state is shared, so the calls are independent.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Responses;
using RestSharp;

namespace Talrolio.SDK.Endpoints
{
    public class TopicsEndpoint : EndpointBase
    {
        public TopicsEndpoint(TalrolioSDK api) : base(api)
        {
        }

        /// <summary>
        /// The path holds the faction first and the topic second, though topic_id is the last
        /// argument. The uploaded file goes as the JSON body.
        /// </summary>
        public Task<ItemResult<FactionAsset>> AddPhotoForTopicAsync(Guid faction_id, UploadedFile input, Guid topic_id)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "topics/photo/{faction_id}/{topic_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddUrlSegment("topic_id", topic_id.ToString());
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<FactionAsset>>(request);
        }

        /// <summary>
        /// Same shape as the photo upload, only under the video route.
        /// </summary>
        public Task<ItemResult<FactionAsset>> AddVideoForTopicAsync(Guid faction_id, UploadedFile input, Guid topic_id)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "topics/video/{faction_id}/{topic_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddUrlSegment("topic_id", topic_id.ToString());
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<FactionAsset>>(request);
        }

        /// <summary>
        /// The whole topic is the JSON body, and no id is placed in the path.
        /// </summary>
        public Task<ItemResult<Topic>> CreateFullAsync(Topic topic)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "topics/full";
            request.AddJsonBody(topic);
            return Sdk.ExecuteAsync<ItemResult<Topic>>(request);
        }

        /// <summary>
        /// Every value is turned into a string first, so favorite is sent as "True" or "False". A
        /// null including or excluding becomes an empty string, so both parameters are always
        /// present.
        /// </summary>
        public Task<ListResult<Topic>> GetByFactionAccount(Guid faction_id, int skip = 0, int take = 10, bool favorite = false, string including = null, string excluding = null)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "topics/by_faction_account/{faction_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip.ToString());
            request.AddParameter("take", take.ToString());
            request.AddParameter("favorite", favorite.ToString());
            request.AddParameter("including", including ?? string.Empty);
            request.AddParameter("excluding", excluding ?? string.Empty);
            return Sdk.ExecuteAsync<ListResult<Topic>>(request);
        }

        /// <summary>
        /// hidden is sent as "True" or "False" through ToString, and skip and take as their decimal
        /// text. With the defaults this gives "0", "10" and "False".
        /// </summary>
        public Task<ListResult<Topic>> GetByFactionAdmin(Guid faction_id, int skip = 0, int take = 10, bool hidden = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "topics/by_faction_admin/{faction_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip.ToString());
            request.AddParameter("take", take.ToString());
            request.AddParameter("hidden", hidden.ToString());
            return Sdk.ExecuteAsync<ListResult<Topic>>(request);
        }

        /// <summary>
        /// The account view of a single topic, keyed only by the topic Guid.
        /// </summary>
        public Task<ItemResult<Topic>> GetForFactionAccount(Guid topic_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "topics/for_faction_account/{topic_id}";
            request.AddUrlSegment("topic_id", topic_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<Topic>>(request);
        }

        /// <summary>
        /// The admin counterpart of GetForFactionAccount, with the same single Guid.
        /// </summary>
        public Task<ItemResult<Topic>> GetForFactionAdmin(Guid topic_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "topics/for_faction_admin/{topic_id}";
            request.AddUrlSegment("topic_id", topic_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<Topic>>(request);
        }

        /// <summary>
        /// disabled is written into the path as "True" or "False", so ChangeStatus(id, true) posts
        /// to topics/&lt;id&gt;/status/True.
        /// </summary>
        public Task<ItemResult<Topic>> ChangeStatus(Guid topic_id, bool disabled)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "topics/{topic_id}/status/{disabled}";
            request.AddUrlSegment("topic_id", topic_id.ToString());
            request.AddUrlSegment("disabled", disabled.ToString());
            return Sdk.ExecuteAsync<ItemResult<Topic>>(request);
        }

        /// <summary>
        /// Both flags go into the path in favorite then subscribe order. For example, (id, true,
        /// false) posts to topics/set_follow/&lt;id&gt;/True/False.
        /// </summary>
        public Task<ActionResult> SetFollow(Guid topic_id, bool favorite, bool subscribe)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "topics/set_follow/{topic_id}/{favorite}/{subscribe}";
            request.AddUrlSegment("topic_id", topic_id.ToString());
            request.AddUrlSegment("favorite", favorite.ToString());
            request.AddUrlSegment("subscribe", subscribe.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
