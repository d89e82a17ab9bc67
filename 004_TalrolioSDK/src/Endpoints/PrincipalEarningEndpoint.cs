namespace Talrolio.SDK.Endpoints
{
    using System;
    using Talrolio.SDK.Models;
    using System.Threading.Tasks;
    using RestSharp;


    public class PrincipalEarningEndpoint : EndpointBase
    {
        public PrincipalEarningEndpoint(TalrolioSDK api)
           : base(api)
        {
        }

        /// <summary>
        /// /principalearnings/{principal_earning_id}
        /// </summary>
        /// <param name="principal_earning_id">required: PrincipalEarningID to retrieve</param>
        /// <returns>ItemResult&lt;PrincipalEarning&gt;</returns>
        public Task<ItemResult<PrincipalEarning>> GetPrincipalEarningAsync(Guid principal_earning_id)
        {
            // The path token "{principal_earning_id}" is filled from the Guid's default string
            // form.
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "principalearnings/{principal_earning_id}"
            };
			request.AddUrlSegment("principal_earning_id", principal_earning_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<PrincipalEarning>>(request);
        }

        /// <summary>
        /// /principalearnings/by_principal/{principal_id}
        /// </summary>
        /// <param name="principal_id">required: PrincipalID to retrieve</param>
        /// <param name="skip">optional, Default: 0: No. of entries to skip for pagination</param>
        /// <param name="take">optional, Default: 10: No. of entries to take for pagination</param>
        /// <param name="order_by">optional, Default: "": Which field(s) to sort by</param>
        /// <param name="descending">optional, Default: False: Whether or not to sort descending</param>
        /// <returns>ListResult&lt;PrincipalEarning&gt;</returns>
        public Task<ListResult<PrincipalEarning>> GetPrincipalEarningByPrincipalAsync(Guid principal_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            // This lists the earnings held by one principal. skip 30 with take 10 would return
            // entries 31 to 40.
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "principalearnings/by_principal/{principal_id}"
            };
			request.AddUrlSegment("principal_id", principal_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<PrincipalEarning>>(request);
        }

        /// <summary>
        /// /principalearnings/by_faction/{faction_id}
        /// </summary>
        /// <param name="faction_id">required: FactionID to retrieve</param>
        /// <param name="skip">optional, Default: 0: No. of entries to skip for pagination</param>
        /// <param name="take">optional, Default: 10: No. of entries to take for pagination</param>
        /// <param name="order_by">optional, Default: "": Which field(s) to sort by</param>
        /// <param name="descending">optional, Default: False: Whether or not to sort descending</param>
        /// <returns>ListResult&lt;PrincipalEarning&gt;</returns>
        public Task<ListResult<PrincipalEarning>> GetPrincipalEarningByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            // This gives the same paging contract, scoped to the faction.
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "principalearnings/by_faction/{faction_id}"
            };
			request.AddUrlSegment("faction_id", faction_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<PrincipalEarning>>(request);
        }

        /// <summary>
        /// /principalearnings
        /// </summary>
        /// <param name="principalearning">object to create</param>
        /// <returns>ItemResult&lt;PrincipalEarning&gt;</returns>
        public Task<ItemResult<PrincipalEarning>> CreatePrincipalEarningAsync(PrincipalEarning principalearning)
        {
            var request = new RestRequestEx(Method.POST)
            {
                Resource = "principalearnings"
            };
            // The earning object becomes the JSON body of the POST.
            request.AddJsonBody(principalearning);
            return Sdk.ExecuteAsync<ItemResult<PrincipalEarning>>(request);
        }

        /// <summary>
        /// /principalearnings/{principal_earning_id}
        /// </summary>
        /// <param name="principal_earning_id">required: PrincipalEarningID to update</param>
        /// <param name="principalearning">object to update</param>
        /// <returns>ItemResult&lt;PrincipalEarning&gt;</returns>
        public Task<ItemResult<PrincipalEarning>> UpdatePrincipalEarningAsync(Guid principal_earning_id, PrincipalEarning principalearning)
        {
            var request = new RestRequestEx(Method.PUT)
            {
                Resource = "principalearnings/{principal_earning_id}"
            };
			// The path id picks which earning is updated. The serialized object follows as the
			// body.
			request.AddUrlSegment("principal_earning_id", principal_earning_id.ToString());

            request.AddJsonBody(principalearning);
            return Sdk.ExecuteAsync<ItemResult<PrincipalEarning>>(request);
        }

        /// <summary>
        /// /principalearnings/{principal_earning_id}
        /// </summary>
        /// <param name="principal_earning_id">required: PrincipalEarningID to delete</param>
        /// <returns>ActionResult</returns>
        public Task<ActionResult> DeletePrincipalEarningAsync(Guid principal_earning_id)
        {
            var request = new RestRequestEx(Method.DELETE)
            {
                Resource = "principalearnings/{principal_earning_id}"
            };
			// Only the id is sent, and the reply is an ActionResult.
			request.AddUrlSegment("principal_earning_id", principal_earning_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
