/*
 * Wraps plan calls: an upsert from a PlanInput body, and two GET lookups keyed by faction. One
 * lookup filters by a platform query value and the other by a seat type in the path. Each returns
 * the SDK's ExecuteAsync task for its result type.
 */
using System;
using System.Threading.Tasks;

using RestSharp;
using Suzy;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;

namespace Talrolio.SDK.Endpoints
{
    public class PlansEndpoint : EndpointBase
    {
        public PlansEndpoint(TalrolioSDK api) : base(api)
        {
            
        }

        // Endpoints for Plans

		
		// Upserts plan data // 
		public Task<ItemResult<Plan>> UpsertPlanAsync(
			PlanInput plan)
		{
			// The PUT carries the whole PlanInput as JSON, and the saved Plan comes back in an
			// ItemResult.
			var request = new RestRequestEx(Method.PUT);
            request.Resource = "plans/upsert";
            
			// Post body          
            request.AddJsonBody(plan);

			return this.Sdk.ExecuteAsync<ItemResult<Plan>>(request);
		}

		// Returns plans available for IAP purchases // 
		public Task<ListResult<Plan>> GetForIAPAsync(
			System.Guid  faction_id,
			string  platform)
		{
			// platform is passed to AddParameter as given, with no check for null or empty.
			var request = new RestRequestEx(Method.GET);
            request.Resource = "plans/for_iap/{faction_id}";
            
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("platform", platform);

			return this.Sdk.ExecuteAsync<ListResult<Plan>>(request);
		}

		// Returns a plan based on faction and seat type // 
		public Task<ListResult<Plan>> GetForDistributionAsync(
			System.Guid  faction_id,
			string seat_type_id)
		{
			// The response is read as a ListResult even though the method comment speaks of one
			// plan. seat_type_id is already a string, so its ToString call only adds a
			// NullReferenceException at the call site when it is null.
			var request = new RestRequestEx(Method.GET);
            request.Resource = "plans/for_distribution/{faction_id}/{seat_type_id}";
            
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddUrlSegment("seat_type_id", seat_type_id.ToString());

			return this.Sdk.ExecuteAsync<ListResult<Plan>>(request);
		}
    }
}
