/*
 * Lists paths for a faction from the active_by_faction route, passing paging and sort values plus
 * path_id and entity as request parameters.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
	public class PathsEndpoint : EndpointBase
	{
		public PathsEndpoint(TalrolioSDK api) : base(api)
		{
		}

		public Task<ListResult<Path>> GetActiveByFactionAsync(Guid faction_id, SignalEntity entity, int skip=0, int take=10, string order_by="", bool descending=false, Guid? path_id=null)
		{
			var request = new RestRequestEx(Method.GET);

			request.Resource = "paths/active_by_faction/{faction_id}";
			request.AddUrlSegment("faction_id", faction_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			// path_id and entity are added after the paging values; entity has no default, so
			// every call must supply one.
			request.AddParameter("path_id", path_id);
			request.AddParameter("entity", entity);
			return Sdk.ExecuteAsync<ListResult<Path>>(request);
		}

	}
}
