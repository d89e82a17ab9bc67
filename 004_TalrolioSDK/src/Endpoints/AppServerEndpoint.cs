using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    /// <summary>
    /// Wraps the appservers resource. Unlike the label endpoints, it has only an unfiltered keyword
    /// search and no by_ routes.
    /// </summary>
    public class AppServerEndpoint : EndpointBase
    {
        public AppServerEndpoint(TalrolioSDK api) : base(api)
        {
        }

        /// <summary>
        /// Find a single AppServer by ID
        /// </summary>
        /// <param name="app_server_id">AppServer ID</param>
        /// <returns>ItemResult&lt;AppServer&gt;</returns>
        public Task<ItemResult<AppServer>> GetAppServerAsync(Guid app_server_id)
        {
            var request = new RestRequestEx(Method.GET);

            // The placeholder must match the AddUrlSegment key exactly.
            request.Resource = "appservers/{app_server_id}";

            request.AddUrlSegment("app_server_id", app_server_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<AppServer>>(request);
        }

        /// <summary>
        /// Find a set of AppServers
        /// </summary>
        /// <param name="skip">Skip x amount of records (Default: 0)</param>
        /// <param name="take">Obtain x amount of records (Default: 10)</param>
        /// <param name="keyword">Search here</param>
        /// <param name="order_by">Order records by field value</param>
        /// <param name="descending">Descending (Default: false)</param>
        /// <returns>ListResult&lt;AppServer&gt;</returns>
        public Task<ListResult<AppServer>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);

            request.Resource = "appservers";

            // The page is chosen by skip and take. For example, skip = 0 with take = 10 is the
            // first ten records. These values are not checked on the client.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            // keyword defaults to an empty string and is sent on every call.
            request.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<AppServer>>(request);
        }

        /// <summary>
        /// POST to the collection with no id in the route.
        /// </summary>
        public Task<ItemResult<AppServer>> CreateAppServerAsync(AppServer appserver)
        {
            var request = new RestRequestEx(Method.POST);

            request.Resource = "appservers";

            request.AddJsonBody(appserver);

            return Sdk.ExecuteAsync<ItemResult<AppServer>>(request);
        }

        /// <summary>
        /// Update an AppServer
        /// </summary>
        /// <param name="app_server_id">AppServer ID</param>
        /// <param name="appserver">Data</param>
        /// <returns>ItemResult&lt;AppServer&gt;</returns>
        public Task<ItemResult<AppServer>> UpdateAppServerAsync(Guid app_server_id, AppServer appserver)
        {
            var request = new RestRequestEx(Method.PUT);

            request.Resource = "appservers/{app_server_id}";

            // The path id decides which server record is replaced. The body does not.
            request.AddUrlSegment("app_server_id", app_server_id.ToString());

            request.AddJsonBody(appserver);

            return Sdk.ExecuteAsync<ItemResult<AppServer>>(request);
        }

        /// <summary>
        /// Delete an AppServer
        /// </summary>
        /// <param name="app_server_id">AppServer ID</param>
        /// <returns>ActionResult</returns>
        public Task<ActionResult> DeleteAppServerAsync(Guid app_server_id)
        {
            var request = new RestRequestEx(Method.DELETE);

            // Delete uses the same route template as get and update.
            request.Resource = "appservers/{app_server_id}";

            request.AddUrlSegment("app_server_id", app_server_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
