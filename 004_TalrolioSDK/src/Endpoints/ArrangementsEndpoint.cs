using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
   /// <summary>
   /// API endpoints for arrangement interaction with a Talrolio server.
   /// </summary>
   public class ArrangementsEndpoint : EndpointBase
   {
      /// <summary>
      /// Sdk is set by EndpointBase from this argument. All three calls need the faction id in the
      /// path.
      /// </summary>
      public ArrangementsEndpoint(TalrolioSDK api) : base(api) { }

      /// <summary>
      /// Find ALL arrangements by faction. That requires access to the Arrangements Module.
      /// </summary>
      /// <param name="faction_id">The faction id to find the arrangements for.</param>
      /// <param name="skip">(Optional) For pagination, how many records to skip.</param>
      /// <param name="take">(Optional) For pagination, how many records to return in a page.</param>
      /// <param name="order_by">(Optional) A plugin, asset or any other writing field can be given.</param>
      /// <param name="descending">(Optional) To set if the order should be descending or ascending</param>
      /// <param name="status">(Optional) Find by arrangement status.</param>
      /// <param name="plan_id">(Optional) Find by plan.</param>
      /// <param name="keyword">(Optional) Keyword to match name, description or current state.</param>
      public Task<ListResult<Arrangement>> FindForFaction(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, ArrangementStatus?status = null,Guid?plan_id=null,string keyword="")
      {
         var request = new RestRequestEx(RestSharp.Method.GET);
         // Per the doc comment, this returns all arrangements of the faction, narrowed by the
         // optional query values below.
         request.Resource = "arrangements/find_for_faction/{faction_id}";

         request.AddUrlSegment("faction_id", faction_id.ToString());
         request.AddParameter("skip", skip);
         request.AddParameter("take", take);
         request.AddParameter("order_by", order_by);
         request.AddParameter("descending", descending);
         // status is nullable and is added even when it is null. The enum value is written to the
         // query as RestSharp formats it.
         request.AddParameter("status",status);
         // plan_id is also added when it is null. Any filtering by plan is done by the server.
         request.AddParameter("plan_id",plan_id);
         request.AddParameter("keyword", keyword);

         // Unlike the list calls in other endpoints, the result is a paged ListResult, but the two
         // stats calls below return bare lists.
         return this.Sdk.ExecuteAsync<ListResult<Arrangement>>(request);
      }

      /// <summary>
      /// Returns some basic stats by faction. That requires access to the Arrangements Module.
      /// </summary>
      /// <param name="faction_id">The faction id to find the stats for.</param>
      /// <returns>A list of (status,count) pairs.</returns>
      public Task<List<IntPair>> StatsForFaction(Guid faction_id)
      {
         var request = new RestRequestEx(RestSharp.Method.GET);
         // This returns (status, count) pairs, not arrangements, so no paging values are sent.
         request.Resource = "arrangements/stats_for_faction/{faction_id}";

         request.AddUrlSegment("faction_id", faction_id.ToString());
         // The result is a bare List, not an ItemResult or ListResult, so it carries no result
         // wrapper.
         return this.Sdk.ExecuteAsync<List<IntPair>>(request);
      }

      /// <summary>
      /// Find all plans that are used in arrangements. That requires access to the Arrangements Module.
      /// </summary>
      /// <param name="faction_id">The faction id to find the plans for.</param>
      /// <returns>A list of (name,id) pairs. Many plans that are owned by the faction can be returned.</returns>
      public Task<List<IDPair>> PlansForArrangements(Guid faction_id)
      {
         var request = new RestRequestEx(RestSharp.Method.GET);
         // Per the doc comment, the server may return many plans owned by the faction, not only
         // those linked to arrangements.
         request.Resource = "arrangements/plans_in_arrangements/{faction_id}";

         request.AddUrlSegment("faction_id", faction_id.ToString());
         // The result is a bare list of (name, id) pairs with no paging.
         return this.Sdk.ExecuteAsync<List<IDPair>>(request);
      }
   }
}
