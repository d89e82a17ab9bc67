/*
 * Groups three small endpoint classes, each with one listing call, built the same way as the other
 * endpoints. Each call makes a GET RestRequestEx and fills one Guid placeholder in the path. It
 * then adds the paging and filter values as parameters and returns the Sdk's ExecuteAsync task.
 * The classes share no state beyond the TalrolioSDK each one receives.
 */
using RestSharp;
using Talrolio.SDK;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using System;

namespace Talrolio.SDK.Endpoints
{
    public class EntityDetailsEndpoint : EndpointBase
    {
        public EntityDetailsEndpoint(TalrolioSDK api) : base(api) { }

        /// <summary>
        /// Uses the for_entity route, not the by_entity route of EntityDetailEndpoint. It also
        /// takes a nullable rating, added even when null, and a rating_group string, added even
        /// when empty.
        /// </summary>
        public Task<ListResult<EntityDetail>> GetForEntityAsync(System.Guid entity_id, int? rating = null, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", string rating_group = "")
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "entitydetails/for_entity/{entity_id}";

            req.AddUrlSegment("entity_id", entity_id.ToString());

            req.AddParameter("rating", rating);
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("keyword", keyword);
            req.AddParameter("rating_group", rating_group);

            return this.Sdk.ExecuteAsync<ListResult<EntityDetail>>(req, null);
        }
    }

    public class EntitiesEndpoint : EndpointBase
    {
        public EntitiesEndpoint(TalrolioSDK api) : base(api) { }

        /// <summary>
        /// tab defaults to -1 and is always sent. entity_kind_id is nullable and is sent even when
        /// null. The parameters are added in a different order from the signature, which matters
        /// only to positional callers, not to the request.
        /// </summary>
        public Task<ListResult<Entity>> GetForFactionAccount(System.Guid faction_id, int tab = -1, System.Guid? entity_kind_id = null, int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "entitys/for_account_faction/{faction_id}";

            req.AddUrlSegment("faction_id", faction_id.ToString());

            req.AddParameter("entity_kind_id", entity_kind_id);
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("tab", tab);
            req.AddParameter("keyword", keyword);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);

            return this.Sdk.ExecuteAsync<ListResult<Entity>>(req, null);
        }
    }

    public class ChannelMembersEndpoint : EndpointBase
    {
        public ChannelMembersEndpoint(TalrolioSDK api) : base(api) { }

        /// <summary>
        /// Lists channel members for a faction through for_account_faction, with skip, take,
        /// order_by and descending defaulting to 0, 10, empty and false.
        /// </summary>
        public Task<ListResult<ChannelMember>> GetForAccountFaction(System.Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "channelmembers/for_account_faction/{faction_id}";

            req.AddUrlSegment("faction_id", faction_id.ToString());

            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);

            return this.Sdk.ExecuteAsync<ListResult<ChannelMember>>(req, null);
        }
    }

}
