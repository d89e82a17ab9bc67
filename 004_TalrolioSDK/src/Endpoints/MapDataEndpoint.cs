/*
 * Wraps the mapdatas REST resource. Each method builds a fresh RestRequestEx with its HTTP verb
 * and fills the resource template. It then attaches query parameters or a JSON body and hands the
 * request to the inherited Sdk.ExecuteAsync, returning that task without awaiting it. No state is
 * kept between calls, so the methods can be used in any order.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
	public class MapDataEndpoint : EndpointBase
	{
		public MapDataEndpoint(TalrolioSDK api) : base(api)
		{
		}

		public Task<ItemResult<MapData>> GetMapDataAsync(Guid map_data_id)
		{
			var request = new RestRequestEx(Method.GET);

			// The {map_data_id} placeholder is filled by the AddUrlSegment call under the same
			// name; renaming one without the other leaves the placeholder unresolved in the path.
			request.Resource = "mapdatas/{map_data_id}";
			request.AddUrlSegment("map_data_id", map_data_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<MapData>>(request);
		}


		/// <summary>
		/// Paging and sort values are sent without any checks. With the defaults the request
		/// carries skip=0, take=10, an empty order_by and descending=false.
		/// </summary>
		public Task<ListResult<MapData>> GetMapDataByFactionAsync(Guid faction_id, int skip=0, int take=10, string order_by="", bool descending=false)
		{
			var request = new RestRequestEx(Method.GET);

			request.Resource = "mapdatas/by_faction/{faction_id}";
			request.AddUrlSegment("faction_id", faction_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			return Sdk.ExecuteAsync<ListResult<MapData>>(request);
		}


		public Task<ItemResult<MapData>> CreateMapDataAsync(MapData mapdata)
		{
			var request = new RestRequestEx(Method.POST);

			request.Resource = "mapdatas";
			// Create posts to the collection path with no id segment; the whole mapdata object
			// becomes the JSON body.
			request.AddJsonBody(mapdata);
			return Sdk.ExecuteAsync<ItemResult<MapData>>(request);
		}



		public Task<ItemResult<MapData>> UpdateMapDataAsync(Guid map_data_id, MapData mapdata)
		{
			var request = new RestRequestEx(Method.PUT);

			request.Resource = "mapdatas/{map_data_id}";
			request.AddUrlSegment("map_data_id", map_data_id.ToString());
			request.AddJsonBody(mapdata);
			return Sdk.ExecuteAsync<ItemResult<MapData>>(request);
		}


		public Task<ActionResult> DeleteMapDataAsync(Guid map_data_id)
		{
			var request = new RestRequestEx(Method.DELETE);

			request.Resource = "mapdatas/{map_data_id}";
			request.AddUrlSegment("map_data_id", map_data_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}

	}
}
