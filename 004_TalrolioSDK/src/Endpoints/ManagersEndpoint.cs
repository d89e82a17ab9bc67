/*
 * Reads and changes managers through the service's managers routes, each call building one
 * RestRequestEx and returning the task from the inherited Sdk. The three list calls share one
 * query shape: skip, take, order_by and descending, always sent with defaults 0, 10, empty and
 * false. They differ in the route and in which id scopes the list.
 */
using System;
using RestSharp;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
	public class ManagersEndpoint : EndpointBase
	{
		public ManagersEndpoint(TalrolioSDK api)
			: base(api)
		{
		}

        public Task<ActionResult> ChangeTypeAsync(Guid manager_id, ManagerType manager_type)
		{
			var request = new RestRequestEx(Method.POST);
			request.Resource = "managers/{manager_id}/type/{manager_type}";
			request.AddUrlSegment("manager_id", manager_id.ToString());
			// Like the group-target role change, the type travels as the enum's integer value, for
			// example a type whose underlying value is 1 gives managers/<id>/type/1.
			request.AddUrlSegment("manager_type", ((int)manager_type).ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
		}

        /// <summary>
        /// Both faction_id and term_id are required and go into the path, so this list is always
        /// scoped to one term.
        /// </summary>
        public Task<ListResult<Manager>> GetForTermAsync(System.Guid faction_id, System.Guid term_id, System.Int32 skip = 0, System.Int32 take = 10, System.String order_by = "", System.Boolean descending = false)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "managers/for_term/{faction_id}/{term_id}";
			request.AddUrlSegment("faction_id", faction_id.ToString());
			request.AddUrlSegment("term_id", term_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<Manager>>(request);
		}

        /// <summary>
        /// Only faction_id is in the path; bulletin_id is an optional query value, added even when
        /// the caller leaves it null.
        /// </summary>
        public Task<ListResult<Manager>> GetForBulletinAsync(System.Guid faction_id, System.Guid? bulletin_id = null, System.Int32 skip = 0, System.Int32 take = 10, System.String order_by = "", System.Boolean descending = false)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "managers/for_bulletin/{faction_id}";
			request.AddUrlSegment("faction_id", faction_id.ToString());
			request.AddParameter("bulletin_id", bulletin_id);
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<Manager>>(request);
		}

        /// <summary>
        /// Same shape as GetForBulletinAsync, with occasion_id as the optional query value in place
        /// of bulletin_id.
        /// </summary>
        public Task<ListResult<Manager>> GetForOccasionAsync(System.Guid faction_id, System.Guid? occasion_id = null, System.Int32 skip = 0, System.Int32 take = 10, System.String order_by = "", System.Boolean descending = false)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "managers/for_occasion/{faction_id}";
			request.AddUrlSegment("faction_id", faction_id.ToString());
			request.AddParameter("occasion_id", occasion_id);
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<Manager>>(request);
		}
	}
}
