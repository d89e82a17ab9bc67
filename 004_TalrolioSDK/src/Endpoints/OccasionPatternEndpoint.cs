/*
 * Sends create, read, update, delete and two listing requests for the occasionpatterns resource
 * through the shared Sdk.ExecuteAsync, using one new request object per call. The two list methods
 * differ only in the route segment and the id placed in it: one scopes by faction and the other by
 * occasion. Single-item calls deserialize into ItemResult, lists into ListResult and delete into
 * ActionResult.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
	public class OccasionPatternEndpoint : EndpointBase
	{
		public OccasionPatternEndpoint(TalrolioSDK api) : base(api)
		{
		}

		public Task<ItemResult<OccasionPattern>> GetOccasionPatternAsync(Guid occasion_pattern_id)
		{
			var request = new RestRequestEx(Method.GET);

			request.Resource = "occasionpatterns/{occasion_pattern_id}";
			request.AddUrlSegment("occasion_pattern_id", occasion_pattern_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<OccasionPattern>>(request);
		}


		/// <summary>
		/// On a GET, RestSharp puts these AddParameter values into the query string. They are not
		/// range-checked here, so a negative skip or take reaches the server as given.
		/// </summary>
		public Task<ListResult<OccasionPattern>> GetOccasionPatternByFactionAsync(Guid faction_id, int skip=0, int take=10, string order_by="", bool descending=false)
		{
			var request = new RestRequestEx(Method.GET);

			request.Resource = "occasionpatterns/by_faction/{faction_id}";
			request.AddUrlSegment("faction_id", faction_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			return Sdk.ExecuteAsync<ListResult<OccasionPattern>>(request);
		}


		public Task<ListResult<OccasionPattern>> GetOccasionPatternByOccasionAsync(Guid occasion_id, int skip=0, int take=10, string order_by="", bool descending=false)
		{
			var request = new RestRequestEx(Method.GET);

			request.Resource = "occasionpatterns/by_occasion/{occasion_id}";
			request.AddUrlSegment("occasion_id", occasion_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			return Sdk.ExecuteAsync<ListResult<OccasionPattern>>(request);
		}


		public Task<ItemResult<OccasionPattern>> CreateOccasionPatternAsync(OccasionPattern occasionpattern)
		{
			var request = new RestRequestEx(Method.POST);

			request.Resource = "occasionpatterns";
			request.AddJsonBody(occasionpattern);
			return Sdk.ExecuteAsync<ItemResult<OccasionPattern>>(request);
		}



		/// <summary>
		/// The target is identified only by the URL id, while the body is the occasionpattern
		/// serialized whole.
		/// </summary>
		public Task<ItemResult<OccasionPattern>> UpdateOccasionPatternAsync(Guid occasion_pattern_id, OccasionPattern occasionpattern)
		{
			var request = new RestRequestEx(Method.PUT);

			request.Resource = "occasionpatterns/{occasion_pattern_id}";
			request.AddUrlSegment("occasion_pattern_id", occasion_pattern_id.ToString());
			request.AddJsonBody(occasionpattern);
			return Sdk.ExecuteAsync<ItemResult<OccasionPattern>>(request);
		}


		/// <summary>
		/// The reply is deserialized as ActionResult rather than ItemResult&lt;OccasionPattern&gt;.
		/// </summary>
		public Task<ActionResult> DeleteOccasionPatternAsync(Guid occasion_pattern_id)
		{
			var request = new RestRequestEx(Method.DELETE);

			request.Resource = "occasionpatterns/{occasion_pattern_id}";
			request.AddUrlSegment("occasion_pattern_id", occasion_pattern_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}

	}
}
