namespace Talrolio.SDK.Endpoints
{
    using System;
    using Talrolio.SDK.Models;
    using System.Threading.Tasks;
    using RestSharp;


    public class PrincipalEarningConsumptionEndpoint : EndpointBase
    {
        public PrincipalEarningConsumptionEndpoint(TalrolioSDK api)
           : base(api)
        {
        }

        /// <summary>
        /// /principalearningconsumptions/{principal_earning_consumption_id}
        /// </summary>
        /// <param name="principal_earning_consumption_id">required: PrincipalEarningConsumptionID to retrieve</param>
        /// <returns>ItemResult&lt;PrincipalEarningConsumption&gt;</returns>
        public Task<ItemResult<PrincipalEarningConsumption>> GetPrincipalEarningConsumptionAsync(Guid principal_earning_consumption_id)
        {
            // The Resource token and the AddUrlSegment name share the long
            // "principal_earning_consumption_id" spelling and must stay identical.
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "principalearningconsumptions/{principal_earning_consumption_id}"
            };
			request.AddUrlSegment("principal_earning_consumption_id", principal_earning_consumption_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<PrincipalEarningConsumption>>(request);
        }

        /// <summary>
        /// /principalearningconsumptions/by_principalearning/{principal_earning_id}
        /// </summary>
        /// <param name="principal_earning_id">required: PrincipalEarningID to retrieve</param>
        /// <param name="skip">optional, Default: 0: No. of entries to skip for pagination</param>
        /// <param name="take">optional, Default: 10: No. of entries to take for pagination</param>
        /// <param name="order_by">optional, Default: "": Which field(s) to sort by</param>
        /// <param name="descending">optional, Default: False: Whether or not to sort descending</param>
        /// <returns>ListResult&lt;PrincipalEarningConsumption&gt;</returns>
        public Task<ListResult<PrincipalEarningConsumption>> GetPrincipalEarningConsumptionByPrincipalEarningAsync(Guid principal_earning_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            // This lists the uses recorded against one earning, paged by skip and take. With the
            // defaults, up to 10 come back.
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "principalearningconsumptions/by_principalearning/{principal_earning_id}"
            };
			request.AddUrlSegment("principal_earning_id", principal_earning_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<PrincipalEarningConsumption>>(request);
        }

        /// <summary>
        /// /principalearningconsumptions/by_principalredemption/{principal_redemption_id}
        /// </summary>
        /// <param name="principal_redemption_id">required: PrincipalRedemptionID to retrieve</param>
        /// <param name="skip">optional, Default: 0: No. of entries to skip for pagination</param>
        /// <param name="take">optional, Default: 10: No. of entries to take for pagination</param>
        /// <param name="order_by">optional, Default: "": Which field(s) to sort by</param>
        /// <param name="descending">optional, Default: False: Whether or not to sort descending</param>
        /// <returns>ListResult&lt;PrincipalEarningConsumption&gt;</returns>
        public Task<ListResult<PrincipalEarningConsumption>> GetPrincipalEarningConsumptionByPrincipalRedemptionAsync(Guid principal_redemption_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            // This gives the same list keyed by a redemption instead, which allows the uses to be
            // viewed from either side.
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "principalearningconsumptions/by_principalredemption/{principal_redemption_id}"
            };
			request.AddUrlSegment("principal_redemption_id", principal_redemption_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<PrincipalEarningConsumption>>(request);
        }

        /// <summary>
        /// /principalearningconsumptions/by_faction/{faction_id}
        /// </summary>
        /// <param name="faction_id">required: FactionID to retrieve</param>
        /// <param name="skip">optional, Default: 0: No. of entries to skip for pagination</param>
        /// <param name="take">optional, Default: 10: No. of entries to take for pagination</param>
        /// <param name="order_by">optional, Default: "": Which field(s) to sort by</param>
        /// <param name="descending">optional, Default: False: Whether or not to sort descending</param>
        /// <returns>ListResult&lt;PrincipalEarningConsumption&gt;</returns>
        public Task<ListResult<PrincipalEarningConsumption>> GetPrincipalEarningConsumptionByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            // This gives the same list again, scoped to a faction, with the same four paging and
            // sorting parameters.
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "principalearningconsumptions/by_faction/{faction_id}"
            };
			request.AddUrlSegment("faction_id", faction_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<PrincipalEarningConsumption>>(request);
        }

        /// <summary>
        /// /principalearningconsumptions
        /// </summary>
        /// <param name="principalearningconsumption">object to create</param>
        /// <returns>ItemResult&lt;PrincipalEarningConsumption&gt;</returns>
        public Task<ItemResult<PrincipalEarningConsumption>> CreatePrincipalEarningConsumptionAsync(PrincipalEarningConsumption principalearningconsumption)
        {
            var request = new RestRequestEx(Method.POST)
            {
                Resource = "principalearningconsumptions"
            };
            // The consumption object is serialized whole as the body of the create call.
            request.AddJsonBody(principalearningconsumption);
            return Sdk.ExecuteAsync<ItemResult<PrincipalEarningConsumption>>(request);
        }

        /// <summary>
        /// /principalearningconsumptions/{principal_earning_consumption_id}
        /// </summary>
        /// <param name="principal_earning_consumption_id">required: PrincipalEarningConsumptionID to update</param>
        /// <param name="principalearningconsumption">object to update</param>
        /// <returns>ItemResult&lt;PrincipalEarningConsumption&gt;</returns>
        public Task<ItemResult<PrincipalEarningConsumption>> UpdatePrincipalEarningConsumptionAsync(Guid principal_earning_consumption_id, PrincipalEarningConsumption principalearningconsumption)
        {
            var request = new RestRequestEx(Method.PUT)
            {
                Resource = "principalearningconsumptions/{principal_earning_consumption_id}"
            };
			// The path id picks which consumption is updated, and the body carries its new values.
			request.AddUrlSegment("principal_earning_consumption_id", principal_earning_consumption_id.ToString());

            request.AddJsonBody(principalearningconsumption);
            return Sdk.ExecuteAsync<ItemResult<PrincipalEarningConsumption>>(request);
        }

        /// <summary>
        /// /principalearningconsumptions/{principal_earning_consumption_id}
        /// </summary>
        /// <param name="principal_earning_consumption_id">required: PrincipalEarningConsumptionID to delete</param>
        /// <returns>ActionResult</returns>
        public Task<ActionResult> DeletePrincipalEarningConsumptionAsync(Guid principal_earning_consumption_id)
        {
            var request = new RestRequestEx(Method.DELETE)
            {
                Resource = "principalearningconsumptions/{principal_earning_consumption_id}"
            };
			// Deleting sends only the id and reads an ActionResult back.
			request.AddUrlSegment("principal_earning_consumption_id", principal_earning_consumption_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
