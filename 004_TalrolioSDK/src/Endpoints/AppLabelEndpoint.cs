using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    /// <summary>
    /// Wraps the applabels resource. The list calls here also send a keyword search term, which the
    /// Announcement queries do not.
    /// </summary>
    public class AppLabelEndpoint : EndpointBase
    {
        public AppLabelEndpoint(TalrolioSDK api) : base(api)
        {
        }

        /// <summary>
        /// Find a single AppLabel by ID
        /// </summary>
        /// <param name="app_label_id">AppLabel ID</param>
        /// <returns>ItemResult&lt;AppLabel&gt;</returns>
        public Task<ItemResult<AppLabel>> GetAppLabelAsync(Guid app_label_id)
        {
            var request = new RestRequestEx(Method.GET);

            // The placeholder name must equal the AddUrlSegment key below.
            request.Resource = "applabels/{app_label_id}";

            request.AddUrlSegment("app_label_id", app_label_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<AppLabel>>(request);
        }

        /// <summary>
        /// Find a set of AppLabels
        /// </summary>
        /// <param name="skip">Skip x amount of records (Default: 0)</param>
        /// <param name="take">Obtain x amount of records (Default: 10)</param>
        /// <param name="keyword">Search here</param>
        /// <param name="order_by">Order records by field value</param>
        /// <param name="descending">Descending (Default: false)</param>
        /// <param name="demo_faction_id">Get only applabels for this demofaction</param>
        /// <returns>ListResult&lt;AppLabel&gt;</returns>
        public Task<ListResult<AppLabel>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? demo_faction_id = null)
        {
            var request = new RestRequestEx(Method.GET);

            // The unfiltered collection route. Filters go only in the query string.
            request.Resource = "applabels";

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            // keyword defaults to an empty string and is always added, so the search term is
            // present on every request.
            request.AddParameter("keyword", keyword);
            // demo_faction_id is nullable and defaults to null. RestSharp's handling of a null
            // parameter value decides whether it is sent empty or left out.
            request.AddParameter("demo_faction_id", demo_faction_id);

            return Sdk.ExecuteAsync<ListResult<AppLabel>>(request);
        }

        /// <summary>
        /// Get Labels for a Demo Faction
        /// </summary>
        /// <param name="faction_id">Demo Faction ID</param>
        /// <param name="skip">Skip x amount of records (Default: 0)</param>
        /// <param name="take">Obtain x amount of records (Default: 10)</param>
        /// <param name="order_by">Order records by field value</param>
        /// <param name="descending">Descending (Default: false)</param>
        /// <param name="keyword">Search here</param>
        /// <returns>ListResult&lt;AppLabel&gt;</returns>
        public Task<ListResult<AppLabel>> GetAppLabelByDemoFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
        {
            var request = new RestRequestEx(Method.GET);

            // Does the same filtering as Find with demo_faction_id, but puts the id in the path.
            // This makes it required here, unlike the nullable version in Find.
            request.Resource = "applabels/by_demofaction/{faction_id}";

            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<AppLabel>>(request);
        }

        /// <summary>
        /// POST with no id in the route, so the server assigns the new record's identity.
        /// </summary>
        public Task<ItemResult<AppLabel>> CreateAppLabelAsync(AppLabel applabel)
        {
            var request = new RestRequestEx(Method.POST);

            request.Resource = "applabels";

            request.AddJsonBody(applabel);

            return Sdk.ExecuteAsync<ItemResult<AppLabel>>(request);
        }

        /// <summary>
        /// Update an AppLabel
        /// </summary>
        /// <param name="app_label_id">AppLabel ID</param>
        /// <param name="applabel">Data</param>
        /// <returns>ItemResult&lt;AppLabel&gt;</returns>
        public Task<ItemResult<AppLabel>> UpdateAppLabelAsync(Guid app_label_id, AppLabel applabel)
        {
            var request = new RestRequestEx(Method.PUT);

            request.Resource = "applabels/{app_label_id}";

            // The record to change comes from this path id. The JSON body gives its new contents.
            request.AddUrlSegment("app_label_id", app_label_id.ToString());

            request.AddJsonBody(applabel);

            return Sdk.ExecuteAsync<ItemResult<AppLabel>>(request);
        }

        /// <summary>
        /// Delete an AppLabel
        /// </summary>
        /// <param name="app_label_id">AppLabel ID</param>
        /// <returns>ActionResult</returns>
        public Task<ActionResult> DeleteAppLabelAsync(Guid app_label_id)
        {
            var request = new RestRequestEx(Method.DELETE);

            // Deleting uses the same item route as getting and updating. Only the HTTP method is
            // different.
            request.Resource = "applabels/{app_label_id}";

            request.AddUrlSegment("app_label_id", app_label_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
