namespace Talrolio.SDK.Endpoints
{
    using Models;
    using RestSharp;
    using System;
    using System.Threading.Tasks;

    /// <summary>
    /// Wraps the division routes; divisions are listed only by the faction they belong to.
    /// </summary>
    public class DivisionEndpoint : EndpointBase
    {
        public DivisionEndpoint(TalrolioSDK api) : base(api)
        {
        }

        /// <summary>
        /// Returns single Division object
        /// </summary>
        public Task<ItemResult<Division>> GetDivisionAsync(Guid division_id)
        {
            var req = new RestRequestEx(Method.GET);

            // A single division is addressed by its own id.
            req.Resource = "divisions/{division_id}";
	    req.AddUrlSegment("division_id", division_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<Division>>(req);
        }


        /// <summary>
        /// Get multiple Divisions resources
        /// </summary>
        /// <param name='skip'>
        /// Results to omit from the response
        /// </param>
        /// <param name='take'>
        /// Results to return in the response
        /// </param>
        /// <param name='order_by'>
        /// Field for the server to order responses
        /// </param>
        /// <param name='descending'>
        /// Flag to indicate that descending order is desired
        /// </param>
        public Task<ListResult<Division>> GetDivisionByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var req = new RestRequestEx(Method.GET);

            // Lists divisions of one faction, paged with skip and take; the defaults return the
            // first ten.
            req.Resource = "divisions/by_faction/{faction_id}";

            req.AddUrlSegment("faction_id", faction_id.ToString());
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            // order_by is sent even when empty, leaving the sort field to the server.
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<Division>>(req);
        }


        /// <summary>
        /// Creates a new Division object
        /// </summary>
        public Task<ItemResult<Division>> CreateDivisionAsync(Division division)
        {
            var req = new RestRequestEx(Method.POST);

            req.Resource = "divisions";

            // The division object is sent whole as JSON.
            req.AddJsonBody(division);

            return Sdk.ExecuteAsync<ItemResult<Division>>(req);
        }
        /// <summary>
        /// Updates a Division object
        /// </summary>
        public Task<ItemResult<Division>> UpdateDivisionAsync(Guid division_id, Division division)
        {
            var req = new RestRequestEx(Method.PUT);

            // The id in the path picks which division the body replaces.
            req.Resource = "divisions/{division_id}";

            req.AddUrlSegment("division_id", division_id.ToString());

            req.AddJsonBody(division);

            return Sdk.ExecuteAsync<ItemResult<Division>>(req);
        }
        /// <summary>
        /// Deletes a Division object
        /// </summary>
        public Task<ActionResult> DeleteDivisionAsync(Guid division_id)
        {
            var req = new RestRequestEx(Method.DELETE);

            req.Resource = "divisions/{division_id}";

            req.AddUrlSegment("division_id", division_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(req);
        }
    }
}
